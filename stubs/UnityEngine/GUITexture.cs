// Stand-in for Unity (not Unity): GUITexture, a legacy screen image; its screen rectangle is its
// pixel inset.
namespace UnityEngine
{
    public partial class GUITexture : Behaviour
    {
        public Color color { get; set; }
        public Rect pixelInset { get; set; }
        public Texture texture { get; set; }

        public Rect GetScreenRect()
        {
            return pixelInset;
        }
    }
}
