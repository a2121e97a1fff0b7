/*
 * Writes a random float or integer between min and max into the output Variable, with OutputType
 * choosing which.
 */
using System;
using UnityEngine;

namespace GameFlow
{
	[AddComponentMenu("")]
	[Help("es", "Devuelve un número aleatorio en el rango numérico especificado.")]
	[Help("en", "Gets a random number in the specified numeric range.")]
	public class GetRandomNumber : Action, IExecutableInEditor
	{
		public enum OutputType
		{
			Float,
			Integer
		}

		[SerializeField]
		private OutputType _outputType;

		[SerializeField]
		private float _min;

		[SerializeField]
		private Variable _minVar;
		
		[SerializeField]
		private float _max = 1.0f;

		[SerializeField]
		private Variable _maxVar;
		
		[SerializeField]
		private Variable _output;

		public override void Execute()
		{
			if(_output != null) {
				float min = _minVar.GetValue(_min);
				float max = _maxVar.GetValue(_max);

				switch(_outputType) {
					case OutputType.Float:
						_output.SetValue(UnityEngine.Random.Range(min, max));
						break;
					case OutputType.Integer:
						// The integer Range excludes its upper bound, hence the +1: min 1 and max
						// 6 give Range(1, 7), which yields 1 to 6. The casts truncate, so a max of
						// 6.9 also yields at most 6.
						_output.SetValue(UnityEngine.Random.Range((int)min, (int)max + 1));
						break;
				}
			}
		}
	}
}
