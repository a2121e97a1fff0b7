// Stand-in for Unity (not Unity): SoftJointLimitSpring, a plain struct of a joint limit spring.
namespace UnityEngine
{
    public partial struct SoftJointLimitSpring
    {
        public float damper;
        public float spring;
    }
}
