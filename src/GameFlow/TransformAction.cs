/*
 * Base of the actions that change a Transform: the target Transform (read through its Variable),
 * the space, whether the value is relative to the current one, the multiplier used in relative
 * mode, and the per-axis mask (1 keeps the new value of that axis, 0 keeps the current one).
 */
using UnityEngine;

namespace GameFlow
{
    public abstract class TransformAction : Action, IExecutableInEditor
    {
        [SerializeField]
        private Transform _target;
        [SerializeField]
        private Variable _targetVar;
        [SerializeField]
        private Space _space = Space.World;
        [SerializeField]
        private Variable _spaceVar;
        [SerializeField]
        private bool _relative;
        [SerializeField]
        private float _multiplier = 1f;
        [SerializeField]
        private Variable _multiplierVar;
        [SerializeField]
        private Vector3 _mask = Vector3.one;

        public Transform target
        {
            get { return _targetVar.GetValueAsComponent(_target, typeof(Transform)) as Transform; }
        }

        public Space space
        {
            get { return (Space)_spaceVar.GetValue(_space); }
        }

        public bool relative
        {
            get { return _relative; }
            set { _relative = value; }
        }

        public float multiplier
        {
            get { return _multiplierVar.GetValue(_multiplier); }
        }

        public Vector3 mask
        {
            get { return _mask; }
        }

        protected override void OnReset()
        {
            // A new action aims at the Transform of its own GameObject.
            _target = gameObject.GetComponent<Transform>();
        }
    }
}
