// Stand-in for Unity (not Unity): ForceMode, how Rigidbody.AddForce applies a vector.
namespace UnityEngine
{
    public enum ForceMode { Force = 0, Impulse = 1, VelocityChange = 2, Acceleration = 5 }
}
