/*
 * Writes the build index or the name of the active scene to an output variable, and does nothing
 * when no output is set.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System;

namespace GameFlow
{
  [AddComponentMenu("")]
  [Help("en", "Gets a property of the current scene.")]
  [Help("es", "Lee una propiedad de la escena actual.")]
  public class GetSceneProperty : Action, IExecutableInEditor
  {
    public enum Property
    {
      Index,
      Name
    }

    [SerializeField]
    private Property _property;
    [SerializeField]
    private Variable _output;

    public override void Execute ()
    {
      if (_output == null) { return; }

      Scene cs = SceneManager.GetActiveScene();
      switch (_property)
      {
      // buildIndex is -1 for a scene that is not listed in the build settings.
      case Property.Index: _output.SetValue(cs.buildIndex); break;
      case Property.Name: _output.SetValue(cs.name); break;
      }
    }
  }
}
