/*
 * Measures game time (Time.time) from the moment it is started over a duration in seconds, and
 * gives the elapsed fraction of that duration, from 0 to 1.
 */
using UnityEngine;

namespace GameFlow
{
    public class Timer
    {
        private float _startTime;

        public float duration { get; set; }

        public float elapsedTime
        {
            get { return Time.time - _startTime; }
        }

        /// <summary>
        /// The elapsed fraction of the duration, clamped to 0..1; a duration of zero or less is
        /// already complete.
        /// </summary>
        public float elapsedTimeDelta
        {
            get { return duration <= 0f ? 1f : Mathf.Clamp01(elapsedTime / duration); }
        }

        public bool finished
        {
            get { return elapsedTime >= duration; }
        }

        public void Start()
        {
            _startTime = Time.time;
        }
    }
}
