// Stand-in for Unity (not Unity): Sprite, a part of a texture with a border for sliced drawing.
// Its bounds follow from its rect, pivot (pixels) and pixels per unit; packing is only recorded.
namespace UnityEngine
{
    public enum SpritePackingMode { Tight, Rectangle }

    public enum SpritePackingRotation { None, FlipHorizontal, FlipVertical, Rotate180, Any = 15 }

    public partial class Sprite : Object
    {
        public Texture texture { get; set; }
        public Vector4 border { get; set; }
        public Rect rect { get; set; }
        public Vector2 pivot { get; set; }
        public float pixelsPerUnit { get; set; } = 100f;
        public bool packed { get; set; }
        public SpritePackingMode packingMode { get; set; }
        public SpritePackingRotation packingRotation { get; set; }
        public Rect textureRect { get; set; }
        public Vector2 textureRectOffset { get; set; }

        public Bounds bounds
        {
            get
            {
                Vector3 size = new Vector3(rect.width / pixelsPerUnit, rect.height / pixelsPerUnit, 0f);
                Vector3 center = new Vector3((rect.width * 0.5f - pivot.x) / pixelsPerUnit, (rect.height * 0.5f - pivot.y) / pixelsPerUnit, 0f);
                return new Bounds(center, size);
            }
        }
    }
}
