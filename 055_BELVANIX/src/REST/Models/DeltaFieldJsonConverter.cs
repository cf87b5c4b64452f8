/*
 * JSON converter for DeltaField<T> that accepts either a full field object or a bare scalar. On
 * read, a null token becomes an empty field. A bare string, boolean or float token fills Value
 * directly for the string, bool? and double? field types. Any other token is deserialized as a
 * field object by a fresh serializer carrying only the millisecond date converter. On write,
 * fields never posted to are written as JSON null, so unset fields carry no values.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using System;

namespace BELVANIX.REST.Models
{
    class DeltaFieldJsonConverter<T> : JsonConverter
    {
        private static JsonConverter s_dateTimeConverter = new JsonDateTimeMillisecondConverter();

        public override bool CanConvert(Type objectType)
        {
            return typeof(DeltaField<T>).IsAssignableFrom(objectType);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.Null)
            {
                // Returns an instance, not null, so the property still holds a field whose
                // IsPosted is false.
                return new DeltaField<T>();
            }

            if (reader.TokenType == JsonToken.String)
            {
                if (objectType == typeof(DeltaField<string>))
                {
                    var stringField = new DeltaField<string>();
                    stringField.Value = JToken.Load(reader).ToObject<string>();
                    return stringField;
                }
            }

            if (reader.TokenType == JsonToken.Boolean)
            {
                if (objectType == typeof(DeltaField<bool?>))
                {
                    var boolField = new DeltaField<bool?>();
                    boolField.Value = JToken.Load(reader).ToObject<bool>();
                    return boolField;
                }
            }

            if (reader.TokenType == JsonToken.Float)
            {
                if (objectType == typeof(DeltaField<double?>))
                {
                    var doubleField = new DeltaField<double?>();
                    doubleField.Value = JToken.Load(reader).ToObject<double>();
                    return doubleField;
                }
            }

            // A new serializer is used instead of the passed one, so converters supplied through
            // the caller's settings do not apply to the field object itself.
            JsonSerializer deltaFieldSerializer = new JsonSerializer();
            deltaFieldSerializer.Converters.Add(s_dateTimeConverter);

            return deltaFieldSerializer.Deserialize(reader, objectType);
        }
        
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            // Skip any delta fields that have not been posted to.
            if ((value as DeltaField<T>).IsPosted)
            {
                writer.WriteRawValue(JsonConvert.SerializeObject(value, new JsonConverter[] { s_dateTimeConverter }));
            }
            else
            {
                writer.WriteNull();
            }
        }
    }
}
