// Stand-in for Unity (not Unity): FontStyle, the style of a font.
namespace UnityEngine
{
    public enum FontStyle { Normal, Bold, Italic, BoldAndItalic }
}
