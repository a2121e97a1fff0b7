/*
 * Reads one position, rotation or scale value from a Transform and writes it into the output
 * variable, either as a single float axis or as a whole Vector3. The Transform comes from the
 * assigned field first and from the source variable otherwise. Execute stops without writing when
 * the output or the resolved Transform is missing.
 */
using UnityEngine;
using System;

namespace GameFlow {
	[AddComponentMenu("")]
	[Help("es", "Lee una propiedad del componente @UnityManual{Transform} especificado.")]
	[Help("en", "Gets a property of the specified @UnityManual{Transform} component.")]
	/// <summary>
	/// Action: Gets a property of the specified @UnityManual{Transform} component.
	/// </summary>
	public class GetTransformProperty : Action, IExecutableInEditor 
	{
		/// <summary>
		/// Unity stores the chosen member by its integer value, so inserting or reordering members
		/// changes what saved actions read. The whole-vector members sit after the per-axis ones.
		/// The Sep members match no case in Execute, so choosing one writes nothing.
		/// </summary>
		public enum Property
		{
			// position
			LocalPositionX,
			LocalPositionY,
			LocalPositionZ,

			Sep1,

			WorldPositionX,
			WorldPositionY,
			WorldPositionZ,

			// rotation
			Sep2,

			LocalRotationX,
			LocalRotationY,
			LocalRotationZ,

			Sep3,

			WorldRotationX,
			WorldRotationY,
			WorldRotationZ,

			// scale
			Sep4,

			LocalScaleX,
			LocalScaleY,
			LocalScaleZ,

			Sep5,

			WorldScaleX,
			WorldScaleY,
			WorldScaleZ,

			// vectors
			LocalPosition,
			WorldPosition,
			LocalRotation,
			WorldRotation,
			LocalScale,
			WorldScale
		}

		#region Variables

		[SerializeField]
		private Transform _source;
		[SerializeField]
		private Variable _sourceVar;
		[SerializeField]
		private Property _property;
		[SerializeField]
		private Variable _output;

		#endregion

		public override void Execute() 
		{		
			if(_output == null){
				return;
			}

			// The directly assigned Transform takes precedence; the variable is asked only when
			// that field is empty.
			Transform source = _source;
			if(source == null){
				source = _sourceVar.GetValueAsComponent(_source, typeof(Transform)) as Transform;
				if(source == null){
					return;
				}
			}

			switch(_property)
			{
				// position
				case Property.LocalPosition:
					// Whole-vector members write a Vector3, while the axis members write a float,
					// so the type the output receives depends on the member chosen.
					_output.SetValue(source.localPosition);
					break;
				case Property.LocalPositionX:
					_output.SetValue(source.localPosition.x);
				break;

				case Property.LocalPositionY:
					_output.SetValue(source.localPosition.y);
				break;

				case Property.LocalPositionZ:
					_output.SetValue(source.localPosition.z);
				break;
				
				case Property.WorldPosition:
					_output.SetValue(source.position);
					break;
				case Property.WorldPositionX:
					_output.SetValue(source.position.x);
				break;

				case Property.WorldPositionY:
					_output.SetValue(source.position.y);
				break;

				case Property.WorldPositionZ:
					_output.SetValue(source.position.z);
				break;
				
				// rotation
				case Property.LocalRotation:
					// Unity returns Euler angles in the 0 to 360 range, so a rotation set as -30
					// degrees about X reads as 330.
					_output.SetValue(source.localEulerAngles);
					break;
				case Property.LocalRotationX:
					_output.SetValue(source.localEulerAngles.x);
				break;

				case Property.LocalRotationY:
					_output.SetValue(source.localEulerAngles.y);
				break;

				case Property.LocalRotationZ:
					_output.SetValue(source.localEulerAngles.z);
				break;
				
				case Property.WorldRotation:
					_output.SetValue(source.eulerAngles);
					break;
				case Property.WorldRotationX:
					_output.SetValue(source.eulerAngles.x);
				break;

				case Property.WorldRotationY:
					_output.SetValue(source.eulerAngles.y);
				break;

				case Property.WorldRotationZ:
					_output.SetValue(source.eulerAngles.z);
				break;
				
				// scale
				case Property.LocalScale:
					_output.SetValue(source.localScale);
					break;
				case Property.LocalScaleX:
					_output.SetValue(source.localScale.x);
				break;

				case Property.LocalScaleY:
					_output.SetValue(source.localScale.y);
				break;

				case Property.LocalScaleZ:
					_output.SetValue(source.localScale.z);
				break;
				
				// lossyScale is the accumulated world scale. For example, a child with local scale
				// 2 under a parent with scale 3 reads 6. Under rotated, non-uniformly scaled
				// parents it is only an approximation.
				case Property.WorldScale:
					_output.SetValue(source.lossyScale);
					break;
				case Property.WorldScaleX:
					_output.SetValue(source.lossyScale.x);
				break;

				case Property.WorldScaleY:
					_output.SetValue(source.lossyScale.y);
				break;

				case Property.WorldScaleZ:
					_output.SetValue(source.lossyScale.z);
				break;
			}
		}
	}
}
