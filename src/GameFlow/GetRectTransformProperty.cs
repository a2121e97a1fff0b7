/*
 * Reads one property of a RectTransform and writes it to an output variable. The RectTransform
 * comes from _sourceVar or the serialized field, and Execute returns without writing when none is
 * found. Rotations are converted to Euler angles in degrees; the other properties are copied as
 * Unity exposes them, as Vector2, Vector3, Rect, int, bool or Transform.
 */
using UnityEngine;
using System;

namespace GameFlow
{
  [AddComponentMenu("")]
  [Help("en", "Gets a property of the specified Rect Transform component.")]
  [Help("es", "Lee una propiedad del componente Rect Transform especificado.")]
  public class GetRectTransformProperty : Action, IExecutableInEditor
  {
    public enum Property
    {
      AnchoredPosition,
      AnchoredPosition3D,
      AnchorMax,
      AnchorMin,
      ChildCount,
      Forward,
      HasChanged,
      LocalPosition,
      LocalRotation,
      LocalScale,
      LossyScale,
      OffsetMax,
      OffsetMin,
      Parent,
      Pivot,
      Position,
      Rect,
      Right,
      Root,
      Rotation,
      SizeDelta,
      Up
    }

    [SerializeField]
    private RectTransform _source;
    [SerializeField]
    private Variable _sourceVar;
    [SerializeField]
    private Property _property;
    [SerializeField]
    private Variable _output;

    protected override void OnReset ()
    {
      // Reset defaults the source to a RectTransform on this object, or to null if it has none.
      _source = this.gameObject.GetComponent<RectTransform>();
    }

    public override void Setup ()
    {
      }

    public override void Execute ()
    {
      // The variable is asked for a component of type RectTransform, with _source passed in; the
      // as-cast turns any other result into null.
      RectTransform rect = _sourceVar.GetValueAsComponent(_source, typeof(RectTransform)) as RectTransform;
      if (rect == null) { return; }
      switch (_property)
      {
      case Property.AnchoredPosition : _output.SetValue(rect.anchoredPosition); break;
      case Property.AnchoredPosition3D: _output.SetValue(rect.anchoredPosition3D); break;
      case Property.AnchorMax : _output.SetValue(rect.anchorMax); break;
      case Property.AnchorMin : _output.SetValue(rect.anchorMin); break;
      case Property.ChildCount : _output.SetValue(rect.childCount); break;
      case Property.Forward : _output.SetValue(rect.forward); break;
      case Property.HasChanged : _output.SetValue(rect.hasChanged); break;
      case Property.LocalPosition : _output.SetValue(rect.localPosition); break;
      // LocalRotation and Rotation output Euler angles in degrees, not quaternions, so a turn of
      // 90 degrees about Z reads as (0,0,90).
      case Property.LocalRotation : _output.SetValue(rect.localEulerAngles); break;
      case Property.LocalScale : _output.SetValue(rect.localScale); break;
      case Property.LossyScale : _output.SetValue(rect.lossyScale); break;
      case Property.OffsetMax : _output.SetValue(rect.offsetMax); break;
      case Property.OffsetMin : _output.SetValue(rect.offsetMin); break;
      case Property.Parent : _output.SetValue(rect.parent); break;
      case Property.Pivot : _output.SetValue(rect.pivot); break;
      case Property.Position : _output.SetValue(rect.position); break;
      // Rect is the rectangle in the transform's local space, with its position measured from the
      // pivot.
      case Property.Rect : _output.SetValue(rect.rect); break;
      case Property.Right : _output.SetValue(rect.right); break;
      case Property.Root : _output.SetValue(rect.root); break;
      case Property.Rotation : _output.SetValue(rect.eulerAngles); break;
      case Property.SizeDelta : _output.SetValue(rect.sizeDelta); break;
      case Property.Up : _output.SetValue(rect.up); break;
      }
    }
  }
}
