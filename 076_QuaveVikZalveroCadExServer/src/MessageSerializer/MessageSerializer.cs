/*
 * Converts call and responder record objects to and from a compact XML string by reflection over
 * their public properties. Serializer walks each property and picks a writer by the name of the
 * property's type. Strings and booleans become an element named after the property with a Value
 * attribute, and the two responder enum types become numeric codes. A count property pulls in the
 * items of its matching list, and any other object becomes an element holding one Value child per
 * field. The two deserializers load the XML, walk the target type's properties in the same way and
 * push each Value attribute back through InflateObject, rebuilding list items from the children of
 * each count element. Errors on single properties are caught and ignored, so a bad field is
 * dropped from the message rather than failing it.
 */
using System;
using System.Data;
using System.Xml;
using System.Collections.Generic;
using System.Reflection;
using ZalveroRecordObjectsMps;

namespace QuaveVik.Zalvero.CadEx.Server.MessageSerializer
{
    #region Serializer

    /// <summary>
    /// Converter with no fields: each method builds its own XmlDocument, so one instance can serve
    /// any number of messages. Output puts one element per property directly under the root, and
    /// the readers find elements by the same property names, so renaming a property on a record or
    /// container changes the XML format for both writing and reading.
    /// </summary>
    public class Serializer : IDisposable
    {
        #region Public methods 
        public Serializer()
        {
        }

        /// <summary>
        /// Builds the XML for a call object, or returns an empty string when callData is null. The
        /// count branch reads list properties such as CallContList by name and casts them to the
        /// SerMDB list types, so that branch works only for objects shaped like SerMDBCall. The
        /// result is the document's InnerXml with no XML declaration, e.g.
        /// &lt;MDBCall&gt;&lt;CALLNUM Value="123" /&gt;...&lt;/MDBCall&gt;.
        /// </summary>
        public string SerializeMDBCall(object callData)
        {
            string tString = String.Empty;
            if (callData != null)
            {
                XmlDocument tDom = new XmlDocument();
                tDom.PreserveWhitespace = false;
                // The root element has to exist before any helper runs, because every helper
                // appends to DocumentElement or searches beneath it.
                tDom.AppendChild(tDom.CreateNode(XmlNodeType.Element, @"MDBCall", null));

                // GetMembers returns only public members; non-properties are filtered out below,
                // and elements appear in the order in which reflection returns the properties.
                MemberInfo[] memInfoArray = callData.GetType().GetMembers();
                for (int i = 0; i < memInfoArray.Length; i++)
                {
                    MemberInfo mi = memInfoArray[i];
                    if (mi.MemberType == MemberTypes.Property)
                    {
                        // Each property has its own try block, so an exception, such as a null
                        // string value whose ToString throws, drops that one element and the loop
                        // carries on; nothing is reported to the caller.
                        try
                        {
                            PropertyInfo pi = (PropertyInfo)mi;
                            string tType = pi.PropertyType.Name;
                            switch (tType)
                            {
                                case "String":
                                    GetSimpleProperty(callData, mi, tDom);
                                    break;
                                case "Boolean":
                                    GetSimpleProperty(callData, mi, tDom);
                                    break;
                                // Count properties are written first as a plain Value element, and
                                // only then, when the count is above zero, are the list items
                                // appended inside that element. This order is required because
                                // GetComplexProperty finds the parent by selecting the count
                                // element by name. A count of 0 gives <NAME Value="0" /> with no
                                // children.
                                case "Int64":
                                    GetSimpleProperty(callData, mi, tDom);
                                    // The count is read again by name; on SerMDBCall the getter
                                    // returns the list's Count, so a value of 3 means three item
                                    // elements are appended under the count element.
                                    if ((Int64)callData.GetType().GetProperty(mi.Name).GetValue(callData, null) > 0)
                                    {
                                        string tListPropertyName = string.Empty;
                                        // Maps each count property to the list it counts. Every
                                        // item is passed with nodeName set to the count property's
                                        // name, so it is nested inside the count element under its
                                        // runtime type name, e.g. <CALLVEHCOUNT Value="2"><T
                                        // .../><T .../></CALLVEHCOUNT>, where T is the item's type
                                        // name.
                                        switch (mi.Name.ToUpper())
                                        {
                                            case "MPSCONTCOUNT":
                                                tListPropertyName = "CallContList";
                                                ((SerMDBContList)callData.GetType().GetProperty(tListPropertyName).GetValue(callData, null)).ForEach(
                                                    delegate(recMPSCont o) { GetComplexProperty(o, mi, mi.Name, tDom); });
                                                break;
                                            case "POUDISPCOUNT":
                                                tListPropertyName = "CallDispList";
                                                ((SerMDBDispList)callData.GetType().GetProperty(tListPropertyName).GetValue(callData, null)).ForEach(
                                                    delegate(recPoudisp o) { GetComplexProperty(o, mi, mi.Name, tDom); });
                                                break;
                                            case "CALLLINKCOUNT":
                                                tListPropertyName = "CallLinkList";
                                                ((SerMDBLinkList)callData.GetType().GetProperty(tListPropertyName).GetValue(callData, null)).ForEach(
                                                    delegate(recCalllink o) { GetComplexProperty(o, mi, mi.Name, tDom); });
                                                break;
                                            case "CALLLOCCOUNT":
                                                tListPropertyName = "CallLocList";
                                                ((SerMDBLocList)callData.GetType().GetProperty(tListPropertyName).GetValue(callData, null)).ForEach(
                                                    delegate(recCallloc o) { GetComplexProperty(o, mi, mi.Name, tDom); });
                                                break;
                                            case "CALLNARRCOUNT":
                                                tListPropertyName = "CallNarrList";
                                                ((SerMDBNarrList)callData.GetType().GetProperty(tListPropertyName).GetValue(callData, null)).ForEach(
                                                    delegate(recCallnarr o) { GetComplexProperty(o, mi, mi.Name, tDom); });
                                                break;
                                            case "CALLPRTYCOUNT":
                                                tListPropertyName = "CallPrtyList";
                                                ((SerMDBPrtyList)callData.GetType().GetProperty(tListPropertyName).GetValue(callData, null)).ForEach(
                                                    delegate(recCallprty o) { GetComplexProperty(o, mi, mi.Name, tDom); });
                                                break;
                                            case "CALLVEHCOUNT":
                                                tListPropertyName = "CallVehList";
                                                ((SerMDBVehList)callData.GetType().GetProperty(tListPropertyName).GetValue(callData, null)).ForEach(
                                                    delegate(recCallveh o) { GetComplexProperty(o, mi, mi.Name, tDom); });
                                                break;
                                            case "CALLPROTCOUNT":
                                                tListPropertyName = "CallProtList";
                                                ((SerMDBProtList)callData.GetType().GetProperty(tListPropertyName).GetValue(callData, null)).ForEach(
                                                    delegate(recCallProt o) { GetComplexProperty(o, mi, mi.Name, tDom); });
                                                break;
                                            // An Int64 property with no matching list is written
                                            // as a plain value only.
                                            default:
                                                tListPropertyName = string.Empty;
                                                break;
                                        }
                                    }
                                    break;
                                // The list types named in these cases are not written on their
                                // own, because their items already appear under the matching count
                                // element.
                                case "SerMDBDispList":
                                    break;
                                case "SerMDBLinkList":
                                    break;
                                case "SerMDBLocList":
                                    break;
                                case "SerMDBNarrList":
                                    break;
                                case "SerMDBPrtyList":
                                    break;
                                case "SerMDBVehList":
                                    break;
                                case "SerMDBContList":
                                    break;
                                // Any other property type is handled as a record: an element named
                                // after the property is appended to the root, with one Value child
                                // per field. A null value writes nothing. On SerMDBCall the record
                                // getters create an empty record on first read, so these elements
                                // are present even for a new call.
                                default:
                                    GetComplexProperty(callData.GetType().GetProperty(mi.Name).GetValue(callData, null), mi, "", tDom);
                                    break;
                            }
                        }
                        catch (Exception e)
                        {
                        }
                    }
                }
                // The root element was appended unconditionally, so InnerXml holds at least
                // <MDBCall /> for any non-null input.
                if ((tDom != null) && (tDom.InnerXml != string.Empty))
                {
                    tString = tDom.InnerXml;
                }
                if (tDom != null)
                {
                    tDom = null;
                }
            }
            return tString;
        }

