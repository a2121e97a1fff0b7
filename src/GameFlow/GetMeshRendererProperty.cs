/*
 * Copies one chosen property of a MeshRenderer into an output variable. Execute gets the renderer
 * from _sourceVar.GetValueAsComponent, with the inspector field _source as its argument, and stops
 * without writing when no MeshRenderer results. A switch on _property then passes the matching
 * member to _output.SetValue. Besides the usual renderer values it can read the mesh renderer's
 * additional vertex streams. Setup is empty.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace GameFlow
{
    [Help("en", "Gets a property of the specified @UnityManual{MeshRenderer} component.")]
    [Help("es", "Lee una propiedad del componente @UnityManual{MeshRenderer} especificado.")]
    [AddComponentMenu("")]
    public class GetMeshRendererProperty : Action, IExecutableInEditor
    {
        // Nested types
        public enum Property
        {
            /// <summary>
            /// Unity saves this enum field as an integer, so inserting or reordering members would
            /// change which property existing actions read; only append.
            /// </summary>
            AdditionalVertexStreams,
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
            WorldToLocalMatrix
        }

        // Properties
        [SerializeField]
        private new MeshRenderer _source;
        [SerializeField]
        private Variable _sourceVar;
        [SerializeField]
        private Property _property;
        [SerializeField]
        private Variable _output;

        /// <summary>
        /// After a reset, the default source is the MeshRenderer on the same GameObject, or null if
        /// it has none.
        /// </summary>
        protected override void OnReset ()
        {
            _source = gameObject.GetComponent<MeshRenderer>();
        }

        public override void Setup ()
        {
        }

        public override void Execute ()
        {
            // The component is resolved afresh on each Execute, so the action follows what the
            // variable holds at that time.
            var source = _sourceVar.GetValueAsComponent(_source, typeof(MeshRenderer)) as MeshRenderer;
            if (source == null)
            {
                return;
            }

            switch (_property)
            {
                case Property.AdditionalVertexStreams:
                    // AdditionalVertexStreams is a Mesh whose extra per-vertex data is applied on
                    // top of the mesh filter's mesh, and it may be null.
                    _output.SetValue(source.additionalVertexStreams);
                    break;

                case Property.Bounds:
                    // Bounds is the renderer's world-space bounding box.
                    _output.SetValue(source.bounds);
                    break;

                case Property.Enabled:
                    _output.SetValue(source.enabled);
                    break;

                case Property.IsPartOfStaticBatch:
                    _output.SetValue(source.isPartOfStaticBatch);
                    break;

                case Property.IsVisible:
                    _output.SetValue(source.isVisible);
                    break;

                // LightmapIndex and RealtimeLightmapIndex are integers, and their scale-offset
                // companions are Vector4 values.
                case Property.LightmapIndex:
                    _output.SetValue(source.lightmapIndex);
                    break;

                case Property.LightmapScaleOffset:
                    _output.SetValue(source.lightmapScaleOffset);
                    break;

                // Reading material makes Unity create a separate material instance for this
                // renderer if it still shares one; SharedMaterial returns the shared asset without
                // a copy.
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

                // ReflectionProbeUsage, ShadowCastingMode and LightProbeUsage pass enum values to
                // the output.
                case Property.ReflectionProbeUsage:
                    _output.SetValue(source.reflectionProbeUsage);
                    break;

                case Property.ShadowCastingMode:
                    _output.SetValue(source.shadowCastingMode);
                    break;

                case Property.SharedMaterial:
                    _output.SetValue(source.sharedMaterial);
                    break;

                case Property.SortingLayerID:
                    _output.SetValue(source.sortingLayerID);
                    break;

                // SortingLayerName gives the layer's name as a string, while SortingLayerID gives
                // the numeric id of the same layer.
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
            }
        }
    }
}
