/*
 * Joins the string values of two variables and writes the result to an output variable.
 */
using UnityEngine;using System.Collections;namespace GameFlow {
	/// <summary>
	/// Concatenates two strings.
	/// </summary>
	[AddComponentMenu("")]
	[Help("es","Concatena dos cadenas y guarda el resultado en la @GameFlow{Variable} de salida especificada.")]
	[Help("en","Concatenates two strings and saves the result in the specified output @GameFlow{Variable}.")]
	public class ConcatenateStrings : Action, IExecutableInEditor
	{
		#region ## FIELDS ## (3) =======================================================================
		
		[SerializeField] private Variable _string1;
		[SerializeField] private Variable _string2;
		[SerializeField] private Variable _output;
		
		#endregion
		
		#region ## METHODS (1) ======================================================================
		
		public override void Execute()
		{
			// Any unassigned variable stops the action and leaves the output unchanged.
			if( _string1 == null || _string2 == null || _output == null )
			{
				return;
			}
			// An empty string is passed to each GetValue; "Score: " and "42" give "Score: 42".
			_output.SetValue( _string1.GetValue( string.Empty ) + _string2.GetValue( string.Empty ) );
		}
		
		#endregion
		
	}
}
