/*
 * Checks SetJointProperty on hinge, configurable and spring joints: each test builds a program of
 * one or two actions, plays it and asserts on the joint. For a ConfigurableJoint the action
 * follows _configProperty and not _hingeProperty, and for a SpringJoint it follows
 * _springProperty. Values come either from typed fields such as _floatValue and _motionValue or
 * from a Variable in _valueVar.
 */
using GameFlow;
using UnityEngine;
using Xunit;

namespace GameFlow.Tests
{
    public class JointTests : Scene
    {
        [Fact]
        public void SetJointPropertyWritesOneFieldOfAHingeStructAndASwitch()
        {
            HingeJoint hinge = go.AddComponent<HingeJoint>();
            hinge.limits = new JointLimits { min = -30, max = 30 };
            Program program = NewProgram();
            SetJointProperty max = Add<SetJointProperty>(program);
            Set(max, "_target", hinge);
            Set(max, "_hingeProperty", SetJointProperty.HingeJointProperty.Limits_Max);
            Set(max, "_floatValue", 45f);
            SetJointProperty use = Add<SetJointProperty>(program);
            Set(use, "_target", hinge);
            Set(use, "_hingeProperty", SetJointProperty.HingeJointProperty.UseLimits);
            // UseLimits takes its value from a Variable rather than a typed field.
            Set(use, "_valueVar", Var(true));
            Play(program);
            // Only limits.max changed to 45 while min keeps -30, so the action writes one field of
            // the JointLimits struct and keeps the others.
            Assert.Equal(-30f, hinge.limits.min);
            Assert.Equal(45f, hinge.limits.max);
            Assert.True(hinge.useLimits);
        }

        [Fact]
        public void SetJointPropertyFindsTheJointThroughTheVariableAndReadsOnlyItsTypesSelector()
        {
            GameObject other = new GameObject("Other");
            ConfigurableJoint joint = other.AddComponent<ConfigurableJoint>();
            Program program = NewProgram();
            SetJointProperty set = Add<SetJointProperty>(program);
            // The target is a GameObject held in a Variable, and the action finds the
            // ConfigurableJoint on it.
            Set(set, "_targetVar", Var(other));
            Set(set, "_hingeProperty", SetJointProperty.HingeJointProperty.BreakForce);
            Set(set, "_configProperty", SetJointProperty.ConfigJointProperty.AngularXMotion);
            Set(set, "_floatValue", 7f);
            Set(set, "_motionValue", ConfigurableJointMotion.Free);
            Play(program);
            Assert.Equal(ConfigurableJointMotion.Free, joint.angularXMotion);
            // The hinge selector BreakForce and the 7 in _floatValue did not reach breakForce.
            Assert.Equal(0f, joint.breakForce);
        }

        [Fact]
        public void SetJointPropertyConnectsTheRigidbodyOfAGameObjectHeldInTheVariable()
        {
            SpringJoint spring = go.AddComponent<SpringJoint>();
            GameObject body = new GameObject("Body");
            Rigidbody rigidbody = body.AddComponent<Rigidbody>();
            Program program = NewProgram();
            SetJointProperty set = Add<SetJointProperty>(program);
            Set(set, "_target", spring);
            Set(set, "_springProperty", SetJointProperty.SpringJointProperty.ConnectedBody);
            // The Variable holds the GameObject, and the Rigidbody on it becomes connectedBody.
            Set(set, "_valueVar", Var(body));
            Play(program);
            Assert.Same(rigidbody, spring.connectedBody);
        }
    }
}
