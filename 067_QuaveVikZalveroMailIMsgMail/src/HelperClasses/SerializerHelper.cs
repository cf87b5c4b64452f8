/*
 * Converts objects to and from XML text with DataContractSerializer. SerializeObject writes into a
 * memory stream and reads it back as a string, sending any failure to the error log and returning
 * an empty string. DeserializeObject encodes the text as UTF-8 and reads it with every reader
 * quota raised to int.MaxValue, and its exceptions reach the caller.
 */
using System;
using System.Text;
using System.Runtime.Serialization;
using System.IO;
using System.Xml;


namespace QuaveVik.Zalvero.Mail.IMsgMail.HelperClasses
{
    public static class SerializerHelper
    {
        public static string SerializeObject<T>(T obj)
        {
            try
            {
                MemoryStream ms = new MemoryStream();
                DataContractSerializer dcs = new DataContractSerializer(typeof(T));
                dcs.WriteObject(ms, obj);
                StreamReader sr = new StreamReader(ms);
                // Writing leaves the position at the end of the data, so without this rewind
                // ReadToEnd would return an empty string.
                ms.Position = 0;
                return sr.ReadToEnd();
            }
            catch (Exception ex)
            {
                LogFileHelper.writeToErrorLog(ex.ToString(), ex.GetType().ToString(), ex.Source + "." + ex.TargetSite.DeclaringType.FullName,
                    -1, "MessageProcessing.SerializeObject<T> - " + ex.ToString());
                return String.Empty;
            }
        }

        public static T DeserializeObject<T>(string xml)
        {
            var MyXML = new MemoryStream(new UTF8Encoding().GetBytes(xml));
            var quotas = new XmlDictionaryReaderQuotas();
            quotas.MaxStringContentLength = int.MaxValue;
            quotas.MaxArrayLength = int.MaxValue;
            quotas.MaxBytesPerRead = int.MaxValue;
            quotas.MaxDepth = int.MaxValue;
            quotas.MaxNameTableCharCount = int.MaxValue;
            quotas.MaxStringContentLength = int.MaxValue;
            var reader = XmlDictionaryReader.CreateTextReader(MyXML, quotas);
            // Passing true makes the serializer check the root element against the contract for T
            // and throw if they differ.
            var deserializedObject = (T)new DataContractSerializer(typeof(T)).ReadObject(reader, true);

            reader.Close();

            return deserializedObject;
        }
    }
}
