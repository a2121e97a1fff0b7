/*
 * Reads one chosen property of a LensFlare component into an output variable. Execute gets the
 * flare from _sourceVar.GetValueAsComponent, with the _source field as its argument. It returns
 * without writing when no LensFlare comes back, and otherwise switches on _property to copy the
 * brightness, color, fade speed or flare asset. Setup does nothing.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace GameFlow
{
    [Help("en", "Gets a property of the specified @UnityManual{LensFlare} component.")]
    [Help("es", "Lee una propiedad del componente @UnityManual{LensFlare} especificado.")]
    [AddComponentMenu("")]
    public class GetLensFlareProperty : Action, IExecutableInEditor
    {
        // Nested types
        public enum Property
        {
            /// <summary>
            /// Unity stores this enum field by its integer value, so inserting or reordering
            /// members changes which property saved actions read.
            /// </summary>
            Brightness,
            Color,
            FadeSpeed,
            Flare
        }

        // Properties
        [SerializeField]
        private new LensFlare _source;
        [SerializeField]
        private Variable _sourceVar;
        [SerializeField]
        private Property _property;
        [SerializeField]
        private Variable _output;

        /// <summary>
        /// After a reset, the default source is the LensFlare on the same GameObject, or null if it
        /// has none.
        /// </summary>
        protected override void OnReset ()
        {
            _source = gameObject.GetComponent<LensFlare>();
        }

        public override void Setup ()
        {
        }

        public override void Execute ()
        {
            var source = _sourceVar.GetValueAsComponent(_source, typeof(LensFlare)) as LensFlare;
            if (source == null)
            {
                return;
            }

            switch (_property)
            {
                case Property.Brightness:
                    _output.SetValue(source.brightness);
                    break;

                case Property.Color:
                    _output.SetValue(source.color);
                    break;

                case Property.FadeSpeed:
                    _output.SetValue(source.fadeSpeed);
                    break;

                case Property.Flare:
                    _output.SetValue(source.flare);
                    break;
            }
        }
    }
}
