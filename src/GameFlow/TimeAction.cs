/*
 * Base of the actions that last a duration in seconds (read through its Variable). StartTimer
 * starts the timer with that duration, and the action is finished when the timer runs out.
 */
using UnityEngine;

namespace GameFlow
{
    public abstract class TimeAction : Action
    {
        [SerializeField]
        private float _duration = 1f;
        [SerializeField]
        private Variable _durationVar;

        private readonly Timer _timer = new Timer();

        public float duration
        {
            get { return _durationVar.GetValue(_duration); }
        }

        protected Timer timer
        {
            get { return _timer; }
        }

        protected void StartTimer()
        {
            _timer.duration = duration;
            _timer.Start();
        }

        public override bool Finished()
        {
            return _timer.finished;
        }
    }
}
