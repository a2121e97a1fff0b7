// Stand-in for Unity (not Unity): quality settings hold what is written.
namespace UnityEngine
{
    public static partial class QualitySettings
    {
        public static int vSyncCount { get; set; } = 1;
    }
}
