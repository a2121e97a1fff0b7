// Stand-in for Unity (not Unity): Flare, a lens flare asset.
namespace UnityEngine
{
    public partial class Flare : Object
    {
    }
}
