/*
 * Writes the number of items in the list picked by the inherited GetList into an output variable.
 * The counting sits in the static ExecuteWith, so other code can use it with any list and
 * variable.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace GameFlow
{
    [Help("es", "Devuelve el número de elementos en la @GameFlow{List} especificada.")]
    [Help("en", "Gets the number of items in the specified @GameFlow{List}.")]
    [AddComponentMenu("")]
    public class GetListCount : ListAction
    {
        [SerializeField]
        private Variable _output;

        public override void Execute ()
        {
            ExecuteWith(GetList(), _output);
        }

        /// <summary>
        /// Returns without writing when either argument is null; an empty list writes 0.
        /// </summary>
        public static void ExecuteWith (List list, Variable output)
        {
            if (list == null)
            {
                return;
            }

            if (output == null)
            {
                return;
            }

            output.SetValue(list.Count);
        }
    }
}
