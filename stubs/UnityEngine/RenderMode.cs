// Stand-in for Unity (not Unity): RenderMode, how a Canvas is drawn.
namespace UnityEngine
{
    public enum RenderMode { ScreenSpaceOverlay, ScreenSpaceCamera, WorldSpace }
}
