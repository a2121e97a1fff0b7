// Stand-in for Unity (not Unity): UnityEngine.Object, the base of everything in a scene.
// A destroyed object compares equal to null, as in Unity.
using System.Collections.Generic;

namespace UnityEngine
{
    public partial class Object
    {
        internal bool destroyed;

        public string name { get; set; }

        public int GetInstanceID()
        {
            return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);
        }

        public static void Destroy(Object obj)
        {
            if (obj == null) return;
            GameObject go = obj as GameObject;
            if (go != null)
            {
                for (int i = go.transform.childCount - 1; i >= 0; --i) Destroy(go.transform.GetChild(i).gameObject);
                go.transform.SetParent(null);
                foreach (Component c in go.components.ToArray()) Destroy(c);
                GameObject.scene.Remove(go);
                go.destroyed = true;
                return;
            }
            Component component = obj as Component;
            if (component != null)
            {
                Behaviour b = component as Behaviour;
                if (b != null && b.isActiveAndEnabled) Component.Send(b, "OnDisable");
                Component.Send(component, "OnDestroy");
                component.gameObject.components.Remove(component);
            }
            obj.destroyed = true;
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            T[] all = FindObjectsOfType<T>();
            return all.Length > 0 ? all[0] : null;
        }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            List<T> found = new List<T>();
            foreach (GameObject go in GameObject.scene.ToArray())
            {
                if (!go.activeInHierarchy) continue;
                if (go is T) found.Add(go as T);
                foreach (Component c in go.components)
                {
                    T t = c as T;
                    Behaviour b = c as Behaviour;
                    if (t != null && (b == null || b.enabled)) found.Add(t);
                }
            }
            return found.ToArray();
        }

        static bool IsNull(Object o)
        {
            return (object)o == null || o.destroyed;
        }

        public static bool operator ==(Object a, Object b)
        {
            if (IsNull(a)) return IsNull(b);
            return !IsNull(b) && ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public static implicit operator bool(Object o)
        {
            return !IsNull(o);
        }

        public override bool Equals(object other)
        {
            Object o = other as Object;
            return (other == null || o != null) && this == o;
        }

        public override int GetHashCode()
        {
            return GetInstanceID();
        }

        public override string ToString()
        {
            return name + " (" + GetType().FullName + ")";
        }
    }
}
