/*
 * Logs a fixed greeting to the Unity console and passes this action's GameObject as the context,
 * so clicking the message highlights that object.
 */
using UnityEngine;
using System;

namespace GameFlow {
	[AddComponentMenu("")]
	[Help("en", "Prints the 'Hello, World!' message in the console.")]
	[Help("es", "Imprime el mensaje 'Hello, World!' en la consola.")]	
	/// <summary>
	/// Action: Prints the 'Hello, World!' message in the console.
	/// </summary>
	public class HelloWorld : Action, IExecutableInEditor 
	{		
		public override void Execute() 
		{
			Debug.Log("Hello, World!", gameObject);
		}
	}
}
