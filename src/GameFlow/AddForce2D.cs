/*
 * Pushes a Rigidbody2D with either a Vector2 or a Force value. The mode, relative flag and
 * multiplier come from properties that read their variables on each access, and the work is
 * delegated to the static Execute.
 */
using UnityEngine;using System;using System.Collections;namespace GameFlow {
	/// <summary>
	/// Adds a force to a specified Rigidbody.
	/// </summary>
	[Help("en","Adds a force to the specified target @UnityManual{Rigidbody2D} component.")]
	[Help("es","Añade una fuerza al componente @UnityManual{Rigidbody2D} especificado como objetivo.")]
	[AddComponentMenu("")]
	public class AddForce2D : Action
	{
		/// <summary>
		/// Vector2 uses _directionVector2 as given; Force reads direction and magnitude from a
		/// Force object.
		/// </summary>
		public enum ForceType { Force, Vector2 }
		
		#region ## FIELDS ## (12) ======================================================================
		
		[SerializeField] private Rigidbody2D _target;
		[SerializeField] private Variable _targetVar;
		/// <summary>
		/// Stored as a 3D ForceMode and cast to ForceMode2D by the mode property.
		/// </summary>
		[SerializeField] private ForceMode _mode = ForceMode.Force;
		[SerializeField] private Variable _modeVar;
		[SerializeField] private ForceType _type;
		[SerializeField] private Vector2 _directionVector2;
		[SerializeField] private Variable _directionVar;
		[SerializeField] private Force _directionForce;
		[SerializeField] private bool _relative;
		[SerializeField] private Variable _relativeVar;
		[SerializeField] private Variable _multiplierVar;
		[SerializeField] private float _multiplier = 1f;
		
		#endregion
		
		#region ## PROPERTIES (3) =====================================================================
		
		/// <summary>
		/// Each property call re-reads its variable, so values can change from one run to the next.
		/// </summary>
		public ForceMode2D mode { get{ return (ForceMode2D) _modeVar.GetValue( (System.Enum) _mode ); } }
		public bool relative { get{ return _relativeVar.GetValue( _relative ); } }
		public float multiplier { get{ return _multiplierVar.GetValue( _multiplier ); } }
		
		#endregion
		
		#region ## METHODS (2) ======================================================================
		
		public override void Execute()
		{
			Rigidbody2D rb = _targetVar.GetValueAsComponent( _target, typeof(Rigidbody2D) ) as Rigidbody2D;
			if( rb == null )
			{
				return;
			}
			
			switch( _type )
			{
			case ForceType.Vector2:
				// The vector's own length counts: (1, 0) with multiplier 4 pushes with (4, 0).
				Execute( rb, _directionVar.GetValue( _directionVector2 ), multiplier, mode, relative );
				break;
				
			case ForceType.Force:
				// A missing Force object ends the action without any push.
				Force force = _directionVar.GetValue( _directionForce ) as Force;
				if( force == null )
				{
					return;
				}
				// For example, magnitude 5 with multiplier 0.5 scales force.direction by 2.5.
				Execute( rb, force.direction, force.magnitude * multiplier, mode, relative );
				break;
			}
		}
		
		public static void Execute( Rigidbody2D rb, Vector2 direction, float magnitude, ForceMode2D mode, bool relative )
		{
			// Relative uses the body's local axes through AddRelativeForce; otherwise world axes
			// are used.
			if( relative )
			{
				rb.AddRelativeForce( direction * magnitude, mode );
			}
			else
			{
				rb.AddForce( direction * magnitude, mode );
			}
		}
		
		#endregion
		
	}
}
