/*
 * Reads one setting of a UI Button into an output variable, including members nested inside its
 * animation triggers, color block, navigation and sprite state. OnReset seeds _source from the
 * same GameObject. Execute resolves the button through _sourceVar, with _source passed along, and
 * returns without writing when none results. Each switch case then walks at most one level into
 * the button, so Colors_NormalColor becomes target.colors.normalColor.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using GameFlow;

namespace GameFlow
{
    [Help("es", "Lee una propiedad del componente @UnityManual{Button} especificado.")]
    [Help("en", "Gets a property of the specified @UnityManual{Button} component.")]
    [AddComponentMenu("")]
    public class GetButtonProperty : Action, IExecutableInEditor
    {
		/// <summary>
		/// A member with an underscore names a group and a field within it. Unity serializes the
		/// selection as an integer, so new members go at the end to keep saved actions pointing at
		/// the same setting.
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
			Transition
		}

		[SerializeField]
		private Button _source;

		[SerializeField]
		private Variable _sourceVar;
		
		[SerializeField]
		private Property _property;

		[SerializeField]
		private Variable _output;

		protected override void OnReset()
		{
			_source = gameObject.GetComponent< Button >();
		}

		public override void Setup()
		{

		}

		public override void Execute()
		{
			Button target = _sourceVar.GetValueAsComponent( _source, typeof( Button ) ) as Button;
			if( target == null ) return;

			switch( _property )
			{
				// The four trigger cases store the animator trigger names, which are strings.
				case Property.AnimationTriggers_DisabledTrigger:
					_output.SetValue( target.animationTriggers.disabledTrigger );
					break;

				case Property.AnimationTriggers_HighlightedTrigger:
					_output.SetValue( target.animationTriggers.highlightedTrigger );
					break;

				case Property.AnimationTriggers_NormalTrigger:
					_output.SetValue( target.animationTriggers.normalTrigger );
					break;

				case Property.AnimationTriggers_PressedTrigger:
					_output.SetValue( target.animationTriggers.pressedTrigger );
					break;

				case Property.Animator:
					_output.SetValue( target.animator );
					break;

				// colors returns a ColorBlock struct by value, so each of these cases reads one
				// field of a fresh copy. colorMultiplier and fadeDuration are floats, and the
				// other fields are Color values.
				case Property.Colors_ColorMultiplier:
					_output.SetValue( target.colors.colorMultiplier );
					break;

				case Property.Colors_DisabledColor:
					_output.SetValue( target.colors.disabledColor );
					break;

				case Property.Colors_FadeDuration:
					_output.SetValue( target.colors.fadeDuration );
					break;

				case Property.Colors_HighlightedColor:
					_output.SetValue( target.colors.highlightedColor );
					break;

				case Property.Colors_NormalColor:
					_output.SetValue( target.colors.normalColor );
					break;

				case Property.Colors_PressedColor:
					_output.SetValue( target.colors.pressedColor );
					break;

				case Property.Image:
					_output.SetValue( target.image );
					break;

				case Property.Interactable:
					_output.SetValue( target.interactable );
					break;

				// navigation is also a struct copy. mode stores a Navigation.Mode enum, and the
				// four selectOn cases store Selectable references that may be null.
				case Property.Navigation_Mode:
					_output.SetValue( target.navigation.mode );
					break;

				case Property.Navigation_SelectOnDown:
					_output.SetValue( target.navigation.selectOnDown );
					break;

				case Property.Navigation_SelectOnLeft:
					_output.SetValue( target.navigation.selectOnLeft );
					break;

				case Property.Navigation_SelectOnRight:
					_output.SetValue( target.navigation.selectOnRight );
					break;

				case Property.Navigation_SelectOnUp:
					_output.SetValue( target.navigation.selectOnUp );
					break;

				// spriteState fields are Sprite references, which are null when no sprite is set
				// for that state.
				case Property.SpriteState_DisabledSprite:
					_output.SetValue( target.spriteState.disabledSprite );
					break;

				case Property.SpriteState_HighlightedSprite:
					_output.SetValue( target.spriteState.highlightedSprite );
					break;

				case Property.SpriteState_PressedSprite:
					_output.SetValue( target.spriteState.pressedSprite );
					break;

				case Property.TargetGraphic:
					_output.SetValue( target.targetGraphic );
					break;

				case Property.Transition:
					_output.SetValue( target.transition );
					break;
			}
		}
	}
}
