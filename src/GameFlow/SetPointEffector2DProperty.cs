/*
 * Writes one of ten settings of a PointEffector2D: the two drags, the collider mask and its
 * switch, distance scale, and the force magnitude, variation, mode, source and target. Execute
 * resolves the effector through _targetVar on each run, passing _target in, and returns if nothing
 * is found. Otherwise a switch on _property chooses the serialized field handed to
 * _valueVar.GetValue and the effector member that receives the result. Only the field matching
 * _property is read, and the rest are ignored for that run.
 */
using UnityEngine;

namespace GameFlow
{
    [Help("en", "Sets a property of the specified @UnityManual{PointEffector2D}.")]
    [AddComponentMenu("")]
    [Help("es", "Modifica una propiedad del componente @UnityManual{PointEffector2D} especificado.")]
    public class SetPointEffector2DProperty : Action, IExecutableInEditor
    {
        public enum Property
        {
            AngularDrag,
            ColliderMask,
            DistanceScale,
            Drag,
            ForceMagnitude,
            ForceMode,
            ForceSource,
            ForceTarget,
            ForceVariation,
            UseColliderMask
        }

        [SerializeField]
        private PointEffector2D _target = null;
        [SerializeField]
        private Variable _targetVar = null;
        [SerializeField]
        private Property _property = Property.AngularDrag;
        /// <summary>
        /// Every float field starts at zero, so choosing a float property without editing its field
        /// writes zero to the effector.
        /// </summary>
        [SerializeField]
        private float _angularDragValue = 0f;
        [SerializeField]
        private LayerMask _colliderMaskValue = new LayerMask();
        [SerializeField]
        private float _distanceScaleValue = 0f;
        [SerializeField]
        private float _dragValue = 0f;
        [SerializeField]
        private float _forceMagnitudeValue = 0f;
        [SerializeField]
        private EffectorForceMode2D _forceModeValue = EffectorForceMode2D.Constant;
        [SerializeField]
        private EffectorSelection2D _forceSourceValue = EffectorSelection2D.Rigidbody;
        [SerializeField]
        private EffectorSelection2D _forceTargetValue = EffectorSelection2D.Rigidbody;
        [SerializeField]
        private float _forceVariationValue = 0f;
        [SerializeField]
        private bool _useColliderMaskValue = false;
        /// <summary>
        /// A single variable serves every property, and which typed field is passed with it depends
        /// on _property.
        /// </summary>
        [SerializeField]
        private Variable _valueVar = null;

        protected override void OnReset()
        {
            // Reset looks for an effector on the action's own GameObject and leaves _target null
            // if none exists.
            _target = gameObject.GetComponent<PointEffector2D>();
        }

        public override void Setup() { }

        public override void Execute()
        {
            PointEffector2D target =
                _targetVar.GetValueAsComponent(_target, typeof(PointEffector2D)) as PointEffector2D;

            if (target == null)
            {
                // Nothing is written when no effector resolves.
                return;
            }

            switch (_property)
            {
                case Property.AngularDrag:
                    target.angularDrag = _valueVar.GetValue(_angularDragValue);
                    break;
                case Property.ColliderMask:
                    // The mask travels as its int bit value, and the int that GetValue returns is
                    // stored directly into colliderMask.
                    target.colliderMask = _valueVar.GetValue((int) _colliderMaskValue);
                    break;
                case Property.DistanceScale:
                    target.distanceScale = _valueVar.GetValue(_distanceScaleValue);
                    break;
                case Property.Drag:
                    target.drag = _valueVar.GetValue(_dragValue);
                    break;
                case Property.ForceMagnitude:
                    target.forceMagnitude = _valueVar.GetValue(_forceMagnitudeValue);
                    break;
                case Property.ForceMode:
                    // The result is cast to EffectorForceMode2D here, and to EffectorSelection2D
                    // in the next two cases.
                    target.forceMode = (EffectorForceMode2D)_valueVar.GetValue(_forceModeValue);
                    break;
                case Property.ForceSource:
                    target.forceSource = (EffectorSelection2D)_valueVar.GetValue(_forceSourceValue);
                    break;
                case Property.ForceTarget:
                    target.forceTarget = (EffectorSelection2D)_valueVar.GetValue(_forceTargetValue);
                    break;
                case Property.ForceVariation:
                    target.forceVariation = _valueVar.GetValue(_forceVariationValue);
                    break;
                case Property.UseColliderMask:
                    target.useColliderMask = _valueVar.GetValue(_useColliderMaskValue);
                    break;
            }
        }
    }
}
