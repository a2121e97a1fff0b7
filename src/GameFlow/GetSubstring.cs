/*
 * Copies part of a variable's string into another variable: either a given number of characters
 * from a start index, or everything from the start index to the end. Start and length are read
 * through _startVar and _lengthVar, with the serialized ints passed along.
 */
using UnityEngine;

namespace GameFlow
{
    [Help("en", "Gets a part of the string stored in the specified @GameFlow{Variable}.")]
    [Help("es", "Obtiene una parte de la cadena almacenada en la @GameFlow{Variable} especificada.")]
    [AddComponentMenu("")]

    public class GetSubstring : Action, IExecutableInEditor
    {
        [SerializeField]
        private Variable _variable = null;

        [SerializeField]
        private int _start = 0;

        [SerializeField]
        private Variable _startVar = null;

        [SerializeField]
        private int _length = 0;

        [SerializeField]
        private Variable _lengthVar = null;

        [SerializeField]
        private Variable _output = null;

        [SerializeField]
        private Mode _mode;

        public override void Execute()
        {
            if (_variable == null || _output == null)
                return;

            string text = _variable.GetValue(string.Empty);
            int start = _startVar.GetValue(_start);
            // Negative starts are raised to 0, and starts past the end are lowered to the
            // string's length, which gives "".
            start = Mathf.Clamp(start, 0, text.Length);

            switch (_mode)
            {
                case Mode.Length:
                    int length = _lengthVar.GetValue(_length);

                    if (length < 0)
                        length = 0;

                    // For "GameFlow" with start 4 and length 4, the result is "Flow". A length
                    // past the end gives the part up to the end.
                    _output.SetValue(text.Substring(start, System.Math.Min(length, text.Length - start)));
                    break;
                case Mode.ToEnd:
                    // Ignores the length setting. For "GameFlow", start 4 gives "Flow" and start 8
                    // gives "".
                    _output.SetValue(text.Substring(start));
                    break;
            }
        }

        public enum Mode
        {
            Length,
            ToEnd,
        }
    }
}
