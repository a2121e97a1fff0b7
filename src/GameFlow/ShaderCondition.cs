/*
 * Reports whether a Shader resolved through its Variable can run on the current graphics hardware,
 * or the opposite, using Shader.isSupported.
 */
using UnityEngine;

namespace GameFlow
{
    [AddComponentMenu("")]
    [Help("en", "Evaluates whether the specified Shader is supported.")]
    [Help("es", "Evalúa si el Shader especificado está soportado.")]
    public class ShaderCondition : Condition
    {
        [SerializeField] private Shader _shader;
        [SerializeField] private Variable _shaderVar;
        [SerializeField] private Comparison _comparison;

        public enum Comparison
        {
            IsSupported,
            IsNotSupported
        }

        public override bool Evaluate()
        {
            Shader shader = _shaderVar.GetValue(_shader) as Shader;
            // An unresolved shader gives false for both comparisons, so IsNotSupported is not
            // simply the inverse of IsSupported.
            if (shader == null) return false;
            switch (_comparison)
            {
                case Comparison.IsSupported:
                    return shader.isSupported;
                case Comparison.IsNotSupported:
                    return !shader.isSupported;
            }
            return default(bool);
        }
    }
}
