/*
 * Reads one chosen property of a 2D collider and stores it in the output Variable. Execute takes
 * _source directly and only consults _sourceVar when that field is empty. It then tests the
 * collider against BoxCollider2D, CircleCollider2D, EdgeCollider2D and PolygonCollider2D in that
 * order. Each shape has its own enum and serialized selection, so switching between shapes keeps a
 * separate choice for each. The first matching type runs its switch and ends the method. A
 * collider of any other Collider2D subtype matches none of the tests and leaves _output unchanged.
 */
using System;
using UnityEngine;

namespace GameFlow {
[HelpAttribute(@"en", @"Gets a property of the specified @UnityManual{Collider2D} component.")]
[HelpAttribute(@"es", @"Lee una propiedad del componente @UnityManual{Collider2D} especificado.")]
[UnityEngine.AddComponentMenu(@"")]
public class GetCollider2DProperty : Action, IExecutableInEditor {
  /// <summary>
  /// All shape enums share the members numbered 0 to 8, and each adds its shape-specific ones from
  /// 9 upward. Unity saves each selection as an integer, so these numbers must stay stable.
  /// </summary>
  public enum BaseProperty {
    AttachedRigidbody = 0,
    Bounds = 1,
    Density = 2,
    Enabled = 3,
    IsTrigger = 4,
    Offset = 5,
    ShapeCount = 6,
    SharedMaterial = 7,
    UsedByEffector = 8,
  }


  public enum BoxProperty {
    AttachedRigidbody = 0,
    Bounds = 1,
    Density = 2,
    Enabled = 3,
    IsTrigger = 4,
    Offset = 5,
    ShapeCount = 6,
    SharedMaterial = 7,
    UsedByEffector = 8,
    Size = 9,
  }


  public enum CircleProperty {
    AttachedRigidbody = 0,
    Bounds = 1,
    Density = 2,
    Enabled = 3,
    IsTrigger = 4,
    Offset = 5,
    ShapeCount = 6,
    SharedMaterial = 7,
    UsedByEffector = 8,
    Radius = 9,
  }


  /// <summary>
  /// Edge colliders add two members, EdgeCount at 9 and PointCount at 10.
  /// </summary>
  public enum EdgeProperty {
    AttachedRigidbody = 0,
    Bounds = 1,
    Density = 2,
    Enabled = 3,
    IsTrigger = 4,
    Offset = 5,
    ShapeCount = 6,
    SharedMaterial = 7,
    UsedByEffector = 8,
    EdgeCount = 9,
    PointCount = 10,
  }


  public enum PolygonProperty {
    AttachedRigidbody = 0,
    Bounds = 1,
    Density = 2,
    Enabled = 3,
    IsTrigger = 4,
    Offset = 5,
    ShapeCount = 6,
    SharedMaterial = 7,
    UsedByEffector = 8,
    PathCount = 9,
  }


  [UnityEngine.SerializeField]
  private UnityEngine.Collider2D _source;

  [UnityEngine.SerializeField]
  private Variable _sourceVar;

  [UnityEngine.SerializeField]
  private GetCollider2DProperty.BaseProperty _baseProperty;

  [UnityEngine.SerializeField]
  private GetCollider2DProperty.BoxProperty _boxProperty;

  [UnityEngine.SerializeField]
  private GetCollider2DProperty.CircleProperty _circleProperty;

  [UnityEngine.SerializeField]
  private GetCollider2DProperty.EdgeProperty _edgeProperty;

  [UnityEngine.SerializeField]
  private GetCollider2DProperty.PolygonProperty _polygonProperty;

  [UnityEngine.SerializeField]
  private Variable _output;

  protected override void OnReset()
  {
    // GetComponent returns the first Collider2D on this GameObject, whatever its shape, or null if
    // there is none.
    _source = this.gameObject.GetComponent<UnityEngine.Collider2D>();
  }

  public override void Setup()
  {
    
  }

