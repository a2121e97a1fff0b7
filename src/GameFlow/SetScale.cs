/*
 * Changes a Transform's local scale in one of two modes: to or by a vector, or by multiplying the
 * current scale by one factor. Execute reads the mode and the value through the variable-backed
 * properties. It passes them, with the target, relative flag, multiplier and mask that this class
 * inherits, to one of two static overloads. Each overload builds a candidate scale, combines it
 * with the current localScale through Masked and the mask, and writes the result back.
 */
using UnityEngine;

namespace GameFlow
{
    ///////////////////////////////////////////////////////////////////////////
    #region Beginning

    [Help("en", "Sets the scale of the specified object.")]
    [Help("es", "Modifica el tamaño del objeto especificado.")]
    [AddComponentMenu("")]
    public class SetScale : TransformAction
    {
        public enum ScaleInputType
        {
            Vector3,
            Factor
        }
        [SerializeField] ScaleInputType _inputType;
        [SerializeField] Variable _inputTypeVar;
        /// <summary>
        /// The serialized _inputType is boxed as System.Enum so _inputTypeVar can supply a
        /// replacement, and the result is cast back, so whatever the variable yields must be a
        /// ScaleInputType value.
        /// </summary>
        public ScaleInputType inputType {
            get { return (ScaleInputType)_inputTypeVar.GetValue((System.Enum)_inputType); }
        }

        #endregion Beginning
        ///////////////////////////////////////////////////////////////////////////
        #region ValuesProperties

        [SerializeField] Vector3 _scale;
        [SerializeField] Variable _scaleVar;
        public Vector3 scale {
            get { return _scaleVar.GetValue(_scale); }
        }

        [SerializeField] float _factor;
        [SerializeField] Variable _factorVar;
        public float factor {
            get { return _factorVar.GetValue(_factor); }
        }

        #endregion ValuesProperties
        ///////////////////////////////////////////////////////////////////////////
        #region Static Methods

        public override void Execute()
        {
            // There is no default branch, so a value outside the two members leaves the scale
            // untouched.
            switch (inputType) {
                case ScaleInputType.Vector3:
                Execute(target, scale, relative, multiplier, mask);
                break;
                case ScaleInputType.Factor:
                Execute(target, factor, mask);
                break;
            }
        }

        /// <summary>
        /// Sets the scale value of a Transform component.
        /// </summary>
        /// <param name="t">Target Transform</param>
        /// <param name="scale">The value of the scale.</param>
        /// <param name="relative">If set to <c>true</c> relative.</param>
        /// <param name="multiplier">The multiplier value if using relative. </param>
        /// <param name="mask">Optional. Used to only change a component of the scale.</param>
        public static void Execute(Transform t, Vector3 scale, bool relative, float multiplier, Vector3 mask)
        {
            if (t == null)
                return;

            // When relative, the vector is scaled and added to the current scale, e.g. localScale
            // (1,1,1), scale (0.5,0,0) and multiplier 2 give (2,1,1); when not relative the vector
            // is used as is and multiplier has no effect.
            Vector3 addedVector = (relative == false) ? scale : t.localScale + scale * multiplier;
            t.localScale = t.localScale.Masked(addedVector, mask);
        }

        /// <summary>
        /// Multiplies the scale value of a Transform component by a factor.
        /// </summary>
        /// <param name="t">Target Transform</param>
        /// <param name="factor">The multiplier of the scale.</param>
        /// <param name="mask">Optional. Used to only change a component of the scale.</param>
        public static void Execute(Transform t, float factor, Vector3 mask)
        {
            if (t == null)
                return;

            // The factor applies to every axis before masking, e.g. (2,1,1) times 0.5 gives
            // (1,0.5,0.5); relative and multiplier play no part in this mode.
            Vector3 multipliedVector = t.localScale * factor;
            t.localScale = t.localScale.Masked(multipliedVector, mask);
        }

        #endregion Static Methods
    }
}
