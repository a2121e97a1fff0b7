// Stand-in for Unity (not Unity): Image, a UI graphic showing a sprite. fillAmount is clamped to
// 0..1, overrideSprite shows the sprite unless an override is set, and the layout sizes are
// Unity's defaults for an image (preferred sizes left at zero, no sprite metrics here).
namespace UnityEngine.UI
{
    public partial class Image : MaskableGraphic
    {
        public enum Type { Simple, Sliced, Tiled, Filled }
        public enum FillMethod { Horizontal, Vertical, Radial90, Radial180, Radial360 }

        float _fillAmount = 1;
        Sprite _overrideSprite;

        public Sprite sprite { get; set; }
        public Type type { get; set; }
        public FillMethod fillMethod { get; set; } = FillMethod.Radial360;
        public int fillOrigin { get; set; }
        public bool fillCenter { get; set; } = true;
        public bool fillClockwise { get; set; } = true;
        public bool preserveAspect { get; set; }
        public float alphaHitTestMinimumThreshold { get; set; }
        public float minWidth { get { return 0; } }
        public float minHeight { get { return 0; } }
        public float preferredWidth { get { return 0; } }
        public float preferredHeight { get { return 0; } }
        public float flexibleWidth { get { return -1; } }
        public float flexibleHeight { get { return -1; } }
        public int layoutPriority { get { return 0; } }
        public float pixelsPerUnit { get { return 1; } }

        public float fillAmount
        {
            get { return _fillAmount; }
            set { _fillAmount = Mathf.Clamp01(value); }
        }

        public Sprite overrideSprite
        {
            get { return _overrideSprite != null ? _overrideSprite : sprite; }
            set { _overrideSprite = value; }
        }

        public bool hasBorder
        {
            get
            {
                Sprite s = overrideSprite;
                if (s == null) return false;
                Vector4 b = s.border;
                return b.x != 0 || b.y != 0 || b.z != 0 || b.w != 0;
            }
        }

        public override Texture mainTexture
        {
            get { Sprite s = overrideSprite; return s != null ? s.texture : null; }
        }
    }
}
