/*
 * Checks that each Condition's Evaluate returns the right bool for each of its comparisons. The
 * tests drive static input and platform state (Input key sets, Shader.globalKeywords, SystemInfo,
 * Game, Platform, AudioController) and the components those conditions read. Conditions come from
 * Cond<T>, which adds the component to the test object with a _comparison set. Set then changes
 * fields between asserts, so one condition is checked under several comparisons and inputs. Where
 * a field ending in Var holds a Variable and a plain value field is also set, the Variable's value
 * wins in the state, list, mouse button and keyword tests.
 */
using GameFlow;
using UnityEngine;
using Xunit;

namespace GameFlow.Tests
{
    public class ConditionTests : Scene
    {
        /// <summary>
        /// xUnit creates a new instance for every test, so this constructor runs before each one.
        /// The Input sets and global keywords are static; without the clear, a key or keyword left
        /// by an earlier test would change the results of the next.
        /// </summary>
        public ConditionTests()
        {
            Input.held.Clear();
            Input.pressed.Clear();
            Input.released.Clear();
            Shader.globalKeywords.Clear();
        }

        // A condition of type T on the test object, with the given comparison.
        T Cond<T>(object comparison) where T : Condition
        {
            // Set returns the object it was given, as its chained use in the tests shows, so the
            // new component comes back already configured.
            return Set(go.AddComponent<T>(), "_comparison", comparison);
        }

        [Fact]
        public void AnyKeyConditionIgnoresMouseButtons()
        {
            AnyKeyCondition down = Cond<AnyKeyCondition>(AnyKeyCondition.Comparison.IsDown);
            AnyKeyCondition just = Cond<AnyKeyCondition>(AnyKeyCondition.Comparison.IsJustDown);
            Input.held.Add(KeyCode.Mouse0);
            Input.pressed.Add(KeyCode.Mouse0);
            // Mouse0 is both held and pressed, but AnyKeyCondition leaves mouse buttons out, so
            // both comparisons are false.
            Assert.False(down.Evaluate());
            Assert.False(just.Evaluate());
            Input.held.Clear();
            Input.pressed.Clear();
            Input.held.Add(KeyCode.Space);
            Input.pressed.Add(KeyCode.Space);
            Assert.True(down.Evaluate());
            // Space, held and pressed in the same frame, makes both comparisons true.
            Assert.True(just.Evaluate());
            Input.pressed.Clear();
            Assert.True(down.Evaluate());
            // Once pressed is cleared, IsDown stays true and IsJustDown turns false.
            // AnyKeyCondition's IsDown includes the press frame, unlike KeyCondition's IsDown
            // below.
            Assert.False(just.Evaluate());
        }

        [Fact]
        public void AudioConditionReadsMute()
        {
            // AudioController.instance is shared, so mute is set back to false at the end of the
            // test.
            AudioController.instance.mute = true;
            Assert.True(Cond<AudioCondition>(AudioCondition.Comparison.IsMuted).Evaluate());
            Assert.False(Cond<AudioCondition>(AudioCondition.Comparison.IsNotMuted).Evaluate());
            AudioController.instance.mute = false;
        }

        [Fact]
        public void CurrentStateConditionComparesWithStateMachine()
        {
            StateMachine machine = go.AddComponent<StateMachine>();
            State a = go.AddComponent<State>(), b = go.AddComponent<State>();
            // Each state's container is set to the machine, and the condition finds the current
            // state through that container.
            a.container = machine;
            b.container = machine;
            machine.currentState = a;
            CurrentStateCondition c = Set(Cond<CurrentStateCondition>(CurrentStateCondition.Comparison.IsCurrent), "_state", a);
            Assert.True(c.Evaluate());
            // _stateVar, holding b, takes precedence over _state, so the condition now compares b
            // with the current state a, which is false.
            Set(c, "_stateVar", Var(b));
            Assert.False(c.Evaluate());
            // The static Evaluate takes the comparison and the state directly: b is not current,
            // so IsNotCurrent is true.
            Assert.True(CurrentStateCondition.Evaluate(CurrentStateCondition.Comparison.IsNotCurrent, b));
            // Without a state machine as container both comparisons are false.
            b.container = go;
            Assert.False(CurrentStateCondition.Evaluate(CurrentStateCondition.Comparison.IsNotCurrent, b));
            // A null state is false as well.
            Assert.False(CurrentStateCondition.Evaluate(CurrentStateCondition.Comparison.IsCurrent, null));
        }

