/*
 * Compares the item count of a List, resolved through its Variable, with an int threshold resolved
 * through the value Variable. The intValue and valueVar properties expose that threshold and its
 * Variable to other code.
 */
using UnityEngine;

namespace GameFlow
{
    [AddComponentMenu("")]
    [Help("en", "Evaluates the count of items of the specified list.")]
    [Help("es", "Evalúa el número de elementos de la lista especificada.")]
    public class ListCountCondition : Condition
    {
        [SerializeField] private List _list;
        [SerializeField] private Variable _listVar;
        [SerializeField] private Comparison _comparison;
        [SerializeField] private int _intValue;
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

        public int intValue { get { return _valueVar.GetValue(_intValue); } }
        public Variable valueVar { get { return _valueVar; } }

        public override bool Evaluate()
        {
            List list = _listVar.GetValue(_list) as List;
            // An unresolved list is false for every comparison, including IsNotEqualTo.
            if (list == null) return false;
            // The threshold is resolved once here, so every case compares against the same value.
            int compareValue = _valueVar.GetValue(_intValue);

            switch (_comparison)
            {
                case Comparison.IsEqualTo:
                    // With 3 items and a threshold of 3, IsEqualTo, IsGreaterThanOrEqualTo and
                    // IsLessThanOrEqualTo are true, and the other three are false.
                    return (list.Count == compareValue);
                case Comparison.IsNotEqualTo:
                    return (list.Count != compareValue);
                case Comparison.IsGreaterThan:
                    return (list.Count > compareValue);
                case Comparison.IsGreaterThanOrEqualTo:
                    return (list.Count >= compareValue);
                case Comparison.IsLessThan:
                    return (list.Count < compareValue);
                case Comparison.IsLessThanOrEqualTo:
                    return (list.Count <= compareValue);
            }
            return default(bool);
        }
    }
}
