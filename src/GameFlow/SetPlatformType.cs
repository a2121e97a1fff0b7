/*
 * Sets the shared Platform.type to the value from _typeVar.GetValue, with the serialized _type
 * passed in and the result cast back to PlatformType.
 */
using UnityEngine;

namespace GameFlow
{
    [Help("en", "Sets the runtime platform type.")]
    [AddComponentMenu("")]
    [Help("es", "Establece el tipo de plataforma de ejecución.")]
    public class SetPlatformType : Action
    {
        [SerializeField]
        private PlatformType _type;
        [SerializeField]
        private Variable _typeVar = null;

        public override void Execute()
        {
            Platform.type = (PlatformType) _typeVar.GetValue(_type);
        }
    }
}
