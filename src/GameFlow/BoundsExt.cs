/*
 * Bounds helpers: the sum of two bounds, center plus center and size plus size.
 */
using UnityEngine;

namespace GameFlow
{
    public static class BoundsExt
    {
        public static Bounds Add(this Bounds b, Bounds other)
        {
            return new Bounds(b.center + other.center, b.size + other.size);
        }
    }
}
