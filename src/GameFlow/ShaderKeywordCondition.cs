/*
 * Tests whether a shader keyword is enabled, either globally through Shader.IsKeywordEnabled or on
 * one Material resolved through its Variable. The scope picks the source, and the comparison picks
 * the plain or negated result.
 */
using UnityEngine;

namespace GameFlow
{
    [AddComponentMenu("")]
    [Help("en", "Evaluates whether the specified Shader keyword is enabled.")]
    [Help("es", "Evalúa si la palabra clave de Shader especificada está habilitada.")]
    public class ShaderKeywordCondition : Condition
    {
        [SerializeField] private string _keyword;
        [SerializeField] private Variable _keywordVar;
        [SerializeField] private Comparison _comparison;
        [SerializeField] private Scope _scope;
        [SerializeField] private Material _material;
        [SerializeField] private Variable _materialVar;

        public enum Comparison
        {
            IsEnabled,
            IsNotEnabled
        }

        public enum Scope
        {
            Global,
            Material
        }

        public override bool Evaluate()
        {
            string keyword = _keywordVar.GetValue(_keyword);
            // A null or empty keyword returns false before the scope is considered, so
            // IsNotEnabled is false too.
            if (keyword == null || keyword.Length == 0) return false;

            switch (_scope)
            {
                case Scope.Global:
                    switch (_comparison)
                    {
                        case Comparison.IsEnabled:
                            // The global check sees only keywords set globally, not those enabled
                            // on individual materials.
                            return Shader.IsKeywordEnabled(keyword);
                        case Comparison.IsNotEnabled:
                            return !Shader.IsKeywordEnabled(keyword);
                    }
                    break;
                case Scope.Material:
                    Material material = _materialVar.GetValue(_material) as Material;
                    // The material is resolved only in this scope, and when it cannot be resolved
                    // both comparisons give false.
                    if (material == null) return false;
                    switch (_comparison)
                    {
                        case Comparison.IsEnabled:
                            return material.IsKeywordEnabled(keyword);
                        case Comparison.IsNotEnabled:
                            return !material.IsKeywordEnabled(keyword);
                    }
                    break;
            }
            // Reached when the scope or comparison matches no case; the break statements lead
            // here.
            return default(bool);
        }
    }
}
