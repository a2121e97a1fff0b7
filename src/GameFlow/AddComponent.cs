/*
 * Adds a component, whose type is named by a string, to a resolved GameObject and writes the new
 * component to _output. The type property turns the name into a Type and caches it until the name
 * changes.
 */
using UnityEngine;using System.Collections;using System;namespace GameFlow {
	/// <summary>
	/// Adds a component to the specified GameObject.
	/// </summary>
	[AddComponentMenu("")]
	[Help("en","Adds a component to the specified @UnityManual{GameObject}.")]
	[Help("es","Agrega un componente al @UnityManual{GameObject} especificado.")]
	public class AddComponent : Action, IExecutableInEditor
	{
		#region ## FIELDS ## (5) =======================================================================
		
		[SerializeField] private GameObject _target;
		[SerializeField] private Variable _targetVar;
		/// <summary>
		/// Full type name, such as "UnityEngine.Transform"; the type property resolves it only when
		/// it is needed.
		/// </summary>
		[SerializeField] private string _typeName = defaultType.FullName;
		
		/// <summary>
		/// Cached Type for _typeName; it is not serialized, so it is rebuilt after loading.
		/// </summary>
		private Type _type;
		
		[SerializeField] private Variable _output;
		
		#endregion
		
		#region ## METHODS (2) ======================================================================
		
		/// <summary>
		/// Resetting points the target at this action's own GameObject.
		/// </summary>
		protected override void OnReset()
		{
			_target = this.gameObject;
		}
		
		public override void Execute()
		{
			GameObject go = _targetVar.GetValue( _target ) as GameObject;
			if( go == null )
			{
				return;
			}
			// A type name that can't be resolved ends the action without touching the target or
			// the output.
			if( type == null )
			{
				return;
			}
			
			Component c = go.AddComponent( type );
			_output.SetValue( c, type );
		}
		
		#endregion
		
		#region ## PROPERTIES (2) ===================================================================
		
		private static Type defaultType = typeof(Transform);
		public GameObject target { get{ return _targetVar.GetValue( _target ) as GameObject; } }
		public Type type
		{
			get
			{
				if( _typeName == null )
				{
					// A null name falls back to Transform, and both fields are set together so the
					// cache stays consistent.
					_typeName = defaultType.FullName;
					_type = defaultType;
				}
				else if( _type == null || _typeName != _type.FullName )
				{
					// Resolves again when nothing is cached or the name was edited; a name that
					// fails to resolve leaves _type null, so each later access tries again.
					_type = TypeUtils.GetType( _typeName );
				}
				return _type;
			}
		}
		
		#endregion
		
	}
}
