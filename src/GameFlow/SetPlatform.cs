/*
 * Stores a RuntimePlatform into the shared Platform.current, taken from _platformVar.GetValue with
 * _platform passed in.
 */
using UnityEngine;

namespace GameFlow
{
    [Help("en", "Sets the runtime platform.")]
    [AddComponentMenu("")]
    [Help("es", "Establece la plataforma de ejecución.")]
    public class SetPlatform : Action
    {
        [SerializeField]
        private RuntimePlatform _platform = RuntimePlatform.OSXEditor;
        [SerializeField]
        private Variable _platformVar = null;

        protected override void OnReset()
        {
            // Resetting replaces the OSXEditor initializer with the platform the code is currently
            // running on.
            _platform = Application.platform;
        }

        public override void Execute()
        {
            Platform.current = (RuntimePlatform) _platformVar.GetValue(_platform);
        }
    }
}
