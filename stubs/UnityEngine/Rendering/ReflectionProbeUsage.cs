// Stand-in for Unity (not Unity): how a renderer uses reflection probes; only kept as a setting.
namespace UnityEngine.Rendering
{
    public enum ReflectionProbeUsage { Off, BlendProbes, BlendProbesAndSkybox, Simple }
}
