/*
 * A keyboard key that programs and conditions can refer to: it reads the state of its KeyCode
 * from Unity's Input each time it is asked.
 */
using UnityEngine;

namespace GameFlow
{
    [AddComponentMenu("GameFlow/Key")]
    public class Key : MonoBehaviour
    {
        [SerializeField] private KeyCode _keyCode;

        /// <summary>True while the key is held, including the frame it was pressed.</summary>
        public bool isDown { get { return Input.GetKey(_keyCode); } }
        /// <summary>True only on the frame the key was pressed.</summary>
        public bool justDown { get { return Input.GetKeyDown(_keyCode); } }
        /// <summary>True only on the frame the key was released.</summary>
        public bool justUp { get { return Input.GetKeyUp(_keyCode); } }
    }
}
