/*
 * Provides XML conversion for UnitReportDTO: objects become tab-indented XML strings without a
 * declaration, and XML files are read back into objects. State lives in two static fields, the
 * serializer and the writer settings, both filled by InitializeUnitReportHelper, which must
 * precede any create call. Exceptions are swallowed after being printed to the console, so a
 * result is always returned.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using QuaveVik.Zalvero.Mps.ReportObjects;

namespace QuaveVik.Zalvero.Cad2Cad.Server.Common.Helpers.Cad2Cad2
{
    public static class UnitReportHelper
    {
        /// <summary>
        /// Null until initialization. Until then SerializeObject returns an empty string and
        /// DeSerializeObject a default UnitReportDTO, because the resulting exception is caught.
        /// </summary>
        private static XmlSerializer _serializer = null;
        private static XmlWriterSettings _xws = new XmlWriterSettings();

        public static void InitializeUnitReportHelper()
        {
            // set the XmlWriterSettings
            _xws.Encoding = new UTF8Encoding(false);
            // Tabs and Environment.NewLine make the output's line layout depend on the platform
            // the server runs on.
            _xws.Indent = true;
            _xws.IndentChars = "\t";
            _xws.NewLineChars = Environment.NewLine;
            _xws.ConformanceLevel = ConformanceLevel.Auto;
            _xws.OmitXmlDeclaration = true;

            // create the serializer for the specific class (UnitReportDTO)
            _serializer = new XmlSerializer(typeof(UnitReportDTO));
       }

        // create the XML from the Unit Report object
        public static string CreateXMLFromUnitReport(UnitReportDTO unitReport)
        {
            return SerializeObject(unitReport);
        }

        // create the Unit Report object from the XML file
        public static UnitReportDTO CreateUnitReportFromXML(string unitReport)
        {
            // The string names a file to open and read; it is not XML content.
            return DeSerializeObject(unitReport);
        }

        // serialize the selected class instance as XML
        private static string SerializeObject(UnitReportDTO objectToSerialize)
        {
            string _xml = string.Empty;
            try
            {
                using (MemoryStream memStream = new MemoryStream())
                {
                    using (XmlWriter xmlWriter = XmlWriter.Create(memStream, _xws))
                    {
                        _serializer.Serialize(xmlWriter, objectToSerialize);
                        _xml = Encoding.UTF8.GetString(memStream.ToArray());
                    }
                }
            }
            catch (Exception exceptionObj)
            {
                // exception handling section
                Console.WriteLine(exceptionObj.ToString());
            }
            // An empty string when serialization threw; otherwise the UTF-8 text of the whole
            // memory buffer.
            return _xml;
        }

        // deserialize the XML as class instance
        private static UnitReportDTO DeSerializeObject(string xmlFileName)
        {
            UnitReportDTO objectToDeSerialize = new UnitReportDTO();
            try
            {
                // A null or empty path skips reading and returns the default object made above.
                if (string.IsNullOrEmpty(xmlFileName) == false)
                {
                    using (FileStream fileStream = new FileStream(xmlFileName, FileMode.Open, FileAccess.Read))
                    {
                        objectToDeSerialize = (UnitReportDTO)_serializer.Deserialize(fileStream);
                    }
                }
            }
            catch (Exception exceptionObj)
            {
                // exception handling section
                Console.WriteLine(exceptionObj.ToString());
            }
            return objectToDeSerialize;
        }
    }
}
