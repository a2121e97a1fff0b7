// Stand-in for Unity (not Unity): RectTransform, the Transform of a UI element.
namespace UnityEngine
{
    public partial class RectTransform : Transform
    {
        public Vector2 anchoredPosition { get; set; }
        public Vector2 anchorMin { get; set; } = new Vector2(0.5f, 0.5f);
        public Vector2 anchorMax { get; set; } = new Vector2(0.5f, 0.5f);
        public Vector2 pivot { get; set; } = new Vector2(0.5f, 0.5f);
        // With no layout run, the size is sizeDelta (as when both anchors meet at one point).
        public Vector2 sizeDelta { get; set; } = new Vector2(100f, 100f);

        public Vector3 anchoredPosition3D { get { return new Vector3(anchoredPosition.x, anchoredPosition.y, localPosition.z); } }

        // The lower-left and upper-right corners relative to the anchors.
        public Vector2 offsetMin { get { return new Vector2(anchoredPosition.x - sizeDelta.x * pivot.x, anchoredPosition.y - sizeDelta.y * pivot.y); } }
        public Vector2 offsetMax { get { return new Vector2(anchoredPosition.x + sizeDelta.x * (1f - pivot.x), anchoredPosition.y + sizeDelta.y * (1f - pivot.y)); } }

        // The rectangle in local space, measured from the pivot.
        public Rect rect { get { return new Rect(-sizeDelta.x * pivot.x, -sizeDelta.y * pivot.y, sizeDelta.x, sizeDelta.y); } }
    }
}
