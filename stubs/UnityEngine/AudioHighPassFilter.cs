// Stand-in for Unity (not Unity): AudioHighPassFilter; its settings hold what is written.
namespace UnityEngine
{
    public partial class AudioHighPassFilter : Behaviour
    {
        public float cutoffFrequency { get; set; } = 5000;
        public float highpassResonanceQ { get; set; } = 1;
    }
}
