/*
 * One state of a StateMachine: a block whose container is the machine it belongs to.
 */
using UnityEngine;

namespace GameFlow
{
    [AddComponentMenu("")]
    public class State : Block
    {
    }
}
