/*
 * Appends one value to a list, choosing among the inherited typed value properties according to
 * the list's data type.
 */
using UnityEngine;using System.Collections;using System;namespace GameFlow {
	/// <summary>
	/// Adds an item to a game list.
	/// </summary>
	[Help("en","Adds an item to the specified @GameFlow{List}.")]
	[Help("es","Añade un elemento a la lista (@GameFlow{List}) especificada.")]
	[AddComponentMenu("")]
	public class AddItemToList : ListAction
	{
		public override void Execute()
		{
			List list = GetList();
			if( list == null )
			{
				return;
			}
			
			// Tags share the string value, layers the int value and toggles the bool value; a data
			// type with no case here adds nothing.
			switch( list.dataType )
			{
			case DataType.String:
			case DataType.Tag:
				list.AddValue( stringValue );
				break;
			case DataType.Integer:
			case DataType.Layer:
				list.AddValue( intValue );
				break;
			case DataType.Float:
				list.AddValue( floatValue );
				break;
			case DataType.Boolean:
			case DataType.Toggle:
				list.AddValue( boolValue );
				break;
			case DataType.Vector2:
				list.AddValue( vector2Value );
				break;
			case DataType.Vector3:
				list.AddValue( vector3Value );
				break;
			case DataType.Vector4:
				list.AddValue( vector4Value );
				break;
			case DataType.Rect:
				list.AddValue( rectValue );
				break;
			case DataType.Color:
				list.AddValue( colorValue );
				break;
			case DataType.Object:
				list.AddValue( objectValue );
				break;
			case DataType.Enum:
				// The stored int becomes a member of the list's enum type, so 2 turns into
				// whichever member of list.type has underlying value 2.
				list.AddValue( (System.Enum) Enum.ToObject( list.type, enumIntValue ) );
				break;
			case DataType.AnimationCurve:
				list.AddValue( animationCurveValue );
				break;
			case DataType.Bounds:
				list.AddValue( boundsValue );
				break;
			case DataType.Quaternion:
				list.AddValue( quaternionValue );
				break;
			}
		}
	}
}
