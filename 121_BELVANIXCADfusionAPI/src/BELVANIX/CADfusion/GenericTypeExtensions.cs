/*
 * Reports whether a type is, implements or inherits from any constructed form of an open generic
 * type. It checks the type's interfaces, then the type itself, then recurses up the base class
 * chain until there is no base. For example, List<int> matches IEnumerable<> through its
 * interfaces.
 */
using System;

namespace BELVANIX.CADfusion
{
    internal static class GenericTypeExtensions
    {
        public static bool IsAssignableToGenericType(this Type givenType, Type genericType)
        {
            var interfaceTypes = givenType.GetInterfaces();

            foreach (var it in interfaceTypes)
            {
                if (it.IsGenericType && it.GetGenericTypeDefinition() == genericType)
                    return true;
            }

            if (givenType.IsGenericType && givenType.GetGenericTypeDefinition() == genericType)
                return true;

            Type baseType = givenType.BaseType;
            if (baseType == null) return false;

            return baseType.IsAssignableToGenericType(genericType);
        }
    }
}