        [Fact]
        public void DeviceTypeConditionReadsSystemInfo()
        {
            SystemInfo.deviceType = DeviceType.Handheld;
            Assert.True(Cond<DeviceTypeCondition>(DeviceTypeCondition.Comparison.IsMobile).Evaluate());
            // Handheld counts as mobile and as not desktop, but not as console.
            Assert.True(Cond<DeviceTypeCondition>(DeviceTypeCondition.Comparison.IsNotDesktop).Evaluate());
            Assert.False(Cond<DeviceTypeCondition>(DeviceTypeCondition.Comparison.IsConsole).Evaluate());
            SystemInfo.deviceType = DeviceType.Desktop;
            Assert.True(Cond<DeviceTypeCondition>(DeviceTypeCondition.Comparison.IsDesktop).Evaluate());
        }

        [Fact]
        public void DistanceConditionComparesDistance()
        {
            Transform other = new GameObject("Other").transform;
            other.position = new Vector3(3f, 4f, 0f);
            // go stays at the origin and other sits at (3, 4, 0), so the distance is sqrt(9 + 16)
            // = 5, an exact float that IsEqualTo can match.
            DistanceCondition c = Set(Set(Cond<DistanceCondition>(DistanceCondition.Comparison.IsEqualTo), "_t1", go.transform), "_t2", other);
            Set(c, "_floatValue", 5f);
            Assert.True(c.Evaluate());
            Set(c, "_comparison", DistanceCondition.Comparison.IsGreaterThan);
            // 5 is not greater than 5, while IsLessThanOrEqualTo below accepts it.
            Assert.False(c.Evaluate());
            Set(c, "_comparison", DistanceCondition.Comparison.IsLessThanOrEqualTo);
            Assert.True(c.Evaluate());
            // A missing transform is false even for IsNotEqualTo.
            Set(Set(c, "_comparison", DistanceCondition.Comparison.IsNotEqualTo), "_t2", null);
            Assert.False(c.Evaluate());
        }

        [Fact]
        public void GameConditionReadsGameFlags()
        {
            Game.paused = true;
            Assert.True(Cond<GameCondition>(GameCondition.Comparison.IsPaused).Evaluate());
            Assert.False(Cond<GameCondition>(GameCondition.Comparison.IsNotPaused).Evaluate());
            // Nothing marks the game as over here, so IsNotOver is true.
            Assert.True(Cond<GameCondition>(GameCondition.Comparison.IsNotOver).Evaluate());
        }

        [Fact]
        public void GameObjectConditionTestsProperties()
        {
            GameObject target = new GameObject("Target");
            target.tag = "Player";
            target.layer = 8;
            GameObjectCondition c = Set(Cond<GameObjectCondition>(GameObjectCondition.Comparison.IsActive), "_gameObject", target);
            // A new GameObject starts active.
            Assert.True(c.Evaluate());
            target.SetActive(false);
            Assert.False(c.Evaluate());
            Set(Set(c, "_comparison", GameObjectCondition.Comparison.IsTaggedAs), "_tag", "Player");
            Assert.True(c.Evaluate());
            // The layer comes from a Variable holding 8, matching target.layer.
            Set(Set(c, "_comparison", GameObjectCondition.Comparison.IsInLayer), "_layerVar", Var(8));
            Assert.True(c.Evaluate());
            Set(c, "_comparison", GameObjectCondition.Comparison.IsNotThis);
            // target is not the test object go, so IsNotThis holds.
            Assert.True(c.Evaluate());
            Set(Set(c, "_comparison", GameObjectCondition.Comparison.IsEqualTo), "_other", target);
            Assert.True(c.Evaluate());
            // An unresolved object is false for the negated comparisons too.
            Set(Set(c, "_comparison", GameObjectCondition.Comparison.IsNotThis), "_gameObject", null);
            Assert.False(c.Evaluate());
        }

        [Fact]
        public void KeyConditionSplitsPhases()
        {
            // The Key component carries KeyCode.A, and each KeyCondition reads A through it.
            Key key = Set(go.AddComponent<Key>(), "_keyCode", KeyCode.A);
            KeyCondition down = Set(Cond<KeyCondition>(KeyCondition.Comparison.IsDown), "_key", key);
            KeyCondition just = Set(Cond<KeyCondition>(KeyCondition.Comparison.IsJustDown), "_key", key);
            KeyCondition up = Set(Cond<KeyCondition>(KeyCondition.Comparison.IsUp), "_key", key);
            KeyCondition justUp = Set(Cond<KeyCondition>(KeyCondition.Comparison.IsJustUp), "_key", key);
            Input.held.Add(KeyCode.A);
            Input.pressed.Add(KeyCode.A);
            // In the press frame (held and pressed) only IsJustDown is true. IsDown excludes that
            // first frame.
            Assert.Equal(new[] { false, true, false, false }, new[] { down.Evaluate(), just.Evaluate(), up.Evaluate(), justUp.Evaluate() });
            Input.pressed.Clear();
            // Held without the press event gives IsDown only.
            Assert.Equal(new[] { true, false, false, false }, new[] { down.Evaluate(), just.Evaluate(), up.Evaluate(), justUp.Evaluate() });
            Input.held.Clear();
            Input.released.Add(KeyCode.A);
            // In the release frame only IsJustUp is true. IsUp excludes that frame, mirroring
            // IsDown.
            Assert.Equal(new[] { false, false, false, true }, new[] { down.Evaluate(), just.Evaluate(), up.Evaluate(), justUp.Evaluate() });
            Input.released.Clear();
            // With no entry for A in any set, only IsUp is true.
            Assert.Equal(new[] { false, false, true, false }, new[] { down.Evaluate(), just.Evaluate(), up.Evaluate(), justUp.Evaluate() });
        }

