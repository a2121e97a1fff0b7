/*
 * Changes one chosen property of a SpriteRenderer when the action runs. Execute resolves the
 * renderer through _targetVar.GetValueAsComponent, with _target passed alongside, and stops if
 * none is found. It then switches on _property and writes a single value taken from
 * _valueVar.GetValue, which is given the matching serialized field. OnReset preselects the
 * SpriteRenderer on the same GameObject. Unlike the slider action, every case here sets the
 * renderer property directly, with no struct to copy and write back.
 */
using UnityEngine;
using UnityEngine.Rendering;

namespace GameFlow
{
    [Help("en", "Sets a property of the specified @UnityManual{SpriteRenderer}.")]
    [Help("es", "Modifica una propiedad del componente @UnityManual{SpriteRenderer} especificado.")]
    [AddComponentMenu("")]
    public class SetSpriteRendererProperty : Action, IExecutableInEditor
    {
        /// <summary>
        /// Selects the renderer property Execute sets; Unity saves _property as the member's
        /// integer, so reordering members changes which property existing actions pick.
        /// </summary>
        public enum Property
        {
            Color,
            Enabled,
            LightmapIndex,
            LightmapScaleOffset,
            Material,
            Materials,
            ProbeAnchor,
            RealtimeLightmapScaleOffset,
            ReceiveShadows,
            ReflectionProbeUsage,
            ShadowCastingMode,
            SharedMaterial,
            SharedMaterials,
            SortingLayerID,
            SortingLayerName,
            SortingOrder,
            Sprite,
            LightProbeUsage,
        }

        /// <summary>
        /// Renderer passed to GetValueAsComponent together with _targetVar in Execute; OnReset
        /// presets it.
        /// </summary>
        [SerializeField]
        SpriteRenderer _target;

        [SerializeField]
        Variable _targetVar;

        [SerializeField]
        Property _property;

        [SerializeField]
        Color _colorValue;

        [SerializeField]
        bool _enabledValue;

        [SerializeField]
        int _lightmapIndexValue;

        [SerializeField]
        Vector4 _lightmapScaleOffsetValue;

        [SerializeField]
        Material _materialValue;

        [SerializeField]
        Transform _probeAnchorValue;

        [SerializeField]
        Vector4 _realtimeLightmapScaleOffsetValue;

        [SerializeField]
        bool _receiveShadowsValue;

        [SerializeField]
        ReflectionProbeUsage _reflectionProbeUsageValue;

        [SerializeField]
        ShadowCastingMode _shadowCastingModeValue;

        [SerializeField]
        Material _sharedMaterialValue;

        [SerializeField]
        int _sortingLayerIDValue;

        [SerializeField]
        string _sortingLayerNameValue;

        [SerializeField]
        int _sortingOrderValue;

        [SerializeField]
        Sprite _spriteValue;

        [SerializeField]
        LightProbeUsage _lightProbeUsageValue;

        /// <summary>
        /// Consulted for whichever property is selected, with that property's fixed field passed
        /// in, so one variable serves all cases.
        /// </summary>
        [SerializeField]
        Variable _valueVar;

        protected override void OnReset()
        {
            _target = gameObject.GetComponent<SpriteRenderer>();
        }

        public override void Setup()
        {
            // Nothing to setup.
        }

        /// <summary>
        /// Resolves the renderer on every run, so a change to _targetVar is picked up; returns
        /// quietly when nothing is found.
        /// </summary>
        public override void Execute()
        {
            var target = _targetVar.GetValueAsComponent(_target, typeof(SpriteRenderer)) as SpriteRenderer;
            if (target == null)
                return;

            switch (_property)
            {
                case Property.Color:
                    target.color = _valueVar.GetValue(_colorValue);
                    break;

                case Property.Enabled:
                    target.enabled = _valueVar.GetValue(_enabledValue);
                    break;
                
                case Property.LightmapIndex:
                    target.lightmapIndex = _valueVar.GetValue(_lightmapIndexValue);
                    break;

                // In Unity's layout, x and y of this Vector4 scale the lightmap UVs and z and w
                // offset them; the realtime variant below uses the same layout.
                case Property.LightmapScaleOffset:
                    target.lightmapScaleOffset = _valueVar.GetValue(_lightmapScaleOffsetValue);
                    break;

                // The as cast means any result that is not a Material assigns null.
                case Property.Material:
                    target.material = _valueVar.GetValue(_materialValue) as Material;
                    break;

                // Fetched as a Transform component; the renderer samples light and reflection
                // probes at this anchor's position.
                case Property.ProbeAnchor:
                    target.probeAnchor = _valueVar.GetValueAsComponent(_probeAnchorValue, typeof(Transform)) as Transform;
                    break;

                case Property.RealtimeLightmapScaleOffset:
                    target.realtimeLightmapScaleOffset = _valueVar.GetValue(_realtimeLightmapScaleOffsetValue);
                    break;
                
                case Property.ReceiveShadows:
                    target.receiveShadows = _valueVar.GetValue(_receiveShadowsValue);
                    break;
                
                // Enum-typed values are passed to GetValue and cast back to their enum, as with
                // ShadowCastingMode and LightProbeUsage below.
                case Property.ReflectionProbeUsage:
                    target.reflectionProbeUsage = (ReflectionProbeUsage)_valueVar.GetValue(_reflectionProbeUsageValue);
                    break;
                
                case Property.ShadowCastingMode:
                    target.shadowCastingMode = (ShadowCastingMode)_valueVar.GetValue(_shadowCastingModeValue);
                    break;

                // sharedMaterial is the material asset itself, which other renderers may also use,
                // so later edits to it show on all of them.
                case Property.SharedMaterial:
                    target.sharedMaterial = _valueVar.GetValue(_sharedMaterialValue) as Material;
                    break;

                // SortingLayerID and SortingLayerName both choose the sorting layer, one by
                // numeric ID and one by name; SortingOrder orders sprites within that layer, with
                // higher values drawn on top.
                case Property.SortingLayerID:
                    target.sortingLayerID = _valueVar.GetValue(_sortingLayerIDValue);
                    break;

                case Property.SortingLayerName:
                    target.sortingLayerName = _valueVar.GetValue(_sortingLayerNameValue);
                    break;

                case Property.SortingOrder:
                    target.sortingOrder = _valueVar.GetValue(_sortingOrderValue);
                    break;

                // The as cast means any result that is not a Sprite clears the renderer's sprite.
                case Property.Sprite:
                    target.sprite = _valueVar.GetValue(_spriteValue) as Sprite;
                    break;

                case Property.LightProbeUsage:
                    target.lightProbeUsage = (LightProbeUsage)_valueVar.GetValue(_lightProbeUsageValue);
                    break;
            }
        }
    }
}
