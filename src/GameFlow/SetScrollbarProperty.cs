/*
 * Sets one chosen property of a UI Scrollbar, selected by the serialized Property enum. Each enum
 * member has its own serialized fallback field. Execute reads the new value through the single
 * _valueVar, passing the fallback that matches the chosen member, and the target itself can also
 * come from _targetVar. Settings that live inside the ColorBlock, Navigation and SpriteState
 * structs are changed by copying the struct, editing one field and assigning the copy back.
 * OnReset fills the target with the Scrollbar on the same GameObject.
 */
using UnityEngine;
using UnityEngine.UI;

namespace GameFlow
{
    /// <summary>
    /// An empty menu path keeps this component out of Unity's Add Component menu.
    /// </summary>
    [AddComponentMenu("")]
    [Help("en", "Modifies the value of a property of the specified Scrollbar component.")]
    [Help("es", "Modifica el valor de una propiedad del componente Scrollbar especificado.")]
    public class SetScrollbarProperty : Action, IExecutableInEditor
    {
        ///////////////////////////////////////////////////////////////////////////
        #region Variables

        [SerializeField] Scrollbar _target;
        [SerializeField] Variable _targetVar;
        public Scrollbar target {
            // The as cast yields null when the variable resolves to something that is not a
            // Scrollbar, and Execute then does nothing.
            get { return _targetVar.GetValueAsComponent(_target, typeof(Scrollbar)) as Scrollbar; }
        }

        /// <summary>
        /// Zero is the first member, AnimationTriggers_DisabledTrigger; Unity stores enums by their
        /// integer value, so reordering or inserting Property members changes what saved components
        /// select.
        /// </summary>
        [SerializeField] Property _property = 0;
        /// <summary>
        /// One fallback field exists per Property member; Execute reads only the one that matches
        /// _property, and the rest keep whatever was last set on them.
        /// </summary>
        [SerializeField] string _disabledTriggerValue;
        [SerializeField] string _highlightedTriggerValue;
        [SerializeField] string _normalTriggerValue;
        [SerializeField] string _pressedTriggerValue;
        [SerializeField] float _colorMultiplierValue;
        [SerializeField] Color _disabledColorValue;
        [SerializeField] float _fadeDurationValue;
        [SerializeField] Color _highlightedColorValue;
        [SerializeField] Color _normalColorValue;
        [SerializeField] Color _pressedColorValue;
        /// <summary>
        /// colors, navigation and spriteState are private without SerializeField, so they are not
        /// saved; they only hold the working copy of a struct inside a single Execute case.
        /// </summary>
        ColorBlock colors;
        [SerializeField] Scrollbar.Direction _directionValue;
        [SerializeField] RectTransform _handleRectValue;
        [SerializeField] Image _imageValue;
        [SerializeField] bool _interactableValue;
        [SerializeField] Navigation.Mode _navigationModeValue;
        [SerializeField] Selectable _selectOnDownValue;
        [SerializeField] Selectable _selectOnLeftValue;
        [SerializeField] Selectable _selectOnRightValue;
        [SerializeField] Selectable _selectOnUpValue;
        Navigation navigation;
        [SerializeField] int _numberOfStepsValue;
        [SerializeField] float _sizeValue;
        [SerializeField] Sprite _disabledSpriteValue;
        [SerializeField] Sprite _highlightedSpriteValue;
        [SerializeField] Sprite _pressedSpriteValue;
        SpriteState spriteState;
        [SerializeField] Graphic _targetGraphicValue;
        [SerializeField] Selectable.Transition _transitionValue;
        [SerializeField] float _valueValue;
        /// <summary>
        /// This one variable serves every property, and each case calls a different GetValue
        /// overload, so its content has to suit the type of the property currently chosen.
        /// </summary>
        [SerializeField] Variable _valueVar;

        #endregion Variables
        ///////////////////////////////////////////////////////////////////////////
        #region Methods

        protected override void OnReset()
        {
            // Unity calls OnReset-style setup when the component is reset, so a Scrollbar on the
            // same GameObject becomes the default target; without one, _target is null.
            _target = gameObject.GetComponent<Scrollbar>();
        }

        /// <summary>
        /// Nothing is prepared ahead of time; all reads and writes happen in Execute.
        /// </summary>
        public override void Setup()
        {
        }

