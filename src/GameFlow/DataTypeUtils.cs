/*
 * Maps a .NET type to the DataType that holds its values.
 */
using System;
using UnityEngine;

namespace GameFlow
{
    public static class DataTypeUtils
    {
        /// <summary>
        /// Only exact type matches count, so int? or a subclass of AnimationCurve is not taken by
        /// these checks. Tag, Layer and Toggle are never returned, since they share .NET types with
        /// other kinds.
        /// </summary>
        public static DataType ToDataType(Type type)
        {
            if (type == typeof(string)) return DataType.String;
            if (type == typeof(int)) return DataType.Integer;
            if (type == typeof(float)) return DataType.Float;
            if (type == typeof(bool)) return DataType.Boolean;
            if (type == typeof(Vector2)) return DataType.Vector2;
            if (type == typeof(Vector3)) return DataType.Vector3;
            if (type == typeof(Vector4)) return DataType.Vector4;
            if (type == typeof(Rect)) return DataType.Rect;
            if (type == typeof(Color)) return DataType.Color;
            if (type == typeof(AnimationCurve)) return DataType.AnimationCurve;
            if (type == typeof(Bounds)) return DataType.Bounds;
            if (type == typeof(Quaternion)) return DataType.Quaternion;
            // Any enum type gives Enum, e.g. LogMessage.MessageType.
            if (type.IsEnum) return DataType.Enum;
            // Every other type falls through to Object, e.g. typeof(Collider) or typeof(double).
            return DataType.Object;
        }
    }
}
