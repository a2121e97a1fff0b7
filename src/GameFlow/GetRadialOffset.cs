/*
 * Computes a point on a circle of the given radius around a center Transform and writes it to the
 * output Variable. The point sits at the given angle in degrees, on the plane perpendicular to the
 * chosen axis. Center, radius, axis, angle and space are each read through their Variables via the
 * properties below.
 */
using System;
using UnityEngine;

namespace GameFlow
{
	[AddComponentMenu("")]
	[Help("es", "Devuelve una posición relativa en un círculo centrado en el objeto especificado.")]
	[Help("en", "Gets an offset in a circle centered on the specified object.")]
	public class GetRadialOffset : Action, IExecutableInEditor
	{
		[SerializeField]
		private Transform _center;

		[SerializeField]
		private Variable _centerVar;

		[SerializeField]
		private float _radius;

		[SerializeField]
		private Variable _radiusVar;

		/// <summary>
		/// Defaults to Y, which places the circle on the XZ plane.
		/// </summary>
		[SerializeField]
		private Axis _axis = Axis.Y;

		[SerializeField]
		private Variable _axisVar;

		[SerializeField]
		private float _angle;

		[SerializeField]
		private Variable _angleVar;

		[SerializeField]
		private Space _space;

		[SerializeField]
		private Variable _spaceVar;

		[SerializeField]
		private Variable _output;

		public Transform center {
			get {
				return _centerVar.GetValueAsComponent(_center, typeof(Transform)) as Transform;
			}
		}

		public float radius {
			get {
				return _radiusVar.GetValue(_radius);
			}
		}

		public Axis axis {
			get {
				return (Axis)_axisVar.GetValue(_axis);
			}
		}

		public float angle {
			get {
				return _angleVar.GetValue(_angle);
			}
		}

		public Space space {
			get {
				return (Space)_spaceVar.GetValue(_space);
			}
		}

		protected override void OnReset()
		{
			_center = gameObject.GetComponent<Transform>();
		}

		public override void Execute()
		{
			if(_output == null) {
				return;
			}

			var center = this.center;

			if(center == null) {
				return;
			}

			var radius = this.radius;
			var offset = Vector3.zero;

			// The angle is converted to radians first. With angle 90 and radius 2, sin is 2 and
			// cos is 0, so around Y the offset is (2, 0, 0). Angle 0 gives (0, 0, 2).
			float sin = Mathf.Sin(angle * Mathf.Deg2Rad) * radius;
			float cos = Mathf.Cos(angle * Mathf.Deg2Rad) * radius;

			switch(axis) {
				case Axis.X:
					offset = new Vector3(0, cos, -sin);
					break;
				case Axis.Y:
					offset = new Vector3(sin, 0, cos);
					break;
				case Axis.Z:
					offset = new Vector3(sin, cos, 0);
					break;
			}

			// In Self space, the offset is taken in the center's local space by TransformPoint;
			// otherwise the center's world position is added to it.
			if(space == Space.Self) {
				offset = center.TransformPoint(offset);
			}
			else {
				offset += this.center.position;
			}

			_output.SetValue(offset);
		}
	}
}
