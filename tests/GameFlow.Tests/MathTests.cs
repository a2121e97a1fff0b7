// Math, random and string actions run from a program, and the random points in colliders.
using GameFlow;
using UnityEngine;
using Xunit;

namespace GameFlow.Tests
{
    public class MathTests : Scene
    {
        [Fact]
        public void ConcatenateStringsJoinsTwoStrings()
        {
            Variable output = Var();
            // Run takes pairs of field name and value for one action of type T and runs it, so the
            // output can be checked right away. Here both strings come in through variables.
            Run<ConcatenateStrings>("_string1", Var("Score: "), "_string2", Var("42"), "_output", output);
            Assert.Equal("Score: 42", output.GetValue());
        }

        [Fact]
        public void GetStringLengthCountsCharacters()
        {
            Variable output = Var();
            // "Hola" has four characters, and the output holds the integer 4.
            Run<GetStringLength>("_variable", Var("Hola"), "_output", output);
            Assert.Equal(4, output.GetValue());
        }

        [Fact]
        public void GetSubstringByLengthAndToEnd()
        {
            Variable byLength = Var(), toEnd = Var();
            // In "GameFlow", index 4 is F, so two characters from there give "Fl".
            Run<GetSubstring>("_variable", Var("GameFlow"), "_start", 4, "_length", 2, "_output", byLength);
            // A start of -3, passed through a variable, returns the whole string in ToEnd mode, so
            // a negative start acts as 0 rather than counting back from the end.
            Run<GetSubstring>("_variable", Var("GameFlow"), "_startVar", Var(-3), "_mode", GetSubstring.Mode.ToEnd, "_output", toEnd);
            Assert.Equal("Fl", byLength.GetValue());
            Assert.Equal("GameFlow", toEnd.GetValue());
            // Past the end: the part up to the end, or "".
            Run<GetSubstring>("_variable", Var("GameFlow"), "_start", 6, "_length", 5, "_output", byLength);
            // Start 9 is beyond the last index 7.
            Run<GetSubstring>("_variable", Var("GameFlow"), "_start", 9, "_mode", GetSubstring.Mode.ToEnd, "_output", toEnd);
            Assert.Equal("ow", byLength.GetValue());
            Assert.Equal("", toEnd.GetValue());
        }

        [Fact]
        public void InsertInStringInsertsAtIndex()
        {
            Variable text = Var("abcd");
            // The same variable is both read and written: "X" goes in before index 2, between "ab"
            // and "cd".
            Run<InsertInString>("_insert", "X", "_index", 2, "_variable", text);
            Assert.Equal("abXcd", text.GetValue());
        }

        [Fact]
        public void SetSubstringOverwritesAndCutsAtTheEnd()
        {
            Variable text = Var("HELLO WORLD");
            // "THERE!" starts at index 6 and overwrites "WORLD". Its sixth character would fall
            // past the 11-character string, so it is dropped and the length stays 11.
            Run<SetSubstring>("_newString", "THERE!", "_atIndex", 6, "_variable", text);
            Assert.Equal("HELLO THERE", text.GetValue());
        }

        [Fact]
        public void SetSubstringWarnsOnInvalidIndexAndKeepsString()
        {
            Variable text = Var("abc");
            Program program = NewProgram();
            SetSubstring set = Add<SetSubstring>(program);
            // Index 3 equals the length of "abc". Here the action does not cut the new text at the
            // end; it rejects the start, logs a warning and leaves the string unchanged.
            Set(set, "_newString", "X"); Set(set, "_atIndex", 3); Set(set, "_variable", text);
            // Play returns the program's log, which the next assertion searches.
            string log = Play(program);
            Assert.Contains("Set Substring > Invalid Index.", log);
            Assert.Equal("abc", text.GetValue());
        }

        [Fact]
        public void GetFractionalPartKeepsSignRoundsAndScales()
        {
            Variable fraction = Var(), asInt = Var();
            // -2.756 has a fractional part of -0.756, which is rounded to -0.76 and keeps its
            // sign; the comparison uses four decimal places.
            Run<GetFractionalPart>("_value", -2.756f, "_output", fraction);
            // With _asInt, the fraction 0.75 of 2.75 is scaled to the whole number 75.
            Run<GetFractionalPart>("_valueVar", Var(2.75f), "_asInt", true, "_output", asInt);
            Assert.Equal(-0.76f, (float)fraction.GetValue(), 4);
            Assert.Equal(75, asInt.GetValue());
        }

