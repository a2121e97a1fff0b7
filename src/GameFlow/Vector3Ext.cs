/*
 * Vector3 helpers for the transform actions: Masked takes, per axis, the new value where the mask
 * is not 0 and the current one where it is 0; Clamped keeps each axis between min and max (as
 * angles in degrees, normalized to -180..180 first, when angles is true).
 */
using UnityEngine;

namespace GameFlow
{
    public static class Vector3Ext
    {
        public static Vector3 Masked(this Vector3 current, Vector3 value, Vector3 mask)
        {
            return new Vector3(mask.x != 0f ? value.x : current.x,
                               mask.y != 0f ? value.y : current.y,
                               mask.z != 0f ? value.z : current.z);
        }

        public static Vector3 Clamped(this Vector3 v, Vector3 min, Vector3 max, bool angles)
        {
            return new Vector3(Clamp(v.x, min.x, max.x, angles),
                               Clamp(v.y, min.y, max.y, angles),
                               Clamp(v.z, min.z, max.z, angles));
        }

        private static float Clamp(float value, float min, float max, bool angle)
        {
            if (angle)
            {
                value %= 360f;
                if (value > 180f) value -= 360f;
                else if (value < -180f) value += 360f;
            }
            return Mathf.Clamp(value, min, max);
        }
    }
}
