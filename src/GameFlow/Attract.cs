/*
 * Pulls a 3D Rigidbody toward a point taken either from a Transform's position or from a Vector3.
 * Execute resolves the point on each run, and the static Execute applies a pull of fixed strength
 * that can be weakened with distance.
 */
using UnityEngine;using System.Collections;namespace GameFlow {
	[Help("en","Attracts the specified target @UnityManual{Rigidbody} towards the indicated point.")]
	[Help("es","Atrae el @UnityManual{Rigidbody} objetivo especificado hacia el punto indicado.")]
	[AddComponentMenu("")]
	public class Attract : Action, IExecutableInEditor
	{
		public enum PointType { Transform, Position }
		
		#region ## FIELDS ## (11) ======================================================================
		
		[SerializeField] private Rigidbody _target;
		[SerializeField] private Variable _targetVar;
		[SerializeField] private PointType _pointType;
		[SerializeField] private Transform _pointTransform;
		[SerializeField] private Variable _pointTransformVar;
		[SerializeField] private Vector3 _point;
		[SerializeField] private Variable _pointVar;
		[SerializeField] private Variable _accelerationVar;
		[SerializeField] private float _acceleration = 10;
		[SerializeField] private bool _attenuated;
		[SerializeField] private Variable _attenuatedVar;
		
		#endregion
		
		#region ## METHODS (3) ======================================================================
		
		protected override void OnReset()
		{
		}
		
		public override void Execute()
		{		
			switch( _pointType )
			{
			case PointType.Transform:
				// A missing Transform skips the pull for this run.
				Transform t = pointTransform;
				if( t != null )
				{
					Execute( target, t.position, acceleration, attenuated );
				}
				break;
			case PointType.Position:
				// The target isn't checked here; the static Execute returns when it is null.
				Execute( target, point, acceleration, attenuated );
				break;
			}
		}
		
		public static void Execute( Rigidbody target, Vector3 point, float acceleration, bool attenuated )
		{
			if( target == null )
			{
				return;
			}
			
			// Normalizing gives a unit direction, so the pull's length equals acceleration at any
			// distance; a body already at the point gets a zero vector.
			Vector3 force = (point - target.position).normalized * acceleration;
				
			if( attenuated )
			{
				float d = Vector3.Distance( point, target.position );
				// The clamp keeps d at 0.0001 or more, so the division never hits zero;
				// acceleration 10 becomes 2 at distance 5 and 20 at distance 0.5.
				d = Mathf.Clamp( d, 0.0001f, d );
				force /= d;
			}
			
			// Acceleration mode ignores the body's mass, so light and heavy bodies are pulled
			// alike.
			target.AddForce( force, ForceMode.Acceleration );
		}
		
		#endregion
		
		#region ## PROPERTIES (5) ===================================================================
		
		public Rigidbody target { get{ return _targetVar.GetValueAsComponent( _target, typeof(Rigidbody) ) as Rigidbody; } }
		public Transform pointTransform { get{ return _pointTransformVar.GetValueAsComponent( _pointTransform, typeof(Transform) ) as Transform; } }
		public Vector3 point { get{ return _pointVar.GetValue( _point ); } }
		public float acceleration { get{ return _accelerationVar.GetValue( _acceleration ); } }
		public bool attenuated { get{ return _attenuatedVar.GetValue( _attenuated ); } }
		
		#endregion
		
	}
}
