/*
 * Base of every action. The executor calls Setup once, then FirstStep on the first frame and Step
 * on each later frame until Finished returns true. An action that only overrides Execute runs it
 * in FirstStep and is finished at once; one that only overrides Step runs it there once.
 */
using UnityEngine;

namespace GameFlow
{
    public abstract class Action : Block
    {
        [SerializeField]
        private bool _expanded = true;

        public virtual void Setup()
        {
        }

        public virtual void FirstStep()
        {
            Execute();
        }

        public virtual void Step()
        {
        }

        public virtual bool Finished()
        {
            return true;
        }

        public virtual void Execute()
        {
            Step();
        }

        /// <summary>
        /// Sets the defaults of a new action; Unity calls Reset when the editor adds the component.
        /// </summary>
        protected virtual void OnReset()
        {
        }

        private void Reset()
        {
            OnReset();
        }

        /// <summary>
        /// Folds the action in the editor.
        /// </summary>
        protected void Collapse()
        {
            _expanded = false;
        }
    }
}
