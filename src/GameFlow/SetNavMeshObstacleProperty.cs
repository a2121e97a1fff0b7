/*
 * Writes one chosen setting of a NavMeshObstacle per execution. Execute resolves the obstacle from
 * _targetVar or _target and returns if none is found. Otherwise _property selects the case that
 * reads its value from the shared _valueVar, with the matching typed field as the other argument,
 * and assigns it.
 */
using System;
using UnityEngine;
using UnityEngine.AI;

namespace GameFlow {
    /// <summary>
    /// Sets a property of the specified @UnityManual{NavMeshObstacle}.
    /// </summary>
    [AddComponentMenu("")]
    [Help("en", "Sets a property of the specified @UnityManual{NavMeshObstacle}.")]
    [Help("es", "Modifica una propiedad del componente @UnityManual{NavMeshObstacle} especificado.")]
    public class SetNavMeshObstacleProperty : Action, IExecutableInEditor {
        /// <summary>
        /// Serialized as an integer index, so new members belong at the end to keep saved
        /// selections pointing at the same property.
        /// </summary>
        public enum Property {
            CarveOnlyStationary,
            Carving,
            CarvingMoveThreshold,
            CarvingTimeToStationary,
            Center,
            Height,
            Radius,
            Shape,
            Size,
            Velocity
        }

        [SerializeField] NavMeshObstacle _target;
        [SerializeField] Variable _targetVar;

        [SerializeField] Property _property;
        /// <summary>
        /// Only the field matching _property is read on Execute.
        /// </summary>
        [SerializeField] bool _carveOnlyStationaryValue;
        [SerializeField] bool _carvingValue;
        [SerializeField] float _carvingMoveThresholdValue;
        [SerializeField] float _carvingTimeToStationaryValue;
        [SerializeField] Vector3 _centerValue;
        [SerializeField] float _heightValue;
        [SerializeField] float _radiusValue;
        [SerializeField] NavMeshObstacleShape _shapeValue;
        [SerializeField] Vector3 _sizeValue;
        [SerializeField] Vector3 _velocityValue;

        /// <summary>
        /// Shared by all properties; its held value must fit the selected one.
        /// </summary>
        [SerializeField] Variable _valueVar;

        protected override void OnReset() {
            // Defaults to an obstacle on the same GameObject, null if absent.
            _target = gameObject.GetComponent<NavMeshObstacle>();
        }

        public override void Setup() {

        }

        public override void Execute() {
            NavMeshObstacle obstacle = VariableExt.GetValueAsComponent(_targetVar, _target, typeof(NavMeshObstacle)) as NavMeshObstacle;
            if (obstacle == null) {
                return;
            }

            switch (_property) {
                case Property.CarveOnlyStationary:
                    // Carving settings take effect only while carving is enabled;
                    // carveOnlyStationary makes a moving obstacle stop carving until it has been
                    // still for carvingTimeToStationary seconds.
                    obstacle.carveOnlyStationary = VariableExt.GetValue(_valueVar, _carveOnlyStationaryValue);
                    break;
                case Property.Carving:
                    obstacle.carving = VariableExt.GetValue(_valueVar, _carvingValue);
                    break;
                case Property.CarvingMoveThreshold:
                    obstacle.carvingMoveThreshold = VariableExt.GetValue(_valueVar, _carvingMoveThresholdValue);
                    break;
                case Property.CarvingTimeToStationary:
                    obstacle.carvingTimeToStationary = VariableExt.GetValue(_valueVar, _carvingTimeToStationaryValue);
                    break;
                case Property.Center:
                    obstacle.center = VariableExt.GetValue(_valueVar, _centerValue);
                    break;
                case Property.Height:
                    obstacle.height = VariableExt.GetValue(_valueVar, _heightValue);
                    break;
                case Property.Radius:
                    // Radius and height shape the capsule form, while size applies to the box form
                    // chosen by shape.
                    obstacle.radius = VariableExt.GetValue(_valueVar, _radiusValue);
                    break;
                case Property.Shape:
                    // Cast through Enum so a variable can supply the shape, then back to
                    // NavMeshObstacleShape.
                    obstacle.shape = (NavMeshObstacleShape)VariableExt.GetValue(_valueVar, (Enum)_shapeValue);
                    break;
                case Property.Size:
                    obstacle.size = VariableExt.GetValue(_valueVar, _sizeValue);
                    break;
                case Property.Velocity:
                    obstacle.velocity = VariableExt.GetValue(_valueVar, _velocityValue);
                    break;
            }
        }
    }
}
