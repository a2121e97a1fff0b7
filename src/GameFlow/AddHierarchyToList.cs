/*
 * Adds a root GameObject and its hierarchy to a list. GetList supplies the list, the properties
 * resolve the root and onlyActive through variables, and List.AddGameObjectHierarchy walks the
 * hierarchy.
 */
using System.Collections;using UnityEngine;namespace GameFlow {
	/// <summary>
	/// Adds the indicated GameObject and its hierarchy to the specified List.
	/// </summary>
	[AddComponentMenu("")]
	[Help("en","Adds the indicated GameObject and its hierarchy to the specified @GameFlow{List}.")]
	[Help("es","Añade el GameObject indicado y su jerarquía a la lista (@GameFlow{List}) especificada.")]
	public class AddHierarchyToList : ListAction
	{
		#region ## FIELDS ## (4) =======================================================================
		
		[SerializeField] private GameObject _hierarchyRoot;
		[SerializeField] private Variable _hierarchyRootVar;
		
		[SerializeField] private bool _onlyActive;
		[SerializeField] private Variable _onlyActiveVar;
		
		#endregion
		
		#region ## METHODS (1) ======================================================================
		
		public override void Execute()
		{
			List list = GetList();
			if( list == null )
			{
				return;
			}
			
			GameObject go = hierarchyRoot;
			if( go == null )
			{
				return;
			}
			
			// With onlyActive on, an inactive root adds nothing at all; otherwise the root is
			// passed on, together with the same flag, to AddGameObjectHierarchy, which handles the
			// rest of the hierarchy.
			if( !onlyActive || go.activeInHierarchy )
			{
				list.AddGameObjectHierarchy( go, onlyActive );
			}
		}
		
		#endregion
		
		#region ## PROPERTIES (2) ===================================================================
		
		public GameObject hierarchyRoot { get{ return _hierarchyRootVar.GetValue( _hierarchyRoot ) as GameObject; } }
		public bool onlyActive { get{ return _onlyActiveVar.GetValue( _onlyActive ); } }
		
		#endregion
		
	}
}
