// Stand-in for Unity (not Unity): PhysicsMaterial2D, the friction and bounciness of a 2D collider.
namespace UnityEngine
{
    public partial class PhysicsMaterial2D : Object
    {
        public float friction { get; set; } = 0.4f;
        public float bounciness { get; set; }
    }
}
