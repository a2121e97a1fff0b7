/*
 * Runs its contained actions again and again while Evaluate is true: every enabled condition
 * holds, or, with no conditions, the default result (false for While, so an empty While does not
 * run). The conditions are checked before each pass; a pass runs through an executor like a
 * program's, over as many frames as its actions take, and a new pass starts at most once a frame.
 * A Break among the actions stops the loop.
 */
using System.Collections.Generic;
using UnityEngine;

namespace GameFlow
{
    [AddComponentMenu("")]
    public class While : Action, IActionContainer
    {
        [SerializeField]
        private List<Condition> _conditions = new List<Condition>();
        [SerializeField]
        private List<Action> _actions = new List<Action>();

        private ActionExecutor _executor;
        private bool _done;

        public virtual bool Evaluate(bool defaultResult)
        {
            bool any = false;
            foreach (Condition condition in _conditions)
            {
                if (condition == null || !condition.enabledInEditor) continue;
                any = true;
                if (!condition.Evaluate()) return false;
            }
            return any || defaultResult;
        }

        public override void Setup()
        {
            _executor = new ActionExecutor(_actions);
            _done = false;
        }

        public override void FirstStep()
        {
            _done = !Evaluate(false);
            Step();
        }

        public override void Step()
        {
            if (_done)
            {
                return;
            }
            if (_executor.finished)
            {
                // The previous pass ended in an earlier frame: check again and start a new one.
                if (!Evaluate(false))
                {
                    _done = true;
                    return;
                }
                _executor.Restart();
            }
            _executor.Update();
        }

        public override bool Finished()
        {
            return _done;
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
            _done = true;
        }
    }
}
