/*
 * Changes one chosen setting of a SurfaceEffector2D, the 2D physics effector that drives bodies
 * along a collider's surface, when the action runs. Execute resolves the effector through
 * _targetVar.GetValueAsComponent, with _target passed alongside, and returns if none is found. It
 * then writes the single value that _valueVar.GetValue gives for the matching serialized field.
 * OnReset preselects the effector on the same GameObject.
 */
using UnityEngine;

namespace GameFlow
{
    [Help("en", "Sets a property of the specified @UnityManual{SurfaceEffector2D}.")]
    [Help("es", "Modifica una propiedad del componente @UnityManual{SurfaceEffector2D} especificado.")]
    [AddComponentMenu("")]
    public class SetSurfaceEffector2DProperty : Action, IExecutableInEditor
    {
        /// <summary>
        /// Unity saves _property as the member's integer, so reordering members changes which
        /// setting existing actions pick.
        /// </summary>
        public enum Property
        {
            ColliderMask,
            ForceScale,
            Speed,
            SpeedVariation,
            UseBounce,
            UseColliderMask,
            UseContactForce,
            UseFriction,
        }

        [SerializeField]
        SurfaceEffector2D _target;

        [SerializeField]
        Variable _targetVar;

        [SerializeField]
        Property _property;

        /// <summary>
        /// LayerMask converts to its int bitmask, the form colliderMask takes; see the ColliderMask
        /// case.
        /// </summary>
        [SerializeField]
        LayerMask _colliderMaskValue;

        [SerializeField]
        float _forceScaleValue;

        [SerializeField]
        float _speedValue;

        [SerializeField]
        float _speedVariationValue;

        [SerializeField]
        bool _useBounceValue;

        [SerializeField]
        bool _useColliderMaskValue;

        [SerializeField]
        bool _useContactForceValue;

        [SerializeField]
        bool _useFrictionValue;

        [SerializeField]
        Variable _valueVar;

        protected override void OnReset()
        {
            _target = gameObject.GetComponent<SurfaceEffector2D>();
        }

        public override void Setup()
        {
            // Nothing to setup.
        }

        public override void Execute()
        {
            var target = _targetVar.GetValueAsComponent(_target, typeof(SurfaceEffector2D)) as SurfaceEffector2D;
            if (target == null)
                return;

            switch (_property)
            {
                // The mask filters which colliders are affected only while useColliderMask is
                // true; layers 0 and 3, for example, give the bitmask 1 + 8 = 9.
                case Property.ColliderMask:
                    target.colliderMask = _valueVar.GetValue((int)_colliderMaskValue);
                    break;

                // Scales the force the effector applies to bring bodies to the surface speed; 0
                // applies none.
                case Property.ForceScale:
                    target.forceScale = _valueVar.GetValue(_forceScaleValue);
                    break;

                // Speed is the target speed along the surface; SpeedVariation adds a random
                // amount, from zero up to that value, on top of it.
                case Property.Speed:
                    target.speed = _valueVar.GetValue(_speedValue);
                    break;

                case Property.SpeedVariation:
                    target.speedVariation = _valueVar.GetValue(_speedVariationValue);
                    break;

                case Property.UseBounce:
                    target.useBounce = _valueVar.GetValue(_useBounceValue);
                    break;

                case Property.UseColliderMask:
                    target.useColliderMask = _valueVar.GetValue(_useColliderMaskValue);
                    break;

                case Property.UseContactForce:
                    target.useContactForce = _valueVar.GetValue(_useContactForceValue);
                    break;

                case Property.UseFriction:
                    target.useFriction = _valueVar.GetValue(_useFrictionValue);
                    break;
            }
        }
    }
}
