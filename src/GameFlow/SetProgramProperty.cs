/*
 * Writes a setting of a Program component when run, and IgnorePause is the only property offered.
 * The target is resolved on each run through _targetVar with _target passed in. The flag comes
 * from _valueVar.GetValue with _ignorePauseValue passed in.
 */
using UnityEngine;

namespace GameFlow
{
    [AddComponentMenu("")]
    [Help("en", "Sets a property of the specified @GameFlow{Program}.")]
    [Help("es", "Modifica una propiedad del programa (@GameFlow{Program}) especificado.")]
    public class SetProgramProperty : Action, IExecutableInEditor
    {
        public enum Property
        {
            IgnorePause
        }

        [SerializeField]
        private Program _target = null;
        [SerializeField]
        private Variable _targetVar = null;
        [SerializeField]
        private Property _property = Property.IgnorePause;
        [SerializeField]
        private bool _ignorePauseValue = false;
        [SerializeField]
        private Variable _valueVar = null;

        protected override void OnReset()
        {
            // Reset picks a Program on the same GameObject, or leaves _target null when there is
            // none.
            _target = gameObject.GetComponent<Program>();
        }

        public override void Setup() { }

        public override void Execute()
        {
            Program target = _targetVar.GetValueAsComponent(_target, typeof(Program)) as Program;

            if (target == null)
            {
                // Without a Program, Execute returns before the value is read.
                return;
            }

            switch (_property)
            {
                case Property.IgnorePause:
                    target.ignorePause = _valueVar.GetValue(_ignorePauseValue);
                    break;
            }
        }
    }
}
