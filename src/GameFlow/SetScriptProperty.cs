/*
 * Assigns a value to a public field of a MonoBehaviour, finding the field by name through
 * reflection. The instance Execute resolves the target and the field name from variable-backed
 * properties and looks the field up with Type.GetField. It maps the field's type to a DataType
 * through DataTypeUtils and writes the matching typed value inherited from ValueAction. The static
 * Execute overloads serve callers that already hold a value. They go through GetField, which
 * returns the field only when its mapped DataType equals the one that the overload implies. A
 * missing target, name or field makes each path return without writing anything.
 */
using UnityEngine;
using System;

namespace GameFlow
{
    ///////////////////////////////////////////////////////////////////////////
    #region Beginning

    [AddComponentMenu("")]
    [Help("en", "Sets the value of the specified script variable using Reflection.")]
    [Help("es", "Establece el valor de la variable de script especificada usando Reflection.")]
    public class SetScriptProperty : ValueAction, IExecutableInEditor
    {
        [SerializeField] MonoBehaviour _target;
        [SerializeField] Variable _targetVar;
        public MonoBehaviour target
        {
            // The as cast turns a variable value that is not a MonoBehaviour into null, which
            // Execute treats the same as having no target.
            get { return _targetVar.GetValue(_target) as MonoBehaviour; }
        }

        [SerializeField] string _property;
        [SerializeField] Variable _propertyVar;
        public string property
        {
            get { return _propertyVar.GetValue(_property); }
        }

        #endregion
        ///////////////////////////////////////////////////////////////////////////
        #region Methods
        
        public override void Execute()
        {
            // target and property are getters, so each mention below reads the variables again
            // rather than using one captured value.
            if (target == null)
                return;

            if (property == null)
                return;

            // Type.GetField(string) matches only public fields by exact, case-sensitive name; a C#
            // property or a private serialized field with that name is not found, and nothing is
            // written.
            var field = target.GetType().GetField(property);
            if (field == null)
                return;

            var fieldType = field.FieldType;
            // The mapped DataType decides which inherited value is used, so the value configured
            // for the other types is ignored.
            var dataType = DataTypeUtils.ToDataType(fieldType);
            // A field whose type maps to a DataType without a case here is left unchanged.
            switch (dataType) {
                case DataType.String:
                field.SetValue(target, stringValue);
                break;
                case DataType.Integer:
                field.SetValue(target, intValue);
                break;
                case DataType.Float:
                field.SetValue(target, floatValue);
                break;
                case DataType.Boolean:
                field.SetValue(target, boolValue);
                break;
                case DataType.Vector2:
                field.SetValue(target, vector2Value);
                break;
                case DataType.Vector3:
                field.SetValue(target, vector3Value);
                break;
                case DataType.Vector4:
                field.SetValue(target, vector4Value);
                break;
                case DataType.Rect:
                field.SetValue(target, rectValue);
                break;
                case DataType.Color:
                field.SetValue(target, colorValue);
                break;
                case DataType.Object:
                field.SetValue(target, objectValue);
                break;
                case DataType.Enum:
                // enumIntValue is an integer, so Enum.ToObject turns it into a value of the
                // field's own enum type before assigning, e.g. 2 becomes the member of that enum
                // with value 2.
                field.SetValue(target, Enum.ToObject(fieldType, enumIntValue));
                break;
                case DataType.AnimationCurve:
                field.SetValue(target, animationCurveValue);
                break;
                case DataType.Bounds:
                field.SetValue(target, boundsValue);
                break;
                case DataType.Quaternion:
                field.SetValue(target, quaternionValue);
                break;
            }
        }

        /// <summary>
        /// Shared lookup for the static overloads. There is no conversion between kinds, e.g. the
        /// float overload aimed at an int field gets Integer rather than Float here, returns null
        /// and writes nothing.
        /// </summary>
        static System.Reflection.FieldInfo GetField(MonoBehaviour target, string property, DataType dataType)
        {
            if (target == null)
                return null;

            if (property == null)
                return null;

            var field = target.GetType().GetField(property);
            if (field == null)
                return null;
            
            var fieldType = field.FieldType;
            var fieldDataType = DataTypeUtils.ToDataType(fieldType);
            if (fieldDataType != dataType)
                return null;

            return field;
        }

        /// <summary>
        /// The overload is picked by the static type of the value at the call site, e.g. passing 3
        /// selects the int overload and can only write a field that maps to DataType.Integer.
        /// </summary>
        public static void Execute(MonoBehaviour target, string property, string value)
        {
            var field = GetField(target, property, DataType.String);
            if (field != null)
                field.SetValue(target, value);
        }

        public static void Execute(MonoBehaviour target, string property, int value)
        {
            var field = GetField(target, property, DataType.Integer);
            if (field != null)
                field.SetValue(target, value);
        }

        public static void Execute(MonoBehaviour target, string property, float value)
        {
            var field = GetField(target, property, DataType.Float);
            if (field != null)
                field.SetValue(target, value);
        }

        public static void Execute(MonoBehaviour target, string property, bool value)
        {
            var field = GetField(target, property, DataType.Boolean);
            if (field != null)
                field.SetValue(target, value);
        }

        public static void Execute(MonoBehaviour target, string property, Vector2 value)
        {
            var field = GetField(target, property, DataType.Vector2);
            if (field != null)
                field.SetValue(target, value);
        }

        public static void Execute(MonoBehaviour target, string property, Vector3 value)
        {
            var field = GetField(target, property, DataType.Vector3);
            if (field != null)
                field.SetValue(target, value);
        }

        public static void Execute(MonoBehaviour target, string property, Vector4 value)
        {
            var field = GetField(target, property, DataType.Vector4);
            if (field != null)
                field.SetValue(target, value);
        }

        public static void Execute(MonoBehaviour target, string property, Rect value)
        {
            var field = GetField(target, property, DataType.Rect);
            if (field != null)
                field.SetValue(target, value);
        }

        public static void Execute(MonoBehaviour target, string property, Color value)
        {
            var field = GetField(target, property, DataType.Color);
            if (field != null)
                field.SetValue(target, value);
        }

        public static void Execute(MonoBehaviour target, string property, UnityEngine.Object value)
        {
            var field = GetField(target, property, DataType.Object);
            if (field != null)
                field.SetValue(target, value);
        }

        /// <summary>
        /// Unlike the enum case in the instance Execute, this value goes to SetValue unconverted,
        /// so it is expected to already be of the field's enum type.
        /// </summary>
        public static void Execute(MonoBehaviour target, string property, System.Enum value)
        {
            var field = GetField(target, property, DataType.Enum);
            if (field != null)
                field.SetValue(target, value);
        }

        public static void Execute(MonoBehaviour target, string property, AnimationCurve value)
        {
            var field = GetField(target, property, DataType.AnimationCurve);
            if (field != null)
                field.SetValue(target, value);
        }

        public static void Execute(MonoBehaviour target, string property, Bounds value)
        {
            var field = GetField(target, property, DataType.Bounds);
            if (field != null)
                field.SetValue(target, value);
        }

        public static void Execute(MonoBehaviour target, string property, Quaternion value)
        {
            var field = GetField(target, property, DataType.Quaternion);
            if (field != null)
                field.SetValue(target, value);
        }

        #endregion Methods
    }
}
