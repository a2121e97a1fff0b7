/*
 * Writes a random 3D position to the output Variable, with the Space enum choosing how it is
 * drawn. The options are a box between min and max in world coordinates, the same box oriented by
 * a Transform, or a point inside or on a sphere around a center. The bounds, center and radius are
 * read through their Variables via the properties below, and the Transform is resolved only in the
 * Local case.
 */
using System;
using UnityEngine;

namespace GameFlow
{
	[AddComponentMenu("")]
	[Help("en", "Gets a random 3D position in the specified space.")]
	[Help("es", "Devuelve una posición 3D aleatoria en el espacio indicado.")]
	public class GetRandomPosition : Action, IExecutableInEditor
	{
		/// <summary>
		/// This nested enum hides UnityEngine.Space inside this class.
		/// </summary>
		public enum Space
		{
			Local,
			World,
			Sphere,
			SphereSurface
		}

		[SerializeField]
		private Transform _transform;

		[SerializeField]
		private Variable _transformVar;

		[SerializeField]
		private Space _space = Space.World;

		[SerializeField]
		private Vector3 _min = Vector3.zero;

		[SerializeField]
		private Variable _minVar;

		[SerializeField]
		private Vector3 _max = new Vector3(1.0f, 1.0f, 1.0f);

		[SerializeField]
		private Variable _maxVar;

		[SerializeField]
		private Vector3 _center = Vector3.zero;

		[SerializeField]
		private Variable _centerVar;

		[SerializeField]
		private float _radius = 1.0f;

		[SerializeField]
		private Variable _radiusVar;

		[SerializeField]
		private Variable _output;

		public Vector3 min {
			get {
				return _minVar.GetValue(_min);
			}
		}

		public Vector3 max {
			get {
				return _maxVar.GetValue(_max);
			}
		}

		public Vector3 center {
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
					var local = RandomUtils.GetRandomVector3(min, max);
					var localTransform = _transformVar.GetValueAsComponent(_transform, typeof(Transform)) as Transform;

					if(localTransform != null) {
						// TransformDirection applies only the transform's rotation, not its scale.
						// The box is therefore rotated and moved to the transform's position but
						// keeps its size. Without a transform, the raw box value is written.
						local = localTransform.position + localTransform.TransformDirection(local);
					}

					_output.SetValue(local);
					break;
				case Space.World:
					var world = RandomUtils.GetRandomVector3(min, max);
					_output.SetValue(world);
					break;
				case Space.Sphere:
					// insideUnitSphere scaled by radius gives a point no farther than radius from
					// the center. On the next case, onUnitSphere gives a point exactly that far.
					var sphere = center + UnityEngine.Random.insideUnitSphere * radius;
					_output.SetValue(sphere);
					break;
				case Space.SphereSurface:
					var sphereSurface = center + UnityEngine.Random.onUnitSphere * radius;
					_output.SetValue(sphereSurface);
					break;
			}
		}
	}
}
