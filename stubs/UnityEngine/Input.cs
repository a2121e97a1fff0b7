// Stand-in for Unity (not Unity): there is no keyboard, mouse or joystick; the input axes and keys
// answer the values that a test or the example has set, and an axis not set is not defined.
using System.Collections.Generic;

namespace UnityEngine
{
    public static partial class Input
    {
        internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        // Keys (mouse buttons as Mouse0..Mouse2) held now, pressed this frame and released this
        // frame, as a test or the example sets them.
        internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
        internal static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();
        internal static readonly HashSet<KeyCode> released = new HashSet<KeyCode>();

        public static bool anyKey { get { return held.Count > 0; } }
        public static bool anyKeyDown { get { return pressed.Count > 0; } }

        public static bool GetKey(KeyCode key) { return held.Contains(key); }
        public static bool GetKeyDown(KeyCode key) { return pressed.Contains(key); }
        public static bool GetKeyUp(KeyCode key) { return released.Contains(key); }

        public static bool GetMouseButton(int button) { return GetKey(KeyCode.Mouse0 + button); }
        public static bool GetMouseButtonDown(int button) { return GetKeyDown(KeyCode.Mouse0 + button); }
        public static bool GetMouseButtonUp(int button) { return GetKeyUp(KeyCode.Mouse0 + button); }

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
