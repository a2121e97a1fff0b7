using System.Collections.Generic;
using GameFlow;
using UnityEngine;
using Xunit;

namespace GameFlow.Tests
{
    public class TransformTests : Scene
    {
        // Adds one action of type T to a new program, lets setup set its fields, plays one frame
        // (or more) and returns the action.
        T Run<T>(System.Action<T> setup, int frames = 1) where T : Action
        {
            Program program = NewProgram();
            T action = Add<T>(program);
            setup(action);
            Play(program, frames);
            return action;
        }

        static void Near(Vector3 expected, Vector3 actual)
        {
            Assert.True(Vector3.Distance(expected, actual) < 1e-3f, "expected " + expected + " got " + actual);
        }

        static bool Within(Vector3 v, Vector3 min, Vector3 max)
        {
            return v.x >= min.x && v.x <= max.x && v.y >= min.y && v.y <= max.y && v.z >= min.z && v.z <= max.z;
        }

        Transform NewAt(Vector3 position)
        {
            Transform t = new GameObject("T").transform;
            t.position = position;
            return t;
        }

        Camera MainCamera()
        {
            GameObject c = new GameObject("Camera");
            c.tag = "MainCamera";
            return c.AddComponent<Camera>();
        }

        [Fact]
        public void ClampRotationKeepsAnglesBetweenMinAndMax()
        {
            go.transform.eulerAngles = new Vector3(0f, 120f, 0f);
            Run<ClampRotation>(a => { Set(a, "_target", go.transform); Set(a, "_maxValue", new Vector3(0f, 90f, 0f)); });
            Near(new Vector3(0f, 90f, 0f), go.transform.eulerAngles);
        }

        [Fact]
        public void GetChildClampsTheIndex()
        {
            Transform first = NewAt(Vector3.zero), last = NewAt(Vector3.zero);
            first.parent = go.transform;
            last.parent = go.transform;
            Variable output = Var();
            Run<GetChild>(a => { Set(a, "_target", go); Set(a, "_childIndex", 5); Set(a, "_output", output); });
            Assert.Same(last.gameObject, output.GetValue());
        }

        [Fact]
        public void GetPositionAndRotationReadTheTransform()
        {
            go.transform.position = new Vector3(1f, 2f, 3f);
            go.transform.rotation = Quaternion.Euler(0f, 90f, 0f);
            Variable position = Var(), rotation = Var();
            Run<GetPosition>(a => { Set(a, "_targetVar", Var(go.transform)); Set(a, "_output", position); });
            Run<GetRotation>(a => { Set(a, "_target", go.transform); Set(a, "_output", rotation); });
            Near(new Vector3(1f, 2f, 3f), position.vector3Value);
            Near(new Vector3(0f, 90f, 0f), rotation.vector3Value);
        }

        Path NewPath(bool closed)
        {
            Path path = go.AddComponent<Path>();
            Set(path, "_points", new List<Transform> {
                NewAt(Vector3.zero), NewAt(new Vector3(10f, 0f, 0f)), NewAt(new Vector3(10f, 10f, 0f)) });
            path.closed = closed;
            return path;
        }

        Vector3 PathPosition(Path path, GetPositionInPath.Reference reference, string field, object value,
            Direction direction = Direction.Forward)
        {
            Variable output = Var();
            Run<GetPositionInPath>(a => {
                Set(a, "_path", path); Set(a, "_reference", reference); Set(a, field, value);
                Set(a, "_direction", direction); Set(a, "_output", output);
            });
            return output.vector3Value;
        }

        [Fact]
        public void GetPositionInPathByPointDistanceAndTime()
        {
            Path path = NewPath(false);
            Near(new Vector3(10f, 0f, 0f), PathPosition(path, GetPositionInPath.Reference.Point, "_point", 1));
            Near(new Vector3(10f, 5f, 0f), PathPosition(path, GetPositionInPath.Reference.Distance, "_distance", 15f));
            Near(new Vector3(10f, 0f, 0f), PathPosition(path, GetPositionInPath.Reference.Time, "_time", 0.5f));
        }

