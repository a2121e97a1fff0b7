/*
 * Reads one of the global RenderSettings values and writes it to an output variable. It takes no
 * source object, because the settings apply to the whole scene's rendering, so Execute only
 * switches on the selected property. The values keep their Unity types: colors, floats, a bool,
 * the FogMode enum and a Material.
 */
using UnityEngine;
using System;

namespace GameFlow
{
  [AddComponentMenu("")]
  [Help("en", "Gets a property of the global Render Settings.")]
  [Help("es", "Lee una propiedad de los ajustes globales de Render.")]
  public class GetRenderProperty : Action, IExecutableInEditor
  {
    public enum Property
    {
      AmbientLight,
      //! @en The color used for the scene's ambient light.
      //! @es Color usado para la luz de ambiente en la escena.
      FlareFadeSpeed,
      //! @en The fade speed of all flares in the scene.
      //! @es La velocidad de desvanecimiento de todos los rellamados en la escena.
      FlareStrength,
      //! @en The intensity of all flares in the scene.
      //! @es El brillo de todos los rellamados en la escena.
      Fog,
      //! @en Enables linear fog (fog with linearly increasing density).
      //! @es Habilita niebla lineal (niebla con densidad lineal creciente) 
      FogColor,
      //! @en The color of the fog.
      //! @es El color de la niebla.
      FogDensity,
      //! @en The density of the exponential fog.
      //! @es La densidad de la niebla exponencial.
      FogEndDistance,
      //! @en The ending distance of linear fog.
      //! @es La distancia final de la niebla lineal.
      FogMode,
      //! @en Fog mode to use.
      //! @es Modo de niebla a usar.
      FogStartDistance,
      //! @en The starting distance of linear fog.
      //! @es La distancia inicial de la niebla lineal.
      HaloStrength,
      //! @en The intensity of halos in the scene.
      //! @es La intensidad de los halos en la escena.
      Skybox
      //! @en The global skybox to use.
      //! @es El skybox global a utilizar.
    }

    [SerializeField]
    private Variable _output;
    [SerializeField]
    private Property _property = Property.Fog;

    protected override void OnReset ()
    {
    }

    public override void Execute ()
    {
      switch (_property)
      {
      case Property.AmbientLight: _output.SetValue(RenderSettings.ambientLight); break;
      case Property.FlareFadeSpeed: _output.SetValue(RenderSettings.flareFadeSpeed); break;
      case Property.FlareStrength: _output.SetValue(RenderSettings.flareStrength); break;
      // Fog is the only case here that is written with SetToggleValue rather than SetValue; any
      // conversion that implies is left to Variable.
      case Property.Fog: _output.SetToggleValue(RenderSettings.fog); break;
      case Property.FogColor: _output.SetValue(RenderSettings.fogColor); break;
      // Fog density only affects the exponential fog modes, while the start and end distances only
      // apply to linear fog, so which of these values matters depends on the FogMode read below.
      case Property.FogDensity: _output.SetValue(RenderSettings.fogDensity); break;
      case Property.FogEndDistance: _output.SetValue(RenderSettings.fogEndDistance); break;
      // FogMode is written as the enum value itself: Linear, Exponential or ExponentialSquared.
      case Property.FogMode: _output.SetValue(RenderSettings.fogMode); break;
      case Property.FogStartDistance: _output.SetValue(RenderSettings.fogStartDistance); break;
      case Property.HaloStrength: _output.SetValue(RenderSettings.haloStrength); break;
      // Skybox is a Material reference and is null when no skybox material is assigned.
      case Property.Skybox: _output.SetValue(RenderSettings.skybox); break;
      }
    }
  }
}
