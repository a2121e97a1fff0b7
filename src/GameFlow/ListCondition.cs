/*
 * Tests a List, resolved through its Variable, for emptiness or for holding a given value. Many
 * typed value fields are serialized side by side. ValueIsContainedInList picks the field matching
 * the list's dataType, resolves it through the shared value Variable, and asks the list whether it
 * contains that value.
 */
using UnityEngine;

namespace GameFlow
{
    [AddComponentMenu("")]
    [Help("en", "Evaluates properties and content of the specified list.")]
    [Help("es", "Evalúa propiedades y contenido de la lista especificada.")]
    public class ListCondition : Condition
    {
        [SerializeField] private List _list;
        [SerializeField] private Variable _listVar;
        [SerializeField] private Comparison _comparison;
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
        /// Holds an enum member as its integer; the enum type comes from the list at evaluation
        /// time.
        /// </summary>
        [SerializeField] private int _enumIntValue;
        [SerializeField] private AnimationCurve _curveValue;
        [SerializeField] private Bounds _boundsValue;
        [SerializeField] private Quaternion _quaternionValue;
        /// <summary>
        /// One Variable serves every typed field, and the call resolves it with the type of
        /// whichever field the list's dataType selects.
        /// </summary>
        [SerializeField] private Variable _valueVar;

        public enum Comparison
        {
            IsEmpty,
            IsNotEmpty,
            Contains,
            DoesNotContain
        }

        public override bool Evaluate()
        {
            List list = _listVar.GetValue(_list) as List;
            // An unresolved list is false for all four comparisons, so DoesNotContain is also
            // false.
            if (list == null) return false;

            switch (_comparison)
            {
                case Comparison.IsEmpty:
                    // Emptiness uses only Count and never reads the value fields.
                    return (list.Count == 0);
                case Comparison.IsNotEmpty:
                    return (list.Count != 0);
                case Comparison.Contains:
                    return ValueIsContainedInList(list);
                case Comparison.DoesNotContain:
                    return !ValueIsContainedInList(list);
            }
            return default(bool);
        }

        private bool ValueIsContainedInList(List list)
        {
            // Only the value field for the list's own dataType is read. String and Tag share the
            // string field, Integer and Layer the int field, and Boolean and Toggle the bool
            // field.
            switch (list.dataType)
            {
                case DataType.String:
                case DataType.Tag:
                    return list.Contains(_valueVar.GetValue(_stringValue));
                case DataType.Integer:
                case DataType.Layer:
                    return list.Contains(_valueVar.GetValue(_intValue));
                case DataType.Float:
                    return list.Contains(_valueVar.GetValue(_floatValue));
                case DataType.Boolean:
                case DataType.Toggle:
                    return list.Contains(_valueVar.GetValue(_boolValue));
                case DataType.Vector2:
                    return list.Contains(_valueVar.GetValue(_vector2Value));
                case DataType.Vector3:
                    return list.Contains(_valueVar.GetValue(_vector3Value));
                case DataType.Vector4:
                    return list.Contains(_valueVar.GetValue(_vector4Value));
                case DataType.Rect:
                    return list.Contains(_valueVar.GetValue(_rectValue));
                case DataType.Color:
                    return list.Contains(_valueVar.GetValue(_colorValue));
                case DataType.Object:
                    return list.Contains(_valueVar.GetValue(_objectValue));
                case DataType.Enum:
                    // The stored integer is turned into a member of the list's enum type with
                    // Enum.ToObject before lookup; for an enum whose second member has value 1, an
                    // int of 1 becomes that member.
                    return list.Contains((System.Enum)System.Enum.ToObject(list.type, _valueVar.GetValue(_enumIntValue)));
                case DataType.AnimationCurve:
                    return list.Contains(_valueVar.GetValue(_curveValue));
                case DataType.Bounds:
                    return list.Contains(_valueVar.GetValue(_boundsValue));
                case DataType.Quaternion:
                    return list.Contains(_valueVar.GetValue(_quaternionValue));
            }
            // A dataType with no case here counts as not contained, so DoesNotContain returns true
            // for it.
            return false;
        }
    }
}
