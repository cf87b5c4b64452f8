using System;
using System.Xml;
using System.Xml.Serialization;
using System.IO;

namespace QuaveVik.TorriRex.HelperClasses {
    /// <summary>
    /// Converts message objects to and from XML text.
    /// </summary>
    public static class SerializerHelper {

        /// <summary>
        /// This is the default method, which should only be passed an object that has
        /// its default namespace and/or xmlns:_ values being stripped in the class definition.
        /// </summary>
        /// <typeparam name="T">The type of the object being serialized</typeparam>
        /// <param name="objectToSerialize">The object to be serialized</param>
        /// <returns>String containing the serialized form of the object</returns>
        public static string SerializeObject<T>(T objectToSerialize) {
            // Keeps both the XML declaration and the xsi/xsd namespace attributes.
            return SerializeObject<T>(objectToSerialize, false, false);
        }

        /// <summary>
        /// This method takes an object derived from one of the classes in the classes/messages directory
        /// and turns them into their XML equivalent
        /// </summary>
        /// <typeparam name="T">The type of the object being serialized</typeparam>
        /// <param name="objectToSerialize">The object to be serialized</param>
        /// <param name="omitXmlDeclaration">If true, leave out the leading XML default declaration (needed for 3OS messages)</param>
        /// <param name="omitDefaultXmlNamespace">If true, remove the xmlns:xsi and xmlns:xsd attributes from the root node elements (needed for 3OS messages and rich)</param>
        /// <returns>String containing the serialized form of the object</returns>
        public static string SerializeObject<T>(T objectToSerialize, bool omitXmlDeclaration, bool omitDefaultXmlNamespace) {
            string strMessageData = string.Empty;
            // Any failure, including building the serializer for T, is logged with code -1 and
            // returns an empty string. Callers cannot tell that apart from empty output.
            try {
                //We will be using a UTF-8 encoded memory stream to send the data to the external agency.
                XmlSerializer xs = new XmlSerializer(typeof(T));

                System.Xml.XmlWriterSettings xws = new XmlWriterSettings();
                // false means no byte order mark, so the string decoded below does not start with
                // U+FEFF.
                xws.Encoding = new System.Text.UTF8Encoding(false);
                xws.Indent = true;
                xws.IndentChars = "\t";
                xws.NewLineChars = Environment.NewLine;
                // Document level requires a single root element.
                xws.ConformanceLevel = System.Xml.ConformanceLevel.Document;
                xws.OmitXmlDeclaration = omitXmlDeclaration;

                using (MemoryStream ms = new MemoryStream()) {
                    //Create the XmlWriter that will write to the MemoryStream
                    using (System.Xml.XmlWriter w = System.Xml.XmlWriter.Create(ms, xws)) {
                        if (omitDefaultXmlNamespace) {
                            //If we want to remove the xmlns:xsi and xmlns:xsd namespace references in the root node
                            //for the serialized object, then we need to set the default namespace template
                            XmlSerializerNamespaces XmlEmptyNamespaces = new XmlSerializerNamespaces();
                            // One empty prefix-to-namespace pair replaces the xsi and xsd
                            // declarations the serializer adds by default.
                            XmlEmptyNamespaces.Add("", "");

                            //Serialize the object, note that we DO need to use the XmlSerializerNamespaces parameter
                            xs.Serialize(w, objectToSerialize, XmlEmptyNamespaces);
                        } else {
                            //Serialize the object, we don't need to use the XmlSerializerNamespaces parameter
                            xs.Serialize(w, objectToSerialize);
                        }

                        // This reads the stream while the writer is still open, so it relies on
                        // Serialize having flushed everything to the stream.
                        strMessageData = System.Text.Encoding.UTF8.GetString(ms.ToArray());
                    }
                }
                return strMessageData;
            } catch(Exception ex) {
                LogFileHelper.writeToErrorLog(ex.ToString(), ex.GetType().ToString(), ex.Source + "." + ex.TargetSite.DeclaringType.FullName, -1, "MessageProcessing.SerializeObject<T> - " + ex.ToString());
                return string.Empty;
            }
        }

        /// <summary>
        /// Unlike SerializeObject, nothing is caught here. Malformed XML or a root that does not
        /// match T throws to the caller, and a null string throws in StringReader.
        /// </summary>
        public static T DeserializeObject<T>(string xml) {
            T result;
            XmlSerializer ser = new XmlSerializer(typeof(T));
            using (TextReader tr = new StringReader(xml)) {
                result = (T)ser.Deserialize(tr);
            }
            return result;
        }
    }
}
