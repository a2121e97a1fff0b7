// Stand-in for Unity (not Unity): TextAlignment, how lines of text line up.
namespace UnityEngine
{
    public enum TextAlignment { Left, Center, Right }
}
