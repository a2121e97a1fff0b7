// Stand-in for Unity (not Unity): SphereCollider, a sphere of the given center and radius.
namespace UnityEngine
{
    public partial class SphereCollider : Collider
    {
        public Vector3 center { get; set; }
        public float radius { get; set; } = 0.5f;

        public override Bounds bounds
        {
            get { float r = radius * transform.lossyScale.x; return new Bounds(transform.TransformPoint(center), new Vector3(2 * r, 2 * r, 2 * r)); }
        }
    }
}