        [Fact]
        public void PathDistanceStopsAtTheEndsWrapsWhenClosedAndRunsBackward()
        {
            Path open = NewPath(false);
            Near(new Vector3(10f, 10f, 0f), PathPosition(open, GetPositionInPath.Reference.Distance, "_distance", 50f));
            Near(new Vector3(5f, 0f, 0f), PathPosition(open, GetPositionInPath.Reference.Distance, "_distance", 15f, Direction.Backward));
            Near(Vector3.zero, PathPosition(open, GetPositionInPath.Reference.Distance, "_distance", -3f));
            // Closed: 10 + 10 + 14.142 long; 1 unit past the whole loop is 1 unit along the first segment.
            Path closed = NewPath(true);
            float loop = 20f + System.MathF.Sqrt(200f);
            Near(new Vector3(1f, 0f, 0f), PathPosition(closed, GetPositionInPath.Reference.Distance, "_distance", loop + 1f));
        }

        [Fact]
        public void CurvedPathPassesThroughItsPoints()
        {
            Path path = NewPath(false);
            path.pathType = PathType.Curved;
            Vector3 end = PathPosition(path, GetPositionInPath.Reference.Time, "_time", 1f);
            Vector3 middle = PathPosition(path, GetPositionInPath.Reference.Time, "_time", 0.5f);
            Near(new Vector3(10f, 10f, 0f), end);
            Assert.True(Within(middle, new Vector3(5f, -2f, 0f), new Vector3(12f, 5f, 0f)), middle.ToString());
        }

        [Fact]
        public void GetRadialOffsetAroundTheCenter()
        {
            go.transform.position = new Vector3(1f, 0f, 0f);
            Variable output = Var();
            Run<GetRadialOffset>(a => {
                Set(a, "_center", go.transform); Set(a, "_radius", 2f); Set(a, "_angle", 90f); Set(a, "_output", output);
            });
            Near(new Vector3(3f, 0f, 0f), output.vector3Value);

            // In Self space the offset turns with the center: (2, 0, 0) becomes (0, 0, -2).
            go.transform.rotation = Quaternion.Euler(0f, 90f, 0f);
            Run<GetRadialOffset>(a => {
                Set(a, "_center", go.transform); Set(a, "_radius", 2f); Set(a, "_angle", 90f); Set(a, "_space", Space.Self); Set(a, "_output", output);
            });
            Near(new Vector3(1f, 0f, -2f), output.vector3Value);
        }

        [Fact]
        public void GetRectTransformOfTheSource()
        {
            RectTransform rect = go.AddComponent<RectTransform>();
            Variable output = Var();
            Run<GetRectTransform>(a => { Set(a, "_source", go); Set(a, "_output", output); });
            Assert.Same(rect, output.GetValue());
        }

        [Fact]
        public void ScreenPointsOfTheMainCamera()
        {
            MainCamera();
            Variable screen = Var();
            Run<GetScreenPointFromWorldPoint>(a => { Set(a, "_position", new Vector3(0f, 0f, 10f)); Set(a, "_output", screen); });
            Near(new Vector2(960f, 540f), screen.vector2Value);

            // Moved to the right edge of the screen, at the same depth.
            go.transform.position = new Vector3(0f, 0f, 10f);
            Run<SetPositionFromScreenPoint>(a => { Set(a, "_target", go.transform); Set(a, "_screenPosition", new Vector2(1920f, 540f)); });
            Near(new Vector3(1920f, 540f, 10f), Camera.main.WorldToScreenPoint(go.transform.position));
            Assert.True(go.transform.position.x > 10f);

            // A camera on the right half of the screen counts its points from the screen's corner.
            Camera.main.rect = new Rect(0.5f, 0f, 0.5f, 1f);
            Run<GetScreenPointFromWorldPoint>(a => { Set(a, "_position", new Vector3(0f, 0f, 10f)); Set(a, "_output", screen); });
            Near(new Vector2(1440f, 540f), screen.vector2Value);
        }