        [Fact]
        public void LayerConditionComparesIndex()
        {
            go.layer = 5;
            LayerCondition c = Set(Set(Cond<LayerCondition>(LayerCondition.Comparison.IsEqualTo), "_gameObject", go), "_layer", 5);
            Assert.True(c.Evaluate());
            Set(c, "_comparison", LayerCondition.Comparison.IsNotEqualTo);
            // The layers are equal, so IsNotEqualTo fails.
            Assert.False(c.Evaluate());
        }

        [Fact]
        public void ListConditionTestsEmptinessAndContent()
        {
            List list = Set(go.AddComponent<List>(), "_dataType", DataType.Integer);
            ListCondition c = Set(Cond<ListCondition>(ListCondition.Comparison.IsEmpty), "_list", list);
            // A new list holds no values, so IsEmpty is true.
            Assert.True(c.Evaluate());
            list.AddValue(3);
            Set(Set(c, "_comparison", ListCondition.Comparison.Contains), "_intValue", 3);
            Assert.True(c.Evaluate());
            // _valueVar, holding 4, takes precedence over _intValue 3, so Contains is false for a
            // list holding only 3.
            Set(c, "_valueVar", Var(4));
            Assert.False(c.Evaluate());
            Set(c, "_comparison", ListCondition.Comparison.DoesNotContain);
            // The same 4 makes DoesNotContain true.
            Assert.True(c.Evaluate());
        }

        [Fact]
        public void ListCountConditionComparesCount()
        {
            List list = go.AddComponent<List>();
            list.AddValue("a");
            list.AddValue("b");
            // The list comes through a Variable and holds two values, so the count 2 is greater
            // than 1.
            ListCountCondition c = Set(Set(Cond<ListCountCondition>(ListCountCondition.Comparison.IsGreaterThan), "_listVar", Var(list)), "_intValue", 1);
            Assert.True(c.Evaluate());
            Set(c, "_comparison", ListCountCondition.Comparison.IsLessThan);
            Assert.False(c.Evaluate());
            Set(c, "_comparison", ListCountCondition.Comparison.IsEqualTo);
            // The count 2 is not equal to 1.
            Assert.False(c.Evaluate());
        }

        [Fact]
        public void MouseButtonConditionReadsButton()
        {
            // This condition is added without Cond, so it keeps the comparison it starts with.
            // Right maps to Mouse1 here, which is held and just pressed, and that comparison
            // evaluates to true.
            MouseButtonCondition c = Set(go.AddComponent<MouseButtonCondition>(), "_button", MouseButton.Right);
            Input.held.Add(KeyCode.Mouse1);
            Input.pressed.Add(KeyCode.Mouse1);
            Assert.True(c.Evaluate());
            Set(c, "_comparison", MouseButtonCondition.Comparison.IsUp);
            Assert.False(c.Evaluate());
            // _buttonVar, holding Left, takes precedence over _button. Mouse0 is not held, so IsUp
            // becomes true.
            Set(c, "_buttonVar", Var(MouseButton.Left));
            Assert.True(c.Evaluate());
        }

        [Fact]
        public void ParameterValueConditionComparesValue()
        {
            Parameter p = go.AddComponent<Parameter>();
            p.SetValue(7);
            // ParameterValueCondition uses VariableValueCondition's comparisons. The parameter's 7
            // is greater than 5.
            ParameterValueCondition c = Set(Set(Cond<ParameterValueCondition>(VariableValueCondition.Comparison.IsGreaterThan), "_variable", p), "_intValue", 5);
            Assert.True(c.Evaluate());
            Set(c, "_comparison", VariableValueCondition.Comparison.IsLessThanOrEqualTo);
            Assert.False(c.Evaluate());
            p.SetValue("abc");
            // The same parameter now holds a string, and IsEqualTo compares it with "abc" from
            // _valueVar.
            Set(Set(c, "_comparison", VariableValueCondition.Comparison.IsEqualTo), "_valueVar", Var("abc"));
            Assert.True(c.Evaluate());
        }

