/*
 * Sets either the cutoff frequency or the resonance Q of an audio high-pass filter when Execute
 * runs. The filter comes from _targetVar, with the serialized _target as its fixed component, and
 * OnReset fills _target from the same GameObject. A missing or destroyed filter ends Execute
 * before any change. Otherwise the chosen float field is passed to _valueVar.GetValue and the
 * result is assigned.
 */
using UnityEngine;
namespace GameFlow
{
    [AddComponentMenu("")]
    [Help("en", "Sets a property of the specified @UnityManual{AudioHighPassFilter} component.")]
    [Help("es", "Modifica una propiedad del componente @UnityManual{AudioHighPassFilter} especificado.")]
    public class SetAudioHighPassFilterProperty : Action, IExecutableInEditor
    {
        public enum Property
        {
            CutoffFrequency,
            HighpassResonanceQ,
        }
    
        [SerializeField] private AudioHighPassFilter _target;
        [SerializeField] private Variable _targetVar;   
        
        /// <summary>
        /// CutoffFrequency is also the first member, so this initializer matches the enum's default
        /// value.
        /// </summary>
        [SerializeField] private Property _property = Property.CutoffFrequency;
        [SerializeField] private float _cutoffFrequencyValue;
        [SerializeField] private float _highpassResonanceQValue;
        [SerializeField] private Variable _valueVar;
        
        protected override void OnReset()
        {
            _target = gameObject.GetComponent<AudioHighPassFilter>();
        }
        
        public override void Setup()
        {
        }
        
        public override void Execute()
        {
            var target = _targetVar.GetValueAsComponent(_target, typeof(AudioHighPassFilter)) as AudioHighPassFilter;
            if (target == null)
                return;

            switch (_property)
            {               
                case Property.CutoffFrequency:
                {   
                    // The cutoff is in hertz; with a value of 5000, content above 5 kHz passes and
                    // lower content is cut.
                    target.cutoffFrequency = _valueVar.GetValue(_cutoffFrequencyValue);
                    break;
                }               
                case Property.HighpassResonanceQ:
                {   
                    target.highpassResonanceQ = _valueVar.GetValue(_highpassResonanceQValue);
                    break;
                }                                          
            }           
        }
    }
}
