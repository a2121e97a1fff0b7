/*
 * Inserts the action's value into a list at an index. The list's data type decides which typed
 * value is inserted, and the list and index come from ListAction helpers.
 */
using UnityEngine;

namespace GameFlow {
	[AddComponentMenu("")]
	[Help("en", "Inserts an item in the given index of the specified @GameFlow{List}.")]
	[Help("es", "Inserta un elemento en el índice dado de la @GameFlow{List} especificada.")]
	/// <summary>
	/// Action: Inserts an item in the given index of the specified @GameFlow{List}.
	/// </summary>
	public class InsertItemInList : ListAction
	{
		public override void Execute ()
		{
			List list = GetList();
			if(list == null){
				return;
			}

			int index = GetIndex();
			// Indexes below BASE_INDEX are refused. When the list has items, indexes at or past
			// Count are refused too, so appending fails: with three items, index 3 is rejected. An
			// empty list passes this check for any index from BASE_INDEX up.
			if(index < List.BASE_INDEX || (index >= list.Count && list.Count > 0)){
				return;
			}
			
			switch(list.dataType)
			{
				// String and Tag share the string value, Integer and Layer share the int value,
				// and Boolean and Toggle share the bool value.
				case DataType.String: 
				case DataType.Tag: 
					list.InsertValueAt(stringValue, index); 
					break;
				case DataType.Integer: 
				case DataType.Layer: 
					list.InsertValueAt(intValue, index); 
					break;
				case DataType.Float: 
					list.InsertValueAt(floatValue, index); 
					break;
				case DataType.Boolean: 
				case DataType.Toggle: 
					list.InsertValueAt(boolValue, index); 
					break;
				case DataType.Vector2: 
					list.InsertValueAt(vector2Value, index); 
					break;
				case DataType.Vector3: 
					list.InsertValueAt(vector3Value, index); 
					break;
				case DataType.Vector4:
					list.InsertValueAt(vector4Value, index); 
					break;
				case DataType.Rect: 
					list.InsertValueAt(rectValue, index); 
					break;
				case DataType.Color: 
					list.InsertValueAt(colorValue, index);
					break;
				case DataType.Object: 
					list.InsertValueAt(objectValue, index); 
					break;
				case DataType.Enum: 
					// The enum is rebuilt from its stored integer using the list's element type,
					// so a stored 2 becomes that enum's member whose value is 2.
					list.InsertValueAt(System.Enum.ToObject(list.type, enumIntValue) as System.Enum, index);
					break;
				case DataType.AnimationCurve: 
					list.InsertValueAt(animationCurveValue, index); 
					break;
				case DataType.Bounds: 
					list.InsertValueAt(boundsValue, index); 
					break;
				case DataType.Quaternion: 
					list.InsertValueAt(quaternionValue, index);
					break;
			}
			
		}
	}
}
