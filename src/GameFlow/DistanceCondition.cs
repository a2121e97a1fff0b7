/*
 * Measures the world-space distance between two Transforms and compares it with a float threshold.
 * All three values are resolved through their Variable fields at each evaluation.
 */
using UnityEngine;

namespace GameFlow
{
    [AddComponentMenu("")]
    [Help("en", "Evaluates the distance between two objects.")]
    [Help("es", "Evalúa la distancia entre dos objetos.")]
    public class DistanceCondition : Condition
    {
        [SerializeField] private Transform _t1;
        [SerializeField] private Variable _t1Var;
        [SerializeField] private Transform _t2;
        [SerializeField] private Variable _t2Var;
        [SerializeField] private float _floatValue;
        [SerializeField] private Variable _floatValueVar;
        [SerializeField] private Comparison _comparison;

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
            Transform t1 = _t1Var.GetValueAsComponent(_t1, typeof(Transform)) as Transform;
            Transform t2 = _t2Var.GetValueAsComponent(_t2, typeof(Transform)) as Transform;
            // If either transform cannot be resolved, the result is false for every comparison,
            // including IsNotEqualTo.
            if (t1 == null || t2 == null) return false;
            // Vector3.Distance is the straight-line length between the points: for (0,0,0) and
            // (3,4,0) it is 5.
            float distance = Vector3.Distance(t1.position, t2.position);
            float compareValue = _floatValueVar.GetValue(_floatValue);

            switch (_comparison)
            {
                case Comparison.IsEqualTo:
                    // Exact float equality would rarely hold for computed distances, so
                    // Mathf.Approximately allows a tiny relative tolerance; 5 and 5.0000001 count
                    // as equal.
                    return Mathf.Approximately(distance, compareValue);
                case Comparison.IsNotEqualTo:
                    return !Mathf.Approximately(distance, compareValue);
                case Comparison.IsGreaterThan:
                    // The ordering comparisons are exact, so a distance of 5 against a threshold
                    // of 5 passes >= and <= but fails > and <.
                    return (distance > compareValue);
                case Comparison.IsGreaterThanOrEqualTo:
                    return (distance >= compareValue);
                case Comparison.IsLessThan:
                    return (distance < compareValue);
                case Comparison.IsLessThanOrEqualTo:
                    return (distance <= compareValue);
            }
            return default(bool);
        }
    }
}
