/*
 * Writes one property of a 2D area effector, picked by _property, when Execute runs. The effector
 * comes from _targetVar, with the inspector-assigned _target as its fixed component, and OnReset
 * fills _target from the same GameObject. Each switch case passes its own serialized field to
 * _valueVar.GetValue and assigns the result, so one execution uses only one field. The other
 * fields keep their stored values but go unused.
 */
using UnityEngine;
namespace GameFlow
{
    [AddComponentMenu("")]
    [Help("en", "Sets a property of the specified @UnityManual{AreaEffector2D} component.")]
    [Help("es", "Modifica una propiedad del componente @UnityManual{AreaEffector2D} especificado.")]
    public class SetAreaEffector2DProperty : Action, IExecutableInEditor
    {
        /// <summary>
        /// Unity stores the selected member as its integer value, so inserting or reordering
        /// members shifts which property existing saved actions set.
        /// </summary>
        public enum Property
        {        
            AngularDrag,        
            ColliderMask,        
            Drag,
            ForceAngle,
            ForceMagnitude,
            ForceTarget,
            ForceVariation,
            UseColliderMask,
            UseGlobalAngle,
        }
    
        [SerializeField] private AreaEffector2D _target;
        [SerializeField] private Variable _targetVar;   
        
        /// <summary>
        /// There is no initializer, so a new action starts on AngularDrag, the first member.
        /// </summary>
        [SerializeField] private Property _property;
        [SerializeField] private float _angularDragValue;
        [SerializeField] private LayerMask _colliderMaskValue;
        [SerializeField] private float _dragValue;
        [SerializeField] private float _forceAngleValue;
        [SerializeField] private float _forceMagnitudeValue;
        [SerializeField] private EffectorSelection2D _forceTargetValue;
        [SerializeField] private float _forceVariationValue;
        [SerializeField] private bool _useColliderMaskValue;
        [SerializeField] private bool _useGlobalAngleValue;
        [SerializeField] private Variable _valueVar;
        
        protected override void OnReset()
        {
            // GetComponent yields null when the GameObject has no AreaEffector2D, which leaves
            // _target empty.
            _target = gameObject.GetComponent<AreaEffector2D>();
        }
        
        public override void Setup()
        {
        }
        
        public override void Execute()
        {
            // The 'as' cast turns a component of another type into null. Unity's overloaded ==
            // also treats a destroyed effector as null. In either case the check below ends
            // Execute without changing anything.
            var target = _targetVar.GetValueAsComponent(_target, typeof(AreaEffector2D)) as AreaEffector2D;
            if (target == null)
                return;

            switch (_property)
            {               
                case Property.AngularDrag:
                {   
                    target.angularDrag = _valueVar.GetValue(_angularDragValue);
                    break;
                }               
                case Property.ColliderMask:
                {   
                    // colliderMask only filters colliders while useColliderMask is true, so
                    // setting the mask alone may have no visible effect.
                    target.colliderMask = _valueVar.GetValue(_colliderMaskValue);
                    break;
                }               
                case Property.Drag:
                {   
                    target.drag = _valueVar.GetValue(_dragValue);
                    break;
                }   
                case Property.ForceAngle:
                {   
                    target.forceAngle = _valueVar.GetValue(_forceAngleValue);
                    break;
                }   
                case Property.ForceMagnitude:
                {   
                    target.forceMagnitude = _valueVar.GetValue(_forceMagnitudeValue);
                    break;
                }     
                case Property.ForceTarget:
                {   
                    // The result of GetValue is cast back to EffectorSelection2D, the type the
                    // property takes.
                    target.forceTarget = (EffectorSelection2D)_valueVar.GetValue(_forceTargetValue);
                    break;
                }   
                case Property.ForceVariation:
                {   
                    target.forceVariation = _valueVar.GetValue(_forceVariationValue);
                    break;
                }   
                case Property.UseColliderMask:
                {   
                    target.useColliderMask = _valueVar.GetValue(_useColliderMaskValue);
                    break;
                }   
                case Property.UseGlobalAngle:
                {   
                    // When true, forceAngle is measured in world space; when false, it is measured
                    // relative to the effector's rotation.
                    target.useGlobalAngle = _valueVar.GetValue(_useGlobalAngleValue);
                    break;
                }                         
            }           
        }
    }
}
