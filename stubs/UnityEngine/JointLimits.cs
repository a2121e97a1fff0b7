// Stand-in for Unity (not Unity): JointLimits, a plain struct of a HingeJoint's limits.
namespace UnityEngine
{
    public partial struct JointLimits
    {
        public float bounceMinVelocity;
        public float bounciness;
        public float contactDistance;
        public float max;
        public float min;
    }
}
