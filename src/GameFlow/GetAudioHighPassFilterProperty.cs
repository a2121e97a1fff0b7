/*
 * Reads the cutoff frequency or the resonance Q of a high-pass filter component into an output
 * variable. Execute resolves the filter through _sourceVar, passing _source along, and leaves
 * _output untouched when no filter results.
 */
using UnityEngine;
using GameFlow;

namespace GameFlow
{
    [AddComponentMenu("")]
    [Help("es", "Lee una propiedad del componente @UnityManual{AudioHighPassFilter} especificado.")]
    [Help("en", "Gets a property of the specified @UnityManual{AudioHighPassFilter} component.")]
    public class GetAudioHighPassFilterProperty : Action, IExecutableInEditor
    {
		public enum Property
		{
			CutoffFrequency,
			HighpassResonanceQ,
		}

		[SerializeField]
		private AudioHighPassFilter _source;

		[SerializeField]
		private Variable _sourceVar;
		
		[SerializeField]
		private Property _property;

		[SerializeField]
		private Variable _output;

		protected override void OnReset()
		{
			// GetComponent yields null when the GameObject has no such filter, so a freshly reset
			// action may start with no source.
			_source = gameObject.GetComponent< AudioHighPassFilter >();
		}

		public override void Setup()
		{

		}

		public override void Execute()
		{
			AudioHighPassFilter target = _sourceVar.GetValueAsComponent( _source, typeof( AudioHighPassFilter ) ) as AudioHighPassFilter;
			if( target == null ) return;

			switch( _property )
			{
				case Property.CutoffFrequency:
					_output.SetValue( target.cutoffFrequency );
					break;

				case Property.HighpassResonanceQ:
					_output.SetValue( target.highpassResonanceQ );
					break;
			}
		}
	}
}
