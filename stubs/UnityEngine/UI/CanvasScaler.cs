// Stand-in for Unity (not Unity): CanvasScaler, how a Canvas scales its UI; settings hold what is written.
namespace UnityEngine.UI
{
    public partial class CanvasScaler : MonoBehaviour
    {
        public enum ScaleMode { ConstantPixelSize, ScaleWithScreenSize, ConstantPhysicalSize }
        public enum ScreenMatchMode { MatchWidthOrHeight, Expand, Shrink }
        public enum Unit { Centimeters, Millimeters, Inches, Points, Picas }

        public float defaultSpriteDPI { get; set; } = 96;
        public float dynamicPixelsPerUnit { get; set; } = 1;
        public float fallbackScreenDPI { get; set; } = 96;
        public float matchWidthOrHeight { get; set; }
        public Unit physicalUnit { get; set; } = Unit.Points;
        public float referencePixelsPerUnit { get; set; } = 100;
        public Vector2 referenceResolution { get; set; } = new Vector2(800, 600);
        /// <summary>
        /// scaleFactor and the other settings are only stored here. Unity's CanvasScaler writes its
        /// computed scale into the Canvas each update.
        /// </summary>
        public float scaleFactor { get; set; } = 1;
        public ScreenMatchMode screenMatchMode { get; set; }
        public ScaleMode uiScaleMode { get; set; }
    }
}
