/*
 * Replaces the material of a Skybox component when Execute runs. The Skybox is resolved from
 * _targetVar against _target, which OnReset fills from the same game object. The material is
 * resolved from _valueVar against _materialValue.
 */
using UnityEngine;

namespace GameFlow
{
	/// <summary>
	/// Action that allows setting all visual properties of a Skybox.
	/// <seealso cref="SetBoxColliderProperty"/>
	/// <seealso cref="SetCameraProperty"/>
	/// <seealso cref="SetCapsuleColliderProperty"/>
	/// <seealso cref="SetJointProperty"/>
	/// <seealso cref="SetMeshColliderProperty"/>
	/// <seealso cref="SetMeshFilterProperty"/>
	/// <seealso cref="SetMeshRendererProperty"/>
	/// <seealso cref="SetRigidbodyProperty"/>
	/// <seealso cref="SetSkinnedMeshRendererProperty"/>
	/// <seealso cref="SetSphereColliderProperty"/>
	/// <seealso cref="SetWheelColliderProperty"/>
	/// </summary>
	[AddComponentMenu("")]
	[Help("en", "Sets a property of the specified @UnityManual{Skybox}.")]
	[Help("es", "Modifica una propiedad del componente @UnityManual{Skybox} especificado.")]
	public class SetSkyboxProperty : Action, IExecutableInEditor
	{
		/// <summary>
		/// Material is the only member, so the switch in Execute has a single case.
		/// </summary>
		public enum Property {
			Material
		}
		
		[SerializeField] protected Skybox _target;
		[SerializeField] protected Variable _targetVar;
		
		[SerializeField] protected SetSkyboxProperty.Property _property;
		
		[SerializeField] protected Material _materialValue;
		
		[SerializeField] protected Variable _valueVar;

		/// <summary>
		/// Resets the Action.
		/// </summary>
		protected override void OnReset()
		{
			// GetComponent leaves _target null when the game object has no Skybox.
			_target = gameObject.GetComponent<Skybox>();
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
			// If the result is null or not a Skybox, Execute returns and nothing changes.
			Skybox asset = _targetVar.GetValueAsComponent(_target, typeof(Skybox)) as Skybox;
			if (asset == null) {
				return;
			}
			
			switch (_property) {
				case Property.Material:
					// The Object overload is chosen by the cast. A value that is not a Material
					// becomes null through as, and assigning that null clears the Skybox material.
					asset.material = _valueVar.GetValue((Object)_materialValue) as Material;
					break;
			}
		}
	}
}
