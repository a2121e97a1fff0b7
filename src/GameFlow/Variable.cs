/*
 * A named value that actions read their inputs from and write their results to. It holds one
 * value of any DataType; each SetValue also sets the data type of the value written. The typed
 * properties (intValue, floatValue...) convert the held value where a conversion exists. An
 * indirect variable points to another variable, which the actions that follow indirection use.
 */
using System;
using UnityEngine;

namespace GameFlow
{
    /// <summary>
    /// The held value, its DataType and its Type change only together, through Set, so dataType and
    /// type always describe the last value written; a Tag, Toggle or Layer differs from a String,
    /// Boolean or Integer only in dataType.
    /// </summary>
    [AddComponentMenu("GameFlow/Variable")]
    public class Variable : MonoBehaviour
    {
        /// <summary>
        /// The value of a reference field that no variable or object has been set for.
        /// </summary>
        public const object NotSet = null;

        [SerializeField]
        private string _id = "";
        [SerializeField]
        private DataType _dataType = DataType.String;
        [SerializeField]
        private bool _readOnly;
        [SerializeField]
        private Variable _indirection;

        /// <summary>
        /// Value types are kept boxed, so As&lt;T&gt; gets one back without conversion only when T
        /// is exactly the boxed type.
        /// </summary>
        [SerializeField]
        private object _value;
        /// <summary>
        /// For objects this is the type passed to SetValue or the value's runtime type; for enums,
        /// the enum's own type.
        /// </summary>
        [SerializeField]
        private Type _type = typeof(string);

        public string id { get { return _id; } set { _id = value; } }
        public DataType dataType { get { return _dataType; } }
        public Type type { get { return _type; } }
        public bool isReadOnly { get { return _readOnly; } }
        /// <summary>
        /// Only one step is recorded here; this class does not follow the chain itself.
        /// </summary>
        public bool isIndirect { get { return _indirection != null; } }
        public Variable indirection { get { return _indirection; } }

        /// <summary>
        /// Both this and ToSystemObject give the raw boxed value with no conversion.
        /// </summary>
        public object GetValue()
        {
            return _value;
        }

        public object ToSystemObject()
        {
            return _value;
        }

        /// <summary>
        /// The held value as T: as it is when it is a T, converted when it converts, else fallback.
        /// </summary>
        internal T As<T>(T fallback)
        {
            // A held int 3 read as float fails this test and is converted below to 3f; a held
            // Vector3 read as Vector3 returns here.
            if (_value is T)
            {
                return (T)_value;
            }
            if (typeof(T) == typeof(string))
            {
                // Any value becomes a string this way, and a null value gives null rather than the
                // fallback.
                return (T)(object)(_value == null ? null : _value.ToString());
            }
            try
            {
                // Both sides must be IConvertible, so vectors, rects and bounds held as another
                // type always fall back.
                if (_value is IConvertible && typeof(IConvertible).IsAssignableFrom(typeof(T)))
                {
                    return (T)Convert.ChangeType(_value, typeof(T));
                }
            }
            catch (FormatException)
            {
            }
            // Reached for a null value, a non-convertible pair, or a text like "abc" read as int;
            // only FormatException is caught, so an OverflowException, such as a held 1e20f read
            // as int, reaches the caller.
            return fallback;
        }

        /// <summary>
        /// Setting through these properties retypes the variable, so assigning intValue on a Float
        /// variable makes it Integer; reading 2.7f as int goes through Convert and gives 3.
        /// </summary>
        public int intValue { get { return As(0); } set { SetValue(value); } }
        public float floatValue { get { return As(0f); } set { SetValue(value); } }
        public Vector2 vector2Value { get { return As(Vector2.zero); } set { SetValue(value); } }
        public Vector3 vector3Value { get { return As(Vector3.zero); } set { SetValue(value); } }
        public Vector4 vector4Value { get { return As(new Vector4()); } set { SetValue(value); } }
        public Rect rectValue { get { return As(new Rect()); } set { SetValue(value); } }
        public Bounds boundsValue { get { return As(new Bounds()); } set { SetValue(value); } }

        /// <summary>
        /// The only writer of the three fields, which keeps them in step.
        /// </summary>
        private void Set(object value, DataType dataType, Type type)
        {
            _value = value;
            _dataType = dataType;
            _type = type;
        }

