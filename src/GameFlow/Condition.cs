/*
 * Base of every condition: a block that a flow action (such as While) evaluates to decide
 * whether to run its actions.
 */
namespace GameFlow
{
    public abstract class Condition : Block
    {
        public abstract bool Evaluate();

        /// <summary>
        /// Sets the defaults of a new condition; Unity calls Reset when the editor adds the component.
        /// </summary>
        protected virtual void OnReset()
        {
        }

        private void Reset()
        {
            OnReset();
        }
    }
}
