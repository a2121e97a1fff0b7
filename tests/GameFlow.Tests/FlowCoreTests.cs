// Flow, console, scripting, variable and parameter actions, each run from a program.
using GameFlow;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

namespace GameFlow.Tests
{
    /// <summary>
    /// Programs are built from actions with NewProgram, Add and Set, run with Play, and judged by
    /// the returned log, Variable values and program.finished; the loop tests pass a second number
    /// to Play and expect one pass of the loop per unit.
    /// </summary>
    public class FlowCoreTests : Scene
    {
        // A parameter (a Variable that a program exposes) holding the value.
        Parameter Param(object value)
        {
            Parameter p = go.AddComponent<Parameter>();
            ((dynamic)p).SetValue((dynamic)value);
            return p;
        }

        [Fact]
        public void BreakStopsTheProgram()
        {
            Program program = NewProgram();
            Add<Break>(program);
            Add<HelloWorld>(program);

            // An empty log shows HelloWorld never ran after Break.
            Assert.Equal("", Play(program));
            Assert.True(program.finished);
        }

        [Fact]
        public void BreakInALoopStopsOnlyTheLoop()
        {
            Program program = NewProgram();
            Variable count = Var(0);
            Loop loop = Add<Loop>(program);
            Set(Set(Add<IncrementVariableValue>(loop), "_variable", count), "_intValue", 1);
            Add<Break>(loop);
            Add<HelloWorld>(program);

            // The loop gets 3 frames, yet count ends at 1 because Break ends it on its first pass;
            // the HelloWorld after the loop then logs and the program finishes.
            string log = Play(program, 3);

            Assert.Equal(1, count.intValue);
            Assert.Contains("Hello, World!", log);
            Assert.True(program.finished);
        }

        [Fact]
        public void ClearConsoleRunsAndFinishes()
        {
            Program program = NewProgram();
            Add<ClearConsole>(program);
            Add<HelloWorld>(program);

            // Removing carriage returns lets the log compare equal whatever line ending the
            // console writes; it must hold the greeting and nothing else.
            Assert.Equal("Hello, World!\n", Play(program).Replace("\r", ""));
            Assert.True(program.finished);
        }

        [Fact]
        public void CommentDoesNothing()
        {
            Program program = NewProgram();
            Set(Add<Comment>(program), "_text", "Note");

            Assert.Equal("", Play(program));
            Assert.True(program.finished);
        }

        [Fact]
        public void GroupRunsItsActionsTogetherAndForwardsBreak()
        {
            Program program = NewProgram();
            Variable count = Var(0);
            Group group = Add<Group>(program);
            Loop loop = Add<Loop>(group);
            Set(Set(Add<IncrementVariableValue>(loop), "_variable", count), "_intValue", 1);
            Add<HelloWorld>(group);

            // In two frames the loop inside the group increments twice while HelloWorld beside it
            // logs once, and the program stays unfinished because the loop never ends.
            string log = Play(program, 2);

            Assert.Equal("Hello, World!\n", log.Replace("\r", ""));
            Assert.Equal(2, count.intValue);
            Assert.False(program.finished);

            Program broken = NewProgram();
            Group g = Add<Group>(broken);
            Add<Break>(g);
            Add<HelloWorld>(broken);
            // Break inside the group stops the whole program, so the HelloWorld after the group
            // never logs.
            Assert.Equal("", Play(broken));
            Assert.True(broken.finished);
        }

        [Fact]
        public void InvokeMethodCallsTheMethodAndStoresTheResult()
        {
            Program program = NewProgram();
            Variable target = Var(3);
            InvokeMethod set = Add<InvokeMethod>(program);
            Set(set, "_target", target);
            // The method name carries its parameter type in parentheses, which selects the
            // SetValue taking an Int32; the 7 comes from the single Variable in _parameters.
            Set(set, "_methodName", "SetValue ( Int32 )");
            Set(set, "_parameters", new System.Collections.Generic.List<Variable> { Var(7) });
            Variable json = Var("");
            InvokeMethod get = Add<InvokeMethod>(program);
            Set(get, "_target", target);
            // GetValueAsJSON takes no parameters, and its result goes into json, the text "7" for
            // the int 7.
            Set(get, "_methodName", "GetValueAsJSON");
            Set(get, "_output", json);

            Play(program);

            Assert.Equal(7, target.intValue);
            Assert.Equal("7", json.GetValue());

            // A target that is gone skips the call.
            Set(set, "_target", null);
            // Execute is called directly, outside Play, after the target has been cleared.
            set.Execute();
            Assert.Equal(7, target.intValue);
        }

        [Fact]
        public void InvokeMethodLogsAnArgumentOfTheWrongType()
        {
            Program program = NewProgram();
            Variable target = Var(3);
            InvokeMethod set = Add<InvokeMethod>(program);
            Set(set, "_target", target);
            Set(set, "_methodName", "SetValue ( Int32 )");
            // "seven" cannot be converted to Int32, so the call is not made and an error is logged
            // instead.
            Set(set, "_parameters", new System.Collections.Generic.List<Variable> { Var("seven") });

            string log = Play(program);

            Assert.Contains("Failed to convert Parameter \"Value\"", log);
            Assert.Contains("Expected Type: Int32", log);
            Assert.Equal(3, target.intValue);
        }

