using System;
using System.Xml;

namespace DorriTor
{
    /// <summary>
    /// A query or reply document read and changed by XPath (as 184's XMLProcessor), with the prefixes the
    /// document declares. A field that is not there reads as the default the caller hands in.
    /// ProcessReturnMessage loads a state reply and gives its cjx:RequestStatus, with the number of
    /// cjx:CJISResponseTransaction elements it carries in Source.
    /// </summary>
    public class XMLProcessor
    {
        private XmlDocument _document;
        private XmlNamespaceManager _namespaces;

        public void LoadXML(string xml)
        {
            _document = new XmlDocument();
            _document.LoadXml(xml);
            _namespaces = new XmlNamespaceManager(_document.NameTable);
            _namespaces.AddNamespace("j", "http://www.it.ojp.gov/jxdm/3.0");
            foreach (XmlElement element in _document.SelectNodes("//*"))
            {
                foreach (XmlAttribute attribute in element.Attributes)
                {
                    if (attribute.Prefix == "xmlns") { _namespaces.AddNamespace(attribute.LocalName, attribute.Value); }
                }
            }
        }

        public string GetField(string xpath, ref string DefaultValue)
        {
            XmlNode node = Find(xpath);
            return node == null ? DefaultValue : node.InnerText;
        }

        public void SetField(string xpath, string value)
        {
            XmlNode node = Find(xpath);
            if (node != null) { node.InnerText = value; }
        }

        public string XMLstring()
        {
            return _document == null ? string.Empty : _document.OuterXml;
        }

        public string ProcessReturnMessage(string xml, ref string Result, ref string Source)
        {
            LoadXML(xml);
            string missing = "Error";
            Result = GetField("//cjx:RequestStatus", ref missing);
            Source = Find("//cjx:RequestStatus") == null ? "0" : _document.SelectNodes("//*[local-name()='CJISResponseTransaction']").Count.ToString();
            return Result;
        }

        private XmlNode Find(string xpath)
        {
            try
            {
                return _document == null ? null : _document.SelectSingleNode(xpath, _namespaces);
            }
            catch (System.Xml.XPath.XPathException)
            {
                return null;
            }
        }
    }
}
