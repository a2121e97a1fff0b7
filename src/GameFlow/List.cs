/*
 * A list of values of one data type, held by a component on a GameObject. Actions add, insert,
 * read, find and remove its items. An item that is a Variable stands for the value it holds. The
 * list's .NET type decides its data type; Tag, Layer and Toggle lists are set in the editor.
 */
using System;
using UnityEngine;
using Items = System.Collections.Generic.List<object>;

namespace GameFlow
{
    [AddComponentMenu("GameFlow/List")]
    public class List : MonoBehaviour
    {
        /// <summary>
        /// The index of the first item.
        /// </summary>
        public const int BASE_INDEX = 0;

        [SerializeField]
        private string _id = "";
        [SerializeField]
        private DataType _dataType = DataType.String;

        private Type _type;
        private Items _items = new Items();

        public string id { get { return _id; } }
        public DataType dataType { get { return _dataType; } }
        public int Count { get { return _items.Count; } }

        /// <summary>
        /// The type of the items; setting it also sets the data type (typeof(Collider) gives Object).
        /// </summary>
        public Type type
        {
            get { return _type ?? DefaultType(_dataType); }
            set { _type = value; _dataType = DataTypeUtils.ToDataType(value); }
        }

        private static Type DefaultType(DataType dataType)
        {
            switch (dataType)
            {
                case DataType.Integer: case DataType.Layer: return typeof(int);
                case DataType.Float: return typeof(float);
                case DataType.Boolean: case DataType.Toggle: return typeof(bool);
                case DataType.Vector2: return typeof(Vector2);
                case DataType.Vector3: return typeof(Vector3);
                case DataType.Vector4: return typeof(Vector4);
                case DataType.Rect: return typeof(Rect);
                case DataType.Color: return typeof(Color);
                case DataType.Object: return typeof(UnityEngine.Object);
                case DataType.AnimationCurve: return typeof(AnimationCurve);
                case DataType.Bounds: return typeof(Bounds);
                case DataType.Quaternion: return typeof(Quaternion);
                default: return typeof(string);
            }
        }

        public bool IsIndexValid(int index)
        {
            return index >= BASE_INDEX && index < _items.Count;
        }

        public void AddValue(object value)
        {
            _items.Add(value);
        }

        /// <summary>
        /// Inserts before the item at index; an index past the end appends.
        /// </summary>
        public void InsertValueAt(object value, int index)
        {
            _items.Insert(Math.Min(Math.Max(index, BASE_INDEX), _items.Count), value);
        }

        /// <summary>
        /// Adds the GameObject and all its descendants, depth first; with onlyActive, inactive
        /// children are skipped with their own hierarchy.
        /// </summary>
        public void AddGameObjectHierarchy(GameObject go, bool onlyActive)
        {
            _items.Add(go);
            foreach (Transform child in go.transform)
            {
                if (!onlyActive || child.gameObject.activeInHierarchy)
                {
                    AddGameObjectHierarchy(child.gameObject, onlyActive);
                }
            }
        }

        public void Clear()
        {
            _items.Clear();
        }

        /// <summary>
        /// Removes the null items, destroyed objects included.
        /// </summary>
        public void ClearNulls()
        {
            _items.RemoveAll(o => o == null || (o is UnityEngine.Object && (UnityEngine.Object)o == null));
        }

        public bool Contains(object value)
        {
            return IndexOf(value) >= BASE_INDEX;
        }

        /// <summary>
        /// The index of the first item equal to value, or -1. An int matches an enum item by its
        /// underlying value.
        /// </summary>
        public int IndexOf(object value)
        {
            for (int i = 0; i < _items.Count; i++)
            {
                object item = ValueAt(i);
                if (Equals(item, value) || (item is Enum && value is int && Convert.ToInt32(item) == (int)value))
                {
                    return i;
                }
            }
            return -1;
        }

        public Variable GetVariableAt(int index)
        {
            return _items[index] as Variable;
        }

        private object ValueAt(int index)
        {
            Variable v = GetVariableAt(index);
            return v != null ? v.GetValue() : _items[index];
        }

        private T At<T>(int index)
        {
            object value = ValueAt(index);
            return value is T ? (T)value : default(T);
        }

        public string GetStringAt(int index) { return At<string>(index); }
        public int GetIntAt(int index) { return At<int>(index); }
        public float GetFloatAt(int index) { return At<float>(index); }
        public bool GetBoolAt(int index) { return At<bool>(index); }
        public Vector2 GetVector2At(int index) { return At<Vector2>(index); }
        public Vector3 GetVector3At(int index) { return At<Vector3>(index); }
        public Rect GetRectAt(int index) { return At<Rect>(index); }
        public Color GetColorAt(int index) { return At<Color>(index); }
        public UnityEngine.Object GetObjectAt(int index) { return At<UnityEngine.Object>(index); }
        public Enum GetEnumAt(int index) { return At<Enum>(index); }

        public string GetJSONValueAt(int index)
        {
            return Variable.ToJSON(ValueAt(index));
        }
    }
}
