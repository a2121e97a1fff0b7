/*
 * Reads one property from a GameFlow RaycastHit and stores it in an output variable. The hit is
 * resolved through _sourceVar, with the serialized _source passed in. The action returns early and
 * writes nothing when there is no output variable or when the resolved value is not a RaycastHit.
 * Every property except LocalImpactPoint is copied straight from the hit; LocalImpactPoint is
 * derived from two of them.
 */
using UnityEngine;
using System;

namespace GameFlow
{
  [AddComponentMenu("")]
  [Help("en", "Gets a property of the specified RaycastHit object.")]
  [Help("es", "Lee una propiedad del objeto RaycastHit especificado.")]
  public class GetRaycastHitProperty : Action, IExecutableInEditor
  {
    public enum Property {
      Barycenter,
      //! @en Returns the interpolated normalized barycentric coordinate of the point hit (relative to vertices of the triangle hit)
      //! @es Devuelve la coordenada baricéntrica normalizada interpolada para el punto tocado (respecto a vertices del triangulo impactado).
      Collider,
      //! @en Returns the collider hit.
      //! @es Devuelve el collider impactado.
      Distance,
      //! @en Returns the distance from the point of origin to the hit.
      //! @es Devuelve la distancia entre el punto de origen y el impacto.
      GameObject,
      //! @en Returns the GameObject hit.
      //! @es Devuelve el GameObject impactado.
      ImpactPoint,
      //! @en Returns the point of impact in world space.
      //! @es Devuelve el punto de impacto en coordenadas de mundo.
      LightmapCoord,
      //! @en Returns the UV lightmap coordinate of the struck triangle
      //! @es Devuelve la coordenada UV del lightmap del triangulo impactado.
      Normal,
      //! @en Returns the normal of the surface hit in world space.
      //! @es Devuelve la normal de la superficie impactada en coordenadas de mundo.
      Rigidbody,
      //! @en Returns the Rigidbody hit.
      //! @es Devuelve el Rigidbody impactado.
      TextureCoord,
      //! @en Returns the UV texture coordinate at the collision point.
      //! @es Devuelve la coordenada de mapa UV para el punto de impacto de la colisión.
      TextureCoord2,
      //! @en Returns the secondary UV texture coordinate at the collision point.
      //! @es Devuelve la coordenada secundaria de mapa UV para el punto de impacto de la colisión.
      Transform,
      //! @en Returns the Transform hit.
      //! @es Devuelve el objeto Transform impactado.
      TriangleIndex,
      //! @en Returns the index of the triangle intersected by the ray for a MeshCollider.
      //! @es Devuelve el indice del triángulo intersectado por el rayo de un MeshCollider.
      LocalImpactPoint
      //! @en Returns the point of impact in local space of the intersected transform.
      //! @es Devuelve el punto de impacto en coordenadas locales del transform intersectado.
    }

    /// <summary>
    /// This serialized hit is handed to _sourceVar.GetValue; what is actually read is whatever that
    /// call returns.
    /// </summary>
    [SerializeField]
    private RaycastHit _source;
    [SerializeField]
    private Variable _sourceVar;
    /// <summary>
    /// With no initializer, the selection starts at the first enum member, Barycenter.
    /// </summary>
    [SerializeField]
    private Property _property;
    [SerializeField]
    private Variable _output;

    public override void Execute ()
    {
      if (_output == null) { return; }
      // A value of any other type becomes null here, and the following check then ends Execute
      // without touching the output.
      RaycastHit hit = _sourceVar.GetValue(_source) as RaycastHit;
      if (hit == null) { return; }
      switch (_property)
      {
      case Property.Barycenter: _output.SetValue(hit.barycenter); break;
      case Property.Collider: _output.SetValue(hit.collider); break;
      case Property.Distance: _output.SetValue(hit.distance); break;
      case Property.GameObject: _output.SetValue(hit.gameObject); break;
      case Property.ImpactPoint: _output.SetValue(hit.impactPoint); break;
      case Property.LightmapCoord: _output.SetValue(hit.lightmapCoord); break;
      case Property.Normal: _output.SetValue(hit.normal); break;
      case Property.Rigidbody: _output.SetValue(hit.rigidbody); break;
      case Property.TextureCoord: _output.SetValue(hit.textureCoord); break;
      case Property.TextureCoord2: _output.SetValue(hit.textureCoord2); break;
      case Property.Transform: _output.SetValue(hit.transform); break;
      case Property.TriangleIndex: _output.SetValue(hit.triangleIndex); break;
      // Converts the world-space impactPoint into the local space of the transform that was hit,
      // undoing its position, rotation and scale. For an unrotated, unscaled transform at
      // (10,0,0), an impact at (12,1,0) becomes (2,1,0).
      case Property.LocalImpactPoint:
        Transform tr = hit.transform;
        _output.SetValue(tr.InverseTransformPoint(hit.impactPoint)); break;
      }
    }
  }
}
