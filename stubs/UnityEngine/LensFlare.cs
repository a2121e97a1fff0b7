// Stand-in for Unity (not Unity): LensFlare. Its settings hold what is written; nothing is drawn.
namespace UnityEngine
{
    public partial class LensFlare : Behaviour
    {
        public float brightness { get; set; } = 1f;
        public Color color { get; set; } = Color.white;
        public float fadeSpeed { get; set; } = 3f;
        public Flare flare { get; set; }
    }
}
