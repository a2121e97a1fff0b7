// Stand-in for Unity (not Unity): RenderTexture, a texture a camera can draw into.
namespace UnityEngine
{
    public partial class RenderTexture : Texture
    {
    }
}
