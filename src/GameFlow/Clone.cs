/*
 * Instantiates a copy of a GameObject, either at the original's position or at a given point or
 * Transform, and writes the copy to _output. Step chooses the positioning, the static Execute
 * overloads create, name and optionally activate the copy, and Step then places the copy under the
 * original's parent.
 */
using UnityEngine;using System.Collections;namespace GameFlow {
	/// <summary>
	/// Clones an instance and outputs it.
	/// </summary>
	[Help("es","Crea un duplicado o clon del @UnityManual{GameObject} especificado.")]
	[Help("en","Creates a duplicate or clone of the specified @UnityManual{GameObject}.")]
	[AddComponentMenu("")]
	public class Clone : Action, IExecutableInEditor
	{
		/// <summary>
		/// OriginalPosition copies the source's world position; SpecifiedPosition uses the position
		/// property.
		/// </summary>
		public enum Positioning { OriginalPosition, SpecifiedPosition }
		public enum PositionType { Position, Transform }
		
		#region ## FIELDS ## (11) ======================================================================
		
		[SerializeField] private GameObject _original;
		[SerializeField] private Variable _originalVar;
		[SerializeField] private Positioning _clonePositioning;
		[SerializeField] private Variable _clonePositioningVar;
		[SerializeField] private PositionType _positionType;
		[SerializeField] private Vector3 _position;
		[SerializeField] private Variable _positionVar;
		[SerializeField] private Transform _transform;
		[SerializeField] private Variable _transformVar;
		[SerializeField] private Variable _output;
		
		/// <summary>
		/// When false, the clone keeps the active state that Instantiate gives it, which is the
		/// source's.
		/// </summary>
		[SerializeField] private bool _activate = true;
		
		#endregion
		
		#region ## METHODS (3) ======================================================================
		
		/// <summary>
		/// This action does its work in Step rather than Execute.
		/// </summary>
		public override void Step()
		{
			GameObject original = _originalVar.GetValue( _original ) as GameObject;
			
			GameObject clone = null;
			// Positioning is resolved through its variable, so it can change between runs.
			if( clonePositioning == Positioning.OriginalPosition )
			{
				clone = Execute( original, _activate );
			}
			else
			{
				clone = Execute( original, _activate, position );
			}
			
			// The output is written even when no clone was made, in which case it becomes null.
			_output.SetValue( clone );
			if( clone != null )
			{
				// Puts the clone under the original's parent, so the two are siblings.
				clone.SetParent( original.GetParent() );
			}
		}
		
		public static GameObject Execute( GameObject source, bool activate )
		{
			GameObject clone = null;
			if( source != null )
			{
				// This overload passes the source's own world position to the full overload.
				clone = Execute( source, activate, source.GetComponent<Transform>().position );
			}
			return clone;
		}
		
		public static GameObject Execute( GameObject source, bool activate, Vector3 position )
		{
			GameObject clone = null;
			if( source != null )
			{
				// Rotation is always copied from the source; only the position varies.
				clone = Object.Instantiate( source, position, source.GetComponent<Transform>().rotation ) as GameObject;
				// The clone is registered with OnActivate before SetActive, so the registration is
				// in place before it is turned on.
				OnActivate.RegisterInactiveAsListener( clone );
				if( activate )
				{
					clone.SetActive( true );
				}
				// A source named "Enemy" gives "Enemy (clone)", replacing the name Instantiate
				// assigned.
				clone.name = source.name + " (clone)";
				clone.HideComponents();
			}
			return clone;
		}
		
		#endregion
		
		#region ## PROPERTIES (5) ===================================================================
		
		public GameObject original { get{ return _originalVar.GetValue( _original ) as GameObject; } }
		public Positioning clonePositioning { get{ return (Positioning) _clonePositioningVar.GetValue( (System.Enum) _clonePositioning ); } }
		
		public Vector3 position
		{
			get
			{
				// Position mode reads the Vector3 through _positionVar; otherwise the resolved
				// Transform's world position is used.
				if( _positionType == PositionType.Position )
				{
					return _positionVar.GetValue( _position );
				}
				else
				{
					Transform t = _transformVar.GetValueAsComponent( _transform, typeof(Transform) ) as Transform;
					return t.position;
				}
			}
		}
		
		public bool activate { get{ return _activate; } }
		public Variable output { get{ return _output; } }
		
		#endregion
		
	}
}
