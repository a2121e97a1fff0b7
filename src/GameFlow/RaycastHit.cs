/*
 * A ray cast hit kept as an object, so that lists and variables can hold it: CreateInstance copies
 * the engine's hit, and GetRaycastHitProperty reads it back.
 */
using UnityEngine;

namespace GameFlow
{
    public class RaycastHit : UnityEngine.Object
    {
        private UnityEngine.RaycastHit _hit;

        public static RaycastHit CreateInstance(UnityEngine.RaycastHit hit)
        {
            RaycastHit h = new RaycastHit();
            h._hit = hit;
            return h;
        }

        public Vector3 barycenter { get { return _hit.barycentricCoordinate; } }
        public Collider collider { get { return _hit.collider; } }
        public float distance { get { return _hit.distance; } }
        public GameObject gameObject { get { return _hit.collider == null ? null : _hit.collider.gameObject; } }
        public Vector3 impactPoint { get { return _hit.point; } }
        public Vector2 lightmapCoord { get { return _hit.lightmapCoord; } }
        public Vector3 normal { get { return _hit.normal; } }
        public Rigidbody rigidbody { get { return _hit.rigidbody; } }
        public Vector2 textureCoord { get { return _hit.textureCoord; } }
        public Vector2 textureCoord2 { get { return _hit.textureCoord2; } }
        public Transform transform { get { return _hit.transform; } }
        public int triangleIndex { get { return _hit.triangleIndex; } }
    }
}
