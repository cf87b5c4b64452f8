/*
 * Callback shapes for creating, reading, writing and serializing objects against XML nodes in the
 * BELVANIX.Xml serializer.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace BELVANIX.Xml
{
    public delegate object XmlDefaultTypeCreator(XmlNode node);
    public delegate object XmlTypeDeserializer(XmlNode node);
    public delegate void XmlDataWriter(XmlNode node, object o);
    public delegate bool XmlTypeSerializer(XmlNode parent, object o, Type t, bool forceMultiple, Dictionary<string, XmlNode> branches);
}
