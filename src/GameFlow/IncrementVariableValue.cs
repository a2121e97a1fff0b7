/*
 * Adds the action's amount to a numeric or vector variable. It follows one indirection and leaves
 * read-only variables unchanged.
 */
using UnityEngine;

namespace GameFlow {
	[AddComponentMenu("")]
	[Help("en", "Increments the numeric value of the specified @GameFlow{Variable}.")]
	[Help("es", "Incrementa el valor numérico de la @GameFlow{Variable} especificada.")]
	public class IncrementVariableValue : VariableAction	
	{
		/// <summary>
		/// A new action adds 1 to integers and 1.0 to floats, so an integer 4 becomes 5.
		/// </summary>
		protected override int GetDefaultIntValue ()
		{
			return 1;
		}

		protected override float GetDefaultFloatValue ()
		{
			return 1f;
		}

		public override void Execute ()
		{
			Execute(variable, this);
		}

		public static void Execute(Variable variable, ValueAction valueAction)
		{
			if(variable == null){
				return;
			}		
			if(valueAction == null){
				return;
			}

			// An indirect variable is resolved one level, so the increment lands on the variable
			// it points to.
			Variable output = variable.isIndirect ? variable.indirection : variable;			
			if(output == null){
				return;
			}
			if(output.isReadOnly){
				return;
			}

			// Data types not listed here, such as String, are left unchanged. Rect and Bounds use
			// an Add helper instead of the + operator.
			switch(output.dataType)
			{
			case DataType.Integer:
				output.intValue += valueAction.intValue;
				break;
			case DataType.Float:
				output.floatValue += valueAction.floatValue;
				break;
			case DataType.Vector2:
				output.vector2Value += valueAction.vector2Value;
				break;
			case DataType.Vector3:
				output.vector3Value += valueAction.vector3Value;
				break;
			case DataType.Rect:
				output.rectValue = output.rectValue.Add(valueAction.rectValue);
				break;
			case DataType.Bounds:
				output.boundsValue = output.boundsValue.Add(valueAction.boundsValue);
				break;
			case DataType.Vector4:
				output.vector4Value += valueAction.vector4Value;
				break;
			}
		}
	}
}
