/*
 * Copies one chosen property of a LineRenderer into an output variable. Execute gets the renderer
 * from _sourceVar.GetValueAsComponent, with the inspector field _source as its argument. It stops
 * without writing if no LineRenderer results, and otherwise a switch on _property passes the
 * matching member to _output.SetValue. The values range from flags and indices to bounds, vectors,
 * materials, enums and the sorting layer name. Setup is empty.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace GameFlow
{
    [Help("es", "Lee una propiedad del componente @UnityManual{LineRenderer} especificado.")]
    [Help("en", "Gets a property of the specified @UnityManual{LineRenderer} component.")]
    [AddComponentMenu("")]
    public class GetLineRendererProperty : Action, IExecutableInEditor
    {
        // Nested types
        public enum Property
        {
            /// <summary>
            /// Unity keeps this enum's selection as an integer, so members must only be appended at
            /// the end; inserting one would shift every saved choice after it.
            /// </summary>
            Bounds,
            Enabled,
            IsPartOfStaticBatch,
            IsVisible,
            LightmapIndex,
            LightmapScaleOffset,
            LocalToWorldMatrix,
            Material,
            Materials,
            ProbeAnchor,
            RealtimeLightmapIndex,
            RealtimeLightmapScaleOffset,
            ReceiveShadows,
            ReflectionProbeUsage,
            ShadowCastingMode,
            SharedMaterial,
            SharedMaterials,
            SortingLayerID,
            SortingLayerName,
            SortingOrder,
            LightProbeUsage,
            UseWorldSpace,
            WorldToLocalMatrix
        }

        // Properties
        [SerializeField]
        private new LineRenderer _source;
        [SerializeField]
        private Variable _sourceVar;
        [SerializeField]
        private Property _property;
        [SerializeField]
        private Variable _output;

        /// <summary>
        /// After a reset, the default source is the LineRenderer on the same GameObject, or null if
        /// it has none.
        /// </summary>
        protected override void OnReset ()
        {
            _source = gameObject.GetComponent<LineRenderer>();
        }

        public override void Setup ()
        {
        }

        public override void Execute ()
        {
            // The component is resolved on each Execute, so the action follows whatever the
            // variable holds at that time.
            var source = _sourceVar.GetValueAsComponent(_source, typeof(LineRenderer)) as LineRenderer;
            if (source == null)
            {
                return;
            }

            switch (_property)
            {
                case Property.Bounds:
                    // Bounds is the world-space box around the drawn line.
                    _output.SetValue(source.bounds);
                    break;

                case Property.Enabled:
                    _output.SetValue(source.enabled);
                    break;

                // IsPartOfStaticBatch and IsVisible are read-only flags, and Enabled is the
                // renderer's own switch, so the variable receives a bool in each case.
                case Property.IsPartOfStaticBatch:
                    _output.SetValue(source.isPartOfStaticBatch);
                    break;

                case Property.IsVisible:
                    _output.SetValue(source.isVisible);
                    break;

                // Lightmap and realtime lightmap indices are integers, and their scale-offset
                // companions are Vector4 values.
                case Property.LightmapIndex:
                    _output.SetValue(source.lightmapIndex);
                    break;

                case Property.LightmapScaleOffset:
                    _output.SetValue(source.lightmapScaleOffset);
                    break;

                // Reading material makes Unity create a separate material instance for this
                // renderer if it still shares one, whereas SharedMaterial returns the asset every
                // user of it sees.
                case Property.Material:
                    _output.SetValue(source.material);
                    break;

                case Property.ProbeAnchor:
                    _output.SetValue(source.probeAnchor);
                    break;

                case Property.RealtimeLightmapIndex:
                    _output.SetValue(source.realtimeLightmapIndex);
                    break;

                case Property.RealtimeLightmapScaleOffset:
                    _output.SetValue(source.realtimeLightmapScaleOffset);
                    break;

                case Property.ReceiveShadows:
                    _output.SetValue(source.receiveShadows);
                    break;

                case Property.ReflectionProbeUsage:
                    _output.SetValue(source.reflectionProbeUsage);
                    break;

                // ReflectionProbeUsage, ShadowCastingMode and LightProbeUsage all hand an enum
                // value to the output.
                case Property.ShadowCastingMode:
                    _output.SetValue(source.shadowCastingMode);
                    break;

                case Property.SharedMaterial:
                    _output.SetValue(source.sharedMaterial);
                    break;

                case Property.SortingLayerID:
                    _output.SetValue(source.sortingLayerID);
                    break;

                // SortingLayerID gives the numeric id and SortingLayerName gives the layer's name
                // as a string; both describe the same sorting layer.
                case Property.SortingLayerName:
                    _output.SetValue(source.sortingLayerName);
                    break;

                // Sorting order is an integer within the sorting layer, and higher values draw on
                // top.
                case Property.SortingOrder:
                    _output.SetValue(source.sortingOrder);
                    break;

                case Property.LightProbeUsage:
                    _output.SetValue(source.lightProbeUsage);
                    break;

                // When true, the line's point positions are taken in world space rather than
                // relative to the object's transform.
                case Property.UseWorldSpace:
                    _output.SetValue(source.useWorldSpace);
                    break;
            }
        }
    }
}
