// Stand-in for Unity (not Unity): AudioReverbFilter; its settings hold what is written.
namespace UnityEngine
{
    public partial class AudioReverbFilter : Behaviour
    {
        /// <summary>
        /// Every setting here starts at 0 in this stub, unlike Unity, whose filter starts with
        /// nonzero defaults such as hfReference 5000.
        /// </summary>
        public float decayHFRatio { get; set; }
        public float decayTime { get; set; }
        public float density { get; set; }
        public float diffusion { get; set; }
        public float dryLevel { get; set; }
        public float hfReference { get; set; }
        public float lfReference { get; set; }
        public float reflectionsDelay { get; set; }
        public float reflectionsLevel { get; set; }
        public float reverbDelay { get; set; }
        public float reverbLevel { get; set; }
        public AudioReverbPreset reverbPreset { get; set; } = AudioReverbPreset.User;
        public float room { get; set; }
        public float roomHF { get; set; }
        public float roomLF { get; set; }
        public float roomRolloff { get; set; }
    }
}
