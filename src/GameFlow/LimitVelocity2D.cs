/*
 * Keeps a 2D rigidbody's speed between a minimum and a maximum without changing its direction. The
 * instance Execute resolves the body and the bounds from variables or constants. The static
 * Execute then scales the velocity to the clamped speed.
 */
using UnityEngine;
using GameFlow;

#pragma warning disable 162

namespace GameFlow
{
    /// \cond GAMEFLOW_ACTIONS

    [AddComponentMenu("")]
    [Help("en", "Limits the velocity of the specified 2D object.")]
    [Help("es", "Limita la velocidad del objeto 2D especificado.")]
    public class LimitVelocity2D : Action
    {
        [SerializeField]
        private Rigidbody2D _target;
        [SerializeField]
        private Variable _targetVar;

        [SerializeField]
        private float _min;
        [SerializeField]
        private float _max = 1f;
        [SerializeField]
        private Variable _minVar;
        [SerializeField]
        private Variable _maxVar;

        protected override void OnReset()
        {
            // On reset the target defaults to the Rigidbody2D on the same object.
            _target = this.GetComponent<Rigidbody2D>();
        }

        public override void Execute()
        {
            Rigidbody2D rb = _targetVar.GetValueAsComponent(_target, typeof(Rigidbody2D)) as Rigidbody2D;
            LimitVelocity2D.Execute(
                rb, 
                _minVar.GetValue(_min), 
                _maxVar.GetValue(_max)
            );
        }

        public static void Execute(Rigidbody2D rb, float min, float max)
        {
            if (rb == null) {
                return;
            }

            // A body at rest is skipped because normalizing a zero velocity gives no direction, so
            // the minimum cannot start it moving.
            if (!Mathf.Approximately(rb.velocity.magnitude, 0f)) {
                // Example: velocity (0, 0.5) has speed 0.5; with min 1 it becomes (0, 1), pointing
                // the same way.
                float v = Mathf.Clamp(rb.velocity.magnitude, min, max);

                rb.velocity = rb.velocity.normalized * v;
            }
        }
    }
    /// \endcond
}
