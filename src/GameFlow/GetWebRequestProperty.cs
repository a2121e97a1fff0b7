/*
 * Reads one status or metadata value from a WebRequest and writes it into the output variable. The
 * request comes from the source variable, with the serialized field passed in. Execution stops
 * quietly if the output or the request is missing. Strings, booleans, numbers and the method enum
 * all go through SetValue, so the stored type follows the chosen property.
 */
using UnityEngine;
using System;

namespace GameFlow {
	/// <summary>
	/// Unlike the component readers in this set, this class does not implement IExecutableInEditor.
	/// </summary>
	[AddComponentMenu("")]
	[Help("es", "Lee una propiedad del objeto WebRequest especificado.")]
	[Help("en", "Gets a property of the specified WebRequest object.")]
	/// <summary>
	/// Action: Gets a property of the specified WebRequest object.
	/// </summary>
	public class GetWebRequestProperty : Action 
	{
		/// <summary>
		/// Members are stored by integer value, so change their order with care. The switch groups
		/// them by result type, not by this order.
		/// </summary>
		public enum Property
		{
			ContentType,
			DownloadProgress,
			Error,
			IsCancelled,
			IsDone,
			IsInProgress,
			Method,
			ResponseLength,
			Successful,
			UploadProgress,
			URL,
		}

		#region Variables
		[SerializeField]
		private WebRequest _source;
		[SerializeField]
		private Variable _sourceVar;
		[SerializeField]
		private Property _property;
		[SerializeField]
		private Variable _output;
		#endregion

		public override void Execute() 
		{		
			if(_output == null){
				return;
			}

			WebRequest source = _sourceVar.GetValue(_source) as WebRequest;
			if(source == null){
				return;
			}

			switch(_property)
			{
			// string
				case Property.ContentType:
					_output.SetValue(source.contentType);
					break;
				case Property.Error:
					_output.SetValue(source.error);
					break;
				case Property.URL:
					_output.SetValue(source.url);
					break;
			// bool
				case Property.IsCancelled:
					_output.SetValue(source.isCancelled);
					break;
				case Property.IsDone:
					_output.SetValue(source.isDone);
					break;
				case Property.IsInProgress:
					_output.SetValue(source.isInProgress);
					break;
				case Property.Successful:
					_output.SetValue(source.successful);
					break;
			// float
				case Property.DownloadProgress:
					_output.SetValue(source.downloadProgress);
					break;
				case Property.ResponseLength:
					_output.SetValue(source.responseLength);
					break;
				case Property.UploadProgress:
					_output.SetValue(source.uploadProgress);
					break;
			// enum			
				case Property.Method:
					// The method is written as its enum value, not as text.
					_output.SetValue(source.method);
					break;
			}
		}
	}
}
