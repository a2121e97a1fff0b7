/*
 * Turns a single GameObject on. The object is resolved through _targetVar from the serialized
 * _target. Setup prepares OnActivate listeners first, and other code can call the static Execute
 * directly with any GameObject.
 */
using UnityEngine;using System.Collections;namespace GameFlow {
	/// <summary>
	/// Activates the indicated GameObject.
	/// </summary>
	[Help("en","Activates the specified @UnityManual{GameObject}.")]
	[Help("es","Activa el @UnityManual{GameObject} especificado.")]
	[AddComponentMenu("")]
	public class ActivateGameObject : Action, IExecutableInEditor
	{
		#region ## FIELDS ## (2) ======================================================================
		
		[SerializeField] private GameObject _target;
		[SerializeField] private Variable _targetVar;
		
		#endregion
		
		/// <summary>
		/// Calls OnActivate.RegisterAllInactiveAsListeners during setup, before any Execute runs.
		/// </summary>
		public override void Setup()
		{
			OnActivate.RegisterAllInactiveAsListeners();
		}
		
		public override void Execute()
		{
			Execute( _targetVar.GetValue( _target ) as GameObject );
		}
		
		#region ## METHODS (1) ======================================================================
		
		public static void Execute( GameObject go )
		{
			// A missing or destroyed target is skipped silently, with no error.
			if( go == null )
			{
				return;
			}
			go.SetActive( true );
		}
		
		#endregion
		
	}
}