  public override void Execute()
  {
    // The inspector field wins: if _source is set, _sourceVar is never read.
    UnityEngine.Collider2D source = _source;
    if (source == null)
    {
      // This is reached only when _source is null, so the call receives null as its first
      // argument.
      source = (_sourceVar.GetValueAsComponent(_source, typeof(UnityEngine.Collider2D)) as UnityEngine.Collider2D);
    }
    if (source == null)
    {
      return;
    }
    // Each "as" cast yields null for other shapes, which moves control on to the next test.
    UnityEngine.BoxCollider2D boxCollider2D = (source as UnityEngine.BoxCollider2D);
    if (boxCollider2D != null)
    {
      // Only _boxProperty is read for a box collider. The circle, edge and polygon selections are
      // ignored here.
      switch (_boxProperty)
      {
        case GetCollider2DProperty.BoxProperty.AttachedRigidbody:
          _output.SetValue(source.attachedRigidbody);
          break;
        case GetCollider2DProperty.BoxProperty.Bounds:
          _output.SetValue(source.bounds);
          break;
        case GetCollider2DProperty.BoxProperty.Density:
          _output.SetValue(source.density);
          break;
        case GetCollider2DProperty.BoxProperty.UsedByEffector:
          _output.SetToggleValue(source.usedByEffector);
          break;
        case GetCollider2DProperty.BoxProperty.Enabled:
          // The Enabled, IsTrigger and UsedByEffector flags go through SetToggleValue, while every
          // other case uses SetValue.
          _output.SetToggleValue(source.enabled);
          break;
        case GetCollider2DProperty.BoxProperty.IsTrigger:
          _output.SetToggleValue(source.isTrigger);
          break;
        case GetCollider2DProperty.BoxProperty.Offset:
          _output.SetValue(source.offset);
          break;
        case GetCollider2DProperty.BoxProperty.ShapeCount:
          _output.SetValue(source.shapeCount);
          break;
        case GetCollider2DProperty.BoxProperty.SharedMaterial:
          _output.SetValue(source.sharedMaterial);
          break;
        case GetCollider2DProperty.BoxProperty.Size:
          // Size is the only case that reads from the typed boxCollider2D. The rest read the
          // shared Collider2D members from source.
          _output.SetValue(boxCollider2D.size);
          break;
      }
      // Returning here stops a box collider from reaching the later shape tests.
      return;
    }
    UnityEngine.CircleCollider2D circleCollider2D = (source as UnityEngine.CircleCollider2D);
    if (circleCollider2D != null)
    {
      // For circle colliders, the selection comes from _circleProperty, with Radius as its
      // shape-specific member.
      switch (_circleProperty)
      {
        case GetCollider2DProperty.CircleProperty.AttachedRigidbody:
          _output.SetValue(source.attachedRigidbody);
          break;
        case GetCollider2DProperty.CircleProperty.Bounds:
          _output.SetValue(source.bounds);
          break;
        case GetCollider2DProperty.CircleProperty.Density:
          _output.SetValue(source.density);
          break;
        case GetCollider2DProperty.CircleProperty.UsedByEffector:
          _output.SetToggleValue(source.usedByEffector);
          break;
        case GetCollider2DProperty.CircleProperty.Enabled:
          _output.SetToggleValue(source.enabled);
          break;
        case GetCollider2DProperty.CircleProperty.IsTrigger:
          _output.SetToggleValue(source.isTrigger);
          break;
        case GetCollider2DProperty.CircleProperty.Offset:
          _output.SetValue(source.offset);
          break;
        case GetCollider2DProperty.CircleProperty.ShapeCount:
          _output.SetValue(source.shapeCount);
          break;
        case GetCollider2DProperty.CircleProperty.SharedMaterial:
          _output.SetValue(source.sharedMaterial);
          break;
        case GetCollider2DProperty.CircleProperty.Radius:
          // radius is a float read from the typed circle collider.
          _output.SetValue(circleCollider2D.radius);
          break;
      }
      // This return ends the method once a circle collider has been handled.
      return;
    }
    UnityEngine.EdgeCollider2D edgeCollider2D = (source as UnityEngine.EdgeCollider2D);
    if (edgeCollider2D != null)
    {
      // For edge colliders, _edgeProperty adds two counts on top of the shared members.
      switch (_edgeProperty)
      {
        case GetCollider2DProperty.EdgeProperty.AttachedRigidbody:
          _output.SetValue(source.attachedRigidbody);
          break;
        case GetCollider2DProperty.EdgeProperty.Bounds:
          _output.SetValue(source.bounds);
          break;
        case GetCollider2DProperty.EdgeProperty.Density:
          _output.SetValue(source.density);
          break;
        case GetCollider2DProperty.EdgeProperty.UsedByEffector:
          _output.SetToggleValue(source.usedByEffector);
          break;
        case GetCollider2DProperty.EdgeProperty.Enabled:
          _output.SetToggleValue(source.enabled);
          break;
        case GetCollider2DProperty.EdgeProperty.IsTrigger:
          _output.SetToggleValue(source.isTrigger);
          break;
        case GetCollider2DProperty.EdgeProperty.Offset:
          _output.SetValue(source.offset);
          break;
        case GetCollider2DProperty.EdgeProperty.ShapeCount:
          _output.SetValue(source.shapeCount);
          break;
        case GetCollider2DProperty.EdgeProperty.SharedMaterial:
          _output.SetValue(source.sharedMaterial);
          break;
        // pointCount and edgeCount come from the typed edge collider. An edge chain of n points
        // has n - 1 edges, so for example 4 points give 3 edges.
        case GetCollider2DProperty.EdgeProperty.PointCount:
          _output.SetValue(edgeCollider2D.pointCount);
          break;
        case GetCollider2DProperty.EdgeProperty.EdgeCount:
          _output.SetValue(edgeCollider2D.edgeCount);
          break;
      }
      return;
    }
    UnityEngine.PolygonCollider2D polygonCollider2D = (source as UnityEngine.PolygonCollider2D);
    if (polygonCollider2D != null)
    {
      // The polygon branch is last, so it needs no return. A polygon collider still gets only one
      // write.
      switch (_polygonProperty)
      {
        case GetCollider2DProperty.PolygonProperty.AttachedRigidbody:
          _output.SetValue(source.attachedRigidbody);
          break;
        case GetCollider2DProperty.PolygonProperty.Bounds:
          _output.SetValue(source.bounds);
          break;
        case GetCollider2DProperty.PolygonProperty.Density:
          _output.SetValue(source.density);
          break;
        case GetCollider2DProperty.PolygonProperty.UsedByEffector:
          _output.SetToggleValue(source.usedByEffector);
          break;
        case GetCollider2DProperty.PolygonProperty.Enabled:
          _output.SetToggleValue(source.enabled);
          break;
        case GetCollider2DProperty.PolygonProperty.IsTrigger:
          _output.SetToggleValue(source.isTrigger);
          break;
        case GetCollider2DProperty.PolygonProperty.Offset:
          _output.SetValue(source.offset);
          break;
        case GetCollider2DProperty.PolygonProperty.ShapeCount:
          _output.SetValue(source.shapeCount);
          break;
        case GetCollider2DProperty.PolygonProperty.SharedMaterial:
          _output.SetValue(source.sharedMaterial);
          break;
        case GetCollider2DProperty.PolygonProperty.PathCount:
          // pathCount is the number of outlines the polygon collider holds, read from the typed
          // reference.
          _output.SetValue(polygonCollider2D.pathCount);
          break;
      }
    }
  }
}
}
