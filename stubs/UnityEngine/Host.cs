// Stand-in for Unity (not Unity). THE HOST'S PART: what the Unity player does to run a game, and
// the one entry the example and the tests use. It calls the [RuntimeInitializeOnLoadMethod]
// methods once, then plays frames: Start once and Update every frame on each active and enabled
// MonoBehaviour, advancing Time.
using System;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        static bool initialized;

        public static void PlayFrames(int frames, float deltaTime = 1f / 60f)
        {
            Initialize();
            Application.isPlaying = true;
            for (int f = 0; f < frames; ++f)
            {
                Time.deltaTime = deltaTime;
                Time.time += deltaTime;
                Time.frameCount++;
                foreach (MonoBehaviour b in Object.FindObjectsOfType<MonoBehaviour>())
                {
                    if (b.started || !b.isActiveAndEnabled) continue;
                    b.started = true;
                    Component.Send(b, "Start");
                }
                foreach (MonoBehaviour b in Object.FindObjectsOfType<MonoBehaviour>())
                {
                    if (b.started && b.isActiveAndEnabled) Component.Send(b, "Update");
                }
            }
        }

        // Calls every [RuntimeInitializeOnLoadMethod] method of the loaded game assemblies (those
        // that use UnityEngine), once.
        static void Initialize()
        {
            if (initialized) return;
            initialized = true;
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (!Array.Exists(assembly.GetReferencedAssemblies(), a => a.Name == "UnityEngine")) continue;
                foreach (Type type in assembly.GetTypes())
                {
                    foreach (MethodInfo m in type.GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                    {
                        if (m.IsDefined(typeof(RuntimeInitializeOnLoadMethodAttribute), false)) m.Invoke(null, null);
                    }
                }
            }
        }

        // Unloads the scene: destroys every GameObject, as loading a new empty scene does.
        public static void Clear()
        {
            foreach (GameObject go in GameObject.scene.ToArray()) Object.Destroy(go);
        }
    }
}
