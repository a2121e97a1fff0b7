/*
 * Copies a Material with the Material copy constructor, names the copy with its instance ID, and
 * writes it to _output.
 */
using UnityEngine;using System.Collections;namespace GameFlow {
	/// <summary>
	/// Clones a Material and outputs it.
	/// </summary>
	[Help("en","Creates a clone of the specified Material.")]
	[Help("es","Crea un clon del Material especificado.")]
	[AddComponentMenu("")]
	public class CloneMaterial : Action
	{
		#region ## FIELDS ## (3) =======================================================================
		
		[SerializeField] private Material _source;
		[SerializeField] private Variable _sourceVar;
		[SerializeField] private Variable _output;
		
		#endregion
		
		#region ## METHODS (2) ======================================================================
		
		public override void Execute()
		{
			Material clone = Execute( source );
			// A null source writes null to the output.
			_output.SetValue( clone );
		}
		
		public static Material Execute( Material source )
		{
			if( source == null )
			{
				return null;
			}
			
			// The copy takes the source's shader and property values as a separate object, so
			// editing it leaves the source unchanged.
			Material clone = new Material( source );
			if( clone != null )
			{
				// Adding the instance ID keeps copy names distinct: "Metal" becomes "Metal
				// (Clone5120)" for ID 5120.
				clone.name += " (Clone" + clone.GetInstanceID() + ")";
			}
			return clone;
		}
		
		#endregion
		
		#region ## PROPERTIES (1) ====================================================================
		
		public Material source { get{ return _sourceVar.GetValue( _source ) as Material; } }
		
		#endregion
		
	}
}
