/*
 * A Json.NET converter that writes ISet<T> and HashSet<T> values as JSON arrays sorted in ordinal
 * order of each element's ToString, so equal sets produce the same text whatever their hash order.
 * It also reads such arrays back into sets. Both directions build a SortedSet<T> with
 * AsStringComparer<T> through reflection, because T is known only at run time.
 */
namespace Melvato.Client.Lib.Json
{
    using System;
    using System.Collections.Generic;
    using Newtonsoft.Json;

    public class OrderedSetConverter : JsonConverter
    {
        public override bool CanRead => true;
        public override bool CanWrite => true;

        public override bool CanConvert(Type objectType)
        {
            if (!objectType.IsGenericType) return false;
            var genericType = objectType.GetGenericTypeDefinition();
            // && binds before ||, so this is true for ISet<T> and HashSet<T>; SortedSet<T> and
            // other generic set types are not handled here.
            return genericType == typeof(ISet<>) && genericType != typeof(SortedSet<>) || genericType == typeof(HashSet<>);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.Null)
                return null;

            if (reader.TokenType != JsonToken.StartArray)
            {
                throw new JsonReaderException("Invalid starting type token", reader.Path, -1, -1, null);
            }

            // The elements are read into a SortedSet<T> ordered by AsStringComparer, which is copied
            // into a HashSet<T> when that was asked for.
            var typeArg = objectType.GenericTypeArguments[0];
            var backingType = typeof(SortedSet<>).MakeGenericType(objectType.GenericTypeArguments);

            var comparerType = typeof(IComparer<>).MakeGenericType(typeArg);
            var comparerTypeCtor = typeof(AsStringComparer<>).MakeGenericType(typeArg).GetConstructor(Array.Empty<Type>());
            var comparer = comparerTypeCtor.Invoke(Array.Empty<object>());

            var backingSet = backingType.GetConstructor(new[] { comparerType }).Invoke(new[] { comparer });
            // ReSharper disable once PossibleNullReferenceException
            var add = backingType.GetMethod("Add", new[] { typeArg });

            // Each Read moves onto the next element, which Deserialize then consumes whole, and
            // the loop ends at EndArray or when Read returns false; elements with equal ToString
            // collapse into one, because the comparer calls them equal and Add keeps only the
            // first.
            while (reader.Read() && reader.TokenType != JsonToken.EndArray)
            {
                add.Invoke(backingSet, new []{ serializer.Deserialize(reader, typeArg) });
            }

            // A HashSet<T> is filled from the sorted set through its IEnumerable<T> constructor,
            // and for ISet<T> the SortedSet<T> itself is returned.
            return objectType.GetGenericTypeDefinition() == typeof(HashSet<>)
                ? Activator.CreateInstance(objectType, backingSet)
                : backingSet;
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            var valueType = value.GetType();
            var backingType = typeof(SortedSet<>).MakeGenericType(valueType.GenericTypeArguments);

            var comparerType = typeof(IComparer<>).MakeGenericType(valueType.GenericTypeArguments[0]);
            var comparerTypeCtor = typeof(AsStringComparer<>).MakeGenericType(valueType.GenericTypeArguments[0]).GetConstructor(Array.Empty<Type>());
            var comparer = comparerTypeCtor.Invoke(Array.Empty<object>());

            // The value is copied into a sorted set; e.g. ints {9, 10, 2} compare as the strings
            // "9", "10" and "2", giving the order 10, 2, 9.
            var backingSet = backingType.GetConstructor(new[] {valueType, comparerType}).Invoke(new[] {value, comparer});
            serializer.Serialize(writer, backingSet, valueType.MakeArrayType());
        }
    }

    public class AsStringComparer<TKey> : IComparer<TKey>
    {
        public int Compare(TKey x, TKey y)
        {
            // Ordinal comparison of the ToString results, so the order does not depend on the
            // current culture.
            return StringComparer.Ordinal.Compare(x.ToString(), y.ToString());
        }
    }
}
