/*
 * Helpers for Transforms: the world direction of an Axis.
 */
using UnityEngine;

namespace GameFlow
{
    public static class TransformUtils
    {
        public static Vector3 GetAxisDirection(Axis axis)
        {
            switch (axis)
            {
                case Axis.X: return Vector3.right;
                case Axis.Z: return Vector3.forward;
                default: return Vector3.up;
            }
        }
    }
}
