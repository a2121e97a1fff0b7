// Tests of the Get*/Set*Property actions for 2D effectors, navigation components and particle
// systems: a Set action writes into the stand-in component, a Get action reads it back into a
// Variable.
using GameFlow;
using UnityEngine;
using UnityEngine.AI;
using Xunit;

namespace GameFlow.Tests
{
    /// <summary>
    /// Each test adds one effector, navigation or particle component to go, runs actions on it with
    /// Run, and checks the component's own properties; the arguments to Run come as pairs of an
    /// action field name and the value put into that field.
    /// </summary>
    public class EffectorNavigationAndParticlePropertyTests : Scene
    {
        [Fact]
        public void SurfaceEffector2DPropertiesAreSetAndReadBack()
        {
            SurfaceEffector2D e = go.AddComponent<SurfaceEffector2D>();
            // Speed comes through _valueVar as a Variable, while the mask and bounce switch below
            // use their typed fields, so both ways of giving a value are covered.
            Run<SetSurfaceEffector2DProperty>("_target", e, "_property", SetSurfaceEffector2DProperty.Property.Speed, "_valueVar", Var(4.5f));
            Run<SetSurfaceEffector2DProperty>("_target", e, "_property", SetSurfaceEffector2DProperty.Property.ColliderMask, "_colliderMaskValue", (LayerMask)9);
            Run<SetSurfaceEffector2DProperty>("_target", e, "_property", SetSurfaceEffector2DProperty.Property.UseBounce, "_useBounceValue", true);
            Assert.Equal(4.5f, e.speed);
            // colliderMask is an int, so the LayerMask made from 9 must arrive as the same number.
            Assert.Equal(9, e.colliderMask);
            Assert.True(e.useBounce);

            // One output Variable serves both reads, and the second read overwrites the first.
            Variable output = Var();
            Run<GetSurfaceEffector2DProperty>("_source", e, "_property", GetSurfaceEffector2DProperty.Property.Speed, "_output", output);
            // Assert.Equal compares as object here, so the read must yield a boxed float; a double
            // 4.5 would not be equal.
            Assert.Equal(4.5f, output.GetValue());
            // The source is a Variable holding go, so the action has to find the SurfaceEffector2D
            // on that GameObject; the mask must come back as an int, not a LayerMask, for the
            // object comparison to pass.
            Run<GetSurfaceEffector2DProperty>("_sourceVar", Var(go), "_property", GetSurfaceEffector2DProperty.Property.ColliderMask, "_output", output);
            Assert.Equal(9, output.GetValue());
        }

        [Fact]
        public void SetPointEffector2DPropertyWritesForceSettings()
        {
            PointEffector2D e = go.AddComponent<PointEffector2D>();
            // The negative magnitude is stored as given, and the assertion expects -20 unchanged.
            Run<SetPointEffector2DProperty>("_target", e, "_property", SetPointEffector2DProperty.Property.ForceMagnitude, "_forceMagnitudeValue", -20f);
            // A number held by the variable becomes the enum member with that value.
            Run<SetPointEffector2DProperty>("_target", e, "_property", SetPointEffector2DProperty.Property.ForceMode, "_valueVar", Var(1));
            Run<SetPointEffector2DProperty>("_target", e, "_property", SetPointEffector2DProperty.Property.ForceSource, "_forceSourceValue", EffectorSelection2D.Collider);
            Assert.Equal(-20f, e.forceMagnitude);
            Assert.Equal(EffectorForceMode2D.InverseLinear, e.forceMode);
            Assert.Equal(EffectorSelection2D.Collider, e.forceSource);
            // forceTarget is never set, so this checks that writing forceSource left the
            // neighbouring forceTarget at Rigidbody.
            Assert.Equal(EffectorSelection2D.Rigidbody, e.forceTarget);
        }

        [Fact]
        public void SetPlatformEffector2DPropertyWritesArcAndSwitches()
        {
            PlatformEffector2D e = go.AddComponent<PlatformEffector2D>();
            // The property named SideAngleVariance ends up in sideArc, which is the property the
            // assertion reads.
            Run<SetPlatformEffector2DProperty>("_target", e, "_property", SetPlatformEffector2DProperty.Property.SideAngleVariance, "_valueVar", Var(30f));
            // false is written explicitly, so the assertion passes only if the action really turns
            // the switch off.
            Run<SetPlatformEffector2DProperty>("_target", e, "_property", SetPlatformEffector2DProperty.Property.UseOneWay, "_useOneWayValue", false);
            Assert.Equal(30f, e.sideArc);
            Assert.False(e.useOneWay);
        }

        [Fact]
        public void SetAreaEffector2DPropertyWritesForceAndMask()
        {
            AreaEffector2D e = go.AddComponent<AreaEffector2D>();
            Run<SetAreaEffector2DProperty>("_target", e, "_property", SetAreaEffector2DProperty.Property.ForceAngle, "_forceAngleValue", 90f);
            // 257 must come through as the same int, as the check on colliderMask shows.
            Run<SetAreaEffector2DProperty>("_target", e, "_property", SetAreaEffector2DProperty.Property.ColliderMask, "_colliderMaskValue", (LayerMask)257);
            // Here the Variable holds the enum member itself rather than a number.
            Run<SetAreaEffector2DProperty>("_target", e, "_property", SetAreaEffector2DProperty.Property.ForceTarget, "_valueVar", Var(EffectorSelection2D.Collider));
            Assert.Equal(90f, e.forceAngle);
            Assert.Equal(257, e.colliderMask);
            Assert.Equal(EffectorSelection2D.Collider, e.forceTarget);
        }

