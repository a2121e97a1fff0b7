/*
 * Saves a PNG screenshot, with a resolution multiplier, to a path expanded by
 * StringUtils.Expanded. The instance Execute resolves the path and size; the static Execute checks
 * them and captures.
 */
using UnityEngine;using System.Collections;namespace GameFlow {
	/// <summary>
	/// Captures and saves a screenshot as PNG file.
	/// </summary>
	[Help("es","Guarda una captura de pantalla como archivo en formato PNG.")]
	[Help("en","Captures and saves a screenshot as PNG file.")]
	[AddComponentMenu("")]
	public class CaptureScreenshot : Action, IExecutableInEditor
	{
		#region ## FIELDS ## (4) =======================================================================
		
		[SerializeField] private Variable _pathVar;
		[SerializeField] private string _path = string.Empty;
		[SerializeField] private Variable _sizeVar;
		[SerializeField] private int _size = 1;
		
		#endregion
		
		#region ## METHODS (2) ======================================================================
		
		public static void Execute( string path, int size = 1 )
		{
			// A null or empty path returns without capturing.
			if( path == null || path.Length == 0 )
			{
				return;
			}
			// Size is clamped to 1–8 before ScreenCapture multiplies the resolution: a 1920×1080
			// screen at size 2 saves 3840×2160, 12 becomes 8 and 0 becomes 1.
			ScreenCapture.CaptureScreenshot( path, Mathf.Clamp( size, 1, 8 ) );
		}
		
		public override void Execute()
		{
			Execute( url, size );
		}
		
		#endregion
		
		#region ## PROPERTIES (2) ===================================================================
		
		/// <summary>
		/// Returns the file path after StringUtils.Expanded has processed the resolved string.
		/// </summary>
		protected string url { get{ return StringUtils.Expanded( _pathVar.GetValue( _path ) ); } }
		protected int size { get{ return _sizeVar.GetValue( _size ); } }
		
		#endregion
		
	}
}
