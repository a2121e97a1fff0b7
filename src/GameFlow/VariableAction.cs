/*
 * Base of the value actions that work on one Variable, set in the editor.
 */
using UnityEngine;

namespace GameFlow
{
    public abstract class VariableAction : ValueAction
    {
        [SerializeField]
        private Variable _variable;

        public Variable variable { get { return _variable; } }
    }
}
