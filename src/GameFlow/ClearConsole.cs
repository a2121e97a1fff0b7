using System.Collections;using UnityEngine;namespace GameFlow {
	/// <summary>
	/// Clears the debug console.
	/// </summary>
	[Help("es","Borra la consola de depuración.")]
	[Help("en","Clears the debug console.")]
	[AddComponentMenu("")]
	public class ClearConsole : Action, IExecutableInEditor
	{
	}
}
