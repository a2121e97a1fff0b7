/*
 * Copies the linear velocity of a Rigidbody into the output variable as a Vector3. The body comes
 * from the assigned field or, when that is empty, from the target variable. Nothing is written if
 * no body is found.
 */
using UnityEngine;
using System;

namespace GameFlow {
	[AddComponentMenu("")]
	[Help("es", "Obtiene la velocidad del objeto que contiene al @UnityManual{Rigidbody} especificado.")]
	[Help("en", "Gets the velocity of the object containing the specified @UnityManual{Rigidbody} component.")]
	/// <summary>
	/// Action: Gets the velocity of the @UnityManual{Rigidbody} attached to the target @UnityManual{GameObject}.
	/// </summary>
	public class GetVelocity : Action, IExecutableInEditor 
	{
		#region Variables
		
		[SerializeField]
		private Rigidbody _target;
		[SerializeField]
		private Variable _targetVar;
		[SerializeField]
		private Variable _output;
			
		#endregion
		/// <summary>
		/// Unlike the 2D variant, resetting does not pick up a Rigidbody from this GameObject, so
		/// the target must be assigned.
		/// </summary>
		protected override void OnReset ()
		{
		}

		public override void Setup() 
		{
		}
		
		public override void Execute() 
		{
			if(_output == null){
				return;
			}
			
			Rigidbody target = _target;
			if(target == null){
				target = _targetVar.GetValueAsComponent(_target, typeof(Rigidbody)) as Rigidbody;
			}

			if(target != null){
				_output.SetValue(target.velocity);
			}
		}
	}
}
