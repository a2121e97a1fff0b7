// Stand-in for Unity (not Unity): how a renderer casts shadows; only kept as a setting.
namespace UnityEngine.Rendering
{
    public enum ShadowCastingMode { Off, On, TwoSided, ShadowsOnly }
}
