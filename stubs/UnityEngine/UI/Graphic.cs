// Stand-in for Unity (not Unity): Graphic, the base of drawn UI elements. Its material falls back
// to a shared default one, its canvas is the nearest Canvas up the hierarchy; nothing is drawn.
namespace UnityEngine.UI
{
    public partial class Graphic : MonoBehaviour
    {
        static Material _defaultMaterial;
        Material _material;

        public Color color { get; set; } = new Color(1, 1, 1, 1);
        public int depth { get; internal set; } = -1;
        public CanvasRenderer canvasRenderer { get { return GetComponent<CanvasRenderer>(); } }
        public RectTransform rectTransform { get { return GetComponent<RectTransform>(); } }
        public virtual Texture mainTexture { get { return null; } }

        public Material defaultMaterial
        {
            get { return _defaultMaterial ?? (_defaultMaterial = new Material { name = "Default UI Material" }); }
        }

        public Material material
        {
            get { return _material != null ? _material : defaultMaterial; }
            set { _material = value; }
        }

        public Material materialForRendering { get { return material; } }

        public Canvas canvas
        {
            get
            {
                for (Transform t = transform; t != null; t = t.parent)
                {
                    Canvas c = t.GetComponent<Canvas>();
                    if (c != null) return c;
                }
                return null;
            }
        }
    }
}
