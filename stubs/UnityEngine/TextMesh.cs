// Stand-in for Unity (not Unity): TextMesh keeps its text and its layout settings; no glyphs are
// drawn.
namespace UnityEngine
{
    public partial class TextMesh : Component
    {
        public string text { get; set; }
        public TextAlignment alignment { get; set; }
        public TextAnchor anchor { get; set; }
        public float characterSize { get; set; } = 1f;
        public Color color { get; set; } = Color.white;
        public Font font { get; set; }
        public int fontSize { get; set; }
        public FontStyle fontStyle { get; set; }
        public float lineSpacing { get; set; } = 1f;
        public float offsetZ { get; set; }
        public bool richText { get; set; } = true;
        public float tabSize { get; set; } = 4f;
    }
}
