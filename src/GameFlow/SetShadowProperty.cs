/*
 * Changes one property of a UI Shadow effect each time Execute runs, chosen by _property. The
 * Shadow is resolved from _targetVar against _target, which OnReset fills from the same game
 * object. The value is resolved from _valueVar against the fixed field that belongs to the chosen
 * property.
 */
using UnityEngine;
using UnityEngine.UI;

namespace GameFlow
{
	/// <summary>
	/// Action that allows setting all visual properties of a Shadow.
	/// <seealso cref="SetBoxColliderProperty"/>
	/// <seealso cref="SetCameraProperty"/>
	/// <seealso cref="SetCapsuleColliderProperty"/>
	/// <seealso cref="SetJointProperty"/>
	/// <seealso cref="SetMeshColliderProperty"/>
	/// <seealso cref="SetMeshFilterProperty"/>
	/// <seealso cref="SetMeshRendererProperty"/>
	/// <seealso cref="SetRigidbodyProperty"/>
	/// <seealso cref="SetSkinnedMeshRendererProperty"/>
	/// <seealso cref="SetSkyboxProperty"/>
	/// <seealso cref="SetSphereColliderProperty"/>
	/// <seealso cref="SetWheelColliderProperty"/>
	/// </summary>
	[AddComponentMenu("")]
	[Help("en", "Sets a property of the specified @UnityManual{Shadow}.")]
	[Help("es", "Modifica una propiedad del componente @UnityManual{Shadow} especificado.")]
	public class SetShadowProperty : Action, IExecutableInEditor
	{
		public enum Property {
			EffectColor,
			EffectDistance,
			UseGraphicAlpha
		}
		
		[SerializeField] protected Shadow _target;
		[SerializeField] protected Variable _targetVar;
		
		/// <summary>
		/// Only the fixed field for the selected member is read, and the other two fields are
		/// ignored.
		/// </summary>
		[SerializeField] protected SetShadowProperty.Property _property;
		
		[SerializeField] protected Color _effectColorValue;
		[SerializeField] protected Vector2 _effectDistanceValue;
		[SerializeField] protected bool _useGraphicAlphaValue;
		
		[SerializeField] protected Variable _valueVar;

		/// <summary>
		/// Resets the Action.
		/// </summary>
		protected override void OnReset()
		{
			// GetComponent leaves _target null when no Shadow is present.
			_target = gameObject.GetComponent<Shadow>();
		}
		
		/// <summary>
		/// Sets up this Action.
		/// </summary>
		public override void Setup()
		{
		}
		
		/// <summary>
		/// Executes this Action.
		/// </summary>
		public override void Execute()
		{
			// If the result is not a Shadow, as turns it into null, and Execute returns without
			// changing anything.
			Shadow asset = _targetVar.GetValueAsComponent(_target, typeof(Shadow)) as Shadow;
			if (asset == null) {
				return;
			}
			
			switch (_property) {
				case Property.EffectColor:
					asset.effectColor = _valueVar.GetValue(_effectColorValue);
					break;
				case Property.EffectDistance:
					// The Vector2 offset is assigned whole, so x and y are replaced together.
					asset.effectDistance = _valueVar.GetValue(_effectDistanceValue);
					break;
				case Property.UseGraphicAlpha:
					asset.useGraphicAlpha = _valueVar.GetValue(_useGraphicAlphaValue);
					break;
			}
		}
	}
}
