/*
 * Answers the state of a mouse button from Unity's Input: held, pressed this frame, not held, or
 * released this frame.
 */
using UnityEngine;

namespace GameFlow
{
    public static class MouseButtonController
    {
        public static bool IsButtonDown(MouseButton button)
        {
            return Input.GetMouseButton((int)button);
        }

        public static bool IsButtonJustDown(MouseButton button)
        {
            return Input.GetMouseButtonDown((int)button);
        }

        public static bool IsButtonUp(MouseButton button)
        {
            return !Input.GetMouseButton((int)button);
        }

        public static bool IsButtonJustUp(MouseButton button)
        {
            return Input.GetMouseButtonUp((int)button);
        }
    }
}
