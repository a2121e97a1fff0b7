// Stand-in for Unity (not Unity): EffectorSelection2D, where a 2D effector's force is taken or applied.
namespace UnityEngine
{
    public enum EffectorSelection2D { Rigidbody = 0, Collider = 1 }
}
