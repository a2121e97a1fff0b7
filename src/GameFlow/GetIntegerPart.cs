/*
 * Truncates a number toward zero and writes the whole part to the output variable as an int.
 */
using UnityEngine;
using System;

namespace GameFlow
{
	[Help("en","Gets the integer part of the specified numeric value.")]
	[Help("es","Devuelve la parte entera del valor numérico especificado.")]
	[AddComponentMenu("")]
	public class GetIntegerPart : Action, IExecutableInEditor
	{
		[SerializeField]
		private float _value = 0.0f;
		
		[SerializeField]
		private Variable _valueVar = (Variable) Variable.NotSet;
		
		[SerializeField]
		private Variable _output = (Variable) Variable.NotSet;
		
		public float value {
			get { return _valueVar.GetValue(_value); }
		}
		
		public override void Execute () 
		{	
			if (_output != null) {
			
				float res = value;

				// Floor for positive values and ceiling for negative ones both cut toward zero:
				// 3.7 gives 3 and -3.7 gives -3.
				_output.SetValue(res >= 0 ? Mathf.FloorToInt(res) : Mathf.CeilToInt(res));
			}
		}
	}
}