        /// <summary>
        /// Same property walk as SerializeMDBCall, under a root named MDBResponder and with no
        /// count or list handling. Strings and booleans become Value elements, the two enum
        /// property types become numeric codes through GetSimpleEnumProperty, and everything else
        /// is written as a record element. A null argument yields an empty string.
        /// </summary>
        public string SerializeMDBResponder(object responderData)
        {
            string tResult = string.Empty;
            if (responderData != null)
            {
                XmlDocument tDom = new XmlDocument();
                tDom.PreserveWhitespace = false;
                tDom.AppendChild(tDom.CreateNode(XmlNodeType.Element, @"MDBResponder", null));

                MemberInfo[] memInfoArray = responderData.GetType().GetMembers();
                foreach (MemberInfo mi in memInfoArray)
                {
                    if (mi.MemberType == MemberTypes.Property)
                    {
                        try
                        {
                            PropertyInfo pi = (PropertyInfo)mi;
                            string tType = pi.PropertyType.Name;
                            switch (tType)
                            {
                                case "String":
                                    GetSimpleProperty(responderData, mi, tDom);
                                    break;
                                case "Boolean":
                                    GetSimpleProperty(responderData, mi, tDom);
                                    break;
                                // Enum values are written as numeric codes rather than member
                                // names, and InflateObject maps those codes back; e.g. enstEms is
                                // written as Value="4" and read back as enstEms.
                                case "ENUM_SERVICE_TYPES":
                                    GetSimpleEnumProperty(responderData, mi, tDom);
                                    break;
                                case "ENUM_RESPONDER_TABLE":
                                    GetSimpleEnumProperty(responderData, mi, tDom);
                                    break;
                                // Record properties are written under their property names; on
                                // reading, only elements whose upper-cased name is CURINFOREC or
                                // FIREINFOREC are rebuilt.
                                default:
                                    GetComplexProperty(responderData.GetType().GetProperty(mi.Name).GetValue(responderData, null), mi, "", tDom);
                                    break;
                            }
                        }
                        catch (Exception e)
                        {
                        }
                    }
                }
                if ((tDom != null) && (tDom.InnerXml != string.Empty))
                {
                    tResult = tDom.InnerXml;
                }
                if (tDom != null)
                {
                    tDom = null;
                }
            }
            return tResult;
        }

