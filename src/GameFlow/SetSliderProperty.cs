/*
 * Changes one chosen setting of a UI Slider when the action runs. The slider comes from the target
 * property, which asks _targetVar for a Slider component and passes the serialized _target along
 * with it; OnReset fills _target with the Slider on the same GameObject. Execute switches on
 * _property and reads exactly one of the many serialized value fields. It hands that field to
 * _valueVar.GetValue or GetValueAsComponent, so the value can come from a variable or from the
 * fixed setting. Settings that Unity groups in structs (colors, navigation, sprite state) are
 * copied out, changed and written back through three scratch fields.
 */
using UnityEngine;
using UnityEngine.UI;

namespace GameFlow
{
    [Help("en", "Modifies the value of a property of the specified Slider component.")]
    [Help("es", "Modifica el valor de una propiedad del componente Slider especificado.")]
    [AddComponentMenu("")]
    public class SetSliderProperty : Action, IExecutableInEditor
    {
        /// <summary>
        /// Selects which slider setting Execute changes; every member has its own case and its own
        /// serialized value field, and a prefix such as Colors_ or Navigation_ marks a setting that
        /// lives inside a grouped struct or object on the slider. Unity saves _property as the
        /// member's integer, so inserting or reordering members changes which setting existing
        /// actions pick.
        /// </summary>
        public enum Property
        {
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
            Direction,
            FillRect,
            HandleRect,
            Image,
            Interactable,
            MaxValue,
            MinValue,
            Navigation_Mode,
            Navigation_SelectOnDown,
            Navigation_SelectOnLeft,
            Navigation_SelectOnRight,
            Navigation_SelectOnUp,
            NormalizedValue,
            SpriteState_DisabledSprite,
            SpriteState_HighlightedSprite,
            SpriteState_PressedSprite,
            TargetGraphic,
            Transition,
            Value,
            WholeNumbers,
        }

        /// <summary>
        /// Slider handed to GetValueAsComponent together with _targetVar by the target property;
        /// OnReset presets it.
        /// </summary>
        [SerializeField]
        Slider _target;

        [SerializeField]
        Variable _targetVar;

        [SerializeField]
        Property _property;

        [SerializeField]
        string _disabledTriggerValue;

        [SerializeField]
        string _highlightedTriggerValue;

        [SerializeField]
        string _normalTriggerValue;

        [SerializeField]
        string _pressedTriggerValue;

        [SerializeField]
        float _colorMultiplierValue;

        [SerializeField]
        Color _disabledColorValue;

        [SerializeField]
        float _fadeDurationValue;

        [SerializeField]
        Color _highlightedColorValue;

        [SerializeField]
        Color _normalColorValue;

        [SerializeField]
        Color _pressedColorValue;

        /// <summary>
        /// Scratch copy for the Colors_ cases. ColorBlock is a struct, so changing a field of the
        /// value returned by target.colors would not reach the slider; the copy is edited here and
        /// assigned back. It is private and has no SerializeField, so Unity does not save it.
        /// </summary>
        ColorBlock colors;

        [SerializeField]
        Slider.Direction _directionValue;

        [SerializeField]
        RectTransform _fillRectValue;

        [SerializeField]
        RectTransform _handleRectValue;

        [SerializeField]
        Image _imageValue;

        [SerializeField]
        bool _interactableValue;

        /// <summary>
        /// Defaults to 1, so a fresh action keeps the usual 0 to 1 slider range unless changed.
        /// </summary>
        [SerializeField]
        float _maxValueValue = 1;

        [SerializeField]
        float _minValueValue;

        [SerializeField]
        Navigation.Mode _navigationModeValue;

        [SerializeField]
        Selectable _selectOnDownValue;

        [SerializeField]
        Selectable _selectOnLeftValue;

        [SerializeField]
        Selectable _selectOnRightValue;

        [SerializeField]
        Selectable _selectOnUpValue;

        /// <summary>
        /// Scratch copy for the Navigation_ cases, edited and assigned back because Navigation is a
        /// struct; not saved by Unity.
        /// </summary>
        Navigation navigation;

        [SerializeField]
        float _normalizedValueValue;

        [SerializeField]
        Sprite _disabledSpriteValue;

        [SerializeField]
        Sprite _highlightedSpriteValue;

        [SerializeField]
        Sprite _pressedSpriteValue;

