/*
 * Reseeds the engine's shared random generator, so later UnityEngine.Random draws, including the
 * random transform actions, repeat for the same seed.
 */
using UnityEngine;

namespace GameFlow
{
    [Help("en", "Sets the seed for the random number generator.")]
    [AddComponentMenu("")]
    [Help("es", "Establece el número semilla para el generador de números aleatorios.")]
    public class SetRandomSeed : Action, IExecutableInEditor
    {
        [SerializeField]
        private int _seed = 0;
        [SerializeField]
        private Variable _seedVar = null;

        protected override void OnReset()
        {
            // The int overload excludes its upper bound, so a reset seed lies between 0 and
            // int.MaxValue - 1.
            _seed = Random.Range(0, int.MaxValue);
        }

        public override void Execute()
        {
            Random.InitState(_seedVar.GetValue(_seed));
        }
    }
}
