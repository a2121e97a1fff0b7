/*
 * Adds no code of its own; all of its behavior comes from ParameterAction.
 */
using UnityEngine;

namespace GameFlow {
	[AddComponentMenu("")]
	[Help("en", "Hides the specified @GameFlow{Parameter}.")]
	[Help("es", "Oculta el parámetro (@GameFlow{Parameter}) especificado.")]
	public class HideParameter : ParameterAction 
	{
	}
}
