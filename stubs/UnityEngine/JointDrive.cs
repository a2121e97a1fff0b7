// Stand-in for Unity (not Unity): JointDrive, a plain struct of a ConfigurableJoint drive.
namespace UnityEngine
{
    public partial struct JointDrive
    {
        public float maximumForce;
        public float positionDamper;
        public float positionSpring;
    }
}
