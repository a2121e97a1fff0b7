/*
 * Projects a world position onto the screen through the main camera and writes the result as a
 * Vector2. The static Execute does the projection, and the instance method resolves the position
 * through _positionVar first.
 */
using UnityEngine;
using System;

namespace GameFlow
{
  //! @en Gets a 2D screen point from the specified 3D world point.
  //! @es Obtiene un punto 2D de pantalla a partir del punto 3D especificado.
  [AddComponentMenu("")]
  [Help("en", "Gets a 2D screen point from the specified 3D world point.")]
  [Help("es", "Obtiene un punto 2D de pantalla a partir del punto 3D especificado.")]
  public class GetScreenPointFromWorldPoint : Action, IExecutableInEditor
  {
    [SerializeField]
    private Vector3 _position;
    [SerializeField]
    private Variable _positionVar;
    [SerializeField]
    private Variable _output;

    public Vector3 position
    {
      get { return _positionVar.GetValue(_position); }
    }

    public override void Execute ()
    {
      if (_output == null) { return; }
      _output.SetValue(Execute(position));
    }

    public static Vector2 Execute(Vector3 position)
    {
      // Without a camera tagged MainCamera the result is (0,0), which cannot be told apart from a
      // point at the bottom-left corner of the screen.
      if (Camera.main == null) { return Vector2.zero; }
      // The cast drops z, the distance in world units in front of the camera, so points behind the
      // camera still produce x and y values.
      return (Vector2)Camera.main.WorldToScreenPoint(position);
    }
  }
}