        /// <summary>
        /// Scratch copy for the SpriteState_ cases, handled the same way because SpriteState is a
        /// struct; not saved by Unity.
        /// </summary>
        SpriteState spriteState;

        [SerializeField]
        Graphic _targetGraphicValue;

        [SerializeField]
        Selectable.Transition _transitionValue;

        [SerializeField]
        float _valueValue = 1;

        [SerializeField]
        bool _wholeNumbersValue;

        /// <summary>
        /// One variable serves every case: whatever property is selected, its value is read through
        /// _valueVar with the matching fixed field passed in.
        /// </summary>
        [SerializeField]
        Variable _valueVar;

        /// <summary>
        /// Resolved on every access rather than cached, so a change to _targetVar between runs is
        /// picked up; the as cast yields null when the result is not a Slider.
        /// </summary>
        public Slider target => _targetVar.GetValueAsComponent(_target, typeof(Slider)) as Slider;

        /// <summary>
        /// Preselects the Slider on the same GameObject; GetComponent gives null if there is none.
        /// </summary>
        protected override void OnReset()
        {
            _target = gameObject.GetComponent<Slider>();
        }

        public override void Setup()
        {
            // Nothing to setup.
        }

        /// <summary>
        /// Resolves the target once into a local, then applies the value for _property; when no
        /// slider is found it returns without changing anything.
        /// </summary>
        public override void Execute()
        {
            var target = this.target;
            if (target == null)
                return;

            switch (_property)
            {
                // AnimationTriggers is a class, so the trigger name is written straight into the
                // object the slider holds, with no copy and write-back.
                case Property.AnimationTriggers_DisabledTrigger:
                    target.animationTriggers.disabledTrigger = _valueVar.GetValue(_disabledTriggerValue);
                    break;

                case Property.AnimationTriggers_HighlightedTrigger:
                    target.animationTriggers.highlightedTrigger = _valueVar.GetValue(_highlightedTriggerValue);
                    break;

                case Property.AnimationTriggers_NormalTrigger:
                    target.animationTriggers.normalTrigger = _valueVar.GetValue(_normalTriggerValue);
                    break;

                case Property.AnimationTriggers_PressedTrigger:
                    target.animationTriggers.pressedTrigger = _valueVar.GetValue(_pressedTriggerValue);
                    break;

                // Read, modify, write back: starting from the slider's current ColorBlock keeps
                // the other colors and the fade duration as they are, and only assigning the whole
                // block makes the slider see the change.
                case Property.Colors_ColorMultiplier:
                    colors = new ColorBlock();
                    colors = target.colors;
                    colors.colorMultiplier = _valueVar.GetValue(_colorMultiplierValue);
                    target.colors = colors;
                    break;

                case Property.Colors_DisabledColor:
                    colors = new ColorBlock();
                    colors = target.colors;
                    colors.disabledColor = _valueVar.GetValue(_disabledColorValue);
                    target.colors = colors;
                    break;

                case Property.Colors_FadeDuration:
                    colors = new ColorBlock();
                    colors = target.colors;
                    colors.fadeDuration = _valueVar.GetValue(_fadeDurationValue);
                    target.colors = colors;
                    break;

                case Property.Colors_HighlightedColor:
                    colors = new ColorBlock();
                    colors = target.colors;
                    colors.highlightedColor = _valueVar.GetValue(_highlightedColorValue);
                    target.colors = colors;
                    break;

                case Property.Colors_NormalColor:
                    colors = new ColorBlock();
                    colors = target.colors;
                    colors.normalColor = _valueVar.GetValue(_normalColorValue);
                    target.colors = colors;
                    break;

                case Property.Colors_PressedColor:
                    colors = new ColorBlock();
                    colors = target.colors;
                    colors.pressedColor = _valueVar.GetValue(_pressedColorValue);
                    target.colors = colors;
                    break;

                // GetValue is given the enum field and its result is cast back to
                // Slider.Direction; Navigation_Mode and Transition follow the same pattern.
                case Property.Direction:
                    target.direction = (Slider.Direction)_valueVar.GetValue(_directionValue);
                    break;

                // Component-typed settings go through GetValueAsComponent with the expected type;
                // the as cast turns a result of any other type into null, which then clears the
                // slider's reference.
                case Property.FillRect:
                    target.fillRect = _valueVar.GetValueAsComponent(_fillRectValue, typeof(RectTransform)) as RectTransform;
                    break;

                case Property.HandleRect:
                    target.handleRect = _valueVar.GetValueAsComponent(_handleRectValue, typeof(RectTransform)) as RectTransform;
                    break;

                case Property.Image:
                    target.image = _valueVar.GetValueAsComponent(_imageValue, typeof(Image)) as Image;
                    break;

                case Property.Interactable:
                    target.interactable = _valueVar.GetValue(_interactableValue);
                    break;

                // Unity's Slider clamps its current value into the new range, so lowering the
                // maximum can move the value: a value of 8 becomes 5 when MaxValue is set to 5.
                case Property.MaxValue:
                    target.maxValue = _valueVar.GetValue(_maxValueValue);
                    break;

                case Property.MinValue:
                    target.minValue = _valueVar.GetValue(_minValueValue);
                    break;

                // Same copy, change and assign-back as the color cases, so the other navigation
                // links survive the change.
                case Property.Navigation_Mode:
                    navigation = new Navigation();
                    navigation = target.navigation;
                    navigation.mode = (Navigation.Mode)_valueVar.GetValue(_navigationModeValue);
                    target.navigation = navigation;
                    break;

                case Property.Navigation_SelectOnDown:
                    navigation = new Navigation();
                    navigation = target.navigation;
                    // The result is cast with as, so a value that is not a Selectable leaves this
                    // direction's link null.
                    navigation.selectOnDown = _valueVar.GetValue(_selectOnDownValue) as Selectable;
                    target.navigation = navigation;
                    break;

                case Property.Navigation_SelectOnLeft:
                    navigation = new Navigation();
                    navigation = target.navigation;
                    navigation.selectOnLeft = _valueVar.GetValue(_selectOnLeftValue) as Selectable;
                    target.navigation = navigation;
                    break;

                case Property.Navigation_SelectOnRight:
                    navigation = new Navigation();
                    navigation = target.navigation;
                    navigation.selectOnRight = _valueVar.GetValue(_selectOnRightValue) as Selectable;
                    target.navigation = navigation;
                    break;

                case Property.Navigation_SelectOnUp:
                    navigation = new Navigation();
                    navigation = target.navigation;
                    navigation.selectOnUp = _valueVar.GetValue(_selectOnUpValue) as Selectable;
                    target.navigation = navigation;
                    break;

                // normalizedValue maps 0 to 1 onto minValue to maxValue: with a range of 0 to 10,
                // setting 0.3 makes the value 3.
                case Property.NormalizedValue:
                    target.normalizedValue = _valueVar.GetValue(_normalizedValueValue);
                    break;

                // SpriteState is a struct, so it is copied out, changed and assigned back; the as
                // cast leaves the sprite null for anything that is not a Sprite.
                case Property.SpriteState_DisabledSprite:
                    spriteState = new SpriteState();
                    spriteState = target.spriteState;
                    spriteState.disabledSprite = _valueVar.GetValue(_disabledSpriteValue) as Sprite;
                    target.spriteState = spriteState;
                    break;

                case Property.SpriteState_HighlightedSprite:
                    spriteState = new SpriteState();
                    spriteState = target.spriteState;
                    spriteState.highlightedSprite = _valueVar.GetValue(_highlightedSpriteValue) as Sprite;
                    target.spriteState = spriteState;
                    break;

                case Property.SpriteState_PressedSprite:
                    spriteState = new SpriteState();
                    spriteState = target.spriteState;
                    spriteState.pressedSprite = _valueVar.GetValue(_pressedSpriteValue) as Sprite;
                    target.spriteState = spriteState;
                    break;

                case Property.TargetGraphic:
                    target.targetGraphic = _valueVar.GetValueAsComponent(_targetGraphicValue, typeof(Graphic)) as Graphic;
                    break;

                case Property.Transition:
                    target.transition = (Selectable.Transition)_valueVar.GetValue(_transitionValue);
                    break;

                // The slider clamps the value into minValue to maxValue, so with a range of 0 to
                // 10 a value of 12 becomes 10.
                case Property.Value:
                    target.value = _valueVar.GetValue(_valueValue);
                    break;

                // With WholeNumbers on, the slider rounds later values to integers, so 2.7 becomes
                // 3.
                case Property.WholeNumbers:
                    target.wholeNumbers = _valueVar.GetValue(_wholeNumbersValue);
                    break;
            }
        }
    }
}
