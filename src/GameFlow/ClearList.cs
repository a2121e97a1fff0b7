/*
 * Empties a list, or, with _onlyNulls set, removes only its null entries.
 */
using UnityEngine;using System.Collections;namespace GameFlow {
	/// <summary>
	/// Removes all items from a game list.
	/// </summary>
	[Help("en","Removes all items in the specified @GameFlow{List}.")]
	[Help("es","Elimina todos los elementos de la lista (@GameFlow{List}) especificada.")]
	[AddComponentMenu("")]
	public class ClearList : ListAction
	{
		#region ## FIELDS ## (1) =======================================================================
		
		[SerializeField] private bool _onlyNulls;
		
		#endregion
		
		#region ## METHODS (2) ======================================================================
		
		public override void Execute()
		{
			Execute( GetList(), _onlyNulls );
		}
		
		public static void Execute( List list, bool onlyNulls )
		{
			// With no list there is nothing to clear.
			if( list == null )
			{
				return;
			}
			
			// Null-only clearing applies to Object lists alone; a Float list with _onlyNulls set
			// is still emptied completely.
			if( onlyNulls && list.dataType == DataType.Object )
			{
				list.ClearNulls();
			}
			else
			{
				list.Clear();
			}
		}
		
		#endregion
		
	}
}
