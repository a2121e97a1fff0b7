// Stand-in for Unity (not Unity): NavMeshObstacle, an obstacle for navigation agents; its settings
// hold what is written (there is no navigation mesh to carve).
namespace UnityEngine.AI
{
    public enum NavMeshObstacleShape { Capsule = 0, Box = 1 }

    public partial class NavMeshObstacle : Component
    {
        public bool carveOnlyStationary { get; set; } = true;
        public bool carving { get; set; }
        public float carvingMoveThreshold { get; set; } = 0.1f;
        public float carvingTimeToStationary { get; set; } = 0.5f;
        public Vector3 center { get; set; }
        public float height { get; set; } = 1f;
        public float radius { get; set; } = 0.5f;
        public NavMeshObstacleShape shape { get; set; } = NavMeshObstacleShape.Box;
        public Vector3 size { get; set; } = Vector3.one;
        public Vector3 velocity { get; set; }
    }
}
