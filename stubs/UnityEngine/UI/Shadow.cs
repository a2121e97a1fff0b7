// Stand-in for Unity (not Unity): Shadow, a UI effect that would draw a shadow of a graphic.
namespace UnityEngine.UI
{
    public partial class Shadow : MonoBehaviour
    {
        public Color effectColor { get; set; } = new Color(0, 0, 0, 0.5f);
        public Vector2 effectDistance { get; set; } = new Vector2(1, -1);
        public bool useGraphicAlpha { get; set; } = true;
    }
}
