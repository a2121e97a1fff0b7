// Stand-in for Unity (not Unity): SphereCollider, a sphere of the given center and radius; its
// world radius is scaled by the largest of the object's scale components.
namespace UnityEngine
{
    public partial class SphereCollider : Collider
    {
        public Vector3 center { get; set; }
        public float radius { get; set; } = 0.5f;

        public override Bounds bounds
        {
            get
            {
                Vector3 s = transform.lossyScale;
                float r = radius * System.Math.Max(System.Math.Abs(s.x), System.Math.Max(System.Math.Abs(s.y), System.Math.Abs(s.z)));
                return new Bounds(transform.TransformPoint(center), new Vector3(2 * r, 2 * r, 2 * r));
            }
        }

        // Where the ray first meets the sphere; at its origin when it starts inside.
        public override bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = new RaycastHit();
            Bounds sphere = bounds;
            Vector3 c = sphere.center;
            float r = sphere.extents.x;
            Vector3 m = ray.origin - c;
            float b = Vector3.Dot(m, ray.direction), q = Vector3.Dot(m, m) - r * r;
            if (q > 0 && (b > 0 || b * b < q)) return false;
            float t = q > 0 ? -b - (float)System.Math.Sqrt(b * b - q) : 0f;
            if (t > maxDistance) return false;
            hitInfo = Hit(ray, t, q > 0 ? (ray.GetPoint(t) - c).normalized : -ray.direction);
            return true;
        }
    }
}
