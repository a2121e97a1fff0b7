// Stand-in for Unity (not Unity): CanvasRenderer, the component that would draw a UI graphic.
namespace UnityEngine
{
    public partial class CanvasRenderer : Component
    {
    }
}
