// Stand-in for Unity (not Unity): Texture, the base of every texture; it keeps its size in pixels.
namespace UnityEngine
{
    public partial class Texture : Object
    {
        public int width { get; set; }
        public int height { get; set; }
    }
}
