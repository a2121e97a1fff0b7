// Stand-in for Unity (not Unity): an animation curve; it holds no keys as no file reads them.
namespace UnityEngine
{
    public partial class AnimationCurve
    {
    }
}
