/*
 * Tests for actions on game objects, components, materials, scenes, programs, the cursor, the
 * application, input and the platform. Most tests add actions to a program with Add, fill their
 * fields by name through Set, play the program and check the Unity objects or the output
 * variables. Play also returns the log, which the input axis test searches for an error. Tests
 * that change shared state such as the cursor's visibility, Input.axes or the platform values set
 * those values back at their end.
 */
using System.IO;
using GameFlow;
using UnityEngine;
using UnityEngine.AI;
using Xunit;

namespace GameFlow.Tests
{
    public class ObjectTests : Scene
    {
        [Fact]
        public void ActivateGameObjectTurnsTheTargetOn()
        {
            GameObject target = new GameObject("Target");
            target.SetActive(false);
            Program program = NewProgram();
            // The target starts inactive, so activeSelf being true afterwards can only come from
            // the action.
            Set(Add<ActivateGameObject>(program), "_target", target);
            Play(program);
            Assert.True(target.activeSelf);
        }

        [Fact]
        public void ActivateGameObjectsInListTurnsOnEachGameObject()
        {
            GameObject a = new GameObject("A"), b = new GameObject("B");
            a.SetActive(false);
            b.SetActive(false);
            List list = Set(go.AddComponent<List>(), "_dataType", DataType.Object);
            list.AddValue(a);
            list.AddValue(b);
            Program program = NewProgram();
            // Both objects start inactive, and each one in the list must be turned on.
            Set(Add<ActivateGameObjectsInList>(program), "_list", list);
            Play(program);
            Assert.True(a.activeSelf && b.activeSelf);
        }

        [Fact]
        public void AddComponentAddsTheNamedTypeAndOutputsIt()
        {
            Program program = NewProgram();
            Variable output = Var();
            AddComponent add = Add<AddComponent>(program);
            Set(add, "_target", go);
            // The component type is given as a full type name in a string. The added component is
            // also written to the output, and it is the same instance GetComponent later finds.
            Set(add, "_typeName", "UnityEngine.ParticleSystem");
            Set(add, "_output", output);
            Play(program);
            Assert.NotNull(go.GetComponent<ParticleSystem>());
            Assert.Same(go.GetComponent<ParticleSystem>(), output.GetValue());
        }

        [Fact]
        public void CaptureScreenshotWritesAPngOfTheScreenTimesSize()
        {
            string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "gameflow-shot.png");
            // The file is deleted first, so the check reads only what this run writes.
            File.Delete(path);
            Program program = NewProgram();
            CaptureScreenshot capture = Add<CaptureScreenshot>(program);
            Set(capture, "_path", path);
            // A size of 2 doubles both screen dimensions in the saved image. LoadImage returns
            // false when the bytes are not an image it can read.
            Set(capture, "_size", 2);
            Play(program);
            Texture2D image = new Texture2D(0, 0);
            Assert.True(image.LoadImage(File.ReadAllBytes(path)));
            Assert.Equal(Screen.width * 2, image.width);
            Assert.Equal(Screen.height * 2, image.height);
        }

        [Fact]
        public void ClearParticlesRemovesLiveParticles()
        {
            ParticleSystem ps = go.AddComponent<ParticleSystem>();
            // The system is given 12 live particles, and after playing its count must be 0.
            ps.particleCount = 12;
            Program program = NewProgram();
            Set(Add<ClearParticles>(program), "_targetSystem", ps);
            Play(program);
            Assert.Equal(0, ps.particleCount);
        }

        [Fact]
        public void CloneCopiesTheHierarchyUnderTheOriginalsParent()
        {
            GameObject parent = new GameObject("Parent");
            GameObject original = new GameObject("Enemy");
            original.transform.SetParent(parent.transform);
            original.transform.position = new Vector3(1, 2, 3);
            GameObject child = new GameObject("Gun");
            child.transform.SetParent(original.transform);
            Variable health = original.AddComponent<Variable>();
            health.SetValue(7);
            Variable pointer = original.AddComponent<Variable>();
            // The second Variable points at the first through _indirection, so the clone has to
            // carry a reference between two of its own components.
            Set(pointer, "_indirection", health);
            BoxCollider box = original.AddComponent<BoxCollider>();
            box.size = new Vector3(2, 3, 4); box.center = new Vector3(0, 1, 0);
            original.AddComponent<Rigidbody>().mass = 5;

            Program program = NewProgram();
            Variable output = Var();
            Clone clone = Add<Clone>(program);
            Set(clone, "_original", original);
            // SpecifiedPosition puts the copy at _position, (5, 0, 0), instead of the original's
            // (1, 2, 3).
            Set(clone, "_clonePositioning", Clone.Positioning.SpecifiedPosition);
            Set(clone, "_position", new Vector3(5, 0, 0));
            Set(clone, "_output", output);
            Play(program);

            GameObject copy = (GameObject)output.GetValue();
            // The copy's name is the original's with " (clone)" added, and it gets the same parent
            // as the original.
            Assert.Equal("Enemy (clone)", copy.name);
            Assert.Same(parent, copy.GetParent());
            Assert.Equal(new Vector3(5, 0, 0), copy.transform.position);
            Assert.Equal("Gun", copy.transform.GetChild(0).name);
            Variable[] vars = copy.GetComponents<Variable>();
            Assert.Equal(7, vars[0].intValue);
            // The copy's second Variable points at the copy's own first Variable, not at the
            // original's, so references inside the cloned hierarchy are remapped. The components
            // also come back in the order they were added.
            Assert.Same(vars[0], vars[1].indirection);
            Assert.Equal(new Vector3(2, 3, 4), copy.GetComponent<BoxCollider>().size);
            Assert.Equal(new Vector3(0, 1, 0), copy.GetComponent<BoxCollider>().center);
            Assert.Equal(5, copy.GetComponent<Rigidbody>().mass);
            // The copy is active, along with the checks above that the collider's size and center
            // and the body's mass were copied.
            Assert.True(copy.activeSelf);
        }

