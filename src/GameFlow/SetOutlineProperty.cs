/*
 * Writes one chosen setting of a UI Outline effect per execution. The Outline is resolved from
 * _targetVar or _target on each Execute, and nothing happens if it is missing. Otherwise _property
 * selects which of the three values is read from the shared _valueVar, with the matching typed
 * field as the other argument, and assigned.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace GameFlow {
    /// <summary>
    /// Sets a property of the specified @UnityManual{Outline}.
    /// </summary>
    [AddComponentMenu("")]
    [Help("en", "Sets a property of the specified @UnityManual{Outline}.")]
    [Help("es", "Modifica una propiedad del componente @UnityManual{Outline} especificado.")]
    public class SetOutlineProperty : Action, IExecutableInEditor {
        /// <summary>
        /// Serialized as its integer index, so member order must stay stable.
        /// </summary>
        public enum Property {
            EffectColor,
            EffectDistance,
            UseGraphicAlpha
        }

        [SerializeField] Outline _target;
        [SerializeField] Variable _targetVar;

        [SerializeField] Property _property;
        [SerializeField] private Color _effectColorValue;
        [SerializeField] private Vector2 _effectDistanceValue;
        [SerializeField] private bool _useGraphicAlphaValue;

        [SerializeField] Variable _valueVar;

        protected override void OnReset() {
            // Defaults to an Outline on the same GameObject, null if absent.
            _target = gameObject.GetComponent<Outline>();
        }

        public override void Setup() {

        }

        public override void Execute() {
            Outline outline = VariableExt.GetValueAsComponent(_targetVar, _target, typeof(Outline)) as Outline;
            if (outline == null) {
                return;
            }

            switch (_property) {
                case Property.EffectColor:
                    outline.effectColor = VariableExt.GetValue(_valueVar, _effectColorValue);
                    break;
                case Property.EffectDistance:
                    // Offset of the outline copies in local units, so larger values draw a thicker
                    // outline.
                    outline.effectDistance = VariableExt.GetValue(_valueVar, _effectDistanceValue);
                    break;
                case Property.UseGraphicAlpha:
                    outline.useGraphicAlpha = VariableExt.GetValue(_valueVar, _useGraphicAlphaValue);
                    break;
            }
        }
    }
}
