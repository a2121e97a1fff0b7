/*
 * Reflection helpers: the methods a target can be asked to run, and a property read by name;
 * both look up through RuntimeReflection.reflector.
 */
using System;
using System.Reflection;

namespace GameFlow
{
    public static class ReflectionUtils
    {
        /// <summary>
        /// The public instance methods of the target's type, without property accessors; with
        /// declaredOnly, only those its own class declares. Null for a null target.
        /// </summary>
        public static MethodInfo[] GetMethods(object target, bool declaredOnly)
        {
            if (target == null || (target is UnityEngine.Object && (UnityEngine.Object)target == null))
            {
                return null;
            }
            BindingFlags flags = BindingFlags.Instance | BindingFlags.Public;
            if (declaredOnly) flags |= BindingFlags.DeclaredOnly;
            return Array.FindAll(RuntimeReflection.reflector.GetMethods(target.GetType(), flags), m => !m.IsSpecialName);
        }

        /// <summary>
        /// The value of the named property of the given type on the target; null when the type
        /// has no such property.
        /// </summary>
        public static object GetPropertyValue(Type type, object target, string propertyName)
        {
            PropertyInfo property = RuntimeReflection.reflector.GetProperty(type, propertyName);
            return property != null ? property.GetValue(target, null) : null;
        }
    }
}
