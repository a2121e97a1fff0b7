// Stand-in for Unity (not Unity): the running application. The game is playing from the first
// frame that Host.PlayFrames plays.
namespace UnityEngine
{
    public static partial class Application
    {
        public static bool isPlaying { get; internal set; }
        public static bool runInBackground { get; set; }
        public static int targetFrameRate { get; set; } = -1;

        // The player of the system this runs on.
        public static RuntimePlatform platform
        {
            get
            {
                if (System.OperatingSystem.IsWindows()) return RuntimePlatform.WindowsPlayer;
                return System.OperatingSystem.IsMacOS() ? RuntimePlatform.OSXPlayer : RuntimePlatform.LinuxPlayer;
            }
        }
    }
}
