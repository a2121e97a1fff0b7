/*
 * Writes one chosen setting of an OffMeshLink per execution. The link is resolved from _targetVar
 * or _target on every Execute, and the action stops if none is found. _property picks the case,
 * whose value comes from the shared _valueVar with the matching typed field as the other argument.
 */
using System;
using UnityEngine;
using UnityEngine.AI;

namespace GameFlow {
    /// <summary>
    /// Sets a property of the specified @UnityManual{OffMeshLink}.
    /// </summary>
    [AddComponentMenu("")]
    [Help("en", "Sets a property of the specified @UnityManual{OffMeshLink}.")]
    [Help("es", "Modifica una propiedad del componente @UnityManual{OffMeshLink} especificado.")]
    public class SetOffMeshLinkProperty : Action, IExecutableInEditor {
        /// <summary>
        /// Stored as an integer index by Unity, so reordering members would remap saved actions.
        /// </summary>
        public enum Property {
            Activated,
            Area,
            AutoUpdatePositions,
            BiDirectional,
            CostOverride,
            EndTransform,
            StartTransform
        }

        [SerializeField] OffMeshLink _target;
        [SerializeField] Variable _targetVar;

        [SerializeField] Property _property;
        [SerializeField] bool _activatedValue;
        /// <summary>
        /// Navmesh area index of the link, which decides the cost of crossing it unless
        /// costOverride is set.
        /// </summary>
        [SerializeField] int _areaValue;
        [SerializeField] bool _autoUpdatePositionsValue;
        [SerializeField] bool _biDirectionalValue;
        /// <summary>
        /// Unity uses the area cost when this is negative.
        /// </summary>
        [SerializeField] float _costOverrideValue;
        [SerializeField] Transform _endTransformValue;
        [SerializeField] Transform _startTransformValue;

        /// <summary>
        /// Shared across properties; it is read as a bool, int, float or Transform component
        /// depending on _property.
        /// </summary>
        [SerializeField] Variable _valueVar;

        protected override void OnReset() {
            // Defaults to a link on the same GameObject, null if absent.
            _target = gameObject.GetComponent<OffMeshLink>();
        }

        public override void Setup() {

        }

        public override void Execute() {
            OffMeshLink offMeshLink = VariableExt.GetValueAsComponent(_targetVar, _target, typeof(OffMeshLink)) as OffMeshLink;
            if (offMeshLink == null) {
                return;
            }

            switch (_property) {
                case Property.Activated:
                    offMeshLink.activated = VariableExt.GetValue(_valueVar, _activatedValue);
                    break;
                case Property.Area:
                    offMeshLink.area = VariableExt.GetValue(_valueVar, _areaValue);
                    break;
                case Property.AutoUpdatePositions:
                    offMeshLink.autoUpdatePositions = VariableExt.GetValue(_valueVar, _autoUpdatePositionsValue);
                    break;
                case Property.BiDirectional:
                    offMeshLink.biDirectional = VariableExt.GetValue(_valueVar, _biDirectionalValue);
                    break;
                case Property.CostOverride:
                    offMeshLink.costOverride = VariableExt.GetValue(_valueVar, _costOverrideValue);
                    break;
                case Property.EndTransform:
                    // Read as a Transform component through GetValueAsComponent; a null result is
                    // assigned as is and leaves that end unset.
                    offMeshLink.endTransform = VariableExt.GetValueAsComponent(_valueVar, _endTransformValue, typeof(Transform)) as Transform;
                    break;
                case Property.StartTransform:
                    offMeshLink.startTransform = VariableExt.GetValueAsComponent(_valueVar, _startTransformValue, typeof(Transform)) as Transform;
                    break;
            }
        }
    }
}
