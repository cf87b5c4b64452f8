using System;
using System.Xml;

namespace QuaveVik.Zalvero.CadEx.Server.Profile
{
    /// <summary>
    /// A profile in one XML file: &lt;profile&gt;&lt;section name="..."&gt;&lt;entry name="..."&gt;value&lt;/entry&gt;.
    /// </summary>
    public class Xml : XmlBased
    {
        public Xml()
        {
        }

        /// <summary>
        /// The entry's text, or null when the file, the section or the entry is missing.
        /// </summary>
        public object GetValue(string section, string entry)
        {
            XmlDocument doc = GetXmlDocument();
            XmlNode node = doc == null ? null : doc.SelectSingleNode(string.Format("/profile/section[@name=\"{0}\"]/entry[@name=\"{1}\"]", section, entry));
            return node == null ? null : node.InnerText;
        }

        /// <summary>
        /// Writes the entry, making the file, the section and the entry as needed.
        /// </summary>
        public void SetValue(string section, string entry, object value)
        {
            VerifyNotReadOnly();
            XmlDocument doc = GetXmlDocument();
            if (doc == null)
            {
                doc = new XmlDocument();
                doc.AppendChild(doc.CreateElement("profile"));
            }
            XmlElement sectionNode = (XmlElement)doc.DocumentElement.SelectSingleNode(string.Format("section[@name=\"{0}\"]", section));
            if (sectionNode == null)
            {
                sectionNode = (XmlElement)doc.DocumentElement.AppendChild(doc.CreateElement("section"));
                sectionNode.SetAttribute("name", section);
            }
            XmlElement entryNode = (XmlElement)sectionNode.SelectSingleNode(string.Format("entry[@name=\"{0}\"]", entry));
            if (entryNode == null)
            {
                entryNode = (XmlElement)sectionNode.AppendChild(doc.CreateElement("entry"));
                entryNode.SetAttribute("name", entry);
            }
            entryNode.InnerText = Convert.ToString(value);
            Save(doc);
        }
    }
}
