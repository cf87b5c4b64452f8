/*
 * Converts objects to and from XML strings with XmlSerializer, closing the reader or writer in
 * every case and rethrowing any serializer exception after the close.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Text;

namespace QuaveVik.Zalvero.AVL.Tools.DBHelper
{
    public class XMLHelper
    {
        public object Deserialize(string xmlString, Type type)
        {
            XmlSerializer xmlSerializer = new XmlSerializer(type);
            XmlTextReader reader = new XmlTextReader(new MemoryStream(Encoding.UTF8.GetBytes(xmlString)));
            // With no resolver, external DTDs or entities named in the input are not fetched.
            reader.XmlResolver = null;

            Exception exception = null;

            try
            {
                return xmlSerializer.Deserialize(reader);
            }
            catch (Exception e)
            {
                exception = e;
            }
            finally
            {
                reader.Close();
                if (exception != null) throw exception;
            }
            return null;
        }

        public string Serialize(object o)
        {
            XmlSerializer xmlSerializer = new XmlSerializer(o.GetType());
            MemoryStream sr = new MemoryStream();
            // new UTF8Encoding() emits no byte order mark, so the decoded string begins with the
            // XML declaration; output is indented five spaces per level.
            XmlTextWriter writer = new XmlTextWriter(sr, new UTF8Encoding());
            writer.Formatting = Formatting.Indented;
            writer.IndentChar = ' ';
            writer.Indentation = 5;

            Exception exception = null;

            try
            {
                xmlSerializer.Serialize(writer, o);
                // ToArray copies the bytes written so far before finally closes the stream.
                return Encoding.UTF8.GetString(sr.ToArray());
            }
            catch (Exception e)
            {
                exception = e;
            }
            finally
            {
                writer.Close();
                sr.Close();
                if (exception != null) throw exception;
            }

            return null;
        }
    }
}
