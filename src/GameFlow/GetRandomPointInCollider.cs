/*
 * Writes a random point inside a Collider to the output Variable, handling box and sphere
 * colliders through RandomUtils. A collider of any other type, or none at all, leaves the output
 * untouched.
 */
using System;
using UnityEngine;

namespace GameFlow
{
	[AddComponentMenu("")]
	[Help("en", "Gets a random point inside the space of the specified Collider.")]
	[Help("es", "Devuelve un punto aleatorio dentro del espacio del Collider.")]
	public class GetRandomPointInCollider : Action, IExecutableInEditor
	{
		[SerializeField]
		private Collider _target;

		[SerializeField]
		private Variable _targetVar;

		[SerializeField]
		private Variable _output;

		public override void Setup()
		{
		}

		public override void Execute()
		{
			var collider = _targetVar.GetValueAsComponent(_target, typeof(Collider)) as Collider;
			// The box check runs first, and the sphere cast is tried only when the collider is not
			// a BoxCollider.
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
