/*
 * Reads one setting of a low-pass filter component into an output variable. The setting is chosen
 * by _property after Execute resolves the filter through _sourceVar, with _source passed along.
 */
using UnityEngine;
using GameFlow;

namespace GameFlow
{
    [AddComponentMenu("")]
    [Help("es", "Lee una propiedad del componente @UnityManual{AudioLowPassFilter} especificado.")]
    [Help("en", "Gets a property of the specified @UnityManual{AudioLowPassFilter} component.")]
    public class GetAudioLowPassFilterProperty : Action, IExecutableInEditor
    {
		public enum Property
		{
			CustomCutoffCurve,
			CutoffFrequency,
			LowpassResonanceQ
		}

		[SerializeField]
		private AudioLowPassFilter _source;

		[SerializeField]
		private Variable _sourceVar;
		
		[SerializeField]
		private Property _property;

		[SerializeField]
		private Variable _output;

		protected override void OnReset()
		{
			_source = gameObject.GetComponent< AudioLowPassFilter >();
		}

		public override void Setup()
		{

		}

		public override void Execute()
		{
			AudioLowPassFilter target = _sourceVar.GetValueAsComponent( _source, typeof( AudioLowPassFilter ) ) as AudioLowPassFilter;
			// With no filter there is no write, and _output keeps its previous value.
			if( target == null ) return;

			switch( _property )
			{
				// customCutoffCurve is an AnimationCurve, so this case hands _output an object
				// reference rather than a number like the other two cases.
				case Property.CustomCutoffCurve:
					_output.SetValue( target.customCutoffCurve );
					break;

				case Property.CutoffFrequency:
					_output.SetValue( target.cutoffFrequency );
					break;

				case Property.LowpassResonanceQ:
					_output.SetValue( target.lowpassResonanceQ );
					break;
			}
		}
	}
}