        [Fact]
        public void CloneMaterialOutputsANamedCopy()
        {
            Material source = new Material { name = "Metal" };
            Program program = NewProgram();
            Variable output = Var();
            CloneMaterial clone = Add<CloneMaterial>(program);
            Set(clone, "_source", source);
            Set(clone, "_output", output);
            Play(program);
            Material copy = (Material)output.GetValue();
            Assert.NotSame(source, copy);
            // The copy's name holds its own instance ID inside "(Clone…)", so the expected name is
            // built from the copy itself.
            Assert.Equal("Metal (Clone" + copy.GetInstanceID() + ")", copy.name);
        }

        [Fact]
        public void GetLayerAndGetTagReadTheGameObject()
        {
            GameObject target = new GameObject("Target") { layer = 5, tag = "Player" };
            Program program = NewProgram();
            Variable layer = Var(), tag = Var();
            GetLayer getLayer = Add<GetLayer>(program);
            Set(getLayer, "_source", target);
            Set(getLayer, "_output", layer);
            GetTag getTag = Add<GetTag>(program);
            Set(getTag, "_source", target);
            Set(getTag, "_output", tag);
            Play(program);
            // The layer comes out as 5 and the output variable takes on the Layer data type rather
            // than a plain integer; the tag output likewise becomes a Tag.
            Assert.Equal(5, layer.intValue);
            Assert.Equal(DataType.Layer, layer.dataType);
            Assert.Equal("Player", tag.GetValue());
            Assert.Equal(DataType.Tag, tag.dataType);
        }

        [Fact]
        public void GetMaterialReadsTheSharedMaterial()
        {
            Renderer renderer = go.AddComponent<Renderer>();
            renderer.sharedMaterial = new Material();
            Program program = NewProgram();
            Variable output = Var();
            GetMaterial get = Add<GetMaterial>(program);
            Set(get, "_source", renderer);
            Set(get, "_output", output);
            Play(program);
            // The output is the shared material instance itself, not a copy of it.
            Assert.Same(renderer.sharedMaterial, output.GetValue());
        }

        [Fact]
        public void GetScenePropertyReadsTheActiveScene()
        {
            Program program = NewProgram();
            Variable index = Var(), name = Var();
            GetSceneProperty get = Add<GetSceneProperty>(program);
            // The first action keeps its default property, which the assertion shows to be the
            // active scene's build index; the second reads the name.
            Set(get, "_output", index);
            get = Add<GetSceneProperty>(program);
            Set(get, "_property", GetSceneProperty.Property.Name);
            Set(get, "_output", name);
            Play(program);
            Assert.Equal(UnityEngine.SceneManagement.SceneManager.GetActiveScene().buildIndex, index.intValue);
            Assert.Equal(UnityEngine.SceneManagement.SceneManager.GetActiveScene().name, name.GetValue());
        }

        [Fact]
        public void SetAndGetProgramPropertyWriteAndReadTheProgram()
        {
            Program target = NewProgram();
            Program program = NewProgram();
            SetProgramProperty set = Add<SetProgramProperty>(program);
            Set(set, "_target", target);
            // With only _ignorePauseValue set on the other program, the action turns that
            // program's ignorePause on.
            Set(set, "_ignorePauseValue", true);
            Variable ignorePause = Var(), running = Var();
            GetProgramProperty get = Add<GetProgramProperty>(program);
            // This read is added after the set, and it sees the true value that the set wrote.
            Set(get, "_source", target);
            Set(get, "_property", GetProgramProperty.Property.IgnorePause);
            Set(get, "_output", ignorePause);
            get = Add<GetProgramProperty>(program);
            Set(get, "_source", program);
            Set(get, "_property", GetProgramProperty.Property.Running);
            // The playing program reports itself as running while its own actions execute.
            Set(get, "_output", running);
            Play(program);
            Assert.True(target.ignorePause);
            Assert.Equal(true, ignorePause.GetValue());
            Assert.Equal(true, running.GetValue());
        }

