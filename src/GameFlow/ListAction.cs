/*
 * Base of the actions that work on a List. The list and the index come from their own fields or
 * their Variables; one value Variable serves every typed value field, read with the type of the
 * field the list's data type selects.
 */
using UnityEngine;

namespace GameFlow
{
    public abstract class ListAction : Action
    {
        [SerializeField] private List _list;
        [SerializeField] private Variable _listVar;
        [SerializeField] private int _index;
        [SerializeField] private Variable _indexVar;

        [SerializeField] private string _stringValue;
        [SerializeField] private int _intValue;
        [SerializeField] private float _floatValue;
        [SerializeField] private bool _boolValue;
        [SerializeField] private Vector2 _vector2Value;
        [SerializeField] private Vector3 _vector3Value;
        [SerializeField] private Vector4 _vector4Value;
        [SerializeField] private Rect _rectValue;
        [SerializeField] private Color _colorValue;
        [SerializeField] private Object _objectValue;
        /// <summary>
        /// An enum member as its integer; the enum type comes from the list.
        /// </summary>
        [SerializeField] private int _enumIntValue;
        [SerializeField] private AnimationCurve _animationCurveValue;
        [SerializeField] private Bounds _boundsValue;
        [SerializeField] private Quaternion _quaternionValue = Quaternion.identity;
        [SerializeField] private Variable _valueVar;

        public List list { get { return GetList(); } }

        public List GetList()
        {
            return _listVar.GetValue(_list) as List;
        }

        public int GetIndex()
        {
            return _indexVar.GetValue(_index);
        }

        public string stringValue { get { return _valueVar.GetValue(_stringValue); } }
        public int intValue { get { return _valueVar.GetValue(_intValue); } }
        public float floatValue { get { return _valueVar.GetValue(_floatValue); } }
        public bool boolValue { get { return _valueVar.GetValue(_boolValue); } }
        public Vector2 vector2Value { get { return _valueVar.GetValue(_vector2Value); } }
        public Vector3 vector3Value { get { return _valueVar.GetValue(_vector3Value); } }
        public Vector4 vector4Value { get { return _valueVar.GetValue(_vector4Value); } }
        public Rect rectValue { get { return _valueVar.GetValue(_rectValue); } }
        public Color colorValue { get { return _valueVar.GetValue(_colorValue); } }
        public Object objectValue { get { return _valueVar.GetValue(_objectValue); } }
        public int enumIntValue { get { return _valueVar.GetValue(_enumIntValue); } }
        public AnimationCurve animationCurveValue { get { return _valueVar.GetValue(_animationCurveValue); } }
        public Bounds boundsValue { get { return _valueVar.GetValue(_boundsValue); } }
        public Quaternion quaternionValue { get { return _valueVar.GetValue(_quaternionValue); } }
    }
}
