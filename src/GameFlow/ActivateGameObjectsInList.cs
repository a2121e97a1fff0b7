/*
 * Walks the list supplied by the list action and turns on each GameObject it holds, after the same
 * OnActivate setup the single-object action uses.
 */
using System.Collections;using UnityEngine;using System;namespace GameFlow {
	/// <summary>
	/// Iterates over the objects of the indicated list and activates each GameObject.
	/// </summary>
	[AddComponentMenu("")]
	[Help("en","Activates the objects contained in the specified @GameFlow{List}.")]
	[Help("es","Activa los objetos contenidos en la @GameFlow{List} especificada.")]
	public class ActivateGameObjectsInList : ListAction, IExecutableInEditor
	{
		public override void Setup()
		{
			OnActivate.RegisterAllInactiveAsListeners();
		}
		
		public override void Execute()
		{
			// Only Object-typed lists are read; any other data type, or no list at all, does
			// nothing.
			if( list != null && list.dataType == DataType.Object )
			{
				for( int i = 0; i < list.Count; i++ )
				{
					GameObject go = list.GetObjectAt(i) as GameObject;
					// Entries that are null or are not GameObjects are skipped, so mixed content
					// doesn't stop the loop.
					if( go != null )
					{
						go.SetActive( true );
					}
				}
			}
		}
	}
}
