/*
 * Reads one of sixteen settings of a reverb filter component into an output variable. OnReset
 * seeds _source from the same GameObject. Execute passes _source and the expected type to
 * _sourceVar.GetValueAsComponent, casts the result, and returns early when that result is null or
 * not a reverb filter. The switch then maps each enum member to the filter property of nearly the
 * same name, for example HfReference to hfReference.
 */
using UnityEngine;
using GameFlow;
using System;

namespace GameFlow
{
    [AddComponentMenu("")]
    [Help("es", "Lee una propiedad del componente @UnityManual{AudioReverbFilter} especificado.")]
    [Help("en", "Gets a property of the specified @UnityManual{AudioReverbFilter} component.")]
    public class GetAudioReverbFilterProperty : Action, IExecutableInEditor
    {
		/// <summary>
		/// Members are serialized by their integer position, so new ones belong at the end.
		/// Reordering silently changes which setting stored actions read.
		/// </summary>
		public enum Property
		{
			DecayHFRatio,
			DecayTime,
			Density,
			Diffusion,
			DryLevel,
			HfReference,
			LfReference,
			ReflectionsDelay,
			ReflectionsLevel,
			ReverbDelay,
			ReverbLevel,
			ReverbPreset,
			Room,
			RoomHF,
			RoomLF,
			RoomRolloff
		}

		[SerializeField]
		private AudioReverbFilter _source;

		[SerializeField]
		private Variable _sourceVar;
		
		[SerializeField]
		private Property _property;

		[SerializeField]
		private Variable _output;

		protected override void OnReset()
		{
			_source = gameObject.GetComponent< AudioReverbFilter >();
		}

		public override void Setup()
		{

		}

		public override void Execute()
		{
			AudioReverbFilter target = _sourceVar.GetValueAsComponent( _source, typeof( AudioReverbFilter ) ) as AudioReverbFilter;
			if( target == null ) return;

			// A _property value outside these cases writes nothing.
			switch( _property )
			{
				case Property.DecayHFRatio:
					_output.SetValue( target.decayHFRatio );
					break;

				case Property.DecayTime:
					_output.SetValue( target.decayTime );
					break;

				case Property.Density:
					_output.SetValue( target.density );
					break;

				case Property.Diffusion:
					_output.SetValue( target.diffusion );
					break;

				case Property.DryLevel:
					_output.SetValue( target.dryLevel );
					break;

				case Property.HfReference:
					_output.SetValue( target.hfReference );
					break;

				case Property.LfReference:
					_output.SetValue( target.lfReference );
					break;
				
				case Property.ReflectionsDelay:
					_output.SetValue( target.reflectionsDelay );
					break;
				
				case Property.ReflectionsLevel:
					_output.SetValue( target.reflectionsLevel );
					break;
				
				case Property.ReverbDelay:
					_output.SetValue( target.reverbDelay );
					break;
				
				case Property.ReverbLevel:
					_output.SetValue( target.reverbLevel );
					break;
				
				// reverbPreset is an AudioReverbPreset enum value, not a float, so _output
				// receives the preset itself rather than a level.
				case Property.ReverbPreset:
					_output.SetValue( target.reverbPreset );
					break;
				
				case Property.Room:
					_output.SetValue( target.room );
					break;
				
				case Property.RoomHF:
					_output.SetValue( target.roomHF );
					break;
				
				case Property.RoomLF:
					_output.SetValue( target.roomLF );
					break;
				
				case Property.RoomRolloff:
					_output.SetValue( target.roomRolloff );
					break;
			}
		}
	}
}
