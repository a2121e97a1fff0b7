/*
 * Tests for the list actions. Each test builds List components with NewList, attaches one or more
 * ListAction steps to a program with ListAct, plays the program once and then reads the lists or
 * the output variables. Fields on lists and actions are filled by name through the Set helper from
 * Scene, which hands back the object it was given, so Set calls can nest and a freshly added
 * action can be stored and changed again. Every list in a test is a component on the one shared go
 * object, so a test can hold several lists side by side.
 */
using System.Linq;
using GameFlow;
using UnityEngine;
using Xunit;

namespace GameFlow.Tests
{
    public class ListTests : Scene
    {
        // A list of the given data type holding the given items.
        List NewList(DataType dataType, params object[] items)
        {
            // The data type is set before any item is added, and each call puts a new List
            // component on the shared go object.
            List list = Set(go.AddComponent<List>(), "_dataType", dataType);
            // With no items the loop does nothing and the list starts empty, which the tests using
            // NewList(DataType.Object) rely on.
            foreach (object item in items) list.AddValue(item);
            return list;
        }

        // Adds a list action of type T working on the list to a new program.
        T ListAct<T>(Program program, List list) where T : ListAction
        {
            // Add<T> puts the action into the program and the list goes into its _list field; the
            // action is returned so the caller can set further fields on it.
            return Set(Add<T>(program), "_list", list);
        }

        [Fact]
        public void AddHierarchyToListAddsRootAndActiveDescendants()
        {
            // Root has On and Off as children and Under sits below Off, so turning Off inactive
            // also makes Under inactive in the hierarchy while Under's own flag stays on.
            GameObject root = new GameObject("Root"), on = new GameObject("On"), off = new GameObject("Off"), under = new GameObject("Under");
            on.transform.SetParent(root.transform);
            off.transform.SetParent(root.transform);
            under.transform.SetParent(off.transform);
            off.SetActive(false);
            List all = NewList(DataType.Object), active = NewList(DataType.Object), none = NewList(DataType.Object);
            Program program = NewProgram();
            // Without an only-active option the walk yields root, on, off, under, the order the
            // assertion expects, with each parent coming before its children.
            Set(ListAct<AddHierarchyToList>(program, all), "_hierarchyRoot", root);
            // The only-active option comes here through a variable holding true; Under is dropped
            // along with Off even though its own flag is on, so an inactive parent removes its
            // whole branch.
            Set(Set(ListAct<AddHierarchyToList>(program, active), "_hierarchyRoot", root), "_onlyActiveVar", Var(true));
            // The root here is the inactive Off itself, so with only active objects wanted nothing
            // is added, not even the root.
            Set(Set(ListAct<AddHierarchyToList>(program, none), "_hierarchyRoot", off), "_onlyActive", true);
            Play(program);
            // Reading every index from 0 to Count-1 compares the whole list in order, not just its
            // size.
            Assert.Equal(new[] { root, on, off, under }, Enumerable.Range(0, all.Count).Select(all.GetObjectAt));
            Assert.Equal(new[] { root, on }, Enumerable.Range(0, active.Count).Select(active.GetObjectAt));
            Assert.Equal(0, none.Count);
        }

        [Fact]
        public void AddItemToListAddsTheValueOfTheListType()
        {
            // The integer list already holds 1, so the added 5 must land after it at index 1.
            List ints = NewList(DataType.Integer, 1), layers = NewList(DataType.Layer), enums = NewList(DataType.Enum);
            // The enum list is given DataType as its type, which lets GetEnumAt turn the stored
            // integer back into a DataType value.
            enums.type = typeof(DataType);
            Program program = NewProgram();
            // Each action takes its value from the field that matches the list's type, here
            // _intValue for an Integer list.
            Set(ListAct<AddItemToList>(program, ints), "_intValue", 5);
            // The Layer list gets its value from _valueVar, a variable holding 8, and it is read
            // back as the integer 8.
            Set(ListAct<AddItemToList>(program, layers), "_valueVar", Var(8));
            // The stored 2 comes back from the enum list as DataType.Float.
            Set(ListAct<AddItemToList>(program, enums), "_enumIntValue", 2);
            Play(program);
            Assert.Equal(new[] { 1, 5 }, new[] { ints.GetIntAt(0), ints.GetIntAt(1) });
            Assert.Equal(8, layers.GetIntAt(0));
            Assert.Equal(DataType.Float, enums.GetEnumAt(0));
        }

