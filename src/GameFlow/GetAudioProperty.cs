/*
 * Copies one global audio setting, either one of three mute flags or the volume, from the shared
 * AudioController instance into an output variable.
 */
using System;
using UnityEngine;
using GameFlow;

namespace GameFlow
{
    [Help("en", "Gets a general property of the audio system.")]
    [Help("es", "Lee una propiedad general del sistema de audio.")]
    [AddComponentMenu("")]
    public class GetAudioProperty : Action
    {
		public enum Property
		{
			Mute,
			MusicMute,
			FxMute,
			Volume
		}

		[SerializeField]
		private Property _property;

		[SerializeField]
		private Variable _output;

		public override void Execute()
		{
			// Without an output variable there is nowhere to store the value, so the controller is
			// not read at all.
			if( _output == null ) return;

			switch( _property )
			{
				case Property.Mute:
					_output.SetValue( AudioController.instance.mute );
					break;
				
				case Property.MusicMute:
					_output.SetValue( AudioController.instance.musicMute );
					break;
				
				case Property.FxMute:
					_output.SetValue( AudioController.instance.fxMute );
					break;
				
				case Property.Volume:
					_output.SetValue( AudioController.instance.volume );
					break;
			}
		}
	}
}
