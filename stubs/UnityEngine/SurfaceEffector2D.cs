// Stand-in for Unity (not Unity): SurfaceEffector2D, which drives bodies along a surface; its
// settings hold what is written.
namespace UnityEngine
{
    public partial class SurfaceEffector2D : Effector2D
    {
        public float forceScale { get; set; } = 0.1f;
        public float speed { get; set; }
        public float speedVariation { get; set; }
        public bool useBounce { get; set; }
        public bool useContactForce { get; set; }
        public bool useFriction { get; set; }
    }
}
