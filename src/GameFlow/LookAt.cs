/*
 * Turns a transform to face a point or another transform, either at once or over time. FirstStep
 * resolves the object and the look point and then picks a mode. Timed modes record the start
 * rotation and start the inherited timer. Step then re-reads the look point and slerps from the
 * start rotation toward it by the eased elapsed fraction. Finished ends the action when the timer
 * runs out or when either transform cannot be resolved.
 */
using UnityEngine;

#pragma warning disable 162

namespace GameFlow
{
    /// \cond GAMEFLOW_ACTIONS

    [AddComponentMenu("")]
    [Help("en", "Sets the rotation of the specified object so it looks at the given target.")]
    [Help("es", "Ajusta la rotacion del objeto especificado para que mire hacia un objetivo dado.")]
    public class LookAt : TimeAction, IExecutableInEditor
    {
		public enum TargetType {
			Vector3,
			Transform
		}

        /// <summary>
        /// Instant shares the Duration path and snaps only when the duration is zero. Velocity
        /// works out the duration from the angle to turn.
        /// </summary>
        public enum Mode
        {
            Instant,
            Duration,
            Velocity
        }
		[SerializeField]
		private TargetType _lookTargetType = TargetType.Transform;

        [SerializeField]
        private Mode _mode = Mode.Duration;
        [SerializeField]
        private EasingType _easingType;

		[SerializeField]
        private Transform _target;
        [SerializeField]
        private Variable _targetVar;

        /// <summary>
        /// Turn speed in degrees per second, used only by Velocity mode.
        /// </summary>
        [SerializeField]
        private float _speed = 90f;
        [SerializeField]
        private Variable _speedVar;

        [SerializeField]
        private Transform _lookTarget;
		[SerializeField]
		private Vector3 _lookTargetPosition;
        [SerializeField]
        private Variable _lookTargetVar;

		/// <summary>
		/// State set in FirstStep and read by Step: the transform being turned, its rotation at the
		/// start, and the current look target.
		/// </summary>
		private Transform _transform;
        private Quaternion _startRotation;
		private Transform _lookTransform;
		private Vector3 _lookPosition;
		/// <summary>
		/// Set when the action must end early or after an instant turn; Finished combines it with
		/// the timer state using OR.
		/// </summary>
		private bool _finished;

        protected EasingType easingType {
            get { return _easingType; }
            set { _easingType = value; }
        }

        public float velocity {
            get { return _speedVar.GetValue(_speed); }
        }
        
        protected override void OnReset()
        {
            base.OnReset();

            _target = this.gameObject.GetComponent<Transform>();
        }

        public override void FirstStep()
        {
            _finished = false;
            _transform = _targetVar.GetValueAsComponent(_target, typeof(Transform)) as Transform;
            if (_transform == null) {
                _finished = true;
                return;
            }

			switch (_lookTargetType) {
				case TargetType.Vector3:
					_lookPosition = _lookTargetVar.GetValue (_lookTargetPosition);
					break;

				case TargetType.Transform:
					_lookTransform = _lookTargetVar.GetValueAsComponent(_lookTarget, typeof(Transform)) as Transform;
					if (_lookTransform == null) {
						_finished = true;
						return;
					}
					_lookPosition = _lookTransform.position;
					break;
			}
            
            // Outside play mode the turn is applied at once and the action ends, without starting
            // the timer.
            if (!Application.isPlaying) {
                LookAt.Execute(_transform, _lookPosition);

                _finished = true;
                return;
            }

            switch (_mode) {
                case Mode.Instant:
                case Mode.Duration: {
                    // A zero duration snaps straight to the target instead of interpolating.
                    if (duration == 0f) {
                        LookAt.Execute(_transform, _lookPosition);

                        _finished = true;
                        return;
                    }

                    // The fixed endpoint that Step interpolates from.
                    _startRotation = _transform.rotation;
                        
                    StartTimer();
                    // Step runs once right away, so the first frame already applies the eased
                    // fraction.
                    Step();
                    break;
                }

                case Mode.Velocity:
                    _startRotation = _transform.rotation;
                    Quaternion goalRotation = Quaternion.LookRotation(_lookPosition - _transform.position);
                    float angle = Quaternion.Angle(_startRotation, goalRotation);

                    StartTimer();
                    // Set after StartTimer so it overrides the configured duration: angle divided
                    // by speed, e.g. a 90-degree turn at 90 degrees per second takes 1 second, and
                    // at 45 it takes 2.
                    this.timer.duration = angle / this.velocity;
                    Step();
                    break;
            }
        }

        public override void Step()
        {
			if (_transform == null) {
				_finished = true;
				return;
			}

			// The look point is read again each step so a moving target is followed; losing the
			// target ends the action.
			switch (_lookTargetType) {
				case TargetType.Vector3:
					_lookPosition = _lookTargetVar.GetValue (_lookTargetPosition);
					break;

				case TargetType.Transform:
					_lookTransform = _lookTargetVar.GetValueAsComponent(_lookTarget, typeof(Transform)) as Transform;
					if (_lookTransform == null) {
						_finished = true;
						return;
					}
					_lookPosition = _lookTransform.position;
					break;
			}

            // The elapsed fraction of the timer is eased and then used as the slerp factor.
            var t = MathUtils.EaseDelta(timer.elapsedTimeDelta, easingType);
            Execute(_transform, _lookPosition, t);
        }

        public override bool Finished()
        {
            return _finished || base.Finished();
        }

        /// <summary>
        /// Hides the inherited Execute. It slerps from the stored start rotation, not the current
        /// one, so dt is the fraction of the whole turn. It is skipped when the positions coincide
        /// because LookRotation needs a nonzero direction.
        /// </summary>
        new private void Execute(Transform transform, Vector3 position, float dt)
        {
            if (transform != null && transform.position != position) {
                Quaternion goalRotation = Quaternion.LookRotation(position - transform.position);
                transform.rotation = Quaternion.Slerp(_startRotation, goalRotation, dt);
            }
        }

        /// <summary>
        /// Turns at once through Transform.LookAt; the same-position check avoids a zero direction.
        /// </summary>
        public static void Execute(Transform transform, Vector3 position)
        {
            if (transform != null && transform.position != position) {
                transform.LookAt(position);
            }
        }

        /// <summary>
        /// A null look target leaves the transform unchanged.
        /// </summary>
        public static void Execute(Transform transform, Transform lookTarget)
        {
            if (lookTarget == null) {
                return;
            }

            Execute(transform, lookTarget.position);
        }
    }

    /// \endcond
}
