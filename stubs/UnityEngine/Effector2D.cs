// Stand-in for Unity (not Unity): Effector2D, the base of the 2D effectors; its settings hold what
// is written (no physics engine applies them).
namespace UnityEngine
{
    public partial class Effector2D : Component
    {
        public int colliderMask { get; set; } = -1;
        public bool useColliderMask { get; set; } = true;
    }
}
