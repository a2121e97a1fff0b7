// Stand-in for Unity (not Unity): AreaEffector2D, which applies a force inside an area; its
// settings hold what is written.
namespace UnityEngine
{
    public partial class AreaEffector2D : Effector2D
    {
        public float angularDrag { get; set; }
        public float drag { get; set; }
        public float forceAngle { get; set; }
        public float forceMagnitude { get; set; }
        public EffectorSelection2D forceTarget { get; set; }
        public float forceVariation { get; set; }
        public bool useGlobalAngle { get; set; }
    }
}
