/*
 * Clears live particles from a ParticleSystem resolved through _targetVar when _targetType is
 * System.
 */
using UnityEngine;using System.Collections;namespace GameFlow {
	/// <summary>
	/// Removes all particles from the ParticleSystem or ParticleEmitter.
	/// </summary>
	[AddComponentMenu("")]
	[Help("es","Elimina todas las partículas del @UnityManual{ParticleSystem} o ParticleEmitter especificado.")]
	[Help("en","Removes all particles from the specified @UnityManual{ParticleSystem} or ParticleEmitter.")]
	public class ClearParticles : Action
	{
		public enum TargetType { System, Emitter }
		
		#region ## FIELDS ## (3) =======================================================================
		
		/// <summary>
		/// Chooses which branch Execute takes.
		/// </summary>
		[SerializeField] private TargetType _targetType;
		[SerializeField] private ParticleSystem _targetSystem;
		[SerializeField] private Variable _targetVar;
		
		#endregion
		
		#region ## METHODS (2) ======================================================================
		
		protected override void OnReset()
		{
		}
		
		public override void Execute()
		{
			switch( _targetType )
			{
			case TargetType.System:
				// The cast gives null for anything that isn't a ParticleSystem, and a null result
				// is skipped.
				ParticleSystem ps = _targetVar.GetValue( _targetSystem ) as ParticleSystem;
				if( ps != null )
				{
					// ParticleSystem.Clear removes existing particles without stopping the system,
					// so a playing system keeps emitting.
					ps.Clear();
				}
				break;
			case TargetType.Emitter:
				break;
			}
		}
		
		#endregion
		
	}
}
