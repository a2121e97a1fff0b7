/*
 * Casts a GameFlow Ray with Physics.RaycastAll and writes the number of colliders it passes
 * through to an output variable. A null ray counts as 0, and the static Execute can be called on
 * its own.
 */
using UnityEngine;

namespace GameFlow
{
  [Help("en", "Get the number of impacts after casting the specified @GameFlow{Ray}.")]
  [Help("es", "Devuelve el número de impactos tras lanzar el rayo (@GameFlow{Ray}) especificado.")]
  [AddComponentMenu("")]
  public class GetRaycastHitsCount : ListAction
  {
    [SerializeField]
    private Ray _ray;
    [SerializeField]
    private Variable _rayVar;
    [SerializeField]
    private LayerMask _layers;
    [SerializeField]
    private Variable _output;

    protected override void OnReset ()
    {
      _layers = (LayerMask)65531;
    }

    public override void Execute ()
    {
      if (_output == null) { return; }
      _output.SetValue(Execute(_rayVar.GetValue(_ray) as Ray, _layers));
    }

    public static int Execute(Ray ray, LayerMask layers)
    {
      if (ray == null) { return 0; }
      UnityEngine.Ray r = ray.ToUnityRay();
      // The cast distance is ray.length and only layers in the mask count, so this is the same
      // number of entries GetRaycastHits adds for the same ray and mask.
      UnityEngine.RaycastHit[] hits = Physics.RaycastAll(r, ray.length, layers);
      return hits.Length;
    }
  }
}
