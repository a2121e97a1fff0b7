// Stand-in for Unity (not Unity): ObstacleAvoidanceType, how carefully a NavMeshAgent avoids others.
namespace UnityEngine.AI
{
    public enum ObstacleAvoidanceType { NoObstacleAvoidance = 0, HighQualityObstacleAvoidance = 4 }
}
