/*
 * Helpers over action containers.
 */
namespace GameFlow
{
    public static class ActionUtils
    {
        /// <summary>
        /// Counts the actions of every section of the container.
        /// </summary>
        public static int GetActionCount(IActionContainer container)
        {
            int count = 0;
            for (int i = 0; i < container.GetActionSectionsCount(); ++i)
            {
                count += container.GetActions(i).Count;
            }
            return count;
        }
    }
}
