/*
 * Central JSON and XML conversion for messages. JSON writing and reading both register
 * DeltaFieldJsonConverter for string, int?, float?, double?, DateTime? and bool?. Reading also
 * registers JsonCreationConverter<Message>, so messages come back as their concrete types. Both
 * ignore reference loops, and writing is indented. XML goes through one shared BELVANIX.Xml
 * serializer built with its namespace manager.
 */
using BELVANIX.Xml;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using System;
using System.Xml;

namespace BELVANIX.REST.Models
{
    public static class Serialization
    {
        private static JsonConverter[] m_deserializationJsonConverters =
            new JsonConverter[] {
                new JsonCreationConverter<Message>(),
                new DeltaFieldJsonConverter<string>(),
                new DeltaFieldJsonConverter<int?>(),
                new DeltaFieldJsonConverter<float?>(),
                new DeltaFieldJsonConverter<double?>(),
                new DeltaFieldJsonConverter<DateTime?>(),
                new DeltaFieldJsonConverter<bool?>() };
        /// <summary>
        /// Writing omits JsonCreationConverter, so Message objects serialize through default
        /// contract handling, which includes their messageType property.
        /// </summary>
        private static JsonConverter[] m_serializationJsonConverters =
            new JsonConverter[] {
                new DeltaFieldJsonConverter<string>(),
                new DeltaFieldJsonConverter<int?>(),
                new DeltaFieldJsonConverter<float?>(),
                new DeltaFieldJsonConverter<double?>(),
                new DeltaFieldJsonConverter<DateTime?>(),
                new DeltaFieldJsonConverter<bool?>() };

        /// <summary>
        /// This XmlSerializer is the BELVANIX.Xml one, built with its namespace manager.
        /// </summary>
        private static XmlSerializer m_serializer = new XmlSerializer(BELVANIX.Xml.Xml.BuildNamespaceManager());

        public static string ToJson(object o)
        {
            var settings = new JsonSerializerSettings { Converters = m_serializationJsonConverters, ReferenceLoopHandling = ReferenceLoopHandling.Ignore };
            var obj = JsonConvert.SerializeObject(o, Newtonsoft.Json.Formatting.Indented, settings);
            return obj;
        }

        public static T FromJson<T>(string json)
        {
            var settings = new JsonSerializerSettings { Converters = m_deserializationJsonConverters, ReferenceLoopHandling = ReferenceLoopHandling.Ignore };
            return JsonConvert.DeserializeObject<T>(json, settings);
        }

        public static object FromJson(string json, Type type)
        {
            var settings = new JsonSerializerSettings { Converters = m_deserializationJsonConverters, ReferenceLoopHandling = ReferenceLoopHandling.Ignore };
            return JsonConvert.DeserializeObject(json, type, settings);
        }

        /// <summary>
        /// Returns null both for null input and when serialization throws, so a null result does
        /// not tell which case happened.
        /// </summary>
        public static XmlDocument ToXml(object o)
        {
            try
            {
                if (o != null)
                {
                    return m_serializer.Serialize(o, o.GetType());
                }
            }
            catch (Exception)
            {
            }

            return null;
        }

        public static T FromXml<T>(string xmlDocument)
        {
            var document = new XmlDocument();
            // Clearing the resolver keeps LoadXml from fetching external DTDs or entities.
            document.XmlResolver = null;

            // Malformed XML throws here; unlike ToXml, the readers do not catch exceptions.
            document.LoadXml(xmlDocument);

            return FromXml<T>(document);
        }

        public static T FromXml<T>(XmlDocument xmlDocument)
        {
            return m_serializer.Deserialize<T>(xmlDocument);
        }
    }
}
