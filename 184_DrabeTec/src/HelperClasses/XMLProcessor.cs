using System;
using System.Xml;

namespace DrabeTec
{
    /// <summary>
    /// A query or reply document read and changed by XPath. The prefixes of the paths are the ones
    /// the document declares, with j (GJXDM 3.0) and dcjis (EOPSS DCJIS 1.0) where it does not. A
    /// field that is not there reads as a single NUL character, which is how callers test for it.
    /// </summary>
    public class XMLProcessor : IDisposable
    {
        private static readonly string Missing = Convert.ToChar(0).ToString();
        private XmlDocument _document;
        private XmlNamespaceManager _namespaces;

        public void LoadXML(string xml)
        {
            _document = new XmlDocument();
            _document.LoadXml(xml);
            _namespaces = new XmlNamespaceManager(_document.NameTable);
            _namespaces.AddNamespace("j", "http://www.it.ojp.gov/jxdm/3.0");
            _namespaces.AddNamespace("dcjis", "http://www.xfact.com/schemas/eopss/dcjis/1.0");
            // XPath leaves namespace declarations out of //@*, so they are read from each element.
            foreach (XmlElement element in _document.SelectNodes("//*"))
            {
                foreach (XmlAttribute attribute in element.Attributes)
                {
                    if (attribute.Prefix == "xmlns") { _namespaces.AddNamespace(attribute.LocalName, attribute.Value); }
                }
            }
        }

        public string GetField(string xpath)
        {
            XmlNode node = Find(xpath);
            return node == null ? Missing : node.InnerText;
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

        public void Dispose()
        {
            _document = null;
            _namespaces = null;
        }
    }
}
