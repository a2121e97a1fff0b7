/*
 * Reads one chosen property of a SurfaceEffector2D into a GameFlow variable. Execute resolves the
 * effector through _sourceVar with the serialized _source and the expected type, then a switch on
 * _property copies that member into _output. OnReset pre-fills the effector from the same
 * GameObject. Setup does nothing.
 */
using UnityEngine;

namespace GameFlow
{
    [AddComponentMenu("")]

    [Help("es", "Lee una propiedad del componente @UnityManual{SurfaceEffector2D} especificado.")]
    [Help("en", "Gets a property of the specified @UnityManual{SurfaceEffector2D} component.")]
    public class GetSurfaceEffector2DProperty : Action, IExecutableInEditor
    {
        [SerializeField]
        private SurfaceEffector2D _source = null;

        [SerializeField]
        private Variable _sourceVar = null;

        [SerializeField]
        private Property _property;

        [SerializeField]
        private Variable _output = null;

        protected override void OnReset()
        {
            // Reseteamos el origen con el componente del objeto actual
            _source = gameObject.GetComponent<SurfaceEffector2D>();
        }

        public override void Setup()
        {
        }

        public override void Execute()
        {
            // Anything that is not a SurfaceEffector2D becomes null through the cast, and the
            // action stops without writing.
            SurfaceEffector2D source = _sourceVar.GetValueAsComponent(_source, typeof(SurfaceEffector2D)) as SurfaceEffector2D;
            if (source == null)
                return;

            switch (_property)
            {
                // colliderMask is an int bit mask over layers: layers 0 and 8 give 1 + 256 = 257.
                // The effector applies it only when useColliderMask is true.
                case Property.ColliderMask:
                    _output.SetValue(source.colliderMask);
                    break;
                // forceScale, between 0 and 1, scales the force used to push bodies toward the
                // target speed.
                case Property.ForceScale:
                    _output.SetValue(source.forceScale);
                    break;
                case Property.Speed:
                    _output.SetValue(source.speed);
                    break;
                // speedVariation adds a random amount, between zero and this value, to speed.
                case Property.SpeedVariation:
                    _output.SetValue(source.speedVariation);
                    break;
                // These four cases each store a bool that switches one effector behaviour: bounce,
                // collider masking, contact force or friction.
                case Property.UseBounce:
                    _output.SetValue(source.useBounce);
                    break;
                case Property.UseColliderMask:
                    _output.SetValue(source.useColliderMask);
                    break;
                case Property.UseContactForce:
                    _output.SetValue(source.useContactForce);
                    break;
                case Property.UseFriction:
                    _output.SetValue(source.useFriction);
                    break;
            }
        }

        /// <summary>
        /// Saved actions keep the member's integer position, so new members go at the end.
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
    }
}
