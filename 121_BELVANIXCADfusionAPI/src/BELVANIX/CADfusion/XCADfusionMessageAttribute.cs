/*
 * Reads a whole CADfusion frame into a Message array and writes heartbeat frames back out.
 * GetValue finds the frame element, hands each child element to GetMessages and flattens every
 * result in document order. Serialize builds the frame element itself only for heartbeat messages
 * and heartbeat responses and leaves other types to the base attribute.
 */
using BELVANIX.REST.Models;
using BELVANIX.Xml;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace BELVANIX.CADfusion
{
    /// <summary>
    /// Marks a property or field that is a collection of Messages in the server response.
    /// </summary>
    public class XCADfusionMessageAttribute : XPathAttribute
    {
        /// <summary>
        /// Create a new XCADfusionMessageAttribute with the given xpath
        /// </summary>
        /// <param name="xpath"></param>
        public XCADfusionMessageAttribute(string xpath)
            : base(xpath)
        { }

        public override object GetValue(XmlSerializer serializer, XmlNode node, Type t)
        {
            if (node == null)
                return null;

            string chastisedpath;
            if (XPath.EndsWith("/*"))
                chastisedpath = XPath.Substring(0, XPath.Length - 2);
            else
                chastisedpath = XPath;

            XmlNode CADFusionNode = node.SelectSingleNode(chastisedpath, serializer.Manager);

            // Only a Message[] target is filled; other target types or a missing frame give null.
            if (t != typeof(Message[]) || serializer == null
                || CADFusionNode == null || CADFusionNode.ChildNodes == null)
                return null;

            List<Message> messages = new List<Message>();

            // A frame with no children yields an empty array rather than null.
            if (!CADFusionNode.HasChildNodes)
                return new Message[] { };

            foreach (XmlNode cur in CADFusionNode.ChildNodes)
                messages.AddRange(cur.GetMessages(serializer));

            return messages.ToArray();
        }

        public override XmlNode Serialize(XmlSerializer serializer, XmlNode node, string xpath, Type t, object currentValue, bool allowMultiple, Dictionary<string, XmlNode> branches)
        {
            XmlNode messageFrame;
            // A heartbeat message is written as a cf:Heartbeat inside cf:CADfusion, while a
            // heartbeat response is written as the bare cf:CADfusion element.
            if (t == typeof(HeartbeatMessage))
                messageFrame = node.CreateNewNode(new XPath("cf:CADfusion/cf:Heartbeat"), serializer.Manager);
            else if (t == typeof(HeartbeatResponse))
                messageFrame = node.CreateNewNode(new XPath("cf:CADfusion"), serializer.Manager);
            else
                return base.Serialize(serializer, node, xpath, t, currentValue, allowMultiple, branches);
            AddIfNotPresent(serializer, new XPath(xpath).Branch, messageFrame, node, branches);
            return messageFrame;
        }
    }
}
