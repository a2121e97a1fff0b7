/*
 * Compares the layer index of a GameObject, resolved through its Variable, with an int layer value
 * resolved the same way.
 */
using UnityEngine;

namespace GameFlow
{
    [AddComponentMenu("")]
    [Help("en", "Evaluates the Layer of the specified @UnityManual{GameObject}.")]
    [Help("es", "Evalúa la capa del @UnityManual{GameObject} especificado.")]
    public class LayerCondition : Condition
    {
        [SerializeField] private GameObject _gameObject;
        [SerializeField] private Variable _gameObjectVar;
        [SerializeField] private Comparison _comparison;
        [SerializeField] private int _layer;
        [SerializeField] private Variable _layerVar;

        public enum Comparison
        {
            IsEqualTo,
            IsNotEqualTo
        }

        public override bool Evaluate()
        {
            GameObject gameObject = _gameObjectVar.GetValue(_gameObject) as GameObject;
            // An unresolved object gives false for both comparisons, so IsNotEqualTo is also false
            // in that case.
            if (gameObject == null) return false;

            switch (_comparison)
            {
                case Comparison.IsEqualTo:
                    // The value is compared as a layer index, not a mask: an object on layer 5
                    // matches 5, not 32.
                    return (gameObject.layer == _layerVar.GetValue(_layer));
                case Comparison.IsNotEqualTo:
                    return (gameObject.layer != _layerVar.GetValue(_layer));
            }
            return default(bool);
        }
    }
}
