/*
 * Compares SystemInfo.deviceType against desktop, handheld or console, each with a negated form,
 * as the serialized comparison selects.
 */
using UnityEngine;

namespace GameFlow
{
    [AddComponentMenu("")]
    [Help("en", "Evaluates the kind of device the application is running on.")]
    [Help("es", "Evalúa el tipo de dispositivo en el que se esta ejecutando la aplicación.")]
    public class DeviceTypeCondition : Condition
    {
        [SerializeField] private Comparison _comparison;

        public enum Comparison
        {
            IsDesktop,
            IsNotDesktop,
            IsMobile,
            IsNotMobile,
            IsConsole,
            IsNotConsole
        }

        public override bool Evaluate()
        {
            switch (_comparison)
            {
                case Comparison.IsDesktop:
                    return (SystemInfo.deviceType == DeviceType.Desktop);
                case Comparison.IsNotDesktop:
                    return (SystemInfo.deviceType != DeviceType.Desktop);
                case Comparison.IsMobile:
                    // Mobile maps to Unity's Handheld device type.
                    return (SystemInfo.deviceType == DeviceType.Handheld);
                case Comparison.IsNotMobile:
                    // Each Not case is true for every other device type, including an unknown one,
                    // so IsNotMobile and IsNotConsole can both be true on the same device.
                    return (SystemInfo.deviceType != DeviceType.Handheld);
                case Comparison.IsConsole:
                    return (SystemInfo.deviceType == DeviceType.Console);
                case Comparison.IsNotConsole:
                    return (SystemInfo.deviceType != DeviceType.Console);
            }
            // Only reached for an enum value that none of the cases name.
            return default(bool);
        }
    }
}
