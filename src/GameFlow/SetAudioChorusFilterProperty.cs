/*
 * Sets one property of an audio chorus filter, selected by _property, each time Execute runs. The
 * target filter is resolved from _targetVar, with _target as the fixed component, and OnReset
 * fills _target from the same GameObject. Execute returns without changes if no filter is found.
 * All seven properties are floats, each backed by its own serialized field that is passed to
 * _valueVar.GetValue. Switching _property leaves the other fields stored but unused.
 */
using UnityEngine;
namespace GameFlow
{
    [AddComponentMenu("")]
    [Help("en", "Sets a property of the specified @UnityManual{AudioChorusFilter} component.")]
    [Help("es", "Modifica una propiedad del componente @UnityManual{AudioChorusFilter} especificado.")]
    public class SetAudioChorusFilterProperty : Action, IExecutableInEditor
    {
        /// <summary>
        /// Members are serialized by integer value, so reordering them remaps saved selections.
        /// </summary>
        public enum Property
        {        
            Delay,
            Depth,
            DryMix,
            Rate,
            WetMix1,
            WetMix2,
            WetMix3,
        }
    
        [SerializeField] private AudioChorusFilter _target;
        [SerializeField] private Variable _targetVar;   
        
        /// <summary>
        /// Defaults to Delay, the first member, since no initializer is given.
        /// </summary>
        [SerializeField] private Property _property;
        [SerializeField] private float _delayValue;
        [SerializeField] private float _depthValue;
        [SerializeField] private float _dryMixValue;
        [SerializeField] private float _rateValue;
        [SerializeField] private float _wetMix1Value;
        [SerializeField] private float _wetMix2Value;
        [SerializeField] private float _wetMix3Value;
        [SerializeField] private Variable _valueVar;
        
        protected override void OnReset()
        {
            _target = gameObject.GetComponent<AudioChorusFilter>();
        }
        
        public override void Setup()
        {
        }
        
        public override void Execute()
        {
            // A wrong-typed component becomes null through 'as', and Unity's == treats destroyed
            // components as null. Both cases end the method here.
            var target = _targetVar.GetValueAsComponent(_target, typeof(AudioChorusFilter)) as AudioChorusFilter;
            if (target == null)
                return;

            switch (_property)
            {               
                case Property.Delay:
                {   
                    target.delay = _valueVar.GetValue(_delayValue);
                    break;
                }     
                case Property.Depth:
                {   
                    target.depth = _valueVar.GetValue(_depthValue);
                    break;
                }   
                case Property.DryMix:
                {   
                    target.dryMix = _valueVar.GetValue(_dryMixValue);
                    break;
                }   
                case Property.Rate:
                {   
                    target.rate = _valueVar.GetValue(_rateValue);
                    break;
                }
                // WetMix1 to WetMix3 each set the wet level of a separate chorus tap; only the
                // selected one changes per run.
                case Property.WetMix1:
                {   
                    target.wetMix1 = _valueVar.GetValue(_wetMix1Value);
                    break;
                }
                case Property.WetMix2:
                {   
                    target.wetMix2 = _valueVar.GetValue(_wetMix2Value);
                    break;
                }
                case Property.WetMix3:
                {   
                    target.wetMix3 = _valueVar.GetValue(_wetMix3Value);
                    break;
                }                          
            }           
        }
    }
}
