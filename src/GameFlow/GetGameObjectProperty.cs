/*
 * Reads one property of a GameObject, chosen by _property, into the output variable. Execute
 * returns early when there is no output or the resolved target is not a GameObject. Flag, layer
 * and tag values go through dedicated setters; the rest go through SetValue.
 */
using UnityEngine;

namespace GameFlow
{
	[AddComponentMenu("")]
	[Help("es","Lee una propiedad del @UnityManual{GameObject} especificado.")]
	[Help("en","Gets a property of the specified @UnityManual{GameObject}.")]
	public class GetGameObjectProperty : Action, IExecutableInEditor
	{	
		[SerializeField]
		private GameObject _target = (GameObject) Variable.NotSet;
		
		[SerializeField] 
		private Variable _targetVar = (Variable) Variable.NotSet;
		
		/// <summary>
		/// With no initializer, a new action reads Active, the first member.
		/// </summary>
		[SerializeField]
		private Property _property;
		
		[SerializeField]
		private Variable _output = (Variable) Variable.NotSet;
		
		public enum Property
		{
			Active,
			InstanceID,
			IsStatic,
			Layer,
			Name,
			Tag,
			Transform
		}
		
		public Property property {
			get {
				return _property;
			}
		}
		
		protected override void OnReset ()
		{
		}
		
		public override void Setup ()
		{
	
		}
		
		public override void Execute () 
		{	
			if (_output == null) return;
			
			// Resolved with GetValue rather than GetValueAsComponent; the as-cast discards
			// anything that is not a GameObject.
			GameObject target = _targetVar.GetValue(_target) as GameObject;
			
			if (target == null) return;
			
			switch(_property) 
			{	
			case Property.Active:
				// activeInHierarchy is false whenever any parent is inactive, even if the object's
				// own active flag is set.
				_output.SetToggleValue(target.activeInHierarchy);
				break;
				
			case GetGameObjectProperty.Property.InstanceID:
				_output.SetValue(target.GetInstanceID());
				break;
							
			case GetGameObjectProperty.Property.IsStatic:
				_output.SetToggleValue(target.isStatic);
				break;
				
			case GetGameObjectProperty.Property.Layer:
				_output.SetLayerValue(target.layer);
				break;
				
			case GetGameObjectProperty.Property.Name:
				_output.SetValue(target.name);
				break;
					
			case GetGameObjectProperty.Property.Tag:
				_output.SetTagValue(target.tag);
				break;

			case GetGameObjectProperty.Property.Transform:
				_output.SetValue(target.GetComponent<Transform>());
				break;
			}
		}
	}
}
