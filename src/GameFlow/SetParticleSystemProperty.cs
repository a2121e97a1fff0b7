/*
 * Writes one chosen setting of a ParticleSystem per execution. Execute resolves the system from
 * _targetVar or _target and returns without one. Most settings are written through the main
 * module, emission ones through the emission module, and randomSeed and time directly on the
 * system. In each case the value comes from the shared _valueVar with the matching typed field as
 * the other argument.
 */
using System;
using UnityEngine;

namespace GameFlow {
    /// <summary>
    /// Sets a property of the specified @UnityManual{ParticleSystem}.
    /// </summary>
    [AddComponentMenu("")]
    [Help("en", "Sets a property of the specified @UnityManual{ParticleSystem}.")]
    [Help("es", "Modifica una propiedad del componente @UnityManual{ParticleSystem} especificado.")]
    public class SetParticleSystemProperty : Action, IExecutableInEditor {
        /// <summary>
        /// Stored as an integer index by Unity serialization, and EmissionType sits last; inserting
        /// members before existing ones would remap saved actions.
        /// </summary>
        public enum Property {
            EmissionRate,
            EmissionEnabled,
            GravityModifier,
            Loop,
            MaxParticles,
            PlaybackSpeed,
            PlayOnAwake,
            RandomSeed,
            SimulationSpace,
            StartColor,
            StartDelay,
            StartLifetime,
            StartRotation,
            StartSize,
            StartSpeed,
            Time,
            EmissionType
        }

        [SerializeField] ParticleSystem _target;
        [SerializeField] Variable _targetVar;

        [SerializeField] Property _property;
        /// <summary>
        /// Only the field matching _property is read; _enableEmissionValue backs EmissionEnabled.
        /// </summary>
        [SerializeField] private float _emissionRateValue;
        [SerializeField] private bool _enableEmissionValue;
        [SerializeField] private float _gravityModifierValue;
        [SerializeField] private bool _loopValue;
        [SerializeField] private int _maxParticlesValue;
        [SerializeField] private float _playbackSpeedValue;
        [SerializeField] private bool _playOnAwakeValue;
        [SerializeField] private int _randomSeedValue;
        [SerializeField] private ParticleSystemSimulationSpace _simulationSpaceValue;
        [SerializeField] private Color _startColorValue;
        [SerializeField] private float _startDelayValue;
        [SerializeField] private float _startLifetimeValue;
        [SerializeField] private float _startRotationValue;
        [SerializeField] private float _startSizeValue;
        [SerializeField] private float _startSpeedValue;
        [SerializeField] private float _timeValue;

        /// <summary>
        /// Shared by all properties, so its held type must suit the selected one.
        /// </summary>
        [SerializeField] Variable _valueVar;

        protected override void OnReset() {
            // Defaults to a ParticleSystem on the same GameObject, null if absent.
            _target = gameObject.GetComponent<ParticleSystem>();
        }

        public override void Setup() {

        }

        public override void Execute() {
            ParticleSystem particleSystem = VariableExt.GetValueAsComponent(_targetVar, _target, typeof(ParticleSystem)) as ParticleSystem;
            if (particleSystem == null) {
                return;
            }

            // Module structs are handles into the system, so setting a field on a local copy still
            // changes the particle system.
            ParticleSystem.EmissionModule emissionModule;
            // Fetched for every property even though only the main-module cases use it.
            ParticleSystem.MainModule mainModule = particleSystem.main;
            switch (_property) {
                case Property.EmissionRate:
                    emissionModule = particleSystem.emission;
                    // Wraps the number in a constant MinMaxCurve, replacing any curve or random
                    // range set before; for example 10 gives ten particles per second.
                    emissionModule.rateOverTime = new ParticleSystem.MinMaxCurve(VariableExt.GetValue(_valueVar, _emissionRateValue));
                    break;
                case Property.EmissionEnabled:
                    emissionModule = particleSystem.emission;
                    emissionModule.enabled = VariableExt.GetValue(_valueVar, _enableEmissionValue);
                    break;
                case Property.EmissionType:
                    break;
                case Property.GravityModifier:
                    mainModule.gravityModifier = VariableExt.GetValue(_valueVar, _gravityModifierValue);
                    break;
                case Property.Loop:
                    mainModule.loop = VariableExt.GetValue(_valueVar, _loopValue);
                    break;
                case Property.MaxParticles:
                    // Caps how many particles can be alive at once; emission is held back while
                    // the cap is reached.
                    mainModule.maxParticles = VariableExt.GetValue(_valueVar, _maxParticlesValue);
                    break;
                case Property.PlaybackSpeed:
                    // PlaybackSpeed maps to simulationSpeed; 2 runs the simulation twice as fast.
                    mainModule.simulationSpeed = VariableExt.GetValue(_valueVar, _playbackSpeedValue);
                    break;
                case Property.PlayOnAwake:
                    mainModule.playOnAwake = VariableExt.GetValue(_valueVar, _playOnAwakeValue);
                    break;
                case Property.RandomSeed:
                    // Unchecked int-to-uint cast, so negative values wrap; for example -1 becomes
                    // 4294967295.
                    particleSystem.randomSeed = (uint)VariableExt.GetValue(_valueVar, _randomSeedValue);
                    break;
                case Property.SimulationSpace:
                    mainModule.simulationSpace = (ParticleSystemSimulationSpace)VariableExt.GetValue(_valueVar, (Enum)_simulationSpaceValue);
                    break;
                case Property.StartColor:
                    // The Color converts implicitly to a single-colour MinMaxGradient, and the
                    // float cases below likewise become constant MinMaxCurves.
                    mainModule.startColor = VariableExt.GetValue(_valueVar, _startColorValue);
                    break;
                case Property.StartDelay:
                    mainModule.startDelay = VariableExt.GetValue(_valueVar, _startDelayValue);
                    break;
                case Property.StartLifetime:
                    mainModule.startLifetime = VariableExt.GetValue(_valueVar, _startLifetimeValue);
                    break;
                case Property.StartRotation:
                    // Unity takes this rotation in radians, so 90 degrees is about 1.571.
                    mainModule.startRotation = VariableExt.GetValue(_valueVar, _startRotationValue);
                    break;
                case Property.StartSize:
                    mainModule.startSize = VariableExt.GetValue(_valueVar, _startSizeValue);
                    break;
                case Property.StartSpeed:
                    mainModule.startSpeed = VariableExt.GetValue(_valueVar, _startSpeedValue);
                    break;
                case Property.Time:
                    // Moves the playback position, in seconds.
                    particleSystem.time = VariableExt.GetValue(_valueVar, _timeValue);
                    break;
            }
        }
    }
}
