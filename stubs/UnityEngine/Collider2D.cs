// Stand-in for Unity (not Unity): Collider2D and its shapes; their properties hold what is written.
// The bounds are the shape's size (a box's size, a circle's diameter; else 1 x 1) times the
// object's scale, centred on its position plus the offset.
namespace UnityEngine
{
    public partial class Collider2D : Behaviour
    {
        public Rigidbody2D attachedRigidbody { get { return GetComponent<Rigidbody2D>(); } }
        public Bounds bounds { get { return new Bounds(transform.position + (Vector3)offset, Vector3.Scale(shapeSize, transform.lossyScale)); } }
        internal virtual Vector3 shapeSize { get { return Vector3.one; } }
        public float density { get; set; } = 1f;
        public bool isTrigger { get; set; }
        public Vector2 offset { get; set; }
        public int shapeCount { get { return 1; } }
        public PhysicsMaterial2D sharedMaterial { get; set; }
        public bool usedByEffector { get; set; }
    }

    public partial class BoxCollider2D : Collider2D
    {
        public Vector2 size { get; set; } = Vector2.one;
        internal override Vector3 shapeSize { get { return size; } }
    }

    public partial class CircleCollider2D : Collider2D
    {
        public float radius { get; set; } = 0.5f;
        internal override Vector3 shapeSize { get { return new Vector2(2 * radius, 2 * radius); } }
    }

    public partial class EdgeCollider2D : Collider2D
    {
        public Vector2[] points { get; set; } = new Vector2[] { new Vector2(-0.5f, 0f), new Vector2(0.5f, 0f) };
        public int pointCount { get { return points.Length; } }
        public int edgeCount { get { return points.Length - 1; } }
    }

    public partial class PolygonCollider2D : Collider2D
    {
        public int pathCount { get; set; } = 1;
    }
}