        /// <summary>
        /// Rebuilds a SerMDBCall from XML in the form SerializeMDBCall writes. Null or empty input
        /// returns a fresh call with empty lists and default flags. Malformed XML makes LoadXml
        /// throw, and that exception reaches the caller, unlike the per-property failures below,
        /// which leave the property at its default.
        /// </summary>
        public SerMDBCall DeSerializeMDBCall(string callData)
        {
            SerMDBCall tCallObject = new SerMDBCall();
            if (!string.IsNullOrEmpty(callData))
            {
                XmlDocument tDom = new XmlDocument();
                // With whitespace not preserved, indentation between elements is dropped on load,
                // so the FirstChild of a count element is its first item element rather than a
                // whitespace text node.
                tDom.PreserveWhitespace = false;
                tDom.LoadXml(callData);

                // The loop walks the properties of SerMDBCall, not the elements of the XML, so an
                // element with no matching property is ignored and a property with no element
                // keeps its default.
                MemberInfo[] memInfoArray = tCallObject.GetType().GetMembers();
                foreach (MemberInfo mi in memInfoArray)
                {
                    if (mi.MemberType == MemberTypes.Property)
                    {
                        try
                        {
                            XmlNode tNode = null;
                            PropertyInfo pi = (PropertyInfo)mi;
                            string tType = pi.PropertyType.Name;
                            switch (tType)
                            {
                                // Simple values are looked up as direct children of the root by
                                // exact property name. If the element is missing, tNode is null,
                                // InflateObject fails on it and swallows the error, and the
                                // property keeps its default.
                                case "Boolean":
                                    tNode = tDom.DocumentElement.SelectSingleNode(mi.Name);
                                    InflateObject(tCallObject, tNode, mi.Name);
                                    break;
                                case "String":
                                    tNode = tDom.DocumentElement.SelectSingleNode(mi.Name);
                                    InflateObject(tCallObject, tNode, mi.Name);
                                    break;
                                // Count properties are read-only and are never assigned. Their
                                // Value attribute only decides whether to read children, and the
                                // list grows by one entry per child, so after loading the count
                                // comes from the list and not from the attribute.
                                case "Int64":
                                    tNode = tDom.DocumentElement.SelectSingleNode(mi.Name);
                                    // A missing count element or a non-numeric Value throws here
                                    // and is caught below, which leaves that list empty.
                                    if (Convert.ToInt64(tNode.Attributes.GetNamedItem("Value").Value) > 0)
                                    {
                                        XmlNodeList tSubNodes = null;
                                        // The name of the first child is taken, and then every
                                        // child with that same name is selected, so all items
                                        // under one count element must share a name. Example:
                                        // Value="2" with two children named T adds two records. A
                                        // positive count with no children makes FirstChild null,
                                        // which throws and leaves the list empty.
                                        string tName = tNode.FirstChild.Name;
                                        // The switch uses the element's upper-cased name; this
                                        // matches the property name because the element was found
                                        // by that name.
                                        switch (tNode.Name.ToUpper())
                                        {
                                            case "POUDISPCOUNT":
                                                // The list is fetched from the call and filled in
                                                // place, so items go into the list the SerMDBCall
                                                // constructor created.
                                                SerMDBDispList tDispList = (SerMDBDispList)tCallObject.GetType().GetProperty("CallDispList").GetValue(tCallObject, null);
                                                tSubNodes = tNode.SelectNodes(tName);
                                                if (tSubNodes.Count > 0)
                                                {
                                                    for (int i = 0; i < tSubNodes.Count; i++)
                                                    {
                                                        // Each item is a new record whose fields are filled
                                                        // from its element's children by InflateObject with
                                                        // an empty member name, then added in document
                                                        // order.
                                                        recPoudispClass tChildObject = new recPoudispClass();
                                                        InflateObject(tChildObject, tSubNodes[i], "");
                                                        tDispList.Add(tChildObject);
                                                    }
                                                }
                                                break;
                                            case "CALLLINKCOUNT":
                                                SerMDBLinkList tLinkList = (SerMDBLinkList)tCallObject.GetType().GetProperty("CallLinkList").GetValue(tCallObject, null);
                                                tSubNodes = tNode.SelectNodes(tName);
                                                if (tSubNodes.Count > 0)
                                                {
                                                    for (int i = 0; i < tSubNodes.Count; i++)
                                                    {
                                                        recCalllinkClass tChildObject = new recCalllinkClass();
                                                        InflateObject(tChildObject, tSubNodes[i], "");
                                                        tLinkList.Add(tChildObject);
                                                    }
                                                }
                                                break;
                                            case "CALLLOCCOUNT":
                                                SerMDBLocList tLocList = (SerMDBLocList)tCallObject.GetType().GetProperty("CallLocList").GetValue(tCallObject, null);
                                                tSubNodes = tNode.SelectNodes(tName);
                                                if (tSubNodes.Count > 0)
                                                {
                                                    for (int i = 0; i < tSubNodes.Count; i++)
                                                    {
                                                        recCalllocClass tChildObject = new recCalllocClass();
                                                        InflateObject(tChildObject, tSubNodes[i], "");
                                                        tLocList.Add(tChildObject);
                                                    }
                                                }
                                                break;
                                            case "CALLNARRCOUNT":
                                                SerMDBNarrList tNarrList = (SerMDBNarrList)tCallObject.GetType().GetProperty("CallNarrList").GetValue(tCallObject, null);
                                                tSubNodes = tNode.SelectNodes(tName);
                                                if (tSubNodes.Count > 0)
                                                {
                                                    for (int i = 0; i < tSubNodes.Count; i++)
                                                    {
                                                        recCallnarrClass tChildObject = new recCallnarrClass();
                                                        InflateObject(tChildObject, tSubNodes[i], "");
                                                        tNarrList.Add(tChildObject);
                                                    }
                                                }
                                                break;
                                            case "CALLPRTYCOUNT":
                                                SerMDBPrtyList tPrtyList = (SerMDBPrtyList)tCallObject.GetType().GetProperty("CallPrtyList").GetValue(tCallObject, null);
                                                tSubNodes = tNode.SelectNodes(tName);
                                                if (tSubNodes.Count > 0)
                                                {
                                                    for (int i = 0; i < tSubNodes.Count; i++)
                                                    {
                                                        recCallprtyClass tChildObject = new recCallprtyClass();
                                                        InflateObject(tChildObject, tSubNodes[i], "");
                                                        tPrtyList.Add(tChildObject);
                                                    }
                                                }
                                                break;
                                            case "CALLVEHCOUNT":
                                                SerMDBVehList tVehList = (SerMDBVehList)tCallObject.GetType().GetProperty("CallVehList").GetValue(tCallObject, null);
                                                tSubNodes = tNode.SelectNodes(tName);
                                                if (tSubNodes.Count > 0)
                                                {
                                                    for (int i = 0; i < tSubNodes.Count; i++)
                                                    {
                                                        recCallvehClass tChildObject = new recCallvehClass();
                                                        InflateObject(tChildObject, tSubNodes[i], "");
                                                        tVehList.Add(tChildObject);
                                                    }
                                                }
                                                break;
                                            case "CALLPROTCOUNT":
                                                SerMDBProtList tProtList = (SerMDBProtList)tCallObject.GetType().GetProperty("CallProtList").GetValue(tCallObject, null);
                                                tSubNodes = tNode.SelectNodes(tName);
                                                if (tSubNodes.Count > 0)
                                                {
                                                    for (int i = 0; i < tSubNodes.Count; i++)
                                                    {
                                                        recCallProtClass tChildObject = new recCallProtClass();
                                                        InflateObject(tChildObject, tSubNodes[i], "");
                                                        tProtList.Add(tChildObject);
                                                    }
                                                }
                                                break;
                                            case "MPSCONTCOUNT":
                                                SerMDBContList  tContList = (SerMDBContList)tCallObject.GetType().GetProperty("CallContList").GetValue(tCallObject, null);
                                                tSubNodes = tNode.SelectNodes(tName);
                                                if (tSubNodes.Count > 0)
                                                {
                                                    for (int i = 0; i < tSubNodes.Count; i++)
                                                    {
                                                        recMPSCont tChildObject = new recMPSContClass();
                                                        InflateObject(tChildObject, tSubNodes[i], "");
                                                        tContList.Add(tChildObject);
                                                    }
                                                }
                                                break;
                                            default:
                                                break;
                                        }
                                        if (tSubNodes != null)
                                        {
                                            tSubNodes = null;
                                        }
                                    }
                                    break;
                                // List properties are filled through their count elements above,
                                // so they are not read on their own.
                                case "SerMDBDispList":
                                    break;
                                case "SerMDBLinkList":
                                    break;
                                case "SerMDBLocList":
                                    break;
                                case "SerMDBNarrList":
                                    break;
                                case "SerMDBPrtyList":
                                    break;
                                case "SerMDBVehList":
                                    break;
                                case "SerMDBProtList":
                                    break;
                                case "SerMDBContList":
                                    break;
                                // Any other property is a record. Its element is found by property
                                // name, a new instance of the matching record class is filled from
                                // it, and the property is then assigned. A missing element leaves
                                // tNode null, so the switch throws and the error is caught, and
                                // the property keeps whatever its getter holds.
                                default:
                                    tNode = tDom.DocumentElement.SelectSingleNode(mi.Name);
                                    object tTypeInstance = null;
                                    // Element names equal the property names DispatchRec,
                                    // OpenCallRec, CallEMDrec and CallProtrec, and upper-casing
                                    // them gives these four labels. Any other name leaves
                                    // tTypeInstance null, so the property is set to null; the
                                    // SerMDBCall getters then create an empty record on the next
                                    // read.
                                    switch (tNode.Name.ToUpper())
                                    {
                                        case "CALLEMDREC":
                                            tTypeInstance = new recCallEMDClass();
                                            break;
                                        case "CALLPROTREC":
                                            tTypeInstance = new recCallProtClass();
                                            break;
                                        case "OPENCALLREC":
                                            tTypeInstance = new recOpenCallClass();
                                            break;
                                        case "DISPATCHREC":
                                            tTypeInstance = new recDispatchClass();
                                            break;
                                    }
                                    if (tTypeInstance != null)
                                    {
                                        InflateObject(tTypeInstance, tNode, "");
                                    }
                                    // The property is found by the element's name, which exactly
                                    // equals the property name because XPath name matching is
                                    // case-sensitive and the element was selected by that name.
                                    tCallObject.GetType().GetProperty(tNode.Name).SetValue(tCallObject, tTypeInstance, null);
                                    if (tTypeInstance != null)
                                    {
                                        tTypeInstance = null;
                                    }
                                    break;
                            }
                            if (tNode != null)
                            {
                                tNode = null;
                            }
                        }
                        catch (Exception e)
                        {
                        }
                    }
                }
                if (tDom != null)
                {
                    tDom = null;
                }
            }
            return tCallObject;
        }

