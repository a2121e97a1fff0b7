// Stand-in for Unity (not Unity): a material holds what is written to it; there is no shader to
// draw with. Named shader properties are a plain table: a material has a property once a value
// is written under its name (color is "_Color", mainTexture "_MainTex"). The copy constructor
// copies every value the source holds, into sets and tables of the copy's own.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    [System.Flags]
    public enum MaterialGlobalIlluminationFlags { None = 0, RealtimeEmissive = 1, BakedEmissive = 2, EmissiveIsBlack = 4 }

    public partial class Material : Object
    {
        internal Material() { }

        // Named shader values (Color, float, int, Vector4, Texture), texture offsets and scales,
        // and the shader's tags.
        internal Dictionary<string, object> properties = new Dictionary<string, object>();
        internal Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();
        internal Dictionary<string, Vector2> scales = new Dictionary<string, Vector2>();
        internal Dictionary<string, string> tags = new Dictionary<string, string>();

        public Shader shader { get; set; }
        public int passCount { get; internal set; } = 1;
        public int renderQueue { get; set; } = 2000;
        public MaterialGlobalIlluminationFlags globalIlluminationFlags { get; set; } = MaterialGlobalIlluminationFlags.EmissiveIsBlack;

        public Color color { get { return GetColor("_Color"); } set { properties["_Color"] = value; } }
        public Texture mainTexture { get { return GetTexture("_MainTex"); } set { properties["_MainTex"] = value; } }
        public Vector2 mainTextureOffset { get { return GetTextureOffset("_MainTex"); } set { offsets["_MainTex"] = value; } }
        public Vector2 mainTextureScale { get { return GetTextureScale("_MainTex"); } set { scales["_MainTex"] = value; } }

        public bool HasProperty(string name)
        {
            return name != null && (properties.ContainsKey(name) || offsets.ContainsKey(name) || scales.ContainsKey(name));
        }

        T Get<T>(string name, T fallback)
        {
            object value;
            return name != null && properties.TryGetValue(name, out value) && value is T ? (T)value : fallback;
        }

        public Color GetColor(string name) { return Get(name, new Color(0f, 0f, 0f, 0f)); }
        public Vector4 GetVector(string name) { return Get(name, new Vector4(0f, 0f, 0f, 0f)); }
        public Texture GetTexture(string name) { return Get<Texture>(name, null); }

        public float GetFloat(string name)
        {
            object value;
            if (name == null || !properties.TryGetValue(name, out value)) return 0f;
            return value is int ? (int)value : value is float ? (float)value : 0f;
        }

        public int GetInt(string name) { return (int)GetFloat(name); }

        public Vector2 GetTextureOffset(string name)
        {
            Vector2 v;
            return name != null && offsets.TryGetValue(name, out v) ? v : new Vector2(0f, 0f);
        }

        public Vector2 GetTextureScale(string name)
        {
            Vector2 v;
            return name != null && scales.TryGetValue(name, out v) ? v : new Vector2(1f, 1f);
        }

        // There are no fallback shaders here, so searchFallbacks changes nothing; a missing tag
        // gives "", as in Unity.
        public string GetTag(string tag, bool searchFallbacks)
        {
            string value;
            return tag != null && tags.TryGetValue(tag, out value) ? value : "";
        }

        // The keywords enabled on this material.
        internal System.Collections.Generic.HashSet<string> keywords = new System.Collections.Generic.HashSet<string>();

        public bool IsKeywordEnabled(string keyword)
        {
            return keywords.Contains(keyword);
        }

        public Material(Material source)
        {
            for (System.Type t = GetType(); t != typeof(Object); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    f.SetValue(this, f.GetValue(source));
                }
            }
            keywords = new HashSet<string>(source.keywords);
            properties = new Dictionary<string, object>(source.properties);
            offsets = new Dictionary<string, Vector2>(source.offsets);
            scales = new Dictionary<string, Vector2>(source.scales);
            tags = new Dictionary<string, string>(source.tags);
            name = source.name;
        }
    }
}
