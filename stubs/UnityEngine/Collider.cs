// Stand-in for Unity (not Unity): Collider. Raycast intersects the ray with the world box of its
// bounds (slab test); no physics engine runs.
namespace UnityEngine
{
    public partial class Collider : Behaviour
    {
        public Rigidbody attachedRigidbody { get { return GetComponent<Rigidbody>(); } }

        public virtual Bounds bounds { get { return new Bounds(transform.position, transform.lossyScale); } }

        public virtual bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = new RaycastHit();
            Bounds b = bounds;
            float near = 0f, far = maxDistance;
            Vector3 normal = -ray.direction;
            for (int i = 0; i < 3; i++)
            {
                float o = i == 0 ? ray.origin.x : i == 1 ? ray.origin.y : ray.origin.z;
                float d = i == 0 ? ray.direction.x : i == 1 ? ray.direction.y : ray.direction.z;
                float min = i == 0 ? b.min.x : i == 1 ? b.min.y : b.min.z;
                float max = i == 0 ? b.max.x : i == 1 ? b.max.y : b.max.z;
                if (System.Math.Abs(d) < 1e-8f)
                {
                    if (o < min || o > max) return false;
                    continue;
                }
                float t1 = (min - o) / d, t2 = (max - o) / d;
                if (t1 > t2) { float t = t1; t1 = t2; t2 = t; }
                if (t1 > near)
                {
                    near = t1;
                    normal = new Vector3(i == 0 ? -System.Math.Sign(d) : 0, i == 1 ? -System.Math.Sign(d) : 0, i == 2 ? -System.Math.Sign(d) : 0);
                }
                if (t2 < far) far = t2;
                if (near > far) return false;
            }
            hitInfo.point = ray.GetPoint(near);
            hitInfo.normal = normal;
            hitInfo.distance = near;
            hitInfo.collider = this;
            return true;
        }
    }
}
