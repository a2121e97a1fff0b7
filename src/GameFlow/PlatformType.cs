/*
 * The kinds of platform a game can run on, for actions and conditions that treat a family of
 * platforms alike.
 */
namespace GameFlow
{
    public enum PlatformType
    {
        Desktop,
        Mobile,
        Console,
        Web
    }
}
