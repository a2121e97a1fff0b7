// Stand-in for Unity (not Unity): Outline, a Shadow drawn on all four sides.
namespace UnityEngine.UI
{
    public partial class Outline : Shadow
    {
    }
}
