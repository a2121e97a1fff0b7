/*
 * Reparents a GameObject under another, or detaches it to the scene root when the parent resolves
 * to null. Both objects come from variables or inline fields on each Execute, and a null target
 * leaves everything unchanged.
 */
using System;
using UnityEngine;

namespace GameFlow {
    /// <summary>
    /// Assigns a new parent to the specified object.
    /// </summary>
    [AddComponentMenu("")]
    [Help("en", "Assigns a new parent to the specified object.")]
    [Help("es", "Asigna un nuevo objeto padre al objeto especificado.")]
    public class SetParent : Action, IExecutableInEditor {
        [SerializeField] GameObject _target;
        [SerializeField] Variable _targetVar;

        [SerializeField] GameObject _parent;
        [SerializeField] Variable _parentVar;

        public GameObject target {
            get { return VariableExt.GetValue(_targetVar, _target) as GameObject; }
        }

        public GameObject parent {
            get { return VariableExt.GetValue(_parentVar, _parent) as GameObject; }
        }

        public override void Execute() {
            Execute(target, parent);
        }

        public static void Execute(GameObject target, GameObject parent) {
            if (target != null) {
                // Assigning Transform.parent keeps the object's world position and rotation.
                target.GetComponent<Transform>().parent = (parent == null) ? null : parent.GetComponent<Transform>();
            }
        }
    }
}
