/*
 * GameObject helpers for actions: the parent as a GameObject, parenting by GameObject, and hiding
 * in the inspector the blocks (actions, conditions...) that a GameObject and its children hold,
 * as the blocks of a program are shown inside it and not as components of their own.
 */
using UnityEngine;

namespace GameFlow
{
    public static class GameObjectExt
    {
        public static GameObject GetParent(this GameObject go)
        {
            Transform parent = go.transform.parent;
            return parent == null ? null : parent.gameObject;
        }

        public static void SetParent(this GameObject go, GameObject parent)
        {
            go.transform.SetParent(parent == null ? null : parent.transform);
        }

        public static void HideComponents(this GameObject go)
        {
            foreach (Block block in go.GetComponentsInChildren<Block>())
            {
                block.hideFlags |= HideFlags.HideInInspector;
            }
        }
    }
}
