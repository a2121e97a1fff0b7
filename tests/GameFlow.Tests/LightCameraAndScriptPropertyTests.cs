// Tests of the Get*/Set*Property actions for lights, lens flares, wind zones, projectors, cameras,
// character controllers, rect transforms and script fields: a Set action writes into the stand-in
// component (or script field), a Get action reads it back into a Variable.
using GameFlow;
using UnityEngine;
using Xunit;

namespace GameFlow.Tests
{
    /// <summary>
    /// Each test adds a component to go or to a new GameObject, runs a Get or Set action on it and
    /// compares the result; Read and RunForOutput hand back the value the Get action leaves in its
    /// output.
    /// </summary>
    public class LightCameraAndScriptPropertyTests : Scene
    {
        /// <summary>
        /// Members count from 0, so Calm is 0, Angry 1 and Sleepy 2; SetScriptProperty writes 1 and
        /// expects Angry.
        /// </summary>
        public enum Mood { Calm, Angry, Sleepy }

        // A user script with public fields, as the script actions reach by reflection.
        public class Target : MonoBehaviour
        {
            public int count;
            public Mood mood;
            public Vector3 offset;
            /// <summary>
            /// speed is a C# property, not a field, and serves as the member the script actions do
            /// not reach.
            /// </summary>
            public float speed { get; set; }
        }

        [Fact]
        public void GetLightPropertyReadsSettings()
        {
            Light l = go.AddComponent<Light>();
            l.range = 25f; l.cullingMask = 9; l.type = LightType.Spot; l.color = Color.white;
            Assert.Equal(25f, Read<GetLightProperty>(l, GetLightProperty.Property.Range));
            // The mask comes back as the int 9, the only form the object comparison accepts.
            Assert.Equal(9, Read<GetLightProperty>(l, GetLightProperty.Property.CullingMask));
            Assert.Equal(LightType.Spot, Read<GetLightProperty>(l, GetLightProperty.Property.Type));
            Assert.Equal(Color.white, Read<GetLightProperty>(l, GetLightProperty.Property.Color));
        }

        [Fact]
        public void GetLightPropertyWithoutLightLeavesOutput()
        {
            Variable output = Var(7);
            // No light is given, so the output keeps its 7.
            Run<GetLightProperty>("_property", GetLightProperty.Property.Range, "_output", output);
            Assert.Equal(7, output.GetValue());
        }

        [Fact]
        public void GetLensFlarePropertyReadsSettings()
        {
            LensFlare f = go.AddComponent<LensFlare>();
            Flare asset = new Flare();
            f.brightness = 2.5f; f.flare = asset;
            Assert.Equal(2.5f, Read<GetLensFlareProperty>(f, GetLensFlareProperty.Property.Brightness));
            // The very same Flare asset object comes back, as Assert.Same demands.
            Assert.Same(asset, Read<GetLensFlareProperty>(f, GetLensFlareProperty.Property.Flare));
        }

        [Fact]
        public void GetWindZonePropertyReadsSettings()
        {
            WindZone w = go.AddComponent<WindZone>();
            w.mode = WindZoneMode.Spherical; w.radius = 12f;
            Assert.Equal(WindZoneMode.Spherical, Read<GetWindZoneProperty>(w, GetWindZoneProperty.Property.Mode));
            Assert.Equal(12f, Read<GetWindZoneProperty>(w, GetWindZoneProperty.Property.Radius));
        }

        [Fact]
        public void SetAndGetProjectorPropertyRoundTrip()
        {
            Projector p = go.AddComponent<Projector>();
            Run<SetProjectorProperty>("_target", p, "_property", SetProjectorProperty.Property.FieldOfView, "_fieldOfViewValue", 35f);
            Run<SetProjectorProperty>("_target", p, "_property", SetProjectorProperty.Property.IgnoreLayers, "_ignoreLayersValue", (LayerMask)6);
            Run<SetProjectorProperty>("_target", p, "_property", SetProjectorProperty.Property.Orthographic, "_valueVar", Var(true));
            Assert.Equal(35f, Read<GetProjectorProperty>(p, GetProjectorProperty.Property.FieldOfView));
            // IgnoreLayers reads back as the int 6, though it was written as a LayerMask.
            Assert.Equal(6, Read<GetProjectorProperty>(p, GetProjectorProperty.Property.IgnoreLayers));
            Assert.Equal(true, Read<GetProjectorProperty>(p, GetProjectorProperty.Property.Orthographic));
        }

        [Fact]
        public void GetCameraPropertyReadsSettings()
        {
            Camera c = go.AddComponent<Camera>();
            // The viewport rect covers the right half of the screen.
            c.depth = 3f; c.rect = new Rect(0.5f, 0f, 0.5f, 1f);
            // Each call gets a fresh output Variable.
            object Get(GetCameraProperty.Property p) => RunForOutput<GetCameraProperty>("_target", c, "_property", p, "_output", Var());
            Assert.Equal(3f, Get(GetCameraProperty.Property.Depth));
            // Pixel width is half the screen width: on a 1920 by 1080 screen that is 960, and the
            // aspect below is 960 / 1080, about 0.889.
            Assert.Equal(Screen.width * 0.5f, Get(GetCameraProperty.Property.PixelWidth));
            // The cast makes the expected value a float, matching the float the output holds.
            Assert.Equal((float)Screen.height, Get(GetCameraProperty.Property.PixelHeight));
            Assert.Equal(Screen.width * 0.5f / Screen.height, Get(GetCameraProperty.Property.Aspect));
            Assert.Equal(new Rect(0.5f, 0f, 0.5f, 1f), Get(GetCameraProperty.Property.Rect));
            // The pixel rect starts halfway across, at Screen.width * 0.5, and spans the full
            // height.
            Assert.Equal(new Rect(Screen.width * 0.5f, 0f, Screen.width * 0.5f, Screen.height), Get(GetCameraProperty.Property.PixelRect));
        }

