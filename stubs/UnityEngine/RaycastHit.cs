// Stand-in for Unity (not Unity): RaycastHit, what Physics.RaycastAll reports for one collider.
namespace UnityEngine
{
    public partial struct RaycastHit
    {
        public Vector3 point { get; set; }
        public Vector3 normal { get; set; }
        public float distance { get; set; }
        public Collider collider { get; set; }
        public Vector3 barycentricCoordinate { get; set; }
        public Vector2 lightmapCoord { get; set; }
        public Vector2 textureCoord { get; set; }
        public Vector2 textureCoord2 { get; set; }
        public int triangleIndex { get; set; }
        public Rigidbody rigidbody { get { return collider == null ? null : collider.attachedRigidbody; } }
        /// <summary>
        /// Always the collider's transform here, while Unity returns the attached Rigidbody's
        /// transform first.
        /// </summary>
        public Transform transform { get { return collider == null ? null : collider.transform; } }
    }
}
