/*
 * Reads one selected property of a Light component and writes it to an output variable. Execute
 * gets the light from _sourceVar.GetValueAsComponent, with the serialized _source as its argument,
 * and returns without writing when no Light comes back. A switch on _property then copies the
 * matching Light member through _output.SetValue. Enum-typed values such as render mode, shadows
 * and light type are passed to SetValue as enums, with no conversion. Setup is empty.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace GameFlow
{
    [Help("en", "Gets a property of the specified @UnityManual{Light} component.")]
    [Help("es", "Lee una propiedad del componente @UnityManual{Light} especificado.")]
    [AddComponentMenu("")]
    public class GetLightProperty : Action, IExecutableInEditor
    {
        // Nested types
        public enum Property
        {
            /// <summary>
            /// Unity serializes this enum by its integer value, so new members belong at the end;
            /// inserting or reordering members would change what existing actions read.
            /// </summary>
            IsBaked,
            AreaSize,
            BounceIntensity,
            Color,
            CommandBufferCount,
            Cookie,
            CookieSize,
            CullingMask,
            Flare,
            Intensity,
            Range,
            RenderMode,
            ShadowBias,
            ShadowNormalBias,
            Shadows,
            ShadowStrength,
            SpotAngle,
            Type
        }

        // Properties
        [SerializeField]
        private new Light _source;
        [SerializeField]
        private Variable _sourceVar;
        [SerializeField]
        private Variable _output;
        /// <summary>
        /// New or reset instances read the light's range until another property is chosen.
        /// </summary>
        [SerializeField]
        private Property _property = Property.Range;

        protected override void OnReset ()
        {
            // After a reset, the default source is the Light on the same GameObject, or null if it
            // has none.
            _source = gameObject.GetComponent<Light>();
        }

        public override void Setup ()
        {
        }

        public override void Execute ()
        {
            var source = _sourceVar.GetValueAsComponent(_source, typeof(Light)) as Light;
            if (source == null)
            {
                return;
            }

            // Each case reads the light once, at the moment Execute runs, so the action has to run
            // again to refresh the variable after the light changes.
            switch (_property)
            {
                case Property.IsBaked:
                    _output.SetValue(source.isBaked);
                    break;

                case Property.BounceIntensity:
                    _output.SetValue(source.bounceIntensity);
                    break;

                case Property.Color:
                    _output.SetValue(source.color);
                    break;

                // The number of command buffers attached to the light, stored as an integer.
                case Property.CommandBufferCount:
                    _output.SetValue(source.commandBufferCount);
                    break;

                case Property.Cookie:
                    _output.SetValue(source.cookie);
                    break;

                case Property.CookieSize:
                    _output.SetValue(source.cookieSize);
                    break;

                // The culling mask is a layer bit mask: a light that affects only layers 0 and 3
                // yields 1 + 8 = 9.
                case Property.CullingMask:
                    _output.SetValue(source.cullingMask);
                    break;

                case Property.Flare:
                    _output.SetValue(source.flare);
                    break;

                case Property.Intensity:
                    _output.SetValue(source.intensity);
                    break;

                case Property.Range:
                    _output.SetValue(source.range);
                    break;

                // RenderMode, Shadows and Type hold Unity enum values, so the output variable
                // receives an enum rather than a number or string.
                case Property.RenderMode:
                    _output.SetValue(source.renderMode);
                    break;

                case Property.ShadowBias:
                    _output.SetValue(source.shadowBias);
                    break;

                case Property.ShadowNormalBias:
                    _output.SetValue(source.shadowNormalBias);
                    break;

                case Property.Shadows:
                    _output.SetValue(source.shadows);
                    break;

                case Property.ShadowStrength:
                    _output.SetValue(source.shadowStrength);
                    break;

                case Property.SpotAngle:
                    _output.SetValue(source.spotAngle);
                    break;

                case Property.Type:
                    _output.SetValue(source.type);
                    break;
            }
        }
    }
}
