/*
 * Looks up the RectTransform component on a GameObject and stores it in an output variable. The
 * write is skipped when there is no output variable or no source object.
 */
using UnityEngine;
using System;

namespace GameFlow
{
  //! @en Gets the @UnityManual{RectTransform} component of the specified @UnityManual{GameObject}.
  //! @es Obtiene el componente @UnityManual{RectTransform} del @UnityManual{GameObject} especificado.
  [AddComponentMenu("")]
  [Help("en", "Gets the @UnityManual{RectTransform} component of the specified @UnityManual{GameObject}.")]
  [Help("es", "Obtiene el componente @UnityManual{RectTransform} del @UnityManual{GameObject} especificado.")]
  public class GetRectTransform : Action, IExecutableInEditor
  {
    [SerializeField]
    private GameObject _source;
    [SerializeField]
    private Variable _sourceVar;
    [SerializeField]
    private Variable _output;

    /// <summary>
    /// Resolves the object through _sourceVar, with the serialized _source passed in; a value of
    /// any other type reads as null.
    /// </summary>
    public GameObject source
    {
      get { return _sourceVar.GetValue(_source) as GameObject; }
    }

    protected override void OnReset ()
    {
      // Resetting points the source at the object that carries this action.
      _source = this.gameObject;
    }

    public override void Execute ()
    {
      if (_output == null) { return; }
      GameObject obj = source;
      if (obj == null) { return; }
      // GetComponent returns null when the object has no RectTransform, and that null is what gets
      // written.
      _output.SetValue(obj.GetComponent<RectTransform>());
    }
  }
}
