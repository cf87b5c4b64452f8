/*
 * Saves a Cad2CadConfig to an XML file and loads one back, through an XmlSerializer and writer
 * settings kept in static fields. InitializeConfigSettingsHelper has to run first, since both
 * directions use the serializer it builds. Saving turns the object into an XML string in memory,
 * then parses it with XDocument and saves it to the given path. Loading opens the path and
 * deserializes it directly. Serialize and load failures are printed to the console rather than
 * thrown.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using QuaveVik.Zalvero.Cad2Cad.Server.Models.Cad2Cad;

namespace QuaveVik.Zalvero.Cad2Cad.Server.Common.Helpers.Cad2Cad2
{
    public static class Cad2CadConfigHelper
    {
        private static XmlSerializer _serializer = null;
        private static XmlWriterSettings _xws = new XmlWriterSettings();

        public static void InitializeConfigSettingsHelper()
        {
            // set the XmlWriterSettings
            _xws.Encoding = new UTF8Encoding(false);
            _xws.Indent = true;
            _xws.IndentChars = "\t";
            _xws.NewLineChars = Environment.NewLine;
            _xws.ConformanceLevel = ConformanceLevel.Auto;
            _xws.OmitXmlDeclaration = true;

            // create the serializer for the specific class (QuaveVik.Zalvero.Cad2Cad.Server.Models.Cad2Cad.Cad2CadConfig)
            _serializer = new XmlSerializer(typeof(Cad2CadConfig));
        }

        // create the file to save the configuration settings
        public static void SaveConfigSettings(Cad2CadConfig cad2CadConfig, string xmlFileName)
        {
            string xml = SerializeObject(cad2CadConfig);
            // An empty string means serialization failed or the helper was not initialized. In
            // that case no file is written and the caller gets no sign of it.
            if (string.IsNullOrEmpty(xml) == false)
            {
                // Parsing and saving sit outside any try block, so an invalid path or a write
                // failure here propagates to the caller.
                XDocument doc = XDocument.Parse(xml);
                doc.Save(xmlFileName);
            }
        }

        // return the configuration settings
        public static Cad2CadConfig GetConfigSettings(string xmlFileName)
        {
            // A null or empty path, a missing file or XML that does not match Cad2CadConfig all
            // yield a new Cad2CadConfig with its default values.
            return DeSerializeObject(xmlFileName);
        }

        // serialize the selected class instance as XML
        private static string SerializeObject(Cad2CadConfig objectToSerialize)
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
            return _xml;
        }

        // deserialize the XML as class instance
        private static Cad2CadConfig DeSerializeObject(string xmlFileName)
        {
            Cad2CadConfig objectToDeSerialize = new Cad2CadConfig();
            try
            {
                if (string.IsNullOrEmpty(xmlFileName) == false)
                {
                    using (FileStream fileStream = new FileStream(xmlFileName, FileMode.Open, FileAccess.Read))
                    {
                        objectToDeSerialize = (Cad2CadConfig)_serializer.Deserialize(fileStream);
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
