/*
 * Serializes CallReportDTO objects to tab-indented XML strings without a declaration, and reads
 * them back from XML files, sharing a static XmlSerializer and XmlWriterSettings.
 * InitializeCallReportHelper fills both and must be called before CreateXMLFromCallReport or
 * CreateCallReportFromXML. Errors never reach the caller; they are printed to the console and a
 * fallback result is returned.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using QuaveVik.Zalvero.Mps.ReportObjects;

namespace QuaveVik.Zalvero.Cad2Cad.Server.Common.Helpers.Cad2Cad2
{
    public static class CallReportHelper
    {
        private static XmlSerializer _serializer = null;
        private static XmlWriterSettings _xws = new XmlWriterSettings();

        /// <summary>
        /// Each call overwrites the same settings object in place and replaces the serializer, so
        /// repeating it only rebuilds the serializer with identical settings.
        /// </summary>
        public static void InitializeCallReportHelper()
        {
            // set the XmlWriterSettings
            _xws.Encoding = new UTF8Encoding(false);
            _xws.Indent = true;
            _xws.IndentChars = "\t";
            _xws.NewLineChars = Environment.NewLine;
            _xws.ConformanceLevel = ConformanceLevel.Auto;
            _xws.OmitXmlDeclaration = true;

            // create the serializer for the specific class (CallReportDTO)
            _serializer = new XmlSerializer(typeof(CallReportDTO));
       }

        // create the XML from the Call Report object
        public static string CreateXMLFromCallReport(CallReportDTO callReport)
        {
            return SerializeObject(callReport);
        }

        // create the Call Report object from the XML file
        public static CallReportDTO CreateCallReportFromXML(string callReport)
        {
            // Despite the parameter name, the value is opened as a file path; it is not parsed as
            // XML text.
            return DeSerializeObject(callReport);
        }

        // serialize the selected class instance as XML
        private static string SerializeObject(CallReportDTO objectToSerialize)
        {
            // Returned unchanged when serialization throws, so an empty string marks failure.
            string _xml = string.Empty;
            try
            {
                using (MemoryStream memStream = new MemoryStream())
                {
                    using (XmlWriter xmlWriter = XmlWriter.Create(memStream, _xws))
                    {
                        _serializer.Serialize(xmlWriter, objectToSerialize);
                        // Decoding with UTF-8 matches the BOM-free UTF8Encoding set in the writer
                        // settings, so no byte-order-mark character leads the string.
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
        private static CallReportDTO DeSerializeObject(string xmlFileName)
        {
            // Returned as it is when the path is empty or reading fails, so callers receive a
            // default CallReportDTO rather than null.
            CallReportDTO objectToDeSerialize = new CallReportDTO();
            try
            {
                if (string.IsNullOrEmpty(xmlFileName) == false)
                {
                    using (FileStream fileStream = new FileStream(xmlFileName, FileMode.Open, FileAccess.Read))
                    {
                        objectToDeSerialize = (CallReportDTO)_serializer.Deserialize(fileStream);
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
