// Stand-in for Unity (not Unity): AudioDistortionFilter; its level holds what is written.
namespace UnityEngine
{
    public partial class AudioDistortionFilter : Behaviour
    {
        public float distortionLevel { get; set; } = 0.5f;
    }
}
