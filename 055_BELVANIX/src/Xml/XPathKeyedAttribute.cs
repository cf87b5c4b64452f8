/*
 * Binds a member to an XPath that is only used when a key element is present. Reading from the key
 * node itself makes the path relative to the key. Reading from a node with a child matching the
 * key uses the full path. Anything else yields null.
 */
using System;
using System.Xml;

namespace BELVANIX.Xml
{
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Parameter, AllowMultiple = true)]
    public class XPathKeyedAttribute : XPathAttribute
    {
        public string Key { get; private set; }

        public virtual XPathFlags BindingFlags { get; set; }

        public XPathKeyedAttribute(string key, string xpath, XPathFlags flags = XPathFlags.DoNotForceCreation) : base(xpath)
        {
            this.BindingFlags = flags;
            this.Key = key;
        }

        public override object GetValue(XmlSerializer serializer, XmlNode node, System.Type t)
        {
            if (node.Name == Key)
            {
                var xpath = new XPath(this.XPath);
                // A slash is appended to the key only when it lacks one, so the prefix passed to
                // MakeRelative ends in exactly one slash.
                var rpath = xpath.MakeRelative(Key + (Key.EndsWith("/") ? "" : "/"));
                if (rpath != null)
                {
                    var op = this.XPath;
                    // The XPath property is swapped for the relative path only for the base
                    // lookup. It is put back right after, because the base class reads this.XPath.
                    this.XPath = rpath.Path;
                    var ret = base.GetValue(serializer, node, t);
                    this.XPath = op;
                    return ret;
                }
                else
                {
                    // When MakeRelative yields null, the unchanged path is evaluated from the key
                    // node.
                    return base.GetValue(serializer, node, t);
                }
            }
            else if (node.SelectSingleNode(Key, serializer.Manager) != null)
                return base.GetValue(serializer, node, t);
            else
                return null;
        }

        public override bool ShouldCreate(object currentValue, XmlNode node, XmlSerializer serializer)
        {
            // Creation needs a non-null value and one of three conditions: the CreateAlways flag,
            // a child matching the key, or this node being the key.
            return currentValue != null && (
                BindingFlags == BELVANIX.Xml.XPathFlags.CreateAlways ||
                node.SelectSingleNode(Key, serializer.Manager) != null ||
                node.Name == Key
            );
        }
    }
}
