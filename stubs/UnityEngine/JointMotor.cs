// Stand-in for Unity (not Unity): JointMotor, a plain struct of a HingeJoint's motor.
namespace UnityEngine
{
    public partial struct JointMotor
    {
        public float force;
        public bool freeSpin;
        public float targetVelocity;
    }
}
