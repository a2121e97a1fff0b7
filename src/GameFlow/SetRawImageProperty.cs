/*
 * Writes one setting of a UI RawImage: its color, maskable flag, material, texture or UV
 * rectangle. The public target property resolves the image through _targetVar with _target passed
 * in. Execute reads that property once into a local and returns if nothing resolved. A switch on
 * _property then sends the matching serialized field through _valueVar.GetValue into the image.
 */
using UnityEngine;
using UnityEngine.UI;

namespace GameFlow
{
    [AddComponentMenu("")]
    [Help("en", "Modifies the value of a property of the specified Raw Image component.")]
    [Help("es", "Modifica el valor de una propiedad del componente Raw Image especificado.")]
    public class SetRawImageProperty : Action, IExecutableInEditor
    {
        public enum Property
        {
            Color,
            Maskable,
            Material,
            Texture,
            UvRect
        }

        [SerializeField] private RawImage _target = null;
        [SerializeField] private Variable _targetVar = null;
        [SerializeField] private Property _property = Property.Color;
        [SerializeField] private Color _colorValue = default(Color);
        [SerializeField] private bool _maskableValue = false;
        [SerializeField] private Material _materialValue = null;
        [SerializeField] private Texture _textureValue = null;
        [SerializeField] private Rect _uvRectValue = default(Rect);

        [SerializeField] private Variable _valueVar = null;

        public RawImage target
        {
            get
            {
                return _targetVar.GetValueAsComponent(_target, typeof(RawImage)) as RawImage;
            }
        }

        protected override void OnReset()
        {
            // Reset picks a RawImage on the same GameObject, leaving _target null when there is
            // none.
            _target = gameObject.GetComponent<RawImage>();
        }

        public override void Setup() { }

        public override void Execute()
        {
            // Reading the property once avoids resolving the variable a second time for the null
            // check and the assignment.
            RawImage target = this.target;

            if (target == null)
            {
                return;
            }

            switch (_property)
            {
                case Property.Color:
                    target.color = _valueVar.GetValue(_colorValue);
                    break;
                case Property.Maskable:
                    target.maskable = _valueVar.GetValue(_maskableValue);
                    break;
                case Property.Material:
                    // The material and texture results pass through as, so a value of another type
                    // assigns null to the image.
                    target.material = _valueVar.GetValue(_materialValue) as Material;
                    break;
                case Property.Texture:
                    target.texture = _valueVar.GetValue(_textureValue) as Texture;
                    break;
                case Property.UvRect:
                    target.uvRect = _valueVar.GetValue(_uvRectValue);
                    break;
            }
        }
    }
}
