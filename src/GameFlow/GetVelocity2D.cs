/*
 * Copies the velocity of a Rigidbody2D into the output variable as a Vector2 and leaves the output
 * untouched when no body resolves.
 */
using UnityEngine;
using System;

namespace GameFlow {
	[AddComponentMenu("")]
	[Help("es", "Obtiene la velocidad del objeto que contiene al @UnityManual{Rigidbody2D} especificado.")]
	[Help("en", "Gets the velocity of the object containing the specified @UnityManual{Rigidbody2D} component.")]
	/// <summary>
	/// Action: Gets the velocity of the specified @UnityManual{Rigidbody2D} component.
	/// </summary>
	public class GetVelocity2D : Action, IExecutableInEditor 
	{
		#region Variables
		
		[SerializeField]
		private Rigidbody2D _source;
		[SerializeField]
		private Variable _sourceVar;
		[SerializeField]
		private Variable _output;
			
		#endregion
		protected override void OnReset ()
		{
			// Fills the field with this GameObject's Rigidbody2D, or with null if it has none.
			_source = gameObject.GetComponent<Rigidbody2D>();
		}
		
		public override void Execute() 
		{
			if(_output == null){
				return;
			}
			
			// Unlike GetVelocity, the variable is asked every time, with the field passed in,
			// rather than only when the field is empty.
			Rigidbody2D source = _sourceVar.GetValueAsComponent(_source, typeof(Rigidbody2D)) as Rigidbody2D;
			if(source != null){
				_output.SetValue(source.velocity);
			}
		}
	}
}
