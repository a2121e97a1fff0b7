// Stand-in for Unity (not Unity): SpriteRenderer holds the sprite it would draw and its tint.
namespace UnityEngine
{
    public partial class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
    }
}