        [Fact]
        public void SetOffMeshLinkPropertyWritesCostAndEnds()
        {
            OffMeshLink link = go.AddComponent<OffMeshLink>();
            // end is a separate GameObject, so its Transform differs from go.transform and
            // Assert.Same can tell the two ends apart.
            GameObject end = new GameObject("End");
            Run<SetOffMeshLinkProperty>("_target", link, "_property", SetOffMeshLinkProperty.Property.CostOverride, "_costOverrideValue", 2.5f);
            // A variable holding a GameObject gives its Transform.
            Run<SetOffMeshLinkProperty>("_target", link, "_property", SetOffMeshLinkProperty.Property.EndTransform, "_valueVar", Var(end));
            Run<SetOffMeshLinkProperty>("_target", link, "_property", SetOffMeshLinkProperty.Property.StartTransform, "_startTransformValue", go.transform);
            Assert.Equal(2.5f, link.costOverride);
            Assert.Same(end.transform, link.endTransform);
            Assert.Same(go.transform, link.startTransform);
        }

        [Fact]
        public void SetNavMeshObstaclePropertyWritesShapeAndSize()
        {
            NavMeshObstacle o = go.AddComponent<NavMeshObstacle>();
            Run<SetNavMeshObstacleProperty>("_target", o, "_property", SetNavMeshObstacleProperty.Property.Shape, "_shapeValue", NavMeshObstacleShape.Capsule);
            // The size comes through a Variable; its components 2, 3 and 4 all differ, so any swap
            // would show in the assertion.
            Run<SetNavMeshObstacleProperty>("_target", o, "_property", SetNavMeshObstacleProperty.Property.Size, "_valueVar", Var(new Vector3(2, 3, 4)));
            Run<SetNavMeshObstacleProperty>("_target", o, "_property", SetNavMeshObstacleProperty.Property.Carving, "_carvingValue", true);
            Assert.Equal(NavMeshObstacleShape.Capsule, o.shape);
            Assert.Equal(new Vector3(2, 3, 4), o.size);
            Assert.True(o.carving);
        }

        [Fact]
        public void SetNavMeshAgentPropertyWritesMovementSettings()
        {
            NavMeshAgent agent = go.AddComponent<NavMeshAgent>();
            Run<SetNavMeshAgentProperty>("_target", agent, "_property", SetNavMeshAgentProperty.Property.Speed, "_valueVar", Var(6f));
            Run<SetNavMeshAgentProperty>("_target", agent, "_property", SetNavMeshAgentProperty.Property.Destination, "_destinationValue", new Vector3(1, 0, 5));
            Run<SetNavMeshAgentProperty>("_target", agent, "_property", SetNavMeshAgentProperty.Property.ObstacleAvoidanceType, "_obstacleAvoidanceTypeValue", ObstacleAvoidanceType.NoObstacleAvoidance);
            Assert.Equal(6f, agent.speed);
            Assert.Equal(new Vector3(1, 0, 5), agent.destination);
            Assert.Equal(ObstacleAvoidanceType.NoObstacleAvoidance, agent.obstacleAvoidanceType);
        }

        [Fact]
        public void SetParticleSystemPropertyWritesModulesAndSystem()
        {
            ParticleSystem ps = go.AddComponent<ParticleSystem>();
            // EmissionRate lands in emission.rateOverTime as a constant curve, which is why the
            // check reads .constant.
            Run<SetParticleSystemProperty>("_target", ps, "_property", SetParticleSystemProperty.Property.EmissionRate, "_emissionRateValue", 25f);
            // StartColor is written into main.startColor and read back through its single color.
            Run<SetParticleSystemProperty>("_target", ps, "_property", SetParticleSystemProperty.Property.StartColor, "_valueVar", Var(new Color(1, 0, 0, 1)));
            // PlaybackSpeed maps to main.simulationSpeed.
            Run<SetParticleSystemProperty>("_target", ps, "_property", SetParticleSystemProperty.Property.PlaybackSpeed, "_playbackSpeedValue", 2f);
            // randomSeed is a uint, so the int -1 is expected back as its 32-bit pattern: -1 is
            // 0xFFFFFFFF, which is 4294967295.
            Run<SetParticleSystemProperty>("_target", ps, "_property", SetParticleSystemProperty.Property.RandomSeed, "_randomSeedValue", -1);
            Assert.Equal(25f, ps.emission.rateOverTime.constant);
            Assert.Equal(new Color(1, 0, 0, 1), ps.main.startColor.color);
            Assert.Equal(2f, ps.main.simulationSpeed);
            Assert.Equal(4294967295u, ps.randomSeed);
        }

        [Fact]
        public void SetActionsWithoutTargetComponentChangeNothing()
        {
            // The variable holds a GameObject that has no such component: the action returns.
            GameObject other = new GameObject("Other");
            NavMeshAgent agent = go.AddComponent<NavMeshAgent>();
            // Both _target and _targetVar are set, and the speed check shows the 9 never reached
            // agent, so the GameObject in _targetVar decided the outcome.
            Run<SetNavMeshAgentProperty>("_target", agent, "_targetVar", Var(other), "_property", SetNavMeshAgentProperty.Property.Speed, "_speedValue", 9f);
            // 3.5 is the speed a new NavMeshAgent starts with, so the value is unchanged.
            Assert.Equal(3.5f, agent.speed);
        }
    }
}
