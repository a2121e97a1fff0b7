/*
 * Picks a random entry from the ListAction's list. If that entry is a box or sphere collider, it
 * writes a random point inside it to the output Variable.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace GameFlow
{
	[AddComponentMenu("")]
	[Help("en", "Gets a random point in any Collider of the specified @GameFlow{List}.")]
	[Help("es", "Devuelve un punto aleatorio en cualquier Collider de la @GameFlow{List} especificada.")]
	public class GetRandomPointInColliderList : ListAction
	{
		[SerializeField]
		private Variable _output;

		public override void Setup()
		{
		}

		public override void Execute()
		{
			if(_output != null) {
				var list = GetList();
				Collider collider = null;
				
				if(list != null && list.Count > 0) {
					int index = UnityEngine.Random.Range(0, list.Count);
					// An entry that is not a Collider becomes null here, so that pick writes
					// nothing. No other entry is tried in its place.
					collider = list.GetObjectAt(index) as Collider;
				}

				var boxCollider = collider as BoxCollider;

				if(boxCollider != null) {
					_output.SetValue(RandomUtils.GetRandomPointInCollider(boxCollider));
				} else {
					var sphereCollider = collider as SphereCollider;

					if(sphereCollider != null) {
						_output.SetValue(RandomUtils.GetRandomPointInCollider(sphereCollider));
					}
				}
			}
		}
	}
}
