// Stand-in for Unity (not Unity): the device type is the one a test or the example has set;
// desktop unless set otherwise.
namespace UnityEngine
{
    public enum DeviceType
    {
        Unknown,
        Handheld,
        Console,
        Desktop
    }

    public static partial class SystemInfo
    {
        public static DeviceType deviceType { get; internal set; } = DeviceType.Desktop;
    }
}
