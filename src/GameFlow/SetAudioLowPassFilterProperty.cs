/*
 * Changes one setting of an audio low-pass filter each time Execute runs: the custom cutoff curve,
 * the cutoff frequency or the resonance Q, chosen by _property. The filter is taken from
 * _targetVar, with _target as the fixed component, and OnReset fills _target from the same
 * GameObject. If no filter is found, Execute returns early. Unlike the float cases, the curve case
 * passes an AnimationCurve field to _valueVar.GetValue.
 */
using UnityEngine;
namespace GameFlow
{
    [AddComponentMenu("")]
    [Help("en", "Sets a property of the specified @UnityManual{AudioLowPassFilter} component.")]
    [Help("es", "Modifica una propiedad del componente @UnityManual{AudioLowPassFilter} especificado.")]
    public class SetAudioLowPassFilterProperty : Action, IExecutableInEditor
    {
        public enum Property
        {        
            CustomCutoffCurve,
            CutoffFrequency,
            LowpassResonanceQ,
        }
    
        [SerializeField] private AudioLowPassFilter _target;
        [SerializeField] private Variable _targetVar;   
        
        /// <summary>
        /// Defaults to CustomCutoffCurve, the first member. Members are serialized as integers, so
        /// their order matters.
        /// </summary>
        [SerializeField] private Property _property;
        [SerializeField] private AnimationCurve _customCutoffCurveValue;
        [SerializeField] private float _cutoffFrequencyValue;
        [SerializeField] private float _lowpassResonanceQValue;
        [SerializeField] private Variable _valueVar;
        
        protected override void OnReset()
        {
            _target = gameObject.GetComponent<AudioLowPassFilter>();
        }
        
        public override void Setup()
        {
        }
        
        public override void Execute()
        {
            // 'as' turns a wrong-typed component into null, and Unity's == treats destroyed
            // filters as null. Either case ends the method.
            var target = _targetVar.GetValueAsComponent(_target, typeof(AudioLowPassFilter)) as AudioLowPassFilter;
            if (target == null)
                return;

            switch (_property)
            {               
                case Property.CustomCutoffCurve:
                {   
                    target.customCutoffCurve = _valueVar.GetValue(_customCutoffCurveValue);
                    break;
                }               
                case Property.CutoffFrequency:
                {   
                    target.cutoffFrequency = _valueVar.GetValue(_cutoffFrequencyValue);
                    break;
                }   
                case Property.LowpassResonanceQ:
                {   
                    target.lowpassResonanceQ = _valueVar.GetValue(_lowpassResonanceQValue);
                    break;
                }                          
            }           
        }
    }
}