        /// <summary>
        /// Rebuilds a SerMDBResponder from XML in the form SerializeMDBResponder writes, using the
        /// same rules as DeSerializeMDBCall but with no lists. Simple and enum values go through
        /// InflateObject by member name, and record elements are rebuilt as current-info or
        /// fire-info records. Empty input returns an unfilled responder, and malformed XML throws
        /// from LoadXml.
        /// </summary>
        public SerMDBResponder DeSerializeMDBResponder(string responderData)
        {
            SerMDBResponder tResponderObject = new SerMDBResponder();
            if (!string.IsNullOrEmpty(responderData))
            {
                XmlDocument tDom = new XmlDocument();
                tDom.PreserveWhitespace = false;
                tDom.LoadXml(responderData);

                MemberInfo[] memInfoArray = tResponderObject.GetType().GetMembers();
                foreach (MemberInfo mi in memInfoArray)
                {
                    if (mi.MemberType == MemberTypes.Property)
                    {
                        try
                        {
                            XmlNode tNode = null;
                            PropertyInfo pi = (PropertyInfo)mi;
                            string tType = pi.PropertyType.Name;
                            switch (tType)
                            {
                                case "Boolean":
                                    tNode = tDom.DocumentElement.SelectSingleNode(mi.Name);
                                    InflateObject(tResponderObject, tNode, mi.Name);
                                    break;
                                case "String":
                                    tNode = tDom.DocumentElement.SelectSingleNode(mi.Name);
                                    InflateObject(tResponderObject, tNode, mi.Name);
                                    break;
                                // Enum values arrive as numeric codes. InflateObject maps them
                                // back according to the property's own enum type, which keeps code
                                // "1" apart in the two enums.
                                case "ENUM_SERVICE_TYPES":
                                    tNode = tDom.DocumentElement.SelectSingleNode(mi.Name);
                                    InflateObject(tResponderObject, tNode, mi.Name);
                                    break;
                                case "ENUM_RESPONDER_TABLE":
                                    tNode = tDom.DocumentElement.SelectSingleNode(mi.Name);
                                    InflateObject(tResponderObject, tNode, mi.Name);
                                    break;
                                default:
                                    tNode = tDom.DocumentElement.SelectSingleNode(mi.Name);
                                    object tTypeInstance = null;
                                    // Only CURINFOREC and FIREINFOREC elements are rebuilt; a
                                    // record element under any other name is assigned null.
                                    switch (tNode.Name.ToUpper())
                                    {
                                        case "CURINFOREC":
                                            tTypeInstance = new recCurinfoClass();
                                            break;
                                        case "FIREINFOREC":
                                            tTypeInstance = new recFireinfoClass();
                                            break;
                                    }
                                    if (tTypeInstance != null)
                                    {
                                        InflateObject(tTypeInstance, tNode, "");
                                    }
                                    tResponderObject.GetType().GetProperty(tNode.Name).SetValue(tResponderObject, tTypeInstance, null);
                                    if (tTypeInstance != null)
                                    {
                                        tTypeInstance = null;
                                    }
                                    break;
                            }
                            if (tNode != null)
                            {
                                tNode = null;
                            }
                        }
                        catch (Exception e)
                        {
                        }
                    }
                }
                if (tDom != null)
                {
                    tDom = null;
                }
            }
            return tResponderObject;
        }
        #endregion

