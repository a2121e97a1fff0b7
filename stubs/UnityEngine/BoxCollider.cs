// Stand-in for Unity (not Unity): BoxCollider, a box of the given center and size in local space.
namespace UnityEngine
{
    public partial class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = Vector3.one;

        public override Bounds bounds
        {
            get { return new Bounds(transform.TransformPoint(center), Vector3.Scale(size, transform.lossyScale)); }
        }

        // The slab test in the box's own space; the face's normal is turned back to world space.
        public override bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            Vector3 origin = transform.InverseTransformPoint(ray.origin);
            Vector3 direction = transform.InverseTransformPoint(ray.origin + ray.direction) - origin;
            if (!Slab(ray, origin, direction, center - size * 0.5f, center + size * 0.5f, maxDistance, out hitInfo)) return false;
            hitInfo.normal = transform.TransformDirection(hitInfo.normal).normalized;
            return true;
        }
    }
}
