// Stand-in for Unity (not Unity): ColorBlock, the tint colours of a Selectable's states (a struct).
namespace UnityEngine.UI
{
    public partial struct ColorBlock
    {
        public Color normalColor { get; set; }
        public Color highlightedColor { get; set; }
        public Color pressedColor { get; set; }
        public Color disabledColor { get; set; }
        public float colorMultiplier { get; set; }
        public float fadeDuration { get; set; }
    }
}
