// Stand-in for Unity (not Unity): Canvas, the root area of UI elements; its settings hold what is
// written, and it is a root canvas when no parent object has a Canvas.
namespace UnityEngine
{
    public partial class Canvas : Behaviour
    {
        public int cachedSortingLayerValue { get; set; }
        public bool overridePixelPerfect { get; set; }
        public bool overrideSorting { get; set; }
        public bool pixelPerfect { get; set; }
        public Rect pixelRect { get; set; }
        public float planeDistance { get; set; } = 100;
        public float referencePixelsPerUnit { get; set; } = 100;
        public RenderMode renderMode { get; set; }
        public int renderOrder { get; set; }
        public float scaleFactor { get; set; } = 1;
        public int sortingLayerID { get; set; }
        public string sortingLayerName { get; set; } = "Default";
        public int sortingOrder { get; set; }
        public Camera worldCamera { get; set; }

        public bool isRootCanvas
        {
            get
            {
                for (Transform t = transform.parent; t != null; t = t.parent)
                {
                    if (t.GetComponent<Canvas>() != null) return false;
                }
                return true;
            }
        }
    }
}
