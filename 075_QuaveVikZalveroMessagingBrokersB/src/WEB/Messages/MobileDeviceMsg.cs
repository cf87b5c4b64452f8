/*
 * Base message with a version, credential, message type and device ID. ToXML serializes the
 * object's runtime type, so a subclass is written with its own fields. FromXML<T> reads XML back
 * into a new T with DataContractSerializer.
 */
using System.IO;
using System.Runtime.Serialization;
using System.Text;

namespace QuaveVik.Zalvero.Messaging.Brokers.Business.WEB.Messages
{
 
    public class MobileDeviceMsg
    {
        public string Version = "1.0";

        public string Credential;

        public string MessageType;

        public string DeviceID;
        
        public string ToXML()
        {
            var serializer = new DataContractSerializer(this.GetType());
            using (var ms = new MemoryStream())
            {
                serializer.WriteObject(ms, this);
                // GetBuffer returns the whole underlying array, which can be longer than what was
                // written, so the length comes from Position.
                return Encoding.UTF8.GetString(ms.GetBuffer(), 0, (int)ms.Position);
            }
        }
 
        public static T FromXML<T>(string xml) where T : new()
        {
            T item = new T();
            try
            {
                DataContractSerializer serializer = new DataContractSerializer(item.GetType());
                using (var ms = new MemoryStream(Encoding.UTF8.GetBytes(xml)))
                {
                    item = (T)serializer.ReadObject(ms);
                    return item;
                }
            }
            catch (System.Exception)
            {
                // Unreadable XML yields default(T), which is null for reference types, rather than
                // an exception.
                return default(T);
            }
        }

    }

}
