/*
 * Maps a bool property to whether an XPath matches. Reading yields true only when the path selects
 * some node. Writing creates a fresh node at the path only when the value is true, so false or
 * null leaves the xml untouched.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace BELVANIX.Xml
{
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class XPathExistsAttribute : XPathAttribute
    {
        public override object TypeId
        {
            get
            {
                return this;
            }
        }

        public XPathExistsAttribute(string xpath) : base(xpath)
        {
        }

        /// <summary>
        /// Any type other than bool reads as false, not null.
        /// </summary>
        public override object GetValue(XmlSerializer serializer, XmlNode node, System.Type t)
        {
            if (node == null || t != typeof(bool))
                return false;
            // The serializer's namespace manager is used when a serializer is given, and no
            // manager is used otherwise.
            return node.SelectSingleNode(this.XPath, serializer != null ? serializer.Manager : null) != null;
        }

        public override XmlNode Serialize(XmlSerializer serializer, XmlNode node, string xpath, System.Type t, object currentValue, bool allowMultiple, Dictionary<string, XmlNode> branches)
        {
            if (t != typeof(bool) || node == null)
                return null;
            var b = currentValue as bool?;
            if(b.HasValue && b.Value)
            {
                // CreateNewNode always appends a new node instead of reusing an existing match.
                var ret = node.CreateNewNode(new XPath(xpath), serializer.Manager);
                AddIfNotPresent(serializer, new XPath(xpath).Branch, ret, node, branches);
                return ret;
            }
            return null;
        }
    }
}
