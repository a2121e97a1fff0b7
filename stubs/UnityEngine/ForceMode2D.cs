// Stand-in for Unity (not Unity): ForceMode2D, how Rigidbody2D.AddForce applies a vector.
namespace UnityEngine
{
    public enum ForceMode2D { Force = 0, Impulse = 1 }
}
