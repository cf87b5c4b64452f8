/*
 * Reads and edits call and responder XML held as XDocument trees in which each data field is an
 * element whose Value attribute carries the text. Incoming strings are parsed by ParseOrNull, and
 * the public getters read one field through the RootElementValueOrBlank overloads, which walk a
 * fixed path below the root and turn any missing step into an empty string. The Add methods and
 * SetCallType change the passed document in place and return that same instance, so callers may
 * ignore the result or chain it. Failures that are caught are posted as TraceWriteEventArgs on the
 * EventBoard given to the constructor, and the same board delivers the TraceOnEventArgs that
 * update the trace flag.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using QuaveVik.Zalvero.CadExchange.Host.MessageSerializers;
using QuaveVik.Zalvero.CadExchange.Host.TcpHandlers;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;

namespace QuaveVik.Zalvero.CadExchange.Host.Common
{
    /// <summary>
    /// Registers itself on the event board at construction. The getters return a blank string or
    /// false instead of throwing for missing paths, so callers cannot tell an absent field from an
    /// empty one.
    /// </summary>
    public class XMLParser : IEventBoardSubscriber
    {
        /// <summary>
        /// Set once in the constructor; used both to receive trace toggles and to post every error
        /// and info trace written by this class.
        /// </summary>
        private EventBoard _eventBoard;
        /// <summary>
        /// Holds the last TraceOn value received from the board; it starts false and is changed
        /// only in OnTraceOn.
        /// </summary>
        private bool _traceOn;

        public XMLParser(EventBoard eventBoard)
        {
            _eventBoard = eventBoard;
            // Subscribing here makes EventBoard_EventPosted the entry point for board events from
            // construction on.
            _eventBoard.AddSubscriber(this);
        }

        public void EventBoard_EventPosted(object sender, System.EventArgs e)
        {
            // Only TraceOnEventArgs are acted on; all other posted events, including the
            // TraceWriteEventArgs this class posts itself, pass through with no effect.
            if (e is TraceOnEventArgs)
            {
                OnTraceOn(sender, (TraceOnEventArgs)e);
            }
        }

        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }

        public XDocument ParseOrNull(String xmlString)
        {
            // Returns null rather than throwing for blank or malformed input. That null flows into
            // RootElementValueOrBlank, whose catch turns it into an empty string, so a bad
            // responder string yields blank results instead of an exception.
            XDocument topDoc = null;
            try
            {
                // Null, empty or whitespace input is reported at Error level without attempting a
                // parse, and topDoc stays null.
                if (String.IsNullOrWhiteSpace(xmlString))
                    _eventBoard.PostEvent(this,
                                          new TraceWriteEventArgs("XMLParser",
                                                                  "ThreadID -" +
                                                                  System.Threading.Thread.CurrentThread.GetHashCode().
                                                                      ToString() + " : " + "ParseOrNull",
                                                                  "xmlString is NullOrWhiteSpace", TraceLevel.Error));
                else
                    topDoc = XDocument.Parse(xmlString);
            }
            catch (Exception e)
            {
                // A parse failure, such as an XmlException for malformed text, is traced with the
                // exception text and the raw input appended, so the logged message grows with the
                // size of the message being parsed.
                _eventBoard.PostEvent(this,
                                      new TraceWriteEventArgs("XMLParser",
                                                              "ThreadID -" +
                                                              System.Threading.Thread.CurrentThread.GetHashCode().
                                                                  ToString() + " : " + "ParseOrNull", e + " xmlString-" + xmlString, TraceLevel.Error));
            }
            return topDoc;
        }

        public String RootElementValueOrBlank(XDocument doc, String rootLevelElementName)
        {
            // Reads the Value attribute of a direct child of the root. Example: for
            // <MDBCall><CALLNUM Value="123"/></MDBCall> and name CALLNUM the result is "123". A
            // null doc, a null Root, a missing child or a missing attribute each raises
            // NullReferenceException inside the try and leaves the empty string.
            var returnString = string.Empty;


            try
            {
                // Element matches by exact, namespace-qualified name, so a child named callnum, or
                // one placed in an XML namespace, is treated as missing.
                returnString = doc.Root.Element(rootLevelElementName).Attribute("Value").Value;
            }
            catch (Exception)
            {
            }

            return returnString;
        }

        /// <summary>
        /// Same lookup one level deeper: root, then rootLevelElementName, then
        /// subElementLevel1Name, then its Value attribute. Any absent step gives the empty string.
        /// </summary>
        private String RootElementValueOrBlank(XDocument doc, String rootLevelElementName, String subElementLevel1Name)
        {
            var returnString = string.Empty;

            try
            {
                // When an element name repeats at a level, Element returns only the first match,
                // so values in later siblings are never read.
                returnString =
                    doc.Root.Element(rootLevelElementName).Element(subElementLevel1Name).Attribute("Value").Value;
            }
            catch (Exception)
            {
            }

            return returnString;
        }

        /// <summary>
        /// Two names below the root-level element. Example: GetCallNarrModifiedID reaches
        /// CALLNARRCOUNT, then the first recCallnarr under it, then MODIFIEDID, so only the first
        /// narrative record's ID is read.
        /// </summary>
        private String RootElementValueOrBlank(XDocument doc, String rootLevelElementName, String subElementLevel1Name,
                                               String subElementLevel2Name)
        {
            var returnString = string.Empty;

            try
            {
                returnString =
                    doc.Root.Element(rootLevelElementName).Element(subElementLevel1Name).Element(subElementLevel2Name).
                        Attribute("Value").Value;
            }
            catch (Exception)
            {
            }

            return returnString;
        }


        private String RootElementValueOrBlank(XDocument doc, String rootLevelElementName, String subElementLevel1Name,
                                              String subElementLevel2Name, String subElementLevel3Name)
        {
            var returnString = string.Empty;

            try
            {
                // Four element names deep; each Element call again takes only the first match at
                // its level, and any gap in the chain yields the empty string.
                returnString =
                    doc.Root.Element(rootLevelElementName).Element(subElementLevel1Name).Element(subElementLevel2Name).Element(subElementLevel3Name).
                        Attribute("Value").Value;
            }
            catch (Exception)
            {
            }

            return returnString;
        }


        private XElement RootElementOrOrphanEmptyElement(XDocument doc, String rootLevelElementName)
        {
            // The orphan starts unattached to any document and survives only if the try throws,
            // which happens when doc or its Root is null.
            var returnElement = new XElement(rootLevelElementName);

            try
            {
                // When the root exists but has no such child, Element returns null and that null
                // replaces the orphan, so callers still have to null-check the result.
                returnElement = doc.Root.Element(rootLevelElementName);
            }
            catch
            {
            }

            return returnElement;
        }

        /// <summary>
        /// Get the callnum/case number from the open call.
        /// </summary>
        /// <param name="doc">Open Call XDocument</param>
        /// <returns>string caseNumber</returns>
        public String GetCaseNumberFromCall(XDocument doc)
        {
            // RootElementValueOrBlank swallows its own exceptions, so a missing CALLNUM child of
            // the root returns an empty string without any trace being posted here.
            try
            {
                return RootElementValueOrBlank(doc, "CALLNUM");
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this,
                                      new TraceWriteEventArgs("XMLParser", "GetCaseNumberFromCall - Exception",
                                                              ex.ToString(), TraceLevel.Error));
                return String.Empty;
            }
        }

        /// <summary>
        /// Get the responder id from the responder data.
        /// </summary>
        /// <param name="responderData">string version of responderData/unitData</param>
        /// <returns>string responderID</returns>
        public String GetResponderID(String responderData)
        {
            try
            {
                // A blank or malformed string becomes null here and ParseOrNull posts its trace;
                // the lookup on the null document then returns empty, so one bad input gives one
                // Error trace and a blank ID.
                var responderDoc = ParseOrNull(responderData);
                // RESPONDERID is read as a direct child of the root, unlike the status and
                // call-number fields, which sit under CurInfoRec or FireInfoRec.
                return RootElementValueOrBlank(responderDoc, "RESPONDERID");
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this,
                                      new TraceWriteEventArgs("XMLParser", "GetResponderID - Exception", ex.ToString(),
                                                              TraceLevel.Error));
                return String.Empty;
            }
        }
        
        /// <summary>
        /// Get the unit # from the responder document.
        /// Logic - determine the ResponderTable and then get UNIT from CurInfo or UNITCODE from FireInfo
        /// </summary>
        /// <param name="responderData">string version of responderData/unitData</param>
        /// <returns>string responderCode/unitCode</returns>
        public String GetResponderCode(String responderData)
        {
            try
            {
                var responderCode = string.Empty;
                var responderTable = string.Empty;

                var responderDoc = ParseOrNull(responderData);
                // RESPONDERTABLE chooses which record holds the unit code. Its text is compared
                // exactly, so "1" and "2" match but " 1" or "01" do not.
                responderTable = RootElementValueOrBlank(responderDoc, "RESPONDERTABLE");

                // Example: RESPONDERTABLE Value="2" with <FireInfoRec><UNITCODE
                // Value="E12"/></FireInfoRec> yields "E12". A table value of "3", or a missing
                // RESPONDERTABLE, matches no case and responderCode stays empty.
                switch (responderTable)
                {
                    case "1":
                        responderCode = RootElementValueOrBlank(responderDoc, "CurInfoRec", "UNIT");
                        break;
                    case "2":
                        // The code is returned as stored, without trimming, so padded unit codes
                        // keep their padding.
                        responderCode = RootElementValueOrBlank(responderDoc, "FireInfoRec", "UNITCODE");
                        break;
                }


                return responderCode;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this,
                                      new TraceWriteEventArgs("XMLParser", "GetResponderCode - Exception", ex.ToString(),
                                                              TraceLevel.Error));
                return String.Empty;
            }
        }

        /// <summary>
        /// In the responderData xml, get the current status, use FireInfoRec element for CURRENTUNITSTATUS
        /// </summary>
        /// <param name="responderData">The responderData undo string.</param>
        /// <returns>string</returns>
        public String GetFireInfoResponderStatus(String responderData)
        {
            try
            {
                // Each status and call-number getter parses the whole string again, so reading
                // several fields from the same responder data costs one parse per call.
                var responderDoc = ParseOrNull(responderData);
                // Only the FireInfoRec copy is read. If the data carries the status under
                // CurInfoRec instead, the result is empty and GetCurInfoResponderStatus has to be
                // used.
                return RootElementValueOrBlank(responderDoc, "FireInfoRec", "CURRENTUNITSTATUS");
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this,
                                      new TraceWriteEventArgs("XMLParser", "GetFireInfoResponderStatus - Exception", ex.ToString(),
                                                              TraceLevel.Error));
                return String.Empty;
            }
        }

        /// <summary>
        /// In the responderData xml, get the current status, use CurInfoRec element for CURRENTUNITSTATUS
        /// </summary>
        /// <param name="responderData">The responderData undo string.</param>
        /// <returns>string</returns>
        public String GetCurInfoResponderStatus(String responderData)
        {
            try
            {
                var responderDoc = ParseOrNull(responderData);
                // Reads the CurInfoRec copy only; an absent CurInfoRec gives an empty string and
                // never falls back to FireInfoRec.
                return RootElementValueOrBlank(responderDoc, "CurInfoRec", "CURRENTUNITSTATUS");
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this,
                                      new TraceWriteEventArgs("XMLParser", "GetCurInfoResponderStatus - Exception", ex.ToString(),
                                                              TraceLevel.Error));
                return String.Empty;
            }
        }

        /// <summary>
        /// In the responderData xml, get the Call Number, use FireInfoRec element for ONCALLNUM
        /// </summary>
        /// <param name="responderData">The responderData undo string</param>
        /// <returns>string</returns>
        public String GetFireInfoOnCallNumber(String responderData)
        {
            try
            {
                var responderDoc = ParseOrNull(responderData);
                // ONCALLNUM is returned untrimmed. It is empty when the element is missing or when
                // the string fails to parse.
                return RootElementValueOrBlank(responderDoc, "FireInfoRec", "ONCALLNUM");
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this,
                                      new TraceWriteEventArgs("XMLParser", "GetFireInfoOnCallNumber - Exception", ex.ToString(),
                                                              TraceLevel.Error));
                return String.Empty;
            }
        }

        /// <summary>
        /// In the responderData xml, get the Call Number, use CurInfoRec element for ONCALLNUM
        /// </summary>
        /// <param name="responderData">The responderData undo string</param>
        /// <returns>string</returns>
        public String GetCurInfoOnCallNumber(String responderData)
        {
            try
            {
                var responderDoc = ParseOrNull(responderData);
                // Same path rules as GetFireInfoOnCallNumber, reading under CurInfoRec instead.
                return RootElementValueOrBlank(responderDoc, "CurInfoRec", "ONCALLNUM");
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this,
                                      new TraceWriteEventArgs("XMLParser", "GetCurInfoOnCallNumber - Exception", ex.ToString(),
                                                              TraceLevel.Error));
                return String.Empty;
            }
        }

        /// <summary>
        /// Parse the Open Call XML doc to find the Jursidiction element and the Value attribute.
        /// </summary>
        /// <param name="doc">The Open Call Xml doc.</param>
        /// <returns>string jurisdiction</returns>
        public String GetJurisdiction(XDocument doc)
        {
            try
            {
                // JURISDICTION is read from the first DispatchRec child of the root; a document
                // without DispatchRec yields an empty string.
                return RootElementValueOrBlank(doc, "DispatchRec", "JURISDICTION");
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this,
                                      new TraceWriteEventArgs("XMLParser", "GetJurisdiction - Exception", ex.ToString(),
                                                              TraceLevel.Error));
                return String.Empty;
            }
        }

        public String GetZalveroCallNum(XDocument doc)
        {
            try
            {
                // CALLNUM here comes from DispatchRec, whereas GetCaseNumberFromCall reads a
                // CALLNUM directly under the root. They are different elements, and a document may
                // hold both.
                return RootElementValueOrBlank(doc, "DispatchRec", "CALLNUM");
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this,
                                      new TraceWriteEventArgs("XMLParser", "GetZalveroCallNum - Exception", ex.ToString(),
                                                              TraceLevel.Error));
                return String.Empty;
            }
        }

        public String GetExtCallNum(XDocument doc)
        {
            try
            {
                // EXTAGENCYREFNUM is returned as stored. AddExtAgencyRefNumNode, by contrast,
                // writes a trimmed ExtAgencyRefNum directly under MDBCall, which is a different
                // element name and location.
                return RootElementValueOrBlank(doc, "DispatchRec", "EXTAGENCYREFNUM");

            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this,
                                      new TraceWriteEventArgs("XMLParser", "GetExtCallNum - Exception", ex.ToString(),
                                                              TraceLevel.Error));
                return String.Empty;
            }
        }

        /// <summary>
        /// Is the call complete?
        /// </summary>
        /// <param name="doc">dispatchCall doc</param>
        /// <returns>bool isComplete</returns>
        public Boolean GetCallComplete(XDocument doc)
        {
            try
            {
                var returnBool = false;
                // Only an exact "Y" counts as complete. "y", " Y" and a missing element all give
                // false, unlike IsCallType, which trims and uppercases before comparing.
                var completeString = RootElementValueOrBlank(doc, "DispatchRec", "COMPLETEYN");
                if (completeString == "Y") returnBool = true;
                return returnBool;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this,
                                      new TraceWriteEventArgs("XMLParser", "GetCallComplete - Exception", ex.ToString(),
                                                              TraceLevel.Error));
                return false;
            }
        }

        /// <summary>
        /// Get the callnarr modified id
        /// </summary>
        /// <param name="doc"></param>
        /// <returns></returns>
        public String GetCallNarrModifiedID(XDocument doc)
        {
            try
            {
                // Follows CALLNARRCOUNT to its first recCallnarr child; later narrative records
                // are not examined.
                return RootElementValueOrBlank(doc, "CALLNARRCOUNT", "recCallnarr", "MODIFIEDID");
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this,
                                      new TraceWriteEventArgs("XMLParser", "GetCallNarrModifiedID - Exception", ex.ToString(),
                                                              TraceLevel.Error));
                return String.Empty;
            }
        }

        /// <summary>
        /// Get the district id
        /// </summary>
        /// <param name="doc"></param>
        /// <returns>string district id</returns>
        public String GetDistrictID(XDocument doc)
        {
            try
            {
                // DISTRICT is returned as the raw Value. AddDistrictNode stores a description in a
                // separate DistrictDesc element under MDBCall, so it never touches this ID.
                return RootElementValueOrBlank(doc, "DispatchRec", "DISTRICT");
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this,
                                      new TraceWriteEventArgs("XMLParser", "GetDistrictID - Exception", ex.ToString(),
                                                              TraceLevel.Error));
                return String.Empty;
            }
        }

        /// <summary>
        /// Get the zone id
        /// </summary>
        /// <param name="doc"></param>
        /// <returns>zone id</returns>
        public String GetZoneID(XDocument doc)
        {
            try
            {
                // ZONE is read from DispatchRec. The ZoneDesc that AddZoneNode writes is a
                // separate element under MDBCall.
                return RootElementValueOrBlank(doc, "DispatchRec", "ZONE");
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this,
                                      new TraceWriteEventArgs("XMLParser", "GetZoneID - Exception", ex.ToString(),
                                                              TraceLevel.Error));
                return String.Empty;
            }
        }

        /// <summary>
        /// Returns if a call is a valid call type(Police/Fire/Ems/Tow)
        /// </summary>
        /// <param name="doc">XDocument xml doc</param>
        /// <param name="callType">string call type</param>
        /// <returns>bool isCallType</returns>
        public Boolean IsCallType(XDocument doc, string callType)
        {
            // Starts false, so an unknown callType, a null callType (ToUpper throws and the catch
            // traces it) or a missing flag all give false.
            var returnBool = false;
            var isCallTypeIndicator = string.Empty;

            try
            {
                // callType is matched case-insensitively through ToUpper, so "fire" and "Fire"
                // both select the FIRE branch.
                switch (callType.ToUpper())
                {
                    case "POLICE":
                        // The OpenCallRec flag wins when it has any text. Only an empty or missing
                        // value falls back to DispatchRec, so an explicit "N" in OpenCallRec is
                        // never overridden by a "Y" in DispatchRec.
                        isCallTypeIndicator = RootElementValueOrBlank(doc, "OpenCallRec", "POLICECALLYN");
                        if (string.IsNullOrEmpty(isCallTypeIndicator))
                            isCallTypeIndicator = RootElementValueOrBlank(doc, "DispatchRec", "POLICEYN");
                        // Example: OpenCallRec has no POLICECALLYN and DispatchRec has POLICEYN
                        // Value=" y". The fallback returns " y", Trim and ToUpper make it "Y", and
                        // the result is true.
                        returnBool = (isCallTypeIndicator.Trim().ToUpper() == "Y");
                        break;

                    case "FIRE":
                        isCallTypeIndicator = RootElementValueOrBlank(doc, "OpenCallRec", "FIRECALLYN");
                        if (string.IsNullOrEmpty(isCallTypeIndicator))
                            isCallTypeIndicator = RootElementValueOrBlank(doc, "DispatchRec", "FIREYN");
                        returnBool = (isCallTypeIndicator.Trim().ToUpper() == "Y");
                        break;

                    case "EMS":
                        isCallTypeIndicator = RootElementValueOrBlank(doc, "OpenCallRec", "EMSCALLYN");
                        if (string.IsNullOrEmpty(isCallTypeIndicator))
                            isCallTypeIndicator = RootElementValueOrBlank(doc, "DispatchRec", "EMSYN");
                        returnBool = (isCallTypeIndicator.Trim().ToUpper() == "Y");
                        break;

                    case "TOW":
                        // TOW has no DispatchRec fallback: only OpenCallRec/TOWCALLYN is
                        // consulted, and a missing flag means false.
                        isCallTypeIndicator = RootElementValueOrBlank(doc, "OpenCallRec", "TOWCALLYN");
                        returnBool = (isCallTypeIndicator.Trim().ToUpper() == "Y" ? true : false);
                        break;

                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this,
                                      new TraceWriteEventArgs("XMLParser", "IsCallType - Exception", ex.ToString(),
                                                              TraceLevel.Error));
            }

            return returnBool;
        }

        public XDocument SetCallType(XDocument doc, string callType)
        {
            //check first if the calltype is already set
            var isCallTypeIndicator = string.Empty;
            // localDoc is the same object as doc, so writes through it change the caller's
            // document, and the returned doc reflects them.
            var localDoc = doc;

            try
            {
                switch (callType.ToUpper())
                {
                    case "POLICE":
                        // The flag is rewritten only when it is blank or exactly "N". A value such
                        // as "n" or " N" is left as is, and "Y" needs no change.
                        isCallTypeIndicator = RootElementValueOrBlank(doc, "OpenCallRec", "POLICECALLYN");
                        if (string.IsNullOrEmpty(isCallTypeIndicator) || isCallTypeIndicator == "N")
                        {
                            // No element is ever created. If OpenCallRec or the flag child is
                            // missing, the document comes back unchanged and no trace is posted.
                            var rootElement = localDoc.Root.Element("OpenCallRec");
                            if (rootElement != null)
                            {
                                var rootLevelElement = rootElement.Element("POLICECALLYN");
                                // A flag element without a Value attribute reads as blank above
                                // but makes Attribute return null here. That throws into the
                                // catch, which posts an Error trace.
                                if (rootLevelElement != null)
                                    rootLevelElement.Attribute("Value").Value = "Y";
                            }
                        }
                        break;

                    case "FIRE":
                        // Same rule as the POLICE branch, applied to OpenCallRec/FIRECALLYN.
                        isCallTypeIndicator = RootElementValueOrBlank(doc, "OpenCallRec", "FIRECALLYN");
                        if (string.IsNullOrEmpty(isCallTypeIndicator) || isCallTypeIndicator == "N")
                        {
                            var rootElement = localDoc.Root.Element("OpenCallRec");
                            if (rootElement != null)
                            {
                                var rootLevelElement = rootElement.Element("FIRECALLYN");
                                if (rootLevelElement != null)
                                    rootLevelElement.Attribute("Value").Value = "Y";
                            }
                        }
                        break;

                    case "EMS":
                        isCallTypeIndicator = RootElementValueOrBlank(doc, "OpenCallRec", "EMSCALLYN");
                        if (string.IsNullOrEmpty(isCallTypeIndicator) || isCallTypeIndicator == "N")
                        {
                            var rootElement = localDoc.Root.Element("OpenCallRec");
                            if (rootElement != null)
                            {
                                var rootLevelElement = rootElement.Element("EMSCALLYN");
                                if (rootLevelElement != null)
                                    rootLevelElement.Attribute("Value").Value = "Y";
                            }
                        }
                        break;

                    case "TOW":
                        // TOW follows the same rewrite rule as the other types, since only
                        // OpenCallRec flags are ever written by this method.
                        isCallTypeIndicator = RootElementValueOrBlank(doc, "OpenCallRec", "TOWCALLYN");
                        if (string.IsNullOrEmpty(isCallTypeIndicator) || isCallTypeIndicator == "N")
                        {
                            var rootElement = localDoc.Root.Element("OpenCallRec");
                            if (rootElement != null)
                            {
                                var rootLevelElement = rootElement.Element("TOWCALLYN");
                                if (rootLevelElement != null)
                                    rootLevelElement.Attribute("Value").Value = "Y";
                            }
                        }
                        break;

                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this,
                                      new TraceWriteEventArgs("XMLParser", "SetCallType - Exception", ex.ToString(),
                                                              TraceLevel.Error));
            }

            // Returns the input reference even after an exception, so any write made before the
            // failure stays in place, and the result is null only when doc was null.
            return doc;
        }

        /// <summary>
        /// Only the police flags are examined: POLICECALLYN under OpenCallRec, then POLICEYN under
        /// DispatchRec. A call marked only as fire, EMS or tow still reports blank when both police
        /// flags are empty.
        /// </summary>
        public Boolean IsCallTypeBlank(XDocument doc)
        {
            //check first if the calltype is blank?
            var isCallTypeIndicator = string.Empty;

            try
            {
                   isCallTypeIndicator = RootElementValueOrBlank(doc, "OpenCallRec", "POLICECALLYN");
                        if (string.IsNullOrEmpty(isCallTypeIndicator))
                            isCallTypeIndicator = RootElementValueOrBlank(doc, "DispatchRec", "POLICEYN");
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this,
                                      new TraceWriteEventArgs("XMLParser", "IsCallTypeBlank - Exception", ex.ToString(),
                                                              TraceLevel.Error));
            }

            // An explicit "N" counts as not blank; only empty or missing values in both places
            // give true. A null doc also yields true, because the helper returns blank for it.
            if (isCallTypeIndicator == string.Empty)
                return true;

            return false;
        }

        public bool HasResponderType(ConcurrentDictionary<String, SerMDBResponder> responderList, String callType)
        {
            // An empty dictionary, an unknown callType or a null callType gives false.
            bool returnBool = false;


            try
            {
                // Each branch compares the service's ToString text after ToUpper and Trim, so the
                // match ignores case and surrounding spaces.
                switch (callType.ToUpper())
                {
                    case "POLICE":
                        // The loop stops at the first match, and the dictionary keys are not used.
                        foreach (KeyValuePair<String, SerMDBResponder> kvp in responderList)
                        {
                            if (kvp.Value.ResponderService.ToString().ToUpper().Trim() == "POLICE")
                            {
                                returnBool = true;
                                break;
                            }
                        }
                        break;
                    case "FIRE":
                          foreach (KeyValuePair<String, SerMDBResponder> kvp in responderList)
                        {
                            if (kvp.Value.ResponderService.ToString().ToUpper().Trim() == "FIRE")
                            {
                                returnBool = true;
                                 // Only the FIRE and EMS branches post an Info trace on a match;
                                 // POLICE and TOW return true without a trace.
                                 _eventBoard.PostEvent(this,
                                      new TraceWriteEventArgs("XMLParser", "HasResponderType - FIRE", "Found Fire Type", TraceLevel.Info));
                                break;
                            }
                        }
                        break;
                    case "EMS":
                        foreach (KeyValuePair<String, SerMDBResponder> kvp in responderList)
                        {
                            if (kvp.Value.ResponderService.ToString().ToUpper().Trim() == "EMS")
                            {
                                returnBool = true;
                                 _eventBoard.PostEvent(this,
                                      new TraceWriteEventArgs("XMLParser", "HasResponderType - EMS", "Found Ems Type", TraceLevel.Info));
                                break;
                            }
                        }
                        break;
                    case "TOW":
                        foreach (KeyValuePair<String, SerMDBResponder> kvp in responderList)
                        {
                            if (kvp.Value.ResponderService.ToString().ToUpper().Trim() == "TOW")
                            {
                                returnBool = true;
                                break;
                            }
                        }
                        break;


                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this,
                                      new TraceWriteEventArgs("XMLParser", "HasResponderType - Exception", ex.ToString(),
                                                              TraceLevel.Error));
            }

            return returnBool;
        }

        /// <summary>
        /// Update the open call XML doc with the new location information
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="city"></param>
        /// <param name="state"></param>
        /// <param name="zip"></param>
        /// <param name="county"></param>
        /// <returns></returns>
        public XDocument AddLocationNodes(XDocument doc, string city, string state, string zip, string county)
        {
            // This is the only Add method that checks for a null document. It posts an Error trace
            // and returns the null.
            if (doc == null)
            {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("XMLParser", "ThreadID -" + System.Threading.Thread.CurrentThread.GetHashCode().ToString() + " : " + "AddLocationNodes", "Doc is Null", TraceLevel.Error));
                    return doc;
            }

            // XDocument.Element looks only at the top-level element, so the nodes are added only
            // when the document root itself is named MDBCall.
            var mainElement = doc.Element("MDBCall");
            if (mainElement != null)
            {
                // The XAttribute constructor rejects a null value with ArgumentNullException, and
                // nothing here catches it, so all four strings must be non-null. Empty strings are
                // allowed.
                var cityElement = new XElement("City", new XAttribute("Value", city));
                var stateElement = new XElement("State", new XAttribute("Value", state));
                var zipElement = new XElement("Zip", new XAttribute("Value", zip));
                var countyElement = new XElement("County", new XAttribute("Value", county));

                // The elements are appended as the last children in City, State, Zip, County
                // order. Existing elements of the same names are not removed, so calling twice
                // leaves duplicates, and RootElementValueOrBlank would then read the first of
                // each.
                mainElement.Add(cityElement);
                mainElement.Add(stateElement);
                mainElement.Add(zipElement);
                mainElement.Add(countyElement);
            }
            else
            {
                // A document with a different root is left unchanged and reported at Error level.
                _eventBoard.PostEvent(this,
                                      new TraceWriteEventArgs("XMLParser",
                                                              "ThreadID -" + System.Threading.Thread.CurrentThread.GetHashCode().ToString() + " : " +
                                                              "AddLocationNodes", "No MDBCall root node" ,
                                                              TraceLevel.Error));
            }

            return doc;
        }

        /// <summary>
        /// Update the open call XML doc with the modified name node.
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="modifiedName"></param>
        /// <returns></returns>
        public XDocument AddModifiedNameNode(XDocument doc, String modifiedName)
        {
            // doc must not be null, since Element is called on it directly. A root other than
            // MDBCall leaves the document unchanged without a trace.
            var mainElement = doc.Element("MDBCall");
            if (mainElement != null)
            {
                // modifiedName must be non-null for the same XAttribute reason as in
                // AddLocationNodes. Repeated calls append additional ModifiedName elements.
                var modifiedNameElement = new XElement("ModifiedName", new XAttribute("Value", modifiedName));

                mainElement.Add(modifiedNameElement);
            }
            return doc;
        }

        /// <summary>
        /// Update the open call XML doc with the district desc node.
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="districtDesc"></param>
        /// <returns></returns>
        public XDocument AddDistrictNode(XDocument doc, String districtDesc)
        {
            var mainElement = doc.Element("MDBCall");
            if (mainElement != null)
            {
                // Adds DistrictDesc after the existing children. The value is stored untrimmed,
                // and a null districtDesc throws from the XAttribute constructor.
                var districtDescElement = new XElement("DistrictDesc", new XAttribute("Value", districtDesc));

                mainElement.Add(districtDescElement);
            }

            return doc;
        }



        /// <summary>
        /// Update the open call XML doc with the zone desc node.
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="zoneDesc"></param>
        /// <returns></returns>
        public XDocument AddZoneNode(XDocument doc, String zoneDesc)
        {
            var mainElement = doc.Element("MDBCall");
            if (mainElement != null)
            {
                // Same pattern as AddDistrictNode, writing ZoneDesc. Nothing checks for an earlier
                // ZoneDesc element.
                var zoneDescElement = new XElement("ZoneDesc", new XAttribute("Value", zoneDesc));

                mainElement.Add(zoneDescElement);
            }

            return doc;
        }

          /// <summary>
        /// Update the open call XML doc with the ExtAgencyRefNum node.
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="extAgencyRefNum"></param>
        /// <returns></returns>
        public XDocument AddExtAgencyRefNumNode(XDocument doc, String extAgencyRefNum)
        {
            var mainElement = doc.Element("MDBCall");
            if (mainElement != null)
            {
                // This is the only Add method that trims its input. Because of the Trim call, a
                // null extAgencyRefNum throws NullReferenceException before any element is built.
                var extAgencyRefNumElement = new XElement("ExtAgencyRefNum", new XAttribute("Value", extAgencyRefNum.Trim()));

                mainElement.Add(extAgencyRefNumElement);
            }
            return doc;
        }

               /// <summary>
        /// Update the open call XML doc with the IncludeResponders nodes.
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="includeEMSResponders"></param>
        /// <param name="includeFIREResponders"></param>
        /// <param name="includePOLICEResponders"></param>
        /// <returns></returns>
        public XDocument AddIncludeRespondersNode(XDocument doc, string includeEMSResponders, string includeFIREResponders, string includePOLICEResponders)
        {
            var mainElement = doc.Element("MDBCall");
            if (mainElement != null)
            {
                // The values are stored exactly as given, with no trimming and no Y/N
                // normalization.
                var includeEMSRespondersElement = new XElement("IncludeEMSResponders", new XAttribute("Value", includeEMSResponders));
                var includeFIRERespondersElement = new XElement("IncludeFIREResponders", new XAttribute("Value", includeFIREResponders));
                var includePOLICERespondersElement = new XElement("IncludePOLICEResponders", new XAttribute("Value", includePOLICEResponders));

                // Appended in EMS, FIRE, POLICE order after any existing children.
                mainElement.Add(includeEMSRespondersElement);
                mainElement.Add(includeFIRERespondersElement);
                mainElement.Add(includePOLICERespondersElement);
            }
            return doc;
        }


        /// <summary>
        /// Add missing responder(s) to the currentCallDoc
        /// Considering only adding POU Responder info
        /// </summary>
        /// <param name="respondersMissing"></param>
        /// <param name="currentCallDoc"></param>
        internal XDocument AddMissingResponder(Dictionary<String, SerMDBResponder> respondersMissing, XDocument currentCallDoc)
        {
            // Everything runs inside one try, so a failure part way through leaves the document
            // holding whatever elements were already attached.
            try
            {
                XElement poudispcountElement = null;
                // Finds the POUDISPCOUNT element under the root or creates it with Value "0", so
                // the recPoudisp records always have a parent. A null Root throws here, and the
                // document is returned untouched.
                if (currentCallDoc.Root.Element("POUDISPCOUNT") != null)
                {
                    poudispcountElement = currentCallDoc.Root.Element("POUDISPCOUNT");
                }
                else
                {
                    poudispcountElement = new XElement("POUDISPCOUNT");
                    poudispcountElement.Add(new XAttribute("Value", "0"));
                    // The new element is attached to the caller's document immediately, so it
                    // remains even if a later step throws.
                    currentCallDoc.Root.Add(poudispcountElement);
                }

                // The existing count is the base for the increments. A non-numeric or out-of-range
                // Value throws in Convert.ToInt32 and goes to the catch before any responder is
                // examined.
                int pouCount = Convert.ToInt32(poudispcountElement.Attribute("Value").Value);

                foreach (SerMDBResponder missingResponder in respondersMissing.Values)
                {

                    String missingUnitName = String.Empty;
                    // Any table other than CurInfoRec takes the FireInfoRec path for the unit
                    // name.
                    if (missingResponder.ResponderTable == ResponderTable.CurInfoRec)
                    {
                        // Unit names are uppercased and trimmed so that the comparison ignores
                        // case and padding on the incoming side.
                        missingUnitName = missingResponder.CurInfoRec.Unit.ToUpper().Trim();
                    }
                    else
                    {
                        missingUnitName = missingResponder.FireInfoRec.UnitCode.ToUpper().Trim();
                    }

                    var keyFound = false;
                    // Existing UNIT values are uppercased but not trimmed, so a stored "e1"
                    // matches "E1" while a stored "E1 " does not. A recPoudisp without UNIT or
                    // without its Value throws and ends the whole method in the catch.
                    foreach (XElement poudispElement in poudispcountElement.Elements("recPoudisp"))
                    {
                        if (poudispElement.Element("UNIT").Attribute("Value").Value.ToUpper() == missingUnitName)
                        {
                            keyFound = true;
                            break;
                        }
                    }

                    // Records appended earlier in this same loop are already under
                    // poudispcountElement, so two missing responders with the same unit name add
                    // only one record.
                    if (!keyFound)
                    {
                        // The empty record is attached before its children are added. Because it
                        // has no parent yet, Add attaches this very object rather than a copy, so
                        // the children added afterwards appear in the document.
                        XElement recPoudispElement = new XElement("recPoudisp");
                        poudispcountElement.Add(recPoudispElement);
                        // Both branches emit the same element names in the same order. Fields with
                        // no source in the responder record are written with an empty Value.
                        if (missingResponder.ResponderTable == ResponderTable.CurInfoRec)
                        {
                            // Every copied field calls Trim, so a null property in the responder
                            // record throws into the catch and leaves this record attached but
                            // incomplete.
                            recPoudispElement.Add(new XElement("CALLNUM", new XAttribute("Value", missingResponder.CurInfoRec.ONCALLNUM.Trim())));
                            recPoudispElement.Add(new XElement("SEQ", new XAttribute("Value", missingResponder.CurInfoRec.OnCallSeq.Trim())));
                            recPoudispElement.Add(new XElement("UNIT", new XAttribute("Value", missingResponder.CurInfoRec.Unit.Trim())));
                            recPoudispElement.Add(new XElement("UNITTYPE", new XAttribute("Value", missingResponder.CurInfoRec.UnitType.Trim())));
                            recPoudispElement.Add(new XElement("SHIFT", new XAttribute("Value", missingResponder.CurInfoRec.Shift.Trim())));
                            recPoudispElement.Add(new XElement("POST", new XAttribute("Value", missingResponder.CurInfoRec.Post.Trim())));
                            recPoudispElement.Add(new XElement("OFFICER1", new XAttribute("Value", missingResponder.CurInfoRec.Officer1.Trim())));
                            recPoudispElement.Add(new XElement("OFFICER2", new XAttribute("Value", missingResponder.CurInfoRec.Officer2.Trim())));
                            // The dispatch date, time and seconds are taken from the
                            // SinceorChecked fields, and DISPATCHEDBY reuses ModifiedID.
                            recPoudispElement.Add(new XElement("DATEDISPATCHED", new XAttribute("Value", missingResponder.CurInfoRec.SinceorCheckedDate.Trim())));
                            recPoudispElement.Add(new XElement("DISPATCHED", new XAttribute("Value", missingResponder.CurInfoRec.SinceorCheckedTime.Trim())));
                            recPoudispElement.Add(new XElement("DISPATCHEDSEC", new XAttribute("Value", missingResponder.CurInfoRec.SinceorCheckedSec.Trim())));
                            recPoudispElement.Add(new XElement("DISPATCHEDBY", new XAttribute("Value", missingResponder.CurInfoRec.ModifiedID.Trim())));
                            recPoudispElement.Add(new XElement("ONAIR", new XAttribute("Value", String.Empty)));
                            recPoudispElement.Add(new XElement("ONAIRSEC", new XAttribute("Value", String.Empty)));
                            recPoudispElement.Add(new XElement("ENROUTE", new XAttribute("Value", String.Empty)));
                            recPoudispElement.Add(new XElement("ENROUTESEC", new XAttribute("Value", String.Empty)));
                            // For CurInfoRec responders, ARRIVED and ARRIVEDSEC are filled from
                            // the on-scene fields; the FireInfoRec branch leaves them empty.
                            recPoudispElement.Add(new XElement("ARRIVED", new XAttribute("Value", missingResponder.CurInfoRec.OnSceneTime.Trim())));
                            recPoudispElement.Add(new XElement("ARRIVEDSEC", new XAttribute("Value", missingResponder.CurInfoRec.OnSceneSec.Trim())));
                            recPoudispElement.Add(new XElement("DATECLEARED", new XAttribute("Value", String.Empty)));
                            recPoudispElement.Add(new XElement("CLEARED", new XAttribute("Value", String.Empty)));
                            recPoudispElement.Add(new XElement("CLEAREDSEC", new XAttribute("Value", String.Empty)));
                            recPoudispElement.Add(new XElement("ARRIVEDATHOSPITAL", new XAttribute("Value", String.Empty)));
                            recPoudispElement.Add(new XElement("ARRIVEDATHOSPITALSEC", new XAttribute("Value", String.Empty)));
                            recPoudispElement.Add(new XElement("CLEAREDHOSPITAL", new XAttribute("Value", String.Empty)));
                            recPoudispElement.Add(new XElement("CLEAREDHOSPITALSEC", new XAttribute("Value", String.Empty)));
                            recPoudispElement.Add(new XElement("DATEINQUARTERS", new XAttribute("Value", String.Empty)));
                            recPoudispElement.Add(new XElement("INQUARTERS", new XAttribute("Value", String.Empty)));
                            recPoudispElement.Add(new XElement("INQUARTERSSEC", new XAttribute("Value", String.Empty)));
                            recPoudispElement.Add(new XElement("BACKINSERVICE", new XAttribute("Value", String.Empty)));
                            recPoudispElement.Add(new XElement("BACKINSERVICESEC", new XAttribute("Value", String.Empty)));
                            // ID3 through ID6 and APPARATUSTYPE have no CurInfoRec source and stay
                            // empty on this path.
                            recPoudispElement.Add(new XElement("ID3", new XAttribute("Value", String.Empty)));
                            recPoudispElement.Add(new XElement("ID4", new XAttribute("Value", String.Empty)));
                            recPoudispElement.Add(new XElement("ID5", new XAttribute("Value", String.Empty)));
                            recPoudispElement.Add(new XElement("ID6", new XAttribute("Value", String.Empty)));
                            recPoudispElement.Add(new XElement("APPARATUSTYPE", new XAttribute("Value", String.Empty)));
                            recPoudispElement.Add(new XElement("TROOP", new XAttribute("Value", missingResponder.CurInfoRec.Troop.Trim())));
                            recPoudispElement.Add(new XElement("BARRACKS", new XAttribute("Value", missingResponder.CurInfoRec.Barracks.Trim())));
                            recPoudispElement.Add(new XElement("ENROUTEBY", new XAttribute("Value", String.Empty)));
                            recPoudispElement.Add(new XElement("ONAIRBY", new XAttribute("Value", String.Empty)));
                            recPoudispElement.Add(new XElement("ARRIVEDBY", new XAttribute("Value", String.Empty)));
                            recPoudispElement.Add(new XElement("CLEAREDBY", new XAttribute("Value", String.Empty)));
                            recPoudispElement.Add(new XElement("ATHOSPITALBY", new XAttribute("Value", String.Empty)));
                            recPoudispElement.Add(new XElement("CLEARHOSPITALBY", new XAttribute("Value", String.Empty)));
                            recPoudispElement.Add(new XElement("INQUARTERSBY", new XAttribute("Value", String.Empty)));
                            recPoudispElement.Add(new XElement("BACKINSERVICEBY", new XAttribute("Value", String.Empty)));
                            recPoudispElement.Add(new XElement("MODIFIEDDATE", new XAttribute("Value", missingResponder.CurInfoRec.ModifiedDate.Trim())));
                            recPoudispElement.Add(new XElement("MODIFIEDTIME", new XAttribute("Value", missingResponder.CurInfoRec.ModifiedTime.Trim())));
                            recPoudispElement.Add(new XElement("MODIFIEDID", new XAttribute("Value", missingResponder.CurInfoRec.ModifiedID.Trim())));
                            recPoudispElement.Add(new XElement("CREATEDDATE", new XAttribute("Value", missingResponder.CurInfoRec.CreatedDate.Trim())));
                            recPoudispElement.Add(new XElement("CREATEDTIME", new XAttribute("Value", missingResponder.CurInfoRec.CreatedTime.Trim())));
                            recPoudispElement.Add(new XElement("LOCKEDBYID", new XAttribute("Value", String.Empty)));
                            recPoudispElement.Add(new XElement("DONOTTONEYN", new XAttribute("Value", String.Empty)));
                            recPoudispElement.Add(new XElement("VARPORTION", new XAttribute("Value", String.Empty)));
                        }
                        else if (missingResponder.ResponderTable == ResponderTable.FireInfoRec)
                        {
                            // FireInfoRec responders map UnitCode to UNIT, Station to POST, and
                            // ID1 and ID2 to OFFICER1 and OFFICER2.
                            recPoudispElement.Add(new XElement("CALLNUM", new XAttribute("Value", missingResponder.FireInfoRec.ONCALLNUM.Trim())));
                            recPoudispElement.Add(new XElement("SEQ", new XAttribute("Value", missingResponder.FireInfoRec.OnCallSeq.Trim())));
                            recPoudispElement.Add(new XElement("UNIT", new XAttribute("Value", missingResponder.FireInfoRec.UnitCode.Trim())));
                            // UNITTYPE is "E" only when the trimmed ApparatusType is exactly "E";
                            // any other value, including an empty one, becomes "F".
                            if (missingResponder.FireInfoRec.ApparatusType.Trim() == "E")
                            {
                                recPoudispElement.Add(new XElement("UNITTYPE", new XAttribute("Value", "E")));
                            }
                            else
                            {
                                recPoudispElement.Add(new XElement("UNITTYPE", new XAttribute("Value", "F")));
                            }

                            recPoudispElement.Add(new XElement("SHIFT", new XAttribute("Value", missingResponder.FireInfoRec.ShiftCode.Trim())));
                            recPoudispElement.Add(new XElement("POST", new XAttribute("Value", missingResponder.FireInfoRec.Station.Trim())));
                            recPoudispElement.Add(new XElement("OFFICER1", new XAttribute("Value", missingResponder.FireInfoRec.ID1.Trim())));
                            recPoudispElement.Add(new XElement("OFFICER2", new XAttribute("Value", missingResponder.FireInfoRec.ID2.Trim())));
                            recPoudispElement.Add(new XElement("DATEDISPATCHED", new XAttribute("Value", missingResponder.FireInfoRec.SinceorCheckedDate.Trim())));
                            recPoudispElement.Add(new XElement("DISPATCHED", new XAttribute("Value", missingResponder.FireInfoRec.SinceorCheckedTime.Trim())));
                            recPoudispElement.Add(new XElement("DISPATCHEDSEC", new XAttribute("Value", missingResponder.FireInfoRec.SinceorCheckedSec.Trim())));
                            recPoudispElement.Add(new XElement("DISPATCHEDBY", new XAttribute("Value", missingResponder.FireInfoRec.ModifiedID.Trim())));
                            recPoudispElement.Add(new XElement("ONAIR", new XAttribute("Value", String.Empty)));
                            recPoudispElement.Add(new XElement("ONAIRSEC", new XAttribute("Value", String.Empty)));
                            recPoudispElement.Add(new XElement("ENROUTE", new XAttribute("Value", String.Empty)));
                            recPoudispElement.Add(new XElement("ENROUTESEC", new XAttribute("Value", String.Empty)));
                            recPoudispElement.Add(new XElement("ARRIVED", new XAttribute("Value", String.Empty)));
                            recPoudispElement.Add(new XElement("ARRIVEDSEC", new XAttribute("Value", String.Empty)));
                            recPoudispElement.Add(new XElement("DATECLEARED", new XAttribute("Value", String.Empty)));
                            recPoudispElement.Add(new XElement("CLEARED", new XAttribute("Value", String.Empty)));
                            recPoudispElement.Add(new XElement("CLEAREDSEC", new XAttribute("Value", String.Empty)));
                            recPoudispElement.Add(new XElement("ARRIVEDATHOSPITAL", new XAttribute("Value", String.Empty)));
                            recPoudispElement.Add(new XElement("ARRIVEDATHOSPITALSEC", new XAttribute("Value", String.Empty)));
                            recPoudispElement.Add(new XElement("CLEAREDHOSPITAL", new XAttribute("Value", String.Empty)));
                            recPoudispElement.Add(new XElement("CLEAREDHOSPITALSEC", new XAttribute("Value", String.Empty)));
                            recPoudispElement.Add(new XElement("DATEINQUARTERS", new XAttribute("Value", String.Empty)));
                            recPoudispElement.Add(new XElement("INQUARTERS", new XAttribute("Value", String.Empty)));
                            recPoudispElement.Add(new XElement("INQUARTERSSEC", new XAttribute("Value", String.Empty)));
                            recPoudispElement.Add(new XElement("BACKINSERVICE", new XAttribute("Value", String.Empty)));
                            recPoudispElement.Add(new XElement("BACKINSERVICESEC", new XAttribute("Value", String.Empty)));
                            // ID3 to ID6 and APPARATUSTYPE are copied only on this path.
                            recPoudispElement.Add(new XElement("ID3", new XAttribute("Value", missingResponder.FireInfoRec.ID3.Trim())));
                            recPoudispElement.Add(new XElement("ID4", new XAttribute("Value", missingResponder.FireInfoRec.ID4.Trim())));
                            recPoudispElement.Add(new XElement("ID5", new XAttribute("Value", missingResponder.FireInfoRec.ID5.Trim())));
                            recPoudispElement.Add(new XElement("ID6", new XAttribute("Value", missingResponder.FireInfoRec.ID6.Trim())));
                            recPoudispElement.Add(new XElement("APPARATUSTYPE", new XAttribute("Value", missingResponder.FireInfoRec.ApparatusType.Trim())));
                            recPoudispElement.Add(new XElement("TROOP", new XAttribute("Value", missingResponder.FireInfoRec.Troop.Trim())));
                            recPoudispElement.Add(new XElement("BARRACKS", new XAttribute("Value", missingResponder.FireInfoRec.Barracks.Trim())));
                            recPoudispElement.Add(new XElement("ENROUTEBY", new XAttribute("Value", String.Empty)));
                            recPoudispElement.Add(new XElement("ONAIRBY", new XAttribute("Value", String.Empty)));
                            recPoudispElement.Add(new XElement("ARRIVEDBY", new XAttribute("Value", String.Empty)));
                            recPoudispElement.Add(new XElement("CLEAREDBY", new XAttribute("Value", String.Empty)));
                            recPoudispElement.Add(new XElement("ATHOSPITALBY", new XAttribute("Value", String.Empty)));
                            recPoudispElement.Add(new XElement("CLEARHOSPITALBY", new XAttribute("Value", String.Empty)));
                            recPoudispElement.Add(new XElement("INQUARTERSBY", new XAttribute("Value", String.Empty)));
                            recPoudispElement.Add(new XElement("BACKINSERVICEBY", new XAttribute("Value", String.Empty)));
                            recPoudispElement.Add(new XElement("MODIFIEDDATE", new XAttribute("Value", missingResponder.FireInfoRec.ModifiedDate.Trim())));
                            recPoudispElement.Add(new XElement("MODIFIEDTIME", new XAttribute("Value", missingResponder.FireInfoRec.ModifiedTime.Trim())));
                            recPoudispElement.Add(new XElement("MODIFIEDID", new XAttribute("Value", missingResponder.FireInfoRec.ModifiedID.Trim())));
                            recPoudispElement.Add(new XElement("CREATEDDATE", new XAttribute("Value", missingResponder.FireInfoRec.CreatedDate.Trim())));
                            recPoudispElement.Add(new XElement("CREATEDTIME", new XAttribute("Value", missingResponder.FireInfoRec.CreatedTime.Trim())));
                            recPoudispElement.Add(new XElement("LOCKEDBYID", new XAttribute("Value", String.Empty)));
                            recPoudispElement.Add(new XElement("DONOTTONEYN", new XAttribute("Value", String.Empty)));
                            recPoudispElement.Add(new XElement("VARPORTION", new XAttribute("Value", String.Empty)));
                        }
                        // The count rises once per appended record, including the empty recPoudisp
                        // created for a ResponderTable that matches neither branch. Example: Value
                        // "2" with existing units E1 and M3, plus missing units "e1 " and "P7",
                        // skips E1, appends P7 and ends at 3.
                        pouCount++;
                    }
                }
                // The count is written back only after the loop finishes. If an exception stops
                // the loop, the records already appended stay, but POUDISPCOUNT keeps its old
                // Value.
                poudispcountElement.Attribute("Value").Value = pouCount.ToString().Trim();
            }
            catch (Exception ex)
            {
                // The error is traced with the thread hash code and method name. The caller still
                // gets the document back, possibly partly updated.
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("XMLParser", "ThreadID -" + System.Threading.Thread.CurrentThread.GetHashCode().ToString() + " : " + "AddMissingResponder - Exception", ex.ToString(), TraceLevel.Error));
            }
            return currentCallDoc;
        }
    }
}
