/*
 * Writes the world position of a Transform into an output Variable. The directly assigned
 * Transform is preferred, and the Variable is consulted only when that field is empty.
 */
using System;
using UnityEngine;

namespace GameFlow
{
	[AddComponentMenu("")]
	[Help("es", "Devuelve la posición 3D en el mundo del objeto especificado.")]
	[Help("en", "Gets the 3D world position of the specified object.")]
	public class GetPosition : Action, IExecutableInEditor
	{
		[SerializeField]
		private Transform _target;

		[SerializeField]
		private Variable _targetVar;

		[SerializeField]
		private Variable _output;

		protected override void OnReset()
		{
		}

		public override void Setup()
		{
		}

		public override void Execute()
		{
			if(_output == null) {
				return;
			}

			var target = _target;

			// This line is reached only when _target is null, so the Transform comes through the
			// Variable.
			if(target == null) {
				target = _targetVar.GetValueAsComponent(_target, typeof(Transform)) as Transform;
			}

			// If neither source yields a Transform, nothing is written.
			if(target != null) {
				_output.SetValue(target.position);
			}
		}
	}
}
