/*
 * Loads a scene by build index, either replacing the open scenes or adding to them, synchronously
 * or asynchronously, after saving player preferences.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

#pragma warning disable 162

namespace GameFlow
{
    /// \cond GAMEFLOW_ACTIONS
    [AddComponentMenu("")]
    [Help("en", "Loads the scene with the specified order number.")]
    [Help("es", "Carga la escena con el número de orden especificado.")]
    public class LoadScene : Action
    {
        #region Variables
        
        [SerializeField]
        private int _scene;
        [SerializeField]
        private Variable _sceneVar;
        [SerializeField]
        private bool _additive;
        [SerializeField]
        private bool _asynchronous;
        
        #endregion
        
        #region Methods
        
        public override void Execute()
        {
            int v = _sceneVar.GetValue(_scene);

            // A negative number counts back from SceneManager.sceneCount, the number of scenes
            // currently loaded; e.g. -1 with 3 scenes loaded gives 2.
            if (v < 0) {
                v = SceneManager.sceneCount + v;
            }
            
            // Player preferences are written to disk before the switch, so values set earlier are
            // stored.
            PlayerPrefs.Save();
            LoadSceneMode m = (_additive) ? LoadSceneMode.Additive : LoadSceneMode.Single;
            if (_asynchronous) {
                // The returned AsyncOperation is not kept, so loading progress is not tracked
                // here.
                SceneManager.LoadSceneAsync(v, m);
            } else {
                SceneManager.LoadScene(v, m);
            }
        }
        
        #endregion
    }
    /// \endcond
}
