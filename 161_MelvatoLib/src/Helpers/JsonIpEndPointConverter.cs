using System;
using System.Net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Melvato.Lib.Helpers
{
    public class JsonIpEndPointConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType) => objectType == typeof(IPEndPoint);

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            var endpoint = (IPEndPoint)value;
            writer.WriteStartObject();
            writer.WritePropertyName("Address");
            serializer.Serialize(writer, endpoint.Address);
            writer.WritePropertyName("Port");
            writer.WriteValue(endpoint.Port);
            writer.WriteEndObject();
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            var endpoint = JObject.Load(reader);
            // Passing the serializer applies the same IPAddress converter on read as on write.
            var ipAddress = endpoint["Address"].ToObject<IPAddress>(serializer);
            var port = endpoint["Port"].Value<int>();
            return new IPEndPoint(ipAddress, port);
        }
    }
}
