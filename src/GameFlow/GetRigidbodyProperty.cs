/*
 * Reads one property of a 3D physics body and writes it to an output variable. The serialized
 * _source is used directly when it is set. Only when it is null is _sourceVar asked for a
 * Rigidbody component, and if neither yields a body, Execute writes nothing. Quaternion values are
 * converted to Euler angles in degrees before they are written.
 */
using UnityEngine;
using System;

namespace GameFlow
{
  //! @en Gets a property of the specified @UnityManual{Rigidbody} component.
  //! @es Lee una propiedad del componente @UnityManual{Rigidbody} especificado.
  [AddComponentMenu("")]
  [Help("en", "Gets a property of the specified @UnityManual{Rigidbody} component.")]
  [Help("es", "Lee una propiedad del componente @UnityManual{Rigidbody} especificado.")]
  public class GetRigidbodyProperty : Action, IExecutableInEditor
  {
    public enum Property
    {
      AngularDrag,
      AngularVelocity,
      CenterOfMass,
      CollisionDetectionMode,
      Constraints,
      DetectCollisions,
      Drag,
      FreezeRotation,
      InertiaTensor,
      InertiaTensorRotation,
      Interpolation,
      IsKinematic,
      IsSleeping,
      Mass,
      MaxAngularVelocity,
      Position,
      Rotation,
      SolverIterations,
      UseConeFriction,
      UseGravity,
      Velocity,
      WorldCenterOfMass
    }

    [SerializeField]
    private Rigidbody _source;
    [SerializeField]
    private Variable _sourceVar;
    [SerializeField]
    private Property _property;
    [SerializeField]
    private Variable _output;

    protected override void OnReset ()
    {
      // Reset picks a Rigidbody on this object, or null when there is none.
      _source = base.GetComponent<Rigidbody>();
    }

    public override void Setup ()
    {
      }

    public override void Execute ()
    {
      Rigidbody rb = _source;
      // Because the field wins whenever it is set, a variable configured alongside an assigned
      // _source is not consulted.
      if (rb == null) 
        rb = _sourceVar.GetValueAsComponent(_source, typeof(Rigidbody)) as Rigidbody;
      if (rb == null) { return; }
      switch (_property)
      {
      case Property.AngularDrag: _output.SetValue(rb.angularDrag); break;
      case Property.AngularVelocity: _output.SetValue(rb.angularVelocity); break;
      case Property.CenterOfMass: _output.SetValue(rb.centerOfMass); break;
      case Property.CollisionDetectionMode: _output.SetValue(rb.collisionDetectionMode); break;
      case Property.Constraints: _output.SetValue(rb.constraints); break;
      case Property.DetectCollisions: _output.SetValue(rb.detectCollisions); break;
      case Property.Drag: _output.SetValue(rb.drag); break;
      case Property.FreezeRotation: _output.SetValue(rb.freezeRotation); break;
      case Property.InertiaTensor: _output.SetValue(rb.inertiaTensor); break;
      // InertiaTensorRotation and Rotation are quaternions in Unity, so their eulerAngles are
      // written instead. Each angle falls in 0 to 360, so a rotation of -90 degrees about Y reads
      // as (0,270,0).
      case Property.InertiaTensorRotation: _output.SetValue(rb.inertiaTensorRotation.eulerAngles); break;
      case Property.Interpolation: _output.SetValue(rb.interpolation); break;
      case Property.IsKinematic: _output.SetValue(rb.isKinematic); break;
      // IsSleeping is a method call rather than a stored setting, so it reflects the body's state
      // at the moment Execute runs.
      case Property.IsSleeping: _output.SetValue(rb.IsSleeping()); break;
      case Property.Mass: _output.SetValue(rb.mass); break;
      case Property.MaxAngularVelocity: _output.SetValue(rb.maxAngularVelocity); break;
      case Property.Position: _output.SetValue(rb.position); break;
      case Property.Rotation: _output.SetValue(rb.rotation.eulerAngles); break;
      case Property.SolverIterations: _output.SetValue(rb.solverIterations); break;
      case Property.UseConeFriction: break;
      case Property.UseGravity: _output.SetValue(rb.useGravity); break;
      case Property.Velocity: _output.SetValue(rb.velocity); break;
      case Property.WorldCenterOfMass: _output.SetValue(rb.worldCenterOfMass); break;
      }
    }
  }
}
