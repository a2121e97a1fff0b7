/*
 * Picks a random index into the list provided by ListAction and writes that item to the output
 * through GetItemFromList.ExecuteWith.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace GameFlow
{
	[AddComponentMenu("")]
	[Help("en", "Gets a random item from the specified @GameFlow{List}.")]
	[Help("es", "Devuelve un elemento aleatorio de la @GameFlow{List} especificada.")]
	public class GetRandomItemFromList : ListAction
	{
		[SerializeField]
		private Variable _output;

		public override void Execute()
		{
			var list = GetList();

			// A missing or empty list writes nothing. The integer Range excludes Count, so the
			// index is always valid.
			if(list != null && list.Count > 0) {
				var index = UnityEngine.Random.Range(0, list.Count);
				GetItemFromList.ExecuteWith(list, index, _output);
			}
		}
	}
}
