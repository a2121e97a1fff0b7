/*
 * Reads one chosen property of a SpriteRenderer into a GameFlow variable on each run. Execute
 * resolves the renderer through _sourceVar with the serialized _source and the SpriteRenderer
 * type, then a switch on _property copies one member into _output. OnReset pre-fills the renderer
 * from the action's own GameObject. Setup is empty, so each Execute works from scratch.
 */
using UnityEngine;
using UnityEngine.Rendering;

namespace GameFlow
{
    [AddComponentMenu("")]

    [Help("es", "Lee una propiedad del componente @UnityManual{SpriteRenderer} especificado.")]
    [Help("en", "Gets a property of the specified @UnityManual{SpriteRenderer} component.")]
    public class GetSpriteRendererProperty : Action, IExecutableInEditor
    {
        /// <summary>
        /// Renderer assigned in the inspector. Execute passes it to _sourceVar.
        /// </summary>
        [SerializeField]
        private SpriteRenderer _source = null;

        [SerializeField]
        private Variable _sourceVar = null;

        /// <summary>
        /// Selects which member is read. Unity stores it as an integer index into the enum.
        /// </summary>
        [SerializeField]
        private Property _property;

        [SerializeField]
        private Variable _output = null;

        /// <summary>
        /// Editor reset picks up a SpriteRenderer on the same GameObject. The field stays null if
        /// there is none.
        /// </summary>
        protected override void OnReset()
        {
            // Reseteamos el origen con el componente del objeto actual
            _source = gameObject.GetComponent<SpriteRenderer>();
        }

        public override void Setup()
        {
        }

        public override void Execute()
        {
            // A result that is not a SpriteRenderer becomes null through 'as', and the action
            // exits without touching _output.
            SpriteRenderer source = _sourceVar.GetValueAsComponent(_source, typeof(SpriteRenderer)) as SpriteRenderer;
            if (source == null)
                return;

            switch (_property)
            {
                // bounds is the world-space box that encloses the renderer.
                case Property.Bounds:
                    _output.SetValue(source.bounds);
                    break;
                case Property.Color:
                    _output.SetValue(source.color);
                    break;
                case Property.Enabled:
                    _output.SetValue(source.enabled);
                    break;
                // isVisible is true while any camera renders this renderer. isPartOfStaticBatch
                // reports whether it was merged into a static batch.
                case Property.IsPartOfStaticBatch:
                    _output.SetValue(source.isPartOfStaticBatch);
                    break;
                case Property.IsVisible:
                    _output.SetValue(source.isVisible);
                    break;
                // A lightmapIndex of -1 means no lightmap is assigned. The scale-offset Vector4
                // holds the UV scale in x and y and the offset in z and w.
                case Property.LightmapIndex:
                    _output.SetValue(source.lightmapIndex);
                    break;
                case Property.LightmapScaleOffset:
                    _output.SetValue(source.lightmapScaleOffset);
                    break;
                // Reading material makes Unity give this renderer its own material instance when
                // it still shares one. SharedMaterial reads the shared asset without creating that
                // copy.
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
                case Property.ShadowCastingMode:
                    _output.SetValue(source.shadowCastingMode);
                    break;
                case Property.SharedMaterial:
                    _output.SetValue(source.sharedMaterial);
                    break;
                // The sorting layer can be read either as its ID or as its name. Within one layer,
                // a higher sortingOrder draws on top: order 2 covers order 1.
                case Property.SortingLayerID:
                    _output.SetValue(source.sortingLayerID);
                    break;
                case Property.SortingLayerName:
                    _output.SetValue(source.sortingLayerName);
                    break;
                case Property.SortingOrder:
                    _output.SetValue(source.sortingOrder);
                    break;
                // Stores the sprite being drawn. It is null when the renderer has no sprite
                // assigned.
                case Property.Sprite:
                    _output.SetValue(source.sprite);
                    break;
                case Property.LightProbeUsage:
                    _output.SetValue(source.lightProbeUsage);
                    break;
            }
        }

        /// <summary>
        /// Members are saved by position, so reordering them would change the property that
        /// existing actions read.
        /// </summary>
        public enum Property
        {
            Bounds,
            Color,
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
            Sprite,
            LightProbeUsage,
            WorldToLocalMatrix,
        }
    }
}
