// Stand-in for Unity (not Unity): MaskableGraphic, a Graphic that a mask can clip.
namespace UnityEngine.UI
{
    public partial class MaskableGraphic : Graphic
    {
        public bool maskable { get; set; } = true;
    }
}
