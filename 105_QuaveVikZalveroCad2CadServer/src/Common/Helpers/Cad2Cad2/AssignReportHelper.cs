/*
 * Converts AssignReportDTO objects to indented XML text and reads them back from XML files, using
 * one XmlSerializer and one set of writer settings held in static fields.
 * InitializeAssignReportHelper must run before either public call, because it fills the settings
 * and builds the serializer that SerializeObject and DeSerializeObject both use. Neither direction
 * throws: any exception is written to the console, and the caller gets an empty string or a new
 * default AssignReportDTO instead.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using QuaveVik.Zalvero.Mps.ReportObjects;

namespace QuaveVik.Zalvero.Cad2Cad.Server.Common.Helpers.Cad2Cad2
{
    public static class AssignReportHelper
    {
        /// <summary>
        /// Stays null until InitializeAssignReportHelper runs. A call made earlier fails inside the
        /// try blocks and yields the empty or default result.
        /// </summary>
        private static XmlSerializer _serializer = null;
        private static XmlWriterSettings _xws = new XmlWriterSettings();

        public static void InitializeAssignReportHelper()
        {
            // set the XmlWriterSettings
            _xws.Encoding = new UTF8Encoding(false);
            // With the BOM-free encoding, tab indentation and omitted declaration, the returned
            // string starts directly with the root element.
            _xws.Indent = true;
            _xws.IndentChars = "\t";
            _xws.NewLineChars = Environment.NewLine;
            _xws.ConformanceLevel = ConformanceLevel.Auto;
            _xws.OmitXmlDeclaration = true;

            // create the serializer for the specific class (AssignReportDTO)
            _serializer = new XmlSerializer(typeof(AssignReportDTO));
       }

        // create the XML from the Assign Report object
        public static string CreateXMLFromAssignReport(AssignReportDTO assignReport)
        {
            return SerializeObject(assignReport);
        }

        // create the Assign Report object from the XML file
        public static AssignReportDTO CreateAssignReportFromXML(string assignReport)
        {
            // The string is used as a file path, not as XML text. A null or empty value, a missing
            // file or unreadable XML all return a new default AssignReportDTO.
            return DeSerializeObject(assignReport);
        }

        // serialize the selected class instance as XML
        private static string SerializeObject(AssignReportDTO objectToSerialize)
        {
            string _xml = string.Empty;
            try
            {
                using (MemoryStream memStream = new MemoryStream())
                {
                    using (XmlWriter xmlWriter = XmlWriter.Create(memStream, _xws))
                    {
                        _serializer.Serialize(xmlWriter, objectToSerialize);
                        // The whole buffer is decoded as UTF-8, matching the writer's encoding.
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
        private static AssignReportDTO DeSerializeObject(string xmlFileName)
        {
            AssignReportDTO objectToDeSerialize = new AssignReportDTO();
            try
            {
                if (string.IsNullOrEmpty(xmlFileName) == false)
                {
                    using (FileStream fileStream = new FileStream(xmlFileName, FileMode.Open, FileAccess.Read))
                    {
                        objectToDeSerialize = (AssignReportDTO)_serializer.Deserialize(fileStream);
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
