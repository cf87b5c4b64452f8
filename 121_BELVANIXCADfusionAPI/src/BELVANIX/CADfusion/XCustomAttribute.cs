/*
 * Writes a custom field block only when the value is a CustomFields object with at least one
 * source entry; null or any other type is skipped.
 */
using BELVANIX.REST.Models;
using BELVANIX.Xml;
using System.Linq;
using System.Xml;

namespace BELVANIX.CADfusion
{
    public class XCustomAttribute : XPathKeyedAttribute
    {
        public XCustomAttribute(string key, string xpath) : base(key, xpath)
        { }

        public override bool ShouldCreate(object currentValue, XmlNode node, XmlSerializer serializer)
        {
            CustomFields fields = currentValue as CustomFields;
            if (fields == null)
                return false;

            return fields.Source.Any();
        }
    }
}
