/*
 * A ray segment kept on a GameObject: origin, direction and length, with an id and an editor
 * color. ToUnityRay gives the engine's ray for the casts; length is the cast distance.
 */
using UnityEngine;

namespace GameFlow
{
    [AddComponentMenu("GameFlow/Ray")]
    public class Ray : MonoBehaviour
    {
        [SerializeField]
        private string _id = "";
        [SerializeField]
        private Vector3 _origin;
        [SerializeField]
        private Vector3 _direction = Vector3.forward;
        [SerializeField]
        private float _length = 10f;
        [SerializeField]
        private Color _color = new Color(1f, 0f, 0f, 1f);
        [SerializeField]
        private bool _enabledInEditor = true;

        public string id { get { return _id; } set { _id = value; } }
        public Vector3 origin { get { return _origin; } set { _origin = value; } }
        public Vector3 direction { get { return _direction; } set { _direction = value; } }
        public float length { get { return _length; } set { _length = value; } }
        public Color color { get { return _color; } set { _color = value; } }
        public bool enabledInEditor { get { return _enabledInEditor; } set { _enabledInEditor = value; } }

        public UnityEngine.Ray ToUnityRay()
        {
            return new UnityEngine.Ray(_origin, _direction);
        }
    }
}
