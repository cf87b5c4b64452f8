/*
 * Reads a unit's speed from a measure element with value and unit text and converts it to knots,
 * then writes it back in knots. GetValue looks for the configured path and, failing that, the same
 * path relative to the key element, so it works on the full message or on the key node itself.
 * Serialize writes the stored value with the unit text "Knots", which GetValue reads back without
 * conversion.
 */
using BELVANIX.REST.Models;
using BELVANIX.Xml;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

namespace BELVANIX.CADfusion
{
    /// <summary>
    /// Marks the property or field that is speed in an update unit AVL message
    /// </summary>
    public class XSpeedAttribute : XDeltaFieldAttribute
    {
        public XSpeedAttribute(string xpath, string key = "ext:UnitAVLUpdate") : base(xpath, key)
        { }

        public override object GetValue(XmlSerializer serializer, XmlNode node, Type t)
        {
            // Only a DeltaField<double?> target is filled.
            if (t != typeof(DeltaField<double?>))
                return null;

            var child = node.SelectSingleNode(XPath, serializer.Manager);

            if (child == null)
            {
                // The key gets a trailing slash before the path is made relative to it.
                XPath path = new XPath(XPath).MakeRelative(this.Key + (this.Key.EndsWith("/") ? "" : "/"));
                if (path != null)
                    child = node.SelectSingleNode(path.Path, serializer.Manager);

                if (child == null)
                    return null;
            }

            var val = new DeltaField<double?>();
            string units = child.GetXPathValue("nc:MeasureUnitText", serializer.Manager);
            double dval;
            // The measure is parsed with the invariant culture, so "1,234.5" reads as 1234.5.
            if (!double.TryParse(child.GetXPathValue("nc:MeasureText", serializer.Manager), NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out dval))
                return null;

            // Units are matched case-insensitively; for example 60 MPH becomes about 52.14 knots
            // and 100 KPH about 54.0 knots, and an unknown unit gives no value.
            switch (units.ToUpper())
            {
                case "KNOT":
                case "KNOTS":
                    val.Value = dval;
                    val.IsPosted = true;
                    break;
                case "MILE":
                case "MPH":
                    val.Value = dval * 0.868976242;
                    val.IsPosted = true;
                    break;
                case "KPH":
                case "KILO":
                    val.Value = dval * 0.539956802;
                    val.IsPosted = true;
                    break;
                default:
                    return null;
            }
            return val;
        }

        public override XmlNode Serialize(XmlSerializer serializer, XmlNode node, string xpath, Type t, object currentValue, bool allowMultiple, Dictionary<string, XmlNode> branches)
        {
            var val = currentValue as DeltaField<double?>;

            if (val == null)
                return null;

            // The value must be posted and non-null, as checked by the base attribute.
            if (!ShouldCreate(currentValue, node, serializer))
                return null;

            var child = node.GetOrCreateNode(xpath, serializer.Manager);
            if (child == null)
                return null;

            var units = child.GetOrCreateNode("nc:MeasureUnitText", serializer.Manager);
            if (units == null)
                return null;
            // The unit is always written as knots, matching the conversion done on reading.
            units.InnerText = "Knots";
            child.AppendChild(units);

            var measure = child.GetOrCreateNode("nc:MeasureText", serializer.Manager);
            if (measure == null)
                return null;
            // The number is written with the invariant culture so it parses back the same way.
            measure.InnerText = val.Value.HasValue ? val.Value.Value.ToString(CultureInfo.InvariantCulture) : "";
            child.AppendChild(measure);

            AddIfNotPresent(serializer, new XPath(xpath).Branch, child, node, branches);
            return child;
        }

    }
}
