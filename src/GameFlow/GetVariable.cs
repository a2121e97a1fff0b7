/*
 * Looks up a variable by id and stores the found Variable itself, not its value, in the output
 * variable. The scope decides whether the search covers one GameObject, that object with its
 * hierarchy, or all variables. The source object and the id can each come from a variable.
 */
using UnityEngine;
using System;

namespace GameFlow {
	[AddComponentMenu("")]
	[Help("en", "Gets a variable with the specified id in the indicated scope.")]
	[Help("es", "Obtiene una variable con el id indicado en el ámbito especificado.")]
	/// <summary>
	/// Action: Gets a variable with the specified id in the indicated scope.
	/// </summary>
	public class GetVariable : Action, IExecutableInEditor 
	{
		#region Variables
		
		[SerializeField]
		private GameObject _source;	
		[SerializeField]
		private Variable _sourceVar;	
        [SerializeField]
		private Variable _idVar;
        [SerializeField]
		private Variable _output;	
		[SerializeField]
		private VariableScope _scope = VariableScope.All;
        [SerializeField]
		private string _id = string.Empty;
		
		#endregion
        #region Properties
			
		public VariableScope scope{get{ return _scope;}}
		public GameObject source{get{return _sourceVar.GetValue(_source) as GameObject;}}
        public string id{get{return _idVar.GetValue(_id);}}

        #endregion

		/// <summary>
		/// Makes the search object default to the GameObject this action is on.
		/// </summary>
		protected override void OnReset ()
		{
			_source = gameObject;
		}

		public override void Execute() 
		{		
			if(_output == null){
				return;
			}

            Variable variable = null;

            // The first two cases differ only in the hierarchy flag. The All case ignores source
            // entirely.
            switch(scope)
            {
                case VariableScope.GameObject:
                    variable = Variables.GetVariableById(id, source, false);
                    break;
                case VariableScope.GameObjectHierarchy:
                    variable = Variables.GetVariableById(id, source, true);
                    break;
                case VariableScope.All:
                    variable = Variables.GetVariableById(id);
                    break;
            }
					
            // When nothing is found, null is still written, typed as the base Variable class
            // because there is no instance to take a type from.
            _output.SetValue(variable, variable != null ? variable.GetType() : typeof(Variable));
		}
	}
}
