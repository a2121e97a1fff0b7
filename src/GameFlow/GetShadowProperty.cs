/*
 * Reads the colour, offset or alpha flag of a UI shadow effect and stores it in an output
 * variable, taking the component from _source as resolved through _sourceVar.
 */
using UnityEngine;
using UnityEngine.UI;

namespace GameFlow
{
  [AddComponentMenu("")]
  [Help("es", "Lee una propiedad del componente @UnityManual{Shadow} especificado.")]
  [Help("en", "Gets a property of the specified @UnityManual{Shadow} component.")]
  public class GetShadowProperty :
    Action, IExecutableInEditor
  {
    public enum Property
    {
      EffectColor,
      EffectDistance,
      UseGraphicAlpha,
    }

    [SerializeField]
    private Shadow _source;

    [SerializeField]
    private Variable _sourceVar;

    [SerializeField]
    private Property _property;

    [SerializeField]
    private Variable _output;

    protected override void OnReset ()
    {
      // Outline derives from Shadow, so this can also pick up an Outline on the GameObject.
      _source = gameObject.GetComponent<Shadow>();
    }

    public override void Setup() {
    }

    public override void Execute()
    {
      // A non-Shadow result becomes null and Execute returns without writing.
      var source = _sourceVar.GetValueAsComponent (_source, typeof (Shadow)) as Shadow;

      if (source == null) {
        return;
      }

      switch (_property) {
        case Property.EffectColor:
          _output.SetValue (source.effectColor);
          break;

        case Property.EffectDistance:
          // EffectDistance is a Vector2 offset; UseGraphicAlpha is a bool.
          _output.SetValue (source.effectDistance);
          break;

        case Property.UseGraphicAlpha:
          _output.SetValue (source.useGraphicAlpha);
          break;
      }
    }
  }
}
