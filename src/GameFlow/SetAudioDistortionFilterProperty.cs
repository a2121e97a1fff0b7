/*
 * Sets the distortion level of an audio distortion filter when Execute runs, taking the level from
 * _valueVar with _distortionLevelValue as the fixed value. The filter comes from _targetVar or the
 * serialized _target, and OnReset fills _target from the same GameObject. If neither yields a live
 * AudioDistortionFilter, Execute does nothing. The Property enum has a single member, so the
 * switch has one case.
 */
using UnityEngine;
namespace GameFlow
{    
    [AddComponentMenu("")]
    [Help("en", "Sets a property of the specified @UnityManual{AudioDistortionFilter} component.")]
    [Help("es", "Modifica una propiedad del componente @UnityManual{AudioDistortionFilter} especificado.")]
    public class SetAudioDistortionFilterProperty : Action, IExecutableInEditor
    {
        public enum Property
        {
            DistortionLevel,
        }
    
        [SerializeField] private AudioDistortionFilter _target;
        [SerializeField] private Variable _targetVar;   
        
        [SerializeField] private Property _property = Property.DistortionLevel;
        [SerializeField] private float _distortionLevelValue;
        [SerializeField] private Variable _valueVar;
        
        protected override void OnReset()
        {
            _target = gameObject.GetComponent<AudioDistortionFilter>();
        }
        
        public override void Setup()
        {
        }
        
        public override void Execute()
        {
            // 'as' gives null for a component of another type, and Unity's == treats a destroyed
            // filter as null. Either case ends Execute at the check below.
            var target = _targetVar.GetValueAsComponent(_target, typeof(AudioDistortionFilter)) as AudioDistortionFilter;
            if (target == null)
                return;

            switch (_property)
            {               
                case Property.DistortionLevel:
                {   
                    target.distortionLevel = _valueVar.GetValue(_distortionLevelValue);
                    break;
                }                       
            }           
        }
    }
}
