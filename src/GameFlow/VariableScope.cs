/*
 * Where GetVariable looks for a variable by id: on one GameObject, on a GameObject and its
 * hierarchy, or among all active variables.
 */
namespace GameFlow
{
    public enum VariableScope
    {
        GameObject,
        GameObjectHierarchy,
        All
    }
}