        [Fact]
        public void GetIntegerPartTruncatesTowardZero()
        {
            Variable positive = Var(), negative = Var();
            Run<GetIntegerPart>("_value", 3.7f, "_output", positive);
            // -3.7 gives -3, not -4, so the value is cut toward zero rather than floored.
            Run<GetIntegerPart>("_valueVar", Var(-3.7f), "_output", negative);
            Assert.Equal(3, positive.GetValue());
            Assert.Equal(-3, negative.GetValue());
        }

        [Fact]
        public void GetMagnitudeOfVector2AndVector3()
        {
            Variable v2 = Var(), v3 = Var();
            // The input type is passed as the integer of the enum value. A (3, 4) vector has a
            // magnitude of 5.
            Run<GetMagnitude>("_inputType", (int)GetMagnitude.InputType.Vector2, "_vector2", new Vector2(3, 4), "_output", v2);
            // With no input type set, the Vector3 input is used: (1, 2, 2) has length √9 = 3.
            Run<GetMagnitude>("_vector3Var", Var(new Vector3(1, 2, 2)), "_output", v3);
            Assert.Equal(5f, v2.GetValue());
            Assert.Equal(3f, v3.GetValue());
        }

        [Fact]
        public void GetVectorComponentReadsTheChosenAxis()
        {
            Variable y = Var(), z = Var();
            Run<GetVectorComponent>("_vectorType", GetVectorComponent.VectorType.Vector2, "_vector2", new Vector2(1, 2), "_vector2Component", Vector2Component.Y, "_output", y);
            Run<GetVectorComponent>("_vector3Var", Var(new Vector3(1, 2, 3)), "_vector3Component", Vector3Component.Z, "_output", z);
            Assert.Equal(2f, y.GetValue());
            Assert.Equal(3f, z.GetValue());
        }

        [Fact]
        public void GetRandomColorStaysBetweenMinAndMax()
        {
            Variable output = Var();
            // Min and max share their green and alpha values, so those channels must come out
            // exactly 0.2 and 1; red and blue may fall anywhere between their bounds.
            Run<GetRandomColor>("_min", new Color(0.2f, 0.2f, 0.2f, 1f), "_maxVar", Var(new Color(0.4f, 0.2f, 0.6f, 1f)), "_output", output);
            Color c = (Color)output.GetValue();
            Assert.InRange(c.r, 0.2f, 0.4f);
            Assert.Equal(0.2f, c.g, 5);
            Assert.InRange(c.b, 0.2f, 0.6f);
            Assert.Equal(1f, c.a, 5);
        }

        [Fact]
        public void GetRandomNumberFloatAndIntegerIncludingMax()
        {
            Variable f = Var();
            Run<GetRandomNumber>("_min", 2f, "_max", 3f, "_output", f);
            Assert.InRange((float)f.GetValue(), 2f, 3f);
            bool sawMax = false;
            for (int i = 0; i < 60; i++)
            {
                Variable n = Var();
                // With integer output and a max of 2.9, the only results are 1 and 2. The max is
                // cut down to 2 and can itself be drawn, and sixty draws make it very unlikely
                // that a 2 never appears.
                Run<GetRandomNumber>("_outputType", GetRandomNumber.OutputType.Integer, "_min", 1f, "_maxVar", Var(2.9f), "_output", n);
                Assert.InRange((int)n.GetValue(), 1, 2);
                sawMax |= (int)n.GetValue() == 2;
            }
            Assert.True(sawMax);
        }

        [Fact]
        public void GetRandomVectorAsVector3AndVector2()
        {
            Variable v3 = Var(), v2 = Var();
            Run<GetRandomVector>("_min", new Vector3(1, 1, 1), "_max", new Vector3(2, 2, 2), "_output", v3);
            // Min is left at its default, and max is non-zero only in z, which the Vector2 output
            // drops, so the result is (0, 0).
            Run<GetRandomVector>("_outputType", GetRandomVector.OutputType.Vector2, "_maxVar", Var(new Vector3(0, 0, 5)), "_output", v2);
            Vector3 a = (Vector3)v3.GetValue();
            Assert.InRange(a.x, 1f, 2f); Assert.InRange(a.y, 1f, 2f); Assert.InRange(a.z, 1f, 2f);
            Assert.Equal(Vector2.zero, (Vector2)v2.GetValue());
        }

