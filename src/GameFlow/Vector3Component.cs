/*
 * One component of a Vector3.
 */
namespace GameFlow
{
    public enum Vector3Component
    {
        X,
        Y,
        Z
    }
}
