/*
 * Tests for the force, attraction, velocity, gravity, ray, raycast and collider actions. NewRay
 * puts a GameFlow.Ray on the shared go object and Box places a box collider in the scene; each
 * test then adds actions to a program, plays it and reads the bodies, the rays or the output
 * variables. Some tests also call an action's static Execute directly and compare the result with
 * what the program wrote. Several raycast tests place objects so that the nearest hit differs from
 * the first one created, and the expected points follow from plain geometry on unit boxes and
 * spheres.
 */
using GameFlow;
using UnityEngine;
using Xunit;

namespace GameFlow.Tests
{
    public class PhysicsTests : Scene
    {
        // A GameFlow Ray from the origin along +Z with the given length.
        GameFlow.Ray NewRay(float length)
        {
            GameFlow.Ray r = go.AddComponent<GameFlow.Ray>();
            // Only the direction and length are set; the raycast tests that use this helper place
            // their boxes along +Z.
            r.direction = Vector3.forward; r.length = length;
            return r;
        }

        /// <summary>
        /// A default BoxCollider is a unit cube, so each face lies 0.5 from the box's center along
        /// each axis.
        /// </summary>
        static GameObject Box(Vector3 position)
        {
            GameObject b = new GameObject("Box");
            b.transform.position = position;
            b.AddComponent<BoxCollider>();
            return b;
        }

        [Fact]
        public void AddForceAppliesDirectionTimesMultiplier()
        {
            Program p = NewProgram();
            Rigidbody rb = go.AddComponent<Rigidbody>();
            AddForce a = Add<AddForce>(p);
            Set(a, "_target", rb); Set(a, "_type", AddForce.ForceType.Direction);
            // The direction (0, 2, 0) times the 1.5 multiplier gives (0, 3, 0).
            Set(a, "_directionVector3", new Vector3(0, 2, 0)); Set(a, "_multiplier", 1.5f);
            // VelocityChange adds the force straight to the velocity without dividing by mass.
            Set(a, "_mode", ForceMode.VelocityChange);
            Play(p);
            Assert.Equal(new Vector3(0, 3, 0), rb.velocity);
        }

        [Fact]
        public void AddForce2DUsesForceObject()
        {
            Program p = NewProgram();
            Rigidbody2D rb = go.AddComponent<Rigidbody2D>();
            Force f = go.AddComponent<Force>();
            f.direction = Vector3.right; f.magnitude = 5f;
            AddForce2D a = Add<AddForce2D>(p);
            Set(a, "_target", rb); Set(a, "_type", AddForce2D.ForceType.Force);
            // Magnitude 5 along +x times 0.5 gives an impulse of 2.5, which moves the 2D body's
            // default mass of 1 at 2.5.
            Set(a, "_directionForce", f); Set(a, "_multiplier", 0.5f); Set(a, "_mode", ForceMode.Impulse);
            Play(p);
            Assert.Equal(new Vector2(2.5f, 0), rb.velocity);
        }

        [Fact]
        public void AttractPullsTowardsPointAttenuated()
        {
            Program p = NewProgram();
            Rigidbody rb = go.AddComponent<Rigidbody>();
            Attract a = Add<Attract>(p);
            // The body sits at the origin and the point at (5, 0, 0), so the pull runs along +x.
            Set(a, "_target", rb); Set(a, "_pointType", Attract.PointType.Position);
            Set(a, "_point", new Vector3(5, 0, 0)); Set(a, "_attenuated", true);
            Play(p);
            // acceleration 10 at distance 5 gives 2, over one 0.02 step
            Assert.Equal(new Vector3(0.04f, 0, 0), rb.velocity);
        }

        [Fact]
        public void Attract2DPullsTowardsTransform()
        {
            Program p = NewProgram();
            Rigidbody2D rb = go.AddComponent<Rigidbody2D>();
            // A mass of 2 halves the result: 10 × 0.02 ÷ 2 gives the 0.1 expected along y toward
            // the target at (0, 3, 0).
            rb.mass = 2f;
            GameObject t = new GameObject("T"); t.transform.position = new Vector3(0, 3, 0);
            Attract2D a = Add<Attract2D>(p);
            Set(a, "_target", rb); Set(a, "_pointTransform", t.transform);
            Play(p);
            Assert.Equal(new Vector2(0, 0.1f), rb.velocity);
        }

