/*
 * Changes one of the engine's global physics settings (bounce threshold, gravity vector or default
 * solver iteration count), so the action has no target object. One _valueVar serves all three
 * cases, and the switch decides which typed serialized field is handed to GetValue with it.
 */
using UnityEngine;

namespace GameFlow
{
    [Help("en", "Sets a property of the global Physics Settings.")]
    [AddComponentMenu("")]
    [Help("es", "Modifica una propiedad de los ajustes globales de Física.")]
    public class SetPhysicsProperty : Action, IExecutableInEditor
    {
        public enum Property
        {
            BounceThreshold,
            Gravity,
            DefaultSolverIterations
        }

        [SerializeField] private float _floatValue = 0f;
        [SerializeField] private int _intValue = 0;

        [SerializeField] private Property _property = Property.Gravity;
        /// <summary>
        /// Preset to a downward pull of 9.81 on Y, so choosing Gravity without editing this field
        /// applies that vector.
        /// </summary>
        [SerializeField] private Vector3 _vector3Value = new Vector3(0f, -9.81f, 0f);

        [SerializeField] private Variable _valueVar = null;

        public override void Execute()
        {
            switch (_property)
            {
                case Property.BounceThreshold:
                    Physics.bounceThreshold = _valueVar.GetValue(_floatValue);
                    break;
                case Property.Gravity:
                    Physics.gravity = _valueVar.GetValue(_vector3Value);
                    break;
                case Property.DefaultSolverIterations:
                    Physics.defaultSolverIterations = _valueVar.GetValue(_intValue);
                    break;
            }
        }
    }
}
