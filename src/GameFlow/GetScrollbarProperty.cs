/*
 * Reads one chosen setting or state of a UI scrollbar and stores it in an output variable. The
 * scrollbar is the serialized _source as resolved through _sourceVar at run time, and _property
 * picks which value is copied. OnReset fills _source from the same GameObject, Setup does nothing,
 * and Execute does the read.
 */
using UnityEngine;
using UnityEngine.UI;

namespace GameFlow
{
  /// <summary>
  /// The Help attributes give Spanish and English help text, and the empty AddComponentMenu path
  /// keeps the class out of Unity's Add Component menu.
  /// </summary>
  [Help("es", "Lee una propiedad del componente Scrollbar especificado.")]
  [Help("en", "Get a property of the specified Scrollbar component.")]
  [AddComponentMenu("")]
  public class GetScrollbarProperty :
    Action, IExecutableInEditor
  {
    /// <summary>
    /// Prefixed names reach into the scrollbar's animationTriggers, colors, navigation or
    /// spriteState; the rest read a top-level property.
    /// </summary>
    public enum Property
    {
      AnimationTriggers_DisabledTrigger,
      AnimationTriggers_HighlightedTrigger,
      AnimationTriggers_NormalTrigger,
      AnimationTriggers_PressedTrigger,
      Animator,
      Colors_ColorMultiplier,
      Colors_DisabledColor,
      Colors_FadeDuration,
      Colors_HighlightedColor,
      Colors_NormalColor,
      Colors_PressedColor,
      Direction,
      HandleRect,
      Image,
      Interactable,
      Navigation_Mode,
      Navigation_SelectOnDown,
      Navigation_SelectOnLeft,
      Navigation_SelectOnRight,
      Navigation_SelectOnUp,
      NumberOfSteps,
      Size,
      SpriteState_DisabledSprite,
      SpriteState_HighlightedSprite,
      SpriteState_PressedSprite,
      TargetGraphic,
      Transition,
      Value,
    }

    [SerializeField]
    private Scrollbar _source;

    [SerializeField]
    private Variable _sourceVar;

    /// <summary>
    /// Unity serializes this enum as its integer value, so reordering or inserting members changes
    /// which property already saved actions read.
    /// </summary>
    [SerializeField]
    private Property _property;

    [SerializeField]
    private Variable _output;

    /// <summary>
    /// GetComponent returns null when the GameObject has no Scrollbar, leaving _source empty.
    /// </summary>
    protected override void OnReset ()
    {
      _source = gameObject.GetComponent<Scrollbar>();
    }

    public override void Setup() {
    }

    public override void Execute()
    {
      // The as cast turns any result that isn't a Scrollbar into null, so Execute returns without
      // writing.
      var source = _sourceVar.GetValueAsComponent (
        _source, typeof(Scrollbar)) as Scrollbar;

      if (source == null) {
        return;
      }

      // The SetValue overload is picked at compile time from each property's type: strings for
      // triggers, Colors for colour states, floats for the multiplier, fade, size and value, and
      // object references for the animator, image and sprites.
      switch (_property) {
        case Property.AnimationTriggers_DisabledTrigger:
          _output.SetValue (source.animationTriggers.disabledTrigger);
          break;

        case Property.AnimationTriggers_HighlightedTrigger:
          _output.SetValue (source.animationTriggers.highlightedTrigger);
          break;

        case Property.AnimationTriggers_NormalTrigger:
          _output.SetValue (source.animationTriggers.normalTrigger);
          break;

        case Property.AnimationTriggers_PressedTrigger:
          _output.SetValue (source.animationTriggers.pressedTrigger);
          break;

        case Property.Animator:
          _output.SetValue (source.animator);
          break;

        case Property.Colors_ColorMultiplier:
          _output.SetValue (source.colors.colorMultiplier);
          break;

        case Property.Colors_DisabledColor:
          _output.SetValue (source.colors.disabledColor);
          break;

        case Property.Colors_FadeDuration:
          _output.SetValue (source.colors.fadeDuration);
          break;

        case Property.Colors_HighlightedColor:
          _output.SetValue (source.colors.highlightedColor);
          break;

        case Property.Colors_NormalColor:
          _output.SetValue (source.colors.normalColor);
          break;

        case Property.Colors_PressedColor:
          _output.SetValue (source.colors.pressedColor);
          break;

        case Property.Direction:
          _output.SetValue (source.direction);
          break;

        case Property.HandleRect:
          _output.SetValue (source.handleRect);
          break;

        case Property.Image:
          // Selectable.image is the target graphic cast to Image, so this is null when that
          // graphic is another kind of Graphic.
          _output.SetValue (source.image);
          break;

        case Property.Interactable:
          _output.SetValue (source.interactable);
          break;

        case Property.Navigation_Mode:
          // The SelectOn targets below only steer navigation when this mode is Explicit, but they
          // are read whatever the mode.
          _output.SetValue (source.navigation.mode);
          break;

        case Property.Navigation_SelectOnDown:
          _output.SetValue (source.navigation.selectOnDown);
          break;

        case Property.Navigation_SelectOnLeft:
          _output.SetValue (source.navigation.selectOnLeft);
          break;

        case Property.Navigation_SelectOnRight:
          _output.SetValue (source.navigation.selectOnRight);
          break;

        case Property.Navigation_SelectOnUp:
          _output.SetValue (source.navigation.selectOnUp);
          break;

        case Property.NumberOfSteps:
          _output.SetValue (source.numberOfSteps);
          break;

        case Property.Size:
          _output.SetValue (source.size);
          break;

        case Property.SpriteState_DisabledSprite:
          _output.SetValue (source.spriteState.disabledSprite);
          break;

        case Property.SpriteState_HighlightedSprite:
          _output.SetValue (source.spriteState.highlightedSprite);
          break;

        case Property.SpriteState_PressedSprite:
          _output.SetValue (source.spriteState.pressedSprite);
          break;

        case Property.TargetGraphic:
          _output.SetValue (source.targetGraphic);
          break;

        case Property.Transition:
          _output.SetValue (source.transition);
          break;

        case Property.Value:
          // Value and Size lie in the 0 to 1 range; with NumberOfSteps above 1 the value snaps to
          // equal steps, e.g. 5 steps allow 0, 0.25, 0.5, 0.75 and 1.
          _output.SetValue (source.value);
          break;
      }
    }
  }
}
