// Stand-in for Unity (not Unity): PointEffector2D, which pulls or pushes bodies from a point; its
// settings hold what is written.
namespace UnityEngine
{
    public enum EffectorForceMode2D { Constant = 0, InverseLinear = 1, InverseSquared = 2 }

    public partial class PointEffector2D : Effector2D
    {
        public float angularDrag { get; set; }
        public float distanceScale { get; set; } = 1f;
        public float drag { get; set; }
        public float forceMagnitude { get; set; }
        public EffectorForceMode2D forceMode { get; set; }
        public EffectorSelection2D forceSource { get; set; }
        public EffectorSelection2D forceTarget { get; set; }
        public float forceVariation { get; set; }
    }
}
