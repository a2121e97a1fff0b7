/*
 * Type helpers: the short name shown for a type, and a type looked up by name in the loaded
 * assemblies.
 */
using System;
using System.Reflection;

namespace GameFlow
{
    public static class TypeUtils
    {
        /// <summary>
        /// The type's name without namespace, e.g. "Int32" or "Vector3"; "" for null.
        /// </summary>
        public static string GetName(Type type)
        {
            return type == null ? "" : type.Name;
        }

        /// <summary>
        /// The type with the given full name, or else the first with that short name, among the
        /// loaded assemblies; null when there is none.
        /// </summary>
        public static Type GetType(string typeName)
        {
            if (string.IsNullOrEmpty(typeName))
            {
                return null;
            }
            Type byName = null;
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type type = assembly.GetType(typeName);
                if (type != null)
                {
                    return type;
                }
                if (byName == null)
                {
                    Type[] types;
                    try { types = assembly.GetTypes(); }
                    catch (ReflectionTypeLoadException e) { types = e.Types; }
                    foreach (Type t in types)
                    {
                        if (t != null && t.Name == typeName) { byName = t; break; }
                    }
                }
            }
            return byName;
        }
    }
}
