// Stand-in for Unity (not Unity): the running application. The game is playing from the first
// frame that Host.PlayFrames plays.
namespace UnityEngine
{
    public static partial class Application
    {
        public static bool isPlaying { get; internal set; }
    }
}
