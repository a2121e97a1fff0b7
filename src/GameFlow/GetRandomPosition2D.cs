/*
 * Writes a random 2D position to the output Variable. It draws from a box between min and max,
 * from that box rotated by a Transform and moved to its position, or from inside a circle around a
 * center. Inputs are read through their Variables, and the Transform is resolved only for Local.
 */
using System;
using UnityEngine;

namespace GameFlow
{
	[AddComponentMenu("")]
	[Help("en", "Gets a random 2D position in the specified space.")]
	[Help("es", "Devuelve una posición 2D aleatoria en el espacio indicado.")]
	public class GetRandomPosition2D : Action, IExecutableInEditor
	{
		public enum Space
		{
			Local,
			World,
			Circle
		}

		[SerializeField]
		private Transform _transform;

		[SerializeField]
		private Variable _transformVar;

		[SerializeField]
		private Space _space = Space.World;

		[SerializeField]
		private Vector2 _min = Vector2.zero;
		
		[SerializeField]
		private Variable _minVar;

		[SerializeField]
		private Vector2 _max = new Vector2(1.0f, 1.0f);
		
		[SerializeField]
		private Variable _maxVar;

		[SerializeField]
		private Vector2 _center = Vector2.zero;
		
		[SerializeField]
		private Variable _centerVar;

		[SerializeField]
		private float _radius = 1.0f;
		
		[SerializeField]
		private Variable _radiusVar;

		[SerializeField]
		private Variable _output;

		public Vector2 min {
			get {
				return _minVar.GetValue(_min);
			}
		}

		public Vector2 max {
			get {
				return _maxVar.GetValue(_max);
			}
		}

		public Vector2 center {
			get {
				return _centerVar.GetValue(_center);
			}
		}

		public float radius {
			get {
				return _radiusVar.GetValue(_radius);
			}
		}

		public override void Execute()
		{
			if(_output == null) {
				return;
			}

			switch(_space) {
				case Space.Local:
					var local = RandomUtils.GetRandomVector2(min, max);
					var localTransform = _transformVar.GetValueAsComponent(_transform, typeof(Transform)) as Transform;

					if(localTransform != null) {
						// The 2D offset is widened to a Vector3 with z 0, and the Vector3 sum is
						// narrowed back to Vector2, dropping z. For example, a transform at (5, 3,
						// 0) rotated 90 degrees about Z turns offset (1, 0) into (5, 4).
						local = localTransform.position + localTransform.TransformDirection(local);
					}

					_output.SetValue(local);
					break;
				case Space.World:
					var world = RandomUtils.GetRandomVector2(min, max);
					_output.SetValue(world);
					break;
				case Space.Circle:
					// With radius 1 and center (2, 2), the point lies within one unit of (2, 2).
					var circle = center + UnityEngine.Random.insideUnitCircle * radius;
					_output.SetValue(circle);
					break;
			}
		}
	}
}
