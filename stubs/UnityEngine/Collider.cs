// Stand-in for Unity (not Unity): Collider. Raycast intersects the ray with the world box of its
// bounds (slab test); boxes and spheres test their own shape. No physics engine runs.
namespace UnityEngine
{
    public partial class Collider : Behaviour
    {
        public Rigidbody attachedRigidbody { get { return GetComponent<Rigidbody>(); } }

        public virtual Bounds bounds { get { return new Bounds(transform.position, transform.lossyScale); } }

        public virtual bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            Bounds b = bounds;
            return Slab(ray, ray.origin, ray.direction, b.min, b.max, maxDistance, out hitInfo);
        }

        // The slab test of the ray (origin and direction given in the box's space) against the box
        // min..max; the hit's point and distance are measured along the world ray.
        internal bool Slab(Ray ray, Vector3 origin, Vector3 direction, Vector3 min, Vector3 max, float maxDistance, out RaycastHit hitInfo)
        {
            hitInfo = new RaycastHit();
            float near = 0f, far = maxDistance;
            Vector3 normal = -direction;
            for (int i = 0; i < 3; i++)
            {
                float o = i == 0 ? origin.x : i == 1 ? origin.y : origin.z;
                float d = i == 0 ? direction.x : i == 1 ? direction.y : direction.z;
                float lo = i == 0 ? min.x : i == 1 ? min.y : min.z;
                float hi = i == 0 ? max.x : i == 1 ? max.y : max.z;
                if (System.Math.Abs(d) < 1e-8f)
                {
                    if (o < lo || o > hi) return false;
                    continue;
                }
                float t1 = (lo - o) / d, t2 = (hi - o) / d;
                if (t1 > t2) { float t = t1; t1 = t2; t2 = t; }
                if (t1 > near)
                {
                    near = t1;
                    normal = new Vector3(i == 0 ? -System.Math.Sign(d) : 0, i == 1 ? -System.Math.Sign(d) : 0, i == 2 ? -System.Math.Sign(d) : 0);
                }
                if (t2 < far) far = t2;
                if (near > far) return false;
            }
            hitInfo = Hit(ray, near, normal);
            return true;
        }

        internal RaycastHit Hit(Ray ray, float distance, Vector3 normal)
        {
            RaycastHit hit = new RaycastHit();
            hit.point = ray.GetPoint(distance);
            hit.normal = normal;
            hit.distance = distance;
            hit.collider = this;
            return hit;
        }
    }
}
