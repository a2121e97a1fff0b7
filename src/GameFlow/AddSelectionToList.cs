/*
 * Holds only the onlyActive setting, resolved through _onlyActiveVar, for adding selected
 * GameObjects to a list.
 */
using System.Collections;using UnityEngine;namespace GameFlow {
	/// <summary>
	/// Adds the current selection objects to the indicated list.
	/// </summary>
	[AddComponentMenu("")]
	[Help("en","Adds the selected GameObjects to the specified @GameFlow{List}.")]
	[Help("es","Añade los GameObjects seleccionados a la lista (@GameFlow{List}) especificada.")]
	public class AddSelectionToList : ListAction
	{
		#region ## FIELDS ## (2) =======================================================================
		
		[SerializeField] private bool _onlyActive;
		[SerializeField] private Variable _onlyActiveVar;
		
		#endregion
		
		#region ## PROPERTIES (1) =====================================================================
		
		/// <summary>
		/// Re-reads _onlyActiveVar on every access, with _onlyActive passed in.
		/// </summary>
		public bool onlyActive { get{ return _onlyActiveVar.GetValue( _onlyActive ); } }
		
		#endregion
		
	}
}
