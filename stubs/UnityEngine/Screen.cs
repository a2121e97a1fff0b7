// Stand-in for Unity (not Unity): the screen's size in pixels; there is no display, so it is
// whatever is set, 1920 x 1080 at first.
namespace UnityEngine
{
    public static partial class Screen
    {
        public static int width { get; set; } = 1920;
        public static int height { get; set; } = 1080;
    }
}
