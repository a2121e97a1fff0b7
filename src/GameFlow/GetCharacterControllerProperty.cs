/*
 * Reads one chosen property of a CharacterController and stores it in the output Variable. Execute
 * resolves the controller from _sourceVar.GetValueAsComponent, given the inspector field _source,
 * and stops without writing if nothing usable comes back. A switch on _property then forwards a
 * single getter's result to _output. The results range from bools and floats to Bounds, Vector3,
 * CollisionFlags, a Rigidbody and PhysicMaterial references. OnReset defaults _source to the
 * controller on the action's own GameObject.
 */
using System;
using UnityEngine;

namespace GameFlow {
[UnityEngine.AddComponentMenu(@"")]
[HelpAttribute(@"es", @"Lee una propiedad del componente @UnityManual{CharacterController} especificado.")]
[HelpAttribute(@"en", @"Gets a property of the specified @UnityManual{CharacterController} component.")]
public class GetCharacterControllerProperty : Action, IExecutableInEditor {
  /// <summary>
  /// SkinWidth takes 16 after Velocity rather than an alphabetical slot, keeping every earlier
  /// number unchanged for saved actions, since Unity stores the selection as an integer.
  /// </summary>
  public enum Property {
    AttachedRigidbody = 0,
    Bounds = 1,
    Center = 2,
    CollisionFlags = 3,
    ContactOffset = 4,
    DetectCollisions = 5,
    Enabled = 6,
    Height = 7,
    IsGrounded = 8,
    IsTrigger = 9,
    Material = 10,
    Radius = 11,
    SharedMaterial = 12,
    SlopeLimit = 13,
    StepOffset = 14,
    Velocity = 15,
    SkinWidth = 16,
  }


  [UnityEngine.SerializeField]
  private UnityEngine.CharacterController _source;

  [UnityEngine.SerializeField]
  private Variable _sourceVar;

  [UnityEngine.SerializeField]
  private GetCharacterControllerProperty.Property _property;

  [UnityEngine.SerializeField]
  private Variable _output;

  protected override void OnReset()
  {
    _source = this.gameObject.GetComponent<UnityEngine.CharacterController>();
  }

  public override void Setup()
  {
    
  }

  public override void Execute()
  {
    // A resolved object that is not a CharacterController becomes null through the "as" cast and
    // is then treated as no source.
    UnityEngine.CharacterController source = (_sourceVar.GetValueAsComponent(_source, typeof(UnityEngine.CharacterController)) as UnityEngine.CharacterController);
    if (source == null)
    {
      return;
    }
    // With no default branch, an unlisted value writes nothing.
    switch (_property)
    {
      case GetCharacterControllerProperty.Property.AttachedRigidbody:
        _output.SetValue(source.attachedRigidbody);
        break;
      case GetCharacterControllerProperty.Property.Bounds:
        _output.SetValue(source.bounds);
        break;
      case GetCharacterControllerProperty.Property.Center:
        _output.SetValue(source.center);
        break;
      case GetCharacterControllerProperty.Property.CollisionFlags:
        _output.SetValue(source.collisionFlags);
        break;
      case GetCharacterControllerProperty.Property.ContactOffset:
        _output.SetValue(source.contactOffset);
        break;
      case GetCharacterControllerProperty.Property.DetectCollisions:
        _output.SetValue(source.detectCollisions);
        break;
      case GetCharacterControllerProperty.Property.Enabled:
        _output.SetValue(source.enabled);
        break;
      case GetCharacterControllerProperty.Property.Height:
        _output.SetValue(source.height);
        break;
      // isGrounded reflects the controller's most recent Move call, so it only changes after the
      // controller has been moved.
      case GetCharacterControllerProperty.Property.IsGrounded:
        _output.SetValue(source.isGrounded);
        break;
      case GetCharacterControllerProperty.Property.IsTrigger:
        _output.SetValue(source.isTrigger);
        break;
      // Reading material makes Unity give this collider its own instance of the physic material,
      // whereas SharedMaterial below returns the shared asset.
      case GetCharacterControllerProperty.Property.Material:
        _output.SetValue(source.material);
        break;
      case GetCharacterControllerProperty.Property.Radius:
        _output.SetValue(source.radius);
        break;
      case GetCharacterControllerProperty.Property.SharedMaterial:
        _output.SetValue(source.sharedMaterial);
        break;
      case GetCharacterControllerProperty.Property.SlopeLimit:
        _output.SetValue(source.slopeLimit);
        break;
      case GetCharacterControllerProperty.Property.StepOffset:
        _output.SetValue(source.stepOffset);
        break;
      // velocity also comes from the controller's last movement, not from a Rigidbody.
      case GetCharacterControllerProperty.Property.Velocity:
        _output.SetValue(source.velocity);
        break;
      case GetCharacterControllerProperty.Property.SkinWidth:
        _output.SetValue(source.skinWidth);
        break;
    }
  }
}
}
