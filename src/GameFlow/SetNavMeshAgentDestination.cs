/*
 * Sends a NavMeshAgent toward either a Transform's position or a fixed point. Execute resolves the
 * agent, picks a destination getter by _destinationType, and forwards to one of two static
 * overloads. Those overloads skip the call when the agent, or the Transform, is null.
 */
using System;
using UnityEngine;
using UnityEngine.AI;

namespace GameFlow {
    /// <summary>
    /// Sets the destination of the specified @UnityManual{NavMeshAgent} component.
    /// </summary>
    [AddComponentMenu("")]
    [Help("en", "Sets the destination of the specified @UnityManual{NavMeshAgent} component.")]
    [Help("es", "Fija el destino del componente @UnityManual{NavMeshAgent} especificado.")]
    public class SetNavMeshAgentDestination : Action {
        public enum DestinationType {
            Transform, Vector3
        }

        [SerializeField] NavMeshAgent _agent;
        [SerializeField] Variable _agentVar;

        [SerializeField] DestinationType _destinationType;

        [SerializeField] Transform _destinationTransform;
        [SerializeField] Vector3 _destinationVector3;
        /// <summary>
        /// Shared by both destination modes: it is read as a Transform component in Transform mode
        /// and as a Vector3 in Vector3 mode, so its type must match _destinationType.
        /// </summary>
        [SerializeField] Variable _destinationVar;

        public NavMeshAgent agent {
            get { return VariableExt.GetValueAsComponent(_agentVar, _agent, typeof(NavMeshAgent)) as NavMeshAgent; }
        }

        public Transform destinationTransform {
            get { return VariableExt.GetValueAsComponent(_destinationVar, _destinationTransform, typeof(Transform)) as Transform; }
        }

        public Vector3 destinationVector3 {
            get { return VariableExt.GetValue(_destinationVar, _destinationVector3); }
        }

        protected override void OnReset() {
            // Fills the agent from the same GameObject; stays null when none is attached.
            _agent = gameObject.GetComponent(typeof(NavMeshAgent)) as NavMeshAgent;
        }

        public override void Execute() {
            switch (_destinationType) {
                case DestinationType.Transform:
                    Execute(agent, destinationTransform);
                    break;
                case DestinationType.Vector3:
                    Execute(agent, destinationVector3);
                    break;
            }
        }

        public static void Execute(NavMeshAgent agent, Transform destination) {
            if (agent != null && destination != null) {
                // The position is sampled once, so the agent does not follow the Transform if it
                // moves afterwards.
                agent.SetDestination(destination.position);
            }
        }

        public static void Execute(NavMeshAgent agent, Vector3 destination) {
            if (agent != null) {
                agent.SetDestination(destination);
            }
        }
    }
}
