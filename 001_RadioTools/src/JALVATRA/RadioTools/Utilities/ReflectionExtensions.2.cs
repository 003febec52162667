using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace JALVATRA.RadioTools.Utilities
{
    /// <summary>
    /// Provides a set of extension methods/reflection utility methods.
    /// </summary>
    public static class ReflectionExtensions
    {
        /// <summary>
        /// Gets all nested types of the <paramref name="type"/>.
        /// </summary>
        /// <param name="type">Type of which all children types should be given</param>
        /// <param name="bindingFlags"><see cref="BindingFlags"/> to filter upon</param>
        /// <returns>Collection of <see cref="Type"/></returns>
        public static IEnumerable<Type> GetNestedTypes(this Type type, BindingFlags bindingFlags = BindingFlags.Public)
        {
            // Walks up through every base type, so nested types declared by ancestors are included
            // after those of the type itself.
            while (type != null)
            {
                // This resolves to the Type instance method, not this extension, because instance
                // methods take precedence. A plain Public filter returns nothing; a Public or
                // NonPublic flag is needed for any results.
                foreach (Type child in type.GetNestedTypes(bindingFlags))
                {
                    yield return child;
                }
                type = type.BaseType;
            }
        }
    }
}
