/*
 * Reads one chosen setting or state of an audio source component into an output variable. OnReset
 * seeds _source from the same GameObject. Execute resolves the live source through _sourceVar,
 * with _source passed along, and returns early when none results. The switch then copies one
 * member, so the output may hold a bool, a float, an int, a clip reference or an enum value,
 * depending on _property.
 */
using UnityEngine;
using System;
using GameFlow;

namespace GameFlow
{
    [Help("en", "Gets a property of the specified @UnityManual{AudioSource} component.")]
	[AddComponentMenu("")]
    [Help("es", "Lee una propiedad del componente @UnityManual{AudioSource} especificado.")]
    public class GetAudioSourceProperty : Action, IExecutableInEditor
    {
		public enum Property
		{
			BypassEffects,
			BypassListenerEffects,
			BypassReverbZones,
			Clip,
			DopplerLevel,
			IgnoreListenerPause,
			IgnoreListenerVolume,
			IsPlaying,
			Loop,
			MaxDistance,
			MinDistance,
			Mute,
			PanStereo,
			Pitch,
			PlayOnAwake,
			Priority,
			ReverbZoneMix,
			RolloffMode,
			SpatialBlend,
			Spatialize,
			Spread,
			Time,
			TimeSamples,
			VelocityUpdateMode,
			Volume
		}
		
		[SerializeField]
		private AudioSource _source;

		[SerializeField]
		private Variable _sourceVar;
		
		[SerializeField]
		private Variable _output;

		/// <summary>
		/// A new action starts on Mute. This default only holds until the inspector or serialized
		/// data sets another member.
		/// </summary>
		[SerializeField]
		private Property _property = Property.Mute;
		
		protected override void OnReset()
		{
			_source = gameObject.GetComponent< AudioSource >();
		}
		
		public override void Setup()
		{

		}
		
		public override void Execute()
		{
			// The cast with as turns a component of another type into null, which the next line
			// treats the same as a missing source.
			AudioSource audio = _sourceVar.GetValueAsComponent( _source, typeof( AudioSource ) ) as AudioSource;
			if( audio == null ) return;
			
			switch( _property )
			{
				case Property.BypassEffects:
					_output.SetValue( audio.bypassEffects );
					break;
				
				case Property.BypassListenerEffects:
					_output.SetValue( audio.bypassListenerEffects );
					break;
				
				case Property.BypassReverbZones:
					_output.SetValue( audio.bypassReverbZones );
					break;
				
				// This case hands over the AudioClip reference itself, or null when the source has
				// no clip assigned.
				case Property.Clip:
					_output.SetValue( audio.clip );
					break;
				
				case Property.DopplerLevel:
					_output.SetValue( audio.dopplerLevel );
					break;
				
				case Property.IgnoreListenerPause:
					_output.SetValue( audio.ignoreListenerPause );
					break;
				
				case Property.IgnoreListenerVolume:
					_output.SetValue( audio.ignoreListenerVolume );
					break;
				
				// isPlaying and time reflect playback at the moment Execute runs, so the stored
				// value goes stale as playback continues.
				case Property.IsPlaying:
					_output.SetValue( audio.isPlaying );
					break;
				
				case Property.Loop:
					_output.SetValue( audio.loop );
					break;
				
				case Property.MaxDistance:
					_output.SetValue( audio.maxDistance );
					break;
				
				case Property.MinDistance:
					_output.SetValue( audio.minDistance );
					break;
				
				case Property.Mute:
					_output.SetValue( audio.mute );
					break;
				
				case Property.PanStereo:
					break;
				
				case Property.Pitch:
					_output.SetValue( audio.pitch );
					break;
				
				case Property.PlayOnAwake:
					_output.SetValue( audio.playOnAwake );
					break;
				
				// priority and timeSamples are ints, so _output receives an integer in these
				// cases.
				case Property.Priority:
					_output.SetValue( audio.priority );
					break;
				
				case Property.ReverbZoneMix:
					break;
				
				// rolloffMode and velocityUpdateMode store enum values rather than numbers.
				case Property.RolloffMode:
					_output.SetValue( audio.rolloffMode );
					break;
				
				case Property.SpatialBlend:
					break;
				
				case Property.Spatialize:
					break;
				
				case Property.Spread:
					_output.SetValue( audio.spread );
					break;
				
				case Property.Time:
					_output.SetValue( audio.time );
					break;
				
				case Property.TimeSamples:
					_output.SetValue( audio.timeSamples );
					break;
				
				case Property.VelocityUpdateMode:
					_output.SetValue( audio.velocityUpdateMode );
					break;
				
				case Property.Volume:
					_output.SetValue( audio.volume );
					break;
			}
		}
	}
}
