// Stand-in for Unity (not Unity): Light. Its settings hold what is written; nothing is lit.
namespace UnityEngine
{
    public enum LightType { Spot, Directional, Point }
    public enum LightRenderMode { Auto, ForcePixel, ForceVertex }
    public enum LightShadows { None, Hard, Soft }

    public partial class Light : Behaviour
    {
        public bool isBaked { get; set; }
        public float bounceIntensity { get; set; } = 1f;
        public Color color { get; set; } = Color.white;
        /// <summary>
        /// Unity's commandBufferCount is read-only and counts the command buffers attached to the
        /// light; here it is a plain number that any code can set.
        /// </summary>
        public int commandBufferCount { get; set; }
        public Texture cookie { get; set; }
        public float cookieSize { get; set; } = 10f;
        public int cullingMask { get; set; } = -1;
        public Flare flare { get; set; }
        public float intensity { get; set; } = 1f;
        public float range { get; set; } = 10f;
        public LightRenderMode renderMode { get; set; }
        public float shadowBias { get; set; } = 0.05f;
        public float shadowNormalBias { get; set; } = 0.4f;
        public LightShadows shadows { get; set; }
        public float shadowStrength { get; set; } = 1f;
        public float spotAngle { get; set; } = 30f;
        public LightType type { get; set; } = LightType.Point;
    }
}
