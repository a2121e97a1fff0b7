/*
 * Reads one chosen setting or state of any selectable UI element and stores it in an output
 * variable. The element is the serialized _source as resolved through _sourceVar, _property picks
 * the value, OnReset fills _source from the same GameObject, and Execute does the read.
 */
using UnityEngine;
using UnityEngine.UI;

namespace GameFlow
{
  [Help("es", "Lee una propiedad del componente @UnityManual{Selectable} especificado.")]
  [Help("en", "Gets a property of the specified @UnityManual{Selectable} component.")]
  [AddComponentMenu("")]
  public class GetSelectableProperty :
    Action, IExecutableInEditor
  {
    /// <summary>
    /// These are the members shared by every Selectable, grouped by prefix into animationTriggers,
    /// colors, navigation and spriteState.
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
      Image,
      Interactable,
      Navigation_Mode,
      Navigation_SelectOnDown,
      Navigation_SelectOnLeft,
      Navigation_SelectOnRight,
      Navigation_SelectOnUp,
      SpriteState_DisabledSprite,
      SpriteState_HighlightedSprite,
      SpriteState_PressedSprite,
      TargetGraphic,
      Transition,
    }

    [SerializeField]
    private Selectable _source;

    [SerializeField]
    private Variable _sourceVar;

    /// <summary>
    /// Stored as the enum's integer value, so changing member order changes which property saved
    /// actions read.
    /// </summary>
    [SerializeField]
    private Property _property;

    [SerializeField]
    private Variable _output;

    /// <summary>
    /// GetComponent&lt;Selectable&gt; also matches derived components such as Button, Toggle,
    /// Slider or Scrollbar, picking the first one found.
    /// </summary>
    protected override void OnReset ()
    {
      _source = gameObject.GetComponent<Selectable>();
    }

    public override void Setup() {
    }

    public override void Execute()
    {
      // Any result that isn't a Selectable becomes null through the as cast, and Execute then
      // writes nothing.
      var source = _sourceVar.GetValueAsComponent (
        _source, typeof(Selectable)) as Selectable;

      if (source == null) {
        return;
      }

      // Each case calls the SetValue overload fitting that property's type, so the output receives
      // a string, Color, float, bool, enum or object reference.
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

        case Property.Image:
          // Null when the target graphic is not an Image, since Selectable.image casts it.
          _output.SetValue (source.image);
          break;

        case Property.Interactable:
          _output.SetValue (source.interactable);
          break;

        case Property.Navigation_Mode:
          // The SelectOn entries only take effect when this mode is Explicit.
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
      }
    }
  }
}
