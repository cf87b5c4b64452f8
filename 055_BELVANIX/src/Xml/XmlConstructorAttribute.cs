using System;
using System.Linq;

namespace BELVANIX.Xml
{
    [AttributeUsage(AttributeTargets.Constructor)]
    public class XmlConstructorAttribute : XAttribute
    {
        /// <summary>
        /// XPaths to get arguments of your constructor's function from
        /// </summary>
        public string[] XPaths { get; set; }

        /// <summary>
        /// With no arguments given, XPaths is an empty array rather than null.
        /// </summary>
        public XmlConstructorAttribute(params string[] xpaths)
        {
            XPaths = xpaths;
        }
    }
}
