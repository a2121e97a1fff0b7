/*
 * Reads one chosen property of a skinned mesh renderer, covering rendering, lighting, sorting and
 * skinning settings, and stores it in an output variable. The renderer is the serialized _source
 * as resolved through _sourceVar at run time, and _property selects the value. OnReset fills
 * _source from the same GameObject and Execute does the read.
 */
using UnityEngine;

namespace GameFlow
{
  [Help("es", "Lee una propiedad del componente @UnityManual{SkinnedMeshRenderer} especificado.")]
  [Help("en", "Gets a property of the specified @UnityManual{SkinnedMeshRenderer} component.")]
  [AddComponentMenu("")]
  public class GetSkinnedMeshRendererProperty :
    Action, IExecutableInEditor
  {
    public enum Property
    {
      Bones,
      Bounds,
      Enabled,
      IsPartOfStaticBatch,
      IsVisible,
      LightmapIndex,
      LightmapScaleOffset,
      LocalBounds,
      LocalToWorldMatrix,
      Material,
      Materials,
      ProbeAnchor,
      Quality,
      RealtimeLightmapIndex,
      RealtimeLightmapScaleOffset,
      ReceiveShadows,
      ReflectionProbeUsage,
      RootBone,
      ShadowCastingMode,
      SharedMaterial,
      SharedMaterials,
      SharedMesh,
      SortingLayerID,
      SortingLayerName,
      SortingOrder,
      UpdateWhenOffscreen,
      LightProbeUsage,
      WorldToLocalMatrix,
    }

    [SerializeField]
    private SkinnedMeshRenderer _source;

    [SerializeField]
    private Variable _sourceVar;

    /// <summary>
    /// Serialized as the enum's integer value, so inserting or reordering members changes which
    /// property saved actions read.
    /// </summary>
    [SerializeField]
    private Property _property;

    [SerializeField]
    private Variable _output;

    protected override void OnReset ()
    {
      // Leaves _source null when the GameObject has no SkinnedMeshRenderer.
      _source = gameObject.GetComponent<SkinnedMeshRenderer>();
    }

    public override void Setup() {
    }

    public override void Execute()
    {
      // The as cast makes any other object null, so Execute returns before writing.
      var source = _sourceVar.GetValueAsComponent (
        _source, typeof(SkinnedMeshRenderer)) as SkinnedMeshRenderer;

      if (source == null) {
        return;
      }

      switch (_property) {
        case Property.Bounds:
          // Bounds is the world-space box around the renderer, while LocalBounds below is
          // expressed in the renderer's own space.
          _output.SetValue (source.bounds);
          break;

        case Property.Enabled:
          _output.SetValue (source.enabled);
          break;

        case Property.IsPartOfStaticBatch:
          _output.SetValue (source.isPartOfStaticBatch);
          break;

        case Property.IsVisible:
          _output.SetValue (source.isVisible);
          break;

        case Property.LightmapIndex:
          _output.SetValue (source.lightmapIndex);
          break;

        case Property.LightmapScaleOffset:
          _output.SetValue (source.lightmapScaleOffset);
          break;

        case Property.LocalBounds:
          _output.SetValue (source.localBounds);
          break;

        case Property.Material:
          // Reading Renderer.material makes the renderer use its own copy of the material, unlike
          // SharedMaterial, which returns the asset shared with other renderers.
          _output.SetValue (source.material);
          break;

        case Property.ProbeAnchor:
          _output.SetValue (source.probeAnchor);
          break;

        case Property.Quality:
          // Quality is a SkinQuality enum limiting how many bones affect each vertex.
          _output.SetValue (source.quality);
          break;

        case Property.RealtimeLightmapIndex:
          _output.SetValue (source.realtimeLightmapIndex);
          break;

        case Property.RealtimeLightmapScaleOffset:
          _output.SetValue (source.realtimeLightmapScaleOffset);
          break;

        case Property.ReceiveShadows:
          _output.SetValue (source.receiveShadows);
          break;

        case Property.ReflectionProbeUsage:
          _output.SetValue (source.reflectionProbeUsage);
          break;

        case Property.RootBone:
          // RootBone is a Transform reference and may be null.
          _output.SetValue (source.rootBone);
          break;

        case Property.ShadowCastingMode:
          _output.SetValue (source.shadowCastingMode);
          break;

        case Property.SharedMaterial:
          _output.SetValue (source.sharedMaterial);
          break;

        case Property.SharedMesh:
          _output.SetValue (source.sharedMesh);
          break;

        case Property.SortingLayerID:
          // SortingLayerID and SortingLayerName identify the same sorting layer, one by number and
          // one by name.
          _output.SetValue (source.sortingLayerID);
          break;

        case Property.SortingLayerName:
          _output.SetValue (source.sortingLayerName);
          break;

        case Property.SortingOrder:
          _output.SetValue (source.sortingOrder);
          break;

        case Property.UpdateWhenOffscreen:
          _output.SetValue (source.updateWhenOffscreen);
          break;

        case Property.LightProbeUsage:
          _output.SetValue (source.lightProbeUsage);
          break;
      }
    }
  }
}
