/*
 * Reads one chosen property of a UI Text component into a GameFlow variable. Execute resolves the
 * Text through _sourceVar with the serialized _source and the Text type, then a switch on
 * _property copies that member into _output. The members cover text content and font settings,
 * Graphic rendering data, and the layout sizes used by layout groups. OnReset pre-fills the source
 * from the same GameObject, and Setup does nothing.
 */
using UnityEngine;
using UnityEngine.UI;

namespace GameFlow
{
    [AddComponentMenu("")]

    [Help("es", "Lee una propiedad del componente Text especificado.")]
    [Help("en", "Gets a property of the specified Text component.")]
    public class GetTextProperty : Action, IExecutableInEditor
    {
        [SerializeField]
        private Text _source = null;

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
            _source = gameObject.GetComponent<Text>();
        }

        public override void Setup()
        {
        }

        public override void Execute()
        {
            // The 'as' cast makes any value that is not a Text null, so the action returns without
            // writing.
            Text source = _sourceVar.GetValueAsComponent(_source, typeof(Text)) as Text;
            if (source == null)
                return;

            switch (_property)
            {
                // alignment is a TextAnchor, such as UpperLeft, that positions the text inside its
                // rect.
                case Property.Alignment:
                    _output.SetValue(source.alignment);
                    break;
                // canvas is the Canvas this graphic renders to and is null when the Text has no
                // Canvas above it. canvasRenderer is the CanvasRenderer that draws it.
                case Property.Canvas:
                    _output.SetValue(source.canvas);
                    break;
                case Property.CanvasRenderer:
                    _output.SetValue(source.canvasRenderer);
                    break;
                case Property.Color:
                    _output.SetValue(source.color);
                    break;
                // defaultMaterial is used when no material is set. materialForRendering is the
                // material after modifiers such as masks have been applied.
                case Property.DefaultMaterial:
                    _output.SetValue(source.defaultMaterial);
                    break;
                // depth is the graphic's draw position on its canvas. It is -1 before the canvas
                // has processed the graphic.
                case Property.Depth:
                    _output.SetValue(source.depth);
                    break;
                // The flexible, min and preferred sizes, and LayoutPriority, are the
                // layout-element values that layout groups read when sizing this Text.
                case Property.FlexibleHeight:
                    _output.SetValue(source.flexibleHeight);
                    break;
                case Property.FlexibleWidth:
                    _output.SetValue(source.flexibleWidth);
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
                // HorizontalOverflow chooses between wrapping and overflowing the rect.
                // VerticalOverflow chooses between truncating and overflowing.
                case Property.HorizontalOverflow:
                    _output.SetValue(source.horizontalOverflow);
                    break;
                case Property.LayoutPriority:
                    _output.SetValue(source.layoutPriority);
                    break;
                case Property.LineSpacing:
                    _output.SetValue(source.lineSpacing);
                    break;
                // mainTexture is the texture of the Text's font.
                case Property.MainTexture:
                    _output.SetValue(source.mainTexture);
                    break;
                // Maskable tells whether a mask may clip this graphic.
                case Property.Maskable:
                    _output.SetValue(source.maskable);
                    break;
                case Property.Material:
                    _output.SetValue(source.material);
                    break;
                case Property.MaterialForRendering:
                    _output.SetValue(source.materialForRendering);
                    break;
                case Property.MinHeight:
                    _output.SetValue(source.minHeight);
                    break;
                case Property.MinWidth:
                    _output.SetValue(source.minWidth);
                    break;
                case Property.PixelsPerUnit:
                    _output.SetValue(source.pixelsPerUnit);
                    break;
                // Preferred sizes depend on the current string and font settings, so reading them
                // after changing the text gives the new size.
                case Property.PreferredHeight:
                    _output.SetValue(source.preferredHeight);
                    break;
                case Property.PreferredWidth:
                    _output.SetValue(source.preferredWidth);
                    break;
                case Property.RectTransform:
                    _output.SetValue(source.rectTransform);
                    break;
                // With best fit on, the font size is picked within ResizeTextMinSize and
                // ResizeTextMaxSize so the text fits the rect: for example, any size from 10 to
                // 40.
                case Property.ResizeTextForBestFit:
                    _output.SetValue(source.resizeTextForBestFit);
                    break;
                case Property.ResizeTextMaxSize:
                    _output.SetValue(source.resizeTextMaxSize);
                    break;
                case Property.ResizeTextMinSize:
                    _output.SetValue(source.resizeTextMinSize);
                    break;
                // SupportRichText tells whether markup tags in the text are rendered as formatting
                // or shown as literal characters.
                case Property.SupportRichText:
                    _output.SetValue(source.supportRichText);
                    break;
                case Property.Text:
                    _output.SetValue(source.text);
                    break;
                case Property.VerticalOverflow:
                    _output.SetValue(source.verticalOverflow);
                    break;
            }
        }

        /// <summary>
        /// Unity stores _property as the member's position, so reordering or inserting members here
        /// would make saved actions read another property.
        /// </summary>
        public enum Property
        {
            Alignment,
            Canvas,
            CanvasRenderer,
            Color,
            DefaultMaterial,
            Depth,
            FlexibleHeight,
            FlexibleWidth,
            Font,
            FontSize,
            FontStyle,
            HorizontalOverflow,
            LayoutPriority,
            LineSpacing,
            MainTexture,
            Maskable,
            Material,
            MaterialForRendering,
            MinHeight,
            MinWidth,
            PixelsPerUnit,
            PreferredHeight,
            PreferredWidth,
            RectTransform,
            ResizeTextForBestFit,
            ResizeTextMaxSize,
            ResizeTextMinSize,
            SupportRichText,
            Text,
            VerticalOverflow,
        }
    }
}
