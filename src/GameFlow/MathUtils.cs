/*
 * Math helpers for the actions. EaseDelta maps a 0..1 fraction of time (clamped to that range)
 * through an EasingType curve: Linear keeps it, EaseIn is quadratic (slow start), EaseOut the
 * mirrored quadratic (slow end), EaseInOut the smoothstep curve (slow at both ends). Every curve
 * goes from 0 at 0 to 1 at 1.
 */
using UnityEngine;

namespace GameFlow
{
    public static class MathUtils
    {
        public static float EaseDelta(float t, EasingType easingType)
        {
            t = Mathf.Clamp01(t);
            switch (easingType)
            {
                case EasingType.EaseIn:
                    return t * t;
                case EasingType.EaseOut:
                    return t * (2f - t);
                case EasingType.EaseInOut:
                    return t * t * (3f - 2f * t);
                default:
                    return t;
            }
        }
    }
}
