/*
 * Assigns a DefaultReflector to RuntimeReflection.reflector automatically when the Unity runtime
 * starts.
 */
using UnityEngine;
using UnityEngine.Scripting;

namespace GameFlow
{
    /// <summary>
    /// Keeps Unity's code stripping from removing this class.
    /// </summary>
    [Preserve]
    public class RuntimeReflector
    {
        [RuntimeInitializeOnLoadMethod()]
        static void Init()
        {
            RuntimeReflection.reflector = new DefaultReflector();
        }
    }
}
