/*
 * Marks an action that may also be run from the editor, outside play mode.
 */
namespace GameFlow
{
    public interface IExecutableInEditor
    {
    }
}
