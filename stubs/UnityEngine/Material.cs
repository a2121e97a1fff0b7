// Stand-in for Unity (not Unity): a material holds what is written to it; there is no shader to
// draw with. The copy constructor copies every value the source holds.
using System.Reflection;

namespace UnityEngine
{
    public partial class Material : Object
    {
        internal Material() { }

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
            name = source.name;
        }
    }
}
