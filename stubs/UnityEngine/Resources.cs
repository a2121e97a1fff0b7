// Stand-in for Unity (not Unity): finds loaded objects, active or not.
using System.Collections.Generic;

namespace UnityEngine
{
    public static partial class Resources
    {
        // Every GameObject of the scene and every component on one, inactive ones included.
        public static T[] FindObjectsOfTypeAll<T>() where T : Object
        {
            List<T> found = new List<T>();
            foreach (GameObject go in GameObject.scene.ToArray())
            {
                if (go is T) found.Add(go as T);
                foreach (Component c in go.components)
                {
                    if (c is T) found.Add(c as T);
                }
            }
            return found.ToArray();
        }
    }
}
