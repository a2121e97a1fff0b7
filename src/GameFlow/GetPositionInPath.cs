/*
 * Writes a world position on a Path into an output Variable, using one of three references: a
 * point index, a distance along the path, or a time within a duration. Each input is read through
 * its paired Variable in the properties below, and the selected reference decides which of them
 * Execute consults. Distance and time lookups go to PathUtils together with the direction, while a
 * point index is resolved by the path itself.
 */
using System;
using UnityEngine;

namespace GameFlow
{
	[AddComponentMenu("")]
	[Help("en", "Gets a position in the specified @GameFlow{Path} component.")]
	[Help("es", "Obtiene una posición del componente @GameFlow{Path} especificado.")]
	public class GetPositionInPath : Action, IExecutableInEditor
	{
		public enum Reference
		{
			Point,
			Distance,
			Time
		}

		[SerializeField]
		private Path _path;

		[SerializeField]
		private Variable _pathVar;

		[SerializeField]
		private Reference _reference;

		[SerializeField]
		private int _point;
 
		[SerializeField]
		private Variable _pointVar;

		[SerializeField]
		private float _distance;

		[SerializeField]
		private Variable _distanceVar;

		[SerializeField]
		private float _time;

		[SerializeField]
		private Variable _timeVar;

		/// <summary>
		/// Only the Time reference uses this value, and it defaults to 1.
		/// </summary>
		[SerializeField]
		private float _duration = 1.0f;

		[SerializeField]
		private Variable _durationVar;

		[SerializeField]
		private Direction _direction;

		[SerializeField]
		private Variable _directionVar;

		[SerializeField]
		private Variable _output;

		public Path path {
			get {
				return _pathVar.GetValueAsComponent(_path, typeof(Path)) as Path;
			}
		}

		protected Reference reference {
			get {
				return _reference;
			}
		}

		protected int point {
			get {
				return _pointVar.GetValue(_point);
			}
		}

		protected float distance {
			get {
				return _distanceVar.GetValue(_distance);
			}
		}

		protected float time {
			get {
				return _timeVar.GetValue(_time);
			}
		}

		protected float duration {
			get {
				return _durationVar.GetValue(_duration);
			}
		}

		protected Direction direction {
			get {
				return (Direction)_directionVar.GetValue(_direction);
			}
		}

		protected override void OnReset()
		{
			// Seeds the inline path with a Path on the same GameObject, if one exists.
			_path = gameObject.GetComponent<Path>();
		}

		public override void Execute()
		{
			if(_output == null) {
				return;
			}

			var path = this.path;

			if(path == null) {
				return;
			}

			switch(_reference) {
				case Reference.Point:
					// If GetTransformAt returns null for this index, the output is left untouched.
					var point = path.GetTransformAt(this.point);

					if(point != null) {
						_output.SetValue(point.position);
					}

					break;
				case Reference.Distance:
					_output.SetValue(PathUtils.GetPositionAtDistance(path, distance, direction));
					break;
				case Reference.Time:
					_output.SetValue(PathUtils.GetPositionAtTime(path, time, duration, direction));
					break;
			}
		}
	}
}
