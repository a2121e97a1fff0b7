/*
 * Writes the character count of a variable's string into another variable, and does nothing unless
 * both variables are set.
 */
using UnityEngine;

namespace GameFlow
{
    [Help("es", "Obtiene la longitud en caracteres del texto almacenado en la @GameFlow{Variable} especificada.")]
    [Help("en", "Gets the length in characters of the string stored in the specified @GameFlow{Variable}.")]
    [AddComponentMenu("")]

    public class GetStringLength : Action, IExecutableInEditor
    {
        [SerializeField]
        private Variable _variable = null;

        [SerializeField]
        private Variable _output = null;

        public override void Execute()
        {
            if (_variable == null || _output == null)
                return;

            // Length counts UTF-16 code units: "Hola" gives 4, and a character outside the basic
            // plane counts as 2.
            _output.SetValue(_variable.GetValue(string.Empty).Length);
        }
    }
}
