// Stand-in for Unity (not Unity): LineRenderer; it draws nothing and keeps its settings.
namespace UnityEngine
{
    public partial class LineRenderer : Renderer
    {
        public bool useWorldSpace { get; set; } = true;
    }
}
