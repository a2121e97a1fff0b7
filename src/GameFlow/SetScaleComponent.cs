/*
 * Writes one axis of a Transform's local scale, either replacing that axis or adding a multiplied
 * amount to it. Execute resolves the axis and the value through their variable-backed properties.
 * It passes them, with the inherited target, relative flag and multiplier, to the static overload.
 * That overload copies localScale, edits one field of the copy and assigns the copy back.
 */
using UnityEngine;

namespace GameFlow
{
    ///////////////////////////////////////////////////////////////////////////
    #region Beginning

    [Help("en", "Sets the value of a component of the scale of the specified Transform.")]
    [Help("es", "Modifica el valor de una componente del tamaño del Transform especificado.")]
    [AddComponentMenu("")]
    public class SetScaleComponent : TransformAction
    {
        [SerializeField] Vector3Component _component;
        [SerializeField] Variable _componentVar;
        public Vector3Component component
        {
            // The serialized axis is boxed as System.Enum so _componentVar can override it; the
            // cast back requires the variable to yield a Vector3Component value.
            get { return (Vector3Component)_componentVar.GetValue((System.Enum)_component); }
        }

        #endregion Beginning
        ///////////////////////////////////////////////////////////////////////////
        #region ValuesProperties

        [SerializeField] float _value = 1;
        [SerializeField] Variable _valueVar;
        public float value {
            get { return _valueVar.GetValue(_value); }
        }

        #endregion ValuesProperties
        ///////////////////////////////////////////////////////////////////////////
        #region Static Methods

        public sealed override void Execute()
        {
            Execute(target, component, value, relative, multiplier);
        }

        /// <summary>
        /// Sets the scale value of a component of a Transform.
        /// </summary>
        /// <param name="t">Target Transform</param>
        /// <param name="component">The component to be changed.</param>
        /// <param name="value">The value to put in the component.</param>
        /// <param name="relative">If set to <c>true</c> relative.</param>
        /// <param name="multiplier">The multiplier value if using relative. </param>
        public static void Execute(Transform t, Vector3Component component, float value, bool relative, float multiplier)
        {
            if (t == null)
                return;

            // localScale is a Vector3 struct returned by value, so assigning t.localScale.x
            // directly does not compile; the copy is edited and reassigned at the end.
            Vector3 scale = t.localScale;
            // An axis value other than X, Y or Z matches no case, and the unchanged copy is still
            // written back.
            switch (component) {
                case Vector3Component.X:
                    // Relative example: x = 2, value 0.5, multiplier 3 gives 2 + 1.5 = 3.5; when
                    // not relative, x becomes 0.5 and multiplier is ignored.
                    scale.x = (relative == true) ? scale.x + value * multiplier : value;
                    break;
                case Vector3Component.Y:
                    scale.y = (relative == true) ? scale.y + value * multiplier : value;
                    break;
                case Vector3Component.Z:
                    scale.z = (relative == true) ? scale.z + value * multiplier : value;
                    break;
            }
            t.localScale = scale;
        }

        #endregion Static Methods
    }
}
