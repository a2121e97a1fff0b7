// Stand-in for Unity (not Unity): Physics, the global settings and ray casts against the enabled
// colliders of active GameObjects in the scene. As in Unity, RaycastAll's hits come in no set
// order (here: the scene's order).
using System.Collections.Generic;

namespace UnityEngine
{
    public static partial class Physics
    {
        public static Vector3 gravity { get; set; } = new Vector3(0f, -9.81f, 0f);
        public static float bounceThreshold { get; set; } = 2f;
        public static int defaultSolverIterations { get; set; } = 6;

        public static RaycastHit[] RaycastAll(Ray ray, float maxDistance, int layerMask)
        {
            List<RaycastHit> hits = new List<RaycastHit>();
            foreach (GameObject go in GameObject.scene.ToArray())
            {
                if (!go.activeInHierarchy || (layerMask & (1 << go.layer)) == 0) continue;
                foreach (Collider c in go.GetComponents<Collider>())
                {
                    RaycastHit hit;
                    if (c.enabled && c.Raycast(ray, out hit, maxDistance)) hits.Add(hit);
                }
            }
            return hits.ToArray();
        }

        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            RaycastHit[] hits = RaycastAll(ray, float.PositiveInfinity, -5);
            hitInfo = new RaycastHit();
            foreach (RaycastHit hit in hits) if (hitInfo.collider == null || hit.distance < hitInfo.distance) hitInfo = hit;
            return hits.Length > 0;
        }
    }
}
