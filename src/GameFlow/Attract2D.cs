/*
 * Pulls a Rigidbody2D toward a Transform's position or a Vector2 point. The pull can be weakened
 * with distance, and it is applied as a force, so the body's mass affects the result.
 */
using UnityEngine;using System.Collections;namespace GameFlow {
	[Help("en","Attracts the specified target @UnityManual{Rigidbody2D} towards the indicated point.")]
	[Help("es","Atrae el @UnityManual{Rigidbody2D} objetivo especificado hacia el punto indicado.")]
	[AddComponentMenu("")]
	public class Attract2D : Action, IExecutableInEditor
	{
		public enum PointType { Transform, Position }
		
		#region ## FIELDS ## (11) ======================================================================
		
		[SerializeField] private Rigidbody2D _target;
		[SerializeField] private Variable _targetVar;
		[SerializeField] private PointType _pointType;
		[SerializeField] private Transform _pointTransform;
		[SerializeField] private Variable _pointTransformVar;
		[SerializeField] private Vector2 _point;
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
				Transform t = pointTransform;
				if( t != null )
				{
					// Transform.position is a Vector3 and is converted to Vector2 here, which
					// drops z.
					Execute( target, t.position, acceleration, attenuated );
				}
				break;
			case PointType.Position:
				Execute( target, point, acceleration, attenuated );
				break;
			}
		}
		
		public static void Execute( Rigidbody2D target, Vector2 point, float acceleration, bool attenuated )
		{
			if( target == null )
			{
				return;
			}
			
			// A unit direction times acceleration; a body already at the point gets a zero vector.
			Vector2 force = (point - target.position).normalized * acceleration;
				
			if( attenuated )
			{
				float d = Vector2.Distance( point, target.position );
				// The floor of 0.0001 avoids division by zero; acceleration 10 at distance 4 gives
				// a pull of 2.5.
				d = Mathf.Clamp( d, 0.0001f, d );
				force /= d;
			}
			
			// ForceMode2D.Force is divided by the body's mass, so a body of mass 2 gets half the
			// acceleration of a body of mass 1.
			target.AddForce( force, ForceMode2D.Force );
		}
		
		#endregion
		
		#region ## PROPERTIES (5) ===================================================================
		
		public Rigidbody2D target { get{ return _targetVar.GetValueAsComponent( _target, typeof(Rigidbody2D) ) as Rigidbody2D; } }
		public Transform pointTransform { get{ return _pointTransformVar.GetValueAsComponent( _pointTransform, typeof(Transform) ) as Transform; } }
		public Vector2 point { get{ return _pointVar.GetValue( _point ); } }
		public float acceleration { get{ return _accelerationVar.GetValue( _acceleration ); } }
		public bool attenuated { get{ return _attenuatedVar.GetValue( _attenuated ); } }
		
		#endregion
		
	}
}
