/*
 * Reads the press state of a Key resolved through its Variable and splits it into four mutually
 * exclusive phases: held, just pressed, released and just released.
 */
using UnityEngine;

namespace GameFlow
{
    [AddComponentMenu("")]
    [Help("en", "Evaluates whether the specified @GameFlow{Key} is or has been pressed.")]
    [Help("es", "Evalúa si la tecla (@GameFlow{Key}) especificada está siendo o ha sido pulsada.")]
    public class KeyCondition : Condition
    {
        [SerializeField] private Key _key;
        [SerializeField] private Variable _keyVar;
        [SerializeField] private Comparison _comparison;

        public enum Comparison
        {
            IsDown,
            IsJustDown,
            IsUp,
            IsJustUp
        }

        public override bool Evaluate()
        {
            Key key = _keyVar.GetValue(_key) as Key;
            // An unresolved key gives false for all four comparisons.
            if (key == null) return false;

            switch (_comparison)
            {
                case Comparison.IsDown:
                    // IsDown excludes the frame of the press, so on that frame only IsJustDown is
                    // true. In the same way, IsUp is false on the frame of release.
                    return (key.isDown && !key.justDown);
                case Comparison.IsJustDown:
                    return (key.isDown && key.justDown);
                case Comparison.IsUp:
                    return (!key.isDown && !key.justUp);
                case Comparison.IsJustUp:
                    return (!key.isDown && key.justUp);
            }
            return default(bool);
        }
    }
}