        [Fact]
        public void GetWorldPointFromScreenPointHitsWhatIsUnderThePoint()
        {
            MainCamera();
            NewAt(new Vector3(0f, 0f, 10f)).gameObject.AddComponent<BoxCollider>();
            Variable point = Var(Vector3.one);
            Run<GetWorldPointFromScreenPoint>(a => { Set(a, "_position", new Vector2(960f, 540f)); Set(a, "_output", point); });
            Near(new Vector3(0f, 0f, 9.5f), point.vector3Value);

            // Nothing under the corner: the output keeps its value.
            Run<GetWorldPointFromScreenPoint>(a => { Set(a, "_output", point); });
            Near(new Vector3(0f, 0f, 9.5f), point.vector3Value);
        }

        [Fact]
        public void LookAtTurnsTowardTheTargetOverItsDuration()
        {
            Program program = NewProgram();
            LookAt a = Add<LookAt>(program);
            Set(a, "_target", go.transform); Set(a, "_lookTarget", NewAt(new Vector3(5f, 0f, 0f)));
            Play(program, 30);
            float half = Quaternion.Angle(go.transform.rotation, Quaternion.LookRotation(Vector3.right));
            Assert.InRange(half, 40f, 50f);
            Play(program, 40);
            Near(Vector3.right, go.transform.forward);

            // A run that ended at once, for want of a look target, does not cut the next one short.
            go.transform.rotation = Quaternion.identity;
            Set(a, "_lookTarget", null);
            program.enabled = false;
            Play(program);
            Set(a, "_lookTarget", NewAt(new Vector3(5f, 0f, 0f)));
            program.enabled = false;
            Play(program, 30);
            Assert.InRange(Quaternion.Angle(go.transform.rotation, Quaternion.LookRotation(Vector3.right)), 40f, 50f);
        }

        [Fact]
        public void LookAtAtVelocityTakesTheTimeTheAngleNeeds()
        {
            Program program = NewProgram();
            LookAt a = Add<LookAt>(program);
            Set(a, "_target", go.transform); Set(a, "_mode", LookAt.Mode.Velocity); Set(a, "_speed", 45f);
            Set(a, "_lookTargetType", LookAt.TargetType.Vector3); Set(a, "_lookTargetVar", Var(new Vector3(-5f, 0f, 0f)));
            Play(program, 60);
            Vector3 left = new Vector3(-1f, 0f, 0f);
            Assert.InRange(Quaternion.Angle(go.transform.rotation, Quaternion.LookRotation(left)), 40f, 50f);
            Play(program, 70);
            Near(left, go.transform.forward);

            // The angle is the turned object's own: from (5, 0, 0) the origin lies 90 degrees left.
            Transform other = NewAt(new Vector3(5f, 0f, 0f));
            go.transform.position = new Vector3(0f, 0f, -20f);
            program = NewProgram();
            a = Add<LookAt>(program);
            Set(a, "_target", other); Set(a, "_mode", LookAt.Mode.Velocity); Set(a, "_speed", 45f);
            Set(a, "_lookTargetType", LookAt.TargetType.Vector3); Set(a, "_lookTargetVar", Var(Vector3.zero));
            Play(program, 60);
            Assert.InRange(Quaternion.Angle(other.rotation, Quaternion.LookRotation(left)), 40f, 50f);
        }

