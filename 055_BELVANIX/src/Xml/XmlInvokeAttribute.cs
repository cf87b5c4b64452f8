/*
 * Marks a method to be invoked from xml, with an ordinal and an XInvokeWhen condition that
 * defaults to Any. Each parameter's value is read through the first XPathAttribute found on it.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Xml;

namespace BELVANIX.Xml
{
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public sealed class XmlInvokeAttribute : XPathAttribute
    {
        /// <summary>
        /// Returning the instance makes each of the multiple attributes on one method distinct.
        /// </summary>
        public override object TypeId
        {
            get
            {
                return this;
            }
        }

        public XInvokeWhen InvokeWhen { get; set; }

        public XmlInvokeAttribute(string xpath, int ordinal = 0, XInvokeWhen when = XInvokeWhen.Any) : base(xpath, ordinal) 
        {
            InvokeWhen = when;
        }

        /// <summary>
        /// Gets a value from xml based on a parameter definition
        /// </summary>
        /// <param name="serializer"></param>
        /// <param name="node"></param>
        /// <param name="pi"></param>
        /// <returns></returns>
        public object GetParameterValue(XmlSerializer serializer, XmlNode node, ParameterInfo pi)
        {
            var xpathAr = pi.GetCustomAttributes(typeof(XPathAttribute), true)
                            .FirstOrDefault()
                        as XPathAttribute;

            // A parameter without an XPathAttribute yields null instead of an error.
            if (xpathAr == null)
                return null;
            // The value is read with the parameter's declared type, so conversion follows that
            // type.
            return xpathAr.GetValue(serializer, node, pi.ParameterType);
        }
    }
}
