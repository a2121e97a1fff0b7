/*
 * Sets one global sound option on the shared AudioController.instance when Execute runs: master
 * mute, music mute, effects mute or volume. The option is picked by _property, and its serialized
 * field is passed to _valueVar.GetValue to get the value. Unlike the component actions here, it
 * has no target, overrides no Setup and does not implement IExecutableInEditor.
 */
using System;
using UnityEngine;

namespace GameFlow
{
    [AddComponentMenu("")]
    [Help("en", "Sets a general property of the audio system.")]
    [Help("es", "Modifica una propiedad general del sistema de audio.")]
    public class SetAudioProperty : Action
    {
        /// <summary>
        /// Members are stored as integers, so reordering them changes saved selections. Mute, the
        /// first member, is the default.
        /// </summary>
        public enum Property
        {
            Mute,
            MusicMute,
            FxMute,
            Volume
        }
    
        [SerializeField] private Property _property;
        [SerializeField] private bool _mute;
        [SerializeField] private bool _musicMute;
        [SerializeField] private bool _fxMute;
        [SerializeField] private float _volume;
        [SerializeField] private Variable _valueVar;
        
        protected override void OnReset()
        {
        }
        
        public override void Execute()
        {
            switch (_property)
            {
                case Property.Mute:
                    AudioController.instance.mute = _valueVar.GetValue(_mute);
                    break;
                case Property.MusicMute:
                    AudioController.instance.musicMute = _valueVar.GetValue(_musicMute);
                    break;
                case Property.FxMute:
                    AudioController.instance.fxMute = _valueVar.GetValue(_fxMute);
                    break;
                case Property.Volume:
                    AudioController.instance.volume = _valueVar.GetValue(_volume);
                    break;
            }
        }
    }
}
