// Stand-in for Unity (not Unity): a loaded scene, known by its build index.
namespace UnityEngine.SceneManagement
{
    public partial struct Scene
    {
        public Scene(int buildIndex)
        {
            this.buildIndex = buildIndex;
        }

        public int buildIndex { get; private set; }

        // There are no scene files to take a name from: a scene is named after its build index.
        public string name { get { return "Scene" + buildIndex; } }
    }
}
