// Stand-in for Unity (not Unity): Debug writes to the process console instead of Unity's Console
// window; warnings and errors are prefixed with their level.
namespace UnityEngine
{
    public static partial class Debug
    {
        public static void Log(object message) { System.Console.Out.WriteLine(message); }
        public static void Log(object message, Object context) { Log(message); }
        public static void LogWarning(object message) { System.Console.Out.WriteLine("Warning: " + message); }
        public static void LogWarning(object message, Object context) { LogWarning(message); }
        public static void LogError(object message) { System.Console.Out.WriteLine("Error: " + message); }
        public static void LogError(object message, Object context) { LogError(message); }
    }
}
