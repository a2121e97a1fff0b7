/*
 * Asks MouseButtonController about one mouse button, resolved through its Variable, in one of four
 * phases. A new component defaults to the IsJustDown comparison.
 */
using UnityEngine;

namespace GameFlow
{
    [AddComponentMenu("")]
    [Help("en", "Evaluates whether a specific mouse button is or has just been pressed.")]
    [Help("es", "Evalúa si el boton de ratón especificado es o acaba de ser pulsado.")]
    public class MouseButtonCondition : Condition
    {
        [SerializeField] private MouseButton _button;
        [SerializeField] private Variable _buttonVar;
        [SerializeField] private Comparison _comparison = Comparison.IsJustDown;

        /// <summary>
        /// Each read resolves the value again and casts it to MouseButton. Evaluate reads the
        /// property once per call, inside the chosen case.
        /// </summary>
        public MouseButton button { get { return (MouseButton)_buttonVar.GetValue(_button); } }

        public enum Comparison
        {
            IsDown,
            IsJustDown,
            IsUp,
            IsJustUp
        }

        public override bool Evaluate()
        {
            switch (_comparison)
            {
                case Comparison.IsDown:
                    return MouseButtonController.IsButtonDown(button);
                case Comparison.IsJustDown:
                    return MouseButtonController.IsButtonJustDown(button);
                case Comparison.IsUp:
                    return MouseButtonController.IsButtonUp(button);
                case Comparison.IsJustUp:
                    return MouseButtonController.IsButtonJustUp(button);
            }
            // Only reached for an enum value not named above.
            return default(bool);
        }
    }
}
