using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System;

namespace QuaveVik.Zalvero.MobileDevice.Messages
{
  public static class SerializerHelper
  {
    /// <summary>
    /// Serialize the passed in object into a string of XML.
    /// </summary>
    /// <param name="Value">object to serialize</param>
    /// <param name="ObjectType">type of object to serialize</param>
    public static string SerializeXML(object Value, Type ObjectType)
    {
      // The result comes from a StringWriter, which reports UTF-16, so its declaration reads
      // encoding="utf-16" whatever encoding later carries the text.
      XmlSerializer SerializerObj = new XmlSerializer(ObjectType);

      XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
      // An empty prefix and namespace pair keeps the xsi and xsd declarations off the root
      // element.
      ns.Add("", "");

      //create a string writer to received the serialized object
      StringWriter sw = new StringWriter();

      //serialize the object into the stringwriter
      SerializerObj.Serialize(sw, Value, ns);

      //return the string of XML
      return sw.ToString();
    }

    /// <summary>
    /// Deserializes a piece of XML into an object.
    /// </summary>
    /// <param name="xmlString">XML string to deserialize</param>
    /// <param name="ObjectType">type of the object to deserialize</param>
    /// <returns>an object reference to the passed type</returns>
    /// <example>
    /// Person dude = (Person)SerializerHelper.
    ///             DeSerializeXML(personString, 
    ///             typeof(Person));
    /// </example>
    public static object DeSerializeXML(string xmlString, Type ObjectType)
    {
      //Create the serializer object with needed type
      XmlSerializer serializer = new XmlSerializer(ObjectType);

      StringReader sr = new StringReader(xmlString);

      XmlReaderSettings settings = new XmlReaderSettings();
      // A DOCTYPE in the input makes the reader throw XmlException, and with no resolver no
      // external resource is fetched.
      settings.DtdProcessing = DtdProcessing.Prohibit;
      settings.XmlResolver = null;

      //deserialize the object, casting into the passed in type
      using(XmlReader reader = XmlReader.Create(sr, settings))
      {
        // Errors in the document surface as InvalidOperationException. The result is an object
        // that the caller must cast.
        return serializer.Deserialize(reader);
      }
    }

    public static string SerializeObjectToXML<T>(T objectToSerialize, bool omitXmlDeclaration, bool omitDefaultXmlNamespace)
    {
      string ret = string.Empty;
      XmlSerializer xmlSer = new XmlSerializer(typeof(T));

      XmlWriterSettings settings = new XmlWriterSettings();
      // There is no BOM, so the decoded string does not start with U+FEFF, and the declaration
      // reads utf-8.
      settings.Encoding = new UTF8Encoding(false);
      settings.Indent = true;
      settings.IndentChars = ("\t");
      // Line endings follow the machine that does the serializing.
      settings.NewLineChars = (Environment.NewLine);
      // Document conformance requires exactly one root element.
      settings.ConformanceLevel = System.Xml.ConformanceLevel.Document;
      settings.OmitXmlDeclaration = omitXmlDeclaration;

      MemoryStream stream = new MemoryStream();
      using(XmlWriter writer = XmlWriter.Create(stream, settings))
      {
        // With both flags true, a StatusMessage comes out starting at <MDMessage>, with no
        // declaration and no xmlns attributes.
        if(omitDefaultXmlNamespace)
        {
          XmlSerializerNamespaces emptyNs = new XmlSerializerNamespaces();
          emptyNs.Add("", "");
          xmlSer.Serialize(writer, objectToSerialize, emptyNs);
        }
        else
        {
          xmlSer.Serialize(writer, objectToSerialize);
        }
        ret = Encoding.UTF8.GetString(stream.ToArray());
      }

      return ret;
    }

    public static T DeserializeXMLToObject<T>(string xmlData, out string error)
    {
      error = string.Empty;

      // Null and empty input are both refused before a serializer is built. The caller gets
      // default(T) and a message.
      if(String.IsNullOrEmpty(xmlData))
      {
        error = "Input xml data string is null or empty";
        return default(T);
      }

      try
      {
        XmlSerializer xmlDeSer = new XmlSerializer(typeof(T));
        using(XmlReader reader = XmlReader.Create(new StringReader(xmlData), new XmlReaderSettings()))
        {
          // CanDeserialize checks only the root element, and every message type here uses
          // MDMessage, so XML of one type is accepted as any other and unknown children are
          // skipped; check Header.MessageType. A false result returns default(T) with error left
          // empty.
          return xmlDeSer.CanDeserialize(reader) ? (T)xmlDeSer.Deserialize(reader) : default(T);
        }
      }
      catch(Exception ex)
      {
        // The whole exception is appended, so error carries the type, the message and the stack
        // trace.
        error = "Deserialization error: " + ex;
        return default(T);
      }
    }
  }
}
