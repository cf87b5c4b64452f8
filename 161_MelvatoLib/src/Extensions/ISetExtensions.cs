/*
 * Adds or removes each element of a sequence on a set, one call per element, and discards the
 * boolean results of Add and Remove.
 */
using System.Collections.Generic;

namespace Melvato.Lib.Extensions
{
    public static class ISetExtensions
    {
        public static void AddRange<T>(this ISet<T> set, IEnumerable<T> range)
        {
            foreach (var i in range)
            {
                set.Add(i);
            }
        }

        public static void RemoveRange<T>(this ISet<T> set, IEnumerable<T> range)
        {
            foreach (var i in range)
            {
                set.Remove(i);
            }
        }
    }
}