        [Fact]
        public void LoadSceneLoadsByNumberAdditivelyAndFromTheEnd()
        {
            Program program = NewProgram();
            foreach (int scene in new[] { 2, 5 })
            {
                // Scenes 2 and 5 are loaded additively, on top of the scene already open.
                Set(Set(Add<LoadScene>(program), "_scene", scene), "_additive", true);
            }
            Set(Set(Add<LoadScene>(program), "_scene", -1), "_asynchronous", true);

            Play(program);

            // -1 counts back from the 3 loaded scenes (0, 2, 5): scene 2 is loaded alone.
            Assert.Equal(1, SceneManager.sceneCount);
            Assert.Equal(2, SceneManager.GetActiveScene().buildIndex);
            // Loads build scene 0 alone so the test ends with a single scene open.
            SceneManager.LoadScene(0, LoadSceneMode.Single);
        }

        [Fact]
        public void LoopRepeatsItsActionsEveryFrame()
        {
            Program program = NewProgram();
            Variable count = Var(0);
            Loop loop = Add<Loop>(program);
            Set(Set(Add<IncrementVariableValue>(loop), "_variable", count), "_intValue", 1);

            // Three frames give three passes, so count goes 0, 1, 2, 3.
            Play(program, 3);

            Assert.Equal(3, count.intValue);
            // A loop with no Break never ends, so the program is still running.
            Assert.False(program.finished);
        }

        [Fact]
        public void SetNextStateSetsTheCurrentStateOfItsMachine()
        {
            StateMachine machine = go.AddComponent<StateMachine>();
            State state = go.AddComponent<State>();
            // Only state is given a container; loose belongs to no StateMachine.
            state.container = machine;
            State loose = go.AddComponent<State>();
            Program program = NewProgram();
            Set(Add<SetNextState>(program), "_state", state);
            Set(Add<SetNextState>(program), "_state", loose);

            Play(program);

            // The second action, given loose, did not change machine.currentState, so state stays
            // current.
            Assert.Same(state, machine.currentState);
        }

        [Fact]
        public void GetVariableFindsByIdInEachScope()
        {
            GameObject parent = new GameObject("Parent");
            GameObject child = new GameObject("Child");
            child.transform.SetParent(parent.transform);
            // The Variable sits on the child, not on parent, which the three scopes below tell
            // apart.
            Variable score = child.AddComponent<Variable>();
            score.id = "score";
            Program program = NewProgram();
            Variable all = Var(), hierarchy = Var(), own = Var();
            GetVariable a = Add<GetVariable>(program);
            // With no source or scope set, the lookup by id "score" finds the child's Variable.
            Set(Set(a, "_id", "score"), "_output", all);
            GetVariable h = Add<GetVariable>(program);
            // The id comes through _idVar, and searching parent's hierarchy reaches the child.
            Set(Set(Set(Set(h, "_idVar", Var("score")), "_source", parent), "_scope", VariableScope.GameObjectHierarchy), "_output", hierarchy);
            GetVariable o = Add<GetVariable>(program);
            // With scope GameObject only parent itself is searched, so nothing is found.
            Set(Set(Set(Set(o, "_id", "score"), "_source", parent), "_scope", VariableScope.GameObject), "_output", own);

            Play(program);

            Assert.Same(score, all.GetValue());
            Assert.Same(score, hierarchy.GetValue());
            Assert.Null(own.GetValue());
            // Even when nothing is found, the output keeps Variable as its type.
            Assert.Equal(typeof(Variable), own.type);
        }

        [Fact]
        public void HideParameterLeavesTheParameterValue()
        {
            Parameter p = Param(4);
            Program program = NewProgram();
            Set(Add<HideParameter>(program), "_parameter", p);

            Play(program);

            Assert.True(program.finished);
            // HideParameter runs to the end without touching the value 4.
            Assert.Equal(4, p.intValue);
        }

        [Fact]
        public void IncrementParameterValueAddsTheAmount()
        {
            Parameter p = Param(4f);
            Program program = NewProgram();
            // The float amount is added: 4 + 1.5 = 5.5.
            Set(Set(Add<IncrementParameterValue>(program), "_parameter", p), "_floatValue", 1.5f);

            Play(program);

            Assert.Equal(5.5f, p.floatValue);
        }

        [Fact]
        public void IncrementVariableValueAddsNumbersAndVectors()
        {
            Variable i = Var(4), v = Var(new Vector3(1, 2, 3)), r = Var(new Rect(1, 1, 2, 2));
            Program program = NewProgram();
            Set(Set(Add<IncrementVariableValue>(program), "_variable", i), "_intValue", 1);
            Set(Set(Add<IncrementVariableValue>(program), "_variable", v), "_vector3Value", new Vector3(1, 1, 1));
            // The Rect amount comes through _valueVar; Rect (1,1,2,2) plus (1,2,3,4) adds x, y,
            // width and height one by one, giving (2,3,5,6).
            Set(Set(Add<IncrementVariableValue>(program), "_variable", r), "_valueVar", Var(new Rect(1, 2, 3, 4)));

            Play(program);

            Assert.Equal(5, i.intValue);
            Assert.Equal(new Vector3(2, 3, 4), v.vector3Value);
            Assert.Equal(new Rect(2, 3, 5, 6), r.rectValue);
        }

