/*
 * Copies one axis of a Vector2 or Vector3 into the output variable's float value. The vector type
 * decides which set of fields is used: the vector comes from its variable, with the serialized
 * vector passed in, and the matching component enum picks the axis.
 */
using UnityEngine;
using System;

namespace GameFlow {
	[Help("es", "Lee una componente del vector especificado.")]
	[AddComponentMenu("")]
	[Help("en", "Gets a component of the specified vector.")]
	/// <summary>
	/// Action: Gets a component of the specified vector.
	/// </summary>
	public class GetVectorComponent : Action, IExecutableInEditor 
	{
		/// <summary>
		/// Only the branch for the selected type is read; the other vector and its component
		/// setting are ignored. A new action defaults to Vector3.
		/// </summary>
		public enum VectorType
		{
			Vector2,
			Vector3
		}

		#region Variables
		[SerializeField]
		private VectorType _vectorType = VectorType.Vector3;
		[SerializeField]
		private Vector2 _vector2;
		[SerializeField]
		private Variable _vector2Var;
		[SerializeField]
		private Vector2Component _vector2Component;
		[SerializeField]
		private Vector3 _vector3;
		[SerializeField]
		private Variable _vector3Var;
		[SerializeField]
		private Vector3Component _vector3Component;
		[SerializeField]
		private Variable _output;
		
		#endregion

		public override void Execute() 
		{		
			if(_output == null){
				return;
			}
				
			switch(_vectorType)
			{
				case VectorType.Vector2: 
					Vector2 vector2 = _vector2Var.GetValue(_vector2);
					switch(_vector2Component)
					{
						case Vector2Component.X:
							// Assigns floatValue directly instead of calling SetValue, so the
							// output always receives a float.
							_output.floatValue = vector2.x;
							break;
						case Vector2Component.Y:
							_output.floatValue = vector2.y;
							break;
					}
					break;
				case VectorType.Vector3: 
					Vector3 vector3 = _vector3Var.GetValue(_vector3);
					switch(_vector3Component)
					{
						case Vector3Component.X:
							_output.floatValue = vector3.x;
							break;
						case Vector3Component.Y:
							_output.floatValue = vector3.y;
							break;
						case Vector3Component.Z:
							_output.floatValue = vector3.z;
							break;
					}
					break;
			}
		}
	}
}
