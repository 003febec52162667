/*
 * Enumerates the nested types of a type, then those of each base type in turn, until the hierarchy
 * ends.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace JALVATRA.RadioTools.Utilities
{
    public static class ReflectionExtensions
    {
        public static IEnumerable<Type> GetNestedTypeInfos(this Type type, BindingFlags bindingFlags)
        {
            Type currentType = type;
            while (currentType != null)
            {
                var types = currentType.GetNestedTypes(bindingFlags);
                foreach (var nestedType in types)
                {
                    yield return nestedType;
                }
                // Climbing BaseType reaches nested types declared on base classes, and the loop
                // stops once BaseType is null.
                currentType = currentType.BaseType;
            }
        }
    }
}
