/*
 * The general game state that programs and GameCondition read.
 */
namespace GameFlow
{
    public static class Game
    {
        public static bool started { get; set; }
        public static bool paused { get; set; }
        public static bool over { get; set; }
    }
}
