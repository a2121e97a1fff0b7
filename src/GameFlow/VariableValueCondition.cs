/*
 * Compares the value of a Variable with a value resolved through the value Variable. Integer,
 * float, boolean and string values (and the Layer, Toggle and Tag kinds that share them) are
 * ordered, so all six comparisons apply; for any other data type only equality is tested and the
 * ordering comparisons are false. A missing variable is false for every comparison.
 */
using UnityEngine;

namespace GameFlow
{
    [AddComponentMenu("")]
    [Help("en", "Evaluates the value of the specified @GameFlow{Variable}.")]
    [Help("es", "Evalúa el valor de la variable (@GameFlow{Variable}) especificada.")]
    public class VariableValueCondition : Condition
    {
        [SerializeField] private Variable _variable;
        [SerializeField] private Comparison _comparison;
        [SerializeField] private string _stringValue;
        [SerializeField] private int _intValue;
        [SerializeField] private float _floatValue;
        [SerializeField] private bool _boolValue;
        [SerializeField] private Variable _valueVar;

        public enum Comparison
        {
            IsEqualTo,
            IsNotEqualTo,
            IsGreaterThan,
            IsGreaterThanOrEqualTo,
            IsLessThan,
            IsLessThanOrEqualTo
        }

        public override bool Evaluate()
        {
            if (_variable == null) return false;

            switch (_variable.dataType)
            {
                case DataType.Integer:
                case DataType.Layer:
                    return Compare(_variable.GetValue(0).CompareTo(_valueVar.GetValue(_intValue)));
                case DataType.Float:
                    // Float equality allows Mathf.Approximately's tiny tolerance.
                    float a = _variable.GetValue(0f);
                    float b = _valueVar.GetValue(_floatValue);
                    return Compare(Mathf.Approximately(a, b) ? 0 : a.CompareTo(b));
                case DataType.Boolean:
                case DataType.Toggle:
                    return Compare(_variable.GetValue(false).CompareTo(_valueVar.GetValue(_boolValue)));
                case DataType.String:
                case DataType.Tag:
                    // Strings compare ordinally: case-sensitive, character by character.
                    return Compare(string.CompareOrdinal(_variable.GetValue(""), _valueVar.GetValue(_stringValue)));
            }

            object other = (_valueVar != null) ? _valueVar.GetValue() : null;
            bool equal = Equals(_variable.GetValue(), other);
            switch (_comparison)
            {
                case Comparison.IsEqualTo:
                    return equal;
                case Comparison.IsNotEqualTo:
                    return !equal;
            }
            return false;
        }

        // Turns the sign of a comparison result into the answer of the selected comparison.
        private bool Compare(int order)
        {
            switch (_comparison)
            {
                case Comparison.IsEqualTo:
                    return order == 0;
                case Comparison.IsNotEqualTo:
                    return order != 0;
                case Comparison.IsGreaterThan:
                    return order > 0;
                case Comparison.IsGreaterThanOrEqualTo:
                    return order >= 0;
                case Comparison.IsLessThan:
                    return order < 0;
                case Comparison.IsLessThanOrEqualTo:
                    return order <= 0;
            }
            return false;
        }
    }
}
