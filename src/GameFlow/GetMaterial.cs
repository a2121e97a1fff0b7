/*
 * Reads the shared material of a Renderer into an output variable. The source property gets the
 * renderer from _sourceVar.GetValueAsComponent, and the static Execute overload does the lookup so
 * other code can call it directly.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace GameFlow
{
    [Help("es", "Devuelve el primer material del objeto especificado.")]
    [Help("en", "Gets the first material of the specified object.")]
    [AddComponentMenu("")]
    public class GetMaterial : Action, IExecutableInEditor
    {
        [SerializeField]
        private Renderer _source;
        [SerializeField]
        private Variable _sourceVar;
        [SerializeField]
        private Variable _output;

        public Renderer source
        {
            get { return _sourceVar.GetValueAsComponent(_source, typeof(Renderer)) as Renderer; }
        }

        protected override void OnReset ()
        {
            _source = gameObject.GetComponent<Renderer>();
        }

        public override void Execute ()
        {
            if (_output == null)
            {
                return;
            }

            _output.SetValue(Execute(source));
        }

        /// <summary>
        /// Returns null for a null renderer, so the instance Execute still calls SetValue, passing
        /// null.
        /// </summary>
        public static Material Execute (Renderer renderer)
        {
            if (renderer == null)
            {
                return null;
            }

            // sharedMaterial is read rather than material, so reading never makes Unity create a
            // per-renderer copy.
            return renderer.sharedMaterial;
        }
    }
}
