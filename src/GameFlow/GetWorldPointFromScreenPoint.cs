/*
 * Casts a ray from the main camera through a screen position and writes the 3D point where it
 * first hits a collider into the output variable.
 */
using UnityEngine;
using System;

namespace GameFlow {
	[Help("en", "Gets a 3D world point from the specified 2D screen point.")]
	[AddComponentMenu("")]
	[Help("es", "Obtiene un punto 3D a partir del punto de pantalla 2D especificado.")]
	/// <summary>
	/// Action: Gets a 3D world point from the specified 2D screen point.
	/// </summary>
	public class GetWorldPointFromScreenPoint : Action, IExecutableInEditor 
	{
		#region Variables
		[SerializeField]
		private Vector2 _position;
		[SerializeField]
		private Variable _positionVar;
		[SerializeField]
		private Variable _output;
		#endregion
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
			
			Vector2 position = _positionVar.GetValue(_position);

			// Screen coordinates are pixels measured from the bottom-left corner, so (0, 0) aims
			// at the lower-left of the view. If the ray hits nothing, the output keeps its
			// previous value.
			UnityEngine.Ray ray = Camera.main.ScreenPointToRay(new Vector3(position.x, position.y, 0));
			UnityEngine.RaycastHit hit;
			if(Physics.Raycast(ray, out hit)){
				_output.SetValue(hit.point);
			}
		}
	}
}
