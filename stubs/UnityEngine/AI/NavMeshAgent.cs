// Stand-in for Unity (not Unity): a navigation agent keeps the destination it is sent to; there is
// no navigation mesh, so it does not move by itself.
namespace UnityEngine.AI
{
    public partial class NavMeshAgent : Behaviour
    {
        public Vector3 destination { get; set; }

        public bool SetDestination(Vector3 target)
        {
            destination = target;
            return true;
        }
    }
}
