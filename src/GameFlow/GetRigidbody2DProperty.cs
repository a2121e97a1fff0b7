/*
 * Reads one property of a 2D physics body and writes it to an output variable. The body is
 * resolved by asking _sourceVar for a Rigidbody2D component, with the serialized _source passed
 * in, and Execute does nothing when that yields null. Each property is copied directly from the
 * Rigidbody2D, so the values keep Unity's own units and types: angles and angular velocity in
 * degrees, positions and velocities as Vector2, and modes as their Unity enum values.
 */
using UnityEngine;
using System;

namespace GameFlow
{
  //! @en Gets a property of the specified @UnityManual{Rigidbody2D} component.
  //! @es Lee una propiedad del componente @UnityManual{Rigidbody2D} especificado.
  [AddComponentMenu("")]
  [Help("en", "Gets a property of the specified @UnityManual{Rigidbody2D} component.")]
  [Help("es", "Lee una propiedad del componente @UnityManual{Rigidbody2D} especificado.")]
  public class GetRigidbody2DProperty : Action, IExecutableInEditor
  {
    public enum Property
    {
      AngularDrag,
      //! @en The angular drag of the Rigidbody2D.
      //! @es El arrastre angular del Rigidbody2D.
      AngularVelocity,
      //! @en The angular velocity of the Rigidbody2D in degrees per second.
      //! @es La velocidad angular (grados/seg) del Rigidbody2D.
      CenterOfMass,
      //! @en The center of mass of the rigidbody in local space (Read Only).
      //! @es El centro de masa del rigidbody en coordenadas locales (sólo lectura).
      CollisionDetectionMode,
      //! @en the level of collision detail.
      //! @es Nivel de detalle de detección de colisiones.
      Constraints,
      //! @en Determines which degrees of freedom, if any, are removed from Box2D's simulation.
      //! @es Determina que grados de libertad, si alguno, son eliminados de la simulación de Box2D.
      Drag,
      //! @en The linear drag of the Rigidbody2D.
      //! @es El arrastre lineal del Rigidbody2D.
      FreezeRotation,
      //! @en If true, the rigidbody rotation is constrained.
      //! @es Si es cierto, la rotación del rigidbody está restringida
      GravityScale,
      //! @en The degree to which this object is affected by gravity.
      //! @es El grado al cual este objecto es afectado por la gravedad.
      Inertia,
      //! @en The inertia of the rigidbody. It can only be set during DYNAMIC bodies.
      //! @es El momento de inercia del rigidbody. Sólo puede ser establecido durante cuerpos dinámicos.
      Interpolation,
      //! @en When Rigidbody2D is set to RigidbodyType2D.Dynamic interpolation can be used to make the object movement appear smoother.
      //! @es Cuando un Rigidbody2D se establece en RigidbodyType2D.Dynamic se puede interpolar el movimiento del objeto para hacer una apariencia más suave.
      IsKinematic,
      //! @en Is this rigidbody Kinematic?
      //! @es Este es un rigidbody kinematico?
      Mass,
      //! @en The mass of the Rigidbody2D.
      //! @es La masa del Rigidbody2D.
      Position,
      //! @en The position of the rigidbody.
      //! @es La posición del rigidbody.
      Rotation,
      //! @en The rotation angle (in degrees) of the rigidbody.
      //! @es El ángulo de rotación (en grados) del rigidbody.
      Simulated,
      //! @en Whether the Rigidbody2D is being simulated by the physics system or not.
      //! @es Si un Rigidbody2D está siendo simulado por el sistema físico.
      SleepMode,
      //! @en The sleep state that the rigidbody will be initialized in.
      //! @es El estado de dormir que el rigidbody estará inicializado.
      Velocity,
      //! @en The velocity of the Rigidbody2D.
      //! @es La velocidad del Rigidbody2D.
      WorldCenterOfMass
      //! @en The center of mass of the rigidbody in world space (Read Only).
      //! @es El centro de masa del rigidbody en coordenadas de mundo (sólo lectura).
    }

    /// <summary>
    /// This serialized body is passed to GetValueAsComponent; on reset it defaults to a Rigidbody2D
    /// on this object.
    /// </summary>
    [SerializeField]
    private Rigidbody2D _source;
    [SerializeField]
    private Variable _sourceVar;
    /// <summary>
    /// With no initializer, the selection starts at the first enum member, AngularDrag.
    /// </summary>
    [SerializeField]
    private Property _property;
    [SerializeField]
    private Variable _output;

    protected override void OnReset ()
    {
      // GetComponent yields null when this object has no Rigidbody2D, which leaves the source
      // empty until one is assigned.
      _source = this.gameObject.GetComponent<Rigidbody2D>();
    }

    public override void Setup ()
    {
      }

    public override void Execute ()
    {
      // The body here always comes through the variable call. GetRigidbodyProperty differs: it
      // uses its serialized field directly whenever that field is set.
      Rigidbody2D rb = _sourceVar.GetValueAsComponent(_source, typeof(Rigidbody2D)) as Rigidbody2D;
      if (rb == null) { return; }
      switch (_property)
      {
      case Property.AngularDrag: _output.SetValue(rb.angularDrag); break;
      case Property.AngularVelocity: _output.SetValue(rb.angularVelocity); break;
      // CenterOfMass is in the body's local space, while WorldCenterOfMass, the last case, is the
      // same point in world space. For an unrotated, unscaled body at (3,1) with a local center of
      // (0,0.5), they read (0,0.5) and (3,1.5).
      case Property.CenterOfMass: _output.SetValue(rb.centerOfMass); break;
      case Property.CollisionDetectionMode: _output.SetValue(rb.collisionDetectionMode); break;
      case Property.Constraints: _output.SetValue(rb.constraints); break;
      case Property.Drag: _output.SetValue(rb.drag); break;
      case Property.FreezeRotation: _output.SetValue(rb.freezeRotation); break;
      case Property.GravityScale: _output.SetValue(rb.gravityScale); break;
      case Property.Inertia: _output.SetValue(rb.inertia); break;
      case Property.Interpolation: _output.SetValue(rb.interpolation); break;
      case Property.IsKinematic: _output.SetValue(rb.isKinematic); break;
      case Property.Mass: _output.SetValue(rb.mass); break;
      // Position and Rotation are the physics body's own values, which can differ from the
      // Transform between physics steps when interpolation is in use.
      case Property.Position: _output.SetValue(rb.position); break;
      // Rotation is a single float in degrees around the Z axis, not a Vector3 like the 3D reader
      // writes.
      case Property.Rotation: _output.SetValue(rb.rotation); break;
      case Property.Simulated: _output.SetValue(rb.simulated); break;
      case Property.SleepMode: _output.SetValue(rb.sleepMode); break;
      case Property.Velocity: _output.SetValue(rb.velocity); break;
      case Property.WorldCenterOfMass: _output.SetValue(rb.worldCenterOfMass); break;
      }
    }
  }
}
