// Stand-in for Unity (not Unity): AudioReverbZone; its settings hold what is written.
namespace UnityEngine
{
    public partial class AudioReverbZone : Behaviour
    {
        /// <summary>
        /// Unlike Unity, where a new zone's settings start nonzero (HFReference 5000, LFReference
        /// 250, density 100), this stub starts them at 0.
        /// </summary>
        public float decayHFRatio { get; set; }
        public float decayTime { get; set; }
        public float density { get; set; }
        public float diffusion { get; set; }
        public float HFReference { get; set; }
        public float LFReference { get; set; }
        public float maxDistance { get; set; } = 15;
        public float minDistance { get; set; } = 10;
        public int reflections { get; set; }
        public float reflectionsDelay { get; set; }
        public int reverb { get; set; }
        public float reverbDelay { get; set; }
        public AudioReverbPreset reverbPreset { get; set; } = AudioReverbPreset.Generic;
        public int room { get; set; }
        public int roomHF { get; set; }
        public int roomLF { get; set; }
        public float roomRolloffFactor { get; set; }
    }
}
