// Stand-in for Unity (not Unity): game time, advanced by the host's frame loop (Host.PlayFrames).
namespace UnityEngine
{
    public static partial class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        public static int frameCount { get; internal set; }
    }
}
