/*
 * Reads one chosen setting of a Projector component and writes it to the output Variable. The
 * Projector is resolved through the source Variable each time Execute runs, and OnReset seeds the
 * inline source from a Projector on the same GameObject. The Property enum selects which of the
 * eight settings is copied.
 */
using System;
using UnityEngine;

namespace GameFlow
{
	[AddComponentMenu("")]
	[Help("es", "Lee una propiedad del componente @UnityManual{Projector} especificado.")]
	[Help("en", "Gets a property of the specified @UnityManual{Projector} component.")]
	public class GetProjectorProperty : Action, IExecutableInEditor
	{
		public enum Property
		{
			AspectRatio,
			FarClipPlane,
			FieldOfView,
			IgnoreLayers,
			Material,
			NearClipPlane,
			Orthographic,
			OrthographicSize
		}

		[SerializeField]
		private Projector _source;

		[SerializeField]
		private Variable _sourceVar;

		[SerializeField]
		private Property _property;
		
		[SerializeField]
		private Variable _output;

		protected override void OnReset()
		{
			_source = gameObject.GetComponent<Projector>();
		}

		public override void Setup()
		{
		}

		public override void Execute()
		{
			var source = _sourceVar.GetValueAsComponent(_source, typeof(Projector)) as Projector;

			// When no Projector resolves, Execute returns before touching the output.
			if(source == null) {
				return;
			}

			switch(_property) {
				case Property.AspectRatio:
					_output.SetValue(source.aspectRatio);
					break;
				case Property.FarClipPlane:
					_output.SetValue(source.farClipPlane);
					break;
				case Property.FieldOfView:
					_output.SetValue(source.fieldOfView);
					break;
				case Property.IgnoreLayers:
					// ignoreLayers is an integer layer bitmask, and it is written as that integer.
					_output.SetValue(source.ignoreLayers);
					break;
				case Property.Material:
					_output.SetValue(source.material);
					break;
				case Property.NearClipPlane:
					_output.SetValue(source.nearClipPlane);
					break;
				case Property.Orthographic:
					_output.SetValue(source.orthographic);
					break;
				case Property.OrthographicSize:
					_output.SetValue(source.orthographicSize);
					break;
			}
		}
	}
}
