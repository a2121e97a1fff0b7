/*
 * The component that holds a list of actions and runs them in order, frame by frame, from the
 * moment it is enabled until they finish or a Break stops them. While the game is paused it
 * waits, unless it ignores the pause.
 */
using System.Collections.Generic;
using UnityEngine;

namespace GameFlow
{
    [AddComponentMenu("GameFlow/Program")]
    public class Program : MonoBehaviour, IActionContainer
    {
        [SerializeField]
        private string _id = "";
        [SerializeField]
        private bool _ignorePause;
        [SerializeField]
        private List<Action> _actions = new List<Action>();

        private ActionExecutor _executor;

        public string id { get { return _id; } }
        public bool ignorePause { get { return _ignorePause; } set { _ignorePause = value; } }
        public bool running { get { return _executor != null && !_executor.finished; } }
        public bool finished { get { return _executor != null && _executor.finished; } }

        private void OnEnable()
        {
            _executor = new ActionExecutor(_actions);
        }

        private void Update()
        {
            if (Game.paused && !_ignorePause)
            {
                return;
            }
            _executor.Update();
        }

        public List<Action> GetActions(int sectionIndex = 0)
        {
            return _actions;
        }

        public int GetActionCount(int sectionIndex = 0)
        {
            return ActionUtils.GetActionCount(this);
        }

        public int GetActionSectionsCount()
        {
            return 1;
        }

        public void ActionAdded(Action action, int sectionIndex = 0)
        {
        }

        public void Break()
        {
            _executor.Break();
        }
    }
}
