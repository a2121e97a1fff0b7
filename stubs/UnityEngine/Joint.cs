// Stand-in for Unity (not Unity): Joint, the base of the physics joints. Its settings hold what
// is written; nothing is simulated.
namespace UnityEngine
{
    public partial class Joint : Component
    {
        public Vector3 anchor { get; set; }
        public bool autoConfigureConnectedAnchor { get; set; }
        public Vector3 axis { get; set; }
        public float breakForce { get; set; }
        public float breakTorque { get; set; }
        public Vector3 connectedAnchor { get; set; }
        public Rigidbody connectedBody { get; set; }
        public bool enableCollision { get; set; }
        public bool enablePreprocessing { get; set; }
    }
}
