/*
 * Extracts the fractional part of a number, rounds it to _decimals places and, if asked, scales it
 * to a whole number before writing it out. The instance Execute only resolves the input and the
 * output; the static Execute does the arithmetic.
 */
using UnityEngine;
using System;

namespace GameFlow
{
	[AddComponentMenu("")]
	[Help("es","Devuelve la parte fraccional del valor numérico especificado.")]
	[Help("en","Gets the fractional part of the specified numeric value.")]
	public class GetFractionalPart : Action, IExecutableInEditor
	{
		[SerializeField]
		private float _value = 0.0f;
		
		[SerializeField]
		private Variable _valueVar = (Variable) Variable.NotSet;
		
		[SerializeField]
		private Variable _output = (Variable) Variable.NotSet;
		
		[SerializeField]
		private bool _asInt = false;
		
		[SerializeField]
		private int _decimals = 2;
		
		public float value {
			get { return _valueVar.GetValue(_value); }
		}
		
		public override void Execute () 
		{	
			if (_output != null) {
			
				float res = GetFractionalPart.Execute(value, _decimals, _asInt);

				if (_asInt) _output.SetValue((int) res);
				else _output.SetValue(res);
			}
		}
		
		public static float Execute (float value, int decimals, bool asInt) 
		{
			// Removing the whole part toward zero keeps the sign: 2.75 gives 0.75 and -2.75 gives
			// -0.75.
			float result = value - (value >= 0 ? Mathf.Floor(value) : Mathf.Ceil(value));		
			result = (float) Math.Round(result, decimals);
			// asInt multiplies by 10 to the power of decimals, so 0.75 with 2 decimals becomes 75,
			// which the instance method then casts to int.
			return asInt ? (result * Mathf.Pow(10, decimals)) : result;
		}
	}
}
