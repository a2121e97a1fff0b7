/*
 * Sets the rotation (Euler angles) of a Transform and is also the static helper that the random
 * rotation action reuses. Absolute values are written in world or local space; in relative mode
 * the angles times the multiplier are added to the current ones of that space. The mask keeps the
 * current angle of the axes where it is 0.
 */
using UnityEngine;

namespace GameFlow
{
    [AddComponentMenu("")]
    [Help("en", "Sets the rotation (in Euler angles) of the specified object.")]
    [Help("es", "Modifica la rotación (como ángulos Euler) del objeto especificado.")]
    public class SetRotation : TransformAction
    {
        [SerializeField]
        private Vector3 _rotation = Vector3.zero;
        [SerializeField]
        private Variable _rotationVar = null;

        public Vector3 rotation
        {
            get { return _rotationVar.GetValue(_rotation); }
        }

        public override void Execute()
        {
            Execute(target, space, rotation, relative, multiplier, mask);
        }

        public static void Execute(Transform t, Space space, Vector3 rotation, bool relative, float multiplier,
            Vector3 mask)
        {
            if (t == null)
            {
                return;
            }

            if (space == Space.World)
            {
                Vector3 angles = relative ? t.eulerAngles + rotation * multiplier : rotation;
                t.eulerAngles = t.eulerAngles.Masked(angles, mask);
            }
            else
            {
                Vector3 angles = relative ? t.localEulerAngles + rotation * multiplier : rotation;
                t.localEulerAngles = t.localEulerAngles.Masked(angles, mask);
            }
        }
    }
}
