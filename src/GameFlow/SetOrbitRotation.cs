/*
 * Rotates a Transform about an axis through a pivot point, moving its position and orientation
 * together. Execute resolves the pivot, axis and angle, then hands the pivot's current position to
 * the static overload. That overload applies Transform.RotateAround with the angle scaled by the
 * inherited multiplier.
 */
using System;
using UnityEngine;

namespace GameFlow {
    /// <summary>
    /// Sets a relative rotation of the target @UnityManual{Transform} around the specified pivot.
    /// </summary>
    [AddComponentMenu("")]
    [Help("en", "Sets a relative rotation of the target @UnityManual{Transform} around the specified pivot.")]
    [Help("es", "Fija una rotación relativa para el @UnityManual{Transform} especificado alrededor de un pivote.")]
    public class SetOrbitRotation : TransformAction {
        [SerializeField] Transform _pivot;
        [SerializeField] Variable _pivotVar;

        [SerializeField] Variable _axisVar;
        /// <summary>
        /// Defaults to Y when the component is created.
        /// </summary>
        [SerializeField] Axis _axis = Axis.Y;

        [SerializeField] float _angle;
        [SerializeField] Variable _angleVar;

        public Transform pivot {
            get { return VariableExt.GetValueAsComponent(_pivotVar, _pivot, typeof(Transform)) as Transform; }
        }

        public Axis axis {
            get { return (Axis)VariableExt.GetValue(_axisVar, (Enum)_axis); }
        }

        public Vector3 axisDirection {
            get { return TransformUtils.GetAxisDirection(axis); }
        }

        public float angle {
            get { return VariableExt.GetValue(_angleVar, _angle); }
        }

        protected override void OnReset() {
            base.OnReset();

            // Applied after base.OnReset so it overrides whatever default the base sets for
            // relative.
            this.relative = true;
        }

        public override void Execute() {
            Transform p = pivot;
            if (p == null) {
                return;
            }

            Execute(target, p.position, axisDirection, angle, multiplier);
        }

        public static void Execute(Transform t, Vector3 pivotPosition, Vector3 axisDirection, float angle, float multiplier) {
            if (t == null) {
                return;
            }

            // Angle is in degrees; for example angle 90 with multiplier 0.5 turns the target 45
            // degrees around the pivot.
            t.RotateAround(pivotPosition, axisDirection, angle * multiplier);
        }
    }
}
