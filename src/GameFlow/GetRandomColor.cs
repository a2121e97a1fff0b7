/*
 * Builds a random Color and writes it to the output Variable. Each of the red, green, blue and
 * alpha channels is drawn independently between the matching channels of the min and max colors.
 */
using System;
using UnityEngine;

namespace GameFlow
{
	[AddComponentMenu("")]
	[Help("en", "Gets a random @UnityAPI{Color} between the specified colors.")]
	[Help("es", "Devuelve un @UnityAPI{Color} aleatorio entre los colores especificados.")]
	public class GetRandomColor : Action, IExecutableInEditor
	{
		/// <summary>
		/// The default black and white both have alpha 1, so by default alpha stays 1 while red,
		/// green and blue span 0 to 1.
		/// </summary>
		[SerializeField]
		private Color _min = Color.black;

		[SerializeField]
		private Variable _minVar;
		
		[SerializeField]
		private Color _max = Color.white;

		[SerializeField]
		private Variable _maxVar;
		
		[SerializeField]
		private Variable _output;

		public override void Execute()
		{
			if(_output == null) {
				return;
			}

			Color min = _minVar.GetValue(_min);
			Color max = _maxVar.GetValue(_max);
			float r = UnityEngine.Random.Range(min.r, max.r);
			float g = UnityEngine.Random.Range(min.g, max.g);
			float b = UnityEngine.Random.Range(min.b, max.b);
			float a = UnityEngine.Random.Range(min.a, max.a);

			_output.SetValue(new Color(r, g, b, a));
		}
	}
}
