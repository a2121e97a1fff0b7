// Stand-in for Unity (not Unity): ParticleSystemSimulationSpace, the space particles move in.
namespace UnityEngine
{
    public enum ParticleSystemSimulationSpace { Local = 0, World = 1 }
}
