// Stand-in for Unity (not Unity): a navigation agent keeps the destination it is sent to and the
// settings written to it; there is no navigation mesh, so it does not move by itself.
namespace UnityEngine.AI
{
    public partial class NavMeshAgent : Behaviour
    {
        public Vector3 destination { get; set; }
        public float acceleration { get; set; } = 8f;
        public float angularSpeed { get; set; } = 120f;
        public int areaMask { get; set; } = -1;
        public bool autoBraking { get; set; } = true;
        public bool autoRepath { get; set; } = true;
        public bool autoTraverseOffMeshLink { get; set; } = true;
        public int avoidancePriority { get; set; } = 50;
        public float baseOffset { get; set; }
        public float height { get; set; } = 2f;
        public Vector3 nextPosition { get; set; }
        public ObstacleAvoidanceType obstacleAvoidanceType { get; set; } = ObstacleAvoidanceType.HighQualityObstacleAvoidance;
        public float radius { get; set; } = 0.5f;
        public float speed { get; set; } = 3.5f;
        public float stoppingDistance { get; set; }
        public bool updatePosition { get; set; } = true;
        public bool updateRotation { get; set; } = true;
        public Vector3 velocity { get; set; }

        public bool SetDestination(Vector3 target)
        {
            destination = target;
            return true;
        }
    }
}
