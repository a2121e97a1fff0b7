/*
 * Writes one setting of a PlatformEffector2D: its collider mask, its side arc, or one of four
 * on/off switches. Each Execute resolves the target again through _targetVar, passing _target in.
 * A switch on _property then picks the matching serialized value field, runs it through
 * _valueVar.GetValue and stores the result on the effector.
 */
using UnityEngine;

namespace GameFlow
{
    [Help("en", "Sets a property of the specified @UnityManual{Platform}.")]
    [AddComponentMenu("")]
    [Help("es", "Modifica una propiedad del componente @UnityManual{Platform} especificado.")]
    public class SetPlatformEffector2DProperty : Action, IExecutableInEditor
    {
        public enum Property
        {
            ColliderMask,
            SideAngleVariance,
            UseColliderMask,
            UseOneWay,
            UseSideBounce,
            UseSideFriction,
        }

        [SerializeField]
        private PlatformEffector2D _target = null;
        [SerializeField]
        private Variable _targetVar = null;
        [SerializeField]
        private Property _property = Property.ColliderMask;
        [SerializeField]
        private LayerMask _colliderMaskValue = new LayerMask();
        [SerializeField]
        private float _sideAngleVarianceValue = 0f;
        [SerializeField]
        private bool _useColliderMaskValue = false;
        [SerializeField]
        private bool _useOneWayValue = false;
        [SerializeField]
        private bool _useSideBounceValue = false;
        [SerializeField]
        private bool _useSideFrictionValue = false;
        /// <summary>
        /// One variable serves every property, and which typed field is passed with it depends on
        /// _property.
        /// </summary>
        [SerializeField]
        private Variable _valueVar = null;

        protected override void OnReset()
        {
            // Resetting points the action at an effector on its own GameObject, and GetComponent
            // leaves _target null if there is none.
            _target = gameObject.GetComponent<PlatformEffector2D>();
        }

        public override void Setup() { }

        public override void Execute()
        {
            PlatformEffector2D target =
                _targetVar.GetValueAsComponent(_target, typeof(PlatformEffector2D)) as PlatformEffector2D;

            // A missing effector ends the run quietly without touching anything.
            if (target == null)
            {
                return;
            }

            switch (_property)
            {
                case Property.ColliderMask:
                    // The LayerMask is passed as its int bit value, so GetValue works with an int,
                    // and that int is assigned to colliderMask.
                    target.colliderMask = _valueVar.GetValue((int) _colliderMaskValue);
                    break;
                case Property.SideAngleVariance:
                    // The SideAngleVariance choice writes the effector's sideArc member.
                    target.sideArc = _valueVar.GetValue(_sideAngleVarianceValue);
                    break;
                case Property.UseColliderMask:
                    target.useColliderMask = _valueVar.GetValue(_useColliderMaskValue);
                    break;
                case Property.UseOneWay:
                    target.useOneWay = _valueVar.GetValue(_useOneWayValue);
                    break;
                case Property.UseSideBounce:
                    target.useSideBounce = _valueVar.GetValue(_useSideBounceValue);
                    break;
                case Property.UseSideFriction:
                    target.useSideFriction = _valueVar.GetValue(_useSideFrictionValue);
                    break;
            }
        }
    }
}
