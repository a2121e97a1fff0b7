/*
 * Overwrites characters of a string variable, starting at a position, and keeps the string's
 * length unchanged. The instance Execute reads the new text and the position, each from its
 * variable or fixed field, and hands them with the target variable to the public static Execute.
 */
using UnityEngine;

namespace GameFlow
{
    [Help("en", "Sets a part of the string stored in the specified @GameFlow{Variable}.")]
    [Help("es", "Modifica una parte de la cadena almacenada en la @GameFlow{Variable} especificada.")]
    [AddComponentMenu("")]
    public class SetSubstring : Action, IExecutableInEditor
    {
        [SerializeField] string _newString;
        [SerializeField] Variable _newStringVar;
        [SerializeField] int _atIndex;
        [SerializeField] Variable _atIndexVar;
        [SerializeField] Variable _variable;

        public override void Execute()
        {
            Execute(
                _newStringVar.GetValue(_newString),
                _atIndexVar.GetValue(_atIndex),
                _variable,
                container);
        }

        static LocalizedString invalidIndex = LocalizedString.Create()
            .Add("en", "Set Substring > Invalid Index.")
            .Add("es", "Set Substring > Índice no válido.");

        /// <summary>
        /// A null variable returns silently; an index outside the string logs the warning and
        /// leaves the variable unchanged, so an empty string rejects every index.
        /// </summary>
        public static void Execute(string newString, int atIndex, Variable variable, Object context = null)
        {
            if (variable == null)
                return;

            var str = variable.GetValue(string.Empty);
            if (atIndex < 0 || atIndex >= str.Length)
            {
                Log.Warning(invalidIndex, context);
                return;
            }

            // Text that would run past the end is cut off: in "HELLO WORLD" at index 6, "THERE!"
            // is cut to 5 characters, giving "HELLO THERE".
            var newLength = (atIndex + newString.Length) > str.Length ? str.Length - atIndex : newString.Length;

            var str2 = str.Remove(atIndex, newLength);
            str2 = str2.Insert(atIndex, newString.Substring(0, newLength));

            variable.SetValue(str2);
        }
    }
}
