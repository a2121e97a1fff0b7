/*
 * Reads one chosen value from a UI Slider into a GameFlow variable each time the action runs. The
 * inspector holds a slider reference, a variable that can supply the slider, the property to read,
 * and the variable to write. Execute resolves the slider, then a switch on the Property enum
 * copies the matching Slider member into _output. OnReset only pre-fills the slider field from the
 * same GameObject, and Setup is empty, so no state carries over from one run to the next.
 */
using UnityEngine;
using UnityEngine.UI;

namespace GameFlow
{
    [AddComponentMenu("")]

    [Help("es", "Lee una propiedad del componente Slider especificado.")]
    [Help("en", "Gets a property of the specified Slider component.")]
    public class GetSliderProperty : Action, IExecutableInEditor
    {
        /// <summary>
        /// Slider assigned in the inspector. Execute passes it to _sourceVar when it resolves the
        /// source.
        /// </summary>
        [SerializeField]
        private Slider _source = null;

        /// <summary>
        /// Variable that Execute asks for the slider. Whatever it yields is cast to Slider before
        /// use.
        /// </summary>
        [SerializeField]
        private Variable _sourceVar = null;

        /// <summary>
        /// Selects which Slider member Execute copies. Unity stores it as the enum member's
        /// integer.
        /// </summary>
        [SerializeField]
        private Property _property;

        /// <summary>
        /// Destination variable. SetValue receives the raw member, so the stored type depends on
        /// the case: a float, bool, Color, enum, string or component reference.
        /// </summary>
        [SerializeField]
        private Variable _output = null;

        /// <summary>
        /// Runs when the component is reset in the editor. GetComponent yields null when the
        /// GameObject has no Slider, which leaves the field empty.
        /// </summary>
        protected override void OnReset()
        {
            // Reseteamos el origen con el componente del objeto actual
            _source = gameObject.GetComponent<Slider>();
        }

        /// <summary>
        /// Nothing is prepared here, because Execute resolves the slider again on every call and so
        /// picks up any change to the variable.
        /// </summary>
        public override void Setup()
        {
        }

        public override void Execute()
        {
            // The 'as' cast turns any result that is not a Slider into null. A wrong type is
            // therefore treated like a missing source, and nothing is written.
            Slider source = _sourceVar.GetValueAsComponent(_source, typeof(Slider)) as Slider;
            if (source == null)
                return;

            switch (_property)
            {
                // The four trigger cases read strings: the Animator trigger names the slider uses
                // when its transition is Animation.
                case Property.AnimationTriggers_DisabledTrigger:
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
                // colorMultiplier scales the tint colours, and fadeDuration is the tint transition
                // time in seconds. Both are read from the slider's ColorBlock.
                case Property.Colors_ColorMultiplier:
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
                // Stores the Slider.Direction enum value itself, such as LeftToRight, not a number
                // or a string.
                case Property.Direction:
                    _output.SetValue(source.direction);
                    break;
                case Property.FillRect:
                    _output.SetValue(source.fillRect);
                    break;
                case Property.HandleRect:
                    _output.SetValue(source.handleRect);
                    break;
                case Property.Image:
                    _output.SetValue(source.image);
                    break;
                case Property.Interactable:
                    _output.SetValue(source.interactable);
                    break;
                case Property.MaxValue:
                    _output.SetValue(source.maxValue);
                    break;
                case Property.MinValue:
                    _output.SetValue(source.minValue);
                    break;
                // These cases read from the slider's Navigation struct. The selectOn entries are
                // the Selectables used by explicit navigation and can be null.
                case Property.Navigation_Mode:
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
                // normalizedValue maps value onto 0..1 between minValue and maxValue. With min 0,
                // max 200 and value 50, this case stores 0.25, while Property.Value stores 50.
                case Property.NormalizedValue:
                    _output.SetValue(source.normalizedValue);
                    break;
                case Property.SpriteState_DisabledSprite:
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
                case Property.Transition:
                    _output.SetValue(source.transition);
                    break;
                case Property.Value:
                    _output.SetValue(source.value);
                    break;
                // Stores a bool. When it is true the slider only takes integer values, although
                // value is still read as a float.
                case Property.WholeNumbers:
                    _output.SetValue(source.wholeNumbers);
                    break;
            }
        }

        /// <summary>
        /// Unity saves _property as the member's position. Inserting or reordering members would
        /// make saved actions read a different property, so new members belong at the end.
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
    }
}
