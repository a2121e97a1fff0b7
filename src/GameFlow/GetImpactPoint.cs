/*
 * Casts a ray through the physics scene and outputs where it hit, in world space or in the hit
 * object's local space. The instance Execute reads the ray and the space through variables and
 * writes the output. The static Execute does the same cast with plain arguments and returns a
 * fallback point instead of writing.
 */
using UnityEngine;

namespace GameFlow
{
	[AddComponentMenu("")]
	[Help("es","Devuelve el punto de impacto resultado de lanzar el rayo (@GameFlow{Ray}) especificado.")]
	[Help("en","Gets the impact point after casting the specified @GameFlow{Ray}.")]
	public class GetImpactPoint : Action
	{
		[SerializeField]
		private Ray _ray = (Ray) Variable.NotSet;
		
		[SerializeField]
		private Variable _rayVar = (Variable) Variable.NotSet;
		
		[SerializeField]
		private LayerMask _layers;
		
		[SerializeField]
		private Space _space = Space.World;
		
		[SerializeField]
		private Variable _spaceVar = (Variable) Variable.NotSet;
		
		[SerializeField]
		private Variable _output = (Variable) Variable.NotSet;
		
		protected override void OnReset () 
		{
			// This is the default for new actions; Execute passes the mask to RaycastAll, so only
			// colliders on the included layers count.
			_layers = 65531; //ignore raycast
		}
		
		public override void Execute () 
		{
			if ( _output == null ) return;
			
			Ray ray = _rayVar.GetValue(_ray) as Ray;
			
			if ( ray == null ) return;
			
			UnityEngine.Ray r = ray.ToUnityRay();
			
			// ray.length is the maximum cast distance; with no hits the output keeps its previous
			// value.
			UnityEngine.RaycastHit[] hits = Physics.RaycastAll( r, ray.length, _layers );
			
			if ( hits.Length == 0 ) return;
			
			// RaycastAll gives the hits in no set order, so the nearest comes first once sorted.
			System.Array.Sort( hits, (a, b) => a.distance.CompareTo(b.distance) );
			
			Space space = (Space) _spaceVar.GetValue(_space);
			
			Vector3 impactPoint = hits[0].point;

			if ( space == Space.Self ) {
				// Self converts the world point into the local space of the Transform that was
				// hit.
				_output.SetValue(hits[0].transform.InverseTransformPoint(impactPoint));
			}
			else {
				_output.SetValue(impactPoint);
			}
		}
		
 		public static Vector3 Execute ( Ray ray, LayerMask layers, Space space, Vector3 noImpact )
 		{
			if ( ray == null ) return noImpact;
			
			UnityEngine.Ray r = ray.ToUnityRay();
			
			UnityEngine.RaycastHit[] hits = Physics.RaycastAll( r, ray.length, layers);
	
			if (hits.Length == 0) return noImpact;
			
			System.Array.Sort( hits, (a, b) => a.distance.CompareTo(b.distance) );
			
			Vector3 impactPoint = hits[0].point;
			
			if ( space == Space.Self ) {
				return hits[0].transform.InverseTransformPoint(impactPoint);
			}
			else {
				return impactPoint;
			}
 		}
		
		
	}
}
