/*
 * Polymorphic JSON reader for Message types. It loads the whole JSON object and picks the concrete
 * class from its messageType property, which holds a type's full name as written by
 * Message.MessageType. It creates that class through its parameterless constructor and lets the
 * serializer populate it. A missing, empty, unresolvable or non-Message type name yields a plain
 * Message instead. Writing defers entirely to the serializer.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;

namespace BELVANIX.REST.Models
{
    public class JsonCreationConverter<T> : JsonConverter where T : Message
    {
        protected Message Create(Type objectType, JObject jObject)
        {
            if (jObject["messageType"] != null)
            {
                var messageTypeString = jObject["messageType"].ToObject<string>();
                if (!String.IsNullOrEmpty(messageTypeString))
                {
                    // Type.GetType with a bare full name only finds types in the calling assembly
                    // or mscorlib. Otherwise it returns null, and TypeDictionary then supplies the
                    // assembly-qualified name.
                    var messageType = Type.GetType(messageTypeString);
                    if (messageType == null && TypeDictionary.Types.ContainsKey(messageTypeString))
                    {
                        messageType = Type.GetType(TypeDictionary.Types[messageTypeString]);
                    }

                    if (messageType != null && typeof(Message).IsAssignableFrom(messageType))
                    {
                        var newInstance = Activator.CreateInstance(messageType);
                        if (newInstance != null)
                        {
                            return newInstance as Message;
                        }
                    }
                }
            }

            return new Message();
        }

        private bool FieldExists(string fieldName, JObject jObject)
        {
            return jObject[fieldName] != null;
        }

        public override bool CanConvert(Type objectType)
        {
            return typeof(T).IsAssignableFrom(objectType);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            JObject jObject = JObject.Load(reader);

            // Create target object based on JObject 
            Message target = Create(objectType, jObject);

            // Populate the object properties 
            serializer.Populate(jObject.CreateReader(), target);

            return target;
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            serializer.Serialize(writer, value);
        }
    }
}
