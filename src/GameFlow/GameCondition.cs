/*
 * Reads the static started, paused and over flags of Game and returns one of them, or its
 * negation, according to the serialized comparison.
 */
using UnityEngine;

namespace GameFlow
{
    [AddComponentMenu("")]
    [Help("en", "Evaluates the general game state (paused, over, etc.).")]
    [Help("es", "Evalúa el estado general de juego (en pausa, terminado, etc.).")]
    public class GameCondition : Condition
    {
        [SerializeField] private Comparison _comparison;

        public enum Comparison
        {
            IsStarted,
            IsNotStarted,
            IsPaused,
            IsNotPaused,
            IsOver,
            IsNotOver
        }

        public override bool Evaluate()
        {
            switch (_comparison)
            {
                // The flags are read at evaluation time, so the result follows Game at that
                // moment, and each Not case is the exact inverse of its pair.
                case Comparison.IsStarted:
                    return Game.started;
                case Comparison.IsNotStarted:
                    return !Game.started;
                case Comparison.IsPaused:
                    return Game.paused;
                case Comparison.IsNotPaused:
                    return !Game.paused;
                case Comparison.IsOver:
                    return Game.over;
                case Comparison.IsNotOver:
                    return !Game.over;
            }
            return default(bool);
        }
    }
}