        [Fact]
        public void GetVelocityReadsBothBodies()
        {
            Program p = NewProgram();
            Rigidbody rb = go.AddComponent<Rigidbody>(); rb.velocity = new Vector3(1, 2, 3);
            Rigidbody2D rb2 = go.AddComponent<Rigidbody2D>(); rb2.velocity = new Vector2(4, 5);
            Variable o1 = Var(), o2 = Var();
            GetVelocity g1 = Add<GetVelocity>(p); Set(g1, "_target", rb); Set(g1, "_output", o1);
            // The 3D action takes its body from _target, while the 2D one uses _source.
            GetVelocity2D g2 = Add<GetVelocity2D>(p); Set(g2, "_source", rb2); Set(g2, "_output", o2);
            Play(p);
            Assert.Equal(new Vector3(1, 2, 3), o1.vector3Value);
            Assert.Equal(new Vector2(4, 5), o2.vector2Value);
        }

        [Fact]
        public void LimitVelocityClampsSpeedKeepingDirection()
        {
            Program p = NewProgram();
            Rigidbody rb = go.AddComponent<Rigidbody>(); rb.velocity = new Vector3(3, 4, 0);
            Rigidbody2D rb2 = go.AddComponent<Rigidbody2D>(); rb2.velocity = new Vector2(0, 0.5f);
            // (3, 4, 0) has a speed of 5. Limiting it to 2 scales it by 0.4, giving (1.2, 1.6, 0)
            // with the same direction.
            LimitVelocity l = Add<LimitVelocity>(p); Set(l, "_target", rb); Set(l, "_max", 2f);
            // A 2D speed of 0.5 is below the minimum of 1, so it is raised to 1 along the same
            // direction, giving (0, 1).
            LimitVelocity2D l2 = Add<LimitVelocity2D>(p); Set(l2, "_target", rb2); Set(l2, "_min", 1f); Set(l2, "_max", 3f);
            Play(p);
            Assert.Equal(new Vector3(1.2f, 1.6f, 0), rb.velocity);
            Assert.Equal(new Vector2(0, 1), rb2.velocity);
        }

        [Fact]
        public void LimitVelocityLeavesBodyAtRest()
        {
            Rigidbody rb = go.AddComponent<Rigidbody>();
            // A zero velocity has no direction to stretch out to the minimum of 1, and it stays
            // zero.
            LimitVelocity.Execute(rb, 1f, 2f);
            Assert.Equal(Vector3.zero, rb.velocity);
        }

        [Fact]
        public void SetPhysicsPropertySetsGravity()
        {
            Program p = NewProgram();
            SetPhysicsProperty s = Add<SetPhysicsProperty>(p);
            // With no property chosen, the action sets gravity from _vector3Value. The default
            // gravity is put back afterwards for the tests that follow.
            Set(s, "_vector3Value", new Vector3(0, -1, 0));
            Play(p);
            Assert.Equal(new Vector3(0, -1, 0), Physics.gravity);
            Physics.gravity = new Vector3(0f, -9.81f, 0f);
        }

        [Fact]
        public void RayActionsReadPointAndProperties()
        {
            Program p = NewProgram();
            GameFlow.Ray r = NewRay(5f);
            // The direction (0, 0, 2) is not a unit vector, so the two outputs below differ.
            r.origin = new Vector3(1, 0, 0); r.direction = new Vector3(0, 0, 2);
            Variable point = Var(), end = Var();
            GetRayPoint g = Add<GetRayPoint>(p); Set(g, "_ray", r); Set(g, "_output", point);
            GetRayProperty rp = Add<GetRayProperty>(p); Set(rp, "_ray", r); Set(rp, "_property", GetRayProperty.Property.End); Set(rp, "_output", end);
            Play(p);
            // End lies 5 units from the origin along +z, while the point comes out at z 10, which
            // equals the direction's length of 2 times 5.
            Assert.Equal(new Vector3(1, 0, 10), point.vector3Value);
            Assert.Equal(new Vector3(1, 0, 5), end.vector3Value);
        }

