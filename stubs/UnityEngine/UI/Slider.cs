// Stand-in for Unity (not Unity): Slider; value is kept between minValue and maxValue (rounded
// when wholeNumbers), also when those change; normalizedValue is its place in that range from
// 0 to 1.
namespace UnityEngine.UI
{
    public partial class Slider : Selectable
    {
        public enum Direction { LeftToRight, RightToLeft, BottomToTop, TopToBottom }

        float _value;
        float _minValue;
        float _maxValue = 1;
        bool _wholeNumbers;

        public Direction direction { get; set; }
        public RectTransform fillRect { get; set; }
        public RectTransform handleRect { get; set; }
        public float minValue { get { return _minValue; } set { _minValue = value; this.value = _value; } }
        public float maxValue { get { return _maxValue; } set { _maxValue = value; this.value = _value; } }
        public bool wholeNumbers { get { return _wholeNumbers; } set { _wholeNumbers = value; this.value = _value; } }

        public float value
        {
            get { return _value; }
            set
            {
                float v = Mathf.Clamp(value, minValue, maxValue);
                _value = wholeNumbers ? (float)System.Math.Round(v) : v;
            }
        }

        public float normalizedValue
        {
            get { return maxValue == minValue ? 0 : (value - minValue) / (maxValue - minValue); }
            set { this.value = minValue + (maxValue - minValue) * value; }
        }
    }
}