        #region private methods

        /// <summary>
        /// Writes an enum property as an element named after the property with a numeric Value
        /// attribute. The enum is matched by its ToString name, so enstPolice becomes "1" and
        /// enstTow becomes "8", while enrrtCurInfo and enrrtFireInfo reuse "1" and "2". A name not
        /// in the table leaves Value empty, and InflateObject then leaves the property unchanged on
        /// reading.
        /// </summary>
        private void GetSimpleEnumProperty(object obj, MemberInfo mem, XmlDocument dom)
        {
            if ((obj != null) && (mem.MemberType == MemberTypes.Property))
            {
                XmlNode tRootNode = dom.CreateNode(XmlNodeType.Element, mem.Name, "");
                XmlAttribute tAttrNode = dom.CreateAttribute("Value");
                tRootNode.Attributes.SetNamedItem(tAttrNode);
                // A null property value throws on ToString here, before the element is appended,
                // so the document is left unchanged and the caller's handler drops the property.
                switch (obj.GetType().GetProperty(mem.Name).GetValue(obj, null).ToString().Trim())
                {
                    case "enstPolice":
                        tAttrNode.Value = "1";
                        break;
                    case "enstFire":
                        tAttrNode.Value = "2";
                        break;
                    case "enstEms":
                        tAttrNode.Value = "4";
                        break;
                    case "enstTow":
                        tAttrNode.Value = "8";
                        break;
                    case "enrrtCurInfo":
                        tAttrNode.Value = "1";
                        break;
                    case "enrrtFireInfo":
                        tAttrNode.Value = "2";
                        break;
                }
                dom.DocumentElement.AppendChild(tRootNode);
                if (tAttrNode != null)
                {
                    tAttrNode = null;
                }
                if (tRootNode != null)
                {
                    tRootNode = null;
                }
            }
        }
        /// <summary>
        /// Writes one scalar property as &lt;Name Value="..." /&gt; under the root. The value is
        /// the property's ToString with surrounding white space trimmed, so "  A1 " is stored as
        /// "A1" and true as "True". A null value throws before anything is appended.
        /// </summary>
        private void GetSimpleProperty(object obj, MemberInfo mem, XmlDocument dom)
        {
            if ((obj != null) && (mem.MemberType == MemberTypes.Property))
            {
                XmlNode tRootNode = dom.CreateNode(XmlNodeType.Element, mem.Name, "");
                XmlAttribute tAttrNode = dom.CreateAttribute("Value");
                tRootNode.Attributes.SetNamedItem(tAttrNode);
                tAttrNode.Value = obj.GetType().GetProperty(mem.Name).GetValue(obj, null).ToString().Trim();
                dom.DocumentElement.AppendChild(tRootNode);
                if (tAttrNode != null)
                {
                    tAttrNode = null;
                }
                if (tRootNode != null)
                {
                    tRootNode = null;
                }
            }
        }
        /// <summary>
        /// Writes a record object as an element with one &lt;Field Value="..." /&gt; child per
        /// public property. With a nodeName, the element is named after the object's runtime type
        /// and nested inside the existing root child of that name; this is how list items end up
        /// under count elements. Without a nodeName, the element is named after the owning property
        /// and appended to the root. A null object writes nothing.
        /// </summary>
        private void GetComplexProperty(object obj, MemberInfo mem, string nodeName, XmlDocument dom)
        {
            if ((obj != null) && (mem.MemberType == MemberTypes.Property))
            {
                XmlNode tRootNode;
                if (!string.IsNullOrEmpty(nodeName))
                {
                    // The parent is searched among the root's direct children only, so the count
                    // element must already be written; if it is absent, tNode is null and
                    // AppendChild throws to the caller's handler.
                    XmlNode tNode = dom.DocumentElement.SelectSingleNode(nodeName);
                    tRootNode = dom.CreateElement(obj.GetType().Name);
                    tNode.AppendChild(tRootNode);
                }
                else
                {
                    tRootNode = dom.CreateElement(mem.Name);
                    dom.DocumentElement.AppendChild(tRootNode);
                }
                foreach (MemberInfo submem in obj.GetType().GetMembers())
                {
                    // Properties whose names start with a lower-case t, and any named FILLER in
                    // any case, are left out; InflateObject applies the same filter when reading,
                    // so the two sides agree on which fields exist.
                    if ((submem.MemberType == MemberTypes.Property) && (submem.Name.Substring(0, 1) != "t") && (submem.Name.ToUpper() != "FILLER"))
                    {
                        // Each field has its own try block: a null field value throws on ToString
                        // before the child is appended, so only that field is missing from the
                        // record element.
                        try
                        {
                            XmlNode tChildNode = dom.CreateNode(XmlNodeType.Element, submem.Name, "");
                            XmlAttribute tAttrNode = dom.CreateAttribute("Value");
                            tChildNode.Attributes.SetNamedItem(tAttrNode);
                            tAttrNode.Value = obj.GetType().GetProperty(submem.Name).GetValue(obj, null).ToString().Trim();
                            tRootNode.AppendChild(tChildNode);
                            if (tAttrNode != null)
                            {
                                tAttrNode = null;
                            }
                            if (tChildNode != null)
                            {
                                tChildNode = null;
                            }
                        }
                        catch (Exception e)
                        {
                        }
                    }
                }
                if (tRootNode != null)
                {
                    tRootNode = null;
                }
            }
        }
        /// <summary>
        /// Copies XML Value attributes back into an object. With an empty memberName it fills each
        /// eligible property of a record from the node's child elements. With a member name it sets
        /// just that property from the node's own Value attribute, converting by the property's
        /// type. Every failure is swallowed, so missing nodes or values that cannot be converted
        /// leave the properties as they were.
        /// </summary>
        private void InflateObject(object obj, XmlNode node,string memberName)
        {
            if (memberName==string.Empty)
            {
                foreach (MemberInfo submem in obj.GetType().GetMembers())
                {
                    // Same name filter as GetComplexProperty, so fields left out on writing are
                    // not looked for on reading.
                    if ((submem.MemberType == MemberTypes.Property) && (submem.Name.Substring(0, 1) != "t") && (submem.Name.ToUpper() != "FILLER"))
                    {
                        try
                        {
                            // Boolean fields of records are not restored on this path and keep
                            // their default value.
                            if (obj.GetType().GetProperty(submem.Name).PropertyType.Name!="Boolean")
                            {
                                // The setter is found through its accessor name and invoked with
                                // the raw attribute string. A read-only field gives a null
                                // MethodInfo, and a setter whose parameter is not a string makes
                                // Invoke throw; either way only that field is skipped.
                                MethodInfo mi = obj.GetType().GetMethod("set_" + submem.Name);
                                // The child element is looked up by the property name in upper
                                // case, and XPath name matching is case-sensitive, so only a child
                                // whose name is written in upper case is found.
                                object[] tObject = new object[] { node.SelectSingleNode(submem.Name.ToUpper()).Attributes.GetNamedItem("Value").Value };
                                mi.Invoke(obj, tObject);
                            }
                        }
                        catch (Exception e)
                        {
                        }
                    }
                }
            }
            else
            {
                // Named-member path, used for the root-level scalar and enum properties of the
                // call and the responder.
                try
                {
                    string tName = obj.GetType().GetProperty(memberName).PropertyType.Name;
                    switch (tName)
                    {
                        case "Boolean":
                            // Convert.ToBoolean accepts "True" and "False" in any case, which is
                            // what bool.ToString produced on writing; any other text throws and
                            // the property keeps its value.
                            obj.GetType().GetProperty(memberName).SetValue(obj, Convert.ToBoolean(node.Attributes.GetNamedItem("Value").Value), null);
                            break;
                        case "String":
                            obj.GetType().GetProperty(memberName).SetValue(obj, node.Attributes.GetNamedItem("Value").Value, null);
                            break;
                        // Maps the codes written by GetSimpleEnumProperty back to enum members: 1,
                        // 2, 4 and 8 become police, fire, EMS and tow. An unknown or empty code
                        // leaves the property unchanged.
                        case "ENUM_SERVICE_TYPES":
                            switch (node.Attributes.GetNamedItem("Value").Value)
                            {
                                case "1":
                                    obj.GetType().GetProperty(memberName).SetValue(obj, ENUM_SERVICE_TYPES.enstPolice, null);
                                    break;
                                case "2":
                                    obj.GetType().GetProperty(memberName).SetValue(obj, ENUM_SERVICE_TYPES.enstFire, null);
                                    break;
                                case "4":
                                    obj.GetType().GetProperty(memberName).SetValue(obj, ENUM_SERVICE_TYPES.enstEms, null);
                                    break;
                                case "8":
                                    obj.GetType().GetProperty(memberName).SetValue(obj, ENUM_SERVICE_TYPES.enstTow, null);
                                    break;
                                default:
                                    break;
                            }
                            break;
                        // Codes 1 and 2 are read here as responder-table members rather than
                        // service types, because this branch is chosen by the property's type.
                        case "ENUM_RESPONDER_TABLE":
                            switch (node.Attributes.GetNamedItem("Value").Value)
                            {
                                case "1":
                                    obj.GetType().GetProperty(memberName).SetValue(obj, ENUM_RESPONDER_TABLE.enrrtCurInfo, null);
                                    break;
                                case "2":
                                    obj.GetType().GetProperty(memberName).SetValue(obj, ENUM_RESPONDER_TABLE.enrrtFireInfo, null);
                                    break;
                                default:
                                    break;
                            }
                            break;
                        // Properties of any other type are not set on this path.
                        default:
                            break;
                    }
                }
                catch
                {
                }
            }
        }
        #endregion

