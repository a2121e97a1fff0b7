/*
 * Positions along a Path. The path is turned into a polyline of world positions (Curved paths are
 * sampled on a Catmull-Rom curve through the points, subdivisions samples a segment), walked
 * from the first point (Forward) or from the last (Backward). Distances beyond the ends stop at
 * the end, or wrap around when the path is closed.
 */
using System.Collections.Generic;
using UnityEngine;

namespace GameFlow
{
    public static class PathUtils
    {
        public static Vector3 GetPositionAtDistance(Path path, float distance, Direction direction)
        {
            List<Vector3> line = GetPolyline(path, direction);
            if (line.Count == 0) return Vector3.zero;
            float length = GetLength(line);
            if (length <= 0f) return line[0];
            distance = path.closed ? Repeat(distance, length) : Mathf.Clamp(distance, 0f, length);
            for (int i = 1; i < line.Count; ++i)
            {
                float segment = Vector3.Distance(line[i - 1], line[i]);
                if (distance <= segment && segment > 0f)
                {
                    return line[i - 1] + (line[i] - line[i - 1]) * (distance / segment);
                }
                distance -= segment;
            }
            return line[line.Count - 1];
        }

        /// <summary>
        /// The position reached after time seconds when the whole path takes duration seconds.
        /// </summary>
        public static Vector3 GetPositionAtTime(Path path, float time, float duration, Direction direction)
        {
            float fraction = duration > 0f ? time / duration : 1f;
            return GetPositionAtDistance(path, GetLength(GetPolyline(path, direction)) * fraction, direction);
        }

        private static float Repeat(float t, float length)
        {
            return t - Mathf.Floor(t / length) * length;
        }

        private static float GetLength(List<Vector3> line)
        {
            float length = 0f;
            for (int i = 1; i < line.Count; ++i) length += Vector3.Distance(line[i - 1], line[i]);
            return length;
        }

        private static List<Vector3> GetPolyline(Path path, Direction direction)
        {
            var points = new List<Vector3>();
            for (int i = 0; i < path.pointCount; ++i)
            {
                Transform t = path.GetTransformAt(i);
                if (t != null) points.Add(t.position);
            }
            if (direction == Direction.Backward) points.Reverse();
            int n = points.Count;
            var line = new List<Vector3>();
            if (n == 0) return line;
            int segments = path.closed ? n : n - 1;
            line.Add(points[0]);
            for (int s = 0; s < segments; ++s)
            {
                Vector3 p1 = points[s], p2 = points[(s + 1) % n];
                if (path.pathType == PathType.Curved && path.subdivisions > 1)
                {
                    Vector3 p0 = path.closed || s > 0 ? points[(s - 1 + n) % n] : p1;
                    Vector3 p3 = path.closed || s + 2 < n ? points[(s + 2) % n] : p2;
                    for (int k = 1; k <= path.subdivisions; ++k)
                    {
                        line.Add(CatmullRom(p0, p1, p2, p3, (float)k / path.subdivisions));
                    }
                }
                else
                {
                    line.Add(p2);
                }
            }
            return line;
        }

        private static Vector3 CatmullRom(Vector3 p0, Vector3 p1, Vector3 p2, Vector3 p3, float t)
        {
            float t2 = t * t, t3 = t2 * t;
            return 0.5f * (2f * p1 + (p2 - p0) * t + (2f * p0 - 5f * p1 + 4f * p2 - p3) * t2
                + (3f * p1 - p0 - 3f * p2 + p3) * t3);
        }
    }
}
