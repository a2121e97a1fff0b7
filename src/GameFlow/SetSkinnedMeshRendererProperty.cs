/*
 * Changes one rendering setting of a SkinnedMeshRenderer each time Execute runs, chosen by
 * _property. The renderer is resolved from _targetVar against _target, which OnReset fills from
 * the same game object. The value is resolved from _valueVar against the matching fixed field,
 * using three kinds of lookup. Plain values use a typed overload, enums use the System.Enum
 * overload and are unboxed back, and references use the Object overload or a component lookup
 * narrowed with as. Only one property changes per call.
 */
using UnityEngine;
using UnityEngine.Rendering;

namespace GameFlow
{
	/// <summary>
	/// Action that allows setting all visual properties of a SkinnedMeshRenderer.
	/// <seealso cref="SetBoxColliderProperty"/>
	/// <seealso cref="SetCameraProperty"/>
	/// <seealso cref="SetCapsuleColliderProperty"/>
	/// <seealso cref="SetJointProperty"/>
	/// <seealso cref="SetMeshColliderProperty"/>
	/// <seealso cref="SetMeshFilterProperty"/>
	/// <seealso cref="SetMeshRendererProperty"/>
	/// <seealso cref="SetRigidbodyProperty"/>
	/// <seealso cref="SetSkyboxProperty"/>
	/// <seealso cref="SetSphereColliderProperty"/>
	/// <seealso cref="SetWheelColliderProperty"/>
	/// </summary>
	[AddComponentMenu("")]
	[Help("en", "Sets a property of the specified @UnityManual{SkinnedMeshRenderer}.")]
	[Help("es", "Modifica una propiedad del componente @UnityManual{SkinnedMeshRenderer} especificado.")]
	public class SetSkinnedMeshRendererProperty : Action, IExecutableInEditor
	{
		public enum Property {
			Bones,
			Enabled,
			LightmapIndex,
			LightmapScaleOffset,
			LocalBounds,
			Material,
			Materials,
			ProbeAnchor,
			Quality,
			RealtimeLightmapScaleOffset,
			ReceiveShadows,
			ReflectionProbeUsage,
			RootBone,
			ShadowCastingMode,
			SharedMaterial,
			SharedMaterials,
			SharedMesh,
			SortingLayerID,
			SortingLayerName,
			SortingOrder,
			UpdateWhenOffscreen,
			LightProbeUsage
		}
		
		[SerializeField] protected SkinnedMeshRenderer _target;
		[SerializeField] protected Variable _targetVar;
		
		/// <summary>
		/// A newly added action starts on Enabled, unlike the other actions, whose _property
		/// defaults to their first enum member.
		/// </summary>
		[SerializeField] protected SetSkinnedMeshRendererProperty.Property _property = Property.Enabled;
		
		[SerializeField] protected bool _enabledValue;
		[SerializeField] protected int _lightmapIndexValue;
		[SerializeField] protected Vector4 _lightmapScaleOffsetValue;
		[SerializeField] protected Bounds _localBoundsValue;
		[SerializeField] protected Material _materialValue;
		[SerializeField] protected Transform _probeAnchorValue;
		[SerializeField] protected SkinQuality _qualityValue;
		[SerializeField] protected Vector4 _realtimeLightmapScaleOffsetValue;
		[SerializeField] protected bool _receiveShadowsValue;
		[SerializeField] protected UnityEngine.Rendering.ReflectionProbeUsage _reflectionProbeUsageValue;
		[SerializeField] protected Transform _rootBoneValue;
		[SerializeField] protected UnityEngine.Rendering.ShadowCastingMode _shadowCastingModeValue;
		[SerializeField] protected Material _sharedMaterialValue;
		[SerializeField] protected Mesh _sharedMeshValue;
		[SerializeField] protected int _sortingLayerIDValue;
		[SerializeField] protected string _sortingLayerNameValue;
		[SerializeField] protected int _sortingOrderValue;
		[SerializeField] protected bool _updateWhenOffscreenValue;
		[SerializeField] protected UnityEngine.Rendering.LightProbeUsage _lightProbeUsageValue;
		
		[SerializeField] protected Variable _valueVar;

