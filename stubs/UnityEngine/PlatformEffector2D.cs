// Stand-in for Unity (not Unity): PlatformEffector2D, a one-way platform; its settings hold what is
// written.
namespace UnityEngine
{
    public partial class PlatformEffector2D : Effector2D
    {
        public float sideArc { get; set; }
        public bool useOneWay { get; set; } = true;
        public bool useSideBounce { get; set; }
        public bool useSideFriction { get; set; }
    }
}