        [Fact]
        public void GetRandomPositionsAndRotationStayInTheirShapes()
        {
            Variable box = Var(), local = Var(), sphere = Var(), rotation = Var(), circle = Var(), local2D = Var();
            Vector3 max = new Vector3(1f, 2f, 3f);
            Transform t = NewAt(new Vector3(10f, 0f, 0f));
            Run<GetRandomPosition>(a => { Set(a, "_max", max); Set(a, "_output", box); });
            Run<GetRandomPosition>(a => { Set(a, "_space", GetRandomPosition.Space.Local); Set(a, "_transform", t); Set(a, "_max", max); Set(a, "_output", local); });
            Run<GetRandomPosition>(a => {
                Set(a, "_space", GetRandomPosition.Space.SphereSurface); Set(a, "_center", Vector3.one); Set(a, "_radius", 2f); Set(a, "_output", sphere);
            });
            Run<GetRandomRotation>(a => { Set(a, "_min", Vector3.zero); Set(a, "_maxVar", Var(max)); Set(a, "_output", rotation); });
            Run<GetRandomPosition2D>(a => {
                Set(a, "_space", GetRandomPosition2D.Space.Circle); Set(a, "_center", new Vector2(2f, 2f)); Set(a, "_output", circle);
            });
            Run<GetRandomPosition2D>(a => { Set(a, "_space", GetRandomPosition2D.Space.Local); Set(a, "_transform", t); Set(a, "_output", local2D); });
            Assert.True(Within(box.GetValue(Vector3.one * 9f), Vector3.zero, max));
            Assert.True(Within(local.GetValue(Vector3.zero), new Vector3(10f, 0f, 0f), new Vector3(11f, 2f, 3f)));
            Assert.InRange(Vector3.Distance(sphere.GetValue(Vector3.zero), Vector3.one), 1.999f, 2.001f);
            Assert.True(Within(rotation.GetValue(Vector3.one * 9f), Vector3.zero, max));
            Assert.InRange(Vector2.Distance(circle.GetValue(Vector2.zero), new Vector2(2f, 2f)), 0f, 1f);
            Vector2 p = local2D.GetValue(Vector2.zero);
            Assert.InRange(p.x, 10f, 11f); Assert.InRange(p.y, 0f, 1f);
        }

        [Fact]
        public void SetOrbitRotationTurnsAroundThePivot()
        {
            go.transform.position = new Vector3(1f, 0f, 0f);
            Run<SetOrbitRotation>(a => { Set(a, "_target", go.transform); Set(a, "_pivot", NewAt(Vector3.zero)); Set(a, "_angle", 90f); });
            Near(new Vector3(0f, 0f, -1f), go.transform.position);
        }

        [Fact]
        public void SetParentAttachesAndDetaches()
        {
            GameObject parent = new GameObject("Parent");
            Run<SetParent>(a => { Set(a, "_target", go); Set(a, "_parent", parent); });
            Assert.Same(parent.transform, go.transform.parent);
            Run<SetParent>(a => Set(a, "_target", go));
            Assert.Null(go.transform.parent);
        }

        [Fact]
        public void SetPathPropertyWritesTheChosenProperty()
        {
            Path path = go.AddComponent<Path>();
            Run<SetPathProperty>(a => { Set(a, "_target", path); Set(a, "_pathTypeValue", PathType.Curved); });
            Run<SetPathProperty>(a => { Set(a, "_targetVar", Var(path)); Set(a, "_property", SetPathProperty.Property.Subdivisions); Set(a, "_valueVar", Var(3)); });
            Run<SetPathProperty>(a => { Set(a, "_target", path); Set(a, "_property", SetPathProperty.Property.Closed); Set(a, "_boolValue", true); });
            Run<SetPathProperty>(a => { Set(a, "_target", path); Set(a, "_property", SetPathProperty.Property.Color); Set(a, "_colorValue", Color.black); });
            Assert.Equal(PathType.Curved, path.pathType);
            Assert.Equal(3, path.subdivisions);
            Assert.True(path.closed);
            Assert.Equal(Color.black, path.color);
        }

