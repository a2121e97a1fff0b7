/*
 * Increments a parameter's numeric value by reusing the variable increment logic. The default
 * amount is 1.
 */
using UnityEngine;

namespace GameFlow {
	[AddComponentMenu("")]
	[Help("en", "Increments the numeric value of the specified @GameFlow{Parameter}.")]
	[Help("es", "Incrementa el valor numérico del @GameFlow{Parameter} especificado.")]
	public class IncrementParameterValue : ParameterAction	
	{
		protected override int GetDefaultIntValue ()
		{
			return 1;
		}
		
		protected override float GetDefaultFloatValue ()
		{
			return 1f;
		}
		
		public override void Execute ()
		{
			Execute(parameter, this);
		}
		
		/// <summary>
		/// Passes the parameter straight to IncrementVariableValue, which takes it as a Variable,
		/// so both actions share the same type rules.
		/// </summary>
		public static void Execute(Parameter parameter, ValueAction valueAction)
		{
			IncrementVariableValue.Execute(parameter, valueAction);
		}
	}
}
