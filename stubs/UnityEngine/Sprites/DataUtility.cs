// Stand-in for Unity (not Unity): UnityEngine.Sprites, the namespace of sprite helpers; the files
// only name the namespace in a using line, so the class has no members.
namespace UnityEngine.Sprites
{
    public static partial class DataUtility
    {
    }
}
