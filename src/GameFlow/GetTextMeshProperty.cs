/*
 * Reads one chosen property of a 3D TextMesh into a GameFlow variable. Execute resolves the
 * TextMesh through _sourceVar with the serialized _source, then a switch on _property copies one
 * member into _output. OnReset pre-fills the TextMesh from the same GameObject. Setup is empty, so
 * nothing persists between runs.
 */
using UnityEngine;

namespace GameFlow
{
    [AddComponentMenu("")]

    [Help("es", "Lee una propiedad del componente @UnityManual{TextMesh} especificado.")]
    [Help("en", "Gets a property of the specified @UnityManual{TextMesh} component.")]
    public class GetTextMeshProperty : Action, IExecutableInEditor
    {
        [SerializeField]
        private TextMesh _source = null;

        [SerializeField]
        private Variable _sourceVar = null;

        [SerializeField]
        private Variable _output = null;

        /// <summary>
        /// New actions read the text unless another property is chosen.
        /// </summary>
        [SerializeField]
        private Property _property = Property.Text;

        protected override void OnReset()
        {
            // Reseteamos el origen con el componente del objeto actual
            _source = gameObject.GetComponent<TextMesh>();
        }

        public override void Setup()
        {
        }

        public override void Execute()
        {
            // A value that is not a TextMesh becomes null, and the action exits without writing.
            TextMesh source = _sourceVar.GetValueAsComponent(_source, typeof(TextMesh)) as TextMesh;
            if (source == null)
                return;

            switch (_property)
            {
                // alignment (a TextAlignment) lines rows up against each other. anchor (a
                // TextAnchor) places the whole block relative to the transform.
                case Property.Alignment:
                    _output.SetValue(source.alignment);
                    break;
                case Property.Anchor:
                    _output.SetValue(source.anchor);
                    break;
                // characterSize scales the glyphs. A fontSize of 0 means the size set on the font
                // itself is used.
                case Property.CharacterSize:
                    _output.SetValue(source.characterSize);
                    break;
                case Property.Color:
                    _output.SetValue(source.color);
                    break;
                case Property.Font:
                    _output.SetValue(source.font);
                    break;
                case Property.FontSize:
                    _output.SetValue(source.fontSize);
                    break;
                case Property.FontStyle:
                    _output.SetValue(source.fontStyle);
                    break;
                case Property.LineSpacing:
                    _output.SetValue(source.lineSpacing);
                    break;
                // offsetZ shifts the text along z, which affects its drawing order.
                case Property.OffsetZ:
                    _output.SetValue(source.offsetZ);
                    break;
                case Property.RichText:
                    _output.SetValue(source.richText);
                    break;
                // tabSize is a multiple of the space width: 4 makes a tab as wide as four spaces.
                case Property.TabSize:
                    _output.SetValue(source.tabSize);
                    break;
                case Property.Text:
                    _output.SetValue(source.text);
                    break;
            }
        }

        /// <summary>
        /// Members are saved by position, so inserting or reordering them would change what
        /// existing actions read.
        /// </summary>
        public enum Property
        {
            Alignment,
            Anchor,
            CharacterSize,
            Color,
            Font,
            FontSize,
            FontStyle,
            LineSpacing,
            OffsetZ,
            RichText,
            TabSize,
            Text,
        }
    }
}
