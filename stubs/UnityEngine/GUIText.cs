// Stand-in for Unity (not Unity): GUIText, legacy screen text; its settings hold what is written,
// and its screen rectangle is sized from the text (half the font size per character).
namespace UnityEngine
{
    public partial class GUIText : Behaviour
    {
        public TextAlignment alignment { get; set; }
        public TextAnchor anchor { get; set; }
        public Color color { get; set; }
        public Font font { get; set; }
        public int fontSize { get; set; }
        public FontStyle fontStyle { get; set; }
        public float lineSpacing { get; set; } = 1;
        public Material material { get; set; }
        public Vector2 pixelOffset { get; set; }
        public bool richText { get; set; } = true;
        public int tabSize { get; set; } = 4;
        public string text { get; set; } = "";

        public Rect GetScreenRect()
        {
            int length = text == null ? 0 : text.Length;
            return new Rect(0, 0, length * fontSize * 0.5f, fontSize * lineSpacing);
        }
    }
}
