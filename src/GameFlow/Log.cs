/*
 * Writes GameFlow's warnings and errors to the console.
 */
using UnityEngine;

namespace GameFlow
{
    public static class Log
    {
        public static void Error(string message, Object context = null)
        {
            Debug.LogError(message, context);
        }

        public static void Warning(string message, Object context = null)
        {
            Debug.LogWarning(message, context);
        }
    }
}
