/*
 * Reads a unit's assigned call ID from the configured path and falls back to a second fixed path
 * in the resource order identification when the first lookup gives a null or empty result.
 */
using BELVANIX.CADfusion.API;
using BELVANIX.REST.Models;
using BELVANIX.Xml;
using System;
using System.Xml;

namespace BELVANIX.CADfusion
{
    public class XUnitAssignedCallUniqueIdAttribute : XDeltaFieldAttribute
    {
        public const string OLD_CALL_UNIQUEID = @"ext:Resource/em:ResourceInformation/em:ResourceOrderIdentification/nc:IdentificationID";

        public XUnitAssignedCallUniqueIdAttribute(string xpath, string key = "ext:UnitStatusUpdate") : base(xpath:xpath, key: key)
        { }

		public override object GetValue(XmlSerializer serializer, XmlNode node, Type t)
		{
            DeltaField<string> val = base.GetValue(serializer, node, t) as DeltaField<string>;

            if (string.IsNullOrEmpty(val))
            {
                // XPath is swapped for the fallback only for this second lookup and then restored,
                // so later reads use the configured path again.
                string cache = XPath;
                XPath = OLD_CALL_UNIQUEID;
                val = base.GetValue(serializer, node, t) as DeltaField<string>;
                XPath = cache;
            }

            return val;
		}
    }
}
