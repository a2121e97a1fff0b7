/*
 * Changes one setting of a UI Selectable each time Execute runs, chosen by the serialized
 * _property. The Selectable is resolved from _targetVar against the _target reference, which
 * OnReset fills from the same game object. The new value is resolved from _valueVar against the
 * fixed field that belongs to the chosen property. Simple settings are assigned directly, while
 * the colour, navigation and sprite-state groups are copied from the Selectable, edited in one
 * field and assigned back as a whole. Setup does nothing, so Execute depends only on the
 * serialized fields.
 */
using UnityEngine;
using UnityEngine.UI;

namespace GameFlow
{
	/// <summary>
	/// Action that allows setting textual, graphics andvisual properties on objects derived from a Selectable, according to the UnityEngine.UI specification.
	/// <seealso cref="SetRigidbodyProperty"/>
	/// <seealso cref="SetCameraProperty"/>
	/// <seealso cref="SetBoxColliderProperty"/>
	/// <seealso cref="SetSphereColliderProperty"/>
	/// <seealso cref="SetCapsuleColliderProperty"/>
	/// <seealso cref="SetMeshColliderProperty"/>
	/// <seealso cref="SetJointProperty"/>
	/// <seealso cref="SetSkinnedMeshRendererProperty"/>
	/// <seealso cref="SetMeshFilterProperty"/>
	/// <seealso cref="SetMeshRendererProperty"/>
	/// <seealso cref="SetSkyboxProperty"/>
	/// <seealso cref="SetWheelColliderProperty"/>
	/// </summary>
	[AddComponentMenu("")]
	public class SetSelectableProperty : Action, IExecutableInEditor
	{
		/// <summary>
		/// Each member selects one switch case in Execute, and the prefix before the underscore
		/// names the grouped block that holds the field. Unity stores the chosen member by its
		/// integer value, so inserting or reordering members changes what already saved actions
		/// select.
		/// </summary>
		public enum Property {
			AnimationTriggers_DisabledTrigger,
			AnimationTriggers_HighlightedTrigger,
			AnimationTriggers_NormalTrigger,
			AnimationTriggers_PressedTrigger,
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
		
		[SerializeField] protected Selectable _target;
		[SerializeField] protected Variable _targetVar;
		
		/// <summary>
		/// Execute reads only the fixed value field that matches this member, and it ignores the
		/// other value fields.
		/// </summary>
		[SerializeField] protected SetSelectableProperty.Property _property;
		
		[SerializeField] protected string _disabledTriggerValue;
		[SerializeField] protected string _highlightedTriggerValue;
		[SerializeField] protected string _normalTriggerValue;
		[SerializeField] protected string _pressedTriggerValue;
		[SerializeField] protected float _colorMultiplierValue;
		[SerializeField] protected Color _disabledColorValue;
		[SerializeField] protected float _fadeDurationValue;
		[SerializeField] protected Color _highlightedColorValue;
		[SerializeField] protected Color _normalColorValue;
		[SerializeField] protected Color _pressedColorValue;
		
		/// <summary>
		/// This is a scratch copy of the Selectable's colour block and is not serialized. Each
		/// colour case overwrites it with the asset's current block before editing, so nothing
		/// carries over between runs.
		/// </summary>
		protected ColorBlock colors = new ColorBlock();
		[SerializeField] protected Image _imageValue;
		[SerializeField] protected bool _interactableValue;
		[SerializeField] protected Navigation.Mode _navigationModeValue;
		[SerializeField] protected Selectable _selectOnDownValue;
		[SerializeField] protected Selectable _selectOnLeftValue;
		[SerializeField] protected Selectable _selectOnRightValue;
		[SerializeField] protected Selectable _selectOnUpValue;
		/// <summary>
		/// This is scratch storage for the navigation cases, refilled from the asset each time, the
		/// same as the colour block.
		/// </summary>
		protected Navigation navigation = new Navigation();
		[SerializeField] protected Sprite _disabledSpriteValue;
		[SerializeField] protected Sprite _highlightedSpriteValue;
		[SerializeField] protected Sprite _pressedSpriteValue;
		/// <summary>
		/// This is scratch storage for the sprite cases, refilled from the asset each time.
		/// </summary>
		protected SpriteState spriteState = new SpriteState();
		[SerializeField] protected Graphic _targetGraphicValue;
		[SerializeField] protected Selectable.Transition _transitionValue;
		
		[SerializeField] protected Variable _valueVar;

		/// <summary>
		/// Resets the Action.
		/// </summary>
		protected override void OnReset()
		{
			// GetComponent returns null when the game object has no Selectable, which leaves
			// _target empty.
			_target = gameObject.GetComponent<Selectable>();
		}
		
		/// <summary>
		/// Sets up this Action.
		/// </summary>
		public override void Setup()
		{
		}
		
