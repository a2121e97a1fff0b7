/*
 * Copies the layer number of a GameObject into an output variable. The object comes from
 * _sourceVar.GetValue, with the inspector field _source as its argument. Execute writes nothing
 * when either the output or that object is null.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace GameFlow
{
    [Help("en", "Gets the layer of the specified @UnityManual{GameObject}.")]
    [Help("es", "Devuelve la capa del @UnityManual{GameObject} especificado.")]
    [AddComponentMenu("")]
    public class GetLayer : Action, IExecutableInEditor
    {
        [SerializeField]
        private new GameObject _source;
        [SerializeField]
        private Variable _sourceVar;
        [SerializeField]
        private Variable _output;

        public GameObject source
        {
            get { return _sourceVar.GetValue(_source) as GameObject; }
        }

        public Variable output
        {
            get { return _output; }
        }

        /// <summary>
        /// After a reset, the source defaults to the GameObject that carries this action.
        /// </summary>
        protected override void OnReset()
        {
            _source = gameObject;
        }

        public override void Execute ()
        {
            if (_output == null)
            {
                return;
            }

            var source = this.source;
            if (source == null)
            {
                return;
            }

            // The layer is stored as its plain integer index, so the Default layer gives 0.
            _output.SetLayerValue(source.layer);
        }
    }
}
