/*
 * Static helpers that turn objects into XML text and back with XmlSerializer. A third helper does
 * a plain string scan that returns the text between one element's opening and closing tags,
 * without parsing the document.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace QuaveVik.Zalvero.Messaging.Brokers.Business.WEB.Helpers
{
    public static class XMLHelper
    {

        public static string SerializeObject<T>(T obj)
        {
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(T));
                StringWriter sww = new StringWriter();
                serializer.Serialize(sww, obj);

                return sww.GetStringBuilder().ToString();
            }
            catch (System.Exception)
            {
                // Any serialization failure is swallowed here and comes back as an empty string
                // instead of an exception.
                return string.Empty;
            }
        }

        public static T DeserializeObject<T>(string xml)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            StringReader rdr = new StringReader(xml);
            XmlReaderSettings settings = new XmlReaderSettings();
            // DTDs are refused and no resolver is set, so external entities are never fetched.
            // Unlike SerializeObject, this method lets malformed input throw to the caller.
            settings.DtdProcessing = DtdProcessing.Prohibit;
            settings.XmlResolver = null;
            using (XmlReader reader = XmlReader.Create(rdr, settings))
            {
                return (T)serializer.Deserialize(reader);
            }
        }

        public static string getXMLField(string xmlField, string xmlData)
        {
            int iStart, iEnd;

            iStart = xmlData.IndexOf("<" + xmlField + ">");
            iEnd = xmlData.IndexOf("</" + xmlField + ">");
            if (iStart == -1 || iEnd == -1)
                return "";

            // This skips past the opening tag. For the field "Name", its 4 characters plus the two
            // angle brackets make 6. Only the first match of each tag counts, and an opening tag
            // that has attributes does not match at all.
            iStart += xmlField.Length + 2;
            // An empty element, or a closing tag found before the opening one, yields an empty
            // string.
            if (iEnd > iStart)
                return xmlData.Substring(iStart, (iEnd - iStart));
            else
                return "";
        }

    }
}
