// Stand-in for Unity (not Unity): RawImage, a UI graphic showing a texture through a UV rectangle.
namespace UnityEngine.UI
{
    public partial class RawImage : MaskableGraphic
    {
        public Texture texture { get; set; }
        public Rect uvRect { get; set; } = new Rect(0, 0, 1, 1);
        public override Texture mainTexture { get { return texture; } }
    }
}
