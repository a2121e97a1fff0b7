// Stand-in for Unity (not Unity): CharacterController. Its shape and settings hold what is
// written, and its bounds are the box around its capsule; isGrounded, velocity and
// collisionFlags stay at rest since no Move is simulated.
namespace UnityEngine
{
    [System.Flags]
    public enum CollisionFlags { None = 0, Sides = 1, Above = 2, Below = 4 }

    public partial class CharacterController : Collider
    {
        public Vector3 center { get; set; }
        public CollisionFlags collisionFlags { get; internal set; }
        public float contactOffset { get; set; }
        public bool detectCollisions { get; set; } = true;
        public float height { get; set; } = 2f;
        public bool isGrounded { get; internal set; }
        public bool isTrigger { get; set; }
        public PhysicMaterial material { get; set; }
        public float radius { get; set; } = 0.5f;
        public PhysicMaterial sharedMaterial { get; set; }
        public float slopeLimit { get; set; } = 45f;
        public float stepOffset { get; set; } = 0.3f;
        public Vector3 velocity { get; internal set; }
        public float skinWidth { get; set; } = 0.08f;

        public override Bounds bounds
        {
            get { return new Bounds(transform.TransformPoint(center), Vector3.Scale(new Vector3(2 * radius, height, 2 * radius), transform.lossyScale)); }
        }
    }
}
