/*
 * Reads one of four state values of a Program (finished, id, ignorePause or running) and writes it
 * to the output Variable. The Program is resolved through the source Variable on each Execute, and
 * OnReset seeds the inline field from the same GameObject.
 */
using System;
using UnityEngine;

namespace GameFlow
{
	[AddComponentMenu("")]
	[Help("en", "Gets a property of the specified @GameFlow{Program}.")]
	[Help("es", "Lee una propiedad del programa (@UnityManual{Program}) especificado.")]
	public class GetProgramProperty : Action, IExecutableInEditor
	{
		public enum Property
		{
			Finished,
			Id,
			IgnorePause,
			Running
		}

		[SerializeField]
		private Program _source;

		[SerializeField]
		private Variable _sourceVar;

		[SerializeField]
		private Property _property;
		
		[SerializeField]
		private Variable _output;

		protected override void OnReset()
		{
			_source = gameObject.GetComponent<Program>();
		}

		public override void Setup()
		{
		}

		public override void Execute()
		{
			var source = _sourceVar.GetValueAsComponent(_source, typeof(Program)) as Program;

			// When no Program resolves, Execute returns early and the output keeps its previous
			// value.
			if(source == null) {
				return;
			}

			// Only the property selected in the inspector is read, and it is copied straight to
			// the output.
			switch(_property) {
				case Property.Finished:
					_output.SetValue(source.finished);
					break;
				case Property.Id:
					_output.SetValue(source.id);
					break;
				case Property.IgnorePause:
					_output.SetValue(source.ignorePause);
					break;
				case Property.Running:
					_output.SetValue(source.running);
					break;
			}
		}
	}
}
