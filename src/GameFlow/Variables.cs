/*
 * Finds variables by id, among all active ones or on one GameObject (with its hierarchy).
 */
using UnityEngine;

namespace GameFlow
{
    /// <summary>
    /// Both overloads pass a candidate array to Find, which returns the first Variable whose id
    /// matches exactly, or null when none does.
    /// </summary>
    public static class Variables
    {
        public static Variable GetVariableById(string id)
        {
            return Find(id, Object.FindObjectsOfType<Variable>());
        }

        public static Variable GetVariableById(string id, GameObject source, bool hierarchy)
        {
            if (source == null)
            {
                // A missing source gives null instead of throwing.
                return null;
            }
            // With hierarchy, GetComponentsInChildren also covers the source GameObject itself.
            return Find(id, hierarchy ? source.GetComponentsInChildren<Variable>() : source.GetComponents<Variable>());
        }

        private static Variable Find(string id, Variable[] variables)
        {
            foreach (Variable v in variables)
            {
                // The == comparison is case-sensitive, and if two variables share an id, the first
                // in array order wins.
                if (v.id == id) return v;
            }
            return null;
        }
    }
}
