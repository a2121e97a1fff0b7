/*
 * Checks whether a State is the current state of the StateMachine that contains it. The instance
 * Evaluate resolves the state through the state property and hands it to the static overload,
 * which other code can call directly with any comparison and state.
 */
using UnityEngine;

namespace GameFlow
{
    [AddComponentMenu("")]
    [Help("en", "Evaluates the specified @GameFlow{State}.")]
    [Help("es", "Evalúa el estado (@GameFlow{State}) especificado.")]
    public class CurrentStateCondition : Condition
    {
        [SerializeField] private Comparison _comparison;
        [SerializeField] private State _state;
        [SerializeField] private Variable _stateVar;

        public enum Comparison
        {
            IsCurrent,
            IsNotCurrent
        }

        public State state { get { return _stateVar.GetValue(_state) as State; } }

        public override bool Evaluate()
        {
            return Evaluate(_comparison, state);
        }

        public static bool Evaluate(Comparison comparison, State state)
        {
            // A missing state gives false for both comparisons, and so does one whose container is
            // not a StateMachine. In those cases IsNotCurrent is not the plain negation of
            // IsCurrent.
            if (state == null) return false;

            StateMachine stateMachine = state.container as StateMachine;
            if (stateMachine == null) return false;

            switch (comparison)
            {
                case Comparison.IsCurrent:
                    return (stateMachine.currentState == state);
                case Comparison.IsNotCurrent:
                    return (stateMachine.currentState != state);
            }
            return default(bool);
        }
    }
}
