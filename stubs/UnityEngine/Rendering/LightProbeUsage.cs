// Stand-in for Unity (not Unity): how a renderer uses light probes; only kept as a setting.
namespace UnityEngine.Rendering
{
    public enum LightProbeUsage { Off, BlendProbes, UseProxyVolume }
}
