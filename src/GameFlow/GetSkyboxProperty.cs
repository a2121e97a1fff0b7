/*
 * Reads the material of a camera's Skybox component and stores it in an output variable, taking
 * the component from _source as resolved through _sourceVar; OnReset fills _source from the same
 * GameObject.
 */
using UnityEngine;

namespace GameFlow
{
  [AddComponentMenu("")]
  [Help("en", "Gets a property of the specified @UnityManual{Skybox} component.")]
  [Help("es", "Lee una propiedad del componente @UnityManual{Skybox} especificado.")]
  public class GetSkyboxProperty :
    Action, IExecutableInEditor
  {
    public enum Property
    {
      Material,
    }

    [SerializeField]
    private Skybox _source;

    [SerializeField]
    private Variable _sourceVar;

    [SerializeField]
    private Property _property;

    [SerializeField]
    private Variable _output;

    protected override void OnReset ()
    {
      _source = gameObject.GetComponent<Skybox>();
    }

    public override void Setup() {
    }

    public override void Execute()
    {
      // Anything that isn't a Skybox becomes null through the as cast, so Execute returns without
      // writing.
      var source = _sourceVar.GetValueAsComponent (_source, typeof(Skybox)) as Skybox;

      if (source == null) {
        return;
      }

      switch (_property) {
        case Property.Material:
          _output.SetValue (source.material);
          break;
      }
    }
  }
}