        [Fact]
        public void PlatformConditionComparesPlatformAndType()
        {
            // Platform.current and Platform.type are static, so they are saved here and restored
            // at the end for the other tests.
            RuntimePlatform oldPlatform = Platform.current;
            PlatformType oldType = Platform.type;
            Platform.current = RuntimePlatform.Android;
            Platform.type = PlatformType.Mobile;
            Assert.True(Set(Cond<PlatformCondition>(PlatformCondition.Comparison.Is), "_platform", RuntimePlatform.Android).Evaluate());
            // LinuxPlayer differs from the current Android, so IsNot is true.
            Assert.True(Set(Cond<PlatformCondition>(PlatformCondition.Comparison.IsNot), "_platformVar", Var(RuntimePlatform.LinuxPlayer)).Evaluate());
            // TypeIs compares Platform.type, which is Mobile, with Desktop, so it is false.
            Assert.False(Set(Cond<PlatformCondition>(PlatformCondition.Comparison.TypeIs), "_type", PlatformType.Desktop).Evaluate());
            Platform.current = oldPlatform;
            Platform.type = oldType;
        }

        [Fact]
        public void RayConditionCastsAgainstColliders()
        {
            // The name is qualified so it means the GameFlow component and not UnityEngine.Ray.
            GameFlow.Ray ray = go.AddComponent<GameFlow.Ray>();
            ray.origin = new Vector3(0f, 0f, -5f);
            BoxCollider box = new GameObject("Box").AddComponent<BoxCollider>();
            RayCondition c = Set(Set(go.AddComponent<RayCondition>(), "_ray", ray), "_collider", box);
            // The value -1 sets every bit of the mask, so every layer takes part in the cast.
            Set(c, "_layers", (LayerMask)(-1));
            // With the comparison the condition starts with, the ray from z = -5 hits box.
            Assert.True(c.Evaluate());
            Set(c, "_comparison", RayCondition.Comparison.AnyCollider);
            Assert.True(c.Evaluate());
            Set(c, "_comparison", RayCondition.Comparison.NoCollider);
            Assert.False(c.Evaluate());
            // The ray's length limits the cast.
            ray.length = 2f;
            // NoCollider is still the comparison here, so true means the 2-unit ray stops short of
            // the box.
            Assert.True(c.Evaluate());
            // A zero direction casts nothing: NoCollider is true, the Collider check false.
            ray.direction = Vector3.zero;
            Assert.True(c.Evaluate());
            Set(c, "_comparison", RayCondition.Comparison.Collider);
            Assert.False(c.Evaluate());
        }

        [Fact]
        public void ShaderConditionReadsSupport()
        {
            Shader shader = new Shader();
            ShaderCondition c = Set(Cond<ShaderCondition>(ShaderCondition.Comparison.IsSupported), "_shader", shader);
            // A new Shader reports that it is supported.
            Assert.True(c.Evaluate());
            shader.isSupported = false;
            Set(c, "_comparison", ShaderCondition.Comparison.IsNotSupported);
            Assert.True(c.Evaluate());
            Set(c, "_shader", null);
            // With no shader, even IsNotSupported is false.
            Assert.False(c.Evaluate());
        }

        [Fact]
        public void ShaderKeywordConditionChecksGlobalAndMaterial()
        {
            Shader.globalKeywords.Add("FOG");
            Material material = new Material();
            material.keywords.Add("GLOW");
            ShaderKeywordCondition c = Set(Cond<ShaderKeywordCondition>(ShaderKeywordCondition.Comparison.IsEnabled), "_keyword", "FOG");
            // The scope the condition starts with checks the global keywords, where FOG is
            // enabled.
            Assert.True(c.Evaluate());
            Set(Set(c, "_scope", ShaderKeywordCondition.Scope.Material), "_material", material);
            // The material scope looks only at the material's keywords, which hold GLOW but not
            // FOG.
            Assert.False(c.Evaluate());
            // _keywordVar, holding GLOW, takes precedence over _keyword FOG, so the check is true.
            Set(c, "_keywordVar", Var("GLOW"));
            Assert.True(c.Evaluate());
            // An empty keyword is false even for IsNotEnabled.
            Set(Set(c, "_comparison", ShaderKeywordCondition.Comparison.IsNotEnabled), "_keywordVar", Var(""));
            Assert.False(c.Evaluate());
        }
    }
}
