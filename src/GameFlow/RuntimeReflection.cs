/*
 * Holds the reflector that runtime lookups (ReflectionUtils) go through; RuntimeReflector.Init
 * sets it when the game starts.
 */
namespace GameFlow
{
    public static class RuntimeReflection
    {
        public static DefaultReflector reflector;
    }
}
