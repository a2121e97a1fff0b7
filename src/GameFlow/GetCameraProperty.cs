/*
 * Reads a chosen camera setting into an output variable. Unlike the audio and button actions, it
 * prefers the directly assigned _target, which OnReset seeds with the main camera, and consults
 * _targetVar only when that field is null. Values of many types pass through: floats, bools,
 * colors, rectangles, enums, a render texture and a velocity vector.
 */
using System;
using UnityEngine;
using GameFlow;

namespace GameFlow
{
    [AddComponentMenu("")]
    [Help("en", "Gets a property of the specified @UnityManual{Camera} component.")]
    [Help("es", "Lee una propiedad del componente @UnityManual{Camera} especificado.")]
    public class GetCameraProperty : Action, IExecutableInEditor
    {
		/// <summary>
		/// Saved actions keep this choice as its integer value, so add new members at the end.
		/// </summary>
		public enum Property
		{
			ActualRenderingPath,
			Aspect,
			BackgroundColor,
			ClearFlags,
			CullingMask,
			Depth,
			DepthTextureMode,
			Enabled,
			EventMask,
			FarClipPlane,
			FieldOfView,
			HDR,
			LayerCullDistances,
			LayerCullSpherical,
			NearClipPlane,
			Ortographic,
			OrtographicSize,
			PixelHeight,
			PixelRect,
			PixelWidth,
			Rect,
			RenderingPath,
			StereoConvergence,
			StereoEnabled,
			StereoSeparation,
			TargetTexture,
			TransparencySortMode,
			UseOcclusionCulling,
			Velocity
		}
			
		[SerializeField]
		private Camera _target;
		
		[SerializeField]
		private Variable _targetVar;
		
		[SerializeField]
		private Property _property;

		[SerializeField]
		private Variable _output;

		protected override void OnReset()
		{
			// Camera.main is the first enabled camera tagged MainCamera, or null when there is
			// none, in which case Execute relies on _targetVar.
			_target = Camera.main;
		}
		
		public override void Setup()
		{
			
		}

		public override void Execute()
		{
			// An assigned _target wins outright. _targetVar is only asked when _target is null,
			// and _target itself, which is null at that point, is what gets passed along.
			Camera target = _target;
			if( target == null )
			{
				target = _targetVar.GetValueAsComponent( _target, typeof( Camera ) ) as Camera;
			}

			if( target == null ) return;
			
			switch( _property )
			{
				case Property.ActualRenderingPath:
					_output.SetValue( target.actualRenderingPath );
					break;
				
				case Property.Aspect:
					_output.SetValue( target.aspect );
					break;
				
				case Property.BackgroundColor:
					_output.SetValue( target.backgroundColor );
					break;
				
				case Property.ClearFlags:
					_output.SetValue( target.clearFlags );
					break;
				
				// cullingMask and eventMask are layer bitmasks: bit n set means layer n is
				// included, so a mask of 5 covers layers 0 and 2.
				case Property.CullingMask:
					_output.SetValue( target.cullingMask );
					break;
				
				case Property.Depth:
					_output.SetValue( target.depth );
					break;
				
				case Property.DepthTextureMode:
					_output.SetValue( target.depthTextureMode );
					break;
				
				case Property.Enabled:
					_output.SetValue( target.enabled );
					break;
				
				case Property.EventMask:
					_output.SetValue( target.eventMask );
					break;
				
				case Property.FarClipPlane:
					_output.SetValue( target.farClipPlane );
					break;
				
				case Property.FieldOfView:
					_output.SetValue( target.fieldOfView );
					break;
				
				case Property.HDR:
					_output.SetValue( target.hdr );
					break;
				
				case Property.LayerCullDistances:
					break;
				
				case Property.LayerCullSpherical:
					_output.SetValue( target.layerCullSpherical );
					break;
				
				case Property.NearClipPlane:
					_output.SetValue( target.nearClipPlane );
					break;
				
				case Property.Ortographic:
					_output.SetValue( target.orthographic );
					break;
				
				case Property.OrtographicSize:
					_output.SetValue( target.orthographicSize );
					break;
				
				case Property.PixelHeight:
					// pixelHeight is fetched by name through ReflectionUtils, and the returned
					// boxed int is unboxed as int and stored as float. pixelWidth below follows
					// the same path.
					_output.SetValue( (float)(int)ReflectionUtils.GetPropertyValue( typeof(Camera), target, "pixelHeight" ) );
					break;
				
				// pixelRect is measured in pixels, while rect uses normalized viewport coordinates
				// where 0 to 1 spans the screen, so a rect of width 0.5 covers half the screen
				// width.
				case Property.PixelRect:
					_output.SetValue( target.pixelRect );
					break;
				
				case Property.PixelWidth:
					_output.SetValue( (float)(int)ReflectionUtils.GetPropertyValue( typeof(Camera), target, "pixelWidth" ) );
					break;
				
				case Property.Rect:
					_output.SetValue( target.rect );
					break;
				
				case Property.RenderingPath:
					_output.SetValue( target.renderingPath );
					break;
				
				case Property.StereoConvergence:
					_output.SetValue( target.stereoConvergence );
					break;
				
				case Property.StereoEnabled:
					_output.SetValue( target.stereoEnabled );
					break;
				
				case Property.StereoSeparation:
					_output.SetValue( target.stereoSeparation );
					break;
				
				case Property.TargetTexture:
					_output.SetValue( target.targetTexture );
					break;
				
				case Property.TransparencySortMode:
					_output.SetValue( target.transparencySortMode );
					break;
				
				case Property.UseOcclusionCulling:
					_output.SetValue( target.useOcclusionCulling );
					break;
				
				case Property.Velocity:
					_output.SetValue( target.velocity );
					break;
			}
		}
	}
}
