/*
 * Writes an action's value into a variable, taking from the action the value of the variable's
 * own data type (an Integer variable gets intValue, a Vector3 one vector3Value...). It follows one
 * indirection and leaves read-only variables unchanged. A string has its {id} references
 * expanded; context and format are accepted from the callers but not needed for that.
 */
using System;
using UnityEngine;

namespace GameFlow
{
    [AddComponentMenu("")]
    public class SetVariableValue : VariableAction
    {
        public override void Execute()
        {
            Execute(variable, this, gameObject, "");
        }

        public static void Execute(Variable variable, ValueAction action, GameObject context = null, string format = "")
        {
            if (variable == null || action == null)
            {
                return;
            }
            Variable v = variable.isIndirect ? variable.indirection : variable;
            if (v == null || v.isReadOnly)
            {
                return;
            }
            switch (v.dataType)
            {
                case DataType.String: v.SetValue(action.stringValue.Expanded()); break;
                case DataType.Tag: v.SetTagValue(action.stringValue); break;
                case DataType.Integer: v.SetValue(action.intValue); break;
                case DataType.Layer: v.SetLayerValue(action.intValue); break;
                case DataType.Float: v.SetValue(action.floatValue); break;
                case DataType.Boolean: v.SetValue(action.boolValue); break;
                case DataType.Toggle: v.SetToggleValue(action.boolValue); break;
                case DataType.Vector2: v.SetValue(action.vector2Value); break;
                case DataType.Vector3: v.SetValue(action.vector3Value); break;
                case DataType.Vector4: v.SetValue(action.vector4Value); break;
                case DataType.Rect: v.SetValue(action.rectValue); break;
                case DataType.Color: v.SetValue(action.colorValue); break;
                case DataType.Object: v.SetValue(action.objectValue, v.type); break;
                case DataType.Enum:
                    if (v.type.IsEnum) v.SetValue((Enum)Enum.ToObject(v.type, action.enumIntValue));
                    break;
                case DataType.AnimationCurve: v.SetValue(action.animationCurveValue); break;
                case DataType.Bounds: v.SetValue(action.boundsValue); break;
                case DataType.Quaternion: v.SetValue(action.quaternionValue); break;
            }
        }
    }
}