        public override void Execute()
        {
            // The target getter is evaluated once and kept in t, so every case below writes to the
            // same Scrollbar.
            var t = target;
            if (t == null)
                return;

            switch (_property) {
                case Property.AnimationTriggers_DisabledTrigger:
                // AnimationTriggers is a class, so setting its field through t.animationTriggers
                // changes the Scrollbar's own triggers without reassigning them.
                t.animationTriggers.disabledTrigger = _valueVar.GetValue(_disabledTriggerValue);
                break;
                case Property.AnimationTriggers_HighlightedTrigger:
                t.animationTriggers.highlightedTrigger = _valueVar.GetValue(_highlightedTriggerValue);
                break;
                case Property.AnimationTriggers_NormalTrigger:
                t.animationTriggers.normalTrigger = _valueVar.GetValue(_normalTriggerValue);
                break;
                case Property.AnimationTriggers_PressedTrigger:
                t.animationTriggers.pressedTrigger = _valueVar.GetValue(_pressedTriggerValue);
                break;
                case Property.Colors_ColorMultiplier:
                // The new ColorBlock is replaced at once by t.colors. ColorBlock is a struct
                // returned by value, so one field is changed on the copy and the whole block is
                // assigned back; editing t.colors.colorMultiplier directly does not compile.
                colors = new ColorBlock();
                colors = t.colors;
                colors.colorMultiplier = _valueVar.GetValue(_colorMultiplierValue);
                t.colors = colors;
                break;
                case Property.Colors_DisabledColor:
                colors = new ColorBlock();
                colors = t.colors;
                colors.disabledColor = _valueVar.GetValue(_disabledColorValue);
                t.colors = colors;
                break;
                case Property.Colors_FadeDuration:
                colors = new ColorBlock();
                colors = t.colors;
                colors.fadeDuration = _valueVar.GetValue(_fadeDurationValue);
                t.colors = colors;
                break;
                case Property.Colors_HighlightedColor:
                colors = new ColorBlock();
                colors = t.colors;
                colors.highlightedColor = _valueVar.GetValue(_highlightedColorValue);
                t.colors = colors;
                break;
                case Property.Colors_NormalColor:
                colors = new ColorBlock();
                colors = t.colors;
                colors.normalColor = _valueVar.GetValue(_normalColorValue);
                t.colors = colors;
                break;
                case Property.Colors_PressedColor:
                colors = new ColorBlock();
                colors = t.colors;
                colors.pressedColor = _valueVar.GetValue(_pressedColorValue);
                t.colors = colors;
                break;
                case Property.Direction:
                // The fallback is boxed as System.Enum for _valueVar and cast back, so the
                // variable must yield a Scrollbar.Direction value.
                t.direction = (Scrollbar.Direction)_valueVar.GetValue((System.Enum)_directionValue);
                break;
                case Property.HandleRect:
                // If the resolved value is not a RectTransform, the as cast gives null and
                // handleRect is set to null.
                t.handleRect = _valueVar.GetValueAsComponent(_handleRectValue, typeof(RectTransform)) as RectTransform;
                break;
                case Property.Image:
                t.image = _valueVar.GetValueAsComponent(_imageValue, typeof(Image)) as Image;
                break;
                case Property.Interactable:
                t.interactable = _valueVar.GetValue(_interactableValue);
                break;
                case Property.Navigation_Mode:
                // Navigation is a struct as well, so it follows the same copy, edit and
                // assign-back steps as colors.
                navigation = new Navigation();
                navigation = t.navigation;
                navigation.mode = (Navigation.Mode)_valueVar.GetValue((System.Enum)_navigationModeValue);
                t.navigation = navigation;
                break;
                case Property.Navigation_SelectOnDown:
                navigation = new Navigation();
                navigation = t.navigation;
                // The cast to Object picks the UnityEngine.Object overload of GetValue; a result
                // that is not a Selectable becomes null and removes the link for that direction.
                navigation.selectOnDown = _valueVar.GetValue((Object)_selectOnDownValue) as Selectable;
                t.navigation = navigation;
                break;
                case Property.Navigation_SelectOnLeft:
                navigation = new Navigation();
                navigation = t.navigation;
                navigation.selectOnLeft = _valueVar.GetValue((Object)_selectOnLeftValue) as Selectable;
                t.navigation = navigation;
                break;
                case Property.Navigation_SelectOnRight:
                navigation = new Navigation();
                navigation = t.navigation;
                navigation.selectOnRight = _valueVar.GetValue((Object)_selectOnRightValue) as Selectable;
                t.navigation = navigation;
                break;
                case Property.Navigation_SelectOnUp:
                navigation = new Navigation();
                navigation = t.navigation;
                navigation.selectOnUp = _valueVar.GetValue((Object)_selectOnUpValue) as Selectable;
                t.navigation = navigation;
                break;
                case Property.NumberOfSteps:
                // The int overload is used here, so _valueVar must supply an integer for the step
                // count.
                t.numberOfSteps = _valueVar.GetValue(_numberOfStepsValue);
                break;
                case Property.Size:
                t.size = _valueVar.GetValue(_sizeValue);
                break;
                case Property.SpriteState_DisabledSprite:
                // SpriteState is a struct, edited through a copy that is then reassigned, like
                // colors and navigation.
                spriteState = new SpriteState();
                spriteState = t.spriteState;
                spriteState.disabledSprite = _valueVar.GetValue((Object)_disabledSpriteValue) as Sprite;
                t.spriteState = spriteState;
                break;
                case Property.SpriteState_HighlightedSprite:
                spriteState = new SpriteState();
                spriteState = t.spriteState;
                spriteState.highlightedSprite = _valueVar.GetValue((Object)_highlightedSpriteValue) as Sprite;
                t.spriteState = spriteState;
                break;
                case Property.SpriteState_PressedSprite:
                spriteState = new SpriteState();
                spriteState = t.spriteState;
                spriteState.pressedSprite = _valueVar.GetValue((Object)_pressedSpriteValue) as Sprite;
                t.spriteState = spriteState;
                break;
                case Property.TargetGraphic:
                // A resolved value that is not a Graphic becomes null through the as cast and
                // clears targetGraphic.
                t.targetGraphic = _valueVar.GetValueAsComponent(_targetGraphicValue, typeof(Graphic)) as Graphic;
                break;
                case Property.Transition:
                t.transition = (Selectable.Transition)_valueVar.GetValue((System.Enum)_transitionValue);
                break;
                case Property.Value:
                t.value = _valueVar.GetValue(_valueValue);
                break;
            }
        }

        #endregion Methods
        ///////////////////////////////////////////////////////////////////////////
        #region Enums

        public enum Property
        {
            AnimationTriggers_DisabledTrigger,
            AnimationTriggers_HighlightedTrigger,
            AnimationTriggers_NormalTrigger,
            AnimationTriggers_PressedTrigger,
            /// <summary>
            /// Members with a prefix name one field inside the Scrollbar member of that name, and
            /// Execute changes just that field while keeping the others.
            /// </summary>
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

        #endregion Enums
    }
}
