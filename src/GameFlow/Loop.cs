/*
 * Repeats its contained actions without end until a Break action stops it, because the While
 * condition is overridden to always be true.
 */
using UnityEngine;

#pragma warning disable 162

namespace GameFlow
{
    /// \cond GAMEFLOW_ACTIONS

    [AddComponentMenu("")]
    [Help("en", "Executes the contained actions repeately until a Break action.")]
    [Help("es", "Ejecuta las acciones contenidas repetidamente hasta una accion Break.")]
    public class Loop : While
    {
        public override bool Evaluate(bool defaultResult)
        {
            return true;
        }
    }
    /// \endcond
}
