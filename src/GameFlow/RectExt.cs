/*
 * Rect helpers: the empty rect at the origin, and the sum of two rects field by field.
 */
using UnityEngine;

namespace GameFlow
{
    public static class RectExt
    {
        public static Rect zero { get { return new Rect(0, 0, 0, 0); } }

        public static Rect Add(this Rect r, Rect other)
        {
            return new Rect(r.x + other.x, r.y + other.y, r.width + other.width, r.height + other.height);
        }
    }
}
