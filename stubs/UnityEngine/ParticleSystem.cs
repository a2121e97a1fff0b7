// Stand-in for Unity (not Unity): a particle system keeps a count of live particles; there is no
// simulation, so only what sets the count changes it.
namespace UnityEngine
{
    public partial class ParticleSystem : Component
    {
        public int particleCount { get; internal set; }

        public void Clear()
        {
            particleCount = 0;
        }
    }
}
