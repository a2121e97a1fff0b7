// Stand-in for Unity (not Unity): player preferences; nothing is stored, so saving writes nothing.
namespace UnityEngine
{
    public static partial class PlayerPrefs
    {
        public static void Save()
        {
        }
    }
}