        [Fact]
        public void RaycastActionsFindBoxesWithinLength()
        {
            Program p = NewProgram();
            GameFlow.Ray r = NewRay(10f);
            // The box at z 5 is created first, before those at z 3 and z 20.
            GameObject near = Box(new Vector3(0, 0, 5)); near.transform.position = new Vector3(0, 0, 5);
            near.transform.localScale = new Vector3(1, 1, 1);
            Box(new Vector3(0, 0, 3)); Box(new Vector3(0, 0, 20));
            Variable count = Var(), impact = Var(), world = Var();
            GetRaycastHitsCount c = Add<GetRaycastHitsCount>(p); Set(c, "_ray", r); Set(c, "_layers", (LayerMask)65531); Set(c, "_output", count);
            GetImpactPoint i = Add<GetImpactPoint>(p); Set(i, "_ray", r); Set(i, "_layers", (LayerMask)65531); Set(i, "_output", impact);
            // Space.Self gives the impact relative to the box that was hit.
            Set(i, "_space", Space.Self);
            i = Add<GetImpactPoint>(p); Set(i, "_ray", r); Set(i, "_layers", (LayerMask)65531); Set(i, "_output", world);
            Play(p);
            // The ray from go has length 10, so it reaches the boxes at z 3 and 5 but not the one
            // at z 20.
            Assert.Equal(2, count.intValue);
            Assert.Equal(new Vector3(0, 0, -0.5f), impact.vector3Value); // nearest box at z=3, local
            // The box at z=5 comes first in the scene, but the nearest impact is on the one at z=3.
            Assert.Equal(new Vector3(0, 0, 2.5f), world.vector3Value);
            // The static Execute with world space gives the same point as the program did.
            Assert.Equal(new Vector3(0, 0, 2.5f), GetImpactPoint.Execute(r, 65531, Space.World, Vector3.zero));
        }

        [Fact]
        public void RaycastHitsAddToListAndHitPropertyReadsThem()
        {
            GameObject b = Box(new Vector3(0, 0, 4));
            List list = go.AddComponent<List>();
            GameFlow.Ray ray = NewRay(10f);
            // With GameObjects as the output type, each hit's game object goes into the list.
            GetRaycastHits.Execute(ray, (LayerMask)65531, list, GetRaycastHits.OutputType.GameObjects);
            Assert.True(list.Contains(b));
            // Only one box lies on the ray, so the first hit of Unity's RaycastAll is that box;
            // ToUnityRay turns the GameFlow ray into Unity's own type.
            GameFlow.RaycastHit hit = GameFlow.RaycastHit.CreateInstance(Physics.RaycastAll(ray.ToUnityRay(), 10f, 65531)[0]);
            Program p = NewProgram();
            Variable o = Var();
            GetRaycastHitProperty g = Add<GetRaycastHitProperty>(p);
            Set(g, "_source", hit); Set(g, "_property", GetRaycastHitProperty.Property.GameObject); Set(g, "_output", o);
            Play(p);
            Assert.Same(b, o.GetValue());
        }

        [Fact]
        public void GetRigidbodyPropertiesReadBodies()
        {
            Program p = NewProgram();
            Rigidbody rb = go.AddComponent<Rigidbody>(); rb.rotation = Quaternion.Euler(0, -90, 0);
            Rigidbody2D rb2 = go.AddComponent<Rigidbody2D>(); rb2.mass = 3f;
            Variable rot = Var(), mass = Var();
            GetRigidbodyProperty g = Add<GetRigidbodyProperty>(p); Set(g, "_source", rb); Set(g, "_property", GetRigidbodyProperty.Property.Rotation); Set(g, "_output", rot);
            GetRigidbody2DProperty g2 = Add<GetRigidbody2DProperty>(p); Set(g2, "_source", rb2); Set(g2, "_property", GetRigidbody2DProperty.Property.Mass); Set(g2, "_output", mass);
            Play(p);
            // -90 degrees about y comes back as 270, since Unity reports Euler angles between 0
            // and 360.
            Assert.Equal(270f, rot.vector3Value.y, 3);
            Assert.Equal(3f, mass.floatValue);
        }