        #region IDisposable Members

        /// <summary>
        /// Nothing to release; the serializer holds no resources or state.
        /// </summary>
        public void Dispose()
        {
        }

        #endregion

    }

    #endregion
    /// <summary>
    /// Container for one call: three flags, the call number, four single records and eight record
    /// lists. Each list has a read-only count property that the serializer uses as the parent
    /// element for the list's items.
    /// </summary>
    public class SerMDBCall : IDisposable
    {
        #region private memebers

        private bool _requiresControlRecord;
        private bool _modifiedSinceViewed;
        private bool _callExists;
        private string _callNum;
        private recDispatch _dispatchRec;
        private recOpenCall _openCallRec;
        private recCallEMD _callEMDrec;
        private recCallProt _CallProtRec;
        private SerMDBDispList _callDispList;
        private SerMDBLinkList _callLinkList;
        private SerMDBPrtyList _callPrtyList;
        private SerMDBContList _callContList;
        private SerMDBLocList _callLocList;
        private SerMDBNarrList _callNarrList;
        private SerMDBVehList _callVehList;
        private SerMDBProtList _callProtList;

        #endregion

        #region constructor / destructor

        /// <summary>
        /// All eight lists are created up front, so the count getters can read Count without a null
        /// check and the deserializer can add to them in place.
        /// </summary>
        public SerMDBCall()
        {
            _callDispList = new SerMDBDispList();
            _callLinkList = new SerMDBLinkList();
            _callPrtyList = new SerMDBPrtyList();
            _callContList = new SerMDBContList();
            _callLocList = new SerMDBLocList();
            _callNarrList = new SerMDBNarrList();
            _callVehList = new SerMDBVehList();
            _callProtList = new SerMDBProtList();
        }

