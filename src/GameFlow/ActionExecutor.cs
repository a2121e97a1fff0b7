/*
 * Runs actions. The static methods drive one action through its cycle (Setup, FirstStep, Step,
 * Finished). An instance runs a list of actions in order for a container: actions that finish at
 * once follow each other in the same frame, and an action that is not finished holds the list
 * until a later frame, when it is stepped again. Disabled actions are skipped.
 */
using System.Collections.Generic;

namespace GameFlow
{
    public class ActionExecutor
    {
        private readonly List<Action> _actions;
        private int _index;
        private bool _started;
        private bool _broken;

        public ActionExecutor(List<Action> actions)
        {
            _actions = actions;
        }

        public bool finished
        {
            get { return _broken || _index >= _actions.Count; }
        }

        public void Restart()
        {
            _index = 0;
            _started = false;
            _broken = false;
        }

        public void Break()
        {
            _broken = true;
        }

        public void Update()
        {
            while (!finished)
            {
                Action action = _actions[_index];
                if (action == null || !action.enabledInEditor)
                {
                    ++_index;
                    continue;
                }
                if (_started)
                {
                    ExecuteActionStep(action);
                }
                else
                {
                    _started = true;
                    SetupAction(action);
                    ExecuteActionFirstStep(action);
                }
                if (_broken || !IsActionFinished(action))
                {
                    return;
                }
                ++_index;
                _started = false;
            }
        }

        public static void SetupAction(Action action)
        {
            action.Setup();
        }

        public static void ExecuteActionFirstStep(Action action)
        {
            action.FirstStep();
        }

        public static void ExecuteActionStep(Action action)
        {
            action.Step();
        }

        public static bool IsActionFinished(Action action)
        {
            return action.Finished();
        }
    }
}