        [Fact]
        public void IncrementVariableValueFollowsIndirectionAndSkipsReadOnlyAndStrings()
        {
            Variable target = Var(1), pointer = Var(), locked = Var(1), text = Var("a");
            // pointer holds no value of its own and forwards to target through _indirection.
            Set(pointer, "_indirection", target);
            Set(locked, "_readOnly", true);
            Program program = NewProgram();
            foreach (Variable x in new[] { pointer, locked, text })
            {
                Set(Set(Add<IncrementVariableValue>(program), "_variable", x), "_intValue", 1);
            }

            Play(program);

            // Incrementing pointer raised target from 1 to 2, while the read-only locked stays 1
            // and the string "a" is left as it is.
            Assert.Equal(2, target.intValue);
            Assert.Equal(1, locked.intValue);
            Assert.Equal("a", text.GetValue());
        }

        [Fact]
        public void LimitParameterClampsTheParameter()
        {
            Parameter p = Param(15);
            Program program = NewProgram();
            // 15 is above the maximum 10 and is clamped down to it.
            Set(Set(Add<LimitParameter>(program), "_parameter", p), "_maxIntValue", 10);

            Play(program);

            Assert.Equal(10, p.intValue);
        }

        [Fact]
        public void LimitValueActionReadsTheMaximumFromItsVariable()
        {
            Variable f = Var(5.5f);
            Program program = NewProgram();
            LimitVariableValue limit = Add<LimitVariableValue>(program);
            // Both a fixed maximum of 9 and a maximum Variable holding 2.5 are set, and the
            // Variable wins.
            Set(Set(Set(limit, "_variable", f), "_maxFloatValue", 9f), "_maxValueVar", Var(2.5f));

            Play(program);

            // The Variable's 2.5 is copied into maxFloatValue, and 5.5 is clamped down to it.
            Assert.Equal(2.5f, limit.maxFloatValue);
            Assert.Equal(2.5f, f.floatValue);
        }

        [Fact]
        public void LimitVariableValueClampsBetweenMinimumAndMaximum()
        {
            Variable low = Var(-3), v2 = Var(new Vector2(5, -2)), rect = Var(new Rect(-1, 5, 0.5f, 9));
            Program program = NewProgram();
            // Only a maximum is set, yet -3 rises to 0, so the unset minimum acts as 0.
            Set(Set(Add<LimitVariableValue>(program), "_variable", low), "_maxIntValue", 10);
            // (5,-2) is clamped per component into 0 to 3, giving (3,0).
            Set(Set(Add<LimitVariableValue>(program), "_variable", v2), "_maxVector2Value", new Vector2(3, 3));
            LimitVariableValue r = Add<LimitVariableValue>(program);
            // _rectValue gives the minimum (0,0,1,1) and _maxRectValue the maximum (2,2,4,4); x,
            // y, width and height of (-1,5,0.5,9) are each clamped on their own: -1 to 0, 5 to 2,
            // 0.5 to 1 and 9 to 4.
            Set(Set(Set(r, "_variable", rect), "_rectValue", new Rect(0, 0, 1, 1)), "_maxRectValue", new Rect(2, 2, 4, 4));

            Play(program);

            Assert.Equal(0, low.intValue);
            Assert.Equal(new Vector2(3, 0), v2.vector2Value);
            Assert.Equal(new Rect(0, 2, 1, 4), rect.rectValue);
        }

        [Fact]
        public void SetParameterPropertyLeavesTheParameterValue()
        {
            Parameter p = Param("x");
            Program program = NewProgram();
            SetParameterProperty action = Add<SetParameterProperty>(program);
            // Setting the Hidden property of p leaves its value "x" as it was.
            Set(Set(action, "_parameter", p), "_property", SetParameterProperty.Property.Hidden);

            Play(program);

            Assert.True(program.finished);
            Assert.Equal("x", p.GetValue());
        }

        [Fact]
        public void SetParameterValueWritesTheValueOfTheParameterType()
        {
            Parameter number = Param(1), text = Param("");
            Variable name = Var("Ann");
            // The id "name" is what the braces in "Hi {name}" refer to.
            name.id = "name";
            Program program = NewProgram();
            Set(Set(Add<SetParameterValue>(program), "_parameter", number), "_intValue", 9);
            // "{name}" is replaced by the value of the Variable with that id, so "Hi {name}"
            // becomes "Hi Ann".
            Set(Set(Add<SetParameterValue>(program), "_parameter", text), "_stringValue", "Hi {name}");

            Play(program);

            Assert.Equal(9, number.intValue);
            Assert.Equal("Hi Ann", text.GetValue());
        }
    }
}
