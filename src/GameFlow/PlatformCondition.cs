/*
 * Compares the running platform with a chosen RuntimePlatform, or the platform's type with a
 * chosen PlatformType, using the values Platform.current and Platform.type report.
 */
using UnityEngine;

namespace GameFlow
{
    [AddComponentMenu("")]
    [Help("en", "Evaluates the platform the application is running on.")]
    [Help("es", "Evalúa la plataforma sobre la que se está ejecutando la aplicación.")]
    public class PlatformCondition : Condition
    {
        [SerializeField] private Comparison _comparison;
        [SerializeField] private RuntimePlatform _platform;
        [SerializeField] private Variable _platformVar;
        [SerializeField] private PlatformType _type;
        [SerializeField] private Variable _typeVar;

        public enum Comparison
        {
            Is,
            IsNot,
            TypeIs,
            TypeIsNot
        }

        public override bool Evaluate()
        {
            switch (_comparison)
            {
                case Comparison.Is:
                    // The Variable's result is cast back to RuntimePlatform, so the comparison is
                    // by enum value. Only one of the two serialized targets is read, depending on
                    // the comparison.
                    return (Platform.current == (RuntimePlatform)_platformVar.GetValue(_platform));
                case Comparison.IsNot:
                    return (Platform.current != (RuntimePlatform)_platformVar.GetValue(_platform));
                case Comparison.TypeIs:
                    return (Platform.type == (PlatformType)_typeVar.GetValue(_type));
                case Comparison.TypeIsNot:
                    return (Platform.type != (PlatformType)_typeVar.GetValue(_type));
            }
            // Reached only for an enum value outside the four cases.
            return default(bool);
        }
    }
}
