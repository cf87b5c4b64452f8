/*
 * Reads values from CAD packet XML and writes values back into it, using LINQ to XML. Single-value
 * getters read the Value attribute of a named child of a given element, and the Add methods append
 * a GUID child to a node. Two readers parse a whole packet string and collect fields into a string
 * dictionary: one takes the Header children, the other takes the namespaced address fields of a
 * premise query. BuildHeaderFromCadPacket writes header values into a document that is already
 * parsed and returns it as a string. Each public method wraps its work in try/catch, writes an
 * Error event to the one trace source on failure, and returns whatever value it had reached.
 * Callers therefore get empty strings, null nodes or partial dictionaries, not exceptions, when
 * the XML is not shaped as expected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using System.Xml.Linq;
using System.Xml.XPath;

namespace QuaveVik.Zalvero.Cad2Cad.Server.Common.Helpers
{
    public partial class XMLHelper
    {
        /// <summary>
        /// Used by every method in this class for error logging. Each event carries the id
        /// XMLHelperEvents.XMLHelperException and a message of ClassName, MethodName and Exception
        /// pairs, so log entries can be told apart by the method name string.
        /// </summary>
        private TraceSource _traceLogSource;

        /// <summary>
        /// Creates the source named "TraceLogSource" at SourceLevels.All, so the source's own level
        /// does not filter out Error events. Which listeners receive them is set outside this
        /// class, through the usual TraceSource configuration.
        /// </summary>
        public XMLHelper()
        {
            _traceLogSource = new TraceSource("TraceLogSource", SourceLevels.All);
        }

        /// <summary>
        /// Returns the Value attribute of the first CALLNUM child, or an empty string if it cannot.
        /// A null element, a missing CALLNUM child or a CALLNUM without a Value attribute each make
        /// the chained call throw NullReferenceException, which is logged and swallowed. An empty
        /// result therefore can't be told apart from an attribute whose value really is empty.
        /// </summary>
        public string GetCallNumber(XElement element)
        {
            string value = string.Empty;
            
            try
            {
                value = element.Element("CALLNUM").Attribute("Value").Value;
            }

            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, (int)XMLHelperEvents.XMLHelperException,
                                          "{0}:{1}  {2}:{3}  {4}:{5}",
                                          "ClassName", "XMLHelper",
                                          "MethodName", "GetCallNumber",
                                          "Exception", ex.Message);
            }

            return value;
        }

        /// <summary>
        /// Same pattern as GetCallNumber, reading PERSONTYPE. A missing child or attribute is
        /// logged and gives an empty string, not an exception.
        /// </summary>
        public string GetCallPartyType(XElement element)
        {
            string value = string.Empty;
            
            try
            {
                value = element.Element("PERSONTYPE").Attribute("Value").Value;
            }

            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, (int)XMLHelperEvents.XMLHelperException,
                                          "{0}:{1}  {2}:{3}  {4}:{5}",
                                          "ClassName", "XMLHelper",
                                          "MethodName", "GetCallPartyType",
                                          "Exception", ex.Message);
            }

            return value;
        }

        /// <summary>
        /// Same pattern, reading CREATEDID. The result is raw attribute text with no trimming or
        /// validation.
        /// </summary>
        public string GetCreatedID(XElement element)
        {
            string value = string.Empty;
            
            try
            {
                value = element.Element("CREATEDID").Attribute("Value").Value;
            }

            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, (int)XMLHelperEvents.XMLHelperException,
                                          "{0}:{1}  {2}:{3}  {4}:{5}",
                                          "ClassName", "XMLHelper",
                                          "MethodName", "GetCreatedID",
                                          "Exception", ex.Message);
            }

            return value;
        }

        /// <summary>
        /// Date, time and seconds live in three separate children (CREATEDDATE, CREATEDTIME,
        /// CREATEDSEC) and are returned as raw strings, never parsed here. Joining them into one
        /// timestamp, and deciding what to do when one of them comes back empty, is left to the
        /// caller.
        /// </summary>
        public string GetCreatedDate(XElement element)
        {
            string value = string.Empty;
            
            try
            {
                value = element.Element("CREATEDDATE").Attribute("Value").Value;
            }

            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, (int)XMLHelperEvents.XMLHelperException,
                                          "{0}:{1}  {2}:{3}  {4}:{5}",
                                          "ClassName", "XMLHelper",
                                          "MethodName", "GetCreatedDate",
                                          "Exception", ex.Message);
            }

            return value;
        }

        /// <summary>
        /// Same pattern as GetCreatedDate, reading CREATEDTIME. A failure gives an empty string
        /// after one logged error.
        /// </summary>
        public string GetCreatedTime(XElement element)
        {
            string value = string.Empty;
            
            try
            {
                value = element.Element("CREATEDTIME").Attribute("Value").Value;
            }

            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, (int)XMLHelperEvents.XMLHelperException,
                                          "{0}:{1}  {2}:{3}  {4}:{5}",
                                          "ClassName", "XMLHelper",
                                          "MethodName", "GetCreatedTime",
                                          "Exception", ex.Message);
            }

            return value;
        }

        /// <summary>
        /// Same pattern as GetCreatedDate, reading CREATEDSEC. A failure gives an empty string
        /// after one logged error.
        /// </summary>
        public string GetCreatedSec(XElement element)
        {
            string value = string.Empty;
            
            try
            {
                value = element.Element("CREATEDSEC").Attribute("Value").Value;
            }

            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, (int)XMLHelperEvents.XMLHelperException,
                                          "{0}:{1}  {2}:{3}  {4}:{5}",
                                          "ClassName", "XMLHelper",
                                          "MethodName", "GetCreatedSec",
                                          "Exception", ex.Message);
            }

            return value;
        }

        /// <summary>
        /// Appends a CALLPARTYGUID child holding guid in its Value attribute and returns the same
        /// node, now changed in place. If callPartyNode is null, or guid is null (the XAttribute
        /// constructor rejects a null value), the error is logged and null is returned. Add does
        /// not replace an existing child, so calling this twice leaves two CALLPARTYGUID children.
        /// </summary>
        public XElement AddCallPartyGuid(XElement callPartyNode, string guid)
        {
            XElement returnnode = null; 
            
            try
            {
                callPartyNode.Add(new XElement("CALLPARTYGUID", new XAttribute("Value", guid)));
                // Assigned only after Add succeeds, so a non-null return always means the child
                // was added.
                returnnode = callPartyNode;
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, (int)XMLHelperEvents.XMLHelperException,
                                          "{0}:{1}  {2}:{3}  {4}:{5}",
                                          "ClassName", "XMLHelper",
                                          "MethodName", "AddCallPartyGuid",
                                          "Exception", ex.Message);
            }

            return returnnode;
        }

        /// <summary>
        /// Same pattern as AddCallPartyGuid, appending VEHICLEGUID. It returns the changed node, or
        /// null after a logged failure.
        /// </summary>
        public XElement AddVehicleGuid(XElement vehicleNode, string guid)
        {
            XElement returnnode = null;
           
            try
            {
                vehicleNode.Add(new XElement("VEHICLEGUID", new XAttribute("Value", guid)));
                returnnode = vehicleNode;
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, (int)XMLHelperEvents.XMLHelperException,
                                          "{0}:{1}  {2}:{3}  {4}:{5}",
                                          "ClassName", "XMLHelper",
                                          "MethodName", "AddVehicleGuid",
                                          "Exception", ex.Message);
            }

            return returnnode;
        }

        /// <summary>
        /// Same pattern as AddCallPartyGuid, appending VEHICLEOWNERGUID. It returns the changed
        /// node, or null after a logged failure.
        /// </summary>
        public XElement AddVehicleOwnerGuid(XElement vehicleOwnerNode, string guid)
        {
            XElement returnnode = null;
            
            try
            {
                vehicleOwnerNode.Add(new XElement("VEHICLEOWNERGUID", new XAttribute("Value", guid)));
                returnnode = vehicleOwnerNode;
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, (int)XMLHelperEvents.XMLHelperException,
                                          "{0}:{1}  {2}:{3}  {4}:{5}",
                                          "ClassName", "XMLHelper",
                                          "MethodName", "AddVehicleOwnerGuid",
                                          "Exception", ex.Message);
            }

            return returnnode;
        }

        /// <summary>
        /// Same pattern as AddCallPartyGuid, appending VEHICLEOPERATORGUID. It returns the changed
        /// node, or null after a logged failure.
        /// </summary>
        public XElement AddVehicleOperatorGuid(XElement vehicleOperatorNode, string guid)
        {
            XElement returnnode = null;
            
            try
            {
                vehicleOperatorNode.Add(new XElement("VEHICLEOPERATORGUID", new XAttribute("Value", guid)));
                returnnode = vehicleOperatorNode;
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, (int)XMLHelperEvents.XMLHelperException,
                                          "{0}:{1}  {2}:{3}  {4}:{5}",
                                          "ClassName", "XMLHelper",
                                          "MethodName", "AddVehicleOperatorGuid",
                                          "Exception", ex.Message);
            }

            return returnnode;
        }

        /// <summary>
        /// Parses the packet string and returns the text of the root's direct MessageType child.
        /// That child sits beside Header, not inside it. Text that is not well-formed XML makes
        /// Parse throw; this is logged and an empty string is returned. When NodeIsNull reports the
        /// child absent, the result is also an empty string, with nothing logged.
        /// </summary>
        public string GetMessageTypeFromHeader(string cadPacket)
        {
            string strMessageType = string.Empty;
            XDocument doc = null;

            try
            {
                doc = XDocument.Parse(cadPacket);
                if (doc != null)
                {
                    if (!NodeIsNull(doc.Root.Element("MessageType")))
                    {
                        // XElement.Value joins all descendant text, so a MessageType that has
                        // child elements returns their text run together.
                        strMessageType = doc.Root.Element("MessageType").Value;
                    }
                }                
            }            
            catch(Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, (int)XMLHelperEvents.XMLHelperException,
                                          "{0}:{1}  {2}:{3}  {4}:{5}",
                                          "ClassName", "XMLHelper",
                                          "MethodName", "GetMessageTypeFromHeader",
                                          "Exception", ex.Message);
            }
            finally
            {
                if (doc != null)
                {
                    doc = null;
                }
            }            

            return strMessageType;
        }

        /// <summary>
        /// Parses the packet and copies up to sixteen Header children into a dictionary keyed by
        /// element name. Keys are added only for the names checked below; any other Header children
        /// are ignored.
        /// </summary>
        public Dictionary<string, string> GetHeaderFromCadPacket(string cadPacket)
        {
            Dictionary<string, string> dcHeader = new Dictionary<string, string>();
            XDocument doc = null;
            
            try
            {
                // A parse failure jumps to the outer catch before any key is added, so an
                // unparseable packet returns an empty dictionary, not one filled with empty
                // values.
                doc = XDocument.Parse(cadPacket);
                // Each field has its own try, so one failing field does not stop the rest. If
                // Header itself is missing, the chained Element call on null throws, and each
                // block adds its key with an empty string. With <Root/>, all sixteen keys come
                // back as "". If Header is present but one child fails the NodeIsNull check, that
                // key is not added at all. Callers should therefore use ContainsKey or TryGetValue
                // rather than the indexer.
                try
                {
                    if (!NodeIsNull(doc.Root.Element("Header").Element("TransID")))
                    {
                        // The value is the element's full text. With
                        // <Header><TransID>7</TransID></Header>, TransID maps to "7".
                        dcHeader.Add("TransID", doc.Root.Element("Header").Element("TransID").Value);
                    }                   
                }
                catch (Exception)
                {
                    dcHeader.Add("TransID", "");
                }

                try
                {
                    if (!NodeIsNull(doc.Root.Element("Header").Element("QueryType")))
                    {
                        dcHeader.Add("QueryType", doc.Root.Element("Header").Element("QueryType").Value);
                    }
                }
                catch (Exception)
                {
                    dcHeader.Add("QueryType", "");
                }

                try
                {
                    if (!NodeIsNull(doc.Root.Element("Header").Element("QueueName")))
                    {
                        dcHeader.Add("QueueName", doc.Root.Element("Header").Element("QueueName").Value);
                    }                    
                }
                catch (Exception)
                {
                    dcHeader.Add("QueueName", "");
                }

                try
                {
                    if (!NodeIsNull(doc.Root.Element("Header").Element("FromServer")))
                    {
                        dcHeader.Add("FromServer", doc.Root.Element("Header").Element("FromServer").Value);
                    }                    
                }
                catch (Exception)
                {
                    dcHeader.Add("FromServer", "");
                }

                try
                {
                    if (!NodeIsNull(doc.Root.Element("Header").Element("FromID")))
                    {
                        dcHeader.Add("FromID", doc.Root.Element("Header").Element("FromID").Value);
                    }
                }
                catch (Exception)
                {
                    dcHeader.Add("FromID", "");
                }
                
                try
                {
                    if (!NodeIsNull(doc.Root.Element("Header").Element("ToID")))
                    {
                        dcHeader.Add("ToID", doc.Root.Element("Header").Element("ToID").Value);
                    }
                }
                catch (Exception)
                {
                    dcHeader.Add("ToID", "");
                }

                try
                {
                    if (!NodeIsNull(doc.Root.Element("Header").Element("OperatorID")))
                    {
                        dcHeader.Add("OperatorID", doc.Root.Element("Header").Element("OperatorID").Value);
                    }
                }
                catch (Exception)
                {
                    dcHeader.Add("OperatorID", "");
                }

                try
                {
                    if (!NodeIsNull(doc.Root.Element("Header").Element("WSID")))
                    {
                        dcHeader.Add("WSID", doc.Root.Element("Header").Element("WSID").Value);
                    }
                }
                catch (Exception)
                {
                    dcHeader.Add("WSID", "");
                }
                
                try
                {
                    if (!NodeIsNull(doc.Root.Element("Header").Element("Agency")))
                    {
                        dcHeader.Add("Agency", doc.Root.Element("Header").Element("Agency").Value);
                    }
                }
                catch (Exception)
                {
                    dcHeader.Add("Agency", "");
                }
                
                try
                {
                    if (!NodeIsNull(doc.Root.Element("Header").Element("Jurisdiction")))
                    {
                        dcHeader.Add("Jurisdiction", doc.Root.Element("Header").Element("Jurisdiction").Value);
                    }
                   
                }
                catch (Exception)
                {
                    dcHeader.Add("Jurisdiction", "");
                }

                try
                {
                    if (!NodeIsNull(doc.Root.Element("Header").Element("Zone")))
                    {
                        dcHeader.Add("Zone", doc.Root.Element("Header").Element("Zone").Value);
                    }                   
                }
                catch (Exception)
                {
                    dcHeader.Add("Zone", "");
                }
                
                try
                {
                    if (!NodeIsNull(doc.Root.Element("Header").Element("MaxReplies")))
                    {
                        dcHeader.Add("MaxReplies", doc.Root.Element("Header").Element("MaxReplies").Value);
                    }
                }
                catch (Exception)
                {
                    dcHeader.Add("MaxReplies", "");
                }

                try
                {
                    if (!NodeIsNull(doc.Root.Element("Header").Element("TimeStamp")))
                    {
                        dcHeader.Add("TimeStamp", doc.Root.Element("Header").Element("TimeStamp").Value);
                    }
                }
                catch (Exception)
                {
                    dcHeader.Add("TimeStamp", "");
                }

                try
                {
                    if (!NodeIsNull(doc.Root.Element("Header").Element("SubmissionID")))
                    {
                        dcHeader.Add("SubmissionID", doc.Root.Element("Header").Element("SubmissionID").Value);
                    }
                }
                catch
                {
                    dcHeader.Add("SubmissionID", "");
                }
                // Api and District follow the same rule as every other header field: an empty
                // string when Header is missing, no key when NodeIsNull rejects the child.
                try
                {
                    if (!NodeIsNull(doc.Root.Element("Header").Element("Api")))
                    {
                        dcHeader.Add("Api", doc.Root.Element("Header").Element("Api").Value);
                    }
                }
                catch
                {
                    dcHeader.Add("Api", "");
                }

                try
                {
                    if (!NodeIsNull(doc.Root.Element("Header").Element("District")))
                    {
                        dcHeader.Add("District", doc.Root.Element("Header").Element("District").Value);
                    }
                }
                catch
                {
                    dcHeader.Add("District", "");
                }
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, (int)XMLHelperEvents.XMLHelperException,
                                          "{0}:{1}  {2}:{3}  {4}:{5}",
                                          "ClassName", "XMLHelper",
                                          "MethodName", "GetHeaderFromCadPacket",
                                          "Exception", ex.Message);
            }
            finally
            {
                if (doc != null)
                {
                    doc = null;
                }
            }

            // May be empty or partial. Only the outer catch logs anything; a missing Header or
            // missing field adds no log entry.
            return dcHeader;
        }

        /// <summary>
        /// Reads only TransID. Unlike GetHeaderFromCadPacket, a missing Header here throws into the
        /// logging catch, so it is recorded as an error and an empty string is returned.
        /// </summary>
        public string GetTransIDFromHeader(string cadPacket)
        {
            string value = string.Empty;
            XDocument doc = null;
            
            try
            {
                doc = XDocument.Parse(cadPacket);
                if (doc != null)
                {
                    // Header is not checked for null on its own, so a packet without Header
                    // reaches the catch rather than this check.
                    if (!NodeIsNull(doc.Root.Element("Header").Element("TransID")))
                    {
                        value = doc.Root.Element("Header").Element("TransID").Value;
                    }
                }
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, (int)XMLHelperEvents.XMLHelperException,
                                          "{0}:{1}  {2}:{3}  {4}:{5}",
                                          "ClassName", "XMLHelper",
                                          "MethodName", "GetTransIDFromHeader",
                                          "Exception", ex.Message);
            }
            finally
            {
                if (doc != null)
                {
                    doc = null;
                }
            }

            return value;
        }

        /// <summary>
        /// Writes the given values into the existing Header children of doc, in place, and returns
        /// the document serialized. Nothing is created here, so every Header child named below must
        /// already exist. Fields are written in a fixed order, and the first failure stops the
        /// writing. A missing child, or a null argument for a field with no null guard (the
        /// XElement.Value setter rejects null), leaves earlier fields new and later ones old. The
        /// partly changed document is still serialized and returned.
        /// </summary>
        public string BuildHeaderFromCadPacket(XDocument doc, string transID, string queryType, string queueName,
                                               string fromServer, string fromID, string toID, string operatorID,
                                               string wSID, string agency, string jurisdiction,
                                               string zone, string maxReplies, string timeStamp, bool isQueryResponse,
                                               string api, string submissionID, string district)
        {
            try
            {   
                doc.Root.Element("Header").Element("TransID").Value = transID;

                // For a query response, the incoming QueryType "Request" is flipped to "Response";
                // any other value is copied. The comparison is ordinal and case-sensitive, so
                // "request" is copied unchanged.
                if (isQueryResponse)
                {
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
                    doc.Root.Element("Header").Element("QueryType").Value = queryType;
                }

                // Copied as given, with no mapping.
                doc.Root.Element("Header").Element("QueueName").Value = queueName;
               
               // "Bell" is the one source name replaced, with "ZALVERO". Every other value is
               // copied as given.
               if (fromServer == "Bell")
               {
                   doc.Root.Element("Header").Element("FromServer").Value = "ZALVERO";
               }

               else
               {
                   doc.Root.Element("Header").Element("FromServer").Value = fromServer;
               }

               // A response reverses the routing: the request's fromID becomes ToID and FromID is
               // cleared, and the toID argument is ignored. With fromID "A12" and toID "B7", a
               // response gets FromID "" and ToID "A12"; a non-response gets FromID "A12" and ToID
               // "B7".
               if (isQueryResponse)
               {
                   if (!string.IsNullOrEmpty(fromID))
                   {
                       doc.Root.Element("Header").Element("ToID").Value = fromID;
                       doc.Root.Element("Header").Element("FromID").Value = string.Empty;
                   }
                   else
                   {
                       // A response without a sender clears both ids, leaving no destination in
                       // the header.
                       doc.Root.Element("Header").Element("FromID").Value = string.Empty;
                       doc.Root.Element("Header").Element("ToID").Value = string.Empty;
                   }
               }
               else
               {
                   // A null or empty argument is written as an empty string. This keeps a null
                   // from reaching the Value setter for these two fields only.
                   if (!string.IsNullOrEmpty(fromID))
                   {
                       doc.Root.Element("Header").Element("FromID").Value = fromID;
                   }
                   else
                   {
                       doc.Root.Element("Header").Element("FromID").Value = string.Empty;
                   }


                   if (!string.IsNullOrEmpty(toID))
                   {
                       doc.Root.Element("Header").Element("ToID").Value = toID;
                   }
                   else
                   {
                       doc.Root.Element("Header").Element("ToID").Value = string.Empty;
                   }
               }
               
                // These nine values are copied without a null guard. A null argument throws at
                // that field and leaves the fields after it unwritten.
                doc.Root.Element("Header").Element("OperatorID").Value = operatorID;
                doc.Root.Element("Header").Element("WSID").Value = wSID;
                doc.Root.Element("Header").Element("Agency").Value = agency;
                doc.Root.Element("Header").Element("Jurisdiction").Value = jurisdiction;
                doc.Root.Element("Header").Element("Zone").Value = zone;
                doc.Root.Element("Header").Element("MaxReplies").Value = maxReplies;
                doc.Root.Element("Header").Element("SubmissionID").Value = submissionID;
                doc.Root.Element("Header").Element("Api").Value = api;
                doc.Root.Element("Header").Element("District").Value = district;
                
                // TimeStamp is written only for responses. Other packets keep whatever TimeStamp
                // the document already held, and the timeStamp argument is then ignored.
                if (isQueryResponse)
                {
                    doc.Root.Element("Header").Element("TimeStamp").Value = timeStamp;
                }
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, (int)XMLHelperEvents.XMLHelperException,
                                          "{0}:{1}  {2}:{3}  {4}:{5}",
                                          "ClassName", "XMLHelper",
                                          "MethodName", "BuildHeaderFromCadPacket",
                                          "Exception", ex.Message);
            }

            // Runs outside the try, so it serializes whatever state the document reached.
            // XDocument.ToString leaves out any XML declaration.
            return doc.ToString();// Return the revised xml
        }

        /// <summary>
        /// Parses a premise involvement query and copies up to eleven address fields into a
        /// dictionary keyed by local element name. Root and Body are matched with no namespace. The
        /// request element is in the root namespace, AddressRadiusText and PremiseAddress are in
        /// the extension namespace, and the structured address parts are in the nc namespace.
        /// </summary>
        public Dictionary<string, string> GetFieldsFromPremiseQuery(string cadPacket)
        {            
            Dictionary<string, string> dcFields = new Dictionary<string, string>();
            XDocument doc = null;

            try
            {
                doc = XDocument.Parse(cadPacket);
                // XNamespace plus a local name builds the qualified XName that Element matches on.
                // An element in another namespace, or in none, does not match: Element returns
                // null and the next call in the chain throws.
                XNamespace xmlns = "http://agency.example/CADInformationExchange/PremiseInvolvementQueryRequest/Root/1.0";
                XNamespace ext = "http://agency.example/CADInformationExchange/PremiseInvolvementQueryRequest/Extension/1.0";
                XNamespace nc = "http://niem.gov/niem/niem-core/2.0";

                // Same per-field rule as the header reader. If any element on the path above the
                // field is missing or in the wrong namespace, the key is added with an empty
                // string. A field that fails only the NodeIsNull check gets no key. If the request
                // element is missing entirely, all eleven keys come back as "".
                try
                {
                    if (!NodeIsNull(doc.Root.Element("Body").Element(xmlns + "PremiseInvolvementQueryRequest").Element(ext + "AddressRadiusText")))
                    {
                        dcFields.Add("AddressRadiusText", doc.Root.Element("Body").Element(xmlns + "PremiseInvolvementQueryRequest").Element(ext + "AddressRadiusText").Value);
                    }
                }
                catch (Exception)
                {
                    dcFields.Add("AddressRadiusText", "");
                }

                // The secondary unit sits directly under StructuredAddress, beside LocationStreet,
                // not inside it.
                try
                {
                    if (!NodeIsNull(doc.Root.Element("Body").Element(xmlns + "PremiseInvolvementQueryRequest").Element(ext + "PremiseAddress").Element(nc + "StructuredAddress").Element(nc + "AddressSecondaryUnitText")))
                    {
                        dcFields.Add("AddressSecondaryUnitText", doc.Root.Element("Body").Element(xmlns + "PremiseInvolvementQueryRequest").Element(ext + "PremiseAddress").Element(nc + "StructuredAddress").Element(nc + "AddressSecondaryUnitText").Value);
                    }
                }
                catch (Exception)
                {
                    dcFields.Add("AddressSecondaryUnitText", "");
                }

                // The five street parts sit one level deeper, under LocationStreet. A missing
                // LocationStreet makes those five keys empty strings, while city, county, state
                // and postal code are still read from StructuredAddress.
                try
                {
                    if (!NodeIsNull(doc.Root.Element("Body").Element(xmlns + "PremiseInvolvementQueryRequest").Element(ext + "PremiseAddress").Element(nc + "StructuredAddress").Element(nc + "LocationStreet").Element(nc + "StreetNumberText")))
                    {
                        dcFields.Add("StreetNumberText", doc.Root.Element("Body").Element(xmlns + "PremiseInvolvementQueryRequest").Element(ext + "PremiseAddress").Element(nc + "StructuredAddress").Element(nc + "LocationStreet").Element(nc + "StreetNumberText").Value);
                    }
                }
                catch (Exception)
                {
                    dcFields.Add("StreetNumberText", "");
                }

                try
                {
                    if (!NodeIsNull(doc.Root.Element("Body").Element(xmlns + "PremiseInvolvementQueryRequest").Element(ext + "PremiseAddress").Element(nc + "StructuredAddress").Element(nc + "LocationStreet").Element(nc + "StreetPredirectionalText")))
                    {
                        dcFields.Add("StreetPredirectionalText", doc.Root.Element("Body").Element(xmlns + "PremiseInvolvementQueryRequest").Element(ext + "PremiseAddress").Element(nc + "StructuredAddress").Element(nc + "LocationStreet").Element(nc + "StreetPredirectionalText").Value);
                    }
                }
                catch (Exception)
                {
                    dcFields.Add("StreetPredirectionalText", "");
                }

                try
                {
                    if (!NodeIsNull(doc.Root.Element("Body").Element(xmlns + "PremiseInvolvementQueryRequest").Element(ext + "PremiseAddress").Element(nc + "StructuredAddress").Element(nc + "LocationStreet").Element(nc + "StreetName")))
                    {
                        dcFields.Add("StreetName", doc.Root.Element("Body").Element(xmlns + "PremiseInvolvementQueryRequest").Element(ext + "PremiseAddress").Element(nc + "StructuredAddress").Element(nc + "LocationStreet").Element(nc + "StreetName").Value);
                    }
                }
                catch (Exception)
                {
                    dcFields.Add("StreetName", "");
                }

                try
                {
                    if (!NodeIsNull(doc.Root.Element("Body").Element(xmlns + "PremiseInvolvementQueryRequest").Element(ext + "PremiseAddress").Element(nc + "StructuredAddress").Element(nc + "LocationStreet").Element(nc + "StreetCategoryText")))
                    {
                        dcFields.Add("StreetCategoryText", doc.Root.Element("Body").Element(xmlns + "PremiseInvolvementQueryRequest").Element(ext + "PremiseAddress").Element(nc + "StructuredAddress").Element(nc + "LocationStreet").Element(nc + "StreetCategoryText").Value);
                    }
                }
                catch (Exception)
                {
                    dcFields.Add("StreetCategoryText", "");
                }

                try
                {
                    if (!NodeIsNull(doc.Root.Element("Body").Element(xmlns + "PremiseInvolvementQueryRequest").Element(ext + "PremiseAddress").Element(nc + "StructuredAddress").Element(nc + "LocationStreet").Element(nc + "StreetPostdirectionalText")))
                    {
                        dcFields.Add("StreetPostdirectionalText", doc.Root.Element("Body").Element(xmlns + "PremiseInvolvementQueryRequest").Element(ext + "PremiseAddress").Element(nc + "StructuredAddress").Element(nc + "LocationStreet").Element(nc + "StreetPostdirectionalText").Value);
                    }
                }
                catch (Exception)
                {
                    dcFields.Add("StreetPostdirectionalText", "");
                }

                // City, county, state code and postal code are direct children of
                // StructuredAddress, so they do not depend on LocationStreet being present.
                try
                {
                    if (!NodeIsNull(doc.Root.Element("Body").Element(xmlns + "PremiseInvolvementQueryRequest").Element(ext + "PremiseAddress").Element(nc + "StructuredAddress").Element(nc + "LocationCityName")))
                    {
                        dcFields.Add("LocationCityName", doc.Root.Element("Body").Element(xmlns + "PremiseInvolvementQueryRequest").Element(ext + "PremiseAddress").Element(nc + "StructuredAddress").Element(nc + "LocationCityName").Value);
                    }
                }
                catch (Exception)
                {
                    dcFields.Add("LocationCityName", "");
                }

                try
                {
                    if (!NodeIsNull(doc.Root.Element("Body").Element(xmlns + "PremiseInvolvementQueryRequest").Element(ext + "PremiseAddress").Element(nc + "StructuredAddress").Element(nc + "LocationCountyName")))
                    {
                        dcFields.Add("LocationCountyName", doc.Root.Element("Body").Element(xmlns + "PremiseInvolvementQueryRequest").Element(ext + "PremiseAddress").Element(nc + "StructuredAddress").Element(nc + "LocationCountyName").Value);
                    }
                }
                catch (Exception)
                {
                    dcFields.Add("LocationCountyName", "");
                }

                try
                {
                    if (!NodeIsNull(doc.Root.Element("Body").Element(xmlns + "PremiseInvolvementQueryRequest").Element(ext + "PremiseAddress").Element(nc + "StructuredAddress").Element(nc + "LocationStateUSPostalServiceCode")))
                    {
                        dcFields.Add("LocationStateUSPostalServiceCode", doc.Root.Element("Body").Element(xmlns + "PremiseInvolvementQueryRequest").Element(ext + "PremiseAddress").Element(nc + "StructuredAddress").Element(nc + "LocationStateUSPostalServiceCode").Value);
                    }
                }
                catch (Exception)
                {
                    dcFields.Add("LocationStateUSPostalServiceCode", "");
                }

                try
                {
                    if (!NodeIsNull(doc.Root.Element("Body").Element(xmlns + "PremiseInvolvementQueryRequest").Element(ext + "PremiseAddress").Element(nc + "StructuredAddress").Element(nc + "LocationPostalCode")))
                    {
                        dcFields.Add("LocationPostalCode", doc.Root.Element("Body").Element(xmlns + "PremiseInvolvementQueryRequest").Element(ext + "PremiseAddress").Element(nc + "StructuredAddress").Element(nc + "LocationPostalCode").Value);
                    }
                }
                catch (Exception)
                {
                    dcFields.Add("LocationPostalCode", "");
                }        
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, (int)XMLHelperEvents.XMLHelperException,
                                          "{0}:{1}  {2}:{3}  {4}:{5}",
                                          "ClassName", "XMLHelper",
                                          "MethodName", "GetFieldsFromPremiseQuery",
                                          "Exception", ex.Message);
            }
            finally
            {
                if (doc != null)
                {
                    doc = null;
                }
            }
                      
            // May be empty when parsing fails, or partial as described above. Values are raw
            // element text with no trimming or format checks.
            return dcFields;
        }
    }
}
