/*
 * Hides the system mouse cursor by clearing Cursor.visible. It stays hidden until other code sets
 * the flag back.
 */
using UnityEngine;
using System;

namespace GameFlow {
	[AddComponentMenu("")]
	[Help("es", "Oculta el puntero del ratón.")]
	[Help("en", "Hides the mouse cursor.")]
	/// <summary>
	/// Action: Hides the mouse cursor.
	/// </summary>
	public class HideMouseCursor : Action 
	{		
		public override void Execute() 
		{
			Cursor.visible = false;
		}
	}
}
