/*
 * Stops the action block this action belongs to by calling Break on its container.
 */
using System.Collections.Generic;using UnityEngine;using System.Collections;namespace GameFlow {
	/// <summary>
	/// Breaks the current action container.
	/// </summary>
	[Help("en","Stops the execution of the current block of actions.")]
	[Help("es","Detiene la ejecución del bloque de acciones actual.")]
	[AddComponentMenu("")]
	public class Break : Action, IExecutableInEditor
	{
		public override void Execute()
		{
			// If the container isn't an IActionContainer, the action does nothing.
			IActionContainer c = container as IActionContainer;
			if( c != null )
			{
				c.Break();
			}
		}
		
		protected override void OnReset()
		{
			Collapse();
		}
	}
}
