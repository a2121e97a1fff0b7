/*
 * Writes the tag of a GameObject into a GameFlow variable. The source property resolves the object
 * through _sourceVar, and OnReset defaults _source to the action's own GameObject.
 */
using UnityEngine;

namespace GameFlow
{
    [Help("es", "Devuelve el tag del @UnityManual{GameObject} especificado.")]
    [Help("en", "Gets the tag of the specified @UnityManual{GameObject}.")]
    [AddComponentMenu("")]

    public class GetTag : Action, IExecutableInEditor
    {
        [SerializeField]
        private GameObject _source = null;

        [SerializeField]
        private Variable _sourceVar = null;

        [SerializeField]
        private Variable _output = null;

        public GameObject source
        {
            // The 'as' cast yields null for any value that is not a GameObject.
            get { return _sourceVar.GetValue(_source) as GameObject; }
        }

        public Variable output
        {
            get { return _output; }
        }

        protected override void OnReset()
        {
            // Reseteamos el origen con el objeto actual
            _source = gameObject;
        }

        public override void Execute()
        {
            // The output is checked first, so the source is not resolved at all when there is
            // nowhere to write.
            if (_output == null)
                return;

            GameObject inst = source;
            if (inst == null)
                return;

            // An object with no tag set still yields a string, because Unity reports "Untagged".
            _output.SetTagValue(inst.tag);
        }
    }
}
