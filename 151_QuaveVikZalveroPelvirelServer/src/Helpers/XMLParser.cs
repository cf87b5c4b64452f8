/*
 * Reads and writes sections of ServerConfig.xml, found through a relative path and so resolved
 * against the process working directory. Each section is a Socket, Serial, Pelvirel or Trace
 * element under Server. Every call loads the file again, so reads see the latest saved state and
 * nothing is cached between calls. SetValue changes one child's text and writes the whole document
 * back.
 */
using System.Linq;
using System.Xml.Linq;

namespace QuaveVik.Zalvero.PelvirelServer.Helpers
{
    public class XMLParser
    {
        /// <summary>
        /// Returns the first Server/&lt;settings&gt; element. A name other than Socket, Serial,
        /// Pelvirel or Trace returns null, and First() throws if the section is absent. The element
        /// belongs to a freshly loaded document, so edits to it are never written back; use
        /// SetValue for that.
        /// </summary>
        public static XElement GetValue(string settings)
        {
            XDocument xmlDoc = XDocument.Load("ServerConfig.xml");

            switch (settings)
            {
                case "Socket":
                    return xmlDoc.Descendants("Server")
                    .Elements("Socket")
                    .Select(socketSetting => socketSetting).First();
                case "Serial":
                    return xmlDoc.Descendants("Server")
                    .Elements("Serial")
                    .Select(serialSetting => serialSetting).First();
                case "Pelvirel":
                    return xmlDoc.Descendants("Server")
                    .Elements("Pelvirel")
                    .Select(pelvirelSetting => pelvirelSetting).First();
                case "Trace":
                    return xmlDoc.Descendants("Server")
                    .Elements("Trace")
                    .Select(traceSetting => traceSetting).First();
            }
            return null;
        }

        public static void SetValue(string settings, string node, string value)
        {
            XDocument xmlDoc = XDocument.Load("ServerConfig.xml");

            // Throws if the section is absent, through First, or if the section has no child named
            // node, because SetValue is then called on null. A section name that matches no case
            // changes nothing, and the file is still rewritten.
            switch (settings)
            {
                case "Socket":
                    xmlDoc.Descendants("Server")
                        .Elements("Socket")
                        .Select(socketSetting => socketSetting.Element(node)).First()
                        .SetValue(value);
                    break;
                case "Serial":
                    xmlDoc.Descendants("Server")
                        .Elements("Serial")
                        .Select(serialSetting => serialSetting.Element(node)).First()
                        .SetValue(value);
                    break;
                case "Pelvirel":
                    xmlDoc.Descendants("Server")
                        .Elements("Pelvirel")
                        .Select(pelvirelSetting => pelvirelSetting.Element(node)).First()
                        .SetValue(value);
                    break;
                case "Trace":
                    xmlDoc.Descendants("Server")
                        .Elements("Trace")
                        .Select(traceSetting => traceSetting.Element(node)).First()
                        .SetValue(value);
                    break;
            }
            // Save writes the file back through XDocument, so its layout and whitespace may change
            // even when no value did.
            if (xmlDoc != null)
            {
                xmlDoc.Save("ServerConfig.xml");
            }
        }
    }
}
