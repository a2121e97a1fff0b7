/*
 * Writes a random vector between min and max to the output Variable, as a Vector3 or a Vector2
 * depending on OutputType. The bounds are stored as Vector3 in both cases and read through their
 * Variables.
 */
using System;
using UnityEngine;

namespace GameFlow
{
	[AddComponentMenu("")]
	[Help("es", "Devuelve un valor @UnityAPI{Vector2} o @UnityAPI{Vector3} aleatorio.")]
	[Help("en", "Gets a random @UnityAPI{Vector2} or @UnityAPI{Vector3} value.")]
	public class GetRandomVector : Action, IExecutableInEditor
	{
		public enum OutputType
		{
			Vector3,
			Vector2
		}

		/// <summary>
		/// Vector3 is the first enum member, so a new action outputs a Vector3 by default.
		/// </summary>
		[SerializeField]
		private OutputType _outputType;

		[SerializeField]
		private Vector3 _min = Vector3.zero;

		[SerializeField]
		private Variable _minVar;

		[SerializeField]
		private Vector3 _max = new Vector3(1, 1, 1);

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

			switch(_outputType) {
				case OutputType.Vector3:
					_output.SetValue(RandomUtils.GetRandomVector3(min, max));
					break;
				case OutputType.Vector2:
					// The Vector2 case uses the same Vector3 bounds as the Vector3 case.
					_output.SetValue(RandomUtils.GetRandomVector2(min, max));
					break;
			}
		}
	}
}
