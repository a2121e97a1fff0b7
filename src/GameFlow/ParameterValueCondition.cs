/*
 * Adds no members, so it behaves exactly as VariableValueCondition under its own type and help
 * text.
 */
using UnityEngine;

namespace GameFlow
{
    [AddComponentMenu("")]
    [Help("en", "Evaluates the value of the specified @GameFlow{Parameter}.")]
    [Help("es", "Evalúa el valor del parámetro (@GameFlow{Parameter}) especificado.")]
    public class ParameterValueCondition : VariableValueCondition
    {
    }
}
