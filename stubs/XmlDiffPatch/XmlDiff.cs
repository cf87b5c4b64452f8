// Stand-in for Microsoft.XmlDiffPatch (XML Diff and Patch library), which no package registry serves.
// 020's TriggersManager uses only XmlDiff(options), XmlDiff.Algorithm and XmlDiff.Compare(XmlNode, XmlNode),
// to tell whether a call's new serialized XML differs from the one held. This compares the two trees under
// the ignore options: each node is reduced to a canonical string (children sorted when child order is
// ignored) and the strings are compared. No diffgram is written.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;

namespace Microsoft.XmlDiffPatch
{
    [Flags]
    public enum XmlDiffOptions
    {
        None = 0x0,
        IgnoreChildOrder = 0x1,
        IgnoreComments = 0x2,
        IgnorePI = 0x4,
        IgnoreWhitespace = 0x8,
        IgnoreNamespaces = 0x10,
        IgnorePrefixes = 0x20,
        IgnoreXmlDecl = 0x40,
        IgnoreDtd = 0x80
    }

    public enum XmlDiffAlgorithm
    {
        Auto,
        Fast,
        Precise
    }

    public class XmlDiff
    {
        public XmlDiff(XmlDiffOptions options)
        {
            Options = options;
        }

        public XmlDiffOptions Options { get; set; }

        // Both algorithms give the same answer to Compare; only the diffgram would differ.
        public XmlDiffAlgorithm Algorithm { get; set; }

        /// <summary>
        /// True when the two nodes are equal under the options.
        /// </summary>
        public bool Compare(XmlNode sourceNode, XmlNode changedNode)
        {
            return Canonical(sourceNode) == Canonical(changedNode);
        }

        private bool Has(XmlDiffOptions option)
        {
            return (Options & option) == option;
        }

        private string Name(XmlNode node)
        {
            if (Has(XmlDiffOptions.IgnoreNamespaces))
                return node.LocalName;
            return Has(XmlDiffOptions.IgnorePrefixes) ? "{" + node.NamespaceURI + "}" + node.LocalName : node.Name;
        }

        private string Canonical(XmlNode node)
        {
            switch (node.NodeType)
            {
                case XmlNodeType.Comment:
                    return Has(XmlDiffOptions.IgnoreComments) ? null : "<!--" + node.Value + "-->";
                case XmlNodeType.ProcessingInstruction:
                    return Has(XmlDiffOptions.IgnorePI) ? null : "<?" + node.Name + " " + node.Value + "?>";
                case XmlNodeType.XmlDeclaration:
                    return Has(XmlDiffOptions.IgnoreXmlDecl) ? null : "<?xml " + node.Value + "?>";
                case XmlNodeType.DocumentType:
                    return Has(XmlDiffOptions.IgnoreDtd) ? null : "<!DOCTYPE " + node.OuterXml + ">";
                case XmlNodeType.Whitespace:
                case XmlNodeType.SignificantWhitespace:
                    return Has(XmlDiffOptions.IgnoreWhitespace) ? null : node.Value;
                case XmlNodeType.Text:
                case XmlNodeType.CDATA:
                    return Has(XmlDiffOptions.IgnoreWhitespace) ? node.Value.Trim() : node.Value;
            }

            StringBuilder sb = new StringBuilder();
            if (node.NodeType == XmlNodeType.Element)
            {
                sb.Append('<').Append(Name(node));
                IEnumerable<XmlAttribute> attributes = node.Attributes.Cast<XmlAttribute>()
                    .Where(a => !(Has(XmlDiffOptions.IgnoreNamespaces) && (a.Prefix == "xmlns" || a.Name == "xmlns")));
                foreach (string attribute in attributes.Select(a => Name(a) + "=\"" + a.Value + "\"").OrderBy(a => a, StringComparer.Ordinal))
                {
                    sb.Append(' ').Append(attribute);
                }
                sb.Append('>');
            }
            List<string> children = node.ChildNodes.Cast<XmlNode>().Select(Canonical).Where(c => !string.IsNullOrEmpty(c)).ToList();
            if (Has(XmlDiffOptions.IgnoreChildOrder))
            {
                children.Sort(StringComparer.Ordinal);
            }
            children.ForEach(c => sb.Append(c));
            if (node.NodeType == XmlNodeType.Element)
            {
                sb.Append("</").Append(Name(node)).Append('>');
            }
            return sb.ToString();
        }
    }
}
