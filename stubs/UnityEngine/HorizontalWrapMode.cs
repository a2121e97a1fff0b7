// Stand-in for Unity (not Unity): HorizontalWrapMode, what text does past its box width.
namespace UnityEngine
{
    public enum HorizontalWrapMode { Wrap, Overflow }
}
