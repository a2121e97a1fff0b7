/*
 * Reads the mute flag of the shared AudioController instance and returns it as is or inverted,
 * according to the serialized comparison.
 */
using UnityEngine;

namespace GameFlow
{
    [AddComponentMenu("")]
    [Help("en", "Evaluates general audio properties.")]
    [Help("es", "Evalúa propiedades generales de audio.")]
    public class AudioCondition : Condition
    {
        [SerializeField] private Comparison _comparison;

        public enum Comparison
        {
            IsMuted,
            IsNotMuted
        }

        public override bool Evaluate()
        {
            switch (_comparison)
            {
                case Comparison.IsMuted:
                    return AudioController.instance.mute;
                case Comparison.IsNotMuted:
                    return !AudioController.instance.mute;
            }
            // Reached only for an enum value outside the two cases.
            return false;
        }
    }
}
