/*
 * Base of the components that live inside a container (a program, group, state...): it keeps
 * the container and whether the block is enabled in the editor.
 */
using UnityEngine;

namespace GameFlow
{
    public abstract class Block : MonoBehaviour
    {
        [SerializeField]
        private Object _container;
        [SerializeField]
        private bool _enabledInEditor = true;

        public Object container
        {
            get { return _container; }
            set { _container = value; }
        }

        public bool enabledInEditor
        {
            get { return _enabledInEditor; }
            set { _enabledInEditor = value; }
        }
    }
}
