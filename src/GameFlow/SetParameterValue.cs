/*
 * Sets a parameter's value by delegating to SetVariableValue.Execute. It passes this action as the
 * value source, its GameObject as context and a format string from _formatVar or _format.
 */
using UnityEngine;

namespace GameFlow {
    /// <summary>
    /// Sets the value of the specified @GameFlow{Parameter}.
    /// </summary>
    [AddComponentMenu("")]
    [Help("en", "Sets the value of the specified @GameFlow{Parameter}.")]
    [Help("es", "Modifica el valor del @GameFlow{Parameter} especificado.")]
    public class SetParameterValue : ParameterAction {
        [SerializeField] string _format;
        [SerializeField] Variable _formatVar;

        public string format {
            get { return VariableExt.GetValue(_formatVar, _format); }
        }

        public override void Execute() {
            Execute(parameter, this, gameObject, format);
        }

        /// <summary>
        /// Static entry point; context defaults to null and format to an empty string when callers
        /// omit them.
        /// </summary>
        public static void Execute(Parameter parameter, ValueAction action, GameObject context = null, string format = "") {
            SetVariableValue.Execute(parameter, action, context, format);
        }
    }
}