        [Fact]
        public void SetRandomSeedRepeatsDraws()
        {
            Variable first = Var(), second = Var();
            // The seed is set once through _seedVar and once through _seed; both set it to 7, so
            // the two draws that follow match.
            Run<SetRandomSeed>("_seedVar", Var(7));
            Run<GetRandomNumber>("_max", 100f, "_output", first);
            Run<SetRandomSeed>("_seed", 7);
            Run<GetRandomNumber>("_max", 100f, "_output", second);
            Assert.Equal(first.GetValue(), second.GetValue());
        }

        [Fact]
        public void GetRandomPointInColliderInsideTurnedScaledBoxAndSphere()
        {
            GameObject boxObject = new GameObject("Box");
            boxObject.transform.position = new Vector3(10, 0, 0);
            boxObject.transform.rotation = Quaternion.Euler(0, 0, 90);
            boxObject.transform.localScale = new Vector3(2, 1, 1);
            BoxCollider box = boxObject.AddComponent<BoxCollider>();
            box.size = new Vector3(1, 0.2f, 0.2f);
            SphereCollider sphere = new GameObject("Sphere").AddComponent<SphereCollider>();
            sphere.center = new Vector3(0, 5, 0);
            sphere.radius = 1f;
            sphere.transform.localScale = new Vector3(1, 3, 1);
            float farthest = 0f;
            for (int i = 0; i < 20; i++)
            {
                Variable inBox = Var(), inSphere = Var();
                Run<GetRandomPointInCollider>("_target", box, "_output", inBox);
                Run<GetRandomPointInCollider>("_targetVar", Var(sphere), "_output", inSphere);
                // Scaled, the box is 1 unit from its center along its local x and 0.1 along its
                // local y and z. After the turn it spans roughly x 9.9 to 10.1 and y -1 to 1 in
                // the world, and the bounds allow 0.01 of slack.
                Vector3 p = (Vector3)inBox.GetValue();
                // The box's long local x axis (2 units once scaled) lies along world y after the turn.
                Assert.InRange(p.x, 9.89f, 10.11f);
                Assert.InRange(p.y, -1.01f, 1.01f);
                // The radius is scaled by the largest scale component; the center by the object's scale.
                float d = Vector3.Distance((Vector3)inSphere.GetValue(), new Vector3(0, 15, 0));
                // A center of (0, 5, 0) under a y scale of 3 lands at (0, 15, 0) with a radius of
                // 3, plus a little slack for rounding.
                Assert.True(d <= 3.0001f);
                farthest = System.Math.Max(farthest, d);
            }
            // Over twenty draws some point lies more than 1 from the center, which an unscaled
            // radius of 1 could not give.
            Assert.True(farthest > 1f);
        }

        [Fact]
        public void GetRandomPointInColliderIgnoresOtherColliders()
        {
            Variable output = Var(Vector3.one);
            // A collider that is neither a box nor a sphere leaves the output at its starting
            // Vector3.one.
            Run<GetRandomPointInCollider>("_target", new GameObject("Plain").AddComponent<Collider>(), "_output", output);
            Assert.Equal(Vector3.one, output.GetValue());
        }

        [Fact]
        public void GetRandomPointInColliderListPicksAColliderOrWritesNothing()
        {
            SphereCollider sphere = new GameObject("Sphere").AddComponent<SphereCollider>();
            sphere.transform.position = new Vector3(0, 0, 3);
            List colliders = new GameObject("Colliders").AddComponent<List>();
            colliders.AddValue(sphere);
            Variable output = Var();
            // The only item is a sphere with Unity's default radius of 0.5 at (0, 0, 3), so the
            // point lies within 0.5 of that center.
            Run<GetRandomPointInColliderList>("_list", colliders, "_output", output);
            Assert.True(Vector3.Distance((Vector3)output.GetValue(), new Vector3(0, 0, 3)) <= 0.5001f);

            List others = new GameObject("Others").AddComponent<List>();
            others.AddValue(new GameObject("NoCollider"));
            Variable untouched = Var(Vector3.one);
            // A list whose only item is a GameObject without a collider leaves the output
            // untouched. This list comes in through _listVar.
            Run<GetRandomPointInColliderList>("_listVar", Var(others), "_output", untouched);
            Assert.Equal(Vector3.one, untouched.GetValue());
        }
    }
}
