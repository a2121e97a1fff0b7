/*
 * Reads the list picked by the inherited GetList and passes it to GetItemFromList.ExecuteWith with
 * the index of its final entry and the output variable.
 */
using UnityEngine;
using UnityEngine.UI;

namespace GameFlow
{
    [Help("en", "Gets the last item of the specified @GameFlow{List}.")]
    [Help("es", "Devuelve el último elemento de la @GameFlow{List} especificada.")]
    [AddComponentMenu("")]
    public class GetLastItemFromList : ListAction
    {
        [SerializeField]
        private Variable _output;

        public override void Execute ()
        {
            var list = GetList();
            if (list != null)
            {
                // The index is Count - 1: a list of five items gives 4, and an empty list gives
                // -1.
                GetItemFromList.ExecuteWith(list, list.Count - 1, _output);
            }
        }
    }
}
