/*
 * Reads one property of a UI InputField into the output variable, chosen by _property. OnReset
 * takes the InputField on the same GameObject as the inline source. Execute resolves the real one
 * through _sourceVar and stops when it is not an InputField. Besides the field's own settings, the
 * properties expose its editing state and the visual and navigation settings it inherits as a
 * selectable.
 */
using UnityEngine;
using UnityEngine.UI;

namespace GameFlow
{
	[Help("es","Lee una propiedad del componente Input Field especificado.")]
	[AddComponentMenu("")]
	[Help("en","Gets a property of the specified Input Field component.")]
	public class GetInputFieldProperty : Action, IExecutableInEditor
	{
		[SerializeField] private InputField _source = (InputField) Variable.NotSet;
		[SerializeField] private Variable _sourceVar = (Variable) Variable.NotSet;
		/// <summary>
		/// It is unset by default, so a new action reads the first enum member,
		/// AnimationTriggers_DisabledTrigger.
		/// </summary>
		[SerializeField] private Property _property;
		[SerializeField] private Variable _output = (Variable) Variable.NotSet;
		
		/// <summary>
		/// A name of the form Group_Member reads Member from the struct-valued property Group, such
		/// as colors or navigation. Unity saves the selection as the member's integer, so members
		/// should only be appended.
		/// </summary>
		public enum Property 
		{
			AnimationTriggers_DisabledTrigger,
			AnimationTriggers_HighlightedTrigger,
			AnimationTriggers_NormalTrigger,
			AnimationTriggers_PressedTrigger,
			Animator,
			AsteriskChar,
			CaretBlinkRate,
			CaretPosition,
			CharacterLimit,
			CharacterValidation,
			Colors_ColorMultiplier,
			Colors_DisabledColor,
			Colors_FadeDuration,
			Colors_HighlightedColor,
			Colors_NormalColor,
			Colors_PressedColor,
			ContentType,
			Image,
			InputType,
			Interactable,
			IsFocused,
			KeyboardType,
			LineType,
			MultiLine,
			Navigation_Mode,
			Navigation_SelectOnDown,
			Navigation_SelectOnLeft,
			Navigation_SelectOnRight,
			Navigation_SelectOnUp,
			Placeholder,
			SelectionAnchorPosition,
			SelectionColor,
			SelectionFocusPosition,
			ShouldHideMobileInput,
			SpriteState_DisabledSprite,
			SpriteState_HighlightedSprite,
			SpriteState_PressedSprite,
			TargetGraphic,
			Text,
			TextComponent,
			Transition,
			WasCanceled
		}

		protected override void OnReset ()
		{
			_source = gameObject.GetComponent<InputField>();
		}
		
		public override void Setup ()
		{
		}
		
