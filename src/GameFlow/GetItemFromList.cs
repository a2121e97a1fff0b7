/*
 * Reads one item of a typed list into a variable. Execute takes the list and index from the
 * ListAction base and passes them with the serialized output to the static ExecuteWith, which can
 * also be called directly. ExecuteWith returns silently if any input is unusable. Otherwise the
 * list's data type picks the matching typed getter on the list and setter on the variable.
 */
using System;
using UnityEngine;

namespace GameFlow
{
	/// <summary>
	/// Lets you get any item on any @GameFlow{List}.
	/// </summary>
	[Help("en", "Gets the item at the given index in the specified @GameFlow{List}.")]
	[Help("es", "Recupera el elemento en el índice dado de la @GameFlow{List} especificada.")]
	[AddComponentMenu("")]
	public class GetItemFromList : ListAction
	{
		/// <summary>
		/// The variable that receives the item; if it is left unassigned, ExecuteWith returns at
		/// its second guard.
		/// </summary>
		[SerializeField] private Variable _output = null;
		
		/// <summary>
		/// Executes the action.
		/// </summary>
		public override void Execute()
		{
			ExecuteWith(GetList(), GetIndex(), _output);
		}
		
		/// <summary>
		/// Writes the item at the given index of the given @GameFlow{List} to the output. 
		/// </summary>
		/// <param name="list">The chosen @GameFlow{List}.</param>
		/// <param name="index">The index of the item.</param>
		/// <param name="output">The object we should output the result to.</param>
		public static void ExecuteWith(List list, int index, Variable output)
		{
			// Each guard returns without writing, so a missing list, a missing output or an index
			// the list rejects leaves the output variable's previous value in place.
			if (list == null)
			{
				return;
			}
			
			if (output == null)
			{
				return;
			}
			
			if(!list.IsIndexValid(index))
			{
				return;
			}
			
			// Tag, Layer and Toggle reuse the string, int and bool getters but call their own
			// setters. A data type with no case here leaves the output unchanged.
			switch (list.dataType)
			{
				case DataType.String:
					output.SetValue(list.GetStringAt(index));
					break;
				case DataType.Tag:
					output.SetTagValue(list.GetStringAt(index));
					break;
				case DataType.Integer:
					output.SetValue(list.GetIntAt(index));
					break;
				case DataType.Layer:
					output.SetLayerValue(list.GetIntAt(index));
					break;
				case DataType.Float:
					output.SetValue(list.GetFloatAt(index));
					break;
				case DataType.Boolean:
					output.SetValue(list.GetBoolAt(index));
					break;
				case DataType.Toggle:
					output.SetToggleValue(list.GetBoolAt(index));
					break;
				case DataType.Vector2:
					output.SetValue(list.GetVector2At(index));
					break;
				case DataType.Vector3:
					output.SetValue(list.GetVector3At(index));
					break;
				case DataType.Rect:
					output.SetValue(list.GetRectAt(index));
					break;
				case DataType.Color:
					output.SetValue(list.GetColorAt(index));
					break;
				case DataType.Object:
					output.SetValue(list.GetObjectAt(index));
					break;
				case DataType.Enum:
					output.SetValue(list.GetEnumAt(index));
					break;
			}
		}
	}
}
