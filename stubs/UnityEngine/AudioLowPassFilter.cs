// Stand-in for Unity (not Unity): AudioLowPassFilter; its settings hold what is written.
namespace UnityEngine
{
    public partial class AudioLowPassFilter : Behaviour
    {
        public AnimationCurve customCutoffCurve { get; set; }
        public float cutoffFrequency { get; set; } = 5000;
        public float lowpassResonanceQ { get; set; } = 1;
    }
}
