/*
 * One component of a Vector2.
 */
namespace GameFlow
{
    public enum Vector2Component
    {
        X,
        Y
    }
}