		/// <summary>
		/// Executes this Action.
		/// </summary>
		public override void Execute()
		{
			// The result is narrowed with as, so a resolved object that is not a Selectable counts
			// as null, and Execute stops without changing anything.
			Selectable asset = _targetVar.GetValueAsComponent(_target, typeof(Selectable)) as Selectable;
			if (asset == null) {
				return;
			}
			
			switch (_property) {
				case Property.AnimationTriggers_DisabledTrigger:
					asset.animationTriggers.disabledTrigger = _valueVar.GetValue(_disabledTriggerValue);
					break;
				case Property.AnimationTriggers_HighlightedTrigger:
					asset.animationTriggers.highlightedTrigger = _valueVar.GetValue(_highlightedTriggerValue);
					break;
				case Property.AnimationTriggers_NormalTrigger:
					asset.animationTriggers.normalTrigger = _valueVar.GetValue(_normalTriggerValue);
					break;
				case Property.AnimationTriggers_PressedTrigger:
					asset.animationTriggers.pressedTrigger = _valueVar.GetValue(_pressedTriggerValue);
					break;
				case Property.Colors_ColorMultiplier:
					// ColorBlock is a struct, so asset.colors returns a copy. Setting a field
					// directly on the property result would not compile, so one field is changed
					// on the copy and the whole block is assigned back. Example: if fadeDuration
					// is 0.1 and only normalColor is set, fadeDuration stays 0.1 because it was
					// copied from the asset.
					colors = new ColorBlock();
					colors = asset.colors;
					colors.colorMultiplier = _valueVar.GetValue(_colorMultiplierValue);
					asset.colors = colors;
					break;
				case Property.Colors_DisabledColor:
					colors = new ColorBlock();
					colors = asset.colors;
					colors.disabledColor = _valueVar.GetValue(_disabledColorValue);
					asset.colors = colors;
					break;
				case Property.Colors_FadeDuration:
					colors = new ColorBlock();
					colors = asset.colors;
					colors.fadeDuration = _valueVar.GetValue(_fadeDurationValue);
					asset.colors = colors;
					break;
				case Property.Colors_HighlightedColor:
					colors = new ColorBlock();
					colors = asset.colors;
					colors.highlightedColor = _valueVar.GetValue(_highlightedColorValue);
					asset.colors = colors;
					break;
				case Property.Colors_NormalColor:
					colors = new ColorBlock();
					colors = asset.colors;
					colors.normalColor = _valueVar.GetValue(_normalColorValue);
					asset.colors = colors;
					break;
				case Property.Colors_PressedColor:
					colors = new ColorBlock();
					colors = asset.colors;
					colors.pressedColor = _valueVar.GetValue(_pressedColorValue);
					asset.colors = colors;
					break;
				case Property.Image:
					// The component lookup matches the one used for the target. A result that is
					// not an Image becomes null and clears the property.
					asset.image = _valueVar.GetValueAsComponent(_imageValue, typeof(Image)) as Image;
					break;
				case Property.Interactable:
					asset.interactable = _valueVar.GetValue(_interactableValue);
					break;
				case Property.Navigation_Mode:
					// Navigation is also a struct, handled by copy, edit and write-back. This
					// keeps the mode and the other three neighbours unchanged.
					navigation = new Navigation();
					navigation = asset.navigation;
					// Enum settings go through the System.Enum overload of GetValue and are then
					// unboxed back. If the variable holds a boxed value of a different enum type,
					// the cast throws InvalidCastException.
					navigation.mode = (Navigation.Mode)_valueVar.GetValue((System.Enum)_navigationModeValue);
					asset.navigation = navigation;
					break;
				case Property.Navigation_SelectOnDown:
					navigation = new Navigation();
					navigation = asset.navigation;
					// The cast to Object selects the Object overload. If the result is not a
					// Selectable, as turns it into null, which clears that neighbour.
					navigation.selectOnDown = _valueVar.GetValue((Object)_selectOnDownValue) as Selectable;
					asset.navigation = navigation;
					break;
				case Property.Navigation_SelectOnLeft:
					navigation = new Navigation();
					navigation = asset.navigation;
					navigation.selectOnLeft = _valueVar.GetValue((Object)_selectOnLeftValue) as Selectable;
					asset.navigation = navigation;
					break;
				case Property.Navigation_SelectOnRight:
					navigation = new Navigation();
					navigation = asset.navigation;
					navigation.selectOnRight = _valueVar.GetValue((Object)_selectOnRightValue) as Selectable;
					asset.navigation = navigation;
					break;
				case Property.Navigation_SelectOnUp:
					navigation = new Navigation();
					navigation = asset.navigation;
					navigation.selectOnUp = _valueVar.GetValue((Object)_selectOnUpValue) as Selectable;
					asset.navigation = navigation;
					break;
				case Property.SpriteState_DisabledSprite:
					// The sprite state uses the same copy, edit and write-back steps, so the other
					// two sprites keep their values.
					spriteState = new SpriteState();
					spriteState = asset.spriteState;
					spriteState.disabledSprite = _valueVar.GetValue((Object)_disabledSpriteValue) as Sprite;
					asset.spriteState = spriteState;
					break;
				case Property.SpriteState_HighlightedSprite:
					spriteState = new SpriteState();
					spriteState = asset.spriteState;
					spriteState.highlightedSprite = _valueVar.GetValue((Object)_highlightedSpriteValue) as Sprite;
					asset.spriteState = spriteState;
					break;
				case Property.SpriteState_PressedSprite:
					spriteState = new SpriteState();
					spriteState = asset.spriteState;
					spriteState.pressedSprite = _valueVar.GetValue((Object)_pressedSpriteValue) as Sprite;
					asset.spriteState = spriteState;
					break;
				case Property.TargetGraphic:
					// The lookup is the same component lookup used for the target. Any result that
					// is not a Graphic is assigned as null.
					asset.targetGraphic = _valueVar.GetValueAsComponent(_targetGraphicValue, typeof(Graphic)) as Graphic;
					break;
				case Property.Transition:
					// The value is unboxed from System.Enum into Selectable.Transition, so a
					// different enum type in the variable throws.
					asset.transition = (Selectable.Transition)_valueVar.GetValue((System.Enum)_transitionValue);
					break;
			}
		}
	}
}
