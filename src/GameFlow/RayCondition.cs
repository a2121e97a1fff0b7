/*
 * Checks a Ray component's segment either against the physics scene, for any or no hit within
 * chosen layers, or against one specific Collider. Both paths resolve the Ray through its
 * Variable, convert it with ToUnityRay and limit the cast to the ray's length.
 */
using UnityEngine;

namespace GameFlow
{
    [AddComponentMenu("")]
    [Help("en", "Evaluates whether the indicated @GameFlow{Ray} intersects the specified object.")]
    [Help("es", "Evalúa si el rayo (@GameFlow{Ray}) indicado intersecta el objeto especificado.")]
    public class RayCondition : Condition
    {
        [SerializeField] private Ray _ray;
        [SerializeField] private Variable _rayVar;
        [SerializeField] private Collider _collider;
        [SerializeField] private Variable _colliderVar;
        [SerializeField] private LayerMask _layers;
        [SerializeField] private Comparison _comparison = Comparison.Collider;

        public enum Comparison
        {
            AnyCollider,
            NoCollider,
            Collider
        }

        /// <summary>
        /// On reset the component picks up a Ray from the same GameObject and sets a default layer
        /// mask.
        /// </summary>
        protected override void OnReset()
        {
            _ray = base.gameObject.GetComponent<Ray>();
            _layers = 65531;
        }

        public override bool Evaluate()
        {
            switch (_comparison)
            {
                case Comparison.AnyCollider:
                case Comparison.NoCollider:
                    // AnyCollider and NoCollider share one raycast, and EvaluateAny inverts its
                    // result for NoCollider.
                    return EvaluateAny();
                case Comparison.Collider:
                    return EvaluateColliderType();
            }
            return default(bool);
        }

        private bool EvaluateAny()
        {
            Ray ray = _rayVar.GetValueAsComponent(_ray, typeof(Ray)) as Ray;
            // Not raycast if ray variable is null
            if (ray == null) return (_comparison == Comparison.NoCollider) ? true : false;
            // Cannot execute raycast with invalid ray
            UnityEngine.Ray unityRay = ray.ToUnityRay();
            if (unityRay.direction == Vector3.zero) return (_comparison == Comparison.NoCollider) ? true : false;
            // Execute raycast and check for collider intersection
            UnityEngine.RaycastHit[] hits = Physics.RaycastAll(unityRay, ray.length, (int)_layers);
            bool intersect = (hits.Length > 0);
            return (_comparison == Comparison.AnyCollider) ? intersect : !intersect;
        }

        private bool EvaluateColliderType()
        {
            // Unlike EvaluateAny, every unresolved input or zero direction here gives false.
            Collider collider = _colliderVar.GetValueAsComponent(_collider, typeof(Collider)) as Collider;
            if (collider == null) return false;
            Ray ray = _rayVar.GetValueAsComponent(_ray, typeof(Ray)) as Ray;
            if (ray == null) return false;
            UnityEngine.Ray unityRay = ray.ToUnityRay();
            if (unityRay.direction == Vector3.zero) return false;
            UnityEngine.RaycastHit hit;
            // Collider.Raycast tests only this collider and ignores the layer mask and anything in
            // front of it, so a blocked collider still counts as hit.
            bool intersect = collider.Raycast(unityRay, out hit, ray.length);
            return intersect;
        }
    }
}
