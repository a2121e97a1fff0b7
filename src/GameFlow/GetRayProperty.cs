/*
 * Reads one chosen property from a GameFlow Ray and writes it to an output variable. The ray comes
 * from _rayVar, with the serialized _ray passed in. Execute returns without writing when no output
 * variable is set or when the resolved value is not a Ray, so in those cases the output keeps
 * whatever it held before.
 */
using UnityEngine;
using System;

namespace GameFlow
{
  [AddComponentMenu("")]
  [Help("en", "Gets a property of the specified @GameFlow{Ray}.")]
  [Help("es", "Lee una propiedad del rayo (@GameFlow{Ray}) especificado.")]
  public class GetRayProperty : Action, IExecutableInEditor
  {
    public enum Property
    {
      Color,
      //! @en The color of the ray.
      //! @es El color del rayo. 
      Direction,
      //! @en The direction vector of the ray.
      //! @es El vector de dirección del rayo. 
      Enabled,
      //! @en Is the ray enabled in the editor?
      //! @es Está habilitado el rayo en el editor?
      End,
      //! @en The end position of the ray.
      //! @es La posición final del rayo.
      Id,
      //! @en The id of the ray.
      //! @es El id del rayo.
      Length,
      //! @en The length of the ray.
      //! @es La longitud del rayo.
      Origin
      //! @en The origin position of the ray.
      //! @es La posición inicial del rayo.
    }

    [SerializeField]
    private Ray _ray;
    [SerializeField]
    private Variable _rayVar;
    [SerializeField]
    private Variable _output;
    [SerializeField]
    private Property _property = Property.Direction;

    public override void Execute ()
    {
      if (_output == null) { return; }
      // The as-cast turns any value that is not a Ray into null, and the next line then ends
      // Execute.
      Ray ray = _rayVar.GetValue(_ray) as Ray;
      if (ray == null) { return; }
      switch (_property)
      {
      case Property.Color: _output.SetValue(ray.color); break;
      case Property.Direction: _output.SetValue(ray.direction); break;
      case Property.Enabled: _output.SetValue(ray.enabledInEditor); break;
      // End is computed rather than stored: origin plus the unit direction scaled by length. A ray
      // from (1,0,0) with direction (0,0,2) and length 5 ends at (1,0,5), because the direction's
      // own magnitude is dropped by normalizing.
      case Property.End: _output.SetValue(ray.origin + ray.direction.normalized * ray.length); break;
      case Property.Id: _output.SetValue(ray.id); break;
      case Property.Length: _output.SetValue(ray.length); break;
      case Property.Origin: _output.SetValue(ray.origin); break;
      }
    }
  }
}
