/*
 * Changes one property of an audio echo filter, chosen by _property, on each Execute. The filter
 * is resolved through _targetVar, with _target as the fixed component, and OnReset pre-fills
 * _target from the same GameObject. A missing or destroyed filter makes Execute return before the
 * switch. Otherwise one of the four float fields is read through _valueVar.GetValue and assigned.
 */
using UnityEngine;
namespace GameFlow
{
    [AddComponentMenu("")]
    [Help("en", "Sets a property of the specified @UnityManual{AudioEchoFilter} component.")]
    [Help("es", "Modifica una propiedad del componente @UnityManual{AudioEchoFilter} especificado.")]
    public class SetAudioEchoFilterProperty : Action, IExecutableInEditor
    {
        /// <summary>
        /// Members are stored as integers in serialized data, so reordering them changes which
        /// property old actions set.
        /// </summary>
        public enum Property
        {        
            DecayRatio,
            Delay,
            DryMix,
            WetMix,
        }
    
        [SerializeField] private AudioEchoFilter _target;
        [SerializeField] private Variable _targetVar;   
        
        /// <summary>
        /// Starts at DecayRatio, the first member, when no value has been chosen.
        /// </summary>
        [SerializeField] private Property _property;
        [SerializeField] private float _decayRatioValue;
        [SerializeField] private float _delayValue;
        [SerializeField] private float _dryMixValue;
        [SerializeField] private float _wetMixValue;
        [SerializeField] private Variable _valueVar;
        
        protected override void OnReset()
        {
            _target = gameObject.GetComponent<AudioEchoFilter>();
        }
        
        public override void Setup()
        {
        }
        
        public override void Execute()
        {
            var target = _targetVar.GetValueAsComponent(_target, typeof(AudioEchoFilter)) as AudioEchoFilter;
            if (target == null)
                return;

            switch (_property)
            {               
                case Property.DecayRatio:
                {   
                    target.decayRatio = _valueVar.GetValue(_decayRatioValue);
                    break;
                }               
                // Unity gives the echo delay in milliseconds, so a value of 500 means half a
                // second.
                case Property.Delay:
                {   
                    target.delay = _valueVar.GetValue(_delayValue);
                    break;
                }               
                case Property.DryMix:
                {   
                    target.dryMix = _valueVar.GetValue(_dryMixValue);
                    break;
                }   
                case Property.WetMix:
                {   
                    target.wetMix = _valueVar.GetValue(_wetMixValue);
                    break;
                }                          
            }           
        }
    }
}
