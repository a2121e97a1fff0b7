/*
 * Reads one chosen property of a UI RawImage and writes it to the output Variable. The RawImage is
 * resolved through the source Variable on each Execute, and OnReset seeds the inline source from a
 * RawImage on the same GameObject. The Property enum picks among twelve values, from references
 * such as the canvas and materials to plain values such as color, depth and uvRect.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace GameFlow
{
	[AddComponentMenu("")]
	[Help("en", "Gets a property of the specified Raw Image component.")]
	[Help("es", "Lee una propiedad del componente Raw Image especificado.")]
	public class GetRawImageProperty : Action, IExecutableInEditor
	{
		public enum Property
		{
			Canvas,
			CanvasRenderer,
			Color,
			DefaultMaterial,
			Depth,
			MainTexture,
			Maskable,
			Material,
			MaterialForRendering,
			RectTransform,
			Texture,
			UvRect
		}

		[SerializeField]
		private RawImage _source;

		[SerializeField]
		private Variable _sourceVar;

		[SerializeField]
		private Property _property;
		
		[SerializeField]
		private Variable _output;

		protected override void OnReset()
		{
			_source = gameObject.GetComponent<RawImage>();
		}

		public override void Setup()
		{
		}

		public override void Execute()
		{
			var source = _sourceVar.GetValueAsComponent(_source, typeof(RawImage)) as RawImage;

			// If no RawImage resolves, the output is left unchanged.
			if(source == null) {
				return;
			}

			switch(_property) {
				case Property.Canvas:
					_output.SetValue(source.canvas);
					break;
				case Property.CanvasRenderer:
					_output.SetValue(source.canvasRenderer);
					break;
				case Property.Color:
					_output.SetValue(source.color);
					break;
				case Property.DefaultMaterial:
					_output.SetValue(source.defaultMaterial);
					break;
				case Property.Depth:
					_output.SetValue(source.depth);
					break;
				case Property.MainTexture:
					_output.SetValue(source.mainTexture);
					break;
				case Property.Maskable:
					_output.SetValue(source.maskable);
					break;
				case Property.Material:
					_output.SetValue(source.material);
					break;
				case Property.MaterialForRendering:
					// materialForRendering is the material after modifiers such as masking are
					// applied, so it can differ from material.
					_output.SetValue(source.materialForRendering);
					break;
				case Property.RectTransform:
					_output.SetValue(source.rectTransform);
					break;
				case Property.Texture:
					_output.SetValue(source.texture);
					break;
				case Property.UvRect:
					_output.SetValue(source.uvRect);
					break;
			}
		}
	}
}
