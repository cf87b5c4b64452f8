/*
 * Supplies a fixed value instead of reading xml. GetValue ignores the node and returns the stored
 * value converted to the requested type, or null when none is set.
 */
using System;
using System.Xml;

namespace BELVANIX.Xml
{
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Parameter)]
    public class XmlConstantAttribute : XPathAttribute
    {
        public object Value { get; set; }

        public override object TypeId
        {
            get
            {
                return this;
            }
        }

        public XmlConstantAttribute(object value, string xpath = ".", int ordinal = 0) : base(xpath, 0)
        {
            Value = value;
            // The base constructor receives ordinal 0, so the real ordinal is set here.
            Ordinal = ordinal;
        }

        public override object GetValue(XmlSerializer serializer, XmlNode node, Type t)
        {
            if (Value == null)
                return null;
            else
                return Convert(Value, t);
        }
    }
}
