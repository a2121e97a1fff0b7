/*
 * Reads the current value of a named input axis, smoothed or raw, into the output variable. The
 * axis name and the raw flag are each resolved through their own variable, and the static Execute
 * does the actual read.
 */
using UnityEngine;

namespace GameFlow
{
	[AddComponentMenu("")]
	[Help("es","Obtiene el valor actual del eje de entrada especificado.")]
	[Help("en","Gets the current value of the specified input axis.")]
	public class GetInputAxisValue : Action, IExecutableInEditor
	{
		[SerializeField]
		private Variable _axisVar = (Variable) Variable.NotSet;
		
		[SerializeField]
		private string _axis = "Horizontal";
		
		[SerializeField]
		private bool _raw = false;
		
		[SerializeField]
		private Variable _rawVar = (Variable) Variable.NotSet;
		
		[SerializeField]
		private Variable _output = (Variable) Variable.NotSet;
		
		private static LocalizedString invalidAxis = LocalizedString.Create()
			.Add("en","The specified Axis is not defined in Input settings.")
			.Add("es","El eje especificado no aparece definido en los ajustes de entrada.");

		public string axis {
			get { return _axisVar.GetValue(_axis); }
		}
		
		public bool raw {
			get { return _rawVar.GetValue(_raw); }
		}
		
		protected override void OnReset ()
		{
		}
		
		public override void Execute () 
		{
			if ( _output == null ) return;
			
			try {
				_output.SetValue( Execute(axis,raw) );
			}
			catch {
				Log.Error(invalidAxis, this);
			}
		}
		
		public static float Execute ( string axis, bool raw )
		{
			// GetAxisRaw skips smoothing, so keyboard axes give only -1, 0 or 1.
			return raw ? Input.GetAxisRaw(axis) : Input.GetAxis(axis);
		}
	}
}
