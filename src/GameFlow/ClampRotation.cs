/*
 * Keeps a Transform's Euler angles between per-axis minimum and maximum values, in world or local
 * space. The target, space and mask come from the TransformAction base, and the static Execute
 * does the clamping.
 */
using UnityEngine;using System.Collections;namespace GameFlow {
	/// <summary>
	/// Clamps the rotation of the specified transform.
	/// </summary>
	[Help("es","Limita la rotación del Transform especificado.")]
	[Help("en","Clamps the rotation of the specified Transform.")]
	[AddComponentMenu("")]
	public class ClampRotation : TransformAction
	{
		#region ## FIELDS ## (4) =======================================================================
		
		[SerializeField] private Vector3 _minValue;
		[SerializeField] private Variable _minValueVar;
		[SerializeField] private Vector3 _maxValue;
		[SerializeField] private Variable _maxValueVar;
		
		#endregion
		
		#region ## METHODS (2) ======================================================================
		
		public override void Execute()
		{
			Transform t = target;
			if( t == null )
			{
				return;
			}
			
			// minValue and maxValue are read through their variables on each run.
			Execute( t, space, minValue, maxValue, mask );
		}
		
		public static void Execute( Transform t, Space space, Vector3 min, Vector3 max, Vector3 mask )
		{
			if( t == null )
			{
				return;
			}
			
			Vector3 a;
			// World space reads and writes eulerAngles; Self uses localEulerAngles, which are
			// relative to the parent.
			if( space == Space.World )
			{
				// Clamped bounds each axis of the current angles by min and max, with true as its
				// third argument.
				a = t.eulerAngles.Clamped( min, max, true );
				// Masked merges the clamped angles a into the current angles under mask before
				// they are written back.
				t.eulerAngles = t.eulerAngles.Masked( a, mask );
			}
			else if( space == Space.Self )
			{
				a = t.localEulerAngles.Clamped( min, max, true );
				t.localEulerAngles = t.localEulerAngles.Masked( a, mask );
			}
		}
		
		#endregion
		
		#region ## PROPERTIES (2) ===================================================================
		
		public Vector3 minValue { get{ return _minValueVar.GetValue( _minValue ); } }
		public Vector3 maxValue { get{ return _maxValueVar.GetValue( _maxValue ); } }
		
		#endregion
		
	}
}
