/*
 * Extension helpers for dictionaries: one builds a new T by copying string entries into its public
 * properties with matching names, and the other reads a key and falls back to the type's default
 * value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Melvato.Lib.Extensions
{
    public static class DictionaryExtensions
    {
    
    public static T DictionaryToObject<T>(this IDictionary<string, string> dict) where T : new()
    {
        var t = new T();
        var subType = t.GetType();
        PropertyInfo[] properties = t.GetType().GetTypeInfo().GetProperties();

        foreach (var property in properties)
        {
            if (!dict.Any(x => x.Key.Equals(property.Name, StringComparison.OrdinalIgnoreCase))) continue;

            // Keys match property names without regard to case, and the first key found wins when
            // several differ only in case. A property with no matching key keeps the value the
            // constructor gave it.
            var item = dict.First(x => x.Key.Equals(property.Name, StringComparison.OrdinalIgnoreCase));
            var propertyType = subType.GetTypeInfo().GetProperty(property.Name).PropertyType;
            var type = Nullable.GetUnderlyingType(propertyType) ?? propertyType;

            var safeValue = Convert.ChangeType(item.Value, type);
            
            subType.GetTypeInfo().GetProperty(property.Name).SetValue(t, safeValue);
        }

        return t;
    }

    public static TValue GetValueOrDefault<TKey, TValue>(this IDictionary<TKey, TValue> This, TKey key) =>
        This.TryGetValue(key, out var result) ? result : default(TValue);
}
}
