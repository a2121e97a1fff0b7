// Stand-in for Unity (not Unity): CharacterJoint. Its settings and limit structs hold what is
// written.
namespace UnityEngine
{
    public partial class CharacterJoint : Joint
    {
        public bool enableProjection { get; set; }
        public SoftJointLimit highTwistLimit { get; set; }
        public SoftJointLimit lowTwistLimit { get; set; }
        public float projectionAngle { get; set; }
        public float projectionDistance { get; set; }
        public SoftJointLimit swing1Limit { get; set; }
        public SoftJointLimit swing2Limit { get; set; }
        public Vector3 swingAxis { get; set; }
        public SoftJointLimitSpring swingLimitSpring { get; set; }
        public SoftJointLimitSpring twistLimitSpring { get; set; }
    }
}
