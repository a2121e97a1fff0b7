// Stand-in for Unity (not Unity): AudioChorusFilter; its settings hold what is written.
namespace UnityEngine
{
    public partial class AudioChorusFilter : Behaviour
    {
        public float delay { get; set; } = 40;
        public float depth { get; set; } = 0.03f;
        public float dryMix { get; set; } = 0.5f;
        public float rate { get; set; } = 0.8f;
        public float wetMix1 { get; set; } = 0.5f;
        public float wetMix2 { get; set; } = 0.5f;
        public float wetMix3 { get; set; } = 0.5f;
    }
}
