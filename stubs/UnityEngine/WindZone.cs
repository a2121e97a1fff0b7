// Stand-in for Unity (not Unity): WindZone. Its settings hold what is written; no wind blows.
namespace UnityEngine
{
    public enum WindZoneMode { Directional, Spherical }

    public partial class WindZone : Component
    {
        public WindZoneMode mode { get; set; }
        public float radius { get; set; } = 20f;
        public float windMain { get; set; } = 1f;
        public float windPulseFrequency { get; set; } = 0.01f;
        public float windPulseMagnitude { get; set; } = 0.5f;
        public float windTurbulence { get; set; } = 1f;
    }
}
