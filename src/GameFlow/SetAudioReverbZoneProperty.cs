/*
 * Sets one of seventeen properties of an audio reverb zone, chosen by _property, when Execute
 * runs. The zone is resolved from _targetVar, with the serialized _target as its fixed component,
 * and OnReset fills _target from the same GameObject. A missing or destroyed zone makes Execute
 * return early. Otherwise the selected case passes its own serialized field to _valueVar.GetValue
 * and assigns the result.
 */
using UnityEngine;
namespace GameFlow
{
    [AddComponentMenu("")]
    [Help("en", "Sets a property of the specified @UnityManual{AudioReverbZone} component.")]
    [Help("es", "Modifica una propiedad del componente @UnityManual{AudioReverbZone} especificado.")]
    public class SetAudioReverbZoneProperty : Action, IExecutableInEditor
    {
        /// <summary>
        /// Members are serialized by integer index, so reordering them or inserting new ones before
        /// existing ones changes what saved actions set.
        /// </summary>
        public enum Property
        {
            DecayHFRatio,
            DecayTime,
            Density,
            Diffusion,
            HFReference,
            LFReference,
            MaxDistance,
            MinDistance,
            Reflections,
            ReflectionsDelay,
            Reverb,
            ReverbDelay,
            ReverbPreset,
            Room,
            RoomHF,
            RoomLF,
            RoomRolloffFactor,
        }
    
        [SerializeField] private AudioReverbZone _target;
        [SerializeField] private Variable _targetVar;   
        
        /// <summary>
        /// Defaults to DecayHFRatio, the first member.
        /// </summary>
        [SerializeField] private Property _property;
        [SerializeField] private float _decayHFRatioValue;
        [SerializeField] private float _decayTimeValue;
        [SerializeField] private float _densityValue;
        [SerializeField] private float _diffusionValue;
        [SerializeField] private float _HFReferenceValue;
        [SerializeField] private float _LFReferenceValue;
        [SerializeField] private float _maxDistanceValue;
        [SerializeField] private float _minDistanceValue;
        /// <summary>
        /// Reflections, reverb and the three room levels are ints here because AudioReverbZone
        /// declares those properties as int. The reverb filter action uses floats for similar
        /// settings.
        /// </summary>
        [SerializeField] private int _reflectionsValue;
        [SerializeField] private float _reflectionsDelayValue;
        [SerializeField] private int _reverbValue;
        [SerializeField] private float _reverbDelayValue;
        /// <summary>
        /// This is the only enum-typed value; the ReverbPreset case casts it back from GetValue.
        /// </summary>
        [SerializeField] private AudioReverbPreset _reverbPresetValue;
        [SerializeField] private int _roomValue;
        [SerializeField] private int _roomHFValue;
        [SerializeField] private int _roomLFValue;
        [SerializeField] private float _roomRolloffFactorValue;
        [SerializeField] private Variable _valueVar;
        
        protected override void OnReset()
        {
            _target = gameObject.GetComponent<AudioReverbZone>();
        }
        
        public override void Setup()
        {
        }
        
        public override void Execute()
        {
            // 'as' makes a wrong-typed component null, and Unity's == treats a destroyed zone as
            // null. Both cases return before the switch.
            var target = _targetVar.GetValueAsComponent(_target, typeof(AudioReverbZone)) as AudioReverbZone;
            if (target == null)
                return;

            switch (_property)
            {               
                case Property.DecayHFRatio:
                {   
                    target.decayHFRatio = _valueVar.GetValue(_decayHFRatioValue);
                    break;
                }               
                case Property.DecayTime:
                {   
                    target.decayTime = _valueVar.GetValue(_decayTimeValue);
                    break;
                }
                case Property.Density:
                {   
                    target.density = _valueVar.GetValue(_densityValue);
                    break;
                }   
                case Property.Diffusion:
                {   
                    target.diffusion = _valueVar.GetValue(_diffusionValue);
                    break;
                }   
                case Property.HFReference:
                {   
                    // HFReference and LFReference are the reference frequencies, in hertz, for
                    // roomHF and roomLF.
                    target.HFReference = _valueVar.GetValue(_HFReferenceValue);
                    break;
                }               
                case Property.LFReference:
                {   
                    target.LFReference = _valueVar.GetValue(_LFReferenceValue);
                    break;
                }      
                case Property.MaxDistance:
                {   
                    // The two distances bound the zone's sphere: inside minDistance the full
                    // reverb applies, and between the two it fades out.
                    target.maxDistance = _valueVar.GetValue(_maxDistanceValue);
                    break;
                }
                case Property.MinDistance:
                {   
                    target.minDistance = _valueVar.GetValue(_minDistanceValue);
                    break;
                }   
                case Property.Reflections:
                {   
                    target.reflections = _valueVar.GetValue(_reflectionsValue);
                    break;
                }   
                case Property.ReflectionsDelay:
                {   
                    target.reflectionsDelay = _valueVar.GetValue(_reflectionsDelayValue);
                    break;
                }   
                case Property.Reverb:
                {   
                    target.reverb = _valueVar.GetValue(_reverbValue);
                    break;
                }       
                case Property.ReverbDelay:
                {   
                    target.reverbDelay = _valueVar.GetValue(_reverbDelayValue);
                    break;
                }   
                case Property.ReverbPreset:
                {   
                    // The result is cast back to AudioReverbPreset before assignment.
                    target.reverbPreset = (AudioReverbPreset)_valueVar.GetValue(_reverbPresetValue);
                    break;
                }   
                case Property.Room:
                {   
                    // room is an attenuation in millibels; a value of -1000 lowers the room effect
                    // by 10 dB.
                    target.room = _valueVar.GetValue(_roomValue);
                    break;
                }
                case Property.RoomHF:
                {   
                    target.roomHF = _valueVar.GetValue(_roomHFValue);
                    break;
                }
                case Property.RoomLF:
                {   
                    target.roomLF = _valueVar.GetValue(_roomLFValue);
                    break;
                }   
                case Property.RoomRolloffFactor:
                {   
                    // This is the last case. A _property value outside the enum matches nothing
                    // and leaves the zone unchanged.
                    target.roomRolloffFactor = _valueVar.GetValue(_roomRolloffFactorValue);
                    break;
                }
            }           
        }
    }
}
