/*
 * Writes the outcome of a WebRequest into the output variable: its body as audio, image or text,
 * its error, or its success flag. The response type picks which of these is written. The request
 * comes from the source variable, with the serialized field passed in, and execution stops if the
 * output or the request is missing.
 */
using UnityEngine;
using System;

namespace GameFlow {
	[Help("es", "Obtiene la respuesta a la petición web especificada.")]
	[AddComponentMenu("")]
	[Help("en", "Gets the response to the specified web request.")]
	/// <summary>
	/// Action: Gets the response to the specified web request. A @GameFlow{Variable} can be used as the output on this action.
	/// </summary>
	public class GetWebRequestResponse : Action 
	{
		public enum ResponseType
		{
			Audio,
			Error,
			Image,
			Movie,
			Success,
			Text
		}

		#region Variables
		[SerializeField]
		private WebRequest _source;
		[SerializeField]
		private Variable _sourceVar;
		/// <summary>
		/// A new action defaults to Success, which writes the boolean successful flag.
		/// </summary>
		[SerializeField]
		private ResponseType _responseType = ResponseType.Success;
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

			switch(_responseType)
			{
				case ResponseType.Audio:
					_output.SetValue(source.responseAsAudio);
					break;
				// Error and Success read the same members that GetWebRequestProperty exposes.
				case ResponseType.Error:
					_output.SetValue(source.error);
					break;
				case ResponseType.Image:
					_output.SetValue(source.responseAsImage);
					break;
				case ResponseType.Text:
					_output.SetValue(source.responseAsText);
					break;
				case ResponseType.Success:
					_output.SetValue(source.successful);
					break;
			}
		}
	}
}