        #endregion

        #region public methods

        public bool REQUIRESCONTROLRECORD
        {
            get { return _requiresControlRecord; }
            set { _requiresControlRecord = value; }
        }
        public bool MODIFIEDSINCEVIEWED
        {
            get { return _modifiedSinceViewed; }
            set { _modifiedSinceViewed = value; }
        }
        public bool CALLEXISTS
        {
            get { return _callExists; }
            set { _callExists = value; }
        }
        public string CALLNUM
        {
            get { return _callNum; }
            set { _callNum = value; }
        }
        /// <summary>
        /// Created on first read when unset, so serializing a call always writes a DispatchRec
        /// element, and a null set here lasts only until the next read. OpenCallRec, CallEMDrec and
        /// CallProtrec below behave the same way.
        /// </summary>
        public recDispatch DispatchRec
        {
            get 
            {
                if (_dispatchRec == null)
                {
                    _dispatchRec = new recDispatchClass();
                }
                return _dispatchRec; 
            }
            set { _dispatchRec = value; }
        }
        public recOpenCall OpenCallRec
        {
            get
            {
                if (_openCallRec == null)
                {
                    _openCallRec = new recOpenCallClass();
                }
                return _openCallRec;
            }
            set { _openCallRec = value; }
        }
        public recCallEMD CallEMDrec
        {
            get
            {
                if (_callEMDrec == null)
                {
                    _callEMDrec = new recCallEMDClass();
                }
                return _callEMDrec;
            }
            set { _callEMDrec = value; }
        }
        public recCallProt CallProtrec
        {
            get
            {
                if (_CallProtRec == null)
                {
                    _CallProtRec = new recCallProtClass();
                }
                return _CallProtRec;
            }
            set { _CallProtRec = value; }
        }
        /// <summary>
        /// Read-only and taken from the list, so it always equals the list's size; the deserializer
        /// fills the list instead of setting this value. If the list has been set to null, this
        /// getter throws.
        /// </summary>
        public long POUDISPCOUNT
        {
            get { return _callDispList.Count; }
        }
        public SerMDBDispList CallDispList
        {
            get{ return _callDispList; }
            // Replacing the list also changes POUDISPCOUNT, because the count is read from
            // whichever list is held.
            set { _callDispList = value; }
        }
        public long CALLLINKCOUNT
        {
            get { return _callLinkList.Count; }
        }
        public SerMDBLinkList CallLinkList
        {
            get { return _callLinkList; }
            set { _callLinkList = value; }
        }
        public long CALLPRTYCOUNT
        {
            get { return _callPrtyList.Count; }
        }
        public SerMDBPrtyList CallPrtyList
        {
            get { return _callPrtyList; }
            set { _callPrtyList = value; }
        }
        public long MPSCONTCOUNT
        {
            get { return _callContList.Count; }
        }
        public SerMDBContList CallContList
        {
            get { return _callContList; }
            set { _callContList = value; }
        }
        public long CALLLOCCOUNT
        {
            get { return _callLocList.Count; }
        }
        public SerMDBLocList CallLocList
        {
            get { return _callLocList; }
            set { _callLocList = value; }
        }
        public long CALLNARRCOUNT
        {
            get { return _callNarrList.Count; }
        }
        public SerMDBNarrList CallNarrList
        {
            get { return _callNarrList; }
            set { _callNarrList = value; }
        }
        public long CALLVEHCOUNT
        {
            get { return _callVehList.Count; }
        }
        public SerMDBVehList CallVehList
        {
            get { return _callVehList; }
            set { _callVehList = value; }
        }
        public long CALLPROTCOUNT
        {
            get { return _callProtList.Count; }
        }
        public SerMDBProtList CallProtList
        {
            get { return _callProtList; }
            set { _callProtList = value; }
        }
        #endregion
        #region IDisposable Members

