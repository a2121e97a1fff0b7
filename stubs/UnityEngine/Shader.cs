// Stand-in for Unity (not Unity): there is no graphics device; a shader reports the support flag
// that was set on it (supported unless set otherwise), and the global keywords are a plain set.
using System.Collections.Generic;

namespace UnityEngine
{
    public partial class Shader : Object
    {
        internal static readonly HashSet<string> globalKeywords = new HashSet<string>();

        public bool isSupported { get; internal set; } = true;

        public static bool IsKeywordEnabled(string keyword)
        {
            return globalKeywords.Contains(keyword);
        }
    }
}
