// Stand-in for Unity (not Unity): InputField, an editable text box; settings hold what is written,
// it is multi-line unless its line type is single-line, and it is never focused or cancelled here.
namespace UnityEngine.UI
{
    public partial class InputField : Selectable
    {
        public enum ContentType { Standard, Autocorrected, IntegerNumber, DecimalNumber, Alphanumeric, Name, EmailAddress, Password, Pin, Custom }
        public enum InputType { Standard, AutoCorrect, Password }
        public enum CharacterValidation { None, Integer, Decimal, Alphanumeric, Name, EmailAddress }
        public enum LineType { SingleLine, MultiLineSubmit, MultiLineNewline }

        public char asteriskChar { get; set; } = '*';
        public float caretBlinkRate { get; set; } = 0.85f;
        public int caretPosition { get; set; }
        public int characterLimit { get; set; }
        public CharacterValidation characterValidation { get; set; }
        public ContentType contentType { get; set; }
        public InputType inputType { get; set; }
        public TouchScreenKeyboardType keyboardType { get; set; }
        public LineType lineType { get; set; }
        public Graphic placeholder { get; set; }
        public int selectionAnchorPosition { get; set; }
        public int selectionFocusPosition { get; set; }
        public Color selectionColor { get; set; } = new Color(0.66f, 0.81f, 1, 0.75f);
        public bool shouldHideMobileInput { get; set; }
        public string text { get; set; } = "";
        public Text textComponent { get; set; }
        public bool isFocused { get { return false; } }
        public bool wasCanceled { get { return false; } }
        public bool multiLine { get { return lineType != LineType.SingleLine; } }
    }
}
