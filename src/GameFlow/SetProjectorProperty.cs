/*
 * Writes one of eight settings of a Projector: aspect ratio, the clip planes, field of view,
 * ignored layers, material, the orthographic flag or orthographic size. Each Execute resolves the
 * projector through _targetVar with _target passed in and returns if none resolves. Otherwise a
 * switch on _property picks the serialized field that goes to _valueVar.GetValue and the projector
 * member that takes the result. Only the field for the chosen property is read.
 */
using UnityEngine;

namespace GameFlow
{
    [AddComponentMenu("")]
    [Help("en", "Sets a property of the specified @UnityManual{Projector}.")]
    [Help("es", "Modifica una propiedad del componente @UnityManual{Projector} especificado.")]
    public class SetProjectorProperty : Action, IExecutableInEditor
    {
        public enum Property
        {
            AspectRatio,
            FarClipPlane,
            FieldOfView,
            IgnoreLayers,
            Material,
            NearClipPlane,
            Orthographic,
            OrthographicSize
        }

        [SerializeField]
        private Projector _target = null;
        [SerializeField]
        private Variable _targetVar = null;
        [SerializeField]
        private Property _property = Property.AspectRatio;
        /// <summary>
        /// All the numeric defaults are zero, so choosing a float property without editing its
        /// field writes zero to the projector.
        /// </summary>
        [SerializeField]
        private float _aspectRatioValue = 0f;
        [SerializeField]
        private float _farClipPlaneValue = 0f;
        [SerializeField]
        private float _fieldOfViewValue = 0f;
        [SerializeField]
        private LayerMask _ignoreLayersValue = new LayerMask();
        [SerializeField]
        private Material _materialValue = null;
        [SerializeField]
        private float _nearClipPlaneValue = 0f;
        [SerializeField]
        private bool _orthographicValue = false;
        [SerializeField]
        private float _orthographicSizeValue = 0f;
        [SerializeField]
        private Variable _valueVar = null;

        protected override void OnReset()
        {
            // Reset looks for a Projector on the same GameObject and leaves _target null when none
            // is present.
            _target = gameObject.GetComponent<Projector>();
        }

        public override void Setup() { }

        public override void Execute()
        {
            Projector target = _targetVar.GetValueAsComponent(_target, typeof(Projector)) as Projector;

            if (target == null)
            {
                return;
            }

            switch (_property)
            {
                case Property.AspectRatio:
                    target.aspectRatio = _valueVar.GetValue(_aspectRatioValue);
                    break;
                case Property.FarClipPlane:
                    target.farClipPlane = _valueVar.GetValue(_farClipPlaneValue);
                    break;
                case Property.FieldOfView:
                    target.fieldOfView = _valueVar.GetValue(_fieldOfViewValue);
                    break;
                case Property.IgnoreLayers:
                    // Layers travel as the mask's int bit value, and the int result is assigned to
                    // ignoreLayers.
                    target.ignoreLayers = _valueVar.GetValue((int) _ignoreLayersValue);
                    break;
                case Property.Material:
                    // The result of GetValue goes through as Material, so anything that is not a
                    // Material assigns null and clears the projector's material.
                    target.material = _valueVar.GetValue(_materialValue) as Material;
                    break;
                case Property.NearClipPlane:
                    target.nearClipPlane = _valueVar.GetValue(_nearClipPlaneValue);
                    break;
                case Property.Orthographic:
                    target.orthographic = _valueVar.GetValue(_orthographicValue);
                    break;
                case Property.OrthographicSize:
                    target.orthographicSize = _valueVar.GetValue(_orthographicSizeValue);
                    break;
            }
        }
    }
}
