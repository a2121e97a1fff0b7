/*
 * Writes the world rotation of a Transform, as Euler angles in degrees, to an output variable. The
 * serialized _target is used when it is set; otherwise _targetVar is asked for a Transform, and
 * nothing is written when neither gives one.
 */
using UnityEngine;
using System;

namespace GameFlow
{
  [AddComponentMenu("")]
  [Help("en", "Gets the rotation (in Euler angles) of the specified object.")]
  [Help("es", "Obtiene la rotación (como ángulos Euler) del objeto especificado.")]
  public class GetRotation : Action, IExecutableInEditor
  {
    [SerializeField]
    private Transform _target;
    [SerializeField]
    private Variable _targetVar;
    [SerializeField]
    private Variable _output;

    protected override void OnReset ()
    {
    }

    public override void Setup ()
      {
    }

    public override void Execute ()
    {
      if (_output == null) { return; }
      Transform tr = _target;
      if (tr == null) 
        tr = _targetVar.GetValueAsComponent(_target, typeof(Transform)) as Transform;
      if (tr != null)
      {
        // eulerAngles gives each axis in the range 0 to 360, so a tilt of -30 degrees about X
        // reads as 330.
        _output.SetValue(tr.rotation.eulerAngles);
      }
    }
  }
}
