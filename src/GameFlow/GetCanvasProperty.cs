/*
 * Reads one chosen property of a Canvas and stores it in the output Variable. The Canvas is
 * resolved through _sourceVar.GetValueAsComponent, given the inspector field _source and the
 * Canvas type, and cast to Canvas. A switch on _property then picks exactly one getter. The values
 * written to _output come in several types: int, bool, float, string, Rect, the RenderMode enum
 * and a Camera reference. OnReset seeds _source with the Canvas on the action's own GameObject.
 */
using System;
using UnityEngine;

namespace GameFlow {
[UnityEngine.AddComponentMenu(@"")]
[HelpAttribute(@"en", @"Gets a property of the specified Canvas component.")]
[HelpAttribute(@"es", @"Lee una propiedad del componente Canvas especificado.")]
public class GetCanvasProperty : Action, IExecutableInEditor {
  /// <summary>
  /// Unity saves the chosen member as its integer value, so these numbers must stay put for saved
  /// actions to keep reading the same property.
  /// </summary>
  public enum Property {
    CachedSortingLayerValue = 0,
    IsRootCanvas = 1,
    OverridePixelPerfect = 2,
    OverrideSorting = 3,
    PixelPerfect = 4,
    PixelRect = 5,
    PlaneDistance = 6,
    ReferencePixelsPerUnit = 7,
    RenderMode = 8,
    RenderOrder = 9,
    ScaleFactor = 10,
    SortingLayerID = 11,
    SortingLayerName = 12,
    SortingOrder = 13,
    WorldCamera = 14,
  }


  [UnityEngine.SerializeField]
  private UnityEngine.Canvas _source;

  [UnityEngine.SerializeField]
  private Variable _sourceVar;

  [UnityEngine.SerializeField]
  private GetCanvasProperty.Property _property;

  [UnityEngine.SerializeField]
  private Variable _output;

  protected override void OnReset()
  {
    // GetComponent yields null when this GameObject has no Canvas, and _source then stays empty
    // until one is assigned.
    _source = this.gameObject.GetComponent<UnityEngine.Canvas>();
  }

  public override void Setup()
  {
    
  }

  public override void Execute()
  {
    // The "as" cast turns any resolved object that is not a Canvas into null, which the next check
    // treats like a missing source.
    UnityEngine.Canvas source = (_sourceVar.GetValueAsComponent(_source, typeof(UnityEngine.Canvas)) as UnityEngine.Canvas);
    if (source == null)
    {
      return;
    }
    // There is no default branch, so an integer outside the listed members writes nothing to
    // _output.
    switch (_property)
    {
      case GetCanvasProperty.Property.CachedSortingLayerValue:
        _output.SetValue(source.cachedSortingLayerValue);
        break;
      case GetCanvasProperty.Property.IsRootCanvas:
        _output.SetValue(source.isRootCanvas);
        break;
      case GetCanvasProperty.Property.OverridePixelPerfect:
        _output.SetValue(source.overridePixelPerfect);
        break;
      case GetCanvasProperty.Property.OverrideSorting:
        _output.SetValue(source.overrideSorting);
        break;
      case GetCanvasProperty.Property.PixelPerfect:
        _output.SetValue(source.pixelPerfect);
        break;
      case GetCanvasProperty.Property.PixelRect:
        _output.SetValue(source.pixelRect);
        break;
      case GetCanvasProperty.Property.PlaneDistance:
        _output.SetValue(source.planeDistance);
        break;
      case GetCanvasProperty.Property.ReferencePixelsPerUnit:
        _output.SetValue(source.referencePixelsPerUnit);
        break;
      case GetCanvasProperty.Property.RenderMode:
        _output.SetValue(source.renderMode);
        break;
      case GetCanvasProperty.Property.RenderOrder:
        _output.SetValue(source.renderOrder);
        break;
      case GetCanvasProperty.Property.ScaleFactor:
        _output.SetValue(source.scaleFactor);
        break;
      case GetCanvasProperty.Property.SortingLayerID:
        _output.SetValue(source.sortingLayerID);
        break;
      case GetCanvasProperty.Property.SortingLayerName:
        _output.SetValue(source.sortingLayerName);
        break;
      case GetCanvasProperty.Property.SortingOrder:
        _output.SetValue(source.sortingOrder);
        break;
      case GetCanvasProperty.Property.WorldCamera:
        // The worldCamera reference may be null, for example on a canvas with no camera assigned,
        // and that null is passed to SetValue as is.
        _output.SetValue(source.worldCamera);
        break;
    }
  }
}
}
