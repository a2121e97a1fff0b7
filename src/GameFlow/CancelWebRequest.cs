/*
 * Cancels a WebRequest resolved through _requestVar.
 */
using System.Collections;using UnityEngine;namespace GameFlow {
	/// <summary>
	/// Cancels a given web request.
	/// </summary>
	[AddComponentMenu("")]
	[Help("en","Cancels the specified web request.")]
	[Help("es","Cancela la petición web especificada.")]
	public class CancelWebRequest : Action
	{
		#region ## FIELDS ## (2) =======================================================================
		
		[SerializeField] private WebRequest _request;
		[SerializeField] private Variable _requestVar;
		
		#endregion
		
		#region ## METHODS (1) ======================================================================
		
		public override void Execute()
		{
			// The resolved request is written back into _request, so the serialized field holds
			// the last request handled.
			_request = _requestVar.GetValue( _request ) as WebRequest;
			// When no request is resolved, nothing is cancelled.
			if( _request != null )
			{
				_request.Cancel();
			}
		}
		
		#endregion
		
	}
}
