/*
 * Reports whether a keyboard key is held or was pressed this frame, reading Unity's legacy Input
 * each time Evaluate runs. Mouse buttons 0 to 2 are excluded, so clicks do not count as key
 * presses.
 */
using UnityEngine;

namespace GameFlow
{
    [AddComponentMenu("")]
    [Help("en", "Evaluates whether any key is or has been just pressed.")]
    [Help("es", "Evalúa si está siendo o acaba de ser pulsada cualquier tecla.")]
    public class AnyKeyCondition : Condition
    {
        [SerializeField] private Comparison _comparison;

        public enum Comparison
        {
            IsDown,
            IsJustDown
        }

        public override bool Evaluate()
        {
            bool justDown = false;
            bool anyKey = false;

            // A press this frame sets both flags. A left, right or middle click on the same frame
            // makes this branch false, and control falls to the held check.
            if (Input.anyKeyDown && !Input.GetMouseButtonDown(0) && !Input.GetMouseButtonDown(1) && !Input.GetMouseButtonDown(2))
            {
                justDown = true;
                anyKey = true;
            }
            else if (Input.anyKey && !Input.GetMouseButton(0) && !Input.GetMouseButton(1) && !Input.GetMouseButton(2))
            {
                justDown = false;
                anyKey = true;
            }

            switch (_comparison)
            {
                case Comparison.IsDown:
                    return anyKey;
                case Comparison.IsJustDown:
                    // Both flags are set together on a press, so here anyKey only confirms the
                    // press.
                    return anyKey && justDown;
            }
            return default(bool);
        }
    }
}
