/*
 * Base of the value actions that work on one Parameter, set in the editor.
 */
using UnityEngine;

namespace GameFlow
{
    public abstract class ParameterAction : ValueAction
    {
        [SerializeField]
        private Parameter _parameter;

        public Parameter parameter { get { return _parameter; } }
    }
}