		/// <summary>
		/// Resets the Action.
		/// </summary>
		protected override void OnReset()
		{
			// If the game object has no SkinnedMeshRenderer, GetComponent gives null and _target
			// stays empty.
			_target = gameObject.GetComponent<SkinnedMeshRenderer>();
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
			// If the resolved object is null or not a SkinnedMeshRenderer, the renderer is left
			// untouched.
			SkinnedMeshRenderer asset = _targetVar.GetValueAsComponent(_target, typeof(SkinnedMeshRenderer)) as SkinnedMeshRenderer;
			if (asset == null) {
				return;
			}
			
			switch (_property) {
				case Property.Enabled:
					asset.enabled = _valueVar.GetValue(_enabledValue);
					break;
				case Property.LightmapIndex:
					asset.lightmapIndex = _valueVar.GetValue(_lightmapIndexValue);
					break;
				case Property.LightmapScaleOffset:
					asset.lightmapScaleOffset = _valueVar.GetValue(_lightmapScaleOffsetValue);
					break;
				case Property.LocalBounds:
					asset.localBounds = _valueVar.GetValue(_localBoundsValue);
					break;
				case Property.Material:
					// The Object overload is chosen by the cast. A value that is not a Material
					// becomes null through as, and that null is assigned.
					asset.material = _valueVar.GetValue((Object)_materialValue) as Material;
					break;
				case Property.ProbeAnchor:
					// The Transform is looked up as a component, the same way as the target, so a
					// result of another type is assigned as null.
					asset.probeAnchor = _valueVar.GetValueAsComponent(_probeAnchorValue, typeof(Transform)) as Transform;
					break;
				case Property.Quality:
					// The value is unboxed from System.Enum, so the variable must hold a
					// SkinQuality, or else the cast throws InvalidCastException.
					asset.quality = (SkinQuality)_valueVar.GetValue((System.Enum)_qualityValue);
					break;
				case Property.RealtimeLightmapScaleOffset:
					asset.realtimeLightmapScaleOffset = _valueVar.GetValue(_realtimeLightmapScaleOffsetValue);
					break;
				case Property.ReceiveShadows:
					asset.receiveShadows = _valueVar.GetValue(_receiveShadowsValue);
					break;
				case Property.ReflectionProbeUsage:
					// The same unboxing rule applies here, with ReflectionProbeUsage as the
					// required type.
					asset.reflectionProbeUsage = (UnityEngine.Rendering.ReflectionProbeUsage)_valueVar.GetValue((System.Enum)_reflectionProbeUsageValue);
					break;
				case Property.RootBone:
					// The root bone is resolved through the same component lookup as the probe
					// anchor.
					asset.rootBone = _valueVar.GetValueAsComponent(_rootBoneValue, typeof(Transform)) as Transform;
					break;
				case Property.ShadowCastingMode:
					// This enum is also unboxed, so it must be a ShadowCastingMode.
					asset.shadowCastingMode = (UnityEngine.Rendering.ShadowCastingMode)_valueVar.GetValue((System.Enum)_shadowCastingModeValue);
					break;
				case Property.SharedMaterial:
					asset.sharedMaterial = _valueVar.GetValue((Object)_sharedMaterialValue) as Material;
					break;
				case Property.SharedMesh:
					// As with the materials, a value that is not a Mesh is assigned as null.
					asset.sharedMesh = _valueVar.GetValue((Object)_sharedMeshValue) as Mesh;
					break;
				case Property.SortingLayerID:
					asset.sortingLayerID = _valueVar.GetValue(_sortingLayerIDValue);
					break;
				case Property.SortingLayerName:
					// This sets the layer by name, while the SortingLayerID case sets it by
					// number. Each call runs only one of the two.
					asset.sortingLayerName = _valueVar.GetValue(_sortingLayerNameValue);
					break;
				case Property.SortingOrder:
					asset.sortingOrder = _valueVar.GetValue(_sortingOrderValue);
					break;
				case Property.UpdateWhenOffscreen:
					asset.updateWhenOffscreen = _valueVar.GetValue(_updateWhenOffscreenValue);
					break;
				case Property.LightProbeUsage:
					// The value must be a LightProbeUsage, or else the unboxing cast throws.
					asset.lightProbeUsage = (UnityEngine.Rendering.LightProbeUsage)_valueVar.GetValue((System.Enum)_lightProbeUsageValue);
					break;
			}
		}
	}
}
