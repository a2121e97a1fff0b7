// Stand-in for Unity (not Unity): RectTransform, the Transform of a UI element.
namespace UnityEngine
{
    public partial class RectTransform : Transform
    {
    }
}
