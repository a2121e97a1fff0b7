/*
 * Writes a random Vector3 between min and max to the output Variable via RandomUtils. The help
 * text describes it as a rotation.
 */
using System;
using UnityEngine;

namespace GameFlow
{
	[AddComponentMenu("")]
	[Help("es", "Devuelve un valor @UnityAPI{Vector3} aleatorio representando una rotación.")]
	[Help("en", "Gets a random @UnityAPI{Vector3} representing a rotation.")]
	public class GetRandomRotation : Action, IExecutableInEditor
	{
		/// <summary>
		/// With these defaults, each axis ranges from just above minus 360 up to 360.
		/// </summary>
		[SerializeField]
		private Vector3 _min = new Vector3(-359.99f, -359.99f, -359.99f);

		[SerializeField]
		private Variable _minVar;

		[SerializeField]
		private Vector3 _max = new Vector3(360.0f, 360.0f, 360.0f);

		[SerializeField]
		private Variable _maxVar;

		[SerializeField]
		private Variable _output;

		public Vector3 min {
			get {
				return _minVar.GetValue(_min);
			}
		}

		public Vector3 max {
			get {
				return _maxVar.GetValue(_max);
			}
		}

		public override void Execute()
		{
			if(_output == null) {
				return;
			}

			_output.SetValue(RandomUtils.GetRandomVector3(min, max));
		}
	}
}