        [Fact]
        public void MouseCursorIsHiddenAndItsTextureSet()
        {
            Texture2D texture = new Texture2D(16, 16);
            Program program = NewProgram();
            Add<HideMouseCursor>(program);
            SetMouseCursor set = Add<SetMouseCursor>(program);
            Set(set, "_texture", texture);
            Set(set, "_hotspot", new Vector2(3, 4));
            Play(program);
            Assert.False(Cursor.visible);
            Assert.Same(texture, Cursor.texture);
            Assert.Equal(new Vector2(3, 4), Cursor.hotspot);
            // Visibility is set back to true so that later tests start with a visible cursor.
            Cursor.visible = true;
        }

        [Fact]
        public void SetApplicationPropertySetsFrameRateAndBackgroundRunning()
        {
            Program program = NewProgram();
            SetApplicationProperty rate = Add<SetApplicationProperty>(program);
            // With no property chosen, the action sets the target frame rate, here 30 taken from a
            // variable, and vSyncCount reads 0 afterwards.
            Set(rate, "_valueVar", Var(30));
            SetApplicationProperty background = Add<SetApplicationProperty>(program);
            Set(background, "_property", SetApplicationProperty.Property.RunInBackground);
            Set(background, "_boolValue", true);
            Play(program);
            Assert.Equal(30, Application.targetFrameRate);
            Assert.Equal(0, QualitySettings.vSyncCount);
            Assert.True(Application.runInBackground);
        }

        [Fact]
        public void SetNavMeshAgentDestinationSendsTheAgentToATransformOrAPoint()
        {
            NavMeshAgent agent = go.AddComponent<NavMeshAgent>();
            GameObject goal = new GameObject("Goal");
            goal.transform.position = new Vector3(4, 0, 4);
            Program program = NewProgram();
            SetNavMeshAgentDestination set = Add<SetNavMeshAgentDestination>(program);
            Set(set, "_agent", agent);
            Set(set, "_destinationTransform", goal.transform);
            // By default the destination is read from _destinationTransform, so the agent gets the
            // goal's position (4, 0, 4).
            Play(program);
            Assert.Equal(new Vector3(4, 0, 4), agent.destination);

            Set(set, "_destinationType", SetNavMeshAgentDestination.DestinationType.Vector3);
            Set(set, "_destinationVar", Var(new Vector3(1, 0, 2)));
            // After switching to a Vector3 destination, calling Execute on the same action
            // directly, without a new program, sends the agent to (1, 0, 2).
            set.Execute();
            Assert.Equal(new Vector3(1, 0, 2), agent.destination);
        }
        [Fact]
        public void GetInputAxisValueReadsTheAxisAndLogsAnUndefinedOne()
        {
            // The first action has no axis set and reads -0.5, so it defaults to "Horizontal". The
            // second asks for "Jump", which the axes table does not hold.
            Input.axes["Horizontal"] = -0.5f;
            Program program = NewProgram();
            Variable output = Var(), undefined = Var(3f);
            Set(Add<GetInputAxisValue>(program), "_output", output);
            GetInputAxisValue get = Add<GetInputAxisValue>(program);
            Set(get, "_axis", "Jump");
            Set(get, "_raw", true);
            Set(get, "_output", undefined);
            string log = Play(program);
            // The table is cleared before the assertions, so a failing assertion still leaves it
            // empty for other tests.
            Input.axes.Clear();
            Assert.Equal(-0.5f, output.floatValue);
            // The undefined axis leaves the output at its starting 3 and only logs the error.
            Assert.Equal(3f, undefined.floatValue);
            Assert.Contains("Error: The specified Axis is not defined", log);
        }

        [Fact]
        public void SetPlatformAndSetPlatformTypeChangeWhatThePlatformReports()
        {
            Program program = NewProgram();
            Set(Add<SetPlatform>(program), "_platform", RuntimePlatform.Android);
            Set(Add<SetPlatformType>(program), "_type", PlatformType.Mobile);
            Play(program);
            Assert.Equal(RuntimePlatform.Android, Platform.current);
            Assert.Equal(PlatformType.Mobile, Platform.type);
            // The shared platform values are set back to Application.platform and Desktop.
            Platform.current = Application.platform;
            Platform.type = PlatformType.Desktop;
        }
    }
}
