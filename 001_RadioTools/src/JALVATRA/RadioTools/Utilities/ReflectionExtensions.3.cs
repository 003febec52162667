/*
 * Yields the nested types declared on a type and on each of its base types, walking up the
 * base-type chain.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace JALVATRA.RadioTools.Utilities
{
    public static class ReflectionExtensions
    {
        public static IEnumerable<Type> GetInheritenceTree(this Type type, BindingFlags bindingFlags = BindingFlags.NonPublic | BindingFlags.Public)
        {
            for (Type currType = type; currType != null; currType = currType.BaseType)
            {
                // The default flags return both public and non-public nested types.
                Type[] returnedTypes = currType.GetNestedTypes(bindingFlags);
                for (int i = 0; i < returnedTypes.Length; ++i)
                {
                    yield return returnedTypes[i];
                }
            }
        }
    }
}
