/*
 * Finds the position of a value in a list and writes it to the output variable. The list and the
 * typed candidate values come from the ListAction base, and the list's data type decides which of
 * those values is searched for.
 */
using UnityEngine;
using System.Collections.Generic;

namespace GameFlow
{
	[AddComponentMenu("")]
	[Help("en","Gets the index of the given item in the specified @GameFlow{List}.")]
	[Help("es","Devuelve el índice del elemento dado en la @GameFlow{List} especificada.")]
	public class GetIndexOfItemInList : ListAction
	{	
		[SerializeField]
		private Variable _output = (Variable) Variable.NotSet;
		
		public override void Execute () 
		{
			if (list == null) return;
			
			if (_output == null) return;
			
			// Related types share a lookup: String with Tag, Integer with Layer, Boolean with
			// Toggle, and Enum items are matched by their int value.
			switch (list.dataType) {
				
				case DataType.String:
				case DataType.Tag:
				_output.SetValue(list.IndexOf(stringValue));
				break;
					
				case DataType.Integer:
				case DataType.Layer:
				_output.SetValue(list.IndexOf(intValue));
				break;
				
				case DataType.Float:
				_output.SetValue(list.IndexOf(floatValue));
				break;
				
				case DataType.Boolean:
				case DataType.Toggle:
				_output.SetValue(list.IndexOf(boolValue));
				break;
				
				case DataType.Vector2:
				_output.SetValue(list.IndexOf(vector2Value));
				break;
				
				case DataType.Vector3:
				_output.SetValue(list.IndexOf(vector3Value));
				break;
				
				case DataType.Rect:
				_output.SetValue(list.IndexOf(rectValue));
				break;
				
				case DataType.Color:
				_output.SetValue(list.IndexOf(colorValue));
				break;
								
				case DataType.Object:
				_output.SetValue(list.IndexOf(objectValue));
				break;
				
				case DataType.Enum:
				_output.SetValue(list.IndexOf(enumIntValue));
				break;
			
				default:
				// Any other data type writes -1 without searching.
				_output.SetValue(-1);
				break;
			}
		}
	}
}
