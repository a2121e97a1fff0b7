// Stand-in for Unity (not Unity): a mesh asset; it holds no vertices, there is nothing to draw.
namespace UnityEngine
{
    public partial class Mesh : Object
    {
    }
}
