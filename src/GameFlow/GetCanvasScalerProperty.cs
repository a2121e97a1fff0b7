/*
 * Reads one chosen property of a UI CanvasScaler and stores it in the output Variable. The
 * component is resolved from _sourceVar.GetValueAsComponent, given the inspector field _source,
 * and a missing or mistyped result stops the action before anything is written. A switch on
 * _property then selects one getter. The results include floats, the referenceResolution Vector2
 * and the Unit, ScreenMatchMode and ScaleMode enums. OnReset defaults _source to the CanvasScaler
 * on this GameObject.
 */
using System;
using UnityEngine;

namespace GameFlow {
[HelpAttribute(@"en", @"Gets a property of the specified Canvas Scaler component.")]
[HelpAttribute(@"es", @"Lee una propiedad del componente Canvas Scaler especificado.")]
[UnityEngine.AddComponentMenu(@"")]
public class GetCanvasScalerProperty : Action, IExecutableInEditor {
  /// <summary>
  /// The saved _property is this integer, so new members belong at the end with fresh numbers and
  /// existing ones must keep theirs.
  /// </summary>
  public enum Property {
    DefaultSpriteDPI = 0,
    DynamicPixelsPerUnit = 1,
    FallbackScreenDPI = 2,
    MatchWidthOrHeight = 3,
    PhysicalUnit = 4,
    ReferencePixelsPerUnit = 5,
    ReferenceResolution = 6,
    ScaleFactor = 7,
    ScreenMatchMode = 8,
    UiScaleMode = 9,
  }


  [UnityEngine.SerializeField]
  private UnityEngine.UI.CanvasScaler _source;

  [UnityEngine.SerializeField]
  private Variable _sourceVar;

  [UnityEngine.SerializeField]
  private GetCanvasScalerProperty.Property _property;

  [UnityEngine.SerializeField]
  private Variable _output;

  protected override void OnReset()
  {
    _source = this.gameObject.GetComponent<UnityEngine.UI.CanvasScaler>();
  }

  public override void Setup()
  {
    
  }

  public override void Execute()
  {
    // CanvasScaler lives in UnityEngine.UI, hence the fully qualified type here and in the fields.
    UnityEngine.UI.CanvasScaler source = (_sourceVar.GetValueAsComponent(_source, typeof(UnityEngine.UI.CanvasScaler)) as UnityEngine.UI.CanvasScaler);
    if (source == null)
    {
      return;
    }
    // There is no default case, so a value outside the enum leaves _output unchanged.
    switch (_property)
    {
      case GetCanvasScalerProperty.Property.DefaultSpriteDPI:
        _output.SetValue(source.defaultSpriteDPI);
        break;
      case GetCanvasScalerProperty.Property.DynamicPixelsPerUnit:
        _output.SetValue(source.dynamicPixelsPerUnit);
        break;
      case GetCanvasScalerProperty.Property.FallbackScreenDPI:
        _output.SetValue(source.fallbackScreenDPI);
        break;
      case GetCanvasScalerProperty.Property.MatchWidthOrHeight:
        _output.SetValue(source.matchWidthOrHeight);
        break;
      case GetCanvasScalerProperty.Property.PhysicalUnit:
        _output.SetValue(source.physicalUnit);
        break;
      case GetCanvasScalerProperty.Property.ReferencePixelsPerUnit:
        _output.SetValue(source.referencePixelsPerUnit);
        break;
      case GetCanvasScalerProperty.Property.ReferenceResolution:
        _output.SetValue(source.referenceResolution);
        break;
      case GetCanvasScalerProperty.Property.ScaleFactor:
        _output.SetValue(source.scaleFactor);
        break;
      // screenMatchMode and uiScaleMode are written as CanvasScaler enum values, not as their
      // integer codes.
      case GetCanvasScalerProperty.Property.ScreenMatchMode:
        _output.SetValue(source.screenMatchMode);
        break;
      case GetCanvasScalerProperty.Property.UiScaleMode:
        _output.SetValue(source.uiScaleMode);
        break;
    }
  }
}
}
