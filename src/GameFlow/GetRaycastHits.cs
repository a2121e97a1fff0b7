/*
 * Casts a GameFlow Ray through the physics scene and appends one entry per hit to a GameFlow List,
 * in the form chosen by _outputType. The instance Execute resolves the ray through _rayVar and
 * passes it, the serialized layer mask and the inherited list to a static overload, which can also
 * be called on its own. That overload converts the ray to a Unity ray and uses ray.length as the
 * cast distance. It then sets the list's element type to match the output and adds values without
 * clearing the list first, so repeated runs accumulate entries.
 */
using UnityEngine;

namespace GameFlow
{
  //! @en Adds to a given @GameFlow{List} the resulting hits after casting the specified @GameFlow{Ray}.
  //! @es Añade a una lista (@GameFlow{List}) dada los impactos resultantes de lanzar el rayo (@GameFlow{Ray}) especificado.
  [AddComponentMenu("")]
  [Help("en", "Adds to a given @GameFlow{List} the resulting hits after casting the specified @GameFlow{Ray}.")]
  [Help("es", "Añade a una lista (@GameFlow{List}) dada los impactos resultantes de lanzar el rayo (@GameFlow{Ray}) especificado.")]
  public class GetRaycastHits : ListAction
  {
    public enum OutputType
    {
      Colliders,
      Distances,
      GameObjects, // colliders' gameobject
      ImpactPoints,
      RaycastHits,
      Rigidbodies,
      Transforms // colliders' transform
    }

    [SerializeField]
    private Ray _ray;
    [SerializeField]
    private Variable _rayVar;
    /// <summary>
    /// This bitmask of layers is passed to Physics.RaycastAll; colliders on layers outside it are
    /// not reported.
    /// </summary>
    [SerializeField]
    private LayerMask _layers;
    [SerializeField]
    private OutputType _outputType = OutputType.GameObjects;

    protected override void OnReset ()
    {
      // This is the default mask assigned whenever the action is reset.
      _layers = (LayerMask)65531;
    }

    public override void Execute ()
    {
      Execute(_rayVar.GetValue(_ray) as Ray, _layers, list, _outputType);
    }

    public static void Execute(Ray ray, LayerMask layers, List list, OutputType outputType)
    {
      if (ray == null) { return; }
      if (list == null) { return; }
      UnityEngine.Ray r = ray.ToUnityRay();
      // RaycastAll reports every collider along the ray up to ray.length, not only the first one.
      // When nothing is hit it returns an empty array, and the list then only has its type set.
      UnityEngine.RaycastHit[] hits = Physics.RaycastAll(r, ray.length, layers);

      switch (outputType)
      {
        case OutputType.Colliders:
        {
          list.type = typeof(Collider);
          for (int i = 0; i < hits.Length; i++)
          {
            list.AddValue(hits[i].collider);
          }
        } break;
        case OutputType.Distances:
        {
          list.type = typeof(float);
          for (int i = 0; i < hits.Length; i++)
          {
            list.AddValue(hits[i].distance);
          }
        } break;
        case OutputType.GameObjects:
        {
          list.type = typeof(GameObject);
          for (int i = 0; i < hits.Length; i++)
          {
            list.AddValue( hits[i].collider.gameObject );
          }
        } break;
        case OutputType.ImpactPoints:
        {
          list.type = typeof(Vector3);
          for (int i = 0; i < hits.Length; i++)
          {
            list.AddValue(hits[i].point);
          }
        } break;
        case OutputType.RaycastHits:
        {
          list.type = typeof(RaycastHit);
          for (int i = 0; i < hits.Length; i++)
          {
            // Each Unity hit struct is wrapped in a new GameFlow RaycastHit, so the list holds the
            // same type that GetRaycastHitProperty reads.
            RaycastHit hit = RaycastHit.CreateInstance(hits[i]);
            list.AddValue(hit);
          }
        } break;
        case OutputType.Rigidbodies:
        {
          list.type = typeof(Rigidbody);
          for (int i = 0; i < hits.Length; i++)
          {
            list.AddValue(hits[i].rigidbody);
          }
        } break;
        case OutputType.Transforms:
        {
          list.type = typeof(Transform);
          for (int i = 0; i < hits.Length; i++)
          {
            list.AddValue(hits[i].transform);
          }
        } break;
      }
    }
  }
}
