/*
 * The mouse buttons, numbered as Unity's Input numbers them.
 */
namespace GameFlow
{
    public enum MouseButton
    {
        Left = 0,
        Right = 1,
        Middle = 2
    }
}
