// Stand-in for Unity (not Unity): the mouse cursor's visibility and its texture and hotspot.
namespace UnityEngine
{
    public enum CursorMode
    {
        Auto,
        ForceSoftware
    }

    public static partial class Cursor
    {
        public static bool visible { get; set; } = true;

        // What the last SetCursor set: there is no screen to draw it on.
        internal static Texture2D texture;
        internal static Vector2 hotspot;

        public static void SetCursor(Texture2D texture, Vector2 hotspot, CursorMode cursorMode)
        {
            Cursor.texture = texture;
            Cursor.hotspot = hotspot;
        }
    }
}
