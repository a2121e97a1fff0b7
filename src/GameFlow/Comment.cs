/*
 * A no-op note whose only data is editable text.
 */
using UnityEngine;using System.Collections;namespace GameFlow {
	/// <summary>
	/// Adds a program comment as a text note.
	/// </summary>
	[Help("es","Añade un comentario de programa como nota de texto. Esta acción no realiza operación.")]
	[Help("en","Adds a program comment as a text note. This is a no-op action.")]
	[AddComponentMenu("")]
	public class Comment : Action, IExecutableInEditor
	{
		/// <summary>
		/// TextArea lets the inspector field grow from 1 to 1024 lines.
		/// </summary>
		[TextArea(1,1024)]
		[SerializeField] private string _text = "This is an editable comment.";
	}
}
