/*
 * Changes a single axis of a Transform's position, either replacing it or adding a scaled offset.
 * The component and value properties read their variables, with the serialized fields passed in.
 * The sealed Execute passes them, along with the base class's target, space, relative and
 * multiplier, to the static overload, which can be called directly. No mask is involved, unlike
 * the whole-vector position action.
 */
using UnityEngine;

namespace GameFlow
{
    [AddComponentMenu("")]
    [Help("en", "Sets the value of a component of the position of the specified Transform.")]
    [Help("es", "Modifica el valor de una componente de la posición del Transform especificado.")]
    public class SetPositionComponent : TransformAction
    {
        public Vector3Component component
        {
            get
            {
                return (Vector3Component)_componentVar.GetValue(_component);
            }
        }

        public float value
        {
            get
            {
                return _valueVar.GetValue(_value);
            }
        }

        [SerializeField]
        private Vector3Component _component;
        [SerializeField]
        private Variable _componentVar = null;
        [SerializeField]
        private Variable _valueVar = null;
        /// <summary>
        /// Defaults to 1, which in relative mode adds 1 × multiplier to the chosen axis.
        /// </summary>
        [SerializeField]
        private float _value = 1f;

        public sealed override void Execute()
        {
            Execute(target, space, component, value, relative, multiplier);
        }

        public static void Execute(Transform t, Space space, Vector3Component component, float value,
            bool relative, float multiplier)
        {
            if (t == null)
            {
                return;
            }

            if (space == Space.World)
            {
                // Transform.position returns a struct copy, so the axis is edited on a local and
                // the whole vector is written back; assigning to t.position.x directly would not
                // compile.
                var position = t.position;

                switch (component)
                {
                    case Vector3Component.X:
                        // Relative mode adds value × multiplier to the current axis; for example,
                        // x 3, value 2 and multiplier 0.5 give 4. Absolute mode writes value
                        // itself and ignores the multiplier.
                        position.x = relative ? position.x + value * multiplier : value;
                        break;
                    case Vector3Component.Y:
                        position.y = relative ? position.y + value * multiplier : value;
                        break;
                    case Vector3Component.Z:
                        position.z = relative ? position.z + value * multiplier : value;
                        break;
                }

                t.position = position;
            }
            else if (space == Space.Self)
            {
                // Self space applies the same rules to localPosition, which is measured in the
                // parent's space.
                var localPosition = t.localPosition;

                switch (component)
                {
                    case Vector3Component.X:
                        localPosition.x = relative ? localPosition.x + value * multiplier : value;
                        break;
                    case Vector3Component.Y:
                        localPosition.y = relative ? localPosition.y + value * multiplier : value;
                        break;
                    case Vector3Component.Z:
                        localPosition.z = relative ? localPosition.z + value * multiplier : value;
                        break;
                }

                t.localPosition = localPosition;
            }
        }
    }
}
