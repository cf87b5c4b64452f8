/*
 * Builds a ConcurrentDictionary from a sequence, with the same overload shapes as ToDictionary.
 * All three shorter overloads forward to the four-argument one, passing an identity element
 * selector, a null comparer, or both.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace Melvato.Lib.Extensions
{
    public static class ConcurrentDictionaryExtensions
    {
        public static ConcurrentDictionary<TKey, TElement> ToConcurrentDictionary<TSource, TKey, TElement>(
            this IEnumerable<TSource> source,
            Func<TSource, TKey> keySelector,
            Func<TSource, TElement> elementSelector,
            IEqualityComparer<TKey> comparer)
        {
            if (source == null) throw new ArgumentNullException(nameof(source));
            if (keySelector == null) throw new ArgumentNullException(nameof(keySelector));
            if (elementSelector == null) throw new ArgumentNullException(nameof(elementSelector));

            // A null comparer falls back to the default equality comparer for TKey.
            var dictionary = new ConcurrentDictionary<TKey, TElement>(comparer ?? EqualityComparer<TKey>.Default);
            // TryAdd returns false on a repeated key, so the first item with a key wins and later
            // ones are dropped without error. For example, pairs ("a",1) and ("a",2) give {a=1}.
            foreach (var item in source)
                dictionary.TryAdd(keySelector(item), elementSelector(item));

            return dictionary;
        }

        public static ConcurrentDictionary<TKey, TSource> ToConcurrentDictionary<TSource, TKey>(
            this IEnumerable<TSource> source,
            Func<TSource, TKey> keySelector)
            => ToConcurrentDictionary(source, keySelector, IdentityFunction<TSource>.Instance, null);

        public static ConcurrentDictionary<TKey, TSource> ToConcurrentDictionary<TSource, TKey>(
            this IEnumerable<TSource> source,
            Func<TSource, TKey> keySelector,
            IEqualityComparer<TKey> comparer)
            => ToConcurrentDictionary(source, keySelector, IdentityFunction<TSource>.Instance, comparer);

        public static ConcurrentDictionary<TKey, TElement> ToConcurrentDictionary<TSource, TKey, TElement>(
            this IEnumerable<TSource> source,
            Func<TSource, TKey> keySelector,
            Func<TSource, TElement> elementSelector)
            => ToConcurrentDictionary(source, keySelector, elementSelector, null);

        /// <summary>
        /// Supplies x =&gt; x, so the key-only overloads store each source item itself as the
        /// value.
        /// </summary>
        internal class IdentityFunction<TElement>
        {
            public static Func<TElement, TElement> Instance => x => x;
        }
    }
}