        /// <summary>
        /// Drops the list references but not the records or flags. Afterwards the count getters
        /// throw, and the serializer catches that, so a disposed call is written without any count
        /// elements or list items.
        /// </summary>
        public void Dispose()
        {
            _callDispList = null;
            _callLinkList = null;
            _callPrtyList = null;
            _callContList = null;
            _callLocList = null;
            _callNarrList = null;
            _callVehList = null;
            _callProtList = null;
        }

        #endregion
    }
    /// <summary>
    /// List behind CallContList and MPSCONTCOUNT; the serializer and deserializer cast the property
    /// to this exact type. Dispose does nothing and leaves the items in place, as in the other list
    /// types below.
    /// </summary>
    public class SerMDBContList : List<recMPSCont>, IDisposable
    {
        #region IDisposable Members

        public void Dispose()
        {
        }

        #endregion
    }
    /// <summary>
    /// List behind CallDispList and POUDISPCOUNT; the deserializer adds a new recPoudispClass for
    /// each child of the POUDISPCOUNT element.
    /// </summary>
    public class SerMDBDispList : List<recPoudisp>, IDisposable
    {
        #region IDisposable Members

        public void Dispose()
        {
        }

        #endregion
    }
    /// <summary>
    /// List behind CallLinkList and CALLLINKCOUNT; each child of the CALLLINKCOUNT element becomes
    /// a recCalllinkClass on reading.
    /// </summary>
    public class SerMDBLinkList : List<recCalllink>, IDisposable
    {
        #region IDisposable Members

        public void Dispose()
        {
        }

        #endregion
    }
    /// <summary>
    /// List behind CallLocList and CALLLOCCOUNT; each child of the CALLLOCCOUNT element becomes a
    /// recCalllocClass on reading.
    /// </summary>
    public class SerMDBLocList : List<recCallloc>, IDisposable
    {
        #region IDisposable Members

        public void Dispose()
        {
        }

        #endregion
    }
    /// <summary>
    /// List behind CallNarrList and CALLNARRCOUNT; each child of the CALLNARRCOUNT element becomes
    /// a recCallnarrClass on reading.
    /// </summary>
    public class SerMDBNarrList : List<recCallnarr>, IDisposable
    {
        #region IDisposable Members

        public void Dispose()
        {
        }

        #endregion
    }
    /// <summary>
    /// List behind CallProtList and CALLPROTCOUNT; each child of the CALLPROTCOUNT element becomes
    /// a recCallProtClass on reading.
    /// </summary>
    public class SerMDBProtList : List<recCallProt>, IDisposable
    {
        #region IDisposable Members

        public void Dispose()
        {
        }

        #endregion
    }
    /// <summary>
    /// List behind CallPrtyList and CALLPRTYCOUNT; each child of the CALLPRTYCOUNT element becomes
    /// a recCallprtyClass on reading.
    /// </summary>
    public class SerMDBPrtyList : List<recCallprty>, IDisposable
    {
        #region IDisposable Members

        public void Dispose()
        {
        }

        #endregion
    }
}
