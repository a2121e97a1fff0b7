// Stand-in for Unity (not Unity): AudioClip, sample data held in memory; nothing is played.
namespace UnityEngine
{
    public partial class AudioClip : Object
    {
        float[] _data = new float[0];

        public int samples { get; private set; }
        public int channels { get; private set; }
        public int frequency { get; private set; }

        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
        {
            return new AudioClip { name = name, samples = lengthSamples, channels = channels, frequency = frequency, _data = new float[lengthSamples * channels] };
        }

        // Copies interleaved samples into the clip, starting at the given sample frame.
        public bool SetData(float[] data, int offsetSamples)
        {
            int start = offsetSamples * channels;
            if (data == null || start < 0 || start + data.Length > _data.Length) return false;
            System.Array.Copy(data, 0, _data, start, data.Length);
            return true;
        }
    }
}
