// Stand-in for Unity (not Unity): Scrollbar; value and size are kept within 0..1, and with more
// than one step the value read snaps to the nearest step.
namespace UnityEngine.UI
{
    public partial class Scrollbar : Selectable
    {
        public enum Direction { LeftToRight, RightToLeft, BottomToTop, TopToBottom }

        float _value;
        float _size = 0.2f;

        public Direction direction { get; set; }
        public RectTransform handleRect { get; set; }
        public int numberOfSteps { get; set; }
        public float value
        {
            get { return numberOfSteps > 1 ? (float)System.Math.Round(_value * (numberOfSteps - 1)) / (numberOfSteps - 1) : _value; }
            set { _value = Mathf.Clamp01(value); }
        }
        public float size { get { return _size; } set { _size = Mathf.Clamp01(value); } }
    }
}
