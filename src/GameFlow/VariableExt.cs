/*
 * Reads an action's input: from the variable when one is set, else the action's own value. A
 * variable that holds another kind of value gives it converted where a conversion exists.
 */
using System;
using UnityEngine;

namespace GameFlow
{
    public static class VariableExt
    {
        public static string GetValue(this Variable v, string value) { return v == null ? value : v.As(value); }
        public static int GetValue(this Variable v, int value) { return v == null ? value : v.As(value); }
        public static float GetValue(this Variable v, float value) { return v == null ? value : v.As(value); }
        public static bool GetValue(this Variable v, bool value) { return v == null ? value : v.As(value); }
        public static Vector2 GetValue(this Variable v, Vector2 value) { return v == null ? value : v.As(value); }
        public static Vector3 GetValue(this Variable v, Vector3 value) { return v == null ? value : v.As(value); }
        public static Vector4 GetValue(this Variable v, Vector4 value) { return v == null ? value : v.As(value); }
        public static Rect GetValue(this Variable v, Rect value) { return v == null ? value : v.As(value); }
        public static Color GetValue(this Variable v, Color value) { return v == null ? value : v.As(value); }
        public static Bounds GetValue(this Variable v, Bounds value) { return v == null ? value : v.As(value); }
        public static Quaternion GetValue(this Variable v, Quaternion value) { return v == null ? value : v.As(value); }
        public static AnimationCurve GetValue(this Variable v, AnimationCurve value) { return v == null ? value : v.As(value); }
        public static UnityEngine.Object GetValue(this Variable v, UnityEngine.Object value) { return v == null ? value : v.GetValue() as UnityEngine.Object; }

        /// <summary>
        /// An enum read from a variable takes the type of the default: a held number or enum of
        /// another type becomes the member with that underlying value.
        /// </summary>
        public static Enum GetValue(this Variable v, Enum value)
        {
            if (v == null || v.GetValue() == null)
            {
                return value;
            }
            if (v.GetValue().GetType() == value.GetType())
            {
                return (Enum)v.GetValue();
            }
            return (Enum)Enum.ToObject(value.GetType(), Convert.ToInt64(v.GetValue()));
        }

        /// <summary>
        /// The string value with its {id} references expanded (see StringUtils.Expanded).
        /// </summary>
        public static string GetValue(this Variable v, string value, string format, UnityEngine.Object context)
        {
            return v.GetValue(value).Expanded();
        }

        /// <summary>
        /// The component of the given type that the variable holds, or that is on the GameObject
        /// or beside the component it holds.
        /// </summary>
        public static Component GetValueAsComponent(this Variable v, Component value, Type type)
        {
            if (v == null)
            {
                return value;
            }
            object o = v.GetValue();
            if (type.IsInstanceOfType(o))
            {
                return (Component)o;
            }
            GameObject go = o as GameObject;
            if (go != null)
            {
                return go.GetComponent(type);
            }
            Component c = o as Component;
            return c != null ? c.GetComponent(type) : null;
        }
    }
}
