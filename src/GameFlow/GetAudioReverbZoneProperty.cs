/*
 * Reads one of seventeen settings of a reverb zone component into an output variable. Execute
 * resolves the zone through _sourceVar, with the serialized _source passed along, and stops
 * without writing if the result is null or not an AudioReverbZone. Each switch case copies one
 * zone property. The two reference frequencies use the zone's upper-case HFReference and
 * LFReference members.
 */
using UnityEngine;
using GameFlow;
using System;

namespace GameFlow
{
    [AddComponentMenu("")]
    [Help("en", "Gets a property of the specified @UnityManual{AudioReverbZone} component.")]
    [Help("es", "Lee una propiedad del componente @UnityManual{AudioReverbZone} especificado.")]
    public class GetAudioReverbZoneProperty : Action, IExecutableInEditor
    {
		/// <summary>
		/// Because Unity saves the chosen member as its integer, add new settings after
		/// RoomRolloffFactor instead of inserting them.
		/// </summary>
		public enum Property
		{
			DecayHFRatio,
			DecayTime,	
			Density,
			Diffusion,
			HFReference,
			LFReference,
			MaxDistance,	
			MinDistance,	
			Reflections,
			ReflectionsDelay,
			Reverb,	
			ReverbDelay,	
			ReverbPreset,	
			Room,
			RoomHF,	
			RoomLF,	
			RoomRolloffFactor
		}

		[SerializeField]
		private AudioReverbZone _source;

		[SerializeField]
		private Variable _sourceVar;
		
		[SerializeField]
		private Property _property;

		[SerializeField]
		private Variable _output;

		protected override void OnReset()
		{
			// Defaults the source to a reverb zone on this GameObject, or to null when there is
			// none.
			_source = gameObject.GetComponent< AudioReverbZone >();
		}

		public override void Setup()
		{

		}

		public override void Execute()
		{
			AudioReverbZone target = _sourceVar.GetValueAsComponent( _source, typeof( AudioReverbZone ) ) as AudioReverbZone;
			if( target == null ) return;

			// A _property value that matches no case falls through the switch and leaves _output
			// as it was.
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

				case Property.HFReference:
					_output.SetValue( target.HFReference );
					break;

				case Property.LFReference:
					_output.SetValue( target.LFReference );
					break;

				case Property.MaxDistance:
					_output.SetValue( target.maxDistance );
					break;

				case Property.MinDistance:
					_output.SetValue( target.minDistance );
					break;

				case Property.Reflections:
					_output.SetValue( target.reflections );
					break;

				case Property.ReflectionsDelay:
					_output.SetValue( target.reflectionsDelay );
					break;

				case Property.Reverb:
					_output.SetValue( target.reverb );
					break;

				case Property.ReverbDelay:
					_output.SetValue( target.reverbDelay );
					break;

				// reverbPreset yields the AudioReverbPreset enum value rather than a float level.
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

				case Property.RoomRolloffFactor:
					_output.SetValue( target.roomRolloffFactor );
					break;
			}
		}
	}
}
