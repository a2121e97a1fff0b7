// Stand-in for Unity (not Unity): Font, a named font asset.
namespace UnityEngine
{
    public partial class Font : Object
    {
    }
}
