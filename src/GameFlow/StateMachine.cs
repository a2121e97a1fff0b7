/*
 * Holds the states of a machine and which of them is the current one.
 */
using UnityEngine;

namespace GameFlow
{
    [AddComponentMenu("GameFlow/State Machine")]
    public class StateMachine : MonoBehaviour
    {
        [SerializeField]
        private State _currentState;

        public State currentState
        {
            get { return _currentState; }
            set { _currentState = value; }
        }
    }
}
