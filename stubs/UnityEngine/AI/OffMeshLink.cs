// Stand-in for Unity (not Unity): OffMeshLink, a navigation link between two transforms; its
// settings hold what is written (there is no navigation mesh).
namespace UnityEngine.AI
{
    public partial class OffMeshLink : Component
    {
        public bool activated { get; set; } = true;
        public int area { get; set; }
        public bool autoUpdatePositions { get; set; }
        public bool biDirectional { get; set; } = true;
        public float costOverride { get; set; } = -1f;
        public Transform endTransform { get; set; }
        public Transform startTransform { get; set; }
    }
}
