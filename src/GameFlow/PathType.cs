/*
 * How a Path joins its points: with straight segments, or with a smooth curve through them.
 */
namespace GameFlow
{
    public enum PathType
    {
        Linear,
        Curved
    }
}
