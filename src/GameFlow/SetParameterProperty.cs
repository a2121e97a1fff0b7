/*
 * Adds to ParameterAction a serialized choice of which parameter property, Hidden, Label or
 * Visible, the action concerns; the class declares no other members.
 */
using UnityEngine;

namespace GameFlow {
    /// <summary>
    /// Sets a property of the specified @GameFlow{Parameter}.
    /// </summary>
    [AddComponentMenu("")]
    [Help("en", "Sets a property of the specified @GameFlow{Parameter}.")]
    [Help("es", "Modifica una propiedad del parámetro (@GameFlow{Parameter}) especificado.")]
    public class SetParameterProperty : ParameterAction {
        public enum Property {
            Hidden, Label, Visible
        }

        [SerializeField] private Property _property;
    }
}
