/*
 * Reads one chosen property of a CanvasGroup and stores it in the output Variable. Execute
 * resolves the component by passing the inspector-assigned _source and the CanvasGroup type to
 * _sourceVar.GetValueAsComponent. It then switches on the serialized _property to write alpha (a
 * float) or one of three boolean flags into _output. OnReset fills _source from the action's own
 * GameObject.
 */
using System;
using UnityEngine;

namespace GameFlow {
[HelpAttribute(@"es", @"Lee una propiedad del componente @UnityManual{CanvasGroup} especificado.")]
[UnityEngine.AddComponentMenu(@"")]
[HelpAttribute(@"en", @"Gets a property of the specified @UnityManual{CanvasGroup} component.")]
public class GetCanvasGroupProperty : Action, IExecutableInEditor {
  /// <summary>
  /// Members carry fixed numbers because Unity saves the selected enum value as an integer, so
  /// renumbering would change which property existing actions read.
  /// </summary>
  public enum Property {
    Alpha = 0,
    BlocksRaycasts = 1,
    IgnoreParentGroups = 2,
    Interactable = 3,
  }


  [UnityEngine.SerializeField]
  private UnityEngine.CanvasGroup _source;

  [UnityEngine.SerializeField]
  private Variable _sourceVar;

  [UnityEngine.SerializeField]
  private GetCanvasGroupProperty.Property _property;

  [UnityEngine.SerializeField]
  private Variable _output;

  protected override void OnReset()
  {
    _source = this.gameObject.GetComponent<UnityEngine.CanvasGroup>();
  }

  public override void Setup()
  {
    
  }

  public override void Execute()
  {
    UnityEngine.CanvasGroup source = (_sourceVar.GetValueAsComponent(_source, typeof(UnityEngine.CanvasGroup)) as UnityEngine.CanvasGroup);
    // If no CanvasGroup is resolved, the action ends early and _output keeps its previous value.
    if (source == null)
    {
      return;
    }
    switch (_property)
    {
      case GetCanvasGroupProperty.Property.Alpha:
        _output.SetValue(source.alpha);
        break;
      case GetCanvasGroupProperty.Property.BlocksRaycasts:
        _output.SetValue(source.blocksRaycasts);
        break;
      case GetCanvasGroupProperty.Property.IgnoreParentGroups:
        _output.SetValue(source.ignoreParentGroups);
        break;
      case GetCanvasGroupProperty.Property.Interactable:
        _output.SetValue(source.interactable);
        break;
    }
  }
}
}
