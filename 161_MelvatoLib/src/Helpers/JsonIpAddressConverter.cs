/*
 * Writes an IPAddress as a JSON string in its ToString form. It reads the address back with
 * IPAddress.Parse, which throws FormatException for text that is not a valid address.
 */
using System;
using System.Net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Melvato.Lib.Helpers
{
    public class JsonIpAddressConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType) => objectType == typeof(IPAddress);

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            var ipAddress = (IPAddress)value;
            writer.WriteValue(ipAddress.ToString());
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            // Loading the token consumes the whole value from the reader.
            var jt = JToken.Load(reader);
            return IPAddress.Parse(jt.Value<string>());
        }
    }
}
