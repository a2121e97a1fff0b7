/*
 * Base of every condition: a block that a flow action (such as While) evaluates to decide
 * whether to run its actions.
 */
namespace GameFlow
{
    public abstract class Condition : Block
    {
        public abstract bool Evaluate();
    }
}