        [Fact]
        public void SetPositionAbsoluteRelativeAndMasked()
        {
            go.transform.position = new Vector3(5f, 5f, 5f);
            Run<SetPosition>(a => {
                Set(a, "_target", go.transform); Set(a, "_position", new Vector3(1f, 1f, 0f));
                Set(a, "_relative", true); Set(a, "_multiplier", 2f); Set(a, "_mask", new Vector3(1f, 0f, 1f));
            });
            Near(new Vector3(7f, 5f, 5f), go.transform.position);

            Transform parent = NewAt(new Vector3(10f, 0f, 0f));
            go.transform.parent = parent;
            Run<SetPosition>(a => { Set(a, "_target", go.transform); Set(a, "_position", Vector3.one); Set(a, "_space", Space.Self); });
            Near(new Vector3(11f, 1f, 1f), go.transform.position);

            // Relative in Self space moves along the parent's axes: local x is world -z here.
            parent.rotation = Quaternion.Euler(0f, 90f, 0f);
            Vector3 before = go.transform.position;
            Run<SetPosition>(a => { Set(a, "_target", go.transform); Set(a, "_position", Vector3.right); Set(a, "_relative", true); Set(a, "_space", Space.Self); });
            Near(before + new Vector3(0f, 0f, -1f), go.transform.position);
        }

        [Fact]
        public void SetPositionComponentWritesOneAxis()
        {
            go.transform.position = new Vector3(3f, 3f, 3f);
            Run<SetPositionComponent>(a => { Set(a, "_target", go.transform); Set(a, "_component", Vector3Component.Y); Set(a, "_value", 5f); });
            Run<SetPositionComponent>(a => {
                Set(a, "_target", go.transform); Set(a, "_relative", true); Set(a, "_value", 2f); Set(a, "_multiplier", 0.5f);
            });
            Near(new Vector3(4f, 5f, 3f), go.transform.position);
        }

        [Fact]
        public void SetRandomPositionRotationAndScaleStayInRange()
        {
            Vector3 max = new Vector3(1f, 80f, 3f);
            Run<SetRandomPosition>(a => { Set(a, "_target", go.transform); Set(a, "_max", max); });
            Run<SetRandomRotation>(a => { Set(a, "_target", go.transform); Set(a, "_max", new Vector3(0f, 80f, 0f)); });
            Run<SetRandomScale>(a => { Set(a, "_target", go.transform); Set(a, "_min", Vector3.one); Set(a, "_max", max); });
            Assert.True(Within(go.transform.position, Vector3.zero, max));
            Assert.True(Within(go.transform.eulerAngles, new Vector3(-1e-3f, 0f, -1e-3f), new Vector3(1e-3f, 80.01f, 1e-3f)));
            Assert.True(Within(go.transform.localScale, Vector3.one, max));
        }

        [Fact]
        public void SetRandomPositionRepeatsWithTheSameSeed()
        {
            Random.InitState(7);
            Run<SetRandomPosition>(a => Set(a, "_target", go.transform));
            Vector3 first = go.transform.position;
            Random.InitState(7);
            Run<SetRandomPosition>(a => Set(a, "_target", go.transform));
            Near(first, go.transform.position);
        }

        [Fact]
        public void SetScaleByVectorAndByFactor()
        {
            Run<SetScale>(a => {
                Set(a, "_target", go.transform); Set(a, "_scale", new Vector3(0.5f, 0f, 0f));
                Set(a, "_relative", true); Set(a, "_multiplier", 2f);
            });
            Near(new Vector3(2f, 1f, 1f), go.transform.localScale);
            Run<SetScale>(a => {
                Set(a, "_target", go.transform); Set(a, "_inputType", SetScale.ScaleInputType.Factor);
                Set(a, "_factor", 0.5f); Set(a, "_mask", new Vector3(1f, 1f, 0f));
            });
            Near(new Vector3(1f, 0.5f, 1f), go.transform.localScale);
        }

        [Fact]
        public void SetScaleComponentWritesOneAxis()
        {
            Run<SetScaleComponent>(a => {
                Set(a, "_target", go.transform); Set(a, "_component", Vector3Component.Z);
                Set(a, "_relative", true); Set(a, "_value", 0.5f); Set(a, "_multiplier", 3f);
            });
            Near(new Vector3(1f, 1f, 2.5f), go.transform.localScale);
        }
    }
}
