/*
 * Writes DateTime values as UTC text with at most millisecond precision, and reads dates or date
 * strings back as UTC DateTimes truncated to the millisecond.
 */
using Newtonsoft.Json;
using System;

namespace BELVANIX.REST
{
    public class JsonDateTimeMillisecondConverter : JsonConverter
    {
        /// <summary>
        /// FFF drops trailing zero digits, so 500 ms is written as .5.
        /// </summary>
        private const string FormatString = "yyyy'-'MM'-'dd'T'HH':'mm':'ss.FFFZ";

        public override bool CanConvert(Type objectType)
        { 
            return objectType == typeof(DateTime) || objectType == typeof(DateTime?);
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            var dt = value as DateTime?;
            // A value that is not a DateTime writes nothing.
            if (dt == null) return;

            string formatted = dt.Value.ToUniversalTime().ToString(FormatString);

            writer.WriteValue(formatted);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.Null)
                return null;
            
            if (reader.TokenType == JsonToken.Date)
            {
                // When the token type is Date, Json.NET has already parsed the string into a
                // DateTime.
                var unformattedDt = (DateTime)reader.Value;
                //We want it to round trip as UTC so convert it to UTC and drop the remaining precision
                return unformattedDt.ToUniversalTime().TruncateToMillisecondPrecision();
            }
            
            if (reader.TokenType == JsonToken.String)
            {
                DateTime dt;
                // Parsed with the current culture; text that fails to parse reads as null instead
                // of throwing.
                if (!DateTime.TryParse((string)reader.Value, out dt))
                    return null;
                return dt.ToUniversalTime().TruncateToMillisecondPrecision();
            }
            
            return null;
        }
    }
}
