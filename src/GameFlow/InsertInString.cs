/*
 * Inserts text at a character index into the string value of a variable, following one
 * indirection. The text and the index can each come from a variable.
 */
using UnityEngine;
using System;

namespace GameFlow {
	[AddComponentMenu("")]
	[Help("es", "Inserta texto en la @GameFlow{Variable} especificada.")]
	[Help("en", "Inserts text in the specified @GameFlow{Variable}.")]	
	/// <summary>
	/// Action: Inserts text in the specified @GameFlow{Variable}.
	/// </summary>
	public class InsertInString : Action, IExecutableInEditor 
	{
		#region Variables

        [SerializeField]
        private string _insert;	
		[SerializeField]
		private Variable _insertVar;
		[SerializeField]
		private int _index;
		[SerializeField]
		private Variable _indexVar;
		[SerializeField]
		private Variable _variable;
	
		#endregion

			
		public override void Execute() 
		{
            Execute(_insertVar.GetValue(_insert), _indexVar.GetValue(_index), _variable);
		}
			
		/// <summary>
		/// The static form lets callers pass values that were resolved elsewhere.
		/// </summary>
		public static void Execute(string text, int index, Variable variable)
		{
			if(variable == null){
				return;
			}
			
			Variable output = variable.isIndirect ? variable.indirection : variable;			
			if(output == null){
				return;
			}

            // string.Insert counts from zero, so inserting "X" at 2 into "abcd" gives "abXcd". An
            // index below 0 or past the length is moved to the start or the end, and null text
            // throws ArgumentNullException.
            string value = output.GetValue(string.Empty);
            output.SetValue(value.Insert(Mathf.Clamp(index, 0, value.Length), text));
		}
	}
}
