/*
 * The way a Path is walked: from its first point to its last, or from its last to its first.
 */
namespace GameFlow
{
    public enum Direction
    {
        Forward,
        Backward
    }
}
