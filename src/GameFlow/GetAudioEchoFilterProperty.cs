/*
 * Reads one chosen setting of an echo filter component and writes it into an output variable.
 * OnReset fills _source from the same GameObject. Execute resolves the actual filter through
 * _sourceVar, passing _source and the expected type along, and then a switch on _property copies
 * the matching field into _output.
 */
using UnityEngine;
using GameFlow;

namespace GameFlow
{
    [AddComponentMenu("")]
    [Help("en", "Gets a property of the specified @UnityManual{AudioEchoFilter} component.")]
    [Help("es", "Lee una propiedad del componente @UnityManual{AudioEchoFilter} especificado.")]
    public class GetAudioEchoFilterProperty : Action, IExecutableInEditor
    {
		/// <summary>
		/// Unity stores a serialized enum as its integer value, so inserting or reordering members
		/// changes which setting saved actions read.
		/// </summary>
		public enum Property
		{
			DecayRatio,
			Delay,
			DryMix,
			WetMix
		}

		[SerializeField]
		private AudioEchoFilter _source;

		[SerializeField]
		private Variable _sourceVar;
		
		[SerializeField]
		private Property _property;

		[SerializeField]
		private Variable _output;

		protected override void OnReset()
		{
			_source = gameObject.GetComponent< AudioEchoFilter >();
		}

		public override void Setup()
		{

		}

		public override void Execute()
		{
			AudioEchoFilter target = _sourceVar.GetValueAsComponent( _source, typeof( AudioEchoFilter ) ) as AudioEchoFilter;
			if( target == null ) return;

			switch( _property )
			{
				case Property.DecayRatio:
					_output.SetValue( target.decayRatio );
					break;

				case Property.Delay:
					_output.SetValue( target.delay );
					break;

				case Property.DryMix:
					_output.SetValue( target.dryMix );
					break;

				case Property.WetMix:
					_output.SetValue( target.wetMix );
					break;
			}
		}
	}
}
