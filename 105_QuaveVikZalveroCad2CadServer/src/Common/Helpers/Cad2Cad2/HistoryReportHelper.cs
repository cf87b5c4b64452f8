/*
 * Turns HistoryReportDTO objects into XML text and loads them from XML files through one
 * XmlSerializer and one XmlWriterSettings stored in static fields. InitializeHistoryReportHelper
 * sets the writer to UTF-8 without a byte-order mark, tab indentation, platform line breaks and no
 * XML declaration, then builds the serializer; the create methods depend on it having run. Both
 * private workers catch every exception, print it to the console and return an empty string or a
 * fresh HistoryReportDTO.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using QuaveVik.Zalvero.Mps.ReportObjects;

namespace QuaveVik.Zalvero.Cad2Cad.Server.Common.Helpers.Cad2Cad2
{
    public static class HistoryReportHelper
    {
        private static XmlSerializer _serializer = null;
        private static XmlWriterSettings _xws = new XmlWriterSettings();

        public static void InitializeHistoryReportHelper()
        {
            // set the XmlWriterSettings
            _xws.Encoding = new UTF8Encoding(false);
            _xws.Indent = true;
            _xws.IndentChars = "\t";
            _xws.NewLineChars = Environment.NewLine;
            _xws.ConformanceLevel = ConformanceLevel.Auto;
            _xws.OmitXmlDeclaration = true;

            // create the serializer for the specific class (HistoryReportDTO)
            _serializer = new XmlSerializer(typeof(HistoryReportDTO));
       }

        // create the XML from the History Report object
        public static string CreateXMLFromHistoryReport(HistoryReportDTO historyReport)
        {
            return SerializeObject(historyReport);
        }

        // create the History Report object from the XML file
        public static HistoryReportDTO CreateHistoryReportFromXML(string historyReport)
        {
            // The argument is a file path: the method opens and reads that file rather than
            // parsing the string as XML.
            return DeSerializeObject(historyReport);
        }

        // serialize the selected class instance as XML
        private static string SerializeObject(HistoryReportDTO objectToSerialize)
        {
            string _xml = string.Empty;
            try
            {
                // The XML is built entirely in memory, and only its bytes leave this method,
                // decoded to a string.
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
            return _xml;
        }

        // deserialize the XML as class instance
        private static HistoryReportDTO DeSerializeObject(string xmlFileName)
        {
            // Pre-filled so that an empty path, or any read or parse failure, still returns a
            // usable object instead of null.
            HistoryReportDTO objectToDeSerialize = new HistoryReportDTO();
            try
            {
                if (string.IsNullOrEmpty(xmlFileName) == false)
                {
                    // Opened read-only; a missing file throws here and is handled by the catch
                    // below.
                    using (FileStream fileStream = new FileStream(xmlFileName, FileMode.Open, FileAccess.Read))
                    {
                        objectToDeSerialize = (HistoryReportDTO)_serializer.Deserialize(fileStream);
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