		public override void Execute () 
		{
			InputField source = _sourceVar.GetValueAsComponent(_source, typeof(InputField)) as InputField;
			
			if (source == null) return;
			
			switch(_property)
			{
			case Property.AnimationTriggers_DisabledTrigger:
				// Animation trigger names are the strings sent to the animator when the selectable
				// changes state.
				_output.SetValue(source.animationTriggers.disabledTrigger);
				break;
				
			case Property.AnimationTriggers_HighlightedTrigger:
				_output.SetValue(source.animationTriggers.highlightedTrigger);
				break;
				
			case Property.AnimationTriggers_NormalTrigger:
				_output.SetValue(source.animationTriggers.normalTrigger);
				break;
				
			case Property.AnimationTriggers_PressedTrigger:
				_output.SetValue(source.animationTriggers.pressedTrigger);
				break;
				
            case Property.Animator:
				_output.SetValue(source.animator);
                break;
				
			case Property.AsteriskChar:
				// asteriskChar is a char; ToString turns it into a one-character string for the
				// output.
				_output.SetValue(source.asteriskChar.ToString());
				break;
				
			case Property.CaretBlinkRate:
				_output.SetValue(source.caretBlinkRate);
				break;
				
			case Property.CaretPosition:
				// Caret and selection positions are character indices into the text, and anchor
				// and focus are the two ends of the current selection.
				_output.SetValue(source.caretPosition);
				break;
				
			case Property.CharacterLimit:
				// A limit of 0 means the text length is unlimited.
				_output.SetValue(source.characterLimit);
				break;
				
			case Property.CharacterValidation:
				_output.SetValue(source.characterValidation);
				break;
				
			case Property.Colors_ColorMultiplier:
				// colors is a ColorBlock: colorMultiplier scales the transition colors, and
				// fadeDuration is their fade time in seconds.
				_output.SetValue(source.colors.colorMultiplier);
				break;
				
			case Property.Colors_DisabledColor:
				_output.SetValue(source.colors.disabledColor);
				break;
				
			case Property.Colors_FadeDuration:
				_output.SetValue(source.colors.fadeDuration);
				break;
				
			case Property.Colors_HighlightedColor:
				_output.SetValue(source.colors.highlightedColor);
				break;
				
			case Property.Colors_NormalColor:
				_output.SetValue(source.colors.normalColor);
				break;
				
			case Property.Colors_PressedColor:
				_output.SetValue(source.colors.pressedColor);
				break;
				
			case Property.ContentType:
				_output.SetValue(source.contentType);
				break;
				
            case Property.Image:
				// image is targetGraphic cast to Image, so it is null when the target graphic is
				// some other Graphic.
				_output.SetValue(source.image);
                break;
				
			case Property.InputType:
				_output.SetValue(source.inputType);
				break;
				
			case Property.Interactable:
				_output.SetValue(source.interactable);
				break;
				
			case Property.IsFocused:
				_output.SetValue(source.isFocused);
				break;
				
			case Property.KeyboardType:
				_output.SetValue(source.keyboardType);
				break;
				
			case Property.LineType:
				_output.SetValue(source.lineType);
				break;
				
			case Property.MultiLine:
				// multiLine is derived from lineType and is true for either multi-line mode.
				_output.SetValue(source.multiLine);
				break;
				
			case Property.Navigation_Mode:
				// The four SelectOn targets are the explicit neighbours, which navigation uses
				// when its mode is Explicit.
				_output.SetValue(source.navigation.mode);
				break;
				
			case Property.Navigation_SelectOnDown:
				_output.SetValue(source.navigation.selectOnDown);
				break;
				
			case Property.Navigation_SelectOnLeft:
				_output.SetValue(source.navigation.selectOnLeft);
				break;
				
			case Property.Navigation_SelectOnRight:
				_output.SetValue(source.navigation.selectOnRight);
				break;
				
			case Property.Navigation_SelectOnUp:
				_output.SetValue(source.navigation.selectOnUp);
				break;
				
			case Property.Placeholder:
				// placeholder is the Graphic shown while the text is empty.
				_output.SetValue(source.placeholder);
				break;
				
			case Property.SelectionAnchorPosition:
				_output.SetValue(source.selectionAnchorPosition);
				break;
				
			case Property.SelectionColor:
				_output.SetValue(source.selectionColor);
				break;
				
			case Property.SelectionFocusPosition:
				_output.SetValue(source.selectionFocusPosition);
				break;
				
			case Property.ShouldHideMobileInput:
				_output.SetValue(source.shouldHideMobileInput);
				break;
				
			case Property.SpriteState_DisabledSprite:
				// spriteState holds the sprites swapped in when the transition is SpriteSwap.
				_output.SetValue(source.spriteState.disabledSprite);
				break;
				
			case Property.SpriteState_HighlightedSprite:
				_output.SetValue(source.spriteState.highlightedSprite);
				break;
				
			case Property.SpriteState_PressedSprite:
				_output.SetValue(source.spriteState.pressedSprite);
				break;
				
			case Property.TargetGraphic:
				_output.SetValue(source.targetGraphic);
				break;
				
			case Property.Text:
				_output.SetValue(source.text);
				break;
				
			case Property.TextComponent:
				_output.SetValue(source.textComponent);
				break;
				
			case Property.Transition:
				_output.SetValue(source.transition);
				break;
				
			case Property.WasCanceled:
				// wasCanceled is true when the last edit ended with the user canceling it, for
				// example with Escape.
				_output.SetValue(source.wasCanceled);
				break;
			}
		}
	}
}
