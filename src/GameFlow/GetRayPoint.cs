/*
 * Writes the point at a given distance along a Ray, obtained through a Variable, to the output
 * Variable.
 */
using System;
using UnityEngine;

namespace GameFlow
{
	[AddComponentMenu("")]
	[Help("en", "Returns the position of the point at the given distance along the specified @GameFlow{Ray}.")]
	[Help("es", "Devuelve la posición del punto situado a la distancia dada a lo largo del rayo (@GameFlow{Ray}) especificado.")]
	public class GetRayPoint : Action, IExecutableInEditor
	{
		[SerializeField]
		private Ray _ray;

		[SerializeField]
		private Variable _rayVar;

		[SerializeField]
		private float _distance = 10.0f;

		[SerializeField]
		private Variable _distanceVar;

		[SerializeField]
		private Variable _output;

		public override void Execute()
		{
			if(_output == null) {
				return;
			}

			// Ray here is a class in this namespace, which is why it can be null and must be
			// converted with ToUnityRay.
			Ray unityRay = _rayVar.GetValue(_ray) as Ray;

			if(unityRay == null) {
				return;
			}

			float distance = _distanceVar.GetValue(_distance);

			// GetPoint returns the origin plus the direction times the distance. With the default
			// of 10, a ray from (0, 0, 0) along +Z gives (0, 0, 10).
			_output.SetValue(unityRay.ToUnityRay().GetPoint(distance));
		}
	}
}
