// Stand-in for Unity (not Unity): HingeJoint. Its settings and structs hold what is written.
namespace UnityEngine
{
    public partial class HingeJoint : Joint
    {
        public JointLimits limits { get; set; }
        public JointMotor motor { get; set; }
        public JointSpring spring { get; set; }
        public bool useLimits { get; set; }
        public bool useMotor { get; set; }
        public bool useSpring { get; set; }
    }
}
