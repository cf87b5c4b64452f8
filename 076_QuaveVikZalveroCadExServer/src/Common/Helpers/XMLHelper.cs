/*
 * Extracts named text values from XML packets into string dictionaries, adds GUID child elements
 * to call-party and vehicle nodes, and rewrites a packet's Header for outgoing replies. The
 * inbound query readers take a raw packet string and parse it themselves, while the chat and
 * closed call readers take an XDocument the caller has already parsed. Most closed call sections
 * come in pairs: a counter for a repeated section and a per-index reader, to be called for each
 * index from zero up to one less than the count. Lookups walk fixed element paths with chained
 * Element calls and catch the exception that a missing step causes, so a broken path gives an
 * absent or empty entry instead of an error. Failures that get past those per-field catches are
 * written, with the method name, to the instance's TraceSource, which is the only state the class
 * keeps.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Xml.XPath;
using QuaveVik.Zalvero.Common.DataAccess;

namespace QuaveVik.Zalvero.CadEx.Server.Common.Helpers
{
    /// <summary>
    /// Apart from its trace source, the class keeps nothing between calls: each public reader
    /// builds and returns a new dictionary or string. Each reader handles its own errors and
    /// reports them through the trace source, so callers always get a best-effort result. A missing
    /// or empty key therefore means "not available"; it does not prove that the packet lacked the
    /// element.
    /// </summary>
    public class XMLHelper
    {
        /// <summary>
        /// Receives every error logged by the instance methods. The static ReadElementValueFromXml
        /// does not use it, so that method's failures reach the caller instead of a log.
        /// </summary>
        private System.Diagnostics.TraceSource _traceLogSource;

        /// <summary>
        /// Creates the trace source once per helper instance, so each XMLHelper logs through its
        /// own TraceSource object even though all of them use the same source name.
        /// </summary>
        public XMLHelper()
        {
            // SourceLevels.All sets the source switch to pass every event type, so the Error
            // events raised in the catch blocks are never filtered out at the source. What happens
            // to them next depends on the listeners attached to the source.
            _traceLogSource = new System.Diagnostics.TraceSource("TraceLogSource", System.Diagnostics.SourceLevels.All);
        }

        #region Call Party
        /// <summary>
        /// Get the CallNumber for the CallParty
        /// </summary>
        /// <param name="element"></param>
        /// <returns></returns>
        public string GetCallNumber(XElement element) {
            // Starts empty, so any failure below returns an empty string rather than null. A
            // failure can be a null element, a missing CALLNUM child or a missing Value attribute.
            string num = string.Empty;
            try
            {
                // Reads the Value attribute of the CALLNUM child, not the element's text: a
                // CALLNUM child whose Value attribute is 42 gives "42". Element and Attribute
                // return null when the item is absent, so the next member access throws and
                // control goes to the catch.
                num = element.Element("CALLNUM").Attribute("Value").Value;
            }
            catch (Exception ex)
            {
                // Logs only the exception message, under event id 1, as ClassName:XMLHelper, then
                // MethodName:GetCallNumber, then Exception: and the message. The stack trace is
                // not recorded, and the method still returns normally.
                _traceLogSource.TraceEvent(System.Diagnostics.TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "XMLHelper", "MethodName", "GetCallNumber", "Exception", ex.Message);
            }
            // An empty string means both "absent" and "failed", so callers cannot tell the two
            // apart from the return value.
            return num;
        }

        /// <summary>
        /// Get the CallPartyType for the CallParty
        /// </summary>
        /// <param name="element"></param>
        /// <returns></returns>
        public string GetCallPartyType(XElement element) {
            //CALLPARTY_TYPE_CALLER       = 1~OWNERSHIP_TYPE
            //CALLPARTY_TYPE_SUBJECT      = 2~INVOLVEMENT_TYPE
            //CALLPARTY_TYPE_VICTIM       = 3~INVOLVEMENT_TYPE
            //CALLPARTY_TYPE_WITNESS      = 4~INVOLVEMENT_TYPE
            //CALLPARTY_TYPE_SECSUBJECT   = 5~INVOLVEMENT_TYPE
            //CALLPARTY_TYPE_VEHICLEOWNER = 6~OWNERSHIP_TYPE
            //CALLPARTY_TYPE_SECCALLER    = 10~OWNERSHIP_TYPE
            string partyType = string.Empty;
            // As in GetCallNumber, a failure at any step of the lookup is caught and leaves
            // partyType empty.
            try
            {
                // Returns the raw PERSONTYPE Value attribute with no mapping. Any value, including
                // one outside the listed codes, is returned as it stands; only a failed lookup
                // gives an empty string.
                partyType = element.Element("PERSONTYPE").Attribute("Value").Value;
            }
            catch (Exception ex)
            {
                // Same log layout as the other getters, with GetCallPartyType as the method name.
                _traceLogSource.TraceEvent(System.Diagnostics.TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "XMLHelper", "MethodName", "GetCallPartyType", "Exception", ex.Message);
            }
            return partyType;
        }

        /// <summary>
        /// Get the CreatedID for the CallParty
        /// </summary>
        /// <param name="element"></param>
        /// <returns></returns>
        public string GetCreatedID(XElement element)
        {
            // Returned unchanged when the element, its CREATEDID child or the Value attribute is
            // missing.
            string id = string.Empty;
            try
            {
                // Element looks only at direct children, so CREATEDID must sit immediately under
                // the element passed in. A deeper CREATEDID is not found and the result stays
                // empty.
                id = element.Element("CREATEDID").Attribute("Value").Value;
            }
            catch (Exception ex)
            {
                // The exception is reduced to its message text; the caller sees only the empty
                // return.
                _traceLogSource.TraceEvent(System.Diagnostics.TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "XMLHelper", "MethodName", "GetCreatedID", "Exception", ex.Message);
            }
            return id;
        }

        /// <summary>
        /// Get the Created Date for the CallParty
        /// </summary>
        /// <param name="element"></param>
        /// <returns></returns>
        public string GetCreatedDate(XElement element)
        {
            // Default returned when any step of the CREATEDDATE lookup fails.
            string date = string.Empty;
            try
            {
                // The date text is returned exactly as stored in the attribute. Nothing here
                // parses or reformats it, so its format is whatever the producer of the call-party
                // XML wrote.
                date = element.Element("CREATEDDATE").Attribute("Value").Value;
            }
            catch (Exception ex)
            {
                // Logged with the method name GetCreatedDate so the failing field can be told
                // apart in the trace.
                _traceLogSource.TraceEvent(System.Diagnostics.TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "XMLHelper", "MethodName", "GetCreatedDate", "Exception", ex.Message);
            }
            return date;
        }
        
        /// <summary>
        /// Get the Created Time for the CallParty
        /// </summary>
        /// <param name="element"></param>
        /// <returns></returns>
        public string GetCreatedTime(XElement element)
        {
            // Empty on failure, like the other call-party getters.
            string time = string.Empty;
            try
            {
                // Raw attribute text; no time parsing or padding is applied.
                time = element.Element("CREATEDTIME").Attribute("Value").Value;
            }
            catch (Exception ex)
            {
                // Same single-message log entry as the sibling getters.
                _traceLogSource.TraceEvent(System.Diagnostics.TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "XMLHelper", "MethodName", "GetCreatedTime", "Exception", ex.Message);
            }
            return time;
        }

        /// <summary>
        /// Get the Created Seconds for the CallParty
        /// </summary>
        /// <param name="element"></param>
        /// <returns></returns>
        public string GetCreatedSec(XElement element)
        {
            // Empty unless CREATEDSEC and its Value attribute are both present.
            string sec = string.Empty;
            try
            {
                // Returned verbatim; a missing attribute ends in the catch rather than yielding
                // null.
                sec = element.Element("CREATEDSEC").Attribute("Value").Value;
            }
            catch (Exception ex)
            {
                // The error is logged and then swallowed, so callers must check for an empty
                // result themselves.
                _traceLogSource.TraceEvent(System.Diagnostics.TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "XMLHelper", "MethodName", "GetCreatedSec", "Exception", ex.Message);
            }
            return sec;
        }

        /// <summary>
        /// Add CallPartyGUID to CallParty XML.
        /// </summary>
        /// <param name="callPartyNode"></param>
        /// <param name="guid"></param>
        /// <returns></returns>
        public XElement AddCallPartyGuid(XElement callPartyNode, string guid)
        {
            // Stays null unless the Add succeeds, so a null return tells the caller that no GUID
            // was attached.
            XElement element = null;
            try
            {
                // Appends a new CALLPARTYGUID child that carries the GUID in its Value attribute,
                // the same attribute shape the getters above read. Existing CALLPARTYGUID children
                // are not checked, so two calls leave two such children. A null guid makes the
                // XAttribute constructor throw before Add runs, which leaves the node unchanged.
                callPartyNode.Add(new XElement("CALLPARTYGUID", new XAttribute("Value", guid)));
                // Returns the same node it was given, now changed in place. Any other reference to
                // that node already sees the new child.
                element = callPartyNode;
            }
            catch (Exception ex)
            {
                // A null callPartyNode reaches this catch through a NullReferenceException raised
                // by Add.
                _traceLogSource.TraceEvent(System.Diagnostics.TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "XMLHelper", "MethodName", "AddCallPartyGuid", "Exception", ex.Message);
            }
            return element;
        }

        #endregion

        #region Vehicle
        /// <summary>
        /// Add Vehicle GUID to Vehicle XML.
        /// </summary>
        /// <param name="vehicleNode"></param>
        /// <param name="guid"></param>
        /// <returns></returns>
        public XElement AddVehicleGuid(XElement vehicleNode, string guid)
        {
            // Null return means the vehicle node was not tagged.
            XElement element = null;
            try
            {
                // Adds a VEHICLEGUID child holding the GUID in a Value attribute. Nothing checks
                // for an existing one, so repeated calls leave duplicate children.
                vehicleNode.Add(new XElement("VEHICLEGUID", new XAttribute("Value", guid)));
                // The input node itself is returned after being changed, not a copy.
                element = vehicleNode;
            }
            catch (Exception ex)
            {
                // Null node or null guid end here; the caller only sees the null result.
                _traceLogSource.TraceEvent(System.Diagnostics.TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "XMLHelper", "MethodName", "AddVehicleGuid", "Exception", ex.Message);
            }
            return element;
        }

        /// <summary>
        /// Add Vehicle Owner GUID to Vehicle Owner XML.
        /// </summary>
        /// <param name="vehicleOwnerNode"></param>
        /// <param name="guid"></param>
        /// <returns></returns>
        public XElement AddVehicleOwnerGuid(XElement vehicleOwnerNode, string guid)
        {
            // Null unless the owner node was successfully changed.
            XElement element = null;
            try
            {
                // VEHICLEOWNERGUID is appended as the last child of the owner node. As with the
                // other Add methods, an existing child of that name is left in place.
                vehicleOwnerNode.Add(new XElement("VEHICLEOWNERGUID", new XAttribute("Value", guid)));
                // The modified owner node is returned by reference.
                element = vehicleOwnerNode;
            }
            catch (Exception ex)
            {
                // Logs the failure and leaves the return value null.
                _traceLogSource.TraceEvent(System.Diagnostics.TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "XMLHelper", "MethodName", "AddVehicleOwnerGuid", "Exception", ex.Message);
            }
            return element;
        }

        /// <summary>
        /// Add Vehicle Operator GUID to Vehicle Operator XML.
        /// </summary>
        /// <param name="vehicleOperatorNode"></param>
        /// <param name="guid"></param>
        /// <returns></returns>
        public XElement AddVehicleOperatorGuid(XElement vehicleOperatorNode, string guid)
        {
            // Null marks failure for the caller.
            XElement element = null;
            try
            {
                // Appends a VEHICLEOPERATORGUID child whose Value attribute holds the GUID. The
                // XElement and XAttribute are built before Add, so a null guid fails without
                // changing the node.
                vehicleOperatorNode.Add(new XElement("VEHICLEOPERATORGUID", new XAttribute("Value", guid)));
                // Hands back the same operator node, now carrying the GUID element.
                element = vehicleOperatorNode;
            }
            catch (Exception ex)
            {
                // Failure is logged under AddVehicleOperatorGuid and reported to the caller only
                // as null.
                _traceLogSource.TraceEvent(System.Diagnostics.TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "XMLHelper", "MethodName", "AddVehicleOperatorGuid", "Exception", ex.Message);
            }
            return element;
        }

        #endregion

        #region Header

        /// <summary>
        /// The text of the first element of that local name anywhere in the packet (any
        /// namespace), or an empty string when there is none.
        /// </summary>
        public static string ReadElementValueFromXml(string xml, string elementName)
        {
            // Descendants walks the whole tree in document order, so the first element with a
            // matching local name wins, however deep it is or whichever section it belongs to.
            // Because only LocalName is compared, the element's namespace is ignored. There is no
            // try block, so a malformed or null xml string throws to the caller.
            XElement element = XDocument.Parse(xml).Descendants().FirstOrDefault(e => e.Name.LocalName == elementName);
            // XElement.Value joins the text of every descendant text node. An element with
            // children therefore returns their texts run together; for example, a Header with
            // TransID 7 and QueueName Q gives "7Q".
            return element == null ? string.Empty : element.Value;
        }

        /// <summary>
        /// Reads MessageType as a direct child of the root element, not from inside Header, where
        /// the other header fields live.
        /// </summary>
        public string GetMessageTypeFromHeader(string cadPacket) {
            // Returned as it is when parsing fails or when the root has no MessageType child.
            string messageType = string.Empty;
            XDocument doc = null;
            try {
                // XDocument.Parse throws on malformed or null input. The catch below logs the
                // exception and the method returns an empty string.
                doc = XDocument.Parse(cadPacket);
                if (doc != null)
                {
                    // The lookup is a single level below the root, so a missing MessageType makes
                    // NodeIsNull true and leaves the result empty without raising an exception.
                    if (!NodeIsNull((doc.Root.Element("MessageType"))))
                        messageType = doc.Root.Element("MessageType").Value;
                }
            }
            catch (Exception ex)
            {
                // Reached for parse failures or a null packet.
                _traceLogSource.TraceEvent(System.Diagnostics.TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "XMLHelper", "MethodName", "GetMessageTypeFromHeader", "Exception", ex.Message);
            }
            finally {
                if (doc != null)
                    doc = null;
            }
            return messageType;        
        }

        /// <summary>
        /// Parses the packet and copies the thirteen known Header children into a dictionary keyed
        /// by their element names.
        /// </summary>
        public Dictionary<string, string> GetHeaderFromCadPacket(string cadPacket) {
            // Keys are added in a fixed order. Each header field has its own try, so one failed
            // lookup does not stop the rest.
            Dictionary<string, string> fields = new Dictionary<string, string>();
            XDocument doc = null;
            try {
                // If parsing fails the dictionary stays empty, so callers must not assume any key
                // exists.
                doc = XDocument.Parse(cadPacket);
               
                // Two cases give different results. If Header itself is missing, the chained
                // Element call throws and the catch adds TransID with an empty value. If Header
                // exists but TransID does not, NodeIsNull is true and no TransID key is added at
                // all.
                try
                {
                    // The element is looked up twice: once for the null test and once for its
                    // value.
                    if (!NodeIsNull(doc.Root.Element("Header").Element("TransID")))
                        fields.Add("TransID", doc.Root.Element("Header").Element("TransID").Value);
                }
                catch { fields.Add("TransID", ""); }

                try
                {
                    // QueryType is read as raw text. If it is later passed to
                    // BuildHeaderFromCadPacket with isQueryResponse true, a value of Request is
                    // written back as Response.
                    if (!NodeIsNull(doc.Root.Element("Header").Element("QueryType")))
                        fields.Add("QueryType", doc.Root.Element("Header").Element("QueryType").Value);
                }
                catch { fields.Add("QueryType", ""); }

                try
                {
                    // Header and its children are matched with no namespace. A Header whose
                    // children use a default namespace would therefore fail every lookup in this
                    // method and produce an all-absent result.
                    if (!NodeIsNull(doc.Root.Element("Header").Element("QueueName")))
                        fields.Add("QueueName", doc.Root.Element("Header").Element("QueueName").Value);
                }
                catch { fields.Add("QueueName", ""); }

                try
                {
                    // Read verbatim. The only source-name substitution happens when
                    // BuildHeaderFromCadPacket writes a header.
                    if (!NodeIsNull(doc.Root.Element("Header").Element("FromServer")))
                        fields.Add("FromServer", doc.Root.Element("Header").Element("FromServer").Value);
                }
                catch { fields.Add("FromServer", ""); }

                try
                {
                    // FromID and ToID are captured separately. A caller can pass FromID back as
                    // the fromID argument when building a reply, where it becomes the reply's
                    // ToID.
                    if (!NodeIsNull(doc.Root.Element("Header").Element("FromID")))
                        fields.Add("FromID", doc.Root.Element("Header").Element("FromID").Value);
                }
                catch { fields.Add("FromID", ""); }

                try
                {
                    // Missing only as a leaf gives no ToID key; a missing Header gives an empty
                    // one.
                    if (!NodeIsNull(doc.Root.Element("Header").Element("ToID")))
                        fields.Add("ToID", doc.Root.Element("Header").Element("ToID").Value);
                }
                catch { fields.Add("ToID", ""); }

                try
                {
                    // Values stay strings even for fields that look numeric; nothing is trimmed or
                    // validated.
                    if (!NodeIsNull(doc.Root.Element("Header").Element("OperatorID")))
                        fields.Add("OperatorID", doc.Root.Element("Header").Element("OperatorID").Value);
                }
                catch { fields.Add("OperatorID", ""); }

                try
                {
                    // Key names match the element names exactly, and the dictionary uses the
                    // default case-sensitive comparer, so lookups must use the same casing.
                    if (!NodeIsNull(doc.Root.Element("Header").Element("WSID")))
                        fields.Add("WSID", doc.Root.Element("Header").Element("WSID").Value);
                }
                catch { fields.Add("WSID", ""); }

                try
                {
                    // Agency text is copied as is, with no defaulting.
                    if (!NodeIsNull(doc.Root.Element("Header").Element("Agency")))
                        fields.Add("Agency", doc.Root.Element("Header").Element("Agency").Value);
                }
                catch { fields.Add("Agency", ""); }

                try
                {
                    // Empty text in the packet is stored as an empty string, the same value a
                    // missing Header produces.
                    if (!NodeIsNull(doc.Root.Element("Header").Element("Jurisdiction")))
                        fields.Add("Jurisdiction", doc.Root.Element("Header").Element("Jurisdiction").Value);
                }
                catch { fields.Add("Jurisdiction", ""); }

                try
                {
                    // Zone follows the same present, absent or empty rules as the other fields.
                    if (!NodeIsNull(doc.Root.Element("Header").Element("Zone")))
                        fields.Add("Zone", doc.Root.Element("Header").Element("Zone").Value);
                }
                catch { fields.Add("Zone", ""); }

                try
                {
                    // Kept as text. A caller that needs a number must parse it and allow for an
                    // empty or missing value.
                    if (!NodeIsNull(doc.Root.Element("Header").Element("MaxReplies")))
                        fields.Add("MaxReplies", doc.Root.Element("Header").Element("MaxReplies").Value);
                }
                catch { fields.Add("MaxReplies", ""); }

                try
                {
                    // BuildHeaderFromCadPacket rewrites this field only for replies, so the value
                    // read here is whatever the sender put in.
                    if (!NodeIsNull(doc.Root.Element("Header").Element("TimeStamp")))
                        fields.Add("TimeStamp", doc.Root.Element("Header").Element("TimeStamp").Value);
                }
                catch { fields.Add("TimeStamp", ""); }
            }
            catch (Exception ex)
            {
                // Reached only when parsing fails, including for a null string, because each field
                // lookup has its own catch.
                _traceLogSource.TraceEvent(System.Diagnostics.TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "XMLHelper", "MethodName", "GetHeaderFromCadPacket", "Exception", ex.Message);
            }
            finally
            {
                if (doc != null)
                    doc = null;
            }
            return fields;        
        }

        /// <summary>
        /// Single-field version of GetHeaderFromCadPacket: it parses the whole packet just to read
        /// Header/TransID.
        /// </summary>
        public string GetTransIDFromHeader(string cadPacket) {
            // Stays empty when the packet cannot be parsed or the path is incomplete.
            string transId = string.Empty;
            XDocument doc = null;
            try {
                doc = XDocument.Parse(cadPacket);
                if (doc != null)
                {
                    // Unlike the dictionary version, there is no inner catch here. A missing
                    // Header raises a NullReferenceException that falls to the outer catch and is
                    // logged, and an empty string is returned.
                    if (!NodeIsNull(doc.Root.Element("Header").Element("TransID")))
                        transId = doc.Root.Element("Header").Element("TransID").Value;
                }
            }
            catch (Exception ex)
            {
                // Covers parse errors and a missing Header alike.
                _traceLogSource.TraceEvent(System.Diagnostics.TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "XMLHelper", "MethodName", "GetTransIDFromHeader", "Exception", ex.Message);
            }
            finally
            {
                if (doc != null)
                    doc = null;
            }
            return transId;        
        }


        /// <summary>
        /// Populate the Header for a response packet with the provided fields.
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="transID"></param>
        /// <param name="queryType"></param>
        /// <param name="queueName"></param>
        /// <param name="fromServer"></param>
        /// <param name="fromID"></param>
        /// <param name="toID"></param>
        /// <param name="operatorID"></param>
        /// <param name="wSID"></param>
        /// <param name="agency"></param>
        /// <param name="jurisdiction"></param>
        /// <param name="zone"></param>
        /// <param name="maxReplies"></param>
        /// <param name="timeStamp"></param>
        /// <param name="isQueryResponse"></param>
        /// <returns></returns>
        public string BuildHeaderFromCadPacket(XDocument doc, string transID, string queryType,
            string queueName, string fromServer, string fromID, string toID, string operatorID, string wSID,
            string agency, string jurisdiction, string zone, string maxReplies, string timeStamp, bool isQueryResponse) {
            string result = string.Empty;
            // Rewrites header values in place on the caller's XDocument, so the caller's object
            // changes as well as the returned string. Every target element must already exist
            // under Root/Header; this method never creates elements.
            try
            {
                // Setting XElement.Value to null throws ArgumentNullException. A null transID, or
                // any null argument that is later assigned directly, stops the remaining
                // assignments. The catch logs the error and the document is returned with only the
                // earlier fields updated.
                doc.Root.Element("Header").Element("TransID").Value = transID;
                // For replies the query direction flips: an incoming Request becomes Response, and
                // any other value is written unchanged.
                if (isQueryResponse)
                {
                    // The comparison is exact and case-sensitive, so request or REQUEST is not
                    // flipped.
                    if (queryType == "Request")
                    {
                        doc.Root.Element("Header").Element("QueryType").Value = "Response";
                    }
                    else
                    {
                        doc.Root.Element("Header").Element("QueryType").Value = queryType;
                    }
                }
                else
                {
                    // Packets that are not replies keep the caller's queryType exactly.
                    doc.Root.Element("Header").Element("QueryType").Value = queryType;
                }
                // QueueName is copied without a null check; a null value stops the update here.
                doc.Root.Element("Header").Element("QueueName").Value = queueName;
                // One fixed source name is replaced by the fixed server name written below. Every
                // other fromServer value, including an empty one, is copied through. The match is
                // exact and case-sensitive.
                if (fromServer == "Bell")
                {
                    doc.Root.Element("Header").Element("FromServer").Value = "ZALVERO";
                }
                else
                { 
                    doc.Root.Element("Header").Element("FromServer").Value = fromServer; 
                }
                // Reply addressing: the original sender's ID becomes the recipient and the reply
                // goes out with no FromID. The toID argument is ignored on this path.
                if (isQueryResponse)
	            {
                    // Example: with fromID "U1" and toID "U2", a reply ends with ToID U1 and
                    // FromID empty, while a packet that is not a reply keeps FromID U1 and ToID
                    // U2.
                    if (!string.IsNullOrEmpty(fromID))
                    {
                        doc.Root.Element("Header").Element("ToID").Value = fromID;
                        doc.Root.Element("Header").Element("FromID").Value = string.Empty;
                    }
                    else
                    {
                        // With no sender ID to answer to, both address fields are cleared rather
                        // than left with whatever the document already held.
                        doc.Root.Element("Header").Element("FromID").Value = string.Empty;
                        doc.Root.Element("Header").Element("ToID").Value = string.Empty;
                    }
	            }
                else
	            {
                    // The IsNullOrEmpty tests turn a null ID into an empty string. Unlike the
                    // other arguments, fromID and toID can therefore be null without stopping the
                    // update.
                    if (!string.IsNullOrEmpty(fromID))
                    {
                        doc.Root.Element("Header").Element("FromID").Value = fromID;
                    }
                    else
	                {
                        doc.Root.Element("Header").Element("FromID").Value = string.Empty;
	                }
                    // toID is written only on this branch, which makes non-reply packets the only
                    // ones that can address an arbitrary recipient.
                    if (!string.IsNullOrEmpty(toID))
                    {
                        doc.Root.Element("Header").Element("ToID").Value = toID;
                    }
                    else
                    {
                        doc.Root.Element("Header").Element("ToID").Value = string.Empty;
                    }
	            }              
                // The remaining fields are copied without null checks. Each of these arguments
                // must be non-null, or the update stops at that field.
                doc.Root.Element("Header").Element("OperatorID").Value = operatorID;
                doc.Root.Element("Header").Element("WSID").Value = wSID;
                doc.Root.Element("Header").Element("Agency").Value = agency;
                doc.Root.Element("Header").Element("Jurisdiction").Value = jurisdiction;
                doc.Root.Element("Header").Element("Zone").Value = zone;
                // MaxReplies is written as text; no numeric check is made.
                doc.Root.Element("Header").Element("MaxReplies").Value = maxReplies;
                // TimeStamp is written only for replies. Other packets keep the TimeStamp the
                // document already had, and the timeStamp argument is ignored.
                if (isQueryResponse) {
                    doc.Root.Element("Header").Element("TimeStamp").Value = timeStamp;
                }
            }
            catch(Exception ex){
                // Partial updates are not rolled back: fields assigned before the failure keep
                // their new values.
                _traceLogSource.TraceEvent(System.Diagnostics.TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "XMLHelper", "MethodName", "BuildHeaderFromCadPacket", "Exception", ex.Message);
            }

            // This return is outside the try, so a null doc throws NullReferenceException to the
            // caller. XDocument.ToString produces indented XML without the XML declaration.
            return doc.ToString();        

        }
        #endregion
        
        #region Get Inbound Fields

        /// <summary>
        /// Flattens a premise query request into a dictionary keyed by element local names,
        /// covering the search radius and the parts of the structured premise address.
        /// </summary>
        public Dictionary<string, string> GetFieldsFromPremiseQuery(string cadPacket)
        {
            Dictionary<string, string> fields = new Dictionary<string, string>();
            XDocument doc = null;
            try
            {
                // A parse error leaves the dictionary empty; after parsing, each field handles its
                // own failures.
                doc = XDocument.Parse(cadPacket);
                // Body is matched with no namespace, while everything beneath it is namespaced.
                // The request wrapper uses the root URI, AddressRadiusText and PremiseAddress use
                // the extension URI, and StructuredAddress and its parts use the core URI. A
                // packet that uses other URIs matches nothing.
                XNamespace nsBody = @"http://ralbevik.gov/dps/CADInformationExchange/PremiseInvolvementQueryRequest/Root/1.0";
                XNamespace nsExt = @"http://ralbevik.gov/dps/CADInformationExchange/PremiseInvolvementQueryRequest/Extension/1.0";
                XNamespace nsCore = @"http://niem.gov/niem/niem-core/2.0";

                //AddressRadiusText
                try
                {
                    // AddressRadiusText sits directly under the request wrapper, not inside the
                    // address, so it survives a missing PremiseAddress.
                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsBody + "PremiseInvolvementQueryRequest").Element(nsExt + "AddressRadiusText")))
                        fields.Add("AddressRadiusText", doc.Root.Element("Body").Element(nsBody + "PremiseInvolvementQueryRequest").Element(nsExt + "AddressRadiusText").Value);
                }
                catch { fields.Add("AddressRadiusText", ""); }


                //Address
                //AddressSecondaryUnitText (Apartment #)      
                try
                {
                    // A missing leaf gives no key; a missing ancestor gives an empty key. A packet
                    // with a StructuredAddress but no AddressSecondaryUnitText leaves the key
                    // absent, while a packet with no PremiseAddress gets this and every address
                    // key below with empty values.
                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsBody + "PremiseInvolvementQueryRequest").Element(nsExt + "PremiseAddress").Element(nsCore + "StructuredAddress").Element(nsCore + "AddressSecondaryUnitText")))
                        fields.Add("AddressSecondaryUnitText", doc.Root.Element("Body").Element(nsBody + "PremiseInvolvementQueryRequest").Element(nsExt + "PremiseAddress").Element(nsCore + "StructuredAddress").Element(nsCore + "AddressSecondaryUnitText").Value);
                }
                catch { fields.Add("AddressSecondaryUnitText", ""); }

                //StreetNumberText (Street Number)            
                try
                {
                    // Street parts come from LocationStreet inside StructuredAddress. City,
                    // county, state and postal code, read below, sit one level up, directly in
                    // StructuredAddress.
                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsBody + "PremiseInvolvementQueryRequest").Element(nsExt + "PremiseAddress").Element(nsCore + "StructuredAddress").Element(nsCore + "LocationStreet").Element(nsCore + "StreetNumberText")))
                        fields.Add("StreetNumberText", doc.Root.Element("Body").Element(nsBody + "PremiseInvolvementQueryRequest").Element(nsExt + "PremiseAddress").Element(nsCore + "StructuredAddress").Element(nsCore + "LocationStreet").Element(nsCore + "StreetNumberText").Value);
                }
                catch { fields.Add("StreetNumberText", ""); }

                //StreetPredirectionalText (Stree Predirectional)
                try
                {
                    // Directional text is passed through unchanged; abbreviations and full words
                    // are not normalised.
                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsBody + "PremiseInvolvementQueryRequest").Element(nsExt + "PremiseAddress").Element(nsCore + "StructuredAddress").Element(nsCore + "LocationStreet").Element(nsCore + "StreetPredirectionalText")))
                        fields.Add("StreetPredirectionalText", doc.Root.Element("Body").Element(nsBody + "PremiseInvolvementQueryRequest").Element(nsExt + "PremiseAddress").Element(nsCore + "StructuredAddress").Element(nsCore + "LocationStreet").Element(nsCore + "StreetPredirectionalText").Value);
                }
                catch { fields.Add("StreetPredirectionalText", ""); }

                //StreetName (Street)
                try
                {
                    // StreetName is read on its own. Street type and directions go into separate
                    // keys and are not joined here.
                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsBody + "PremiseInvolvementQueryRequest").Element(nsExt + "PremiseAddress").Element(nsCore + "StructuredAddress").Element(nsCore + "LocationStreet").Element(nsCore + "StreetName")))
                        fields.Add("StreetName", doc.Root.Element("Body").Element(nsBody + "PremiseInvolvementQueryRequest").Element(nsExt + "PremiseAddress").Element(nsCore + "StructuredAddress").Element(nsCore + "LocationStreet").Element(nsCore + "StreetName").Value);
                }
                catch { fields.Add("StreetName", ""); }

                //StreetCategoryText (Street Type)
                try
                {
                    // StreetCategoryText keeps its own name as its key in this reader, while the
                    // closed call readers store the same element as StreetSuf.
                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsBody + "PremiseInvolvementQueryRequest").Element(nsExt + "PremiseAddress").Element(nsCore + "StructuredAddress").Element(nsCore + "LocationStreet").Element(nsCore + "StreetCategoryText")))
                        fields.Add("StreetCategoryText", doc.Root.Element("Body").Element(nsBody + "PremiseInvolvementQueryRequest").Element(nsExt + "PremiseAddress").Element(nsCore + "StructuredAddress").Element(nsCore + "LocationStreet").Element(nsCore + "StreetCategoryText").Value);
                }
                catch { fields.Add("StreetCategoryText", ""); }

                //StreetPostdirectionalText (Stree Postdirectional)
                try
                {
                    // A missing LocationStreet makes this and the three street keys above present
                    // but empty.
                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsBody + "PremiseInvolvementQueryRequest").Element(nsExt + "PremiseAddress").Element(nsCore + "StructuredAddress").Element(nsCore + "LocationStreet").Element(nsCore + "StreetPostdirectionalText")))
                        fields.Add("StreetPostdirectionalText", doc.Root.Element("Body").Element(nsBody + "PremiseInvolvementQueryRequest").Element(nsExt + "PremiseAddress").Element(nsCore + "StructuredAddress").Element(nsCore + "LocationStreet").Element(nsCore + "StreetPostdirectionalText").Value);
                }
                catch { fields.Add("StreetPostdirectionalText", ""); }
                
                //LocationCityName (City)
                try
                {
                    // City, county and state are siblings of LocationStreet, so a missing
                    // LocationStreet affects only the street keys above.
                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsBody + "PremiseInvolvementQueryRequest").Element(nsExt + "PremiseAddress").Element(nsCore + "StructuredAddress").Element(nsCore + "LocationCityName")))
                        fields.Add("LocationCityName", doc.Root.Element("Body").Element(nsBody + "PremiseInvolvementQueryRequest").Element(nsExt + "PremiseAddress").Element(nsCore + "StructuredAddress").Element(nsCore + "LocationCityName").Value);
                }
                catch { fields.Add("LocationCityName", ""); }

                //LocationCountyName (County)
                try
                {
                    // County text is copied without any lookup or code conversion.
                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsBody + "PremiseInvolvementQueryRequest").Element(nsExt + "PremiseAddress").Element(nsCore + "StructuredAddress").Element(nsCore + "LocationCountyName")))
                        fields.Add("LocationCountyName", doc.Root.Element("Body").Element(nsBody + "PremiseInvolvementQueryRequest").Element(nsExt + "PremiseAddress").Element(nsCore + "StructuredAddress").Element(nsCore + "LocationCountyName").Value);
                }
                catch { fields.Add("LocationCountyName", ""); }

                //LocationStateUSPostalServiceCode (State)
                try
                {
                    // The state code is taken as given, with no check on length or case.
                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsBody + "PremiseInvolvementQueryRequest").Element(nsExt + "PremiseAddress").Element(nsCore + "StructuredAddress").Element(nsCore + "LocationStateUSPostalServiceCode")))
                        fields.Add("LocationStateUSPostalServiceCode", doc.Root.Element("Body").Element(nsBody + "PremiseInvolvementQueryRequest").Element(nsExt + "PremiseAddress").Element(nsCore + "StructuredAddress").Element(nsCore + "LocationStateUSPostalServiceCode").Value);
                }
                catch { fields.Add("LocationStateUSPostalServiceCode", ""); }

                //LocationPostalCode (LocationPostalCode - Zip)
                try
                {
                    // The postal code is kept as text, so leading zeros survive.
                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsBody + "PremiseInvolvementQueryRequest").Element(nsExt + "PremiseAddress").Element(nsCore + "StructuredAddress").Element(nsCore + "LocationPostalCode")))
                        fields.Add("LocationPostalCode", doc.Root.Element("Body").Element(nsBody + "PremiseInvolvementQueryRequest").Element(nsExt + "PremiseAddress").Element(nsCore + "StructuredAddress").Element(nsCore + "LocationPostalCode").Value);
                }
                catch { fields.Add("LocationPostalCode", ""); }
                


                
            }
            catch (Exception ex)
            {
                // Reached only for parse failures or a null packet, because every field lookup
                // above has its own catch.
                _traceLogSource.TraceEvent(System.Diagnostics.TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "XMLHelper", "MethodName", "GetFieldsFromPremiseQuery", "Exception", ex.Message);
            }
            finally
            {
                if (doc != null)
                    doc = null;
            }
            return fields;
        }


        /// <summary>
        /// Flattens a person query into age, birth date, the three name parts and the sex code.
        /// </summary>
        public Dictionary<string, string> GetFieldsFromPersonQuery(string cadPacket)
        {
            Dictionary<string, string> fields = new Dictionary<string, string>();
            XDocument doc = null;
            try
            {
                // A parse error leaves the dictionary empty and is logged by the outer catch.
                doc = XDocument.Parse(cadPacket);
                // Only two namespaces are used: the request wrapper and PersonQueryParameters
                // share the root URI, and every person element under them uses the core URI. There
                // is no extension namespace here, unlike the premise and vehicle queries.
                XNamespace nsBody = @"http://ralbevik.gov/dps/CADInformationExchange/PersonInvolvementQueryRequest/Root/1.0";
                XNamespace nsCore = @"http://niem.gov/niem/niem-core/2.0";

                //PersonAgeMeasure//MeasureText (Age)
                try
                {
                    // Age is read from the MeasureText child of PersonAgeMeasure and stored under
                    // the parent's name, PersonAgeMeasure. Other children of PersonAgeMeasure are
                    // not read.
                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsBody + "PersonInvolvementQueryRequest").Element(nsBody + "PersonQueryParameters").Element(nsCore + "PersonAgeMeasure").Element(nsCore + "MeasureText")))
                        fields.Add("PersonAgeMeasure", doc.Root.Element("Body").Element(nsBody + "PersonInvolvementQueryRequest").Element(nsBody + "PersonQueryParameters").Element(nsCore + "PersonAgeMeasure").Element(nsCore + "MeasureText").Value);
                }
                catch { fields.Add("PersonAgeMeasure", ""); }

                //PersonBirthDate//Date (Date of Birth - YYYYMMDD)      
                try
                {
                    // The birth date comes from the Date child and is passed through unchanged.
                    // The closed call readers further down strip the dashes from birth dates; this
                    // one does not.
                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsBody + "PersonInvolvementQueryRequest").Element(nsBody + "PersonQueryParameters").Element(nsCore + "PersonBirthDate").Element(nsCore + "Date")))
                        fields.Add("PersonBirthDate", doc.Root.Element("Body").Element(nsBody + "PersonInvolvementQueryRequest").Element(nsBody + "PersonQueryParameters").Element(nsCore + "PersonBirthDate").Element(nsCore + "Date").Value);
                }
                catch { fields.Add("PersonBirthDate", ""); }

                //PersonName//PersonGivenName (Given name)            
                try
                {
                    // Name parts are read from a single PersonName element. If the packet repeats
                    // PersonName, Element returns only the first one.
                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsBody + "PersonInvolvementQueryRequest").Element(nsBody + "PersonQueryParameters").Element(nsCore + "PersonName").Element(nsCore + "PersonGivenName")))
                        fields.Add("PersonGivenName", doc.Root.Element("Body").Element(nsBody + "PersonInvolvementQueryRequest").Element(nsBody + "PersonQueryParameters").Element(nsCore + "PersonName").Element(nsCore + "PersonGivenName").Value);
                }
                catch { fields.Add("PersonGivenName", ""); }

                //PersonName//PersonMiddleName (Middle Name)
                try
                {
                    // A missing PersonName makes all three name keys present but empty.
                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsBody + "PersonInvolvementQueryRequest").Element(nsBody + "PersonQueryParameters").Element(nsCore + "PersonName").Element(nsCore + "PersonMiddleName")))
                        fields.Add("PersonMiddleName", doc.Root.Element("Body").Element(nsBody + "PersonInvolvementQueryRequest").Element(nsBody + "PersonQueryParameters").Element(nsCore + "PersonName").Element(nsCore + "PersonMiddleName").Value);
                }
                catch { fields.Add("PersonMiddleName", ""); }

                //PersonName//PersonSurName (Surname)
                try
                {
                    // PersonSurName is stored under its own element name, not under a short key
                    // such as LastName.
                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsBody + "PersonInvolvementQueryRequest").Element(nsBody + "PersonQueryParameters").Element(nsCore + "PersonName").Element(nsCore + "PersonSurName")))
                        fields.Add("PersonSurName", doc.Root.Element("Body").Element(nsBody + "PersonInvolvementQueryRequest").Element(nsBody + "PersonQueryParameters").Element(nsCore + "PersonName").Element(nsCore + "PersonSurName").Value);
                }
                catch { fields.Add("PersonSurName", ""); }

                //PersonSexCode (Sex)           Character -format M, F, O, U (See Sec.3.4A)
                try
                {
                    // PersonSexCode is a direct child of PersonQueryParameters, not of PersonName,
                    // so its lookup does not depend on the name keys.
                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsBody + "PersonInvolvementQueryRequest").Element(nsBody + "PersonQueryParameters").Element(nsCore + "PersonSexCode")))
                        fields.Add("PersonSexCode", doc.Root.Element("Body").Element(nsBody + "PersonInvolvementQueryRequest").Element(nsBody + "PersonQueryParameters").Element(nsCore + "PersonSexCode").Value);
                }
                catch { fields.Add("PersonSexCode", ""); }
            }
            catch (Exception ex)
            {
                // Only parse failures reach this log; field-level failures show as empty or absent
                // keys.
                _traceLogSource.TraceEvent(System.Diagnostics.TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "XMLHelper", "MethodName", "GetFieldsFromPersonQuery", "Exception", ex.Message);
            }
            finally
            {
                if (doc != null)
                    doc = null;
            }
            return fields;
        }

        /// <summary>
        /// Flattens a vehicle query: vehicle description fields, the VIN, and the registration
        /// block with plate, county, dates, state, plate type and town code.
        /// </summary>
        public Dictionary<string, string> GetFieldsFromVehicleQuery(string cadPacket)
        {
            Dictionary<string, string> fields = new Dictionary<string, string>();
            XDocument doc = null;
            try
            {
                // Parsing happens here, so a malformed packet yields an empty dictionary after
                // logging.
                doc = XDocument.Parse(cadPacket);
                // Three namespaces: the wrapper uses the root URI, VehicleQueryParameters and
                // ConveyanceRegistration use the extension URI, and the vehicle and registration
                // leaves use the core URI.
                XNamespace nsBody = @"http://ralbevik.gov/dps/CADInformationExchange/VehicleInvolvementQueryRequest/Root/1.0";
                XNamespace nsExt = @"http://ralbevik.gov/dps/CADInformationExchange/VehicleInvolvementQueryRequest/Extension/1.0";
                XNamespace nsCore = @"http://niem.gov/niem/niem-core/2.0";

                //       <XSD:ItemCategoryText>Text</XSD:ItemCategoryText>                                          VEHICLECLASS
                try
                {
                    // Leaf values are read as raw text and keyed by their own local name, so
                    // ItemCategoryText stays ItemCategoryText in the dictionary.
                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsBody + "VehicleInvolvementQueryRequest").Element(nsExt + "VehicleQueryParameters").Element(nsCore + "ItemCategoryText")))
                        fields.Add("ItemCategoryText", doc.Root.Element("Body").Element(nsBody + "VehicleInvolvementQueryRequest").Element(nsExt + "VehicleQueryParameters").Element(nsCore + "ItemCategoryText").Value);
                }
                catch { fields.Add("ItemCategoryText", ""); }

                //       <XSD:ConveyanceColorPrimaryText>Text</XSD:ConveyanceColorPrimaryText>                      VEHICLECOLOR1
                try
                {
                    // The primary and secondary colours are separate keys and are never combined.
                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsBody + "VehicleInvolvementQueryRequest").Element(nsExt + "VehicleQueryParameters").Element(nsCore + "ConveyanceColorPrimaryText")))
                        fields.Add("ConveyanceColorPrimaryText", doc.Root.Element("Body").Element(nsBody + "VehicleInvolvementQueryRequest").Element(nsExt + "VehicleQueryParameters").Element(nsCore + "ConveyanceColorPrimaryText").Value);
                }
                catch { fields.Add("ConveyanceColorPrimaryText", ""); }

                //       <XSD:ConveyanceColorSecondaryText>Text</XSD:ConveyanceColorSecondaryText>                  VEHICLECOLOR2
                try
                {
                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsBody + "VehicleInvolvementQueryRequest").Element(nsExt + "VehicleQueryParameters").Element(nsCore + "ConveyanceColorSecondaryText")))
                        fields.Add("ConveyanceColorSecondaryText", doc.Root.Element("Body").Element(nsBody + "VehicleInvolvementQueryRequest").Element(nsExt + "VehicleQueryParameters").Element(nsCore + "ConveyanceColorSecondaryText").Value);
                }
                catch { fields.Add("ConveyanceColorSecondaryText", ""); }

                //       <XSD:ItemMakeName>Text</XSD:ItemMakeName>                                                  VEHICLEMAKE
                try
                {
                    // Make and model are read independently; one can be present without the other.
                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsBody + "VehicleInvolvementQueryRequest").Element(nsExt + "VehicleQueryParameters").Element(nsCore + "ItemMakeName")))
                        fields.Add("ItemMakeName", doc.Root.Element("Body").Element(nsBody + "VehicleInvolvementQueryRequest").Element(nsExt + "VehicleQueryParameters").Element(nsCore + "ItemMakeName").Value);
                }
                catch { fields.Add("ItemMakeName", ""); }

                //       <XSD:ItemModelName>Text</XSD:ItemModelName>                                                VEHICLEMODEL
                try
                {
                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsBody + "VehicleInvolvementQueryRequest").Element(nsExt + "VehicleQueryParameters").Element(nsCore + "ItemModelName")))
                        fields.Add("ItemModelName", doc.Root.Element("Body").Element(nsBody + "VehicleInvolvementQueryRequest").Element(nsExt + "VehicleQueryParameters").Element(nsCore + "ItemModelName").Value);
                }
                catch { fields.Add("ItemModelName", ""); }

                //       <XSD:ItemModelYearDate>DateTime</XSD:ItemModelYearDate>                                    VEHICLEYEAR
                try
                {
                    // ItemModelYearDate is passed through as text, and no year is extracted from
                    // it.
                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsBody + "VehicleInvolvementQueryRequest").Element(nsExt + "VehicleQueryParameters").Element(nsCore + "ItemModelYearDate")))
                        fields.Add("ItemModelYearDate", doc.Root.Element("Body").Element(nsBody + "VehicleInvolvementQueryRequest").Element(nsExt + "VehicleQueryParameters").Element(nsCore + "ItemModelYearDate").Value);
                }
                catch { fields.Add("ItemModelYearDate", ""); }

                //       <CORE:VehicleIdentification>                                                               VIN
                //           <CORE:IdentificationID>Text</CORE:IdentificationID>
                //       </CORE:VehicleIdentification>
                try
                {
                    // For identification wrappers, the key is the wrapper's name and the value is
                    // its IdentificationID child. VehicleIdentification therefore holds the
                    // identifier text, not an element.
                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsBody + "VehicleInvolvementQueryRequest").Element(nsExt + "VehicleQueryParameters").Element(nsCore + "VehicleIdentification").Element(nsCore + "IdentificationID")))
                        fields.Add("VehicleIdentification", doc.Root.Element("Body").Element(nsBody + "VehicleInvolvementQueryRequest").Element(nsExt + "VehicleQueryParameters").Element(nsCore + "VehicleIdentification").Element(nsCore + "IdentificationID").Value);
                }
                catch { fields.Add("VehicleIdentification", ""); }

                //       <EXT:ConveyanceRegistration>
                //           <CORE:RegistrationIdentification>                                                      PLATENO
                //               <CORE:IdentificationID>Text</CORE:IdentificationID>
                //           </CORE:RegistrationIdentification>
                try
                {
                    // The plate identifier is nested three levels below VehicleQueryParameters. A
                    // missing ConveyanceRegistration makes this key and every registration key
                    // below present with an empty value.
                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsBody + "VehicleInvolvementQueryRequest").Element(nsExt + "VehicleQueryParameters").Element(nsExt + "ConveyanceRegistration").Element(nsCore + "RegistrationIdentification").Element(nsCore + "IdentificationID")))
                        fields.Add("RegistrationIdentification", doc.Root.Element("Body").Element(nsBody + "VehicleInvolvementQueryRequest").Element(nsExt + "VehicleQueryParameters").Element(nsExt + "ConveyanceRegistration").Element(nsCore + "RegistrationIdentification").Element(nsCore + "IdentificationID").Value);
                }
                catch { fields.Add("RegistrationIdentification", ""); }

                //           <CORE:LocationCountyName>Text</CORE:LocationCountyName>                                COUNTY
                try
                {
                    // This LocationCountyName is the registration county inside
                    // ConveyanceRegistration, not an address county.
                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsBody + "VehicleInvolvementQueryRequest").Element(nsExt + "VehicleQueryParameters").Element(nsExt + "ConveyanceRegistration").Element(nsCore + "LocationCountyName")))
                        fields.Add("LocationCountyName", doc.Root.Element("Body").Element(nsBody + "VehicleInvolvementQueryRequest").Element(nsExt + "VehicleQueryParameters").Element(nsExt + "ConveyanceRegistration").Element(nsCore + "LocationCountyName").Value);
                }
                catch { fields.Add("LocationCountyName", ""); }

                //           <CORE:RegistrationEffectiveDate>                                                       REGISTRATIONDATE
                //               <CORE:Date>YYYY-MM-DD</CORE:Date>
                //           </CORE:RegistrationEffectiveDate>
                try
                {
                    // The effective and expiration dates are both read from a Date child and kept
                    // as text, whereas GetFieldsFromVehicleInfo cuts the expiration date to its
                    // first four characters.
                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsBody + "VehicleInvolvementQueryRequest").Element(nsExt + "VehicleQueryParameters").Element(nsExt + "ConveyanceRegistration").Element(nsCore + "RegistrationEffectiveDate").Element(nsCore + "Date")))
                        fields.Add("RegistrationEffectiveDate", doc.Root.Element("Body").Element(nsBody + "VehicleInvolvementQueryRequest").Element(nsExt + "VehicleQueryParameters").Element(nsExt + "ConveyanceRegistration").Element(nsCore + "RegistrationEffectiveDate").Element(nsCore + "Date").Value);
                }
                catch { fields.Add("RegistrationEffectiveDate", ""); }

                //           <CORE:RegistrationExpirationDate>                                                      REGISTRATIONYEAR
                //               <CORE:Date>YYYY-MM-DD</CORE:Date>
                //           </CORE:RegistrationExpirationDate>
                try
                {
                    // A missing RegistrationExpirationDate wrapper gives an empty key; a wrapper
                    // without Date gives no key.
                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsBody + "VehicleInvolvementQueryRequest").Element(nsExt + "VehicleQueryParameters").Element(nsExt + "ConveyanceRegistration").Element(nsCore + "RegistrationExpirationDate").Element(nsCore + "Date")))
                        fields.Add("RegistrationExpirationDate", doc.Root.Element("Body").Element(nsBody + "VehicleInvolvementQueryRequest").Element(nsExt + "VehicleQueryParameters").Element(nsExt + "ConveyanceRegistration").Element(nsCore + "RegistrationExpirationDate").Element(nsCore + "Date").Value);
                }
                catch { fields.Add("RegistrationExpirationDate", ""); }

                //           <CORE:RegistrationJurisdictionNCICLISCode>2AlphaChar</CORE:RegistrationJurisdictionNCICLISCode>  REGISTRATIONSTATE
                try
                {
                    // The jurisdiction code is read from the core namespace inside the
                    // extension-namespaced ConveyanceRegistration.
                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsBody + "VehicleInvolvementQueryRequest").Element(nsExt + "VehicleQueryParameters").Element(nsExt + "ConveyanceRegistration").Element(nsCore + "RegistrationJurisdictionNCICLISCode")))
                        fields.Add("RegistrationJurisdictionNCICLISCode", doc.Root.Element("Body").Element(nsBody + "VehicleInvolvementQueryRequest").Element(nsExt + "VehicleQueryParameters").Element(nsExt + "ConveyanceRegistration").Element(nsCore + "RegistrationJurisdictionNCICLISCode").Value);
                }
                catch { fields.Add("RegistrationJurisdictionNCICLISCode", ""); }

                //           <CORE:ConveyanceRegistrationPlateCategoryText>Text</CORE:ConveyanceRegistrationPlateCategoryText>  PLATETYPE
                try
                {
                    // Plate category text is copied without mapping to any code list.
                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsBody + "VehicleInvolvementQueryRequest").Element(nsExt + "VehicleQueryParameters").Element(nsExt + "ConveyanceRegistration").Element(nsCore + "ConveyanceRegistrationPlateCategoryText")))
                        fields.Add("ConveyanceRegistrationPlateCategoryText", doc.Root.Element("Body").Element(nsBody + "VehicleInvolvementQueryRequest").Element(nsExt + "VehicleQueryParameters").Element(nsExt + "ConveyanceRegistration").Element(nsCore + "ConveyanceRegistrationPlateCategoryText").Value);
                }
                catch { fields.Add("ConveyanceRegistrationPlateCategoryText", ""); }


                //           <CORE:ConveyanceRegistrationTownCode>Text</CORE:ConveyanceRegistrationTownCode>           TOWNCODE
                try
                {
                    // The town code is the last registration field; its failure affects only its
                    // own key.
                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsBody + "VehicleInvolvementQueryRequest").Element(nsExt + "VehicleQueryParameters").Element(nsExt + "ConveyanceRegistration").Element(nsCore + "ConveyanceRegistrationTownCode")))
                        fields.Add("ConveyanceRegistrationTownCode", doc.Root.Element("Body").Element(nsBody + "VehicleInvolvementQueryRequest").Element(nsExt + "VehicleQueryParameters").Element(nsExt + "ConveyanceRegistration").Element(nsCore + "ConveyanceRegistrationTownCode").Value);
                }
                catch { fields.Add("ConveyanceRegistrationTownCode", ""); }

            }
            catch (Exception ex)
            {
                // Reached for parse failures only.
                _traceLogSource.TraceEvent(System.Diagnostics.TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "XMLHelper", "MethodName", "GetFieldsFromVehicleQuery", "Exception", ex.Message);
            }
            finally
            {
                if (doc != null)
                    doc = null;
            }
            return fields;
        }

        /// <summary>
        /// Reads the three search parameters of a call-for-service query: call identifier, reason
        /// text and dispatched date-time.
        /// </summary>
        public Dictionary<string, string> GetFieldsFromCallForServiceQuery(string cadPacket) {
            Dictionary<string, string> fields = new Dictionary<string, string>();
            XDocument doc = null;
            try
            {
                // A parse failure returns an empty dictionary after logging.
                doc = XDocument.Parse(cadPacket);
                // No root namespace is used here. Both the request wrapper and its parameters
                // element are in the extension namespace, the dispatched-date wrapper is in the
                // JXDM namespace, and the leaves are in core.
                XNamespace nsExt = @"http://ralbevik.gov/dps/CADInformationExchange/CallForServiceQueryRequest/Extension/1.0";
                XNamespace nsJXDM = @"http://niem.gov/niem/domains/jxdm/4.1";
                XNamespace nsCore = @"http://niem.gov/niem/niem-core/2.0";

                //<CORE:ActivityIdentification>                                                               Call Number
                //    <CORE:IdentificationID>Text</CORE:IdentificationID>
                //</CORE:ActivityIdentification>
                try
                {
                    // The call number is stored under the generic key IdentificationID, the name
                    // of the leaf, not of its ActivityIdentification parent.
                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsExt + "CallForServiceQueryRequest").Element(nsExt + "CallForServiceQueryParameters").Element(nsCore + "ActivityIdentification").Element(nsCore + "IdentificationID")))
                        fields.Add("IdentificationID", doc.Root.Element("Body").Element(nsExt + "CallForServiceQueryRequest").Element(nsExt + "CallForServiceQueryParameters").Element(nsCore + "ActivityIdentification").Element(nsCore + "IdentificationID").Value);
                }
                catch { fields.Add("IdentificationID", ""); }

                //        <CORE:ActivityReasonText>Text</CORE:ActivityReasonText>                                                 
                try
                {
                    // The reason text sits directly under the parameters element, so it does not
                    // depend on ActivityIdentification being present.
                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsExt + "CallForServiceQueryRequest").Element(nsExt + "CallForServiceQueryParameters").Element(nsCore + "ActivityReasonText")))
                        fields.Add("ActivityReasonText", doc.Root.Element("Body").Element(nsExt + "CallForServiceQueryRequest").Element(nsExt + "CallForServiceQueryParameters").Element(nsCore + "ActivityReasonText").Value);
                }
                catch { fields.Add("ActivityReasonText", ""); }

                //        <JXDM:ServiceCallDispatchedData>
                //            <CORE:DateTime>DateTime</CORE:DateTime>
                //       </JXDM:ServiceCallDispatchedDate>
                try
                {
                    // Keyed as DateTime and kept as raw text. Unlike GetFieldsFromGeneralCallInfo,
                    // this reader does not split it into date and time parts.
                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsExt + "CallForServiceQueryRequest").Element(nsExt + "CallForServiceQueryParameters").Element(nsJXDM + "ServiceCallDispatchedDate").Element(nsCore + "DateTime")))
                        fields.Add("DateTime", doc.Root.Element("Body").Element(nsExt + "CallForServiceQueryRequest").Element(nsExt + "CallForServiceQueryParameters").Element(nsJXDM + "ServiceCallDispatchedDate").Element(nsCore + "DateTime").Value);
                }
                catch { fields.Add("DateTime", ""); }
            }
            catch (Exception ex)
            {
                // Only parse errors reach this log.
                _traceLogSource.TraceEvent(System.Diagnostics.TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "XMLHelper", "MethodName", "GetFieldsFromCallForServiceQuery", "Exception", ex.Message);
            }
            finally
            {
                if (doc != null)
                    doc = null;
            }
            return fields;
        }
        
        /// <summary>
        /// Reads a unit status update: the primary responder's name parts, the unit identifier, the
        /// status text and time, and then any number of name/value status flags.
        /// </summary>
        public Dictionary<string, string> GetFieldsFromUnitStatusUpdate(string cadPacket) {
            Dictionary<string, string> fields = new Dictionary<string, string>();
            XDocument doc = null;
            try {
                // A malformed packet leaves the dictionary empty after logging.
                doc = XDocument.Parse(cadPacket);
                // The wrapper uses the root namespace. Unit, PrimaryResponder, UnitIdentification,
                // UnitStatus, StatusFlag and the responder name parts use the extension namespace.
                // The identification and status leaves use core.
                XNamespace nsBody = @"http://ralbevik.gov/dps/CADInformationExchange/UnitStatusUpdate/Root/1.0";
                XNamespace nsExt = @"http://ralbevik.gov/dps/CADInformationExchange/UnitStatusUpdate/Extension/1.0";
                XNamespace nsEMI = @"http://niem.gov/niem/domains/emergencyManagement/2.1";
                XNamespace nsJXDM = @"http://niem.gov/niem/domains/jxdm/4.1";
                XNamespace nsCore = @"http://niem.gov/niem/niem-core/2.0";

                //<XSD:Surname>Text</XSD:Surname>
                try
                {
                    // The responder name parts use the extension namespace, unlike the person
                    // queries, which use core. A packet with core-namespaced names here gives no
                    // keys for them.
                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsBody + "UnitStatusUpdate").Element(nsExt + "Unit").Element(nsExt + "PrimaryResponder").Element(nsExt + "Surname")))
                        fields.Add("Surname", doc.Root.Element("Body").Element(nsBody + "UnitStatusUpdate").Element(nsExt + "Unit").Element(nsExt + "PrimaryResponder").Element(nsExt + "Surname").Value);
                }
                catch { fields.Add("Surname", ""); }

                //<XSD:Given1>Text</XSD:Given1>  
                try
                {
                    // Given1 and Given2 are two given-name slots under PrimaryResponder, read
                    // independently.
                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsBody + "UnitStatusUpdate").Element(nsExt + "Unit").Element(nsExt + "PrimaryResponder").Element(nsExt + "Given1")))
                        fields.Add("Given1", doc.Root.Element("Body").Element(nsBody + "UnitStatusUpdate").Element(nsExt + "Unit").Element(nsExt + "PrimaryResponder").Element(nsExt + "Given1").Value);
                }
                catch { fields.Add("Given1", ""); }

                //<XSD:Given2>Text</XSD:Given2>
                try
                {
                    // A missing PrimaryResponder makes all three name keys present but empty.
                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsBody + "UnitStatusUpdate").Element(nsExt + "Unit").Element(nsExt + "PrimaryResponder").Element(nsExt + "Given2")))
                        fields.Add("Given2", doc.Root.Element("Body").Element(nsBody + "UnitStatusUpdate").Element(nsExt + "Unit").Element(nsExt + "PrimaryResponder").Element(nsExt + "Given2").Value);
                }
                catch { fields.Add("Given2", ""); }

                //<EXT:UnitIdentification>
                //    <CORE:IdentificationID>XSD:Text</CORE:IdentificationID>
                //</EXT:UnitIdentification>
                try
                {
                    // The unit identifier goes under the key IdentificationID, the same key the
                    // call-for-service query uses for the call number. The two dictionaries are
                    // separate, so the keys do not collide.
                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsBody + "UnitStatusUpdate").Element(nsExt + "Unit").Element(nsExt + "UnitIdentification").Element(nsCore + "IdentificationID")))
                        fields.Add("IdentificationID", doc.Root.Element("Body").Element(nsBody + "UnitStatusUpdate").Element(nsExt + "Unit").Element(nsExt + "UnitIdentification").Element(nsCore + "IdentificationID").Value);
                }
                catch { fields.Add("IdentificationID", ""); }

                //<EXT:UnitStatus>
                //    <CORE:StatusText>Text</CORE:StatusText>
                //    <CORE:StatusDate>
                //        <CORE:DateTime>DateTime</CORE:DateTime> 
                //    </CORE:StatusDate>
                //</EXT:UnitStatus>
                try
                {
                    // StatusText and the status DateTime both sit under UnitStatus; the date-time
                    // is one level deeper, inside StatusDate.
                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsBody + "UnitStatusUpdate").Element(nsExt + "Unit").Element(nsExt + "UnitStatus").Element(nsCore + "StatusText")))
                        fields.Add("StatusText", doc.Root.Element("Body").Element(nsBody + "UnitStatusUpdate").Element(nsExt + "Unit").Element(nsExt + "UnitStatus").Element(nsCore + "StatusText").Value);
                }
                catch { fields.Add("StatusText", ""); }

                try
                {
                    // Raw DateTime text stored under the key DateTime; no parsing is done.
                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsBody + "UnitStatusUpdate").Element(nsExt + "Unit").Element(nsExt + "UnitStatus").Element(nsCore + "StatusDate").Element(nsCore + "DateTime")))
                        fields.Add("DateTime", doc.Root.Element("Body").Element(nsBody + "UnitStatusUpdate").Element(nsExt + "Unit").Element(nsExt + "UnitStatus").Element(nsCore + "StatusDate").Element(nsCore + "DateTime").Value);
                }
                catch { fields.Add("DateTime", ""); }

                //<EXT:StatusFlag name="KEY">Text</EXT:StatusFlag>
                IEnumerable<XElement> flags = doc.Root.Element("Body").Element(nsBody + "UnitStatusUpdate").Element(nsExt + "Unit").Elements(nsExt + "StatusFlag");
                // flags comes from a chain that has no inner try. If Body, UnitStatusUpdate or
                // Unit is missing, that chain throws before this test, the outer catch logs it,
                // and the fields read above are still returned. Elements returns an empty
                // sequence, not null, when there are no StatusFlag children.
                if (flags != null)
                {
                    // Each StatusFlag becomes one extra entry whose key is its name attribute and
                    // whose value is its value attribute; a flag named KEY with value ON adds KEY
                    // mapped to ON.
                    foreach (XElement flag in flags)
                    {
                        // A flag without a name or value attribute throws NullReferenceException.
                        // A name equal to an existing key, such as Surname, throws
                        // ArgumentException. Either case ends the loop and is logged by the outer
                        // catch, and the dictionary is returned with the flags added so far.
                        fields.Add(flag.Attribute("name").Value, flag.Attribute("value").Value);
                    }
                }
            
            }
            catch (Exception ex)
            {
                // Logs parse failures, a missing Unit path, and flag problems raised in the loop.
                _traceLogSource.TraceEvent(System.Diagnostics.TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "XMLHelper", "MethodName", "GetFieldsFromUnitStatusUpdate", "Exception", ex.Message);
            }
            finally
            {
                if (doc != null)
                    doc = null;
            }
            return fields;
        }

        /// <summary>
        /// Takes a document the caller has already parsed, so parsing and its errors belong to the
        /// caller. Every lookup sits in its own try, so even a null doc returns a dictionary of
        /// empty values rather than throwing.
        /// </summary>
        public Dictionary<string, string> GetFieldsFromChatMessage(XDocument doc)
        {
            Dictionary<string, string> fields = new Dictionary<string, string>();
            try
            {
                // Message and its Sender, Receiver, MessageBody and MessageSubjectText children
                // use the root and extension namespaces; the identifier leaves use core.
                XNamespace nsRoot = @"http://ralbevik.gov/dps/CADInformationExchange/Message/Root/1.0";
                XNamespace nsExt = @"http://ralbevik.gov/dps/CADInformationExchange/Message/Extension/1.0";
                XNamespace nsCore = @"http://niem.gov/niem/niem-core/2.0";

                //..../Body/Message[@xmlns="http://ralbevik.gov/dps/CADInformationExchange/Message/Root/1.0"]/Sender[@xmlns="http://ralbevik.gov/dps/CADInformationExchange/Message/Extension/1.0"]/UnitIdentification[@xmlns="http://ralbevik.gov/dps/CADInformationExchange/Message/Extension/1.0"]/IdentificationID[@xmlns="http://niem.gov/niem/niem-core/2.0"]
                try
                {
                    // SenderID is the unit identifier under Sender/UnitIdentification; a missing
                    // leaf leaves the key out, and a missing ancestor gives it an empty value.
                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsRoot + "Message").Element(nsExt + "Sender").Element(nsExt + "UnitIdentification").Element(nsCore + "IdentificationID")))
                    {
                        string senderId=doc.Root.Element("Body").Element(nsRoot + "Message").Element(nsExt + "Sender").Element(nsExt + "UnitIdentification").Element(nsCore + "IdentificationID").Value;
                        // Stored under SenderID rather than the element name, so callers look up
                        // SenderID and ReceiverID as a pair.
                        fields.Add("SenderID", senderId);
                    }
                }
                catch { fields.Add("SenderID", ""); }


                //Either MessageGroupIdentification or  PersonIdentification ....
                //../Body/Message[@xmlns="http://ralbevik.gov/dps/CADInformationExchange/Message/Root/1.0"]/Receiver[@xmlns="http://ralbevik.gov/dps/CADInformationExchange/Message/Extension/1.0"]/MessageGroupIdentification[@xmlns="http://ralbevik.gov/dps/CADInformationExchange/Message/Extension/1.0"]/IdentificationID[@xmlns="http://niem.gov/niem/niem-core/2.0"]                
                string receiverId = string.Empty;
                // The receiver catches are empty because ReceiverID is added exactly once,
                // unconditionally, after both attempts.
                try
                {
                    // The group identifier is tried first.
                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsRoot + "Message").Element(nsExt + "Receiver").Element(nsExt + "MessageGroupIdentification").Element(nsCore + "IdentificationID")))
                    {
                        receiverId = doc.Root.Element("Body").Element(nsRoot + "Message").Element(nsExt + "Receiver").Element(nsExt + "MessageGroupIdentification").Element(nsCore + "IdentificationID").Value;
                    }
                }
                catch { }

                // Falls back to the person identifier only when no group value was found. A group
                // IdentificationID that exists but has empty text also counts as not found, so a
                // person ID takes its place. When both have text, the group ID wins.
                if (receiverId == string.Empty)
                {
                    try
                    {
                        // PersonIdentification sits beside MessageGroupIdentification under
                        // Receiver, with the same core IdentificationID leaf.
                        if (!NodeIsNull(doc.Root.Element("Body").Element(nsRoot + "Message").Element(nsExt + "Receiver").Element(nsExt + "PersonIdentification").Element(nsCore + "IdentificationID")))
                        {
                            receiverId = doc.Root.Element("Body").Element(nsRoot + "Message").Element(nsExt + "Receiver").Element(nsExt + "PersonIdentification").Element(nsCore + "IdentificationID").Value;
                        }
                    }
                    catch { }
                }
                // ReceiverID is in every result, even when both receiver paths are absent.
                // SenderID, MessageBody and MessageSubjectText are left out when only their last
                // element is missing.
                fields.Add("ReceiverID", receiverId);

                //../Body/Message[@xmlns="http://ralbevik.gov/dps/CADInformationExchange/Message/Root/1.0"]/MessageBody[@xmlns="http://ralbevik.gov/dps/CADInformationExchange/Message/Extension/1.0"]
                try
                {
                    // MessageBody is a direct child of Message, so a missing Sender or Receiver
                    // does not affect it.
                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsRoot + "Message").Element(nsExt + "MessageBody")))
                    {
                        // Value joins all text under MessageBody, so if it has child elements
                        // their texts are concatenated without separators.
                        string messageBody = doc.Root.Element("Body").Element(nsRoot + "Message").Element(nsExt + "MessageBody").Value;
                        fields.Add("MessageBody", messageBody);
                    }
                }
                catch { fields.Add("MessageBody", ""); }

                //../Body/Message[@xmlns="http://ralbevik.gov/dps/CADInformationExchange/Message/Root/1.0"]/MessageSubject[@xmlns="http://ralbevik.gov/dps/CADInformationExchange/Message/Extension/1.0"]
                try
                {
                    // The subject is read from MessageSubjectText and stored under that same name.
                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsRoot + "Message").Element(nsExt + "MessageSubjectText")))
                    {
                        string messageSubjectText = doc.Root.Element("Body").Element(nsRoot + "Message").Element(nsExt + "MessageSubjectText").Value;
                        fields.Add("MessageSubjectText", messageSubjectText);
                    }
                }
                catch { fields.Add("MessageSubjectText", ""); }
            }
            catch (Exception ex)
            {
                // Every lookup above has its own catch, so missing or malformed fields are not
                // logged; they appear only as empty or absent keys.
                _traceLogSource.TraceEvent(System.Diagnostics.TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "XMLHelper", "MethodName", "GetFieldsFromChatMessage", "Exception", ex.Message);
            }
            return fields;
        }
        #endregion

        #region Get Closed CFS Fields

        /// <summary>
        /// Reads the top-level details of a closed call from CallForServiceDetails and stores them
        /// under the output keys CallDate, CallTime, Source, ReasonText, ReasonCode and Priority.
        /// </summary>
        public Dictionary<string, string> GetFieldsFromGeneralCallInfo(XDocument doc)
        {
            Dictionary<string, string> fields = new Dictionary<string, string>();
            try
            {
                // The same six namespace URIs are declared in every closed call reader below.
                // Paths use the root namespace for ClosedCallForService, the extension namespace
                // for CallForServiceDetails, and JXDM or core for the leaves.
                XNamespace nsExt = @"http://ralbevik.gov/dps/CADInformationExchange/ClosedCallForService/Extension/1.0";
                XNamespace nsRoot = @"http://ralbevik.gov/dps/CADInformationExchange/ClosedCallForService/Root/1.0";
                XNamespace nsEMI = @"http://niem.gov/niem/domains/emergencyManagement/2.1";
                XNamespace nsJXDM = @"http://niem.gov/niem/domains/jxdm/4.1";
                XNamespace nsScreening = @"http://niem.gov/niem/domains/screening/2.1";
                XNamespace nsCore = @"http://niem.gov/niem/niem-core/2.0";

                // CallDate and CallTime both come from the dispatched DateTime, which is read
                // twice, each time in its own try, so a short string can fail one and not the
                // other.
                try
                {
                    //<XSD:DateTime>CallDate CallTime</XSD:DateTime>
                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Element(nsExt + "CallForServiceDetails").Element(nsJXDM + "ServiceCallDispatchedDate").Element(nsCore + "DateTime")))
                    {
                        // The full text is taken here; the reformatting below depends on fixed
                        // character positions.
                        string dateTime = doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Element(nsExt + "CallForServiceDetails").Element(nsJXDM + "ServiceCallDispatchedDate").Element(nsCore + "DateTime").Value;
                        string date = string.Empty;
                        // Rearranges fixed positions of a YYYY-MM-DDThh:mm:ss value into
                        // MM/DD/YYYY: Substring(5,2) is the month, Substring(8,2) the day and
                        // Substring(0,4) the year. No parsing is done, so a value in another
                        // layout produces characters from the wrong positions, and one shorter
                        // than ten characters throws and gives an empty CallDate.
                        date = dateTime.Substring(5, 2) + "/" + dateTime.Substring(8, 2) + "/" + dateTime.Substring(0, 4);
                        fields.Add("CallDate", date);
                    }
                }
                catch (Exception) { fields.Add("CallDate", ""); }

                // Reads the same DateTime again for the time portion.
                try
                {
                    //<XSD:DateTime>CallDate CallTime</XSD:DateTime>
                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Element(nsExt + "CallForServiceDetails").Element(nsJXDM + "ServiceCallDispatchedDate").Element(nsCore + "DateTime")))
                    {
                        string dateTime = doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Element(nsExt + "CallForServiceDetails").Element(nsJXDM + "ServiceCallDispatchedDate").Element(nsCore + "DateTime").Value;
                        string time = string.Empty;
                        // Takes characters 11-12, 14-15 and 17-18 as hour, minute and second,
                        // giving hh:mm:ss; a time of 09:02:03 starting at position 11 gives
                        // 09:02:03. Fractional seconds or a zone suffix are dropped. A date-only
                        // value of ten characters throws and gives an empty CallTime, while
                        // CallDate still succeeds.
                        time = dateTime.Substring(11, 2) + ":" + dateTime.Substring(14, 2) + ":" + dateTime.Substring(17, 2);
                        fields.Add("CallTime", time);
                    }
                }
                catch { fields.Add("CallTime", ""); }

                try
                {
                    //<EXT:ServiceCallMechanismText>Text</EXT:ServiceCallMechanismText>
                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Element(nsExt + "CallForServiceDetails").Element(nsJXDM + "ServiceCallMechanismText")))
                    {
                        // Source is read from the JXDM namespace, although its parent
                        // CallForServiceDetails is in the extension namespace.
                        fields.Add("Source", doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Element(nsExt + "CallForServiceDetails").Element(nsJXDM + "ServiceCallMechanismText").Value);
                    }
                }
                catch { fields.Add("Source", ""); }

                try
                {
                    //<CORE:ActivityDescriptionText>Text</CORE:ActivityDescriptionText>
                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Element(nsExt + "CallForServiceDetails").Element(nsCore + "ActivityDescriptionText")))
                    {
                        // Keys cross over from the element names: ActivityDescriptionText becomes
                        // ReasonText, and below, ActivityReasonText becomes ReasonCode.
                        fields.Add("ReasonText", doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Element(nsExt + "CallForServiceDetails").Element(nsCore + "ActivityDescriptionText").Value);
                    }
                }
                catch { fields.Add("ReasonText", ""); }

                try
                {
                    //<CORE:ActivityReasonText>Text</CORE:ActivityReasonText>
                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Element(nsExt + "CallForServiceDetails").Element(nsCore + "ActivityReasonText")))
                    {
                        // A missing ActivityReasonText leaves ReasonCode out; a missing
                        // CallForServiceDetails adds it empty.
                        fields.Add("ReasonCode", doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Element(nsExt + "CallForServiceDetails").Element(nsCore + "ActivityReasonText").Value);
                    }
                }
                catch { fields.Add("ReasonCode", ""); }

                try
                {
                    //<EXT:CallForServicePriorityText>XSD:integer</EXT:CallForServicePriorityText>
                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Element(nsExt + "CallForServiceDetails").Element(nsExt + "CallForServicePriorityText")))
                    {
                        // Priority is stored as text; a caller that needs a number must parse it
                        // and allow for an empty value.
                        fields.Add("Priority", doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Element(nsExt + "CallForServiceDetails").Element(nsExt + "CallForServicePriorityText").Value);
                    }
                }
                catch { fields.Add("Priority", ""); }
            }
            catch (Exception ex)
            {
                // Every field has its own catch, so this log is effectively reserved for failures
                // outside them.
                _traceLogSource.TraceEvent(System.Diagnostics.TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "XMLHelper", "MethodName", "GetFieldsFromGeneralCallInfo", "Exception", ex.Message);
            }
            return fields;
        }

        /// <summary>
        /// Reads the incident location of a closed call. The address parts are stored under the
        /// short keys StreetApt, StreetNum, StreetPreDir, StreetName, StreetSuf and StreetPostDir,
        /// the same keys the person readers below use for addresses.
        /// </summary>
        public Dictionary<string, string> GetFieldsFromLocationInfo(XDocument doc) {
            Dictionary<string, string> fields = new Dictionary<string, string>();
            try
            {
                // Same namespace set as the other closed call readers.
                XNamespace nsExt = @"http://ralbevik.gov/dps/CADInformationExchange/ClosedCallForService/Extension/1.0";
                XNamespace nsRoot = @"http://ralbevik.gov/dps/CADInformationExchange/ClosedCallForService/Root/1.0";
                XNamespace nsEMI = @"http://niem.gov/niem/domains/emergencyManagement/2.1";
                XNamespace nsJXDM = @"http://niem.gov/niem/domains/jxdm/4.1";
                XNamespace nsScreening = @"http://niem.gov/niem/domains/screening/2.1";
                XNamespace nsCore = @"http://niem.gov/niem/niem-core/2.0";

                //Body/ClosedCallForService[name() = "Root:ClosedCallForService"]/CallForServiceDetails[name() = "Ext:CallForServiceDetails"]/IncidentLocation[name() = "Ext:IncidentLocation"]/LocationAddress[name() = "Ext:LocationAddress"]/StructuredAddress[name() = "Core:StructuredAddress"]/AddressSecondaryUnitText[name() = "Core:AddressSecondaryUnitText"]
                try
                {
                    // IncidentLocation and LocationAddress are in the extension namespace;
                    // StructuredAddress and its parts are in core.
                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Element(nsExt + "CallForServiceDetails").Element(nsExt + "IncidentLocation").Element(nsExt + "LocationAddress").Element(nsCore + "StructuredAddress").Element(nsCore + "AddressSecondaryUnitText")))
                    {
                        // AddressSecondaryUnitText becomes StreetApt.
                        fields.Add("StreetApt", doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Element(nsExt + "CallForServiceDetails").Element(nsExt + "IncidentLocation").Element(nsExt + "LocationAddress").Element(nsCore + "StructuredAddress").Element(nsCore + "AddressSecondaryUnitText").Value);
                    }
                }
                catch { fields.Add("StreetApt", ""); }

                //Body/ClosedCallForService[name() = "Root:ClosedCallForService"]/CallForServiceDetails[name() = "Ext:CallForServiceDetails"]/IncidentLocation[name() = "Ext:IncidentLocation"]/LocationAddress[name() = "Ext:LocationAddress"]/StructuredAddress[name() = "Core:StructuredAddress"]/LocationStreet[name() = "Core:LocationStreet"]/StreetNumberText[name() = "Core:StreetNumberText"]
                try
                {
                    // A missing leaf means no key. A missing IncidentLocation, LocationAddress or
                    // StructuredAddress means every address key is added with an empty value.
                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Element(nsExt + "CallForServiceDetails").Element(nsExt + "IncidentLocation").Element(nsExt + "LocationAddress").Element(nsCore + "StructuredAddress").Element(nsCore + "LocationStreet").Element(nsCore + "StreetNumberText")))
                    {
                        fields.Add("StreetNum", doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Element(nsExt + "CallForServiceDetails").Element(nsExt + "IncidentLocation").Element(nsExt + "LocationAddress").Element(nsCore + "StructuredAddress").Element(nsCore + "LocationStreet").Element(nsCore + "StreetNumberText").Value);
                    }
                }
                catch { fields.Add("StreetNum", ""); }

                //Body/ClosedCallForService[name() = "Root:ClosedCallForService"]/CallForServiceDetails[name() = "Ext:CallForServiceDetails"]/IncidentLocation[name() = "Ext:IncidentLocation"]/LocationAddress[name() = "Ext:LocationAddress"]/StructuredAddress[name() = "Core:StructuredAddress"]/LocationStreet[name() = "Core:LocationStreet"]/StreetPredirectionalText[name() = "Core:StreetPredirectionalText"]
                try
                {
                    // The predirectional text becomes StreetPreDir.
                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Element(nsExt + "CallForServiceDetails").Element(nsExt + "IncidentLocation").Element(nsExt + "LocationAddress").Element(nsCore + "StructuredAddress").Element(nsCore + "LocationStreet").Element(nsCore + "StreetPredirectionalText")))
                    {
                        fields.Add("StreetPreDir", doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Element(nsExt + "CallForServiceDetails").Element(nsExt + "IncidentLocation").Element(nsExt + "LocationAddress").Element(nsCore + "StructuredAddress").Element(nsCore + "LocationStreet").Element(nsCore + "StreetPredirectionalText").Value);
                    }
                }
                catch { fields.Add("StreetPreDir", ""); }

                //Body/ClosedCallForService[name() = "Root:ClosedCallForService"]/CallForServiceDetails[name() = "Ext:CallForServiceDetails"]/IncidentLocation[name() = "Ext:IncidentLocation"]/LocationAddress[name() = "Ext:LocationAddress"]/StructuredAddress[name() = "Core:StructuredAddress"]/LocationStreet[name() = "Core:LocationStreet"]/StreetName[name() = "Core:StreetName"]
                try
                {
                    // The street name keeps the key StreetName.
                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Element(nsExt + "CallForServiceDetails").Element(nsExt + "IncidentLocation").Element(nsExt + "LocationAddress").Element(nsCore + "StructuredAddress").Element(nsCore + "LocationStreet").Element(nsCore + "StreetName")))
                    {
                        fields.Add("StreetName", doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Element(nsExt + "CallForServiceDetails").Element(nsExt + "IncidentLocation").Element(nsExt + "LocationAddress").Element(nsCore + "StructuredAddress").Element(nsCore + "LocationStreet").Element(nsCore + "StreetName").Value);
                    }
                }
                catch { fields.Add("StreetName", ""); }

                //Body/ClosedCallForService[name() = "Root:ClosedCallForService"]/CallForServiceDetails[name() = "Ext:CallForServiceDetails"]/IncidentLocation[name() = "Ext:IncidentLocation"]/LocationAddress[name() = "Ext:LocationAddress"]/StructuredAddress[name() = "Core:StructuredAddress"]/LocationStreet[name() = "Core:LocationStreet"]/StreetCategoryText[name() = "Core:StreetCategoryText"]
                try
                {
                    // StreetCategoryText, the street type, is stored as StreetSuf.
                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Element(nsExt + "CallForServiceDetails").Element(nsExt + "IncidentLocation").Element(nsExt + "LocationAddress").Element(nsCore + "StructuredAddress").Element(nsCore + "LocationStreet").Element(nsCore + "StreetCategoryText")))
                    {
                        fields.Add("StreetSuf", doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Element(nsExt + "CallForServiceDetails").Element(nsExt + "IncidentLocation").Element(nsExt + "LocationAddress").Element(nsCore + "StructuredAddress").Element(nsCore + "LocationStreet").Element(nsCore + "StreetCategoryText").Value);
                    }
                }
                catch { fields.Add("StreetSuf", ""); }

                //Body/ClosedCallForService[name() = "Root:ClosedCallForService"]/CallForServiceDetails[name() = "Ext:CallForServiceDetails"]/IncidentLocation[name() = "Ext:IncidentLocation"]/LocationAddress[name() = "Ext:LocationAddress"]/StructuredAddress[name() = "Core:StructuredAddress"]/LocationStreet[name() = "Core:LocationStreet"]/StreetPostdirectionalText[name() = "Core:StreetPostdirectionalText"]
                try
                {
                    // The postdirectional text becomes StreetPostDir.
                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Element(nsExt + "CallForServiceDetails").Element(nsExt + "IncidentLocation").Element(nsExt + "LocationAddress").Element(nsCore + "StructuredAddress").Element(nsCore + "LocationStreet").Element(nsCore + "StreetPostdirectionalText")))
                    {
                        fields.Add("StreetPostDir", doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Element(nsExt + "CallForServiceDetails").Element(nsExt + "IncidentLocation").Element(nsExt + "LocationAddress").Element(nsCore + "StructuredAddress").Element(nsCore + "LocationStreet").Element(nsCore + "StreetPostdirectionalText").Value);
                    }
                }
                catch { fields.Add("StreetPostDir", ""); }

                //<Ext:LocationDescriptionText>Text</Ext:LocationDescriptionText>
                try
                {
                    // The description and the name sit directly under IncidentLocation in the core
                    // namespace, so both survive a missing LocationAddress.
                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Element(nsExt + "CallForServiceDetails").Element(nsExt + "IncidentLocation").Element(nsCore + "LocationDescriptionText")))
                    {
                        fields.Add("LocationDescription", doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Element(nsExt + "CallForServiceDetails").Element(nsExt + "IncidentLocation").Element(nsCore + "LocationDescriptionText").Value);
                    }
                }
                catch { fields.Add("LocationDescription", ""); }

                //<Core:LocationName>Text</Core:LocationName>
                try
                {
                    // LocationName is stored under its own element name.
                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Element(nsExt + "CallForServiceDetails").Element(nsExt + "IncidentLocation").Element(nsCore + "LocationName")))
                    {
                        fields.Add("LocationName", doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Element(nsExt + "CallForServiceDetails").Element(nsExt + "IncidentLocation").Element(nsCore + "LocationName").Value);
                    }
                }
                catch { fields.Add("LocationName", ""); }

                // Latitude and longitude are each built by joining up to three parts with dots:
                // degree, then minute, then second.
                string latitude = string.Empty;
                string longitude = string.Empty;
                try
                {
                    // Example: degree 12, minute 34 and second 56 give 12.34.56. A missing degree
                    // with minute 34 gives .34, and with all three parts missing the key holds an
                    // empty string. The result is a dotted string of the parts as given, not a
                    // decimal-degree number.
                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Element(nsExt + "CallForServiceDetails").Element(nsExt + "IncidentLocation").Element(nsExt + "LocationCoordinates").Element(nsExt + "Latitude").Element(nsCore + "AngularDegreeValue")))
                    {
                        // The degree has no leading dot, so a present degree always starts the
                        // string.
                        latitude = latitude + doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Element(nsExt + "CallForServiceDetails").Element(nsExt + "IncidentLocation").Element(nsExt + "LocationCoordinates").Element(nsExt + "Latitude").Element(nsCore + "AngularDegreeValue").Value;
                    }
                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Element(nsExt + "CallForServiceDetails").Element(nsExt + "IncidentLocation").Element(nsExt + "LocationCoordinates").Element(nsExt + "Latitude").Element(nsCore + "AngularMinuteValue")))
                    {
                        // Each later part adds its own leading dot only when that part exists.
                        latitude = latitude + "." + doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Element(nsExt + "CallForServiceDetails").Element(nsExt + "IncidentLocation").Element(nsExt + "LocationCoordinates").Element(nsExt + "Latitude").Element(nsCore + "AngularMinuteValue").Value;
                    }
                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Element(nsExt + "CallForServiceDetails").Element(nsExt + "IncidentLocation").Element(nsExt + "LocationCoordinates").Element(nsExt + "Latitude").Element(nsCore + "AngularSecondValue")))
                    {
                        latitude = latitude + "." + doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Element(nsExt + "CallForServiceDetails").Element(nsExt + "IncidentLocation").Element(nsExt + "LocationCoordinates").Element(nsExt + "Latitude").Element(nsCore + "AngularSecondValue").Value;
                    }
                    // Latitude is added before any longitude lookup, so a later failure in the
                    // longitude part still leaves the real latitude in place.
                    fields.Add("Latitude", latitude);

                    // If Longitude is missing, this chained lookup throws; the catch then finds
                    // Latitude already present and adds only an empty Longitude. If
                    // LocationCoordinates or Latitude was missing, the exception came earlier and
                    // both keys are added empty.
                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Element(nsExt + "CallForServiceDetails").Element(nsExt + "IncidentLocation").Element(nsExt + "LocationCoordinates").Element(nsExt + "Longitude").Element(nsCore + "AngularDegreeValue")))
                    {
                        longitude = longitude + doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Element(nsExt + "CallForServiceDetails").Element(nsExt + "IncidentLocation").Element(nsExt + "LocationCoordinates").Element(nsExt + "Longitude").Element(nsCore + "AngularDegreeValue").Value;
                    }
                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Element(nsExt + "CallForServiceDetails").Element(nsExt + "IncidentLocation").Element(nsExt + "LocationCoordinates").Element(nsExt + "Longitude").Element(nsCore + "AngularMinuteValue")))
                    {
                        longitude = longitude + "." + doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Element(nsExt + "CallForServiceDetails").Element(nsExt + "IncidentLocation").Element(nsExt + "LocationCoordinates").Element(nsExt + "Longitude").Element(nsCore + "AngularMinuteValue").Value;
                    }
                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Element(nsExt + "CallForServiceDetails").Element(nsExt + "IncidentLocation").Element(nsExt + "LocationCoordinates").Element(nsExt + "Longitude").Element(nsCore + "AngularSecondValue")))
                    {
                        longitude = longitude + "." + doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Element(nsExt + "CallForServiceDetails").Element(nsExt + "IncidentLocation").Element(nsExt + "LocationCoordinates").Element(nsExt + "Longitude").Element(nsCore + "AngularSecondValue").Value;
                    }
                    // Reaching this line means both coordinates were added from the packet, even
                    // if one or both are empty strings.
                    fields.Add("Longitude", longitude);
                }
                catch { if (!fields.ContainsKey("Latitude")) fields.Add("Latitude", ""); fields.Add("Longitude", ""); }
            }
            catch (Exception ex)
            {
                // Per-field catches handle the lookups, so this log does not report a missing
                // location field.
                _traceLogSource.TraceEvent(System.Diagnostics.TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "XMLHelper", "MethodName", "GetFieldsFromLocationInfo", "Exception", ex.Message);
            }
            return fields;
        }

        #region Vehicle Info

        /// <summary>
        /// Gets the number of Vehicle elements in the Closed CFS Packet
        /// </summary>
        /// <param name="doc"></param>
        /// <returns></returns>
        public int GetVehicleCountFromVehicleInfo(XDocument doc) {
            // Zero is also what a failure returns, so a caller cannot tell a packet with no
            // vehicles from one whose ClosedCallForService path is missing, except from the log.
            int count = 0;
            XNamespace nsExt = @"http://ralbevik.gov/dps/CADInformationExchange/ClosedCallForService/Extension/1.0";
            XNamespace nsRoot = @"http://ralbevik.gov/dps/CADInformationExchange/ClosedCallForService/Root/1.0";
            XNamespace nsEMI = @"http://niem.gov/niem/domains/emergencyManagement/2.1";
            XNamespace nsJXDM = @"http://niem.gov/niem/domains/jxdm/4.1";
            XNamespace nsScreening = @"http://niem.gov/niem/domains/screening/2.1";
            XNamespace nsCore = @"http://niem.gov/niem/niem-core/2.0";
            try
            {
                // Counts only direct InvolvedVehicle children of ClosedCallForService in the
                // extension namespace; vehicles nested elsewhere are not counted. Pair it with
                // GetFieldsFromVehicleInfo and call that for each index from 0 to count minus 1.
                count = doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "InvolvedVehicle").Count();
            }
            catch(Exception ex)
            {
                // Logged when Body or ClosedCallForService is missing or doc is null.
                _traceLogSource.TraceEvent(System.Diagnostics.TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "XMLHelper", "MethodName", "GetVehicleCountFromVehicleInfo", "Exception", ex.Message);
            }
            // Safe to use directly as a loop bound.
            return count;
        }


        /// <summary>
        /// index is zero-based into the InvolvedVehicle children, in document order. An index past
        /// the end makes ElementAt throw inside each field's try, so the result has all twelve keys
        /// present and empty rather than an error.
        /// </summary>
        public Dictionary<string, string> GetFieldsFromVehicleInfo(XDocument doc, int index)
        {
            // Unlike the query readers, every key is always added. No NodeIsNull test is used, so
            // a missing leaf throws on .Value and the catch stores an empty string.
            Dictionary<string, string> fields = new Dictionary<string, string>();
            try
            {
                XNamespace nsExt = @"http://ralbevik.gov/dps/CADInformationExchange/ClosedCallForService/Extension/1.0";
                XNamespace nsRoot = @"http://ralbevik.gov/dps/CADInformationExchange/ClosedCallForService/Root/1.0";
                XNamespace nsEMI = @"http://niem.gov/niem/domains/emergencyManagement/2.1";
                XNamespace nsJXDM = @"http://niem.gov/niem/domains/jxdm/4.1";
                XNamespace nsScreening = @"http://niem.gov/niem/domains/screening/2.1";
                XNamespace nsCore = @"http://niem.gov/niem/niem-core/2.0";

                //<ItemCategoryText>Style</ItemCategoryText>
                try
                {
                    // Each field re-walks the path from the root and re-enumerates the vehicle
                    // list up to index, so the cost grows with the index. The twelve lookups are
                    // independent of one another.
                    fields.Add("Style", doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "InvolvedVehicle").ElementAt(index).Element(nsCore + "ItemCategoryText").Value);
                }
                catch { fields.Add("Style", ""); }
                
                //<ConveyanceColorPrimaryText>Color1</ConveyanceColorPrimaryText>
                try
                {
                    // Color1 and Color2 take the primary and secondary colour texts.
                    fields.Add("Color1", doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "InvolvedVehicle").ElementAt(index).Element(nsCore + "ConveyanceColorPrimaryText").Value);
                }
                catch { fields.Add("Color1", ""); }

                //<ConveyanceColorSecondaryText>Color2</ConveyanceColorSecondaryText>
                try
                {
                    fields.Add("Color2", doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "InvolvedVehicle").ElementAt(index).Element(nsCore + "ConveyanceColorSecondaryText").Value);
                }
                catch { fields.Add("Color2", ""); }

                //<ItemMakeName>Make</ItemMakeName>
                try
                {
                    // Make and Model are the ItemMakeName and ItemModelName texts, unchanged.
                    fields.Add("Make", doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "InvolvedVehicle").ElementAt(index).Element(nsCore + "ItemMakeName").Value);
                }
                catch { fields.Add("Make", ""); }

                //<ItemModelName>Model</ItemModelName>
                try
                {
                    fields.Add("Model", doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "InvolvedVehicle").ElementAt(index).Element(nsCore + "ItemModelName").Value);
                }
                catch { fields.Add("Model", ""); }

                //<ItemModelYearDate>Year</ItemModelYearDate>
                try
                {
                    // Year is the ItemModelYearDate text, unchanged.
                    fields.Add("Year", doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "InvolvedVehicle").ElementAt(index).Element(nsCore + "ItemModelYearDate").Value);
                }
                catch { fields.Add("Year", ""); }

                //<ConveyanceRegistrationPlateIdentification>
                //    <IdentificationID>RegNumber</IdentificationID>
                //</ConveyanceRegistrationPlateIdentification>
                try
                {
                    // The plate number is read from ConveyanceRegistrationPlateIdentification
                    // directly on the vehicle, not from the ConveyanceRegistration element used
                    // below for the expiration date, plate type and state.
                    fields.Add("RegNumber", doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "InvolvedVehicle").ElementAt(index).Element(nsCore + "ConveyanceRegistrationPlateIdentification").Element(nsCore + "IdentificationID").Value);
                }
                catch { fields.Add("RegNumber", ""); }

                //<Core:VehicleIdentification>
                //  <Core:IdentificationID>VIN</Core:IdentificationID>
                //</Core:VehicleIdentification>
                try
                {
                    // The VIN is the core IdentificationID under VehicleIdentification.
                    fields.Add("VIN", doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "InvolvedVehicle").ElementAt(index).Element(nsCore + "VehicleIdentification").Element(nsCore + "IdentificationID").Value);
                }
                catch { fields.Add("VIN", ""); }

                //<ConveyanceRegistration>
                //  <RegistrationExpirationDate>
                //      <Date>RegExpDate</Date>
                //  </RegistrationExpirationDate>
                //</ConveyanceRegistration>
                try
                {
                    // The expiration date path runs through the extension-namespaced
                    // ConveyanceRegistration. A vehicle without it gets empty RegExpDate,
                    // PlateType and RegState.
                    string date = doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "InvolvedVehicle").ElementAt(index).Element(nsExt + "ConveyanceRegistration").Element(nsCore + "RegistrationExpirationDate").Element(nsCore + "Date").Value;
                    string year = string.Empty;
                    // Keeps only the first four characters, so a Date of YYYY-MM-DD becomes YYYY
                    // and only the year is stored under RegExpDate. A value shorter than four
                    // characters throws and gives an empty string.
                    year = date.Substring(0,4);
                    fields.Add("RegExpDate", year);
                }
                catch { fields.Add("RegExpDate", ""); }

                //<ConveyanceRegistration>
                //  <ConveyanceRegistrationPlateCategoryText>PlateType</ConveyanceRegistrationPlateCategoryText>
                //</ConveyanceRegistration>
                try
                {
                    // PlateType comes from the core-namespaced plate category text inside
                    // ConveyanceRegistration.
                    fields.Add("PlateType", doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "InvolvedVehicle").ElementAt(index).Element(nsExt + "ConveyanceRegistration").Element(nsCore + "ConveyanceRegistrationPlateCategoryText").Value);
                }
                catch { fields.Add("PlateType", ""); }

                //<Guid>VehGuid</Guid>
                try
                {
                    // Guid is read from the extension namespace as a direct child of the vehicle.
                    fields.Add("Guid", doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "InvolvedVehicle").ElementAt(index).Element(nsExt + "Guid").Value);
                }
                catch { fields.Add("Guid", ""); }

                //<Core:ConveyanceRegistration>
                //  <Ext:RegistrationJurisdictionNCICLISCode>RegState</Ext:RegistrationJurisdictionNCICLISCode>
                //</Core:ConveyanceRegistration>
                try
                {
                    // The state code is in the core namespace inside the extension-namespaced
                    // ConveyanceRegistration.
                    fields.Add("RegState", doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "InvolvedVehicle").ElementAt(index).Element(nsExt + "ConveyanceRegistration").Element(nsCore + "RegistrationJurisdictionNCICLISCode").Value);
                }
                catch { fields.Add("RegState", ""); }
            }
            catch (Exception ex)
            {
                // Every field has its own catch, so a bad index or missing path never reaches this
                // log.
                _traceLogSource.TraceEvent(System.Diagnostics.TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "XMLHelper", "MethodName", "GetFieldsFromVehicleInfo", "Exception", ex.Message);
            }
            return fields;
        }

        #endregion
        
        #region Caller Info

        /// <summary>
        /// Gets the number of CallParties in the CallerInfo portion of a Closed CFS Packet
        /// </summary>
        /// <param name="doc"></param>
        /// <returns></returns>
        public int GetCallPartyCountFromCallerInfo(XDocument doc) {
            // Stays zero on failure, the same as the vehicle counter.
            int count = 0;
            XNamespace nsExt = @"http://ralbevik.gov/dps/CADInformationExchange/ClosedCallForService/Extension/1.0";
            XNamespace nsRoot = @"http://ralbevik.gov/dps/CADInformationExchange/ClosedCallForService/Root/1.0";
            XNamespace nsEMI = @"http://niem.gov/niem/domains/emergencyManagement/2.1";
            XNamespace nsJXDM = @"http://niem.gov/niem/domains/jxdm/4.1";
            XNamespace nsScreening = @"http://niem.gov/niem/domains/screening/2.1";
            XNamespace nsCore = @"http://niem.gov/niem/niem-core/2.0";
            try
            {
                // Counts direct CallForServiceCaller children. Use it with GetFieldsFromCallerInfo
                // for indexes 0 to count minus 1.
                count = doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceCaller").Count();
            }
            catch(Exception ex)
            {
                // A null doc or a missing Body or ClosedCallForService is logged here.
                _traceLogSource.TraceEvent(System.Diagnostics.TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "XMLHelper", "MethodName", "GetCallPartyCountFromCallerInfo", "Exception", ex.Message);
            }
            return count;
        }


        /// <summary>
        /// Reads one caller, chosen by zero-based index among the CallForServiceCaller children,
        /// into the person keys shared with the subject, victim and witness readers. Phone parts
        /// live on the CallForServiceCaller element itself; name, birth date, codes, GUID and
        /// address come from its Caller child.
        /// </summary>
        public Dictionary<string, string> GetFieldsFromCallerInfo(XDocument doc, int index)
        {
            // Every key is added, empty on failure, and exactly one of HomePhone, CellPhone or
            // OfficePhone appears, depending on the phone type.
            Dictionary<string, string> fields = new Dictionary<string, string>();
            try
            {
                XNamespace nsExt = @"http://ralbevik.gov/dps/CADInformationExchange/ClosedCallForService/Extension/1.0";
                XNamespace nsRoot = @"http://ralbevik.gov/dps/CADInformationExchange/ClosedCallForService/Root/1.0";
                XNamespace nsEMI = @"http://niem.gov/niem/domains/emergencyManagement/2.1";
                XNamespace nsJXDM = @"http://niem.gov/niem/domains/jxdm/4.1";
                XNamespace nsScreening = @"http://niem.gov/niem/domains/screening/2.1";
                XNamespace nsCore = @"http://niem.gov/niem/niem-core/2.0";

                // The phone number is built up across three separate lookups, each adding a dash
                // and its part.
                string phone = string.Empty;

                //<PhoneNumber>
                //  <TelephoneAreaCodeID>num1</TelephoneAreaCodeID>
                //</PhoneNumber>
                try
                {
                    // A failure here resets phone to empty, so the later parts start from nothing.
                    phone = doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceCaller").ElementAt(index).Element(nsExt + "PhoneNumber").Element(nsCore + "TelephoneAreaCodeID").Value;
                }
                catch {  phone= "";  }

                //<PhoneNumber>
                //  <TelephoneExchangeID>num2</TelephoneExchangeID>
                //</PhoneNumber>
                try
                {
                    phone = phone + "-" + doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceCaller").ElementAt(index).Element(nsExt + "PhoneNumber").Element(nsCore + "TelephoneExchangeID").Value;
                }
                catch {  phone= phone + "" ;  }


                //<PhoneNumber>
                //  <TelephoneLineID>num3</TelephoneLineID>
                //</PhoneNumber>
                try
                {
                    // The line number is added last; its failure leaves the area and exchange as
                    // already built.
                    phone = phone + "-" + doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceCaller").ElementAt(index).Element(nsExt + "PhoneNumber").Element(nsCore + "TelephoneLineID").Value;
                }
                catch {  phone= phone + "" ;  }

                //<PhoneNumber>
                //  <TelephoneCategoryText>HP</TelephoneCategoryText>
                //</PhoneNumber>
                string phoneType = string.Empty;
                // The category decides which of the three phone keys receives the number.
                try
                {
                    // TelephoneCategoryText is in the extension namespace, unlike the
                    // core-namespaced number parts. A missing category defaults to HP.
                    phoneType = doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceCaller").ElementAt(index).Element(nsExt + "PhoneNumber").Element(nsExt + "TelephoneCategoryText").Value;
                }
                catch { phoneType = "HP"; }

                // ToUpper makes the match case-insensitive, so cp and CP both give CellPhone. Any
                // code other than HP, CP or OP, including empty text, falls to HomePhone.
                switch (phoneType.ToUpper())
                {
                    // HP and the default branch write the same key, so only CP and OP change the
                    // key name.
                    case "HP":
                        fields.Add("HomePhone", phone);
                        break;
                    case "CP":
                        fields.Add("CellPhone", phone);
                        break;
                    case "OP":
                        fields.Add("OfficePhone", phone);
                        break;
                    // Unknown codes are filed as a home phone, so a caller always gets one phone
                    // key, even when the number is empty.
                    default:
                        fields.Add("HomePhone", phone);
                        break;
                }
                    

                //<PersonBirthDate>
                //  <Date>YYYY-MM-DD</Date>
                //</PersonBirthDate>
                try
                {
                    // Birth date conversion happens inside one try, so any failure gives an empty
                    // DOB.
                    string dob = string.Empty;
                    // The birth date comes from Caller/PersonBirthDate/Date: the Caller element is
                    // in the extension namespace and the rest is in core.
                    dob = doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceCaller").ElementAt(index).Element(nsExt + "Caller").Element(nsCore + "PersonBirthDate").Element(nsCore + "Date").Value;
                    // Splitting on dashes and joining the first three parts turns YYYY-MM-DD into
                    // YYYYMMDD. A value with fewer than two dashes leaves fewer than three parts
                    // and throws IndexOutOfRangeException, which gives an empty DOB; parts after
                    // the third are dropped.
                    string[] dobparts = dob.Split(new char[] { '-' });
                    dob = dobparts[0] + dobparts[1] + dobparts[2];
                    fields.Add("DOB", dob);
                }
                catch { fields.Add("DOB", ""); }

                //<PersonName>
                //   <PersonGivenName>XSD:Text</PersonGivenName>
                //</PersonName>
                try
                {
                    // Name keys are renamed: PersonGivenName becomes FirstName, PersonMiddleName
                    // becomes MiddleName, and PersonSurName becomes LastName.
                    fields.Add("FirstName", doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceCaller").ElementAt(index).Element(nsExt + "Caller").Element(nsCore + "PersonName").Element(nsCore + "PersonGivenName").Value);
                }
                catch { fields.Add("FirstName", ""); }
                //<PersonName>
                //   <PersonMiddleName>XSD:Text</PersonMiddleName>
                //</PersonName>
                try
                {
                    // A missing PersonName leaves all three name keys empty.
                    fields.Add("MiddleName", doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceCaller").ElementAt(index).Element(nsExt + "Caller").Element(nsCore + "PersonName").Element(nsCore + "PersonMiddleName").Value);
                }
                catch { fields.Add("MiddleName", ""); }
                
                //<PersonName>
                //   <PersonSurName>XSD:Text</PersonSurName>
                //</PersonName>
                try
                {
                    // The surname is copied without trimming or case changes.
                    fields.Add("LastName", doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceCaller").ElementAt(index).Element(nsExt + "Caller").Element(nsCore + "PersonName").Element(nsCore + "PersonSurName").Value);
                }
                catch { fields.Add("LastName", ""); }

                //<PersonRaceCode>Race</PersonRaceCode>  C 1
                //Contains a “A”, “B”, “I”, “U”, or “W” according to NCIC race codes: See Sec. 3.4.
                try
                {
                    // Race and sex codes are copied as text without checking them against the
                    // allowed letters.
                    fields.Add("Race", doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceCaller").ElementAt(index).Element(nsExt + "Caller").Element(nsCore + "PersonRaceCode").Value);
                }
                catch { fields.Add("Race", ""); }

                //<PersonSexCode>Sex</PersonSexCode> C Size: 1 character Format: //M | F | O | U//
                //Contains a “M”, “F”, “O”, or “U” according to NIMS data type IAIS-DM v1.0 §5.1.3. All other values will be rejected as non-conforming.
                try
                {
                    // PersonSexCode is a direct child of Caller in core.
                    fields.Add("Sex", doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceCaller").ElementAt(index).Element(nsExt + "Caller").Element(nsCore + "PersonSexCode").Value);
                }
                catch { fields.Add("Sex", ""); }

                //<Guid>Guid</Guid> alphanumeric
                //Global GUID for this call party
                try
                {
                    // The GUID is read from the Caller element in the extension namespace, not
                    // from CallForServiceCaller.
                    fields.Add("Guid", doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceCaller").ElementAt(index).Element(nsExt + "Caller").Element(nsExt + "Guid").Value);
                }
                catch { fields.Add("Guid", ""); }

                //<PersonAddress>
                //  <StructuredAddress>                                                                        PREAPTNO       Text string containing the secondary address unit designator and associated value (e.g., //APARTMENT NO. 1//, //SUITE 102//). Format: X...X
                //      <AddressSecondaryUnitText>#</AddressSecondaryUnitText>
                // 
                //      <LocationStreet>
                //          <StreetNumberText>NO</StreetNumberText>                                            PREHOUSENO     Text containing the street-level address number of the location. Format: X…X
                // 
                //          <StreetPredirectionalText>PDIR</StreetPredirectionalText>                          PREDIR         Text string containing the street directional prefix that precedes the street name and any street type value (e.g., //NORTH 54// or //SOUTH WEST 57// or //NORTH 41ST//). Format: X...X
                // 
                //          <StreetName>NA</StreetName>                                                        PRESTREET      Text string containing street name without a proper occurrence of a street type attached. Format: X…(30)
                // 
                //          <StreetCategoryText>SFX</StreetCategoryText>                                       PRETYPE        Text string containing street type. Format: X…X
                // 
                //          <StreetPostdirectionalText>PDIR</StreetPostdirectionalText>                        PREDIRSUFFIX   Text string containing the street directional suffix that may succeed the street name and any street type value (e.g., //NORTH 54 EAST// or //SOUTH 57// or //41ST SOUTH//. Format: X...X
                //      </LocationStreet>
                //  </StructuredAddress>
                //
                //  <LocationCityName>City</LocationCityName>                                                  Text string containing the primary political jurisdiction name. Format: X…(50)
                //                                                                                             (Used to be PRECITY)  Text string containing the primary political jurisdiction name. Format: X…(50)
                //  <LocationStateUSPostalServiceCode>State</LocationStateUSPostalServiceCode>                 Character string containing an acronym defined by the USPS to represent a state, country, or territory. (Used to be a default, was PREST) Format: XX
                //  <LocationPostalCode>Zip</LocationPostalCode>                                               PREZIP         X…(12) Character string containing the “U.S. Postal ZIP Code” for the location (could be a mail drop)
                //
                //  <LocationCoordinates>                                                                      PRELATITUDE    GPS latitude of callers location represeted as a string
                //                                                                                             PRELONGITUDE   GPS longitude of callers location represeted as a string
                //      <Latitude>
                //           <AngularDegreeValue>XSD:Integer</AngularDegreeValue>
                //      </Latitude>
                //      <Longitude>
                //          <AngularDegreeValue>XSD:Integer</AngularDegreeValue>
                //      </Longitude>
                //  </LocationCoordinates>
                //</PersonAddress>
                try
                {
                    // AddressSecondaryUnitText is looked up in the extension namespace inside the
                    // core StructuredAddress, while every other address part uses core. A packet
                    // with a core-namespaced unit text gets an empty StreetApt.
                    fields.Add("StreetApt", doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceCaller").ElementAt(index).Element(nsExt + "Caller").Element(nsExt + "PersonAddress").Element(nsCore + "StructuredAddress").Element(nsExt + "AddressSecondaryUnitText").Value);
                }
                catch  { fields.Add("StreetApt", "");}
                try
                {
                    // Street parts come from the core LocationStreet inside StructuredAddress and
                    // use the same short keys as GetFieldsFromLocationInfo.
                    fields.Add("StreetNum", doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceCaller").ElementAt(index).Element(nsExt + "Caller").Element(nsExt + "PersonAddress").Element(nsCore + "StructuredAddress").Element(nsCore + "LocationStreet").Element(nsCore + "StreetNumberText").Value);
                }
                catch { fields.Add("StreetNum", "");  }
                try
                {
                    // A missing LocationStreet empties this key and the three street keys after
                    // it.
                    fields.Add("StreetPreDir", doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceCaller").ElementAt(index).Element(nsExt + "Caller").Element(nsExt + "PersonAddress").Element(nsCore + "StructuredAddress").Element(nsCore + "LocationStreet").Element(nsCore + "StreetPredirectionalText").Value);
                }
                catch { fields.Add("StreetPreDir", "");  }
                try
                {
                    fields.Add("StreetName", doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceCaller").ElementAt(index).Element(nsExt + "Caller").Element(nsExt + "PersonAddress").Element(nsCore + "StructuredAddress").Element(nsCore + "LocationStreet").Element(nsCore + "StreetName").Value);
                }
                catch {  fields.Add("StreetName", "");}
                try
                {
                    // The street type is stored as StreetSuf, as in the location reader.
                    fields.Add("StreetSuf", doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceCaller").ElementAt(index).Element(nsExt + "Caller").Element(nsExt + "PersonAddress").Element(nsCore + "StructuredAddress").Element(nsCore + "LocationStreet").Element(nsCore + "StreetCategoryText").Value);
                }
                catch {  fields.Add("StreetSuf", "");}
                try
                {
                    fields.Add("StreetPostDir", doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceCaller").ElementAt(index).Element(nsExt + "Caller").Element(nsExt + "PersonAddress").Element(nsCore + "StructuredAddress").Element(nsCore + "LocationStreet").Element(nsCore + "StreetPostdirectionalText").Value);
                }
                catch {  fields.Add("StreetPostDir", "");}
                try
                {
                    // City, state and zip are read from inside StructuredAddress, one level above
                    // LocationStreet.
                    fields.Add("City", doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceCaller").ElementAt(index).Element(nsExt + "Caller").Element(nsExt + "PersonAddress").Element(nsCore + "StructuredAddress").Element(nsCore + "LocationCityName").Value);
                }
                catch {  fields.Add("City", "");}
                try
                {
                    fields.Add("State", doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceCaller").ElementAt(index).Element(nsExt + "Caller").Element(nsExt + "PersonAddress").Element(nsCore + "StructuredAddress").Element(nsCore + "LocationStateUSPostalServiceCode").Value);
                }
                catch {  fields.Add("State", "");}
                try
                {
                    // Zip stays text, so leading zeros are kept.
                    fields.Add("Zip", doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceCaller").ElementAt(index).Element(nsExt + "Caller").Element(nsExt + "PersonAddress").Element(nsCore + "StructuredAddress").Element(nsCore + "LocationPostalCode").Value);
                }
                catch {  fields.Add("Zip", "");}
                // Coordinates are built as in GetFieldsFromLocationInfo, joining degree, minute
                // and second with dots.
                string latitude = string.Empty;
                string longitude = string.Empty;
                try
                {
                    // LocationCoordinates is a child of PersonAddress in the extension namespace,
                    // not of StructuredAddress. A missing PersonAddress or LocationCoordinates
                    // makes this first lookup throw, and both coordinate keys end up empty.
                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceCaller").ElementAt(index).Element(nsExt + "Caller").Element(nsExt + "PersonAddress").Element(nsExt + "LocationCoordinates").Element(nsExt + "Latitude").Element(nsCore + "AngularDegreeValue")))
                    {
                        latitude = latitude + doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceCaller").ElementAt(index).Element(nsExt + "Caller").Element(nsExt + "PersonAddress").Element(nsExt + "LocationCoordinates").Element(nsExt + "Latitude").Element(nsCore + "AngularDegreeValue").Value;
                    }

                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceCaller").ElementAt(index).Element(nsExt + "Caller").Element(nsExt + "PersonAddress").Element(nsExt + "LocationCoordinates").Element(nsExt + "Latitude").Element(nsCore + "AngularMinuteValue")))
                    {
                        latitude = latitude + "." + doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceCaller").ElementAt(index).Element(nsExt + "Caller").Element(nsExt + "PersonAddress").Element(nsExt + "LocationCoordinates").Element(nsExt + "Latitude").Element(nsCore + "AngularMinuteValue").Value;
                    }

                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceCaller").ElementAt(index).Element(nsExt + "Caller").Element(nsExt + "PersonAddress").Element(nsExt + "LocationCoordinates").Element(nsExt + "Latitude").Element(nsCore + "AngularSecondValue")))
                    {
                        latitude = latitude + "." + doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceCaller").ElementAt(index).Element(nsExt + "Caller").Element(nsExt + "PersonAddress").Element(nsExt + "LocationCoordinates").Element(nsExt + "Latitude").Element(nsCore + "AngularSecondValue").Value;
                    }
                    // Added before the longitude attempt, so the following catch adds Latitude
                    // only when this line was never reached.
                    fields.Add("Latitude", latitude);

                    // From here a missing Longitude element throws, and only an empty Longitude is
                    // added by the catch.
                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceCaller").ElementAt(index).Element(nsExt + "Caller").Element(nsExt + "PersonAddress").Element(nsExt + "LocationCoordinates").Element(nsExt + "Longitude").Element(nsCore + "AngularDegreeValue")))
                    {
                        longitude = longitude + doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceCaller").ElementAt(index).Element(nsExt + "Caller").Element(nsExt + "PersonAddress").Element(nsExt + "LocationCoordinates").Element(nsExt + "Longitude").Element(nsCore + "AngularDegreeValue").Value;
                    }

                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceCaller").ElementAt(index).Element(nsExt + "Caller").Element(nsExt + "PersonAddress").Element(nsExt + "LocationCoordinates").Element(nsExt + "Longitude").Element(nsCore + "AngularMinuteValue")))
                    {
                        longitude = longitude + "." + doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceCaller").ElementAt(index).Element(nsExt + "Caller").Element(nsExt + "PersonAddress").Element(nsExt + "LocationCoordinates").Element(nsExt + "Longitude").Element(nsCore + "AngularMinuteValue").Value;
                    }

                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceCaller").ElementAt(index).Element(nsExt + "Caller").Element(nsExt + "PersonAddress").Element(nsExt + "LocationCoordinates").Element(nsExt + "Longitude").Element(nsCore + "AngularSecondValue")))
                    {
                        longitude = longitude + "." + doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceCaller").ElementAt(index).Element(nsExt + "Caller").Element(nsExt + "PersonAddress").Element(nsExt + "LocationCoordinates").Element(nsExt + "Longitude").Element(nsCore + "AngularSecondValue").Value;
                    }
                    // Both coordinate keys are now present from the packet.
                    fields.Add("Longitude", longitude);
                }
                catch { if (!fields.ContainsKey("Latitude")) fields.Add("Latitude", ""); fields.Add("Longitude", ""); }

            }
            catch (Exception ex)
            {
                // As in the other per-index readers, each field catches its own failure, so
                // neither a missing field nor a bad index reaches this log.
                _traceLogSource.TraceEvent(System.Diagnostics.TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "XMLHelper", "MethodName", "GetFieldsFromCallerInfo", "Exception", ex.Message);
            }
            return fields;
        }
        #endregion

        #region Narrative Info

        /// <summary>
        /// Gets the number of Narrative elements in the Closed CFS Packet
        /// </summary>
        /// <param name="doc"></param>
        /// <returns></returns>
        public int GetNarrCountFromNarrInfo(XDocument doc)
        {
            // Zero both for a call with no comments and for a packet missing the path.
            int count = 0;
            XNamespace nsExt = @"http://ralbevik.gov/dps/CADInformationExchange/ClosedCallForService/Extension/1.0";
            XNamespace nsRoot = @"http://ralbevik.gov/dps/CADInformationExchange/ClosedCallForService/Root/1.0";
            XNamespace nsEMI = @"http://niem.gov/niem/domains/emergencyManagement/2.1";
            XNamespace nsJXDM = @"http://niem.gov/niem/domains/jxdm/4.1";
            XNamespace nsScreening = @"http://niem.gov/niem/domains/screening/2.1";
            XNamespace nsCore = @"http://niem.gov/niem/niem-core/2.0";
            try
            {
                // Comments are counted under CallForServiceDetails, one level deeper than vehicles
                // and call parties, which sit directly under ClosedCallForService.
                count = doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Element(nsExt + "CallForServiceDetails").Elements(nsExt + "CallForServiceComment").Count();
            }
            catch(Exception ex)
            {
                // A missing CallForServiceDetails is logged here and the count stays zero.
                _traceLogSource.TraceEvent(System.Diagnostics.TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "XMLHelper", "MethodName", "GetNarrCountFromNarrInfo", "Exception", ex.Message);
            }
            return count;
        }


        /// <summary>
        /// Reads one CallForServiceComment by zero-based index into VarPortion, CreatedDate,
        /// CreatedTime, CreatedSec and CreatedID. Every key is always added, and is empty when its
        /// lookup fails.
        /// </summary>
        public Dictionary<string, string> GetFieldsFromNarrInfo(XDocument doc, int index)
        {
            Dictionary<string, string> fields = new Dictionary<string, string>();
            try
            {
                XNamespace nsExt = @"http://ralbevik.gov/dps/CADInformationExchange/ClosedCallForService/Extension/1.0";
                XNamespace nsRoot = @"http://ralbevik.gov/dps/CADInformationExchange/ClosedCallForService/Root/1.0";
                XNamespace nsEMI = @"http://niem.gov/niem/domains/emergencyManagement/2.1";
                XNamespace nsJXDM = @"http://niem.gov/niem/domains/jxdm/4.1";
                XNamespace nsScreening = @"http://niem.gov/niem/domains/screening/2.1";
                XNamespace nsCore = @"http://niem.gov/niem/niem-core/2.0";

                //<CORE:CommentText>VarPortion</CORE:CommentText>
                try
                {
                    // CommentText goes under VarPortion unchanged.
                    fields.Add("VarPortion", doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Element(nsExt + "CallForServiceDetails").Elements(nsExt + "CallForServiceComment").ElementAt(index).Element(nsCore + "CommentText").Value);
                }
                catch { fields.Add("VarPortion", ""); }

                //<EXT:CommentDateTime>YYYY-MM-DDT09:02:03</EXT:CommentDateTime>
                try
                {
                    // CommentDateTime is read three times, once for each derived key, so a short
                    // value can fill some keys and leave others empty.
                    string createDate = doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Element(nsExt + "CallForServiceDetails").Elements(nsExt + "CallForServiceComment").ElementAt(index).Element(nsExt + "CommentDateTime").Value;
                    // The first ten characters are YYYY-MM-DD, and removing the dashes gives
                    // YYYYMMDD. A value shorter than ten characters throws and gives an empty
                    // CreatedDate.
                    createDate = createDate.Substring(0, 10);
                    createDate = createDate.Replace("-", "");
                    fields.Add("CreatedDate", createDate);
                }
                catch { fields.Add("CreatedDate", ""); }

                //<EXT:CommentDateTime>YYYY-MM-DDT09:02:03</EXT:CommentDateTime>
                try
                {
                    string createTime = doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Element(nsExt + "CallForServiceDetails").Elements(nsExt + "CallForServiceComment").ElementAt(index).Element(nsExt + "CommentDateTime").Value;
                    // Characters 11 to 15 are hh:mm. For T09:02:03 this is 09:02, and removing the
                    // colon gives 0902. Seconds are not included here.
                    createTime = createTime.Substring(11, 5);
                    createTime = createTime.Replace(":", "");
                    fields.Add("CreatedTime", createTime);
                }
                catch { fields.Add("CreatedTime", ""); }

                //<EXT:CommentDateTime>YYYY-MM-DDT09:02:03</EXT:CommentDateTime>
                try
                {
                    string createSec = doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Element(nsExt + "CallForServiceDetails").Elements(nsExt + "CallForServiceComment").ElementAt(index).Element(nsExt + "CommentDateTime").Value;
                    // Everything from position 17 on is kept, so T09:02:03 gives 03. A value with
                    // fractional seconds or a zone suffix keeps those characters too, minus any
                    // colons. A value of exactly 17 characters gives an empty string without
                    // error; a shorter one throws and gives an empty key.
                    createSec = createSec.Substring(17);
                    createSec = createSec.Replace(":", "");
                    fields.Add("CreatedSec", createSec);
                }
                catch { fields.Add("CreatedSec", ""); }

                //<EXT:OperatorIdentification>
                //   <CORE:IdentificationID>XSD:Text</CORE:IdentificationID>
                //</EXT:OperatorIdentification>
                try
                {
                    // The operator ID is the core IdentificationID under the extension-namespaced
                    // OperatorIdentification.
                    fields.Add("CreatedID", doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Element(nsExt + "CallForServiceDetails").Elements(nsExt + "CallForServiceComment").ElementAt(index).Element(nsExt + "OperatorIdentification").Element(nsCore + "IdentificationID").Value);
                }
                catch { fields.Add("CreatedID", ""); }
            }
            catch (Exception ex)
            {
                // A bad index or missing path is handled per field and never reaches this log.
                _traceLogSource.TraceEvent(System.Diagnostics.TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "XMLHelper", "MethodName", "GetFieldsFromNarrInfo", "Exception", ex.Message);
            }
            return fields;
        }


        #endregion

        #region Subject Info

        /// <summary>
        /// Gets the number of CallParties in the SubjectInfo portion of a Closed CFS Packet
        /// </summary>
        /// <param name="doc"></param>
        /// <returns></returns>
        public int GetCallPartyCountFromSubjectInfo(XDocument doc)
        {
            // Returns zero on any failure as well as when no subjects exist.
            int count = 0;
            XNamespace nsExt = @"http://ralbevik.gov/dps/CADInformationExchange/ClosedCallForService/Extension/1.0";
            XNamespace nsRoot = @"http://ralbevik.gov/dps/CADInformationExchange/ClosedCallForService/Root/1.0";
            XNamespace nsEMI = @"http://niem.gov/niem/domains/emergencyManagement/2.1";
            XNamespace nsJXDM = @"http://niem.gov/niem/domains/jxdm/4.1";
            XNamespace nsScreening = @"http://niem.gov/niem/domains/screening/2.1";
            XNamespace nsCore = @"http://niem.gov/niem/niem-core/2.0";
            try
            {
                // Counts direct CallForServiceSubject children; each index below this count can be
                // passed to GetFieldsFromSubjectInfo.
                count = doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceSubject").Count();
            }
            catch (Exception ex)
            {
                // Logged for a null doc or a missing Body or ClosedCallForService.
                _traceLogSource.TraceEvent(System.Diagnostics.TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "XMLHelper", "MethodName", "GetCallPartyCountFromSubjectInfo", "Exception", ex.Message);
            }
            return count;
        }


        /// <summary>
        /// Same layout and keys as GetFieldsFromCallerInfo, but it selects among
        /// CallForServiceSubject elements and reads person details from their Subject child. The
        /// phone parts stay on the outer CallForServiceSubject element.
        /// </summary>
        public Dictionary<string, string> GetFieldsFromSubjectInfo(XDocument doc, int index)
        {
            Dictionary<string, string> fields = new Dictionary<string, string>();
            try
            {
                XNamespace nsExt = @"http://ralbevik.gov/dps/CADInformationExchange/ClosedCallForService/Extension/1.0";
                XNamespace nsRoot = @"http://ralbevik.gov/dps/CADInformationExchange/ClosedCallForService/Root/1.0";
                XNamespace nsEMI = @"http://niem.gov/niem/domains/emergencyManagement/2.1";
                XNamespace nsJXDM = @"http://niem.gov/niem/domains/jxdm/4.1";
                XNamespace nsScreening = @"http://niem.gov/niem/domains/screening/2.1";
                XNamespace nsCore = @"http://niem.gov/niem/niem-core/2.0";

                // Built from the area, exchange and line parts with dash separators; a missing
                // part is dropped along with its dash.
                string phone = string.Empty;

                //<PhoneNumber>
                //  <TelephoneAreaCodeID>num1</TelephoneAreaCodeID>
                //</PhoneNumber>
                try
                {
                    // A failure resets the number to empty before the other parts are added.
                    phone = doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceSubject").ElementAt(index).Element(nsExt + "PhoneNumber").Element(nsCore + "TelephoneAreaCodeID").Value;
                }
                catch { phone = ""; }

                //<PhoneNumber>
                //  <TelephoneExchangeID>num2</TelephoneExchangeID>
                //</PhoneNumber>
                try
                {
                    phone = phone + "-" + doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceSubject").ElementAt(index).Element(nsExt + "PhoneNumber").Element(nsCore + "TelephoneExchangeID").Value;
                }
                catch { phone = phone + ""; }


                //<PhoneNumber>
                //  <TelephoneLineID>num3</TelephoneLineID>
                //</PhoneNumber>
                try
                {
                    phone = phone + "-" + doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceSubject").ElementAt(index).Element(nsExt + "PhoneNumber").Element(nsCore + "TelephoneLineID").Value;
                }
                catch { phone = phone + ""; }

                //<PhoneNumber>
                //  <TelephoneCategoryText>HP</TelephoneCategoryText>
                //</PhoneNumber>
                string phoneType = string.Empty;
                try
                {
                    // Missing category text falls back to HP, which goes to HomePhone.
                    phoneType = doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceSubject").ElementAt(index).Element(nsExt + "PhoneNumber").Element(nsExt + "TelephoneCategoryText").Value;
                }
                catch { phoneType = "HP"; }

                // The match is case-insensitive and unknown codes become HomePhone, so exactly one
                // phone key is added.
                switch (phoneType.ToUpper())
                {
                    case "HP":
                        fields.Add("HomePhone", phone);
                        break;
                    case "CP":
                        fields.Add("CellPhone", phone);
                        break;
                    case "OP":
                        fields.Add("OfficePhone", phone);
                        break;
                    default:
                        fields.Add("HomePhone", phone);
                        break;
                }


                //<PersonBirthDate>
                //  <Date>YYYY-MM-DD</Date>
                //</PersonBirthDate>
                try
                {
                    string dob = string.Empty;
                    // The date is read from Subject/PersonBirthDate/Date in the core namespace.
                    dob = doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceSubject").ElementAt(index).Element(nsExt + "Subject").Element(nsCore + "PersonBirthDate").Element(nsCore + "Date").Value;
                    // YYYY-MM-DD becomes YYYYMMDD; a value without two dashes throws and DOB is
                    // empty.
                    string[] dobparts = dob.Split(new char[] { '-' });
                    dob = dobparts[0] + dobparts[1] + dobparts[2];
                    fields.Add("DOB", dob);
                }
                catch { fields.Add("DOB", ""); }

                //<PersonName>
                //   <PersonGivenName>XSD:Text</PersonGivenName>
                //</PersonName>
                try
                {
                    // The given, middle and surnames map to FirstName, MiddleName and LastName.
                    fields.Add("FirstName", doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceSubject").ElementAt(index).Element(nsExt + "Subject").Element(nsCore + "PersonName").Element(nsCore + "PersonGivenName").Value);
                }
                catch { fields.Add("FirstName", ""); }
                //<PersonName>
                //   <PersonMiddleName>XSD:Text</PersonMiddleName>
                //</PersonName>
                try
                {
                    fields.Add("MiddleName", doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceSubject").ElementAt(index).Element(nsExt + "Subject").Element(nsCore + "PersonName").Element(nsCore + "PersonMiddleName").Value);
                }
                catch { fields.Add("MiddleName", ""); }

                //<PersonName>
                //   <PersonSurName>XSD:Text</PersonSurName>
                //</PersonName>
                try
                {
                    fields.Add("LastName", doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceSubject").ElementAt(index).Element(nsExt + "Subject").Element(nsCore + "PersonName").Element(nsCore + "PersonSurName").Value);
                }
                catch { fields.Add("LastName", ""); }

                //<PersonRaceCode>Race</PersonRaceCode>  C 1
                //Contains a “A”, “B”, “I”, “U”, or “W” according to NCIC race codes: See Sec. 3.4.
                try
                {
                    // Race is copied unchecked, as in the caller reader.
                    fields.Add("Race", doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceSubject").ElementAt(index).Element(nsExt + "Subject").Element(nsCore + "PersonRaceCode").Value);
                }
                catch { fields.Add("Race", ""); }

                //<PersonSexCode>Sex</PersonSexCode> C Size: 1 character Format: //M | F | O | U//
                //Contains a “M”, “F”, “O”, or “U” according to NIMS data type IAIS-DM v1.0 §5.1.3. All other values will be rejected as non-conforming.
                try
                {
                    fields.Add("Sex", doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceSubject").ElementAt(index).Element(nsExt + "Subject").Element(nsCore + "PersonSexCode").Value);
                }
                catch { fields.Add("Sex", ""); }

                //<Guid>Guid</Guid> alphanumeric
                //Global GUID for this call party
                try
                {
                    // The GUID comes from the Subject element's extension-namespaced Guid child.
                    fields.Add("Guid", doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceSubject").ElementAt(index).Element(nsExt + "Subject").Element(nsExt + "Guid").Value);
                }
                catch { fields.Add("Guid", ""); }

                //<PersonAddress>
                //  <StructuredAddress>                                                                        PREAPTNO       Text string containing the secondary address unit designator and associated value (e.g., //APARTMENT NO. 1//, //SUITE 102//). Format: X...X
                //      <AddressSecondaryUnitText>#</AddressSecondaryUnitText>
                // 
                //      <LocationStreet>
                //          <StreetNumberText>NO</StreetNumberText>                                            PREHOUSENO     Text containing the street-level address number of the location. Format: X…X
                // 
                //          <StreetPredirectionalText>PDIR</StreetPredirectionalText>                          PREDIR         Text string containing the street directional prefix that precedes the street name and any street type value (e.g., //NORTH 54// or //SOUTH WEST 57// or //NORTH 41ST//). Format: X...X
                // 
                //          <StreetName>NA</StreetName>                                                        PRESTREET      Text string containing street name without a proper occurrence of a street type attached. Format: X…(30)
                // 
                //          <StreetCategoryText>SFX</StreetCategoryText>                                       PRETYPE        Text string containing street type. Format: X…X
                // 
                //          <StreetPostdirectionalText>PDIR</StreetPostdirectionalText>                        PREDIRSUFFIX   Text string containing the street directional suffix that may succeed the street name and any street type value (e.g., //NORTH 54 EAST// or //SOUTH 57// or //41ST SOUTH//. Format: X...X
                //      </LocationStreet>
                //  </StructuredAddress>
                //
                //  <LocationCityName>City</LocationCityName>                                                  Text string containing the primary political jurisdiction name. Format: X…(50)
                //                                                                                             (Used to be PRECITY)  Text string containing the primary political jurisdiction name. Format: X…(50)
                //  <LocationStateUSPostalServiceCode>State</LocationStateUSPostalServiceCode>                 Character string containing an acronym defined by the USPS to represent a state, country, or territory. (Used to be a default, was PREST) Format: XX
                //  <LocationPostalCode>Zip</LocationPostalCode>                                               PREZIP         X…(12) Character string containing the “U.S. Postal ZIP Code” for the location (could be a mail drop)
                //
                //  <LocationCoordinates>                                                                      PRELATITUDE    GPS latitude of callers location represeted as a string
                //                                                                                             PRELONGITUDE   GPS longitude of callers location represeted as a string
                //      <Latitude>
                //           <AngularDegreeValue>XSD:Integer</AngularDegreeValue>
                //      </Latitude>
                //      <Longitude>
                //          <AngularDegreeValue>XSD:Integer</AngularDegreeValue>
                //      </Longitude>
                //  </LocationCoordinates>
                //</PersonAddress>
                try
                {
                    // The unit text is looked up in the extension namespace inside the core
                    // StructuredAddress, unlike the core street parts below.
                    fields.Add("StreetApt", doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceSubject").ElementAt(index).Element(nsExt + "Subject").Element(nsExt + "PersonAddress").Element(nsCore + "StructuredAddress").Element(nsExt + "AddressSecondaryUnitText").Value);
                }
                catch { fields.Add("StreetApt", ""); }
                try
                {
                    // Street number, directions, name and type come from the core LocationStreet,
                    // and each has its own try.
                    fields.Add("StreetNum", doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceSubject").ElementAt(index).Element(nsExt + "Subject").Element(nsExt + "PersonAddress").Element(nsCore + "StructuredAddress").Element(nsCore + "LocationStreet").Element(nsCore + "StreetNumberText").Value);
                }
                catch { fields.Add("StreetNum", ""); }
                try
                {
                    fields.Add("StreetPreDir", doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceSubject").ElementAt(index).Element(nsExt + "Subject").Element(nsExt + "PersonAddress").Element(nsCore + "StructuredAddress").Element(nsCore + "LocationStreet").Element(nsCore + "StreetPredirectionalText").Value);
                }
                catch { fields.Add("StreetPreDir", ""); }
                try
                {
                    fields.Add("StreetName", doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceSubject").ElementAt(index).Element(nsExt + "Subject").Element(nsExt + "PersonAddress").Element(nsCore + "StructuredAddress").Element(nsCore + "LocationStreet").Element(nsCore + "StreetName").Value);
                }
                catch { fields.Add("StreetName", ""); }
                try
                {
                    fields.Add("StreetSuf", doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceSubject").ElementAt(index).Element(nsExt + "Subject").Element(nsExt + "PersonAddress").Element(nsCore + "StructuredAddress").Element(nsCore + "LocationStreet").Element(nsCore + "StreetCategoryText").Value);
                }
                catch { fields.Add("StreetSuf", ""); }
                try
                {
                    fields.Add("StreetPostDir", doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceSubject").ElementAt(index).Element(nsExt + "Subject").Element(nsExt + "PersonAddress").Element(nsCore + "StructuredAddress").Element(nsCore + "LocationStreet").Element(nsCore + "StreetPostdirectionalText").Value);
                }
                catch { fields.Add("StreetPostDir", ""); }
                try
                {
                    // City, state and zip are read inside StructuredAddress.
                    fields.Add("City", doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceSubject").ElementAt(index).Element(nsExt + "Subject").Element(nsExt + "PersonAddress").Element(nsCore + "StructuredAddress").Element(nsCore + "LocationCityName").Value);
                }
                catch { fields.Add("City", ""); }
                try
                {
                    fields.Add("State", doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceSubject").ElementAt(index).Element(nsExt + "Subject").Element(nsExt + "PersonAddress").Element(nsCore + "StructuredAddress").Element(nsCore + "LocationStateUSPostalServiceCode").Value);
                }
                catch { fields.Add("State", ""); }
                try
                {
                    fields.Add("Zip", doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceSubject").ElementAt(index).Element(nsExt + "Subject").Element(nsExt + "PersonAddress").Element(nsCore + "StructuredAddress").Element(nsCore + "LocationPostalCode").Value);
                }
                catch { fields.Add("Zip", ""); }
                string latitude = string.Empty;
                string longitude = string.Empty;
                try
                {
                    // Degree, minute and second are joined with dots, so 12, 34 and 56 give
                    // 12.34.56. Missing coordinates give an empty Latitude and Longitude.
                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceSubject").ElementAt(index).Element(nsExt + "Subject").Element(nsExt + "PersonAddress").Element(nsExt + "LocationCoordinates").Element(nsExt + "Latitude").Element(nsCore + "AngularDegreeValue")))
                    {
                        latitude = latitude + doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceSubject").ElementAt(index).Element(nsExt + "Subject").Element(nsExt + "PersonAddress").Element(nsExt + "LocationCoordinates").Element(nsExt + "Latitude").Element(nsCore + "AngularDegreeValue").Value;
                    }

                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceSubject").ElementAt(index).Element(nsExt + "Subject").Element(nsExt + "PersonAddress").Element(nsExt + "LocationCoordinates").Element(nsExt + "Latitude").Element(nsCore + "AngularMinuteValue")))
                    {
                        latitude = latitude + "." + doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceSubject").ElementAt(index).Element(nsExt + "Subject").Element(nsExt + "PersonAddress").Element(nsExt + "LocationCoordinates").Element(nsExt + "Latitude").Element(nsCore + "AngularMinuteValue").Value;
                    }

                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceSubject").ElementAt(index).Element(nsExt + "Subject").Element(nsExt + "PersonAddress").Element(nsExt + "LocationCoordinates").Element(nsExt + "Latitude").Element(nsCore + "AngularSecondValue")))
                    {
                        latitude = latitude + "." + doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceSubject").ElementAt(index).Element(nsExt + "Subject").Element(nsExt + "PersonAddress").Element(nsExt + "LocationCoordinates").Element(nsExt + "Latitude").Element(nsCore + "AngularSecondValue").Value;
                    }
                    // Latitude is stored first, so a failing longitude lookup only adds an empty
                    // Longitude in the catch.
                    fields.Add("Latitude", latitude);

                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceSubject").ElementAt(index).Element(nsExt + "Subject").Element(nsExt + "PersonAddress").Element(nsExt + "LocationCoordinates").Element(nsExt + "Longitude").Element(nsCore + "AngularDegreeValue")))
                    {
                        longitude = longitude + doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceSubject").ElementAt(index).Element(nsExt + "Subject").Element(nsExt + "PersonAddress").Element(nsExt + "LocationCoordinates").Element(nsExt + "Longitude").Element(nsCore + "AngularDegreeValue").Value;
                    }

                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceSubject").ElementAt(index).Element(nsExt + "Subject").Element(nsExt + "PersonAddress").Element(nsExt + "LocationCoordinates").Element(nsExt + "Longitude").Element(nsCore + "AngularMinuteValue")))
                    {
                        longitude = longitude + "." + doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceSubject").ElementAt(index).Element(nsExt + "Subject").Element(nsExt + "PersonAddress").Element(nsExt + "LocationCoordinates").Element(nsExt + "Longitude").Element(nsCore + "AngularMinuteValue").Value;
                    }

                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceSubject").ElementAt(index).Element(nsExt + "Subject").Element(nsExt + "PersonAddress").Element(nsExt + "LocationCoordinates").Element(nsExt + "Longitude").Element(nsCore + "AngularSecondValue")))
                    {
                        longitude = longitude + "." + doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceSubject").ElementAt(index).Element(nsExt + "Subject").Element(nsExt + "PersonAddress").Element(nsExt + "LocationCoordinates").Element(nsExt + "Longitude").Element(nsCore + "AngularSecondValue").Value;
                    }
                    fields.Add("Longitude", longitude);
                }
                catch { if (!fields.ContainsKey("Latitude")) fields.Add("Latitude", ""); fields.Add("Longitude", ""); }

            }
            catch (Exception ex)
            {
                // Field failures are handled locally, so this log covers only what falls outside
                // them.
                _traceLogSource.TraceEvent(System.Diagnostics.TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "XMLHelper", "MethodName", "GetFieldsFromSubjectInfo", "Exception", ex.Message);
            }
            return fields;
        }

        #endregion

        #region Victim Info

        /// <summary>
        /// Gets the number of CallParties in the VictimInfo portion of a Closed CFS Packet
        /// </summary>
        /// <param name="doc"></param>
        /// <returns></returns>
        public int GetCallPartyCountFromVictimInfo(XDocument doc)
        {
            // Zero covers both "no victims" and a failed lookup.
            int count = 0;
            XNamespace nsExt = @"http://ralbevik.gov/dps/CADInformationExchange/ClosedCallForService/Extension/1.0";
            XNamespace nsRoot = @"http://ralbevik.gov/dps/CADInformationExchange/ClosedCallForService/Root/1.0";
            XNamespace nsEMI = @"http://niem.gov/niem/domains/emergencyManagement/2.1";
            XNamespace nsJXDM = @"http://niem.gov/niem/domains/jxdm/4.1";
            XNamespace nsScreening = @"http://niem.gov/niem/domains/screening/2.1";
            XNamespace nsCore = @"http://niem.gov/niem/niem-core/2.0";
            try
            {
                // Counts direct CallForServiceVictim children under ClosedCallForService; the
                // index range for GetFieldsFromVictimInfo is 0 to count minus 1.
                count = doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceVictim").Count();
            }
            catch (Exception ex)
            {
                // A null doc or a broken path is logged here.
                _traceLogSource.TraceEvent(System.Diagnostics.TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "XMLHelper", "MethodName", "GetCallPartyCountFromVictimInfo", "Exception", ex.Message);
            }
            return count;
        }


        /// <summary>
        /// Mirrors the caller reader for CallForServiceVictim entries. Phone parts come from the
        /// victim entry itself, and person details come from its Victim child.
        /// </summary>
        public Dictionary<string, string> GetFieldsFromVictimInfo(XDocument doc, int index)
        {
            Dictionary<string, string> fields = new Dictionary<string, string>();
            try
            {
                XNamespace nsExt = @"http://ralbevik.gov/dps/CADInformationExchange/ClosedCallForService/Extension/1.0";
                XNamespace nsRoot = @"http://ralbevik.gov/dps/CADInformationExchange/ClosedCallForService/Root/1.0";
                XNamespace nsEMI = @"http://niem.gov/niem/domains/emergencyManagement/2.1";
                XNamespace nsJXDM = @"http://niem.gov/niem/domains/jxdm/4.1";
                XNamespace nsScreening = @"http://niem.gov/niem/domains/screening/2.1";
                XNamespace nsCore = @"http://niem.gov/niem/niem-core/2.0";

                // Assembled from up to three dash-joined parts; any missing part is skipped.
                string phone = string.Empty;

                //<PhoneNumber>
                //  <TelephoneAreaCodeID>num1</TelephoneAreaCodeID>
                //</PhoneNumber>
                try
                {
                    // Resets to empty on failure so the later parts start clean.
                    phone = doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceVictim").ElementAt(index).Element(nsExt + "PhoneNumber").Element(nsCore + "TelephoneAreaCodeID").Value;
                }
                catch { phone = ""; }

                //<PhoneNumber>
                //  <TelephoneExchangeID>num2</TelephoneExchangeID>
                //</PhoneNumber>
                try
                {
                    phone = phone + "-" + doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceVictim").ElementAt(index).Element(nsExt + "PhoneNumber").Element(nsCore + "TelephoneExchangeID").Value;
                }
                catch { phone = phone + ""; }


                //<PhoneNumber>
                //  <TelephoneLineID>num3</TelephoneLineID>
                //</PhoneNumber>
                try
                {
                    phone = phone + "-" + doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceVictim").ElementAt(index).Element(nsExt + "PhoneNumber").Element(nsCore + "TelephoneLineID").Value;
                }
                catch { phone = phone + ""; }

                //<PhoneNumber>
                //  <TelephoneCategoryText>HP</TelephoneCategoryText>
                //</PhoneNumber>
                string phoneType = string.Empty;
                try
                {
                    // The extension-namespaced category defaults to HP when it is missing.
                    phoneType = doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceVictim").ElementAt(index).Element(nsExt + "PhoneNumber").Element(nsExt + "TelephoneCategoryText").Value;
                }
                catch { phoneType = "HP"; }

                // Case-insensitive match on HP, CP or OP; anything else is stored as HomePhone.
                switch (phoneType.ToUpper())
                {
                    case "HP":
                        fields.Add("HomePhone", phone);
                        break;
                    case "CP":
                        fields.Add("CellPhone", phone);
                        break;
                    case "OP":
                        fields.Add("OfficePhone", phone);
                        break;
                    default:
                        // The default branch guarantees that one phone key is present.
                        fields.Add("HomePhone", phone);
                        break;
                }


                //<PersonBirthDate>
                //  <Date>YYYY-MM-DD</Date>
                //</PersonBirthDate>
                try
                {
                    string dob = string.Empty;
                    // The birth date is read from Victim/PersonBirthDate/Date.
                    dob = doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceVictim").ElementAt(index).Element(nsExt + "Victim").Element(nsCore + "PersonBirthDate").Element(nsCore + "Date").Value;
                    string[] dobparts = dob.Split(new char[] { '-' });
                    // Joins the first three dash-separated parts into YYYYMMDD; a value with fewer
                    // parts throws and DOB becomes empty.
                    dob = dobparts[0] + dobparts[1] + dobparts[2];
                    fields.Add("DOB", dob);
                }
                catch { fields.Add("DOB", ""); }

                //<PersonName>
                //   <PersonGivenName>XSD:Text</PersonGivenName>
                //</PersonName>
                try
                {
                    // PersonGivenName is stored as FirstName, matching the other person readers.
                    fields.Add("FirstName", doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceVictim").ElementAt(index).Element(nsExt + "Victim").Element(nsCore + "PersonName").Element(nsCore + "PersonGivenName").Value);
                }
                catch { fields.Add("FirstName", ""); }
                //<PersonName>
                //   <PersonMiddleName>XSD:Text</PersonMiddleName>
                //</PersonName>
                try
                {
                    fields.Add("MiddleName", doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceVictim").ElementAt(index).Element(nsExt + "Victim").Element(nsCore + "PersonName").Element(nsCore + "PersonMiddleName").Value);
                }
                catch { fields.Add("MiddleName", ""); }

                //<PersonName>
                //   <PersonSurName>XSD:Text</PersonSurName>
                //</PersonName>
                try
                {
                    fields.Add("LastName", doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceVictim").ElementAt(index).Element(nsExt + "Victim").Element(nsCore + "PersonName").Element(nsCore + "PersonSurName").Value);
                }
                catch { fields.Add("LastName", ""); }

                //<PersonRaceCode>Race</PersonRaceCode>  C 1
                //Contains a “A”, “B”, “I”, “U”, or “W” according to NCIC race codes: See Sec. 3.4.
                try
                {
                    // Race code copied as text.
                    fields.Add("Race", doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceVictim").ElementAt(index).Element(nsExt + "Victim").Element(nsCore + "PersonRaceCode").Value);
                }
                catch { fields.Add("Race", ""); }

                //<PersonSexCode>Sex</PersonSexCode> C Size: 1 character Format: //M | F | O | U//
                //Contains a “M”, “F”, “O”, or “U” according to NIMS data type IAIS-DM v1.0 §5.1.3. All other values will be rejected as non-conforming.
                try
                {
                    // Sex code copied as text, with no check against the allowed letters.
                    fields.Add("Sex", doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceVictim").ElementAt(index).Element(nsExt + "Victim").Element(nsCore + "PersonSexCode").Value);
                }
                catch { fields.Add("Sex", ""); }

                //<Guid>Guid</Guid> alphanumeric
                //Global GUID for this call party
                try
                {
                    // The GUID is read from the Victim element.
                    fields.Add("Guid", doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceVictim").ElementAt(index).Element(nsExt + "Victim").Element(nsExt + "Guid").Value);
                }
                catch { fields.Add("Guid", ""); }

                //<PersonAddress>
                //  <StructuredAddress>                                                                        PREAPTNO       Text string containing the secondary address unit designator and associated value (e.g., //APARTMENT NO. 1//, //SUITE 102//). Format: X...X
                //      <AddressSecondaryUnitText>#</AddressSecondaryUnitText>
                // 
                //      <LocationStreet>
                //          <StreetNumberText>NO</StreetNumberText>                                            PREHOUSENO     Text containing the street-level address number of the location. Format: X…X
                // 
                //          <StreetPredirectionalText>PDIR</StreetPredirectionalText>                          PREDIR         Text string containing the street directional prefix that precedes the street name and any street type value (e.g., //NORTH 54// or //SOUTH WEST 57// or //NORTH 41ST//). Format: X...X
                // 
                //          <StreetName>NA</StreetName>                                                        PRESTREET      Text string containing street name without a proper occurrence of a street type attached. Format: X…(30)
                // 
                //          <StreetCategoryText>SFX</StreetCategoryText>                                       PRETYPE        Text string containing street type. Format: X…X
                // 
                //          <StreetPostdirectionalText>PDIR</StreetPostdirectionalText>                        PREDIRSUFFIX   Text string containing the street directional suffix that may succeed the street name and any street type value (e.g., //NORTH 54 EAST// or //SOUTH 57// or //41ST SOUTH//. Format: X...X
                //      </LocationStreet>
                //  </StructuredAddress>
                //
                //  <LocationCityName>City</LocationCityName>                                                  Text string containing the primary political jurisdiction name. Format: X…(50)
                //                                                                                             (Used to be PRECITY)  Text string containing the primary political jurisdiction name. Format: X…(50)
                //  <LocationStateUSPostalServiceCode>State</LocationStateUSPostalServiceCode>                 Character string containing an acronym defined by the USPS to represent a state, country, or territory. (Used to be a default, was PREST) Format: XX
                //  <LocationPostalCode>Zip</LocationPostalCode>                                               PREZIP         X…(12) Character string containing the “U.S. Postal ZIP Code” for the location (could be a mail drop)
                //
                //  <LocationCoordinates>                                                                      PRELATITUDE    GPS latitude of callers location represeted as a string
                //                                                                                             PRELONGITUDE   GPS longitude of callers location represeted as a string
                //      <Latitude>
                //           <AngularDegreeValue>XSD:Integer</AngularDegreeValue>
                //      </Latitude>
                //      <Longitude>
                //          <AngularDegreeValue>XSD:Integer</AngularDegreeValue>
                //      </Longitude>
                //  </LocationCoordinates>
                //</PersonAddress>
                try
                {
                    // StreetApt uses the extension namespace for AddressSecondaryUnitText inside
                    // the core StructuredAddress, as in the caller reader.
                    fields.Add("StreetApt", doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceVictim").ElementAt(index).Element(nsExt + "Victim").Element(nsExt + "PersonAddress").Element(nsCore + "StructuredAddress").Element(nsExt + "AddressSecondaryUnitText").Value);
                }
                catch { fields.Add("StreetApt", ""); }
                try
                {
                    // The street parts use core LocationStreet and the shared short keys.
                    fields.Add("StreetNum", doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceVictim").ElementAt(index).Element(nsExt + "Victim").Element(nsExt + "PersonAddress").Element(nsCore + "StructuredAddress").Element(nsCore + "LocationStreet").Element(nsCore + "StreetNumberText").Value);
                }
                catch { fields.Add("StreetNum", ""); }
                try
                {
                    fields.Add("StreetPreDir", doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceVictim").ElementAt(index).Element(nsExt + "Victim").Element(nsExt + "PersonAddress").Element(nsCore + "StructuredAddress").Element(nsCore + "LocationStreet").Element(nsCore + "StreetPredirectionalText").Value);
                }
                catch { fields.Add("StreetPreDir", ""); }
                try
                {
                    fields.Add("StreetName", doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceVictim").ElementAt(index).Element(nsExt + "Victim").Element(nsExt + "PersonAddress").Element(nsCore + "StructuredAddress").Element(nsCore + "LocationStreet").Element(nsCore + "StreetName").Value);
                }
                catch { fields.Add("StreetName", ""); }
                try
                {
                    fields.Add("StreetSuf", doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceVictim").ElementAt(index).Element(nsExt + "Victim").Element(nsExt + "PersonAddress").Element(nsCore + "StructuredAddress").Element(nsCore + "LocationStreet").Element(nsCore + "StreetCategoryText").Value);
                }
                catch { fields.Add("StreetSuf", ""); }
                try
                {
                    fields.Add("StreetPostDir", doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceVictim").ElementAt(index).Element(nsExt + "Victim").Element(nsExt + "PersonAddress").Element(nsCore + "StructuredAddress").Element(nsCore + "LocationStreet").Element(nsCore + "StreetPostdirectionalText").Value);
                }
                catch { fields.Add("StreetPostDir", ""); }
                try
                {
                    // City, state and zip come from inside StructuredAddress.
                    fields.Add("City", doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceVictim").ElementAt(index).Element(nsExt + "Victim").Element(nsExt + "PersonAddress").Element(nsCore + "StructuredAddress").Element(nsCore + "LocationCityName").Value);
                }
                catch { fields.Add("City", ""); }
                try
                {
                    fields.Add("State", doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceVictim").ElementAt(index).Element(nsExt + "Victim").Element(nsExt + "PersonAddress").Element(nsCore + "StructuredAddress").Element(nsCore + "LocationStateUSPostalServiceCode").Value);
                }
                catch { fields.Add("State", ""); }
                try
                {
                    fields.Add("Zip", doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceVictim").ElementAt(index).Element(nsExt + "Victim").Element(nsExt + "PersonAddress").Element(nsCore + "StructuredAddress").Element(nsCore + "LocationPostalCode").Value);
                }
                catch { fields.Add("Zip", ""); }
                // Coordinates are dot-joined from degree, minute and second, so the parts 12, 34
                // and 56 give 12.34.56.
                string latitude = string.Empty;
                string longitude = string.Empty;
                try
                {
                    // LocationCoordinates hangs off PersonAddress in the extension namespace; if
                    // it is missing, both coordinate keys are empty.
                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceVictim").ElementAt(index).Element(nsExt + "Victim").Element(nsExt + "PersonAddress").Element(nsExt + "LocationCoordinates").Element(nsExt + "Latitude").Element(nsCore + "AngularDegreeValue")))
                    {
                        latitude = latitude + doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceVictim").ElementAt(index).Element(nsExt + "Victim").Element(nsExt + "PersonAddress").Element(nsExt + "LocationCoordinates").Element(nsExt + "Latitude").Element(nsCore + "AngularDegreeValue").Value;
                    }

                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceVictim").ElementAt(index).Element(nsExt + "Victim").Element(nsExt + "PersonAddress").Element(nsExt + "LocationCoordinates").Element(nsExt + "Latitude").Element(nsCore + "AngularMinuteValue")))
                    {
                        latitude = latitude + "." + doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceVictim").ElementAt(index).Element(nsExt + "Victim").Element(nsExt + "PersonAddress").Element(nsExt + "LocationCoordinates").Element(nsExt + "Latitude").Element(nsCore + "AngularMinuteValue").Value;
                    }

                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceVictim").ElementAt(index).Element(nsExt + "Victim").Element(nsExt + "PersonAddress").Element(nsExt + "LocationCoordinates").Element(nsExt + "Latitude").Element(nsCore + "AngularSecondValue")))
                    {
                        latitude = latitude + "." + doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceVictim").ElementAt(index).Element(nsExt + "Victim").Element(nsExt + "PersonAddress").Element(nsExt + "LocationCoordinates").Element(nsExt + "Latitude").Element(nsCore + "AngularSecondValue").Value;
                    }
                    // Stored before longitude so that the catch adds Latitude only when this line
                    // was never reached.
                    fields.Add("Latitude", latitude);

                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceVictim").ElementAt(index).Element(nsExt + "Victim").Element(nsExt + "PersonAddress").Element(nsExt + "LocationCoordinates").Element(nsExt + "Longitude").Element(nsCore + "AngularDegreeValue")))
                    {
                        longitude = longitude + doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceVictim").ElementAt(index).Element(nsExt + "Victim").Element(nsExt + "PersonAddress").Element(nsExt + "LocationCoordinates").Element(nsExt + "Longitude").Element(nsCore + "AngularDegreeValue").Value;
                    }

                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceVictim").ElementAt(index).Element(nsExt + "Victim").Element(nsExt + "PersonAddress").Element(nsExt + "LocationCoordinates").Element(nsExt + "Longitude").Element(nsCore + "AngularMinuteValue")))
                    {
                        longitude = longitude + "." + doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceVictim").ElementAt(index).Element(nsExt + "Victim").Element(nsExt + "PersonAddress").Element(nsExt + "LocationCoordinates").Element(nsExt + "Longitude").Element(nsCore + "AngularMinuteValue").Value;
                    }

                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceVictim").ElementAt(index).Element(nsExt + "Victim").Element(nsExt + "PersonAddress").Element(nsExt + "LocationCoordinates").Element(nsExt + "Longitude").Element(nsCore + "AngularSecondValue")))
                    {
                        longitude = longitude + "." + doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceVictim").ElementAt(index).Element(nsExt + "Victim").Element(nsExt + "PersonAddress").Element(nsExt + "LocationCoordinates").Element(nsExt + "Longitude").Element(nsCore + "AngularSecondValue").Value;
                    }
                    fields.Add("Longitude", longitude);
                }
                catch { if (!fields.ContainsKey("Latitude")) fields.Add("Latitude", ""); fields.Add("Longitude", ""); }

            }
            catch (Exception ex)
            {
                // Per-field catches keep a bad index or a missing field out of this log.
                _traceLogSource.TraceEvent(System.Diagnostics.TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "XMLHelper", "MethodName", "GetFieldsFromVictimInfo", "Exception", ex.Message);
            }
            return fields;
        }

        #endregion

        #region Witness Info

        /// <summary>
        /// Gets the number of CallParties in the WitnessInfo portion of a Closed CFS Packet
        /// </summary>
        /// <param name="doc"></param>
        /// <returns></returns>
        public int GetCallPartyCountFromWitnessInfo(XDocument doc)
        {
            // Zero on failure and when there are no witnesses.
            int count = 0;
            XNamespace nsExt = @"http://ralbevik.gov/dps/CADInformationExchange/ClosedCallForService/Extension/1.0";
            XNamespace nsRoot = @"http://ralbevik.gov/dps/CADInformationExchange/ClosedCallForService/Root/1.0";
            XNamespace nsEMI = @"http://niem.gov/niem/domains/emergencyManagement/2.1";
            XNamespace nsJXDM = @"http://niem.gov/niem/domains/jxdm/4.1";
            XNamespace nsScreening = @"http://niem.gov/niem/domains/screening/2.1";
            XNamespace nsCore = @"http://niem.gov/niem/niem-core/2.0";
            try
            {
                // Counts direct CallForServiceWitness children; pair it with
                // GetFieldsFromWitnessInfo over indexes 0 to count minus 1.
                count = doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceWitness").Count();
            }
            catch (Exception ex)
            {
                // Logged for a null doc or a missing Body or ClosedCallForService.
                _traceLogSource.TraceEvent(System.Diagnostics.TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "XMLHelper", "MethodName", "GetCallPartyCountFromWitnessInfo", "Exception", ex.Message);
            }
            return count;
        }


        /// <summary>
        /// Same keys and rules as the caller reader for CallForServiceWitness entries. Phone parts
        /// come from the entry itself, and person details from its Witness child.
        /// </summary>
        public Dictionary<string, string> GetFieldsFromWitnessInfo(XDocument doc, int index)
        {
            Dictionary<string, string> fields = new Dictionary<string, string>();
            try
            {
                XNamespace nsExt = @"http://ralbevik.gov/dps/CADInformationExchange/ClosedCallForService/Extension/1.0";
                XNamespace nsRoot = @"http://ralbevik.gov/dps/CADInformationExchange/ClosedCallForService/Root/1.0";
                XNamespace nsEMI = @"http://niem.gov/niem/domains/emergencyManagement/2.1";
                XNamespace nsJXDM = @"http://niem.gov/niem/domains/jxdm/4.1";
                XNamespace nsScreening = @"http://niem.gov/niem/domains/screening/2.1";
                XNamespace nsCore = @"http://niem.gov/niem/niem-core/2.0";

                // Area, exchange and line are joined with dashes; missing parts drop out along
                // with their dash.
                string phone = string.Empty;

                //<PhoneNumber>
                //  <TelephoneAreaCodeID>num1</TelephoneAreaCodeID>
                //</PhoneNumber>
                try
                {
                    // A failure here clears the number before the remaining parts.
                    phone = doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceWitness").ElementAt(index).Element(nsExt + "PhoneNumber").Element(nsCore + "TelephoneAreaCodeID").Value;
                }
                catch { phone = ""; }

                //<PhoneNumber>
                //  <TelephoneExchangeID>num2</TelephoneExchangeID>
                //</PhoneNumber>
                try
                {
                    // With no area code, exchange 2 gives -2 at this point.
                    phone = phone + "-" + doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceWitness").ElementAt(index).Element(nsExt + "PhoneNumber").Element(nsCore + "TelephoneExchangeID").Value;
                }
                catch { phone = phone + ""; }


                //<PhoneNumber>
                //  <TelephoneLineID>num3</TelephoneLineID>
                //</PhoneNumber>
                try
                {
                    // The line part completes the number, for example -2-3.
                    phone = phone + "-" + doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceWitness").ElementAt(index).Element(nsExt + "PhoneNumber").Element(nsCore + "TelephoneLineID").Value;
                }
                catch { phone = phone + ""; }

                //<PhoneNumber>
                //  <TelephoneCategoryText>HP</TelephoneCategoryText>
                //</PhoneNumber>
                string phoneType = string.Empty;
                try
                {
                    // Missing category text means HP.
                    phoneType = doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceWitness").ElementAt(index).Element(nsExt + "PhoneNumber").Element(nsExt + "TelephoneCategoryText").Value;
                }
                catch { phoneType = "HP"; }

                // Case-insensitive choice among HomePhone, CellPhone and OfficePhone, with
                // HomePhone for any other code.
                switch (phoneType.ToUpper())
                {
                    case "HP":
                        fields.Add("HomePhone", phone);
                        break;
                    case "CP":
                        fields.Add("CellPhone", phone);
                        break;
                    case "OP":
                        fields.Add("OfficePhone", phone);
                        break;
                    default:
                        // Exactly one phone key is added whatever the category text says.
                        fields.Add("HomePhone", phone);
                        break;
                }


                //<PersonBirthDate>
                //  <Date>YYYY-MM-DD</Date>
                //</PersonBirthDate>
                try
                {
                    string dob = string.Empty;
                    // Read from Witness/PersonBirthDate/Date.
                    dob = doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceWitness").ElementAt(index).Element(nsExt + "Witness").Element(nsCore + "PersonBirthDate").Element(nsCore + "Date").Value;
                    string[] dobparts = dob.Split(new char[] { '-' });
                    // YYYY-MM-DD becomes YYYYMMDD; fewer than three parts throw and DOB is empty.
                    dob = dobparts[0] + dobparts[1] + dobparts[2];
                    fields.Add("DOB", dob);
                }
                catch { fields.Add("DOB", ""); }

                //<PersonName>
                //   <PersonGivenName>XSD:Text</PersonGivenName>
                //</PersonName>
                try
                {
                    // Name parts map to FirstName, MiddleName and LastName.
                    fields.Add("FirstName", doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceWitness").ElementAt(index).Element(nsExt + "Witness").Element(nsCore + "PersonName").Element(nsCore + "PersonGivenName").Value);
                }
                catch { fields.Add("FirstName", ""); }
                //<PersonName>
                //   <PersonMiddleName>XSD:Text</PersonMiddleName>
                //</PersonName>
                try
                {
                    fields.Add("MiddleName", doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceWitness").ElementAt(index).Element(nsExt + "Witness").Element(nsCore + "PersonName").Element(nsCore + "PersonMiddleName").Value);
                }
                catch { fields.Add("MiddleName", ""); }

                //<PersonName>
                //   <PersonSurName>XSD:Text</PersonSurName>
                //</PersonName>
                try
                {
                    fields.Add("LastName", doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceWitness").ElementAt(index).Element(nsExt + "Witness").Element(nsCore + "PersonName").Element(nsCore + "PersonSurName").Value);
                }
                catch { fields.Add("LastName", ""); }

                //<PersonRaceCode>Race</PersonRaceCode>  C 1
                //Contains a “A”, “B”, “I”, “U”, or “W” according to NCIC race codes: See Sec. 3.4.
                try
                {
                    // Race code copied as text.
                    fields.Add("Race", doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceWitness").ElementAt(index).Element(nsExt + "Witness").Element(nsCore + "PersonRaceCode").Value);
                }
                catch { fields.Add("Race", ""); }

                //<PersonSexCode>Sex</PersonSexCode> C Size: 1 character Format: //M | F | O | U//
                //Contains a “M”, “F”, “O”, or “U” according to NIMS data type IAIS-DM v1.0 §5.1.3. All other values will be rejected as non-conforming.
                try
                {
                    // Sex code copied as text.
                    fields.Add("Sex", doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceWitness").ElementAt(index).Element(nsExt + "Witness").Element(nsCore + "PersonSexCode").Value);
                }
                catch { fields.Add("Sex", ""); }

                //<Guid>Guid</Guid> alphanumeric
                //Global GUID for this call party
                try
                {
                    // The GUID is read from the Witness element's extension-namespaced Guid child.
                    fields.Add("Guid", doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceWitness").ElementAt(index).Element(nsExt + "Witness").Element(nsExt + "Guid").Value);
                }
                catch { fields.Add("Guid", ""); }

                //<PersonAddress>
                //  <StructuredAddress>                                                                        PREAPTNO       Text string containing the secondary address unit designator and associated value (e.g., //APARTMENT NO. 1//, //SUITE 102//). Format: X...X
                //      <AddressSecondaryUnitText>#</AddressSecondaryUnitText>
                // 
                //      <LocationStreet>
                //          <StreetNumberText>NO</StreetNumberText>                                            PREHOUSENO     Text containing the street-level address number of the location. Format: X…X
                // 
                //          <StreetPredirectionalText>PDIR</StreetPredirectionalText>                          PREDIR         Text string containing the street directional prefix that precedes the street name and any street type value (e.g., //NORTH 54// or //SOUTH WEST 57// or //NORTH 41ST//). Format: X...X
                // 
                //          <StreetName>NA</StreetName>                                                        PRESTREET      Text string containing street name without a proper occurrence of a street type attached. Format: X…(30)
                // 
                //          <StreetCategoryText>SFX</StreetCategoryText>                                       PRETYPE        Text string containing street type. Format: X…X
                // 
                //          <StreetPostdirectionalText>PDIR</StreetPostdirectionalText>                        PREDIRSUFFIX   Text string containing the street directional suffix that may succeed the street name and any street type value (e.g., //NORTH 54 EAST// or //SOUTH 57// or //41ST SOUTH//. Format: X...X
                //      </LocationStreet>
                //  </StructuredAddress>
                //
                //  <LocationCityName>City</LocationCityName>                                                  Text string containing the primary political jurisdiction name. Format: X…(50)
                //                                                                                             (Used to be PRECITY)  Text string containing the primary political jurisdiction name. Format: X…(50)
                //  <LocationStateUSPostalServiceCode>State</LocationStateUSPostalServiceCode>                 Character string containing an acronym defined by the USPS to represent a state, country, or territory. (Used to be a default, was PREST) Format: XX
                //  <LocationPostalCode>Zip</LocationPostalCode>                                               PREZIP         X…(12) Character string containing the “U.S. Postal ZIP Code” for the location (could be a mail drop)
                //
                //  <LocationCoordinates>                                                                      PRELATITUDE    GPS latitude of callers location represeted as a string
                //                                                                                             PRELONGITUDE   GPS longitude of callers location represeted as a string
                //      <Latitude>
                //           <AngularDegreeValue>XSD:Integer</AngularDegreeValue>
                //      </Latitude>
                //      <Longitude>
                //          <AngularDegreeValue>XSD:Integer</AngularDegreeValue>
                //      </Longitude>
                //  </LocationCoordinates>
                //</PersonAddress>
                try
                {
                    // The unit text is in the extension namespace inside the core
                    // StructuredAddress, unlike the core street parts.
                    fields.Add("StreetApt", doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceWitness").ElementAt(index).Element(nsExt + "Witness").Element(nsExt + "PersonAddress").Element(nsCore + "StructuredAddress").Element(nsExt + "AddressSecondaryUnitText").Value);
                }
                catch { fields.Add("StreetApt", ""); }
                try
                {
                    // Street parts come from core LocationStreet, each in its own try.
                    fields.Add("StreetNum", doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceWitness").ElementAt(index).Element(nsExt + "Witness").Element(nsExt + "PersonAddress").Element(nsCore + "StructuredAddress").Element(nsCore + "LocationStreet").Element(nsCore + "StreetNumberText").Value);
                }
                catch { fields.Add("StreetNum", ""); }
                try
                {
                    fields.Add("StreetPreDir", doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceWitness").ElementAt(index).Element(nsExt + "Witness").Element(nsExt + "PersonAddress").Element(nsCore + "StructuredAddress").Element(nsCore + "LocationStreet").Element(nsCore + "StreetPredirectionalText").Value);
                }
                catch { fields.Add("StreetPreDir", ""); }
                try
                {
                    fields.Add("StreetName", doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceWitness").ElementAt(index).Element(nsExt + "Witness").Element(nsExt + "PersonAddress").Element(nsCore + "StructuredAddress").Element(nsCore + "LocationStreet").Element(nsCore + "StreetName").Value);
                }
                catch { fields.Add("StreetName", ""); }
                try
                {
                    fields.Add("StreetSuf", doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceWitness").ElementAt(index).Element(nsExt + "Witness").Element(nsExt + "PersonAddress").Element(nsCore + "StructuredAddress").Element(nsCore + "LocationStreet").Element(nsCore + "StreetCategoryText").Value);
                }
                catch { fields.Add("StreetSuf", ""); }
                try
                {
                    fields.Add("StreetPostDir", doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceWitness").ElementAt(index).Element(nsExt + "Witness").Element(nsExt + "PersonAddress").Element(nsCore + "StructuredAddress").Element(nsCore + "LocationStreet").Element(nsCore + "StreetPostdirectionalText").Value);
                }
                catch { fields.Add("StreetPostDir", ""); }
                try
                {
                    // City, state and zip are read inside StructuredAddress.
                    fields.Add("City", doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceWitness").ElementAt(index).Element(nsExt + "Witness").Element(nsExt + "PersonAddress").Element(nsCore + "StructuredAddress").Element(nsCore + "LocationCityName").Value);
                }
                catch { fields.Add("City", ""); }
                try
                {
                    fields.Add("State", doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceWitness").ElementAt(index).Element(nsExt + "Witness").Element(nsExt + "PersonAddress").Element(nsCore + "StructuredAddress").Element(nsCore + "LocationStateUSPostalServiceCode").Value);
                }
                catch { fields.Add("State", ""); }
                try
                {
                    fields.Add("Zip", doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceWitness").ElementAt(index).Element(nsExt + "Witness").Element(nsExt + "PersonAddress").Element(nsCore + "StructuredAddress").Element(nsCore + "LocationPostalCode").Value);
                }
                catch { fields.Add("Zip", ""); }
                // Coordinates are built by joining degree, minute and second with dots; 12, 34 and
                // 56 give 12.34.56.
                string latitude = string.Empty;
                string longitude = string.Empty;
                try
                {
                    // A missing PersonAddress or LocationCoordinates throws here and both
                    // coordinate keys become empty.
                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceWitness").ElementAt(index).Element(nsExt + "Witness").Element(nsExt + "PersonAddress").Element(nsExt + "LocationCoordinates").Element(nsExt + "Latitude").Element(nsCore + "AngularDegreeValue")))
                    {
                        latitude = latitude + doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceWitness").ElementAt(index).Element(nsExt + "Witness").Element(nsExt + "PersonAddress").Element(nsExt + "LocationCoordinates").Element(nsExt + "Latitude").Element(nsCore + "AngularDegreeValue").Value;
                    }

                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceWitness").ElementAt(index).Element(nsExt + "Witness").Element(nsExt + "PersonAddress").Element(nsExt + "LocationCoordinates").Element(nsExt + "Latitude").Element(nsCore + "AngularMinuteValue")))
                    {
                        latitude = latitude + "." + doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceWitness").ElementAt(index).Element(nsExt + "Witness").Element(nsExt + "PersonAddress").Element(nsExt + "LocationCoordinates").Element(nsExt + "Latitude").Element(nsCore + "AngularMinuteValue").Value;
                    }

                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceWitness").ElementAt(index).Element(nsExt + "Witness").Element(nsExt + "PersonAddress").Element(nsExt + "LocationCoordinates").Element(nsExt + "Latitude").Element(nsCore + "AngularSecondValue")))
                    {
                        latitude = latitude + "." + doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceWitness").ElementAt(index).Element(nsExt + "Witness").Element(nsExt + "PersonAddress").Element(nsExt + "LocationCoordinates").Element(nsExt + "Latitude").Element(nsCore + "AngularSecondValue").Value;
                    }
                    // Latitude is kept even if the longitude lookup fails afterwards.
                    fields.Add("Latitude", latitude);

                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceWitness").ElementAt(index).Element(nsExt + "Witness").Element(nsExt + "PersonAddress").Element(nsExt + "LocationCoordinates").Element(nsExt + "Longitude").Element(nsCore + "AngularDegreeValue")))
                    {
                        longitude = longitude + doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceWitness").ElementAt(index).Element(nsExt + "Witness").Element(nsExt + "PersonAddress").Element(nsExt + "LocationCoordinates").Element(nsExt + "Longitude").Element(nsCore + "AngularDegreeValue").Value;
                    }

                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceWitness").ElementAt(index).Element(nsExt + "Witness").Element(nsExt + "PersonAddress").Element(nsExt + "LocationCoordinates").Element(nsExt + "Longitude").Element(nsCore + "AngularMinuteValue")))
                    {
                        longitude = longitude + "." + doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceWitness").ElementAt(index).Element(nsExt + "Witness").Element(nsExt + "PersonAddress").Element(nsExt + "LocationCoordinates").Element(nsExt + "Longitude").Element(nsCore + "AngularMinuteValue").Value;
                    }

                    if (!NodeIsNull(doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceWitness").ElementAt(index).Element(nsExt + "Witness").Element(nsExt + "PersonAddress").Element(nsExt + "LocationCoordinates").Element(nsExt + "Longitude").Element(nsCore + "AngularSecondValue")))
                    {
                        longitude = longitude + "." + doc.Root.Element("Body").Element(nsRoot + "ClosedCallForService").Elements(nsExt + "CallForServiceWitness").ElementAt(index).Element(nsExt + "Witness").Element(nsExt + "PersonAddress").Element(nsExt + "LocationCoordinates").Element(nsExt + "Longitude").Element(nsCore + "AngularSecondValue").Value;
                    }
                    fields.Add("Longitude", longitude);
                }
                catch { if (!fields.ContainsKey("Latitude")) fields.Add("Latitude", ""); fields.Add("Longitude", ""); }

            }
            catch (Exception ex)
            {
                // Field-level failures are handled above and do not reach this log.
                _traceLogSource.TraceEvent(System.Diagnostics.TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "XMLHelper", "MethodName", "GetFieldsFromWitnessInfo", "Exception", ex.Message);
            }
            return fields;
        }

        #endregion

        #endregion



        /// <summary>
        /// True only for a null reference. An element that exists but has empty text counts as
        /// present, so callers then store an empty string.
        /// </summary>
        private bool NodeIsNull(XNode node)
        {
            if (node != null)
                return false;
            else
                return true;
        }

    }
}
