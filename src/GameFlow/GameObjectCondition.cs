/*
 * Tests one property of a GameObject resolved through its Variable: active state, identity with
 * the object this component sits on, tag, layer, or equality with a second object. The tag, layer
 * and other fields are read only by the comparisons that use them.
 */
using UnityEngine;

namespace GameFlow
{
    [AddComponentMenu("")]
    [Help("en", "Evaluates properties of the specified @UnityManual{GameObject}.")]
    [Help("es", "Evalúa propiedades del @UnityManual{GameObject} especificado.")]
    public class GameObjectCondition : Condition
    {
        [SerializeField] private GameObject _gameObject;
        [SerializeField] private Variable _gameObjectVar;
        [SerializeField] private Comparison _comparison;
        [SerializeField] private int _layer;
        [SerializeField] private Variable _layerVar;
        [SerializeField] private string _tag = "Untagged";
        [SerializeField] private Variable _tagVar;
        [SerializeField] private GameObject _other;
        [SerializeField] private Variable _otherVar;

        public enum Comparison
        {
            IsActive,
            IsNotActive,
            IsThis,
            IsNotThis,
            IsTaggedAs,
            IsNotTaggedAs,
            IsInLayer,
            IsNotInLayer,
            IsEqualTo,
            IsNotEqualTo
        }

        public override bool Evaluate()
        {
            GameObject gameObject = _gameObjectVar.GetValue(_gameObject) as GameObject;
            // An unresolved object makes every comparison false, including the negated ones.
            if (gameObject == null) return false;

            switch (_comparison)
            {
                case Comparison.IsActive:
                    // activeInHierarchy is false when any parent is inactive, even if the object's
                    // own active flag is set.
                    return gameObject.activeInHierarchy;
                case Comparison.IsNotActive:
                    return !gameObject.activeInHierarchy;
                case Comparison.IsThis:
                    // base.gameObject is the object hosting this condition, not the local variable
                    // that shadows the name.
                    return (gameObject == base.gameObject);
                case Comparison.IsNotThis:
                    return (gameObject != base.gameObject);
                case Comparison.IsTaggedAs:
                    // Tag matching is an exact, case-sensitive string comparison, and a null tag
                    // value never matches.
                    return gameObject.tag.Equals(_tagVar.GetValue(_tag));
                case Comparison.IsNotTaggedAs:
                    return !gameObject.tag.Equals(_tagVar.GetValue(_tag));
                case Comparison.IsInLayer:
                    // Layer is compared as an index from 0 to 31, not as a mask: layer 8 matches
                    // an int value of 8.
                    return (gameObject.layer == _layerVar.GetValue(_layer));
                case Comparison.IsNotInLayer:
                    return (gameObject.layer != _layerVar.GetValue(_layer));
                case Comparison.IsEqualTo:
                    return gameObject.Equals(_otherVar.GetValue(_other) as GameObject);
                case Comparison.IsNotEqualTo:
                    return !gameObject.Equals(_otherVar.GetValue(_other) as GameObject);
            }
            return default(bool);
        }
    }
}
