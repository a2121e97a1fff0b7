/*
 * Writes one chosen setting of a NavMeshAgent per execution. The agent is resolved on every
 * Execute from _targetVar or _target, and nothing happens without one. _property selects the
 * switch case. That case reads the value from the shared _valueVar through VariableExt, with the
 * matching typed field as the other argument, and assigns it to the agent.
 */
using System;
using UnityEngine;
using UnityEngine.AI;

namespace GameFlow {
    /// <summary>
    /// Sets a property of the specified @UnityManual{NavMeshAgent} component.
    /// </summary>
    [AddComponentMenu("")]
    [Help("en", "Sets a property of the specified @UnityManual{NavMeshAgent}.")]
    [Help("es", "Modifica una propiedad del componente @UnityManual{NavMeshAgent} especificado.")]
    public class SetNavMeshAgentProperty : Action, IExecutableInEditor {
        /// <summary>
        /// Stored as its integer position by Unity serialization, so inserting or reordering
        /// members changes which property saved actions target.
        /// </summary>
        public enum Property {
            Acceleration,
            AngularSpeed,
            AreaMask,
            AutoBraking,
            AutoRepath,
            AutoTraverseOffMeshLink,
            AvoidancePriority,
            BaseOffset,
            Destination,
            Height,
            NextPosition,
            ObstacleAvoidanceType,
            Path,
            Radius,
            Speed,
            StoppingDistance,
            UpdatePosition,
            UpdateRotation,
            Velocity
        }

        [SerializeField] NavMeshAgent _target;
        [SerializeField] Variable _targetVar;

        [SerializeField] Property _property;
        /// <summary>
        /// One inline value per property; only the field matching _property is read, and the rest
        /// keep whatever was last set in the Inspector.
        /// </summary>
        [SerializeField] float _accelerationValue;
        [SerializeField] float _angularSpeedValue;
        [SerializeField] int _areaMaskValue;
        [SerializeField] bool _autoBrakingValue;
        [SerializeField] bool _autoRepathValue;
        [SerializeField] bool _autoTraverseOffMeshLinkValue;
        [SerializeField] int _avoidancePriorityValue;
        [SerializeField] float _baseOffsetValue;
        [SerializeField] Vector3 _destinationValue;
        [SerializeField] float _heightValue;
        [SerializeField] Vector3 _nextPositionValue;
        [SerializeField] ObstacleAvoidanceType _obstacleAvoidanceTypeValue;
        [SerializeField] float _radiusValue;
        [SerializeField] float _speedValue;
        [SerializeField] float _stoppingDistanceValue;
        [SerializeField] bool _updatePositionValue;
        [SerializeField] bool _updateRotationValue;
        [SerializeField] Vector3 _velocityValue;

        /// <summary>
        /// Single variable shared by every property, so the type it holds has to suit whichever
        /// property is selected.
        /// </summary>
        [SerializeField] Variable _valueVar;

        protected override void OnReset() {
            // Defaults the target to an agent on the same GameObject, null if there is none.
            _target = gameObject.GetComponent<NavMeshAgent>();
        }

        /// <summary>
        /// Nothing to prepare ahead of time; Execute resolves the target and value on each call.
        /// </summary>
        public override void Setup() {

        }

        public override void Execute() {
            // Resolved each run, so a variable-driven target can change between executions.
            NavMeshAgent agent = VariableExt.GetValueAsComponent(_targetVar, _target, typeof(NavMeshAgent)) as NavMeshAgent;
            if (agent == null) {
                return;
            }

            switch (_property) {
                case Property.Acceleration:
                    agent.acceleration = VariableExt.GetValue(_valueVar, _accelerationValue);
                    break;
                case Property.AngularSpeed:
                    agent.angularSpeed = VariableExt.GetValue(_valueVar, _angularSpeedValue);
                    break;
                case Property.AreaMask:
                    // Bitmask of navmesh areas, one bit per area index; for example 5 (binary 101)
                    // allows areas 0 and 2.
                    agent.areaMask = VariableExt.GetValue(_valueVar, _areaMaskValue);
                    break;
                case Property.AutoBraking:
                    agent.autoBraking = VariableExt.GetValue(_valueVar, _autoBrakingValue);
                    break;
                case Property.AutoRepath:
                    agent.autoRepath = VariableExt.GetValue(_valueVar, _autoRepathValue);
                    break;
                case Property.AutoTraverseOffMeshLink:
                    agent.autoTraverseOffMeshLink = VariableExt.GetValue(_valueVar, _autoTraverseOffMeshLinkValue);
                    break;
                case Property.AvoidancePriority:
                    // Unity expects 0 to 99, with lower numbers treated as more important when
                    // agents avoid each other.
                    agent.avoidancePriority = VariableExt.GetValue(_valueVar, _avoidancePriorityValue);
                    break;
                case Property.BaseOffset:
                    agent.baseOffset = VariableExt.GetValue(_valueVar, _baseOffsetValue);
                    break;
                case Property.Destination:
                    // Assigning destination makes the agent request a new path, like
                    // SetDestination.
                    agent.destination = VariableExt.GetValue(_valueVar, _destinationValue);
                    break;
                case Property.Height:
                    agent.height = VariableExt.GetValue(_valueVar, _heightValue);
                    break;
                case Property.NextPosition:
                    agent.nextPosition = VariableExt.GetValue(_valueVar, _nextPositionValue);
                    break;
                case Property.ObstacleAvoidanceType:
                    // Enum values go through the Enum overload of VariableExt.GetValue and are
                    // cast back to the Unity enum type.
                    agent.obstacleAvoidanceType = (ObstacleAvoidanceType)VariableExt.GetValue(_valueVar, (Enum)_obstacleAvoidanceTypeValue);
                    break;
                case Property.Radius:
                    agent.radius = VariableExt.GetValue(_valueVar, _radiusValue);
                    break;
                case Property.Speed:
                    agent.speed = VariableExt.GetValue(_valueVar, _speedValue);
                    break;
                case Property.StoppingDistance:
                    agent.stoppingDistance = VariableExt.GetValue(_valueVar, _stoppingDistanceValue);
                    break;
                case Property.UpdatePosition:
                    // When false the agent simulates movement without moving its Transform.
                    agent.updatePosition = VariableExt.GetValue(_valueVar, _updatePositionValue);
                    break;
                case Property.UpdateRotation:
                    agent.updateRotation = VariableExt.GetValue(_valueVar, _updateRotationValue);
                    break;
                case Property.Velocity:
                    agent.velocity = VariableExt.GetValue(_valueVar, _velocityValue);
                    break;
            }
        }
    }
}
