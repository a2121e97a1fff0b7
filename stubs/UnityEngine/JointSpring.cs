// Stand-in for Unity (not Unity): JointSpring, a plain struct of a HingeJoint's spring.
namespace UnityEngine
{
    public partial struct JointSpring
    {
        public float damper;
        public float spring;
        public float targetPosition;
    }
}
