/*
 * Sets one of sixteen properties of an audio reverb filter, chosen by _property, when Execute
 * runs. The filter is resolved from _targetVar, with the serialized _target as its fixed
 * component, and OnReset fills _target from the same GameObject. If no live AudioReverbFilter
 * results, Execute returns before the switch. Otherwise the selected case passes its own
 * serialized field to _valueVar.GetValue and assigns the result, so each run changes at most one
 * property.
 */
using UnityEngine;
namespace GameFlow
{
    [AddComponentMenu("")]
    [Help("en", "Sets a property of the specified @UnityManual{AudioReverbFilter} component.")]
    [Help("es", "Modifica una propiedad del componente @UnityManual{AudioReverbFilter} especificado.")]
    public class SetAudioReverbFilterProperty : Action, IExecutableInEditor
    {
        /// <summary>
        /// Unity serializes the chosen member as its integer index, so inserting or reordering
        /// members changes what saved actions set.
        /// </summary>
        public enum Property
        {        
            DecayHFRatio,
            DecayTime,
            Density,
            Diffusion,
            DryLevel,
            HfReference,
            LfReference,
            ReflectionsDelay,
            ReflectionsLevel,
            ReverbDelay,
            ReverbLevel,
            ReverbPreset,
            Room,
            RoomHF,
            RoomLF,
            RoomRolloff,
        }
    
        [SerializeField] private AudioReverbFilter _target;
        [SerializeField] private Variable _targetVar;   
        
        /// <summary>
        /// Without an initializer, this starts at DecayHFRatio, the first member.
        /// </summary>
        [SerializeField] private Property _property;
        [SerializeField] private float _decayHFRatioValue;
        [SerializeField] private float _decayTimeValue;
        [SerializeField] private float _densityValue;
        [SerializeField] private float _diffusionValue;
        [SerializeField] private float _dryLevelValue;
        [SerializeField] private float _hfReferenceValue;
        [SerializeField] private float _lfReferenceValue;
        [SerializeField] private float _reflectionsDelayValue;
        [SerializeField] private float _reflectionsLevelValue;
        [SerializeField] private float _reverbDelayValue;
        [SerializeField] private float _reverbLevelValue;
        /// <summary>
        /// This is the only non-float value in the action; a preset bundles many of the other
        /// reverb settings.
        /// </summary>
        [SerializeField] private AudioReverbPreset _reverbPresetValue;
        [SerializeField] private float _roomValue;
        [SerializeField] private float _roomHFValue;
        [SerializeField] private float _roomLFValue;
        [SerializeField] private float _roomRolloffValue;
        [SerializeField] private Variable _valueVar;
        
        protected override void OnReset()
        {
            _target = gameObject.GetComponent<AudioReverbFilter>();
        }
        
        public override void Setup()
        {
        }
        
        public override void Execute()
        {
            // A component of another type becomes null through 'as', and Unity's == also treats a
            // destroyed filter as null. Either case skips every assignment.
            var target = _targetVar.GetValueAsComponent(_target, typeof(AudioReverbFilter)) as AudioReverbFilter;
            if (target == null)
                return;

            switch (_property)
            {               
                case Property.DecayHFRatio:
                {   
                    // This is the ratio of high-frequency to low-frequency decay time; values
                    // below 1 make highs die out faster.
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
                case Property.DryLevel:
                {   
                    target.dryLevel = _valueVar.GetValue(_dryLevelValue);
                    break;
                }               
                case Property.HfReference:
                {   
                    // hfReference and lfReference are the reference frequencies, in hertz, for the
                    // high and low room levels.
                    target.hfReference = _valueVar.GetValue(_hfReferenceValue);
                    break;
                }      
                case Property.LfReference:
                {   
                    target.lfReference = _valueVar.GetValue(_lfReferenceValue);
                    break;
                }
                case Property.ReflectionsDelay:
                {   
                    target.reflectionsDelay = _valueVar.GetValue(_reflectionsDelayValue);
                    break;
                }
                case Property.ReflectionsLevel:
                {   
                    target.reflectionsLevel = _valueVar.GetValue(_reflectionsLevelValue);
                    break;
                }   
                case Property.ReverbDelay:
                {   
                    target.reverbDelay = _valueVar.GetValue(_reverbDelayValue);
                    break;
                }   
                case Property.ReverbLevel:
                {   
                    target.reverbLevel = _valueVar.GetValue(_reverbLevelValue);
                    break;
                }       
                case Property.ReverbPreset:
                {   
                    // The result of GetValue is cast back to AudioReverbPreset before assignment.
                    target.reverbPreset = (AudioReverbPreset)_valueVar.GetValue(_reverbPresetValue);
                    break;
                }   
                case Property.Room:
                {   
                    // Room, RoomHF and RoomLF are floats on the filter, unlike the int fields in
                    // the reverb zone action.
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
                case Property.RoomRolloff:
                {   
                    // This is the last case. A _property value outside the enum matches no case
                    // and leaves the filter unchanged.
                    target.roomRolloff = _valueVar.GetValue(_roomRolloffValue);
                    break;
                }                                                              
            }           
        }
    }
}