        [Fact]
        public void AddSelectionToListLeavesTheListAsItIsOutsideTheEditor()
        {
            // The list starts with go as its only item, and the count of 1 after playing shows the
            // action neither added nor removed anything.
            List list = NewList(DataType.Object, go);
            Program program = NewProgram();
            ListAct<AddSelectionToList>(program, list);
            Play(program);
            Assert.Equal(1, list.Count);
        }

        [Fact]
        public void ClearListEmptiesOrRemovesOnlyNullsFromObjectLists()
        {
            GameObject gone = new GameObject("Gone");
            // The object list holds a real null, go and an object that is then destroyed. Only go
            // survives the clear, so a destroyed object is removed the same way as a null.
            List objects = NewList(DataType.Object, null, go, gone), floats = NewList(DataType.Float, 1f, 2f), all = NewList(DataType.Object, go);
            Object.Destroy(gone);
            Program program = NewProgram();
            Set(ListAct<ClearList>(program, objects), "_onlyNulls", true);
            // On a Float list _onlyNulls does not protect the items: the list is still emptied and
            // its count drops to 0.
            Set(ListAct<ClearList>(program, floats), "_onlyNulls", true);
            // With no option set, the object list is emptied completely, go included.
            ListAct<ClearList>(program, all);
            Play(program);
            Assert.Equal(1, objects.Count);
            Assert.Same(go, objects.GetObjectAt(0));
            Assert.Equal(0, floats.Count);
            Assert.Equal(0, all.Count);
        }

        [Fact]
        public void GetIndexOfItemInListFindsTheValueOrWritesMinusOne()
        {
            List strings = NewList(DataType.String, "a", "b"), enums = NewList(DataType.Enum, DataType.Integer, DataType.Float);
            List curves = NewList(DataType.AnimationCurve, new AnimationCurve());
            Variable found = Var(), byInt = Var(), missing = Var(), other = Var();
            Program program = NewProgram();
            // "b" sits at index 1 of the string list.
            Set(Set(ListAct<GetIndexOfItemInList>(program, strings), "_stringValue", "b"), "_output", found);
            // The enum list is searched by the enum's integer; DataType.Float is its second item,
            // so the result is 1.
            Set(Set(ListAct<GetIndexOfItemInList>(program, enums), "_enumIntValue", (int)DataType.Float), "_output", byInt);
            // A value the list does not hold writes -1.
            Set(Set(ListAct<GetIndexOfItemInList>(program, strings), "_stringValue", "z"), "_output", missing);
            // No value is set for the curve list, and the output is -1 even though the list holds
            // one curve.
            Set(ListAct<GetIndexOfItemInList>(program, curves), "_output", other);
            Play(program);
            Assert.Equal(1, found.intValue);
            Assert.Equal(1, byInt.intValue);
            Assert.Equal(-1, missing.intValue);
            Assert.Equal(-1, other.intValue);
        }

        [Fact]
        public void GetItemFromListWritesTheItemAtTheIndexWithItsDataType()
        {
            List tags = NewList(DataType.Tag, "Player", "Enemy"), vectors = NewList(DataType.Vector3, Vector3.one);
            Variable tag = Var(), vector = Var(), outside = Var("kept");
            Program program = NewProgram();
            // Index 1 gives "Enemy", and the output variable takes on the Tag data type, not just
            // the string.
            Set(Set(ListAct<GetItemFromList>(program, tags), "_index", 1), "_output", tag);
            // With no index set the action reads index 0, the only vector in the list.
            Set(ListAct<GetItemFromList>(program, vectors), "_output", vector);
            // Index 2 is past the end of the two-item tag list, so the output keeps its earlier
            // "kept".
            Set(Set(ListAct<GetItemFromList>(program, tags), "_indexVar", Var(2)), "_output", outside);
            Play(program);
            Assert.Equal("Enemy", tag.GetValue());
            Assert.Equal(DataType.Tag, tag.dataType);
            Assert.Equal(Vector3.one, vector.vector3Value);
            Assert.Equal("kept", outside.GetValue());
        }

