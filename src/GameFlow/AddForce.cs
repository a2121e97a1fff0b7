/*
 * Pushes a 3D Rigidbody with either a raw direction vector or a Force value that carries its own
 * direction and magnitude. Execute resolves the target, mode, relative flag and multiplier through
 * their variables, then hands off to the static Execute, which applies the push in world or local
 * axes.
 */
using UnityEngine;using System.Collections;namespace GameFlow {
	/// <summary>
	/// Adds a force to a specified Rigidbody.
	/// </summary>
	[Help("en","Adds a force to the specified target @UnityManual{Rigidbody} component.")]
	[Help("es","Añade una fuerza al componente @UnityManual{Rigidbody} especificado como objetivo.")]
	[AddComponentMenu("")]
	public class AddForce : Action
	{
		/// <summary>
		/// Force reads a Force object; Direction reads a plain Vector3 whose length also scales the
		/// push.
		/// </summary>
		public enum ForceType { Force, Direction }
		
		#region ## FIELDS ## (12) ======================================================================
		
		[SerializeField] private Rigidbody _target;
		[SerializeField] private Variable _targetVar;
		[SerializeField] private ForceMode _mode = ForceMode.Force;
		[SerializeField] private Variable _modeVar;
		[SerializeField] private ForceType _type;
		[SerializeField] private Vector3 _directionVector3;
		[SerializeField] private Force _directionForce;
		[SerializeField] private Variable _directionVar;
		[SerializeField] private bool _relative;
		[SerializeField] private Variable _relativeVar;
		[SerializeField] private Variable _multiplierVar;
		[SerializeField] private float _multiplier = 1;
		
		#endregion
		
		#region ## METHODS (2) ======================================================================
		
		public override void Execute()
		{
			Rigidbody rb = _targetVar.GetValueAsComponent( _target, typeof(Rigidbody) ) as Rigidbody;
			if( rb == null )
			{
				return;
			}
			
			// The mode passes through the variable as a System.Enum and is cast back, so a
			// variable can override the serialized ForceMode.
			ForceMode mode = (ForceMode) _modeVar.GetValue( (System.Enum) _mode );
			bool relative = _relativeVar.GetValue( _relative );
			float multiplier = _multiplierVar.GetValue( _multiplier );
			
			switch( _type )
			{
			case ForceType.Direction:
				// Here the multiplier acts as the magnitude, so (0, 2, 0) with multiplier 1.5
				// applies (0, 3, 0).
				Execute( rb, _directionVar.GetValue( _directionVector3 ), multiplier, mode, relative );
				break;
				
			case ForceType.Force:
				Force force = _directionVar.GetValue( _directionForce ) as Force;
				if( force == null )
				{
					return;
				}
				// The Force's magnitude is scaled by the multiplier: magnitude 3 with multiplier 2
				// multiplies force.direction by 6.
				Execute( rb, force.direction, force.magnitude * multiplier, mode, relative );
				break;
			}
		}
		
		public static void Execute( Rigidbody rb, Vector3 direction, float magnitude, ForceMode mode, bool relative )
		{
			// Relative applies the vector in the body's local axes through AddRelativeForce;
			// otherwise it is applied in world space.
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
