using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace QuaveVik.Zalvero.Cad2Cad.Server.Common.Helpers
{
    public partial class XMLHelper
    {
        /// <summary>
        /// The packet's own fields: each element directly under the root that holds no element, by name; its Value
        /// attribute (as the MDB records come) or else its text.
        /// </summary>
        public Dictionary<string, string> GetCallDataFieldsFromCADPacket(XDocument doc)
        {
            Dictionary<string, string> fields = new Dictionary<string, string>();
            foreach (XElement element in doc.Root.Elements().Where(e => !e.HasElements))
            {
                fields[element.Name.LocalName] = (string)element.Attribute("Value") ?? element.Value;
            }
            return fields;
        }

        /// <summary>
        /// The call data's detail fields: each element below the root's child elements that holds no element, by name, read
        /// as the packet's own fields are.
        /// </summary>
        public Dictionary<string, string> GetCallDataDetailsFromCADPacket(XDocument doc)
        {
            Dictionary<string, string> details = new Dictionary<string, string>();
            foreach (XElement element in doc.Root.Elements().Where(e => e.HasElements).SelectMany(e => e.Descendants()).Where(e => !e.HasElements))
            {
                details[element.Name.LocalName] = (string)element.Attribute("Value") ?? element.Value;
            }
            return details;
        }
    }
}