        [Fact]
        public void GetCameraPropertyUsesVariableOnlyWithoutTarget()
        {
            Camera c = go.AddComponent<Camera>();
            c.depth = 4f;
            // With no _target set, the Camera held in the Variable is read, giving depth 4.
            Assert.Equal(4f, RunForOutput<GetCameraProperty>("_targetVar", Var(c), "_property", GetCameraProperty.Property.Depth, "_output", Var()));
            Camera other = new GameObject("Other").AddComponent<Camera>();
            other.depth = 9f;
            // With both given, _target wins: the other camera's depth 9 comes back, not 4.
            Assert.Equal(9f, RunForOutput<GetCameraProperty>("_target", other, "_targetVar", Var(c), "_property", GetCameraProperty.Property.Depth, "_output", Var()));
        }

        [Fact]
        public void GetCharacterControllerPropertyReadsShape()
        {
            CharacterController cc = go.AddComponent<CharacterController>();
            cc.height = 1.8f; cc.center = new Vector3(0f, 0.9f, 0f); cc.radius = 0.3f;
            go.transform.position = new Vector3(1f, 0f, 2f);
            // The bounds centre is the transform position plus center, (1,0,2) + (0,0.9,0) =
            // (1,0.9,2); the size is twice the radius, 0.6, across and the height, 1.8, upward.
            Assert.Equal(new Bounds(new Vector3(1f, 0.9f, 2f), new Vector3(0.6f, 1.8f, 0.6f)), Read<GetCharacterControllerProperty>(cc, GetCharacterControllerProperty.Property.Bounds));
            Assert.Equal(1.8f, Read<GetCharacterControllerProperty>(cc, GetCharacterControllerProperty.Property.Height));
            Assert.Equal(new Vector3(0f, 0.9f, 0f), Read<GetCharacterControllerProperty>(cc, GetCharacterControllerProperty.Property.Center));
            // The controller has not been moved, and isGrounded reads false.
            Assert.Equal(false, Read<GetCharacterControllerProperty>(cc, GetCharacterControllerProperty.Property.IsGrounded));
        }

        [Fact]
        public void GetRectTransformPropertyReadsLayoutAndRotation()
        {
            RectTransform rt = new GameObject("UI").AddComponent<RectTransform>();
            rt.anchoredPosition = new Vector2(10f, 20f); rt.sizeDelta = new Vector2(40f, 30f);
            rt.localRotation = Quaternion.Euler(0f, 0f, 90f);
            Assert.Equal(new Vector2(10f, 20f), Read<GetRectTransformProperty>(rt, GetRectTransformProperty.Property.AnchoredPosition));
            // With the pivot at its default centre, the rect starts at minus half the size, -40 /
            // 2 = -20 and -30 / 2 = -15; anchoredPosition does not enter it.
            Assert.Equal(new Rect(-20f, -15f, 40f, 30f), Read<GetRectTransformProperty>(rt, GetRectTransformProperty.Property.Rect));
            // Rotation comes back as Euler angles in a Vector3, not as a Quaternion.
            Assert.Equal(new Vector3(0f, 0f, 90f), Read<GetRectTransformProperty>(rt, GetRectTransformProperty.Property.LocalRotation));
        }

        [Fact]
        public void GetScriptPropertyReadsPublicFieldsOnly()
        {
            Target t = go.AddComponent<Target>();
            t.count = 5; t.mood = Mood.Sleepy; t.speed = 2f;
            // The field is named by a string, and its int value comes back as is.
            Assert.Equal(5, RunForOutput<GetScriptProperty>("_target", t, "_property", "count", "_output", Var()));
            Assert.Equal(Mood.Sleepy, RunForOutput<GetScriptProperty>("_target", t, "_property", "mood", "_output", Var()));
            // A C# property is not a field, so the output keeps its value.
            Assert.Equal(1, RunForOutput<GetScriptProperty>("_target", t, "_property", "speed", "_output", Var(1)));
        }

        [Fact]
        public void SetScriptPropertyWritesByFieldType()
        {
            Target t = go.AddComponent<Target>();
            // count is an int, so _intValue 8 is used and _floatValue 3 is ignored.
            Run<SetScriptProperty>("_target", t, "_property", "count", "_intValue", 8, "_floatValue", 3f);
            // The enum field takes the number 1, which is Angry.
            Run<SetScriptProperty>("_target", t, "_property", "mood", "_enumIntValue", 1);
            // The field name comes through _propertyVar instead of _property.
            Run<SetScriptProperty>("_target", t, "_propertyVar", Var("offset"), "_vector3Value", new Vector3(1f, 2f, 3f));
            Assert.Equal(8, t.count);
            Assert.Equal(Mood.Angry, t.mood);
            Assert.Equal(new Vector3(1f, 2f, 3f), t.offset);
        }

        [Fact]
        public void SetScriptPropertyStaticOverloadNeedsMatchingType()
        {
            Target t = go.AddComponent<Target>();
            // A float 4.5 does not match the int field, so count stays 0.
            SetScriptProperty.Execute(t, "count", 4.5f);
            Assert.Equal(0, t.count);
            // An int 4 matches the field type and is written.
            SetScriptProperty.Execute(t, "count", 4);
            Assert.Equal(4, t.count);
        }
    }
}
