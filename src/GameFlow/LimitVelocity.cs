/*
 * Keeps a 3D rigidbody's speed between a minimum and a maximum while keeping its direction of
 * travel. The instance Execute resolves the body and the bounds from variables or constants and
 * passes them to the static Execute, which does the clamping.
 */
using UnityEngine;

#pragma warning disable 162

namespace GameFlow
{
    /// \cond GAMEFLOW_ACTIONS

    [AddComponentMenu("")]
    [Help("en", "Limits the velocity of the specified 3D object.")]
    [Help("es", "Limita la velocidad del objeto 3D especificado.")]
    public class LimitVelocity : Action
    {
        [SerializeField]
        private Rigidbody _target;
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
            // On reset the target defaults to the Rigidbody on the same object.
            _target = this.GetComponent<Rigidbody>();
        }

        public override void Execute()
        {
            Rigidbody rb = _targetVar.GetValueAsComponent(_target, typeof(Rigidbody)) as Rigidbody;

            LimitVelocity.Execute(
                rb, 
                _minVar.GetValue(_min), 
                _maxVar.GetValue(_max)
            );
        }

        public static void Execute(Rigidbody rb, float min, float max)
        {
            if (rb == null) {
                return;
            }

            // A body at rest is skipped because it has no direction to scale, so min cannot set it
            // moving.
            if (!Mathf.Approximately(rb.velocity.magnitude, 0f)) {
                // Example: velocity (3, 4, 0) has speed 5; with max 2 it becomes direction (0.6,
                // 0.8, 0) times 2, which is (1.2, 1.6, 0).
                float v = Mathf.Clamp(rb.velocity.magnitude, min, max);

                rb.velocity = rb.velocity.normalized * v;
            }
        }
    }

    /// \endcond
}
