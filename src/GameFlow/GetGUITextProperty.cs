/*
 * Reads one chosen property of a GUIText component and stores it in the output variable. OnReset
 * points the inline target at the GUIText on the same GameObject, and Execute resolves the actual
 * target through the target variable before switching on the chosen property.
 */
using UnityEngine;

namespace GameFlow
{
	[Help("es","Lee una propiedad del componente GUIText especificado.")]
	[Help("en","Gets a property of the specified GUIText component.")]
	[AddComponentMenu("")]
	public class GetGUITextProperty : Action, IExecutableInEditor
	{
		[SerializeField]
		private GUIText _target = (GUIText) Variable.NotSet;
		
		[SerializeField]
		private Variable _targetVar = (Variable) Variable.NotSet;
		
		[SerializeField]
		private Variable _output = (Variable) Variable.NotSet;
		
		[SerializeField]
		private Property _property = Property.Text;

		/// <summary>
		/// Unity serializes _property as the integer value of its member, so inserting or
		/// reordering members changes what already saved actions read.
		/// </summary>
		public enum Property
		{
			Alignment,
			Anchor,
			Color,
			Enabled,
			Font,
			FontSize,
			FontStyle,
			InstanceID,
			LineSpacing,
			Material,
			PixelOffset,
			RichText,
			ScreenRect,
			TabSize,
			Text,
		}
		
		protected override void OnReset ()
		{
			_target = gameObject.GetComponent<GUIText>();
		}
		
		public override void Setup ()
		{
	
		}
		
		public override void Execute () 
		{
			// The as-cast turns any resolved object that is not a GUIText into null, and the
			// action then returns without writing anything.
			GUIText target = _targetVar.GetValueAsComponent(_target, typeof(GUIText)) as GUIText;
			
			if (target == null) return;
			
			switch (_property) {
			
			case Property.Alignment:
				_output.SetValue(target.alignment);
				break;
				
			case Property.Anchor:
				_output.SetValue(target.anchor);
				break;
				
			case Property.Color:
				_output.SetValue(target.color);
				break;
				
			case Property.Enabled:
				_output.SetValue(target.enabled);
				break;
				
			case Property.Font:
				_output.SetValue(target.font);
				break;
				
			case Property.FontSize:
				_output.SetValue(target.fontSize);
				break;
				
			case Property.FontStyle:
				_output.SetValue(target.fontStyle);
				break;
				
			// Writes the engine's instance ID for this component, an int distinct from every other
			// live object's, rather than a setting of the text.
			case Property.InstanceID:
				_output.SetValue(target.GetInstanceID());
				break;
				
			case Property.LineSpacing:
				_output.SetValue(target.lineSpacing);
				break;
				
			case Property.Material:
				_output.SetValue(target.material);
				break;
				
			case Property.PixelOffset:
				_output.SetValue(target.pixelOffset);
				break;
				
			case Property.RichText:
				_output.SetValue(target.richText);
				break;
				
			// GetScreenRect gives the rectangle the text occupies on screen, as a Rect.
			case Property.ScreenRect:
				_output.SetValue(target.GetScreenRect());
				break;
				
			case Property.TabSize:
				_output.SetValue(target.tabSize);
				break;
				
			case Property.Text:
				_output.SetValue(target.text);
				break;
			}
		}
	}
}
