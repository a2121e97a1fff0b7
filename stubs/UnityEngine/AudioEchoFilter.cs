// Stand-in for Unity (not Unity): AudioEchoFilter; no audio here, its settings hold what is written.
namespace UnityEngine
{
    public partial class AudioEchoFilter : Behaviour
    {
        public float decayRatio { get; set; } = 0.5f;
        public float delay { get; set; } = 500;
        public float dryMix { get; set; } = 1;
        public float wetMix { get; set; } = 1;
    }
}
