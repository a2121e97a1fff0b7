/*
 * Fetches the child GameObject at a given index under a target GameObject and stores it in the
 * output Variable. The target comes from _targetVar.GetValue, given the inspector field _target.
 * The index comes from _childIndexVar, given _childIndex, and is clamped to the existing children.
 */
using System;
using UnityEngine;

namespace GameFlow {
[UnityEngine.AddComponentMenu(@"")]
[HelpAttribute(@"en", @"Gets a child of the specified @UnityManual{GameObject}.")]
[HelpAttribute(@"es", @"Obtiene un hijo del @UnityManual{GameObject} especificado.")]
public class GetChild : Action, IExecutableInEditor {
  [UnityEngine.SerializeField]
  private UnityEngine.GameObject _target;

  [UnityEngine.SerializeField]
  private Variable _targetVar;

  [UnityEngine.SerializeField]
  private int _childIndex;

  [UnityEngine.SerializeField]
  private Variable _childIndexVar;

  [UnityEngine.SerializeField]
  private Variable _output;

  protected override void OnReset()
  {
    _target = this.gameObject;
  }

  public override void Execute()
  {
    // With no output Variable there is nowhere to store the result, so the action ends before
    // doing any lookup.
    if (_output == null)
    {
      return;
    }
    UnityEngine.GameObject target = (_targetVar.GetValue(_target) as UnityEngine.GameObject);
    if (target == null)
    {
      return;
    }
    int childCount = target.transform.childCount;
    // Without this exit the clamp range would be 0 to -1, and no valid index exists for GetChild.
    if (childCount == 0)
    {
      return;
    }
    int childIndex = _childIndexVar.GetValue(_childIndex);
    // Out-of-range indices snap to the ends rather than failing. With 3 children, 5 becomes 2 and
    // -1 becomes 0.
    childIndex = UnityEngine.Mathf.Clamp(childIndex, 0, childCount - 1);
    _output.SetValue(target.transform.GetChild(childIndex).gameObject);
  }
}
}
