// Stand-in for Unity (not Unity): AudioSource, a component that would play an AudioClip; no
// audio device here, so its settings just hold what is written and nothing plays.
namespace UnityEngine
{
    public partial class AudioSource : Behaviour
    {
        public bool bypassEffects { get; set; }
        public bool bypassListenerEffects { get; set; }
        public bool bypassReverbZones { get; set; }
        public AudioClip clip { get; set; }
        public float dopplerLevel { get; set; } = 1;
        public bool ignoreListenerPause { get; set; }
        public bool ignoreListenerVolume { get; set; }
        public bool isPlaying { get; internal set; }
        public bool loop { get; set; }
        public float maxDistance { get; set; } = 500;
        public float minDistance { get; set; } = 1;
        public bool mute { get; set; }
        public float pitch { get; set; } = 1;
        public bool playOnAwake { get; set; } = true;
        public int priority { get; set; } = 128;
        public AudioRolloffMode rolloffMode { get; set; }
        public float spread { get; set; }
        public float time { get; set; }
        public int timeSamples { get; set; }
        public AudioVelocityUpdateMode velocityUpdateMode { get; set; }
        public float volume { get; set; } = 1;
    }
}
