/*
 * Builds one serializable report for a call by reading each related record set from a CallDB and
 * mapping each record through CallReportMapper into a CallReportDTO tree. GetCallData starts from
 * the mapped call record and fetches the dispatch next, because the open-call lookup needs its
 * Troop and Barracks. It then fills each child collection or single record in a fixed order. An
 * exception stops the fill and is posted to the event board as an error trace instead of being
 * thrown. XmlSerializer attributes on the DTO classes below fix the element and attribute names.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.State.Generic.TraceListener;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;

using QuaveVik.Zalvero.Mps.MDBPoller.Serializer.CallObjects;
using QuaveVik.Zalvero.Mps.ReportObjects.CallObjects;

namespace QuaveVik.Zalvero.Mps.MDBPoller.Serializer
{
    public class CallMDBExtractor : IEventBoardSubscriber
    {
        /// <summary>
        /// Source of every record set GetCallData reads; assigned once in the constructor.
        /// </summary>
        private CallDB _odb;

        private EventBoard _eventBoard;
        /// <summary>
        /// Holds the TraceOn value of the last TraceOnEventArgs posted on the board; false until
        /// one arrives.
        /// </summary>
        private bool _traceOn;

        #region Constructor
        public CallMDBExtractor(EventBoard eventBoard, CallDB odb)
        {
            _eventBoard = eventBoard;
            // Registers this instance so the board delivers posted events to
            // EventBoard_EventPosted.
            _eventBoard.AddSubscriber(this);
            _odb = odb;
        }
        #endregion Constructor

        /// <summary>
        /// Gathers all records of a call into a report
        /// </summary>
        /// <param name="callNumber">the call number</param>
        /// <returns>the call report</returns>
        public CallReportDTO GetCallData(String callNumber)
        {
            // Stays null if the first mapping call throws, and in that case the method returns
            // null, so callers must allow for a null report.
            CallReportDTO cReportDTO = null;

            // One try covers all sections. A failure in any section leaves that section and every
            // later one with whatever value the mapped report already held, and the partly filled
            // report is still returned.
            try
            {
                cReportDTO = CallReportMapper.MapSubmissionCallRecord(callNumber);

                // Fetched before the list sections because its Troop and Barracks key the
                // open-call lookup further down.
                Dispatch dispatchObj = _odb.GetDispatch(callNumber);
                cReportDTO.DispatchRecord = CallReportMapper.MapSubmissionDispatchRecord(dispatchObj);

                #region Process Pou Dispatch Data
                List<Poudisp> pouDispatches = _odb.GetPouDispsForCall(callNumber);

                // A null result and an empty list take the same path. Both branches assign a new
                // container, so any value the mapper set is replaced. For example, three rows give
                // three mapped items in query order, and zero rows or null give an empty
                // container. Every list section below repeats this pattern.
                if (pouDispatches != null && pouDispatches.Count > 0)
                {
                    cReportDTO.PouDispatchRecordCount = new PouDispatchRecordCount();
                    foreach (Poudisp pouDisp in pouDispatches)
                    {
                        cReportDTO.PouDispatchRecordCount.Items.Add(CallReportMapper.MapSubmissionPouDispatchRecord(pouDisp));
                    }
                }
                else
                {
                    cReportDTO.PouDispatchRecordCount = new PouDispatchRecordCount();
                }
                #endregion Pou Dispatch

                #region Process CallVehicle Data
                // Same null-or-empty rule as the pou dispatch section; each Callveh row becomes
                // one vehicle item.
                List<Callveh> recoveryVehs = _odb.GetCallVehsForCall(callNumber);
                if (recoveryVehs != null && recoveryVehs.Count > 0)
                {
                    cReportDTO.CallVehicleRecordCount = new CallVehicleRecordCount();
                    foreach (Callveh callVeh in recoveryVehs)
                    {
                        cReportDTO.CallVehicleRecordCount.Items.Add(CallReportMapper.MapSubmissionVehicleRecord(callVeh));
                    }
                }
                else
                {
                    cReportDTO.CallVehicleRecordCount = new CallVehicleRecordCount();
                }

                #endregion CallVehicle Data

                #region Process CallProtocol Data
                // Protocol rows follow the same rule, and each one is mapped independently.
                List<CallProt> callProts = _odb.GetCallProtsForCall(callNumber);
                if (callProts != null && callProts.Count > 0)
                {
                    cReportDTO.CallProtocolRecordCount = new CallProtocolRecordCount();
                    foreach (CallProt callProt in callProts)
                    {
                        cReportDTO.CallProtocolRecordCount.Items.Add(CallReportMapper.MapSubmissionProtocolRecord(callProt));
                    }
                }
                else
                {
                    cReportDTO.CallProtocolRecordCount = new CallProtocolRecordCount();
                }
                #endregion CallProtocol Data

                #region Process CallParty Data
                // Party rows follow the same rule.
                List<Callprty> callPrtys = _odb.GetCallPrtysForCall(callNumber);
                if (callPrtys != null && callPrtys.Count > 0)
                {
                    cReportDTO.CallPartyRecordCount = new CallPartyRecordCount();
                    foreach (Callprty callPrty in callPrtys)
                    {
                        cReportDTO.CallPartyRecordCount.Items.Add(CallReportMapper.MapSubmissionCallPartyRecord(callPrty));
                    }
                }
                else
                {
                    cReportDTO.CallPartyRecordCount = new CallPartyRecordCount();
                }
                #endregion CallParty Data

                #region Process CallNarrative Data
                // Narrative rows follow the same rule; their order in the report is the order the
                // query returns.
                List<Callnarr> callNarrs = _odb.GetCallNarrsForCall(callNumber);
                if (callNarrs != null && callNarrs.Count > 0)
                {
                    cReportDTO.CallNarrativeRecordCount = new CallNarrativeRecordCount();
                    foreach (Callnarr callNarr in callNarrs)
                    {
                        cReportDTO.CallNarrativeRecordCount.Items.Add(CallReportMapper.MapSubmissionCallNarrativeRecord(callNarr));
                    }
                }
                else
                {
                    cReportDTO.CallNarrativeRecordCount = new CallNarrativeRecordCount();
                }
                #endregion CallNarrative Data

                #region Process CallLocation Data
                // Location rows follow the same rule.
                List<Callloc> callLocs = _odb.GetCallLocsForCall(callNumber);
                if (callLocs != null && callLocs.Count > 0)
                {
                    cReportDTO.CallLocationRecordCount = new CallLocationRecordCount();
                    foreach (Callloc callLoc in callLocs)
                    {
                        cReportDTO.CallLocationRecordCount.Items.Add(CallReportMapper.MapSubmissionCallLocationRecord(callLoc));
                    }
                }
                else
                {
                    cReportDTO.CallLocationRecordCount = new CallLocationRecordCount();
                }
                #endregion CallLocation Data

                #region Process CallEMD Data
                CallEMD callEMD = _odb.GetCallEMD(callNumber);
                // A record whose buffer is empty or only whitespace counts as absent. For example,
                // a buffer of spaces trims to empty and yields a blank CallEMDRecord rather than a
                // mapped one.
                if (callEMD.tRecBuffer.Trim() == string.Empty)
                {
                    cReportDTO.CallEMDRecord = new CallEMDRecord();
                }
                else
                {
                    cReportDTO.CallEMDRecord = CallReportMapper.MapSubmissionCallEMDRecord(callEMD);
                }
                #endregion CallEMD Data

                #region Process Open Call Data
                // Keyed by the dispatch record's Troop and Barracks plus the call number, so this
                // step depends on the dispatch fetch above.
                OpenCall openCall = _odb.GetOpenCall(dispatchObj.Troop, dispatchObj.Barracks, callNumber);
                // Same whitespace-means-absent rule as the EMD section.
                if (openCall.tRecBuffer.Trim() == string.Empty)
                {
                    cReportDTO.OpenCallRecord = new OpenCallRecord();
                }
                else
                {
                    cReportDTO.OpenCallRecord = CallReportMapper.MapSubmissionOpenCallRecord(openCall);
                }
                #endregion Process Open Call Data

                #region Process CallLink Data
                // Link rows follow the same list rule as the other sections and are the last part
                // filled.
                List<Calllink> callLinks = _odb.GetCallLinksForCall(callNumber);
                if (callLinks != null && callLinks.Count > 0)
                {
                    cReportDTO.CallLinkRecordCount = new CallLinkRecordCount();
                    foreach (Calllink callLink in callLinks)
                    {
                        cReportDTO.CallLinkRecordCount.Items.Add(CallReportMapper.MapSubmissionCallLinkRecord(callLink));
                    }
                }
                else
                {
                    cReportDTO.CallLinkRecordCount = new CallLinkRecordCount();
                }
                #endregion Process CallLink Data
            }
            catch (Exception err)
            {
                // Logs the full exception text as an error-level trace tagged with the current
                // thread's hash code. Nothing is rethrown, so callers see only the returned
                // report.
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("CallMDBExtractor", "ThreadID -" + System.Threading.Thread.CurrentThread.GetHashCode().ToString() + " : GetCallData - Exception",
                    err.ToString(), System.Diagnostics.TraceLevel.Error));
            }

            return cReportDTO;
        }

        //Posted by MDBServerTraceListener.
        public void EventBoard_EventPosted(object sender, EventArgs e)
        {
            // Only TraceOnEventArgs is acted on; every other event posted to the board is ignored
            // here.
            if (e is TraceOnEventArgs)
            {
                OnTraceOn(sender, (TraceOnEventArgs)e);
            }
        }

        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }
    }

    #region CallReportDTO
    /// <summary>
    /// XmlSerializer writes this class as a root element named MDBCall with no namespace, and each
    /// property maps to a child element named by its XmlElement attribute.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute("MDBCall", Namespace = "", IsNullable = false)]
    public class CallReportDTO
    {
        /// <summary>
        /// Pre-creates eight children, so a fresh report serializes with those elements present and
        /// the flag elements carry Value="False". The pou dispatch, party, vehicle, protocol, open
        /// call, EMD and link members start null. XmlSerializer omits null elements, so those
        /// appear only once assigned.
        /// </summary>
        public CallReportDTO()
        {
            RequiresControlRecord = new RequiresControlRecord();
            SkipMdbServerUpdate = new SkipMdbServerUpdate();
            CallLocationRecordCount = new CallLocationRecordCount();
            CallNarrativeRecordCount = new CallNarrativeRecordCount();
            DispatchRecord = new DispatchRecord();
            ModifiedSinceViewed = new ModifiedSinceViewed();
            CallNumber = new CallNumber();
            CallExists = new CallExists();
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("REQUIRESCONTROLRECORD")]
        public RequiresControlRecord RequiresControlRecord { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SKIPMDBSERVERUPDATE")]
        public SkipMdbServerUpdate SkipMdbServerUpdate { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CALLLOCCOUNT")]
        public CallLocationRecordCount CallLocationRecordCount { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("POUDISPCOUNT")]
        public PouDispatchRecordCount PouDispatchRecordCount { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CALLNARRCOUNT")]
        public CallNarrativeRecordCount CallNarrativeRecordCount { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CALLPRTYCOUNT")]
        public CallPartyRecordCount CallPartyRecordCount { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CALLVEHCOUNT")]
        public CallVehicleRecordCount CallVehicleRecordCount { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CALLPROTCOUNT")]
        public CallProtocolRecordCount CallProtocolRecordCount { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DispatchRec")]
        public DispatchRecord DispatchRecord { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("OpenCallRec")]
        public OpenCallRecord OpenCallRecord { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CallEMDrec")]
        public CallEMDRecord CallEMDRecord { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CALLLINKCOUNT")]
        public CallLinkRecordCount CallLinkRecordCount { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("MODIFIEDSINCEVIEWED")]
        public ModifiedSinceViewed ModifiedSinceViewed { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CALLNUM")]
        public CallNumber CallNumber { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CALLEXISTS")]
        public CallExists CallExists { get; set; }
    }
    #endregion CallReportDTO

    #region RequireControlRecord
    /// <summary>
    /// String flag defaulting to "False" and written as an attribute, e.g.
    /// &lt;REQUIRESCONTROLRECORD Value="False" /&gt;. Nothing restricts Value to True or False.
    /// </summary>
    public class RequiresControlRecord
    {
        public RequiresControlRecord()
        {
            Value = "False";
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("Value")]
        public string Value { get; set; }
    }
    #endregion RequireControlRecord

    #region SkipMDBServerUpdate
    /// <summary>
    /// Same string-flag shape as RequiresControlRecord, defaulting to "False".
    /// </summary>
    public class SkipMdbServerUpdate
    {
        public SkipMdbServerUpdate()
        {
            Value = "False";
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("Value")]
        public string Value { get; set; }
    }
    #endregion SkipMDBServerUpdate

    #region ModifiedSinceViewed
    /// <summary>
    /// Same string-flag shape, defaulting to "False".
    /// </summary>
    public class ModifiedSinceViewed
    {
        public ModifiedSinceViewed()
        {
            Value = "False";
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("Value")]
        public string Value { get; set; }
    }
    #endregion ModifiedSinceViewed

    #region CallExists
    /// <summary>
    /// Same string-flag shape, defaulting to "False".
    /// </summary>
    public class CallExists
    {
        public CallExists()
        {
            Value = "False";
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("Value")]
        public string Value { get; set; }
    }
    #endregion CallExists

    #region CallNumber
    /// <summary>
    /// Carries the call number as a Value attribute; it starts empty until a caller sets it.
    /// </summary>
    public class CallNumber
    {
        public CallNumber()
        {
            Value = "";
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("Value")]
        public string Value { get; set; }
    }
    #endregion CallNumber
}
