/*
 * Reads one setting of a WindZone into the output variable: its mode, its radius or one of its
 * wind strengths. The zone is resolved from the source variable with the serialized field passed
 * in, and execution stops if none resolves.
 */
using UnityEngine;
using System;

namespace GameFlow {
	[Help("es", "Lee una propiedad del componente @UnityManual{WindZone} especificado.")]
	[AddComponentMenu("")]
	[Help("en", "Gets a property of the specified @UnityManual{WindZone} component.")]
	/// <summary>
	/// Action: Gets a property of the specified @UnityManual{WindZone} component.
	/// </summary>
	public class GetWindZoneProperty : Action, IExecutableInEditor 
	{
		public enum Property
		{
			Mode,
			Radius,
			WindMain,
			WindPulseFrequency,
			WindPulseMagnitude,
			WindTurbulence
		}

		#region Variables
		
		[SerializeField]
		private WindZone _source;
		[SerializeField]
		private Variable _sourceVar;
		[SerializeField]
		private Property _property;
		[SerializeField]
		private Variable _output;
		#endregion

		protected override void OnReset ()
		{
			// Resetting picks up a WindZone on the same GameObject, or null if there is none.
			_source = gameObject.GetComponent<WindZone>();
		}

		public override void Setup() 
		{
		}
		
		public override void Execute() 
		{	
			WindZone source = _sourceVar.GetValueAsComponent(_source, typeof(WindZone)) as WindZone;
			if(source == null){
				return;
			}

			switch(_property)
			{
				case Property.Mode:
					// Mode is written as the WindZoneMode enum value.
					_output.SetValue(source.mode);
					break;
				case Property.Radius:
					// Radius matters only for a spherical zone; directional zones ignore it.
					_output.SetValue(source.radius);
					break;
				case Property.WindMain:
					_output.SetValue(source.windMain);
					break;
				case Property.WindPulseFrequency:
					_output.SetValue(source.windPulseFrequency);
					break;
				case Property.WindPulseMagnitude:
					_output.SetValue(source.windPulseMagnitude);
					break;
				case Property.WindTurbulence:
					_output.SetValue(source.windTurbulence);
					break;
			}
		}
	}
}
