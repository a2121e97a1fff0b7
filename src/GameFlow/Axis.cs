/*
 * One of the three coordinate axes.
 */
namespace GameFlow
{
    public enum Axis
    {
        X,
        Y,
        Z
    }
}
