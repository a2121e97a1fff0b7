// Stand-in for Unity (not Unity): UnityEngine.Object, the base of everything in a scene.
// A destroyed object compares equal to null, as in Unity; Instantiate clones a GameObject.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    [System.Flags]
    public enum HideFlags
    {
        None = 0,
        HideInInspector = 2
    }

    public partial class Object
    {
        internal bool destroyed;

        public string name { get; set; }
        public HideFlags hideFlags { get; set; }

        public int GetInstanceID()
        {
            // Unity gives each live object its own instance ID. This hash of the reference is not
            // guaranteed to be unique, so two live objects can share an ID.
            return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);
        }

        /// <summary>
        /// Unity waits until the end of the current frame before it destroys an object. Here the
        /// object, its children and its components are removed at once, so the object compares
        /// equal to null straight after the call.
        /// </summary>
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

        // Clones a GameObject with its children and components: their serialized fields (public or
        // [SerializeField], and every field of this stand-in's own components) are copied, and
        // references into the cloned hierarchy point to the clones.
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject source = (GameObject)original;
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            // Unity names the root clone after the original with "(Clone)" added. Here every
            // clone, the root included, keeps its source's name.
            GameObject clone = CloneHierarchy(source, null, map);
            foreach (KeyValuePair<Object, Object> pair in map)
            {
                if (pair.Key is Component && !(pair.Key is Transform)) CopyFields(pair.Key, pair.Value, map);
            }
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            if (source.activeSelf) clone.SetActive(true);
            return clone;
        }

        static GameObject CloneHierarchy(GameObject source, Transform parent, Dictionary<Object, Object> map)
        {
            GameObject clone = new GameObject(source.name);
            clone.SetActive(false);
            clone.tag = source.tag;
            clone.layer = source.layer;
            map[source] = clone;
            map[source.transform] = clone.transform;
            clone.transform.SetParent(parent, false);
            clone.transform.localPosition = source.transform.localPosition;
            clone.transform.localRotation = source.transform.localRotation;
            clone.transform.localScale = source.transform.localScale;
            foreach (Component c in source.components)
            {
                if (c is Transform) continue;
                Component copy = clone.AddComponent(c.GetType());
                Behaviour b = c as Behaviour;
                if (b != null) ((Behaviour)copy).enabled = b.enabled;
                map[c] = copy;
            }
            foreach (Transform child in source.transform.children)
            {
                GameObject childClone = CloneHierarchy(child.gameObject, clone.transform, map);
                if (child.gameObject.activeSelf) childClone.SetActive(true);
            }
            return clone;
        }

        static void CopyFields(Object from, Object to, Dictionary<Object, Object> map)
        {
            for (System.Type t = from.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsInitOnly || !(f.IsPublic || f.IsDefined(typeof(SerializeField), false) || t.Assembly == typeof(Object).Assembly)) continue;
                    f.SetValue(to, Remapped(f.GetValue(from), map));
                }
            }
        }

        static object Remapped(object value, Dictionary<Object, Object> map)
        {
            Object o = value as Object;
            if (o != null) return map.TryGetValue(o, out Object clone) ? clone : o;
            IList list = value as IList;
            if (list == null || value is string) return value;
            IList copy = value is System.Array ? (IList)((System.Array)value).Clone() : (IList)System.Activator.CreateInstance(value.GetType());
            for (int i = 0; i < list.Count; ++i)
            {
                if (copy.Count > i) copy[i] = Remapped(list[i], map);
                else copy.Add(Remapped(list[i], map));
            }
            return copy;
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
