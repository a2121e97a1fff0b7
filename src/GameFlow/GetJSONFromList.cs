/*
 * Encodes a list's contents as JSON text and stores it in a variable. Execute reads the inherited
 * list and the serialized options, then passes them to the static Execute, which writes everything
 * into one StringBuilder. Object format writes one key per item, using the item variable's id or
 * else its index. Array format wraps each item in a one-key object keyed by its index. With
 * useListId, the text starts with the quoted list id and a colon, giving the form of a JSON member
 * rather than a standalone value.
 */
using System;
using UnityEngine;

namespace GameFlow
{
	/// <summary>
	/// Lets you get a JSON encoded string with the contents of the given @GameFlow{List}.
	/// </summary>
	[Help("en", "Generates the JSON representation for the data contained in the specified @GameFlow{List}.")]
	[Help("es", "Genera la representación JSON de los datos contenidos en la lista (@GameFlow{List}) especificada.")]
	[AddComponentMenu("")]
	public class GetJSONFromList : ListAction
	{
		/// <summary>
		/// Chooses the enclosing brackets and how each item is keyed.
		/// </summary>
		public enum Format
		{
			Object, Array
		}
		
		[SerializeField] private Variable		_output 	= null;
		[SerializeField] private Format			_format 	= Format.Object;
		[SerializeField] private bool			_useListId	= true;
		/// <summary>
		/// When false, nl and ws are empty, so the text has no line breaks or spaces.
		/// </summary>
		[SerializeField] private bool			_pretty		= true;
		
		/// <summary>
		/// Executes the action.
		/// </summary>
		public override void Execute()
		{
			// Without a target variable, no JSON is built at all.
			if (_output == null)
			{
				return;
			}
			
			string output = Execute(list, _format, _useListId , _pretty);
			_output.SetValue(output);
		}

		/// <summary>
		/// Writes the contents of the given list into a JSON string.
		/// </summary>
		/// <param name="list">The chosen @GameFlow{List}.</param>
		public static string Execute(List list, Format format, bool useListId, bool pretty)
		{
			// ws is also doubled to indent each item line by two spaces.
			string nl = (pretty) ? "\n" : string.Empty;
			string ws = (pretty) ? " " : string.Empty;
			
			System.Text.StringBuilder buffer = new System.Text.StringBuilder();
			
			int count;
			int i;
		
			switch (format)
			{
				case Format.Object:
					if (list == null)
					{
						// A null list gives an empty object with no id prefix: "{ }" when pretty,
						// "{}" when compact.
						return "{" + ws + "}";
					}
					if (useListId)
					{
						buffer.Append("\"" + list.id + "\"");
						buffer.Append(":" + ws);
					}
					buffer.Append("{" + nl);
					count = list.Count;
					for (i = 0; i < count; i++)
					{
						// An item backed by a Variable encodes its own value. Otherwise the list
						// encodes the value at that index.
						Variable v = list.GetVariableAt(i);
						if (v != null)
						{
							buffer.Append(ws + ws + "\"" + v.id + "\":" + ws);
						}
						else
						{
							buffer.Append(ws + ws + "\"" + i + "\":" + ws);
						}
						if (v != null)
						{
							buffer.Append(v.GetValueAsJSON());
						}
						else
						{
							buffer.Append(list.GetJSONValueAt(i));
						}
							// The last item gets only the line break and the others also get a
							// comma. For two compact items, i=0 appends "," and i=1 appends
							// nothing.
							buffer.Append( ((i >= (count - 1)) ? nl : "," + ws + nl) );
					}
					buffer.Append("}");
					break;
				case Format.Array:
					if (list == null)
					{
						return "[" + ws + "]";
					}
					if (useListId)
					{
						buffer.Append("\"" + list.id + "\"");
						buffer.Append(":" + ws);
					}
					buffer.Append("[" + nl);
					count = list.Count;
					for (i = 0; i < count; i++)
					{
						// Each element becomes a one-key object. For example, item 0 holding 5
						// encodes compactly as {"0":5}.
						buffer.Append(ws + ws + "{" + ws);
						Variable v = list.GetVariableAt(i);
						buffer.Append("\"" + i + "\":" + ws);
						if (v != null)
						{
							buffer.Append(v.GetValueAsJSON());
						}
						else
						{
							buffer.Append(list.GetJSONValueAt(i));
						}
							// Closes the element object, adding a comma except after the last
							// element.
							buffer.Append( ((i >= (count - 1)) ? ws + "}" + nl : ws + "}," + nl) );
					}
					buffer.Append("]");
					break;
			}
			
			return buffer.ToString();
		}
	}
}
