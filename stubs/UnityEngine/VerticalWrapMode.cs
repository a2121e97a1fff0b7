// Stand-in for Unity (not Unity): VerticalWrapMode, what text does past its box height.
namespace UnityEngine
{
    public enum VerticalWrapMode { Truncate, Overflow }
}
