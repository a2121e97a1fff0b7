// Stand-in for Unity (not Unity): a particle system keeps a count of live particles and its main and
// emission settings; there is no simulation, so only what sets them changes them.
namespace UnityEngine
{
    public partial class ParticleSystem : Component
    {
        public int particleCount { get; internal set; }

        /// <summary>
        /// Unity's Clear has an optional withChildren flag, true by default, and also clears child
        /// systems. This Clear has no flag and resets only its own particle count.
        /// </summary>
        public void Clear()
        {
            particleCount = 0;
        }

        public uint randomSeed { get; set; }
        /// <summary>
        /// In Unity, writing time moves playback to that point in the simulation. Here the value is
        /// only stored.
        /// </summary>
        public float time { get; set; }

        // Module settings live on the system; the module structs are handles that read and write them.
        MainModule.Settings _main = new MainModule.Settings();
        bool _emissionEnabled = true;
        MinMaxCurve _rateOverTime = new MinMaxCurve(10f);

        public MainModule main { get { return new MainModule(this); } }
        public EmissionModule emission { get { return new EmissionModule(this); } }

        public struct MainModule
        {
            internal class Settings
            {
                public float gravityModifier;
                public bool loop = true;
                public int maxParticles = 1000;
                public float simulationSpeed = 1f;
                public bool playOnAwake = true;
                public ParticleSystemSimulationSpace simulationSpace;
                public MinMaxGradient startColor = new Color(1f, 1f, 1f, 1f);
                public MinMaxCurve startDelay;
                public MinMaxCurve startLifetime = 5f;
                public MinMaxCurve startRotation;
                public MinMaxCurve startSize = 1f;
                public MinMaxCurve startSpeed = 5f;
            }

            readonly Settings s;

            internal MainModule(ParticleSystem system) { s = system._main; }

            public float gravityModifier { get { return s.gravityModifier; } set { s.gravityModifier = value; } }
            public bool loop { get { return s.loop; } set { s.loop = value; } }
            public int maxParticles { get { return s.maxParticles; } set { s.maxParticles = value; } }
            public float simulationSpeed { get { return s.simulationSpeed; } set { s.simulationSpeed = value; } }
            public bool playOnAwake { get { return s.playOnAwake; } set { s.playOnAwake = value; } }
            public ParticleSystemSimulationSpace simulationSpace { get { return s.simulationSpace; } set { s.simulationSpace = value; } }
            public MinMaxGradient startColor { get { return s.startColor; } set { s.startColor = value; } }
            public MinMaxCurve startDelay { get { return s.startDelay; } set { s.startDelay = value; } }
            public MinMaxCurve startLifetime { get { return s.startLifetime; } set { s.startLifetime = value; } }
            public MinMaxCurve startRotation { get { return s.startRotation; } set { s.startRotation = value; } }
            public MinMaxCurve startSize { get { return s.startSize; } set { s.startSize = value; } }
            public MinMaxCurve startSpeed { get { return s.startSpeed; } set { s.startSpeed = value; } }
        }

        public struct EmissionModule
        {
            readonly ParticleSystem system;

            internal EmissionModule(ParticleSystem system) { this.system = system; }

            public bool enabled { get { return system._emissionEnabled; } set { system._emissionEnabled = value; } }
            public MinMaxCurve rateOverTime { get { return system._rateOverTime; } set { system._rateOverTime = value; } }
        }

        // A constant value (Unity's curves and random ranges are not kept).
        public struct MinMaxCurve
        {
            public float constant;

            public MinMaxCurve(float constant) { this.constant = constant; }

            public static implicit operator MinMaxCurve(float constant) { return new MinMaxCurve(constant); }
        }

        // A single colour (Unity's gradients are not kept).
        public struct MinMaxGradient
        {
            public Color color;

            public MinMaxGradient(Color color) { this.color = color; }

            public static implicit operator MinMaxGradient(Color color) { return new MinMaxGradient(color); }
        }
    }
}
