// Stand-in for Unity (not Unity): Rigidbody2D. Its properties hold what is written; AddForce changes
// the velocity at once (a force acts over one fixed step of 0.02 seconds).
namespace UnityEngine
{
    public enum CollisionDetectionMode2D { Discrete, Continuous }
    public enum RigidbodyInterpolation2D { None, Interpolate, Extrapolate }
    public enum RigidbodySleepMode2D { NeverSleep, StartAwake, StartAsleep }
    [System.Flags]
    public enum RigidbodyConstraints2D { None = 0, FreezePositionX = 1, FreezePositionY = 2, FreezeRotation = 4 }

    public partial class Rigidbody2D : Component
    {
        public Vector2 velocity { get; set; }
        public float angularVelocity { get; set; }
        public float angularDrag { get; set; } = 0.05f;
        public Vector2 centerOfMass { get; set; }
        public CollisionDetectionMode2D collisionDetectionMode { get; set; }
        public RigidbodyConstraints2D constraints { get; set; }
        public float drag { get; set; }
        public bool freezeRotation { get; set; }
        public float gravityScale { get; set; } = 1f;
        public float inertia { get; set; }
        public RigidbodyInterpolation2D interpolation { get; set; }
        public bool isKinematic { get; set; }
        public float mass { get; set; } = 1f;
        public bool simulated { get; set; } = true;
        public RigidbodySleepMode2D sleepMode { get; set; } = RigidbodySleepMode2D.StartAwake;
        public Vector2 position { get { return transform.position; } set { transform.position = new Vector3(value.x, value.y, transform.position.z); } }
        /// <summary>
        /// Read-only here, though Unity lets rotation be set.
        /// </summary>
        public float rotation { get { return transform.eulerAngles.z; } }
        public Vector2 worldCenterOfMass { get { return transform.TransformPoint(centerOfMass); } }

        public void AddForce(Vector2 force, ForceMode2D mode)
        {
            // Applied even when isKinematic is set or simulated is off; Unity moves neither.
            velocity += mode == ForceMode2D.Force ? force * 0.02f / mass : force / mass;
        }

        public void AddRelativeForce(Vector2 force, ForceMode2D mode)
        {
            AddForce(transform.TransformDirection(force), mode);
        }
    }
}
