namespace Quavevik.Zalvero.Import.Peldevex.Interop
{
    using System;
    using System.IO;
    using System.Text.RegularExpressions;    
    using System.Runtime.InteropServices;
    using System.Xml;
    using System.Xml.Serialization;
    using QuaveVik.Zalvero.Import.Peldevex.Plugin;

    using QuaveVik.Zalvero.Common;
    using System.Xml.Schema;

    [ComVisible(true), Guid("D514D4EC-C1D3-4F9D-80A1-828CF5536A2C"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class UctObjectsFactory
    {
        /// <summary>
        /// Load the UCT Laws from XML file
        /// </summary>
        public UCTExport LoadLaws(string fullFileName)
        {
            UCTExport result = null;
            using (var helper = new FileHelper())
            {
                string xmlData = helper.ReadFile(fullFileName);

                // Empty file content yields null and skips parsing.
                if (!string.IsNullOrEmpty(xmlData))
                {
                    // PELDEVEX's xml file does not have xml declaration which will prevent deserialization to take place. Add it manually.
                    xmlData = AddXmlDeclaration(xmlData);
                    // Add namespace. Just in case it does not exist
                    xmlData = AddXmlNamespace(xmlData);

                    result = Deserialize<UCTExport>(xmlData);
                }
            }
            return result;
        }

        /// <summary>
        /// Load the IBRS from the XML file
        /// </summary>
        public NibrsUCTMap LoadIbrs(string fullFileName)
        {
            NibrsUCTMap result = null;
            using (var helper = new FileHelper())
            {
                string xmlData = helper.ReadFile(fullFileName);

                // Empty file content yields null and skips parsing.
                if (!string.IsNullOrEmpty(xmlData))
                {
                    // PELDEVEX's xml file does not have xml declaration which will prevent deserialization to take place. Add it manually.
                    xmlData = AddXmlDeclaration(xmlData);
                    // Add namespace. Just in case it does not exist
                    xmlData = AddXmlNamespace(xmlData);

                    result = Deserialize<NibrsUCTMap>(xmlData);
                }
            }
            return result;
        }

        /// <summary>
        /// Perform generic deserialization
        /// </summary>
        private T Deserialize<T>(string xml)
        {
            if (string.IsNullOrEmpty(xml))
            {
                return default(T);
            }

            var serializer = new XmlSerializer(typeof(T));

            var settings = new XmlReaderSettings();
            using(StringReader textReader = new StringReader(xml))
            {
                // When reading from a string, the reader ignores the utf-8 label in the
                // declaration.
                using(XmlReader xmlReader = XmlReader.Create(textReader,settings))
                {
                    // If the root's name or namespace differs from T, this returns null instead of
                    // throwing.
                    if (serializer.CanDeserialize(xmlReader))
                    {
                        return (T)serializer.Deserialize(xmlReader);
                    }

                    return default(T);
                }
            }            
        }

        /// <summary>
        /// Add Xml Declaration element.
        /// </summary>
        private string AddXmlDeclaration(string xmlData)
        {
            var xd = new XmlDocument();
            // No external DTDs or entities are fetched while loading.
            xd.XmlResolver = null;
            // Malformed XML throws here. Nothing catches it, so the load fails with an exception
            // rather than returning null.
            xd.LoadXml(xmlData);

            // Remove if already there (as it is in the IBRS file it seems)
            foreach(XmlNode node in xd)
            {
                if(node.NodeType == XmlNodeType.XmlDeclaration)
                {
                    // Stop here, because the child list being enumerated has just changed.
                    xd.RemoveChild(node);
                    break;
                }
            }

            // Create if missing
            if (xd.FirstChild.NodeType != XmlNodeType.XmlDeclaration)
            {
                // Any declaration was removed above, so this always runs and writes version 1.0,
                // utf-8, standalone yes.
                XmlDeclaration xmldecl = xd.CreateXmlDeclaration("1.0", "utf-8", "yes");
                XmlElement root = xd.DocumentElement;
                xd.InsertBefore(xmldecl, root);
            }

            return xd.OuterXml.ToString();            
        }

        /// <summary>
        /// Add namespace in the root nodes
        /// </summary>
        private string AddXmlNamespace(string xmlData)
        {
            // Regex pattern. To identify namespace declarations (xmlns), target namespace (targetNamespace) and xml schema (xsi)
            string pattern = @"targetNamespace(:\w+)?=\""([^\""]+)\""|xmlns(:\w+)?=\""([^\""]+)\""|xsi(:\w+)?=\""([^\""]+)\""";

            // Remove if it is there
            xmlData = Regex.Replace(xmlData, pattern, "");

            // Prepare to read Xml
            XmlDocument xd = new XmlDocument();
            // No external DTDs or entities are fetched while loading.
            xd.XmlResolver = null;
            xd.LoadXml(xmlData);

            switch (xd.DocumentElement.Name)
            {
                // This must match the namespace on the UCTExport root type. Without it
                // CanDeserialize fails and LoadLaws returns null.
                case "UCTExport":
                    xd.DocumentElement.SetAttribute("xmlns", "http://www.nh.gov/rms/1.0");
                    xd.DocumentElement.SetAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
                    xd.DocumentElement.SetAttribute("xmlns:xsd", "http://www.w3.org/2001/XMLSchema");
                    break;

                // The NibrsUCTMap root type expects no namespace, so the root stays unqualified
                // once the namespaces are stripped above.
                case "NibrsUCTMap":
                    // NIBRS does not declare namespace
                    break;
            }

            return xd.OuterXml.ToString();
        }
    }
}
