/*
 * Makes a state the current state of the state machine that contains it. The state comes from
 * _stateVar or _state; nothing changes when it is null or its container is not a StateMachine.
 */
using System;
using UnityEngine;

namespace GameFlow {
    /// <summary>
    /// Sets the next @GameFlow{State} to jump after the current one finishes.
    /// </summary>
    [AddComponentMenu("")]
    [Help("en", "Sets the next @GameFlow{State} to jump after the current one finishes.")]
    [Help("es", "Establece el siguiente estado (@GameFlow{State}) al que saltar una vez que el actual finalice.")]
    public class SetNextState : Action, IExecutableInEditor {
        [SerializeField] State _state;
        [SerializeField] Variable _stateVar;

        public State state {
            get { return VariableExt.GetValue(_stateVar, _state) as State; }
        }

        public override void Execute() {
            Execute(state);
        }

        public static void Execute(State state) {
            if (state == null) {
                return;
            }

            StateMachine stateMachine = state.container as StateMachine;
            if (stateMachine == null) {
                return;
            }

            // Assigned directly; no check is made that the machine is running or already in this
            // state.
            stateMachine.currentState = state;
        }
    }
}
