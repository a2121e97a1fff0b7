/*
 * Copies the value of a public field, found by name on a script component at run time, into an
 * output variable, converted to match the kind of data the field holds. The instance Execute
 * resolves the component and the field name from the serialized fields and their linked variables.
 * It then hands them to the static Execute, which does all the work and can also be called without
 * an action instance.
 */
using System;
using UnityEngine;

namespace GameFlow
{
  [Help("es", "Obtiene el valor de la variable de script especificada usando Reflection.")]
  [Help("en", "Gets the value of the specified script variable using Reflection.")]
  [AddComponentMenu("")]
  public class GetScriptProperty :
    Action, IExecutableInEditor
  {
    [SerializeField]
    private MonoBehaviour _target;

    [SerializeField]
    private Variable _targetVar;

    [SerializeField]
    private string _property;

    [SerializeField]
    private Variable _propertyVar;

    [SerializeField]
    private Variable _output;

    /// <summary>
    /// Passes the serialized _target to _targetVar.GetValue and casts the result; anything that
    /// isn't a MonoBehaviour becomes null, which Execute treats as nothing to read.
    /// </summary>
    public MonoBehaviour target
    {
      get
      {
        return _targetVar.GetValue(_target) as MonoBehaviour;
      }
    }

    public string property
    {
      get
      {
        return _propertyVar.GetValue(_property);
      }
    }

    public override void Execute ()
    {
      Execute(target, property, _output);
    }

    /// <summary>
    /// A null argument, or a name that matches no field, returns without touching output; a
    /// DataType with no case below also leaves output unchanged.
    /// </summary>
    public static void Execute(
      MonoBehaviour target,
      string property,
      Variable output
    ) {
      if (target == null) {
        return;
      }

      if (property == null) {
        return;
      }

      if (output == null) {
        return;
      }

      var type = target.GetType();

      // Type.GetField without binding flags finds only public instance or static fields,
      // case-sensitively, so C# properties and non-public serialized fields are never matched.
      var field = type.GetField(property);

      if (field == null) {
        return;
      }

      var fieldType = field.FieldType;

      var dataType = DataTypeUtils.ToDataType(fieldType);

      var value = field.GetValue(target);

      switch (dataType) {
        case DataType.String:
          output.SetValue(Convert.ToString(value));
          break;

        case DataType.Tag:
          output.SetTagValue (Convert.ToString(value));
          break;

        case DataType.Integer:
          output.SetValue(Convert.ToInt32(value));
          break;

        case DataType.Layer:
          output.SetLayerValue (Convert.ToInt32(value));
          break;

        case DataType.Float:
          output.SetValue((float) Convert.ToDouble (value));
          break;

        case DataType.Boolean:
          output.SetValue(Convert.ToBoolean(value));
          break;

        case DataType.Toggle:
          output.SetToggleValue (Convert.ToBoolean (value));
          break;

        // The struct cases unbox directly, so the boxed value must be exactly that type; any other
        // type throws InvalidCastException instead of being converted.
        case DataType.Vector2:
          output.SetValue((Vector2) value);
          break;

        case DataType.Vector3:
          output.SetValue((Vector3) value);
          break;

        case DataType.Vector4:
          output.SetValue((Vector4) value);
          break;

        case DataType.Rect:
          output.SetValue((Rect) value);
          break;

        case DataType.Color:
          output.SetValue((Color) value);
          break;

        case DataType.Object:
          output.SetValue((UnityEngine.Object) value, fieldType);
          break;

        case DataType.Enum:
          // Enum.ToObject rebuilds a value of the field's own enum type from its integer form, so
          // a member whose value is 2 comes back as that same member.
          output.SetValue((Enum) Enum.ToObject (fieldType, Convert.ToInt32 (value)));
          break;

        case DataType.AnimationCurve:
          output.SetValue ((AnimationCurve) value);
          break;

        case DataType.Bounds:
          output.SetValue ((Bounds) value);
          break;

        case DataType.Quaternion:
          output.SetValue ((Quaternion) value);
          break;
      }
    }
  }
}