        [Fact]
        public void GetJSONFromListEncodesObjectAndArrayFormats()
        {
            List list = NewList(DataType.Integer, 1);
            Set(list, "_id", "scores");
            Variable named = Var(2);
            named.id = "best";
            // The second item is a Variable whose id is "best", unlike the first item, which is a
            // plain integer.
            list.AddValue(named);
            Variable obj = Var(), array = Var();
            Program program = NewProgram();
            Set(Set(ListAct<GetJSONFromList>(program, list), "_pretty", false), "_output", obj);
            GetJSONFromList action = Set(ListAct<GetJSONFromList>(program, list), "_output", array);
            Set(Set(action, "_format", GetJSONFromList.Format.Array), "_useListId", false);
            Play(program);
            // In object form the list id "scores" becomes the outer key. Each item is keyed by its
            // variable id, or by its index when it was added as a plain value, which gives "0" and
            // "best".
            Assert.Equal("\"scores\":{\"0\":1,\"best\":2}", obj.GetValue());
            // The array form keys each item by its index, "0" and "1", even for the variable named
            // "best". Without _useListId no "scores" key appears, and the default pretty layout
            // adds new lines and two-space indents.
            Assert.Equal("[\n  { \"0\": 1 },\n  { \"1\": 2 }\n]", array.GetValue());
            // The static Execute, given a null list and the object format, returns an empty JSON
            // object.
            Assert.Equal("{}", GetJSONFromList.Execute(null, GetJSONFromList.Format.Object, true, false));
        }

        [Fact]
        public void GetLastItemFromListWritesTheLastItem()
        {
            List list = NewList(DataType.String, "a", "b", "c");
            Variable output = Var();
            Program program = NewProgram();
            // The output gets "c", the item at index Count-1.
            Set(ListAct<GetLastItemFromList>(program, list), "_output", output);
            Play(program);
            Assert.Equal("c", output.GetValue());
        }

        [Fact]
        public void GetListCountWritesTheNumberOfItems()
        {
            List list = NewList(DataType.Float, 1f, 2f, 3f);
            Variable output = Var();
            Program program = NewProgram();
            // The list is passed inside a variable through _listVar rather than the _list field
            // that ListAct fills.
            Set(Set(Add<GetListCount>(program), "_listVar", Var(list)), "_output", output);
            Play(program);
            Assert.Equal(3, output.intValue);
        }

        [Fact]
        public void GetRandomItemFromListWritesOneOfTheItems()
        {
            List list = NewList(DataType.Integer, 4, 5, 6);
            Variable output = Var();
            Program program = NewProgram();
            Set(ListAct<GetRandomItemFromList>(program, list), "_output", output);
            Play(program);
            // The pick is random, so only membership among the three items is checked.
            Assert.Contains(output.intValue, new[] { 4, 5, 6 });
        }

        [Fact]
        public void InsertItemInListInsertsAtIndexButNotPastTheEnd()
        {
            List list = NewList(DataType.Integer, 1, 2, 3), empty = NewList(DataType.String);
            Program program = NewProgram();
            // Index 1 of [1, 2, 3] puts 9 between 1 and 2, giving [1, 9, 2, 3].
            Set(Set(ListAct<InsertItemInList>(program, list), "_index", 1), "_intValue", 9);
            // 7 never appears in the result, so index 4 is refused whether the list holds three
            // items at that point or four.
            Set(Set(ListAct<InsertItemInList>(program, list), "_index", 4), "_intValue", 7);
            // On an empty list, index 5 still inserts "x", which ends up at index 0.
            Set(Set(ListAct<InsertItemInList>(program, empty), "_index", 5), "_stringValue", "x");
            Play(program);
            Assert.Equal(new[] { 1, 9, 2, 3 }, Enumerable.Range(0, list.Count).Select(list.GetIntAt));
            Assert.Equal("x", empty.GetStringAt(0));
        }
    }
}
