// Stand-in for Unity (not Unity): Text, a UI graphic showing a string; its settings hold what is
// written and the layout sizes are Unity's defaults (no font metrics here).
namespace UnityEngine.UI
{
    public partial class Text : MaskableGraphic
    {
        public string text { get; set; } = "";
        public Font font { get; set; }
        public int fontSize { get; set; } = 14;
        public FontStyle fontStyle { get; set; }
        public TextAnchor alignment { get; set; }
        public float lineSpacing { get; set; } = 1;
        public bool supportRichText { get; set; } = true;
        public bool resizeTextForBestFit { get; set; }
        public int resizeTextMinSize { get; set; } = 10;
        public int resizeTextMaxSize { get; set; } = 40;
        public HorizontalWrapMode horizontalOverflow { get; set; }
        public VerticalWrapMode verticalOverflow { get; set; }
        public float minWidth { get { return 0; } }
        public float minHeight { get { return 0; } }
        public float preferredWidth { get { return 0; } }
        public float preferredHeight { get { return 0; } }
        public float flexibleWidth { get { return -1; } }
        public float flexibleHeight { get { return -1; } }
        public int layoutPriority { get { return 0; } }
        public float pixelsPerUnit { get { return 1; } }
    }
}
