/*
 * Reads the mesh of a MeshFilter into an output variable. Execute gets the filter from
 * _sourceVar.GetValueAsComponent, with the _source field as its argument, and returns without
 * writing if none results. _property chooses between the instance mesh and the shared mesh. Setup
 * is empty.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace GameFlow
{
    [Help("en", "Gets a property of the specified @UnityManual{MeshFilter} component.")]
    [Help("es", "Lee una propiedad del componente @UnityManual{MeshFilter} especificado.")]
    [AddComponentMenu("")]
    public class GetMeshFilterProperty : Action, IExecutableInEditor
    {
        // Nested types
        public enum Property
        {
            /// <summary>
            /// Unity stores this selection as an integer, so keep Mesh first and SharedMesh second
            /// and only append new members.
            /// </summary>
            Mesh,
            SharedMesh
        }

        // Properties
        [SerializeField]
        private new MeshFilter _source;
        [SerializeField]
        private Variable _sourceVar;
        [SerializeField]
        private Property _property;
        [SerializeField]
        private Variable _output;

        /// <summary>
        /// After a reset, the default source is the MeshFilter on the same GameObject, or null if
        /// it has none.
        /// </summary>
        protected override void OnReset ()
        {
            _source = gameObject.GetComponent<MeshFilter>();
        }

        public override void Setup ()
        {
        }

        public override void Execute ()
        {
            var source = _sourceVar.GetValueAsComponent(_source, typeof(MeshFilter)) as MeshFilter;
            if (source == null)
            {
                return;
            }

            switch (_property)
            {
                case Property.Mesh:
                    // Reading mesh makes Unity give this filter its own mesh instance if it still
                    // shares one, whereas SharedMesh returns the asset without copying.
                    _output.SetValue(source.mesh);
                    break;

                case Property.SharedMesh:
                    _output.SetValue(source.sharedMesh);
                    break;
            }
        }
    }
}
