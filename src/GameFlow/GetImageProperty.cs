/*
 * Reads one of many properties of a UI Image, picked by _property, and stores it in the output
 * variable. OnReset fills the inline source with the Image on the same GameObject. Execute
 * resolves the real source through _sourceVar and does nothing when that is not an Image. The
 * properties cover the graphic, fill, layout and sprite sides of the component.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Sprites;

namespace GameFlow
{
	[AddComponentMenu("")]
	[Help("es","Lee una propiedad del componente Image especificado.")]
	[Help("en","Gets a property of the specified Image component.")]
	public class GetImageProperty : Action, IExecutableInEditor
	{
		[SerializeField]
		private Image _source = (Image) Variable.NotSet;
		
		[SerializeField]
		private Variable _sourceVar = (Variable) Variable.NotSet;
		
		[SerializeField]
		private Variable _output = (Variable) Variable.NotSet;
		
		[SerializeField]
		private Property _property = Property.Color;
		
		/// <summary>
		/// Unity serialization stores the selection by integer value, so keep existing members in
		/// place and append new ones.
		/// </summary>
		public enum Property
		{
			Canvas,
			CanvasRenderer,
			Color,
			DefaultMaterial,
			Depth,
			AlphaHitTestMinimumThreshold,
			FillAmount,
			FillCenter,
			FillClockwise,
			FillMethod,
			FillOrigin,
			FlexibleHeight,
			FlexibleWidth,
			HasBorder,
			LayoutPriority,
			MainTexture,
			Maskable,
			Material,
			MaterialForRendering,
			MinHeight,
			MinWidth,
			OverrideSprite,
			PixelsPerUnit,
			PreferredHeight,
			PreferredWidth,
			PreserveAspect,
			RectTransform,
			Sprite,
			Type
		}
		
		protected override void OnReset ()
		{
			_source = gameObject.GetComponent<Image>();
		}
		
		public override void Setup () 
		{
			
		}
		
		public override void Execute () 
		{
			Image source = _sourceVar.GetValueAsComponent(_source, typeof(Image)) as Image;
	
			if (source == null) return;
			
			switch (_property) {
				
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
				
			case Property.AlphaHitTestMinimumThreshold:
				// The alpha a pointer hit must reach for raycasts to register on the image; 0
				// accepts every hit.
				_output.SetValue(source.alphaHitTestMinimumThreshold);
				break;
				
			case Property.FillAmount:
				// fillAmount lies between 0 and 1, because the Image clamps values written to it.
				_output.SetValue(source.fillAmount);
				break;
				
			case Property.FillCenter:
				_output.SetValue(source.fillCenter);
				break;
				
			case Property.FillClockwise:
				_output.SetValue(source.fillClockwise);
				break;
				
			case Property.FillMethod:
				_output.SetValue(source.fillMethod);
				break;
				
			case Property.FillOrigin:
				// fillOrigin is an int whose meaning depends on fillMethod, so read it together
				// with that value.
				_output.SetValue(source.fillOrigin);
				break;
				
			case Property.FlexibleHeight:
				// Flexible, minimum and preferred sizes and layoutPriority are the values the
				// Image reports to the layout system.
				_output.SetValue(source.flexibleHeight);
				break;
				
			case Property.FlexibleWidth:
				_output.SetValue(source.flexibleWidth);
				break;
				
			case Property.HasBorder:
				// True when the displayed sprite defines a nonzero border, as used by sliced
				// drawing.
				_output.SetValue(source.hasBorder);
				break;
				
			case Property.LayoutPriority:
				_output.SetValue(source.layoutPriority);
				break;
				
			case Property.MainTexture:
				_output.SetValue(source.mainTexture);
				break;
				
			case Property.Maskable:
				_output.SetValue(source.maskable);
				break;

			case Property.Material:
				// material falls back to defaultMaterial when none is assigned, while
				// materialForRendering also applies material modifiers on the object, such as
				// masks.
				_output.SetValue(source.material);
				break;
				
			case Property.MaterialForRendering:
				_output.SetValue(source.materialForRendering);
				break;

			case Property.MinHeight:
				_output.SetValue(source.minHeight);
				break;
				
			case Property.MinWidth:
				_output.SetValue(source.minWidth);
				break;
				
			case Property.OverrideSprite:
				// overrideSprite returns the sprite currently displayed, which is sprite unless an
				// override has been set.
				_output.SetValue(source.overrideSprite);
				break;
				
			case Property.PixelsPerUnit:
				_output.SetValue(source.pixelsPerUnit);
				break;
				
			case Property.PreferredHeight:
				_output.SetValue(source.preferredHeight);
				break;
				
			case Property.PreferredWidth:
				_output.SetValue(source.preferredWidth);
				break;
				
			case Property.PreserveAspect:
				_output.SetValue(source.preserveAspect);
				break;
				
			case Property.RectTransform:
				_output.SetValue(source.rectTransform);
				break;
				
			case Property.Sprite:
				_output.SetValue(source.sprite);
				break;
				
			case Property.Type:
				_output.SetValue(source.type);
				break;
			}
		}
	}
}
