// Stand-in for Unity (not Unity): SoftJointLimit, a plain struct of a joint limit.
namespace UnityEngine
{
    public partial struct SoftJointLimit
    {
        public float bounciness;
        public float contactDistance;
        public float limit;
    }
}
