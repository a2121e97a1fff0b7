/*
 * The easing curve applied to a 0..1 fraction of time (see MathUtils.EaseDelta).
 */
namespace GameFlow
{
    public enum EasingType
    {
        Linear,
        EaseIn,
        EaseOut,
        EaseInOut
    }
}
