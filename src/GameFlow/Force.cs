/*
 * A force value kept on a GameObject: a direction and a magnitude that the force actions
 * (AddForce, AddForce2D) scale and apply to a body.
 */
using UnityEngine;

namespace GameFlow
{
    [AddComponentMenu("GameFlow/Force")]
    public class Force : MonoBehaviour
    {
        [SerializeField]
        private Vector3 _direction = Vector3.forward;
        [SerializeField]
        private float _magnitude = 1f;

        public Vector3 direction { get { return _direction; } set { _direction = value; } }
        public float magnitude { get { return _magnitude; } set { _magnitude = value; } }
    }
}
