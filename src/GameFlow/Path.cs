/*
 * A path through a list of point Transforms, joined with straight segments (Linear) or a smooth
 * curve (Curved, each segment cut in subdivisions pieces). When closed, the last point joins back
 * to the first. The color is how the editor draws it.
 */
using System.Collections.Generic;
using UnityEngine;

namespace GameFlow
{
    [AddComponentMenu("")]
    public class Path : MonoBehaviour
    {
        [SerializeField]
        private List<Transform> _points = new List<Transform>();
        [SerializeField]
        private PathType _pathType = PathType.Linear;
        [SerializeField]
        private int _subdivisions = 8;
        [SerializeField]
        private bool _closed;
        [SerializeField]
        private Color _color = Color.white;

        public PathType pathType { get { return _pathType; } set { _pathType = value; } }
        public int subdivisions { get { return _subdivisions; } set { _subdivisions = value; } }
        public bool closed { get { return _closed; } set { _closed = value; } }
        public Color color { get { return _color; } set { _color = value; } }

        public int pointCount { get { return _points.Count; } }

        /// <summary>
        /// The point Transform at index, or null when index is out of range.
        /// </summary>
        public Transform GetTransformAt(int index)
        {
            return index >= 0 && index < _points.Count ? _points[index] : null;
        }
    }
}
