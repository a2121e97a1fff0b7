/*
 * Looks up members of types through .NET reflection.
 */
using System;
using System.Reflection;

namespace GameFlow
{
    public class DefaultReflector
    {
        public MethodInfo[] GetMethods(Type type, BindingFlags flags)
        {
            return type.GetMethods(flags);
        }

        public PropertyInfo GetProperty(Type type, string name)
        {
            return type.GetProperty(name);
        }
    }
}
