// Stand-in for Unity (not Unity): the loaded scenes. The game starts with scene 0 loaded; loading
// a scene alone unloads the others (destroying every GameObject, as Host.Clear does) and makes
// it the active one; loading it additively adds it to the loaded ones. Scenes have no content.
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode
    {
        Single,
        Additive
    }

    public static partial class SceneManager
    {
        static readonly List<Scene> loaded = new List<Scene> { new Scene(0) };

        public static int sceneCount { get { return loaded.Count; } }

        public static Scene GetActiveScene()
        {
            return loaded[0];
        }

        public static void LoadScene(int sceneBuildIndex, LoadSceneMode mode)
        {
            if (mode == LoadSceneMode.Single)
            {
                Host.Clear();
                loaded.Clear();
            }
            loaded.Add(new Scene(sceneBuildIndex));
        }

        // Loads at once; the returned operation is already done.
        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex, LoadSceneMode mode)
        {
            LoadScene(sceneBuildIndex, mode);
            return new AsyncOperation();
        }
    }
}
