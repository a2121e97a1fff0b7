/*
 * Base of the actions that work with a value of any DataType (set, increment, limit...). It keeps
 * one constant per kind of value and one variable that, when set, gives the value instead
 * (read through GetValue with the constant as default). A new action starts its integer and
 * float constants at GetDefaultIntValue and GetDefaultFloatValue, which subclasses override.
 */
using UnityEngine;

namespace GameFlow
{
    public abstract class ValueAction : Action
    {
        [SerializeField]
        private string _stringValue = "";
        [SerializeField]
        private int _intValue;
        [SerializeField]
        private float _floatValue;
        [SerializeField]
        private bool _boolValue;
        [SerializeField]
        private Vector2 _vector2Value;
        [SerializeField]
        private Vector3 _vector3Value;
        [SerializeField]
        private Vector4 _vector4Value;
        [SerializeField]
        private Rect _rectValue;
        [SerializeField]
        private Color _colorValue;
        [SerializeField]
        private UnityEngine.Object _objectValue;
        [SerializeField]
        private int _enumIntValue;
        [SerializeField]
        private AnimationCurve _animationCurveValue;
        [SerializeField]
        private Bounds _boundsValue;
        [SerializeField]
        private Quaternion _quaternionValue = Quaternion.identity;
        [SerializeField]
        private Variable _valueVar;

        public string stringValue { get { return _valueVar.GetValue(_stringValue); } }
        public int intValue { get { return _valueVar.GetValue(_intValue); } }
        public float floatValue { get { return _valueVar.GetValue(_floatValue); } }
        public bool boolValue { get { return _valueVar.GetValue(_boolValue); } }
        public Vector2 vector2Value { get { return _valueVar.GetValue(_vector2Value); } }
        public Vector3 vector3Value { get { return _valueVar.GetValue(_vector3Value); } }
        public Vector4 vector4Value { get { return _valueVar.GetValue(_vector4Value); } }
        public Rect rectValue { get { return _valueVar.GetValue(_rectValue); } }
        public Color colorValue { get { return _valueVar.GetValue(_colorValue); } }
        public UnityEngine.Object objectValue { get { return _valueVar.GetValue(_objectValue); } }
        public int enumIntValue { get { return _valueVar.GetValue(_enumIntValue); } }
        public AnimationCurve animationCurveValue { get { return _valueVar.GetValue(_animationCurveValue); } }
        public Bounds boundsValue { get { return _valueVar.GetValue(_boundsValue); } }
        public Quaternion quaternionValue { get { return _valueVar.GetValue(_quaternionValue); } }

        protected virtual int GetDefaultIntValue()
        {
            return 0;
        }

        protected virtual float GetDefaultFloatValue()
        {
            return 0f;
        }

        protected override void OnReset()
        {
            _intValue = GetDefaultIntValue();
            _floatValue = GetDefaultFloatValue();
        }
    }
}
