// Stand-in for Unity (not Unity): Sprite, a part of a texture with a border for sliced drawing.
namespace UnityEngine
{
    public partial class Sprite : Object
    {
        public Texture texture { get; set; }
        public Vector4 border { get; set; }
    }
}