        [Fact]
        public void GetCollider2DPropertyReadsShapeMembers()
        {
            Program p = NewProgram();
            EdgeCollider2D e = go.AddComponent<EdgeCollider2D>();
            // Four points make three edges, the count the edge property returns.
            e.points = new Vector2[4];
            Variable o = Var();
            GetCollider2DProperty g = Add<GetCollider2DProperty>(p);
            Set(g, "_source", e); Set(g, "_edgeProperty", GetCollider2DProperty.EdgeProperty.EdgeCount); Set(g, "_output", o);
            Play(p);
            Assert.Equal(3, o.intValue);

            BoxCollider2D box = new GameObject("Box2D").AddComponent<BoxCollider2D>();
            box.transform.position = new Vector3(1, 1, 0); box.size = new Vector2(2, 3);
            CircleCollider2D circle = go.AddComponent<CircleCollider2D>(); circle.radius = 0.75f;
            Variable b = Var(), c = Var();
            p = NewProgram();
            g = Add<GetCollider2DProperty>(p); Set(g, "_source", box); Set(g, "_boxProperty", GetCollider2DProperty.BoxProperty.Bounds); Set(g, "_output", b);
            g = Add<GetCollider2DProperty>(p); Set(g, "_source", circle); Set(g, "_circleProperty", GetCollider2DProperty.CircleProperty.Bounds); Set(g, "_output", c);
            Play(p);
            // The box's bounds are centered at its position (1, 1, 0) with size (2, 3), and their
            // depth is 0.
            Assert.Equal(new Bounds(new Vector3(1, 1, 0), new Vector3(2, 3, 0)), b.GetValue());
            // A radius of 0.75 gives bounds 1.5 wide and 1.5 high.
            Assert.Equal(new Vector3(1.5f, 1.5f, 0), ((Bounds)c.GetValue()).size);

            circle.density = 2f; box.usedByEffector = true;
            // RunForOutput returns the output's value, so the density of 2 and the effector flag
            // can be checked inline.
            Assert.Equal(2f, RunForOutput<GetCollider2DProperty>("_source", circle, "_circleProperty", GetCollider2DProperty.CircleProperty.Density, "_output", Var()));
            Assert.Equal(true, RunForOutput<GetCollider2DProperty>("_source", box, "_boxProperty", GetCollider2DProperty.BoxProperty.UsedByEffector, "_output", Var()));
        }

        [Fact]
        public void RaycastsMeetSpheresAndTurnedBoxesByTheirShape()
        {
            GameObject s = new GameObject("Sphere"); s.transform.position = new Vector3(3, 0, 0);
            s.AddComponent<SphereCollider>().radius = 1f;
            Variable impact = Var(), count = Var();
            GameFlow.Ray r = go.AddComponent<GameFlow.Ray>();
            r.origin = new Vector3(0, 0.8f, 0); r.direction = Vector3.right; r.length = 10f;
            Program p = NewProgram();
            GetImpactPoint i = Add<GetImpactPoint>(p); Set(i, "_ray", r); Set(i, "_layers", (LayerMask)65531); Set(i, "_output", impact);
            Play(p);
            // The ray passes 0.8 from the sphere's center, so half the chord is √(1 − 0.64) = 0.6
            // and the ray enters at x 3 − 0.6 = 2.4.
            Assert.Equal(new Vector3(2.4f, 0.8f, 0), impact.vector3Value);

            // 1.27 from the center of a unit sphere, within its bounds: the ray passes beside it.
            r.origin = new Vector3(0, 0.9f, 0.9f);
            p = NewProgram();
            GetRaycastHitsCount c = Add<GetRaycastHitsCount>(p); Set(c, "_ray", r); Set(c, "_layers", (LayerMask)65531); Set(c, "_output", count);
            Play(p);
            // No hits are counted, so the ray is tested against the sphere's shape rather than its
            // bounding box.
            Assert.Equal(0, count.intValue);

            // A unit box turned 45 degrees about y is met at its nearest edge.
            Box(new Vector3(0, 0, 3)).transform.rotation = Quaternion.Euler(0, 45, 0);
            // The ray is reset to run from the origin along +z, which passes 3 from the sphere's
            // center and so misses it.
            r.origin = Vector3.zero; r.direction = Vector3.forward;
            p = NewProgram();
            i = Add<GetImpactPoint>(p); Set(i, "_ray", r); Set(i, "_layers", (LayerMask)65531); Set(i, "_output", impact);
            Play(p);
            // Turned 45 degrees, the box's nearest corner sits half a diagonal, 0.5·√2 ≈ 0.707, in
            // front of its center at z 3, which gives about 2.293, checked to three decimals.
            Assert.Equal(3 - 0.5f * (float)System.Math.Sqrt(2), impact.vector3Value.z, 3);
        }
    }
}
