/*
 * Serializes any Dictionary<,> with its entries sorted by key, so the output does not depend on
 * insertion order. It is write-only.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Melvato.Lib.Helpers
{

    public class UnOrderedCollectionConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType) =>
            objectType.IsConstructedGenericType && objectType.GetGenericTypeDefinition() == typeof(Dictionary<,>);

        /// <summary>
        /// With CanRead false, Json.NET deserializes dictionaries by its default means and never
        /// calls ReadJson.
        /// </summary>
        public override bool CanRead => false;

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            // Keys are compared as objects by the default comparer, so they must be mutually
            // comparable. Keys "b" and "a" are written in the order a, b.
            var orderer = new SortedDictionary<object, object>();
            var dictionary = (IDictionary)value;
            foreach (var key in dictionary.Keys)
            {
                orderer.Add(key, dictionary[key]);
            }
            serializer.Serialize(writer, orderer);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer) =>
            throw new NotSupportedException();
    }
}