        public void SetValue(string value) { Set(value, DataType.String, typeof(string)); }
        public void SetValue(int value) { Set(value, DataType.Integer, typeof(int)); }
        public void SetValue(float value) { Set(value, DataType.Float, typeof(float)); }
        public void SetValue(bool value) { Set(value, DataType.Boolean, typeof(bool)); }
        public void SetValue(Vector2 value) { Set(value, DataType.Vector2, typeof(Vector2)); }
        public void SetValue(Vector3 value) { Set(value, DataType.Vector3, typeof(Vector3)); }
        public void SetValue(Vector4 value) { Set(value, DataType.Vector4, typeof(Vector4)); }
        public void SetValue(Rect value) { Set(value, DataType.Rect, typeof(Rect)); }
        public void SetValue(Color value) { Set(value, DataType.Color, typeof(Color)); }
        public void SetValue(Bounds value) { Set(value, DataType.Bounds, typeof(Bounds)); }
        public void SetValue(Quaternion value) { Set(value, DataType.Quaternion, typeof(Quaternion)); }
        public void SetValue(AnimationCurve value) { Set(value, DataType.AnimationCurve, typeof(AnimationCurve)); }
        /// <summary>
        /// A null object is recorded with type UnityEngine.Object; otherwise the runtime type, so a
        /// Transform is recorded as Transform.
        /// </summary>
        public void SetValue(UnityEngine.Object value) { SetValue(value, value != null ? value.GetType() : typeof(UnityEngine.Object)); }
        public void SetValue(UnityEngine.Object value, Type type) { Set(value, DataType.Object, type); }
        public void SetValue(Enum value) { Set(value, DataType.Enum, value.GetType()); }
        /// <summary>
        /// These three store the same CLR types as the plain setters, so the typed getters read
        /// them alike.
        /// </summary>
        public void SetToggleValue(bool value) { Set(value, DataType.Toggle, typeof(bool)); }
        public void SetTagValue(string value) { Set(value, DataType.Tag, typeof(string)); }
        public void SetLayerValue(int value) { Set(value, DataType.Layer, typeof(int)); }

        public string GetValueAsJSON()
        {
            return ToJSON(_value);
        }

        /// <summary>
        /// A value as JSON: numbers and booleans bare, vectors, rects, colors, quaternions and
        /// bounds as objects of their fields, objects by name, anything else as a quoted string.
        /// </summary>
        internal static string ToJSON(object value)
        {
            // Invariant culture keeps a dot as the decimal separator whatever the locale, so 1.5
            // is written 1.5, never 1,5.
            Func<float, string> n = f => f.ToString(System.Globalization.CultureInfo.InvariantCulture);
            // A destroyed engine object compares equal to null through the engine's == operator,
            // so it is written null rather than by its name.
            if (value == null || (value is UnityEngine.Object && (UnityEngine.Object)value == null)) return "null";
            if (value is bool) return (bool)value ? "true" : "false";
            if (value is int) return ((int)value).ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (value is float) return n((float)value);
            if (value is Vector2) { Vector2 v = (Vector2)value; return "{\"x\":" + n(v.x) + ",\"y\":" + n(v.y) + "}"; }
            if (value is Vector3) { Vector3 v = (Vector3)value; return "{\"x\":" + n(v.x) + ",\"y\":" + n(v.y) + ",\"z\":" + n(v.z) + "}"; }
            if (value is Vector4) { Vector4 v = (Vector4)value; return "{\"x\":" + n(v.x) + ",\"y\":" + n(v.y) + ",\"z\":" + n(v.z) + ",\"w\":" + n(v.w) + "}"; }
            if (value is Quaternion) { Quaternion q = (Quaternion)value; return "{\"x\":" + n(q.x) + ",\"y\":" + n(q.y) + ",\"z\":" + n(q.z) + ",\"w\":" + n(q.w) + "}"; }
            if (value is Rect) { Rect r = (Rect)value; return "{\"x\":" + n(r.x) + ",\"y\":" + n(r.y) + ",\"width\":" + n(r.width) + ",\"height\":" + n(r.height) + "}"; }
            if (value is Color) { Color c = (Color)value; return "{\"r\":" + n(c.r) + ",\"g\":" + n(c.g) + ",\"b\":" + n(c.b) + ",\"a\":" + n(c.a) + "}"; }
            // Recursion writes center and size as nested x/y/z objects.
            if (value is Bounds) { Bounds b = (Bounds)value; return "{\"center\":" + ToJSON(b.center) + ",\"size\":" + ToJSON(b.size) + "}"; }
            // Enums and strings land here; an enum gives its member name, quoted.
            string text = value is UnityEngine.Object ? ((UnityEngine.Object)value).name : value.ToString();
            // The backslash is escaped first so the backslashes added for quotes and newlines are
            // not doubled; a"b becomes "a\"b".
            return "\"" + text.Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("\n", "\\n") + "\"";
        }
    }
}
