/*
 * Computes the length of a 2D or 3D vector and stores it as a float. _inputType picks which pair
 * of inspector value and variable is read, and the vector comes from that variable's GetValue with
 * the inspector value as its argument. Nothing is written when _output is null.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace GameFlow
{
    [Help("en", "Gets the magnitude of the specified vector.")]
    [Help("es", "Devuelve la magnitud del vector especificado.")]
    [AddComponentMenu("")]
    public class GetMagnitude : Action, IExecutableInEditor
    {
        // Nested types
        public enum InputType
        {
            Vector2,
            Vector3
        }

        // Properties
        [SerializeField]
        private Vector2 _vector2;
        [SerializeField]
        private Variable _vector2Var;
        [SerializeField]
        private Vector3 _vector3;
        [SerializeField]
        private Variable _vector3Var;
        [SerializeField]
        private Variable _output;
        /// <summary>
        /// Stored as a plain int and cast in Execute; it defaults to Vector3, and a number other
        /// than 0 or 1 matches no case and leaves the output untouched.
        /// </summary>
        [SerializeField]
        private int _inputType = (int)InputType.Vector3;

        public override void Execute ()
        {
            if (_output == null)
            {
                return;
            }

            switch ((InputType)_inputType)
            {
                case InputType.Vector2:
                {
                    var vector2 = _vector2Var.GetValue(_vector2);
                    // Magnitude is the Euclidean length, so (3, 4) gives 5, and in the Vector3
                    // case (1, 2, 2) gives 3.
                    _output.floatValue = vector2.magnitude;
                    break;
                }

                case InputType.Vector3:
                {
                    var vector3 = _vector3Var.GetValue(_vector3);
                    // The result is assigned to floatValue directly rather than through SetValue.
                    _output.floatValue = vector3.magnitude;
                    break;
                }
            }
        }
    }
}
