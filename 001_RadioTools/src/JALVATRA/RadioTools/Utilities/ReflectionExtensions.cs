using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Reflection;

namespace JALVATRA.RadioTools.Utilities
{
    public static class ReflectionExtensions
    {
        /// <summary>
        /// Returns all the nested types within the current type including the 
        /// nested types of its parents.
        /// </summary>
        /// <param name="type"></param>
        /// <param name="bindingFlags"></param>
        /// <returns></returns>
        public static IEnumerable<Type> GetNestedTypesIncludingParents(this Type type, BindingFlags bindingFlags)
        {
            while (type != null)
            {
                foreach (var nested in type.GetNestedTypes(bindingFlags))
                {
                    yield return nested;
                }
                type = type.BaseType;
            }
        }

        /// <summary>
        /// Builds and compiles an assignment to the selected member each call, so the selector body
        /// must be writable, such as a field or settable property; otherwise Expression.Assign
        /// throws.
        /// </summary>
        public static void AssignValue<T>(this Expression<Func<T>> memberSelector, T value)
        {
            var memberExpression = memberSelector.Body;

            var assign = Expression.Assign(
                memberExpression,
                Expression.Constant(value)
            );

            var lambda = Expression.Lambda<Action>(assign);

            lambda.Compile()();
        }

        /// <summary>
        /// The selector body must be a plain member access, or the cast throws; obj is the instance
        /// to read, or null for a static member.
        /// </summary>
        public static T GetValue<T>(this Expression<Func<T>> memberSelector, object obj)
        {
            var memberExpression = (MemberExpression)memberSelector.Body;
            var memberInfo = memberExpression.Member;
            
            switch (memberInfo.MemberType)
            {
                case MemberTypes.Field:
                    {
                        var field = (FieldInfo)memberInfo;
                        return (T)field.GetValue(obj);
                    }
                case MemberTypes.Property:
                    {
                        var prop = (PropertyInfo)memberInfo;
                        return (T)prop.GetValue(obj, null);
                    }
            }

            // Reached for member kinds other than field or property.
            throw new NotSupportedException();
        }


        /// <summary>
        /// This function determines if:
        ///     the givenType is inherted from the open generic type
        ///     the givenType is implements the open generic type
        /// 
        /// Example: 
        ///     givenType=ICollection[Of String]
        ///     generictype=ICollection(of x) --> return True
        ///     generictype=IEnumerable(of x) --> return False
        /// </summary>
        /// <param name="givenType"> for example List[of String] </param>
        /// <param name="genericType"> for example ICollection(of )</param>
        /// <returns></returns>
        public static bool IsAssignableToGenericType(this Type givenType, Type genericType)
        {
            var interfaceTypes = givenType.GetInterfaces();

            foreach (Type it in interfaceTypes)
            {
                if (it.IsGenericType)
                {
                    if (it.GetGenericTypeDefinition() == genericType)
                    { return true; }

                }
            }

            if (givenType.IsGenericType
                && givenType.GetGenericTypeDefinition() == genericType)
            { return true; }

            Type baseType = givenType.BaseType;
            if (baseType == null) return false;

            return IsAssignableToGenericType(baseType, genericType);
        }
    }
}
