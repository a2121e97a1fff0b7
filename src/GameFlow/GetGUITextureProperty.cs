/*
 * Reads one chosen property of a GUITexture component into the output variable. The component is
 * resolved through the target variable, and OnReset sets the inline default to the GUITexture on
 * the same GameObject.
 */
using UnityEngine;

namespace GameFlow
{
	[Help("en","Gets a property of the specified GUITexture component.")]
	[AddComponentMenu("")]
	[Help("es","Lee una propiedad del componente GUITexture especificado.")]
	public class GetGUITextureProperty : Action, IExecutableInEditor
	{
		[SerializeField]
		private GUITexture _target = (GUITexture) Variable.NotSet;
		
		[SerializeField]
		private Variable _targetVar = (Variable) Variable.NotSet;
		
		[SerializeField]
		private Variable _output = (Variable) Variable.NotSet;
		
		[SerializeField]
		private Property _property = Property.Texture;

		/// <summary>
		/// Members are saved as integers, so new ones belong at the end to keep existing selections
		/// intact.
		/// </summary>
		public enum Property
		{
			Border,
			Color,
			Enabled,
			InstanceID,
			PixelInset,
			ScreenRect, 
			Texture
		}
		
		protected override void OnReset ()
		{
			_target = GetComponent<GUITexture>();
		}
		
		public override void Setup ()
		{
		
		}
		
		public override void Execute () 
		{
			// A null or non-GUITexture result ends the action and leaves the output untouched.
			GUITexture target = _targetVar.GetValueAsComponent(_target, typeof(GUITexture)) as GUITexture;
			
			if (target == null) return;
			
			switch (_property) {
			
			case Property.Border:
				break;
				
			case Property.Color:
				_output.SetValue(target.color);
				break;
				
			case Property.Enabled:
				_output.SetValue(target.enabled);
				break;
				
			case Property.InstanceID:
				_output.SetValue(target.GetInstanceID());
				break;
				
			case Property.PixelInset:
				// pixelInset is a Rect holding the pixel offset and size of the drawn texture.
				_output.SetValue(target.pixelInset);
				break;
				
			case Property.ScreenRect:
				_output.SetValue(target.GetScreenRect());
				break;
				
			case Property.Texture:
				_output.SetValue(target.texture);
				break;
			}
		}
	}
}
