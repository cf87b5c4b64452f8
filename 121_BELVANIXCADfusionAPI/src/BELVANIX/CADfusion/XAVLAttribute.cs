/*
 * Reads and writes a coordinate stored in XML as separate degree, minute and second child
 * elements, converting to and from a single decimal-degree value. GetValue finds the coordinate
 * element under the key node, parses the three parts and combines them, wrapping the result in a
 * posted DeltaField when UseDeltaField is set. Serialize splits a DeltaField<double?> back into
 * degree, minute and second elements, named after the target element, and attaches the result to
 * its branch. Reading and writing keep the sign on the degree part only in the XML, while the
 * decimal value carries it on the whole number.
 */
using BELVANIX.REST.Models;
using BELVANIX.Xml;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;

namespace BELVANIX.CADfusion
{
    /// <summary>
    /// Marks a property or field that is included in all automatic vehicle location updates (AVLs).
    /// </summary>
    public class XAVLAttribute : XDeltaFieldAttribute
    {
        /// <summary>
        /// When true, GetValue returns a DeltaField&lt;double?&gt; marked as posted; when false,
        /// the bare double? is returned.
        /// </summary>
        public bool UseDeltaField = true;
        public override XPathFlags BindingFlags
        {
            get;
            set;
        }

        public XAVLAttribute(string xpath, string key = "ext:ServiceCall") 
            : base(xpath, key)
        { }

        public override object GetValue(XmlSerializer serializer, XmlNode superNode, Type t)
        {
            if (superNode == null)
                return null;

            // The node must be the key element or contain it; otherwise no coordinate is read.
            if (superNode.Name != Key && superNode.SelectSingleNode(Key, serializer.Manager) == null)
                return null;

            // Works on a deep copy because its text is cleared below, which leaves the caller's
            // document untouched.
            var node = superNode.CloneNode(true);
            if (node == null)
                return null;
            var locationnode = node.SelectSingleNode(XPath, serializer.Manager);
            if (locationnode == null)
            {
                // Retry relative to the key when the node is the key element itself: with key
                // "ext:ServiceCall", an XPath of "ext:ServiceCall/a/b" becomes "a/b"; a path not
                // starting with the key gives no value.
                string subpath = "";
                if (superNode.Name == Key)
                {
                    subpath = XPath;
                    if (!subpath.StartsWith(Key + "/"))
                        if (subpath.StartsWith(Key))
                            subpath = subpath.Substring(Key.Length);
                        else
                            return null;
                    else
                        subpath = subpath.Substring(Key.Length + 1);
                }
                else
                    return null;

                locationnode = node.SelectSingleNode(subpath, serializer.Manager);
                if (locationnode == null)
                    return null;
            }

            var children = locationnode.ChildNodes;
            // Fewer than three children cannot hold degree, minute and second; the first child
            // whose name contains each word is used and later matches are ignored.
            if (children.Count < 3)
                return null;

            node.InnerText = "";
            XmlNode lxDegree = null, lxMinute = null, lxSecond = null;
            foreach (XmlNode child in children)
            {
                if (child.Name.Contains("Degree") && lxDegree == null)
                    lxDegree = child;
                else if (child.Name.Contains("Minute") && lxMinute == null)
                    lxMinute = child;
                else if (child.Name.Contains("Second") && lxSecond == null)
                    lxSecond = child;
            }
            if (lxDegree == null || lxMinute == null || lxSecond == null)
                return null;

            int dval;
            if (!int.TryParse(lxDegree.InnerText, out dval))
                return null;
            int mval;
            if (!int.TryParse(lxMinute.InnerText, out mval))
                return null;
            double sval;
            if (!double.TryParse(lxSecond.InnerText, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out sval))
                return null;

            // A negative degree makes minutes and seconds negative too, so degree -84, minute 30,
            // second 36 gives -84 - 0.5 - 0.01 = -84.51; the text check also catches "-0", which
            // parses as 0.
            if (dval < 0 || lxDegree.InnerText.Trim().StartsWith("-"))
            {
                mval *= -1;
                sval *= -1;
            }

            double? val = dval + (mval / (double)60) + (sval / 3600);
            if (UseDeltaField)
                return new DeltaField<double?>
                {
                    Value = val,
                    IsPosted = true
                };
            return val;
        }

        public override XmlNode Serialize(XmlSerializer serializer, XmlNode node, string xpath, Type t, object o, bool allowMultiple, Dictionary<string, XmlNode> branches)
        {
            if (!ShouldCreate(o, node, serializer))
                return null;

            // Writing needs a DeltaField<double?> with a value; anything else yields no node.
            var field = Convert(o, typeof(DeltaField<double?>)) as DeltaField<double?>;

            if (field == null || !field.Value.HasValue)
                return null;

            XmlNode subnode;
            if (allowMultiple)
                subnode = node.CreateNewNode(new XPath(xpath), serializer.Manager);
            else
                subnode = node.GetOrCreateNode(new XPath(xpath), serializer.Manager);

            // The children are named after the target element with "GeographicCoordinate" removed,
            // e.g. an element named "XGeographicCoordinate" gets "XDegreeValue", "XMinuteValue"
            // and "XSecondValue".
            var direction = subnode.Name.Replace("GeographicCoordinate", "");

            var deg = CreateSubNode(subnode, "Degree", direction, serializer.Manager);
            var min = CreateSubNode(subnode, "Minute", direction, serializer.Manager);
            var sec = CreateSubNode(subnode, "Second", direction, serializer.Manager);

            double val = field.Value.Value;
            bool negative = false;
            if (val < 0)
            {
                negative = true;
                val *= -1;
            }

            // Splits the absolute value: 84.51 gives degree 84, then 0.51 × 60 = 30.6 gives minute
            // 30, then 0.6 × 60 gives about 36 seconds; the minus sign goes only on the degree
            // text.
            int dval = (int)Math.Floor(val);
            val -= dval;
            val *= 60;
            int mval = (int)Math.Floor(val);
            val -= mval;
            val *= 60;
            double sval = val;

            deg.InnerText = string.Format("{0}{1}", negative ? "-" : "", dval.ToString());
            min.InnerText = mval.ToString();
            sec.InnerText = sval.ToString("F15", CultureInfo.InvariantCulture);

            AddIfNotPresent(serializer, new XPath(xpath).Branch, subnode, node, branches);
            return subnode;
        }

        private XmlNode CreateSubNode(XmlNode node, string dimension, string direction, XmlNamespaceManager manager)
        {
            return node.CreateNewNode(new XPath(string.Format("{0}{1}Value", direction, dimension)), manager);
        }
    }
}
