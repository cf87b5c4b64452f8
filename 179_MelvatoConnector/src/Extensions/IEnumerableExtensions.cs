/*
 * Builds a dictionary from a sequence in which the first item for each key wins. Later items with
 * the same key go to a callback instead of causing an exception.
 */
using System;
using System.Collections.Generic;

namespace Melvato.Connector.Extensions
{
    internal static class IEnumerableExtensions
    {
        public static Dictionary<TKey, TValue> ToSafeDictionary<TKey, TValue>(this IEnumerable<TValue> items, Func<TValue, TKey> keySelector, Action<TKey, TValue> onDuplicateItemFound)
        {
            var dict = new Dictionary<TKey, TValue>();
            foreach (var item in items)
            {
                var key = keySelector(item);
                if (dict.ContainsKey(key))
                {
                    // The callback receives the rejected item, while the first item stays in the
                    // dictionary.
                    onDuplicateItemFound(key, item);
                }
                else
                {
                    dict.Add(key, item);
                }
            }
            return dict;
        }
    }
}
