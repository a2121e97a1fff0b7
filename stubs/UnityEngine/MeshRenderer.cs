// Stand-in for Unity (not Unity): MeshRenderer, a renderer that also holds a mesh of additional
// vertex streams.
namespace UnityEngine
{
    public partial class MeshRenderer : Renderer
    {
        public Mesh additionalVertexStreams { get; set; }
    }
}
