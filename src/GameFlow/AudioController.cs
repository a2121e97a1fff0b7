/*
 * The general settings of the game's audio, shared by every program through one instance: a
 * master mute, separate mutes for music and for sound effects, and a master volume (0 to 1).
 * GetAudioProperty, SetAudioProperty and AudioCondition read and write it.
 */
namespace GameFlow
{
    public class AudioController
    {
        private static AudioController _instance;

        /// <summary>
        /// The one shared controller, created on first use.
        /// </summary>
        public static AudioController instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new AudioController();
                }
                return _instance;
            }
        }

        public bool mute { get; set; }
        public bool musicMute { get; set; }
        public bool fxMute { get; set; }

        /// <summary>
        /// The master volume, from 0 (silent) to 1 (full).
        /// </summary>
        public float volume { get; set; } = 1f;
    }
}
