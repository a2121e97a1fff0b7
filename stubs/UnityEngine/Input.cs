// Stand-in for Unity (not Unity): there is no keyboard, mouse or joystick; the input axes answer
// the values that a test or the example has set, and an axis not set is not defined.
using System.Collections.Generic;

namespace UnityEngine
{
    public static partial class Input
    {
        internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        // No smoothing is simulated: the smoothed value is the raw one.
        public static float GetAxis(string axisName)
        {
            return GetAxisRaw(axisName);
        }

        public static float GetAxisRaw(string axisName)
        {
            if (!axes.TryGetValue(axisName, out float value))
            {
                throw new System.ArgumentException("Input Axis " + axisName + " is not setup.");
            }
            return value;
        }
    }
}
