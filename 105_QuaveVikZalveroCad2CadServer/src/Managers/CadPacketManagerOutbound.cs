/*
 * Decides which CAD call, responder and assignment records are passed to the TransformManager for
 * outbound delivery. Call and responder XML is cached by call number and responder ID in
 * dictionaries handed in by the caller. A record goes on only when it is new, differs from the
 * cached copy under XmlDiff, or arrives as a resync. Call and responder updates are then held back
 * while a matching key in the inbound timestamp dictionaries is younger than the configured
 * interval. Finally they are checked against the routing or assign filters, and an empty filter
 * list lets everything through. Packets the TransformManager produces are re-raised from this
 * class's own properties through PropertyChanged.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using System.ServiceModel;
using System.Xml;
using System.Xml.Linq;
using QuaveVik.Zalvero.Cad2Cad.Server;
using QuaveVik.Zalvero.Cad2Cad.Server.Common.Helpers;
using QuaveVik.Zalvero.Cad2Cad.Server.Models.Cad2Cad;
using QuaveVik.Zalvero.Cad2Cad.Server.MessageSerializer;
using QuaveVik.Zalvero.CadEx.Server.MessageSerializer;
using QuaveVik.Zalvero.Common;
using ZalveroRecordObjectsMps;
using Microsoft.XmlDiffPatch;
using System.ComponentModel;


namespace QuaveVik.Zalvero.Cad2Cad.Server.Managers
{
    /// <summary>
    /// The class owns no thread or timer. Work runs on whichever thread calls the public Process
    /// and resync methods. The cached dictionaries are ConcurrentDictionary instances supplied by
    /// the caller, so every add, replace and removal made here is visible to anything else holding
    /// the same instances.
    /// </summary>
    public class CadPacketManagerOutbound : INotifyPropertyChanged
    {
        #region Member Variables

        /// <summary>
        /// A TraceSource named "TraceLogSource" that passes all levels. Where its output ends up
        /// depends on the listeners configured for that source outside this class.
        /// </summary>
        private TraceSource _traceLogSource;
        /// <summary>
        /// The constructor subscribes to PropertyChanged on the instance it receives. Assigning a
        /// different instance to this public field later does not move that subscription.
        /// </summary>
        public TransformManager _transformManager;

        /// <summary>
        /// Maps a call number to the last call XML stored for it. ProcessCallData diffs against it
        /// and updates it, DoCallResync replays its values, and CanRemoveCall drops completed calls
        /// from it.
        /// </summary>
        ConcurrentDictionary<string, string> _activeCallList;
        /// <summary>
        /// Maps a responder ID to the last responder XML stored for it, including any MODIFIEDSEC
        /// element that ProcessResponderData added. GetRespondersOnCall scans its values to find
        /// the responders dispatched to a call.
        /// </summary>
        ConcurrentDictionary<string, string> _activeResponderList;

        private XMLHelper _xmlHelper;

        /// <summary>
        /// While this is true, ProcessCallData and ProcessResponderData store first-seen records
        /// without sending them. Records that are already cached are still diffed and sent when
        /// they change. Nothing in this class assigns the field, so it is set from outside.
        /// </summary>
        public bool _isInitializing;

        /// <summary>
        /// [ThreadStatic] gives every thread its own copy of this static flag, and that copy is
        /// shared by all instances of the class on that thread. ProcessResponderData sets it before
        /// each use and clears it in its finally block.
        /// </summary>
        [ThreadStatic]
        private static bool _canDoResponderUpdate;
        [ThreadStatic]
        private static bool _canDoCallUpdate;
        private XmlDiffAlgorithm _algorithm;
        private XmlDiffOptions _options;
        /// <summary>
        /// Keys are "remote" plus an external agency ID, or "local" plus a call number, each mapped
        /// to a timestamp. DoCallUpdate holds a call back while its key's timestamp is younger than
        /// _cad2CadTimeStampInterval seconds, then removes the key. AddCad2CadLocalCallNumber
        /// creates or refreshes the local keys.
        /// </summary>
        private ConcurrentDictionary<string, DateTime> _inboundFromCad2CadCalls;
        /// <summary>
        /// Maps a responder ID, used as-is with no prefix, to a timestamp. DoResponderUpdate checks
        /// that timestamp against a window derived from _cad2CadTimeStampInterval.
        /// </summary>
        private ConcurrentDictionary<string, DateTime> _inboundFromCad2CadResponders;
        /// <summary>
        /// Element names read once from the ResponderNodesToRemove setting. ProcessResponderData
        /// strips the first occurrence of each name under CurInfoRec from both the new and the
        /// cached record before diffing, so changes confined to these nodes do not trigger an
        /// update.
        /// </summary>
        private List<string> _responderNodeList = new List<string>();

        /// <summary>
        /// Window in seconds, 20 when the setting is empty. DoCallUpdate uses it to hold back
        /// calls, DoResponderUpdate uses half of it for responders, and both cleanup methods use it
        /// as the age limit.
        /// </summary>
        private double _cad2CadTimeStampInterval;

        private Api _modelApi;

        /// <summary>
        /// Passed to DataAccessHelper when DoCallUpdate looks up an external agency ID for a call.
        /// </summary>
        private QuasaLin _quasaLin;
        /// <summary>
        /// Affects only the Information messages written through WriteTraceInformation. Errors, and
        /// messages sent directly to _traceLogSource, are written whatever its value.
        /// </summary>
        private bool _isDebug;

        //This class implements INotifyPropertyChanged which allows 
        //other classes to be aware of when we change values within 
        //this class
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion //Member Variables

        #region Constructor

        /// <summary>
        /// Only reads settings and wires up fields; no record is processed here. The dictionaries
        /// are stored by reference, so the caller and this manager work on the same instances.
        /// </summary>
        public CadPacketManagerOutbound(string logonId, QuasaLin quasaLin, ConcurrentDictionary<string, DateTime> inboundFromCad2CadCalls, ConcurrentDictionary<string, DateTime> inboundFromCad2CadResponders, ConcurrentDictionary<string, string> activeCallList, ConcurrentDictionary<string, string> activeResponderList, TransformManager transformManager, Api modelApi)
        {
            _modelApi = modelApi;

            // Convert.ToBoolean accepts only "true" or "false", in any case and with surrounding
            // whitespace. Any other non-empty value throws FormatException out of the constructor.
            if (String.IsNullOrEmpty(_modelApi.SystemSettings.IsDebugOutbound.Value))
                _isDebug = false;
            else
                _isDebug = Convert.ToBoolean(_modelApi.SystemSettings.IsDebugOutbound.Value);

            _quasaLin = quasaLin;

            _xmlHelper = new XMLHelper();

            _activeCallList = activeCallList;
            _activeResponderList = activeResponderList;
            _inboundFromCad2CadCalls = inboundFromCad2CadCalls;
            _inboundFromCad2CadResponders = inboundFromCad2CadResponders;

            if (String.IsNullOrEmpty(_modelApi.SystemSettings.Cad2CadTimeStampInterval.Value))
                _cad2CadTimeStampInterval = 20;
            else
                _cad2CadTimeStampInterval = Convert.ToDouble(_modelApi.SystemSettings.Cad2CadTimeStampInterval.Value);

            _algorithm = XmlDiffAlgorithm.Precise;
            // The diff ignores comments, namespaces, prefixes, whitespace, the XML declaration,
            // the DTD, processing instructions and child order. Two records that differ only in
            // those respects compare equal and trigger no update.
            _options = XmlDiffOptions.IgnoreComments | XmlDiffOptions.IgnoreNamespaces | XmlDiffOptions.IgnorePrefixes | XmlDiffOptions.IgnoreWhitespace | XmlDiffOptions.IgnoreXmlDecl | XmlDiffOptions.IgnoreDtd | XmlDiffOptions.IgnoreChildOrder | XmlDiffOptions.IgnorePI;

            _traceLogSource = new TraceSource("TraceLogSource", SourceLevels.All);
            _transformManager = transformManager;
            // From here on, packets the TransformManager publishes are forwarded through this
            // object's properties by OnTransformManagerPropertyChanged.
            _transformManager.PropertyChanged += OnTransformManagerPropertyChanged;

            // Must run after _modelApi is assigned, because it reads the settings from it. Calling
            // it a second time would append duplicate names to _responderNodeList.
            LoadResponderNodesToRemove();
        }

        #endregion //Constructor

        #region Private Methods

        /// <summary>
        /// Private method for comparing a jurisdiction and call reason against what is stored in the filter table.
        /// If there is a match in the table, we return true.  If not, we return false.
        /// </summary>
        /// <param name="jurisdiction"></param>
        /// <param name="callReason"></param>
        /// <param name="unitsList"></param>
        /// <returns></returns>
        private Boolean ProcessRoutingFilter(String jurisdiction, String callReason, List<String> unitsList, String singleUnit = "")
        {
            // Only the first usable input is checked, in a fixed order. Jurisdiction plus reason
            // is used when both are non-empty, otherwise the units list when it has entries,
            // otherwise singleUnit. A jurisdiction without a reason therefore falls through to the
            // units.
            Boolean canRoute = false;

            if (!String.IsNullOrEmpty(jurisdiction) && !String.IsNullOrEmpty(callReason))
            {
                // The match is a case-insensitive substring test in one direction: the filter's
                // field must contain the record's value. A filter jurisdiction "NORTH COUNTY"
                // matches a record's "north", but a filter "north" does not match a record's
                // "NORTH COUNTY". A single filter must satisfy both the jurisdiction and the
                // reason.
                Filter filter = _modelApi.Filters.Items.Find(f => (!String.IsNullOrEmpty(f.Jurisdiction) && f.Jurisdiction.ToUpper().Contains(jurisdiction.ToUpper()) && !String.IsNullOrEmpty(f.CallReason) && f.CallReason.ToUpper().Contains(callReason.ToUpper())));
                if (filter != null)
                    canRoute = true;
            }
            else if (unitsList != null && unitsList.Count > 0)
            {
                foreach (String unit in unitsList)
                {
                    // Blank entries are skipped rather than tested. Every string contains the
                    // empty string, so a blank unit would otherwise match any filter that has a
                    // unit.
                    if (!String.IsNullOrEmpty(unit.Trim()))
                    {
                        Filter filter = _modelApi.Filters.Items.Find(f => (!String.IsNullOrEmpty(f.Unit) && f.Unit.ToUpper().Contains(unit.ToUpper().Trim())));
                        if (filter != null)
                        {
                            canRoute = true;
                            // One matching unit is enough to route the whole call, so the loop
                            // stops at the first hit.
                            break;
                        }
                    }
                }
            }
            else if (!String.IsNullOrEmpty(singleUnit.Trim()))
            {
                // DoResponderUpdate passes the text from the space in the responder ID onward,
                // which still begins with that space. The Trim here removes it before the
                // substring test.
                Filter filter = _modelApi.Filters.Items.Find(f => (!String.IsNullOrEmpty(f.Unit) && f.Unit.ToUpper().Contains(singleUnit.ToUpper().Trim())));
                if (filter != null)
                    canRoute = true;
            }

            return canRoute;
        }

        /// <summary>
        /// An assign code takes precedence: when it is present the duty code is ignored, even if
        /// the duty code would have matched. Both tests apply ProcessRoutingFilter's one-way,
        /// case-insensitive substring rule to _modelApi.Filters.AssignItems.
        /// </summary>
        private Boolean ProcessAssignFilter(String id, String assignCode, String dutyCode)
        {
            //Nothing to do here if we don't have an ID
            if (String.IsNullOrEmpty(id)) return false;

            Boolean canRoute = false;
            if (!String.IsNullOrEmpty(id) && !String.IsNullOrEmpty(assignCode))
            {
                AssignFilter filter = _modelApi.Filters.AssignItems.Find(f => (!String.IsNullOrEmpty(f.ID) && f.ID.ToUpper().Contains(id.ToUpper()) && !String.IsNullOrEmpty(f.AssignCode) && f.AssignCode.ToUpper().Contains(assignCode.ToUpper())));
                if (filter != null)
                    canRoute = true;
            }
            else if (!String.IsNullOrEmpty(id) && !String.IsNullOrEmpty(dutyCode))
            {
                AssignFilter filter = _modelApi.Filters.AssignItems.Find(f => (!String.IsNullOrEmpty(f.ID) && f.ID.ToUpper().Contains(id.ToUpper()) && !String.IsNullOrEmpty(f.DutyCode) && f.DutyCode.ToUpper().Contains(dutyCode.ToUpper())));
                if (filter != null)
                    canRoute = true;
            }

            return canRoute;

        }

        /// <summary>
        /// Used for history records. It applies the same rule as the duty-code branch of
        /// ProcessAssignFilter, so an empty duty code returns false.
        /// </summary>
        private Boolean ProcessHistoryFilter(String id, String dutyCode)
        {
            //Nothing to do here if we don't have an ID
            if (String.IsNullOrEmpty(id)) return false;

            Boolean canRoute = false;

            if (!String.IsNullOrEmpty(id) && !String.IsNullOrEmpty(dutyCode))
            {
                AssignFilter filter = _modelApi.Filters.AssignItems.Find(f => (!String.IsNullOrEmpty(f.ID) && f.ID.ToUpper().Contains(id.ToUpper()) && !String.IsNullOrEmpty(f.DutyCode) && f.DutyCode.ToUpper().Contains(dutyCode.ToUpper())));
                if (filter != null)
                    canRoute = true;
            }

            return canRoute;

        }

        /// <summary>
        /// Only sets ServiceResync, whose setter raises the change notification. The resync itself
        /// is done by whatever listens to that notification.
        /// </summary>
        public void DoServiceResync(bool doResync)
        {
            ServiceResync = doResync;
        }

        /// <summary>
        /// Replays every cached responder through ProcessResponderData with the resync flag. The
        /// flag forces DoResponderUpdate even though the replayed XML diffs equal to the cached
        /// copy.
        /// </summary>
        public void DoUnitResync()
        {
            if (_activeResponderList != null && _activeResponderList.Count > 0)
            {
                // Enumerating a ConcurrentDictionary while ProcessResponderData replaces values in
                // it does not throw. An entry changed during the loop may be seen in either its
                // old or its new state.
                foreach (KeyValuePair<String, String> kvp in _activeResponderList)
                {
                    ProcessResponderData(kvp.Value, true);
                }
            }
        }

        public void DoCallResync()
        {
            if (_activeCallList != null && _activeCallList.Count > 0)
            {
                foreach (KeyValuePair<String, String> kvp in _activeCallList)
                {
                    // The cached XML diffs equal to itself, so only the resync flag lets
                    // DoCallUpdate run. Whether anything is sent still depends on the hold-back
                    // keys and routing filters checked there.
                    ProcessCallData(kvp.Value, true, "");
                }
            }
        }

        private void LoadResponderNodesToRemove()
        {
            if (!String.IsNullOrEmpty(_modelApi.SystemSettings.ResponderNodesToRemove.Value))
            {
                // Names are split on commas and kept exactly as written, with no trimming. Entries
                // must therefore be listed without spaces around the commas.
                _modelApi.SystemSettings.ResponderNodesToRemove.Value.Split(',').ToList().ForEach(n =>
                {
                    _responderNodeList.Add(n);
                });
            }
        }

        /// <summary>
        /// Copies the packet named in the notification into the same-named property here. That
        /// property's setter raises PropertyChanged again, so subscribers to this class receive the
        /// TransformManager's output. Any other property name is ignored.
        /// </summary>
        private void OnTransformManagerPropertyChanged(Object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            //Check the name of the property that changed so we know what we need to do with it
            switch (e.PropertyName)
            {
                case "SendPacket":
                    //Update our property with the packet from the Transform Manager
                    SendPacket = _transformManager.SendPacket;

                    break;
                case "SendClosedCallSubmissionPacket":
                    //Update our property with the packet from the Transform Manager
                    SendClosedCallSubmissionPacket = _transformManager.SendClosedCallSubmissionPacket;

                    break;
                case "SendAssignUpdatePacket":
                    //Update our property with the packet from the Transform Manager
                    SendAssignUpdatePacket = _transformManager.SendAssignUpdatePacket;

                    break;
            }
        }
        #endregion //Private Methods

        #region Public Properties
        private string sendPacket;
        /// <summary>
        /// Used to broadcast when a property of mine has changed in my code
        /// </summary>
        public string SendPacket
        {
            get { return sendPacket; }
            // Raises PropertyChanged on every assignment, even when the value is unchanged.
            // Repeating the same packet therefore still notifies listeners.
            set
            {
                sendPacket = value;

                OnPropertyChanged("SendPacket");

            }
        }

        private string[] sendClosedCallSubmissionPacket;
        /// <summary>
        /// Used to broadcast when a property of mine has changed in my code
        /// </summary>
        public string[] SendClosedCallSubmissionPacket
        {
            get { return sendClosedCallSubmissionPacket; }
            set
            {
                sendClosedCallSubmissionPacket = value;

                OnPropertyChanged("SendClosedCallSubmissionPacket");

            }
        }

        private string[] sendAssignUpdatePacket;
        /// <summary>
        /// Used to broadcast when a property of mine has changed in my code
        /// </summary>
        public string[] SendAssignUpdatePacket
        {
            get { return sendAssignUpdatePacket; }
            set
            {
                sendAssignUpdatePacket = value;

                OnPropertyChanged("SendAssignUpdatePacket");

            }
        }

        private bool serviceResync;
        /// <summary>
        /// Used to broadcast when a property of mine has changed in my code
        /// </summary>
        public bool ServiceResync
        {
            get { return serviceResync; }
            set
            {
                serviceResync = value;

                OnPropertyChanged("ServiceResync");

            }
        }

        #endregion //Public Properties

        #region INotifyPropertyChanged Members

        /// <summary>
        /// Raises this object's PropertyChanged event.
        /// </summary>
        /// <param name="propertyName">the property that has a new value.</param>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // With no subscribers, nothing is raised.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion // INotifyPropertyChanged Members

        private Boolean NodeIsNull(XNode node)
        {
            return (node == null ? true : false);
        }

        /// <summary>
        /// Neither the parse nor the element lookups sit in a try block here. Malformed XML, or a
        /// missing ASSIGN or HISTORY element, throws back to the caller. Record types other than A
        /// and H, in any case, are ignored.
        /// </summary>
        public void ProcessAssignUpdate(String assignData, String assignUnassign, String assignType, String assignDate, String assignDutyTime, String assignRecType, String submissionID = "", String shiftCode = "")
        {
            //Make sure this assign is OK to process


            string id = String.Empty;
            string assignCode = String.Empty;
            string dutyCode = String.Empty;

            XDocument doc = XDocument.Parse(assignData);
            switch (assignRecType.ToUpper())
            {
                case "A":
                    {
                        // Each value is read from the element's Value attribute. A missing element
                        // leaves the string empty, but an element present without that attribute
                        // throws.
                        if (!NodeIsNull(doc.Root.Element("ASSIGN").Element("ID")))
                            id = doc.Root.Element("ASSIGN").Element("ID").Attribute("Value").Value;

                        if (!NodeIsNull(doc.Root.Element("ASSIGN").Element("ASSIGNCODE")))
                            assignCode = doc.Root.Element("ASSIGN").Element("ASSIGNCODE").Attribute("Value").Value;

                        if (!NodeIsNull(doc.Root.Element("ASSIGN").Element("DUTYCODE")))
                            dutyCode = doc.Root.Element("ASSIGN").Element("DUTYCODE").Attribute("Value").Value;

                        // Assign records pass an empty shift code to the transform; only the H
                        // branch forwards shiftCode.
                        if (ProcessAssignFilter(id, assignCode, dutyCode))
                        {
                            _transformManager.DoTransformAssignUpdate(assignData, assignUnassign, assignType, assignDate, assignDutyTime, assignRecType, submissionID, "");
                        }
                        else
                        {
                            // When no assign filters are configured, every assign record is sent.
                            // When filters exist, an unmatched record is dropped without any
                            // trace.
                            if (_modelApi.Filters.AssignItems != null && _modelApi.Filters.AssignItems.Count == 0)
                                _transformManager.DoTransformAssignUpdate(assignData, assignUnassign, assignType, assignDate, assignDutyTime, assignRecType, submissionID, "");
                        }
                        break;
                    }
                case "H":
                    {
                        if (!NodeIsNull(doc.Root.Element("HISTORY").Element("OFFICER1")))
                            id = doc.Root.Element("HISTORY").Element("OFFICER1").Attribute("Value").Value;

                        // OFFICER2 is used only when OFFICER1 is missing or its value is empty.
                        if (String.IsNullOrEmpty(id))
                        {
                            if (!NodeIsNull(doc.Root.Element("HISTORY").Element("OFFICER2")))
                                id = doc.Root.Element("HISTORY").Element("OFFICER2").Attribute("Value").Value;
                        }

                        if (!NodeIsNull(doc.Root.Element("HISTORY").Element("DUTYCODE")))
                            dutyCode = doc.Root.Element("HISTORY").Element("DUTYCODE").Attribute("Value").Value;

                        // ProcessHistoryFilter needs both an officer ID and a duty code. A history
                        // record lacking either is still sent when no assign filters exist.
                        if (ProcessHistoryFilter(id, dutyCode))
                        {
                            _transformManager.DoTransformAssignUpdate(assignData, assignUnassign, assignType, assignDate, assignDutyTime, assignRecType, submissionID, shiftCode);
                        }
                        else
                        {
                            if (_modelApi.Filters.AssignItems != null && _modelApi.Filters.AssignItems.Count == 0)
                                _transformManager.DoTransformAssignUpdate(assignData, assignUnassign, assignType, assignDate, assignDutyTime, assignRecType, submissionID, shiftCode);
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Entry point for each outbound call record. It decides whether the record is new, changed
        /// or being replayed, and only then passes it to DoCallUpdate. Every exception, including
        /// one from a missing CALLNUM element, is logged and swallowed.
        /// </summary>
        public void ProcessCallData(String callData, Boolean isResync = false, String submissionID = "")
        {
            XDocument doc = null;
            XmlDocument xDoc1 = null;
            XmlDocument xDoc2 = null;
            String callNumber = String.Empty;
            String xNew = String.Empty;
            String xOld = String.Empty;

            try
            {
                if (!String.IsNullOrEmpty(callData))
                {
                    xNew = callData;
                    doc = XDocument.Parse(xNew);
                    if (doc != null)
                    {
                        // The call number is the CALLNUM element's Value attribute. It keys
                        // _activeCallList and is also used for the "local" keys in the inbound
                        // timestamp dictionary.
                        callNumber = doc.Root.Element("CALLNUM").Attribute("Value").Value;
                        if (!String.IsNullOrEmpty(callNumber))
                        {
                            // This flag is kept per thread, not a local. It is reset here and
                            // again in finally, so a failed pass cannot leave it true for the next
                            // record.
                            _canDoCallUpdate = false;
                            // xOld stays empty when the call is not cached, which sends control to
                            // the first-seen branches below.
                            _activeCallList.TryGetValue(callNumber, out xOld);
                            if (!String.IsNullOrEmpty(xOld))
                            {
                                XmlDiff diff = new XmlDiff(_options);
                                diff.Algorithm = _algorithm;

                                xDoc1 = new XmlDocument();
                                xDoc1.LoadXml(xNew);
                                xDoc2 = new XmlDocument();
                                xDoc2.LoadXml(xOld);

                                // XmlDiff.Compare returns true when the two documents are
                                // equivalent under _options. The cache is refreshed and an update
                                // allowed only on a real difference. For example, a record whose
                                // only change is the order of its children compares equal and is
                                // not sent.
                                if (!diff.Compare(xDoc1, xDoc2))
                                {
                                    _activeCallList[callNumber] = xNew;
                                    _canDoCallUpdate = true;
                                }

                                // A resync forces the update. When the content is unchanged, the
                                // cache is left as it was.
                                if (isResync)
                                {
                                    _canDoCallUpdate = true;
                                }
                            }
                            else if (!_isInitializing)
                            {
                                // TryAdd fails when another thread cached the same call number
                                // after the TryGetValue above. The record is then neither stored
                                // nor sent from here.
                                if (!_activeCallList.TryAdd(callNumber, xNew))
                                {
                                    //Nothing to do boss!
                                    _canDoCallUpdate = false;
                                }
                                else
                                {
                                    //Indicate this call can get updated.  It's not a resync so it's an initial addition to our _activeCAllList
                                    _canDoCallUpdate = true;
                                }

                            }
                            else
                                _activeCallList.TryAdd(callNumber, xNew);

                            // DoCallUpdate receives xNew, the record exactly as it arrived,
                            // whether it was new, changed or replayed.
                            if (_canDoCallUpdate)
                                DoCallUpdate(callNumber, xNew, isResync, submissionID);
                        }

                    }
                }
            }
            catch (Exception backupEx)
            {
                _traceLogSource.TraceEvent(System.Diagnostics.TraceEventType.Error, 1,
                    "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "CadPacketManagerOutbound", "MethodName", "ProcessCallData", "Exception", backupEx.Message);
            }
            finally
            {
                if (doc != null)
                    doc = null;

                if (xDoc1 != null)
                    xDoc1 = null;

                if (xDoc2 != null)
                    xDoc2 = null;

                _canDoCallUpdate = false;
            }
        }

        /// <summary>
        /// Send path for a call that passed ProcessCallData. Only records whose DispatchRec has an
        /// EXTAGENCYREFNUM element reach any transform; without that element the method just logs
        /// and runs the cleanup. The external agency ID decides between the "remote" and "local"
        /// hold-back keys. Every route ends in the same routing-filter check and a DoTransformCall
        /// that receives the resync flag unchanged.
        /// </summary>
        private void DoCallUpdate(String callNumber, String callData, Boolean isResync = false, String submissionID = "")
        {
            _traceLogSource.TraceEvent(TraceEventType.Information, 3,
                "{0}:{1}  {2}:{3}  {4}", "ClassName", "CadPacketManagerOutbound", "MethodName", "DoCallUpdate", "Entering method with call number " + callNumber);

            XDocument doc = null;
            String externalAgencyIDAndAPI = String.Empty;
            String externalAgencyID = String.Empty;

            try
            {
                doc = XDocument.Parse(callData);
                if (doc != null)
                {
                    //Pull jurisdiction and reason code from the packet
                    string jurisdiction = String.Empty;
                    string reasonCode = String.Empty;
                    List<String> pouDispUnits = new List<string>();
                    // A missing JURISDICTION or REASONCODE leaves its string empty, which makes
                    // ProcessRoutingFilter fall back to the dispatched units. A missing
                    // DispatchRec element throws, and the catch below logs it.
                    if (doc.Root.Element("DispatchRec").Element("JURISDICTION") != null)
                    {
                        jurisdiction = doc.Root.Element("DispatchRec").Element("JURISDICTION").Attribute("Value").Value.Trim();
                    }

                    if (doc.Root.Element("DispatchRec").Element("REASONCODE") != null)
                    {
                        reasonCode = doc.Root.Element("DispatchRec").Element("REASONCODE").Attribute("Value").Value.Trim();
                    }

                    // POUDISPCOUNT holds a count in its Value attribute and the recPoudisp entries
                    // as children. A count of zero or less skips the entries, and a non-numeric
                    // count throws.
                    if (doc.Root.Element("POUDISPCOUNT") != null && Convert.ToInt32(doc.Root.Element("POUDISPCOUNT").Attribute("Value").Value) > 0)
                    {
                        IEnumerable<XElement> poudisp = doc.Root.Element("POUDISPCOUNT").Elements("recPoudisp");
                        if (poudisp != null && poudisp.Count() > 0)
                        {
                            foreach (XElement element in poudisp)
                            {
                                // Entries with an empty UNIT are skipped. The values are trimmed
                                // so they compare cleanly in ProcessRoutingFilter.
                                if (!String.IsNullOrEmpty(element.Element("UNIT").Attribute("Value").Value))
                                {
                                    pouDispUnits.Add(element.Element("UNIT").Attribute("Value").Value.Trim());
                                }
                            }
                        }
                    }

                    WriteTraceInformation(System.Diagnostics.TraceEventType.Information, String.Format("{0}:{1}  {2}:{3}  {4}", "ClassName", "CadPacketManagerOutbound", "MethodName", "DoCallUpdate", "Checking - if (doc.Root.Element('DispatchRec').Element('EXTAGENCYREFNUM') != null)"));
                    //Get that external agency ID value
                    if (doc.Root.Element("DispatchRec").Element("EXTAGENCYREFNUM") != null)
                    {
                        WriteTraceInformation(System.Diagnostics.TraceEventType.Information, String.Format("{0}:{1}  {2}:{3}  {4}", "ClassName", "CadPacketManagerOutbound", "MethodName", "DoCallUpdate", "doc.Root.Element('DispatchRec').Element('EXTAGENCYREFNUM') != null is true"));
                        // The database lookup takes precedence. The packet's own EXTAGENCYREFNUM
                        // value is parsed only when the lookup returns nothing.
                        DataAccessHelper dah = new DataAccessHelper(_quasaLin);
                        externalAgencyID = dah.GetExternalID(callNumber, _modelApi.Name);

                        WriteTraceInformation(System.Diagnostics.TraceEventType.Information, String.Format("{0}:{1}  {2}:{3}  {4}", "ClassName", "CadPacketManagerOutbound", "MethodName", "DoCallUpdate", "externalAgencyID returned from CadXLink table = " + externalAgencyID));

                        WriteTraceInformation(System.Diagnostics.TraceEventType.Information, String.Format("{0}:{1}  {2}:{3}  {4}", "ClassName", "CadPacketManagerOutbound", "MethodName", "DoCallUpdate", "checking - if (string.IsNullOrEmpty(externalAgencyID))"));
                        if (String.IsNullOrEmpty(externalAgencyID))
                        {
                            WriteTraceInformation(System.Diagnostics.TraceEventType.Information, String.Format("{0}:{1}  {2}:{3}  {4}", "ClassName", "CadPacketManagerOutbound", "MethodName", "DoCallUpdate", "string.IsNullOrEmpty(externalAgencyID) is true"));
                            externalAgencyIDAndAPI = doc.Root.Element("DispatchRec").Element("EXTAGENCYREFNUM").Attribute("Value").Value.Trim();

                            WriteTraceInformation(System.Diagnostics.TraceEventType.Information, String.Format("{0}:{1}  {2}:{3}  {4}", "ClassName", "CadPacketManagerOutbound", "MethodName", "DoCallUpdate", "string externalCallNumberAndAPI = doc.Root.Element('DispatchRec').Element('EXTAGENCYREFNUM').Attribute('Value).Value.Trim() = " + externalAgencyIDAndAPI));

                            // Only a value with exactly one "@" yields an ID. "A1@B2" splits into
                            // two parts and gives "B2". "A1@B2@C3" splits into three parts and
                            // leaves the ID empty.
                            if (!String.IsNullOrEmpty(externalAgencyIDAndAPI) && externalAgencyIDAndAPI.Contains("@"))
                            {
                                String[] temp = externalAgencyIDAndAPI.Split('@');
                                if (temp.GetUpperBound(0) == 1)
                                {
                                    externalAgencyID = temp[1];
                                }
                            }
                        }

                        WriteTraceInformation(System.Diagnostics.TraceEventType.Information, String.Format("{0}:{1}  {2}:{3}  {4}", "ClassName", "CadPacketManagerOutbound", "MethodName", "DoCallUpdate", "final externalAgencyID = " + externalAgencyID));

                        WriteTraceInformation(System.Diagnostics.TraceEventType.Information, String.Format("{0}:{1}  {2}:{3}  {4}", "ClassName", "CadPacketManagerOutbound", "MethodName", "DoCallUpdate", "checking - if (!string.IsNullOrEmpty(externalAgencyID))"));
                        // A non-empty external ID sends the call down the "remote" path, keyed on
                        // that ID. Otherwise it takes the "local" path, keyed on its own call
                        // number.
                        if (!String.IsNullOrEmpty(externalAgencyID))
                        {
                            WriteTraceInformation(System.Diagnostics.TraceEventType.Information, String.Format("{0}:{1}  {2}:{3}  {4}", "ClassName", "CadPacketManagerOutbound", "MethodName", "DoCallUpdate", "checking - if (_inboundFromCad2CadCalls.ContainsKey(externalAgencyID))"));
                            string inboundFromCad2CadCalls = string.Empty;
                            // Builds a " : "-separated list of every key for the debug trace only;
                            // it has no effect on the decision.
                            if (_inboundFromCad2CadCalls != null && _inboundFromCad2CadCalls.Count > 0)
                            {
                                foreach (KeyValuePair<string, DateTime> kvp in _inboundFromCad2CadCalls)
                                {
                                    inboundFromCad2CadCalls = inboundFromCad2CadCalls + kvp.Key + " : ";
                                }
                            }
                            WriteTraceInformation(System.Diagnostics.TraceEventType.Information, String.Format("{0}:{1}  {2}:{3}  {4}", "ClassName", "CadPacketManagerOutbound", "MethodName", "DoCallUpdate", "_inboundFromCad2CadCalls list contains - " + inboundFromCad2CadCalls));

                            // Between ContainsKey and TryGetValue, another thread may remove the
                            // key. In that case nothing is sent for this record.
                            if (_inboundFromCad2CadCalls.ContainsKey("remote" + externalAgencyID))
                            {
                                DateTime existingTimeStamp;
                                if (_inboundFromCad2CadCalls.TryGetValue("remote" + externalAgencyID, out existingTimeStamp))
                                {
                                    // This is the hold-back test. With the default of 20 seconds,
                                    // a key stamped 5 seconds ago keeps the call from being sent,
                                    // while a key stamped 21 seconds ago is removed and the call
                                    // proceeds. A held-back call is not queued; only a later
                                    // record for the same call can go out.
                                    if (DateTime.Now > existingTimeStamp.AddSeconds(_cad2CadTimeStampInterval))
                                    {
                                        // Removing the key lets the next record for this agency ID
                                        // go out without waiting, until the key is stamped again.
                                        _inboundFromCad2CadCalls.TryRemove("remote" + externalAgencyID, out existingTimeStamp);

                                        //Get all responders who are assigned to this call
                                        ConcurrentDictionary<string, SerMDBResponder> respondersOnCall = GetRespondersOnCall(callNumber, callData);

                                        WriteTraceInformation(System.Diagnostics.TraceEventType.Information, String.Format("{0}:{1}  {2}:{3}  {4}", "ClassName", "CadPacketManagerOutbound", "MethodName", "DoCallUpdate", "Can do update (External Agency ID not = string.IsNullOrEmpty AND \r\n External Agency ID found in InboundFromCad2CadCalls list AND \r\n  DateTime.Now > existingTimeStamp.AddSeconds(_cad2CadTimeStampInterval) - callNumber = " + callNumber + " ext agency id = " + externalAgencyID));

                                        //Check to see if this call can get processed further based on the filter defined
                                        if (ProcessRoutingFilter(jurisdiction, reasonCode, pouDispUnits, ""))
                                        {
                                            // The resync flag is passed straight through to
                                            // DoTransformCall; the two branches are otherwise
                                            // identical.
                                            if (!isResync)
                                            {
                                                _transformManager.DoTransformCall(callData, respondersOnCall, submissionID, false);
                                            }
                                            else
                                            {
                                                _transformManager.DoTransformCall(callData, respondersOnCall, submissionID, true);
                                            }
                                        }
                                        else
                                        {
                                            // An unmatched call is still sent when the filter list
                                            // is empty. If any filter is configured, the call is
                                            // dropped.
                                            if (_modelApi.Filters.Items != null && _modelApi.Filters.Items.Count == 0)
                                            {

                                                //Filter.Items is empty meaning that there were no filters setup so we want to send all calls out
                                                if (!isResync)
                                                {
                                                    _transformManager.DoTransformCall(callData, respondersOnCall, submissionID, false);
                                                }
                                                else
                                                {
                                                    _transformManager.DoTransformCall(callData, respondersOnCall, submissionID, true);
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // The key is left in place here, so later records stay
                                        // held back until its timestamp is older than the
                                        // interval.
                                        WriteTraceInformation(System.Diagnostics.TraceEventType.Information, String.Format("{0}:{1}  {2}:{3}  {4}", "ClassName", "CadPacketManagerOutbound", "MethodName", "DoCallUpdate", "Cannot do update (External Agency ID not = string.IsNullOrEmpty AND \r\n External Agency ID found in InboundFromCad2CadCalls list BUT \r\n  DateTime.Now > existingTimeStamp.AddSeconds(_cad2CadTimeStampInterval is FALSE) - callNumber = " + callNumber + " ext agency id = " + externalAgencyID));
                                    }
                                }
                            }
                            else
                            {
                                //Get all responders who are assigned to this call
                                ConcurrentDictionary<string, SerMDBResponder> respondersOnCall = GetRespondersOnCall(callNumber, callData);

                                // No hold-back key exists for this agency ID, so the call goes
                                // straight to the routing check.
                                WriteTraceInformation(System.Diagnostics.TraceEventType.Information, String.Format("{0}:{1}  {2}:{3}  {4}", "ClassName", "CadPacketManagerOutbound", "MethodName", "DoCallUpdate", "Can do update (External Agency ID not = string.IsNullOrEmpty BUT \r\n External Agency ID not found in InboundFromCad2CadCalls list - callNumber = " + callNumber + " ext agency id = " + externalAgencyID));
                                //Check to see if this call can get processed further based on the filter defined
                                if (ProcessRoutingFilter(jurisdiction, reasonCode, pouDispUnits, ""))
                                {
                                    if (!isResync)
                                    {
                                        _transformManager.DoTransformCall(callData, respondersOnCall, submissionID, false);
                                    }
                                    else
                                    {
                                        _transformManager.DoTransformCall(callData, respondersOnCall, submissionID, true);
                                    }
                                }
                                else
                                {
                                    if (_modelApi.Filters.Items != null && _modelApi.Filters.Items.Count == 0)
                                    {

                                        //Filter.Items is empty meaning that there were no filters setup so we want to send all calls out
                                        if (!isResync)
                                        {
                                            _transformManager.DoTransformCall(callData, respondersOnCall, submissionID, false);
                                        }
                                        else
                                        {
                                            _transformManager.DoTransformCall(callData, respondersOnCall, submissionID, true);
                                        }
                                    }
                                }
                            }
                        }
                        else if (!String.IsNullOrEmpty(callNumber))
                        {
                            // The "local" path mirrors the remote one, using "local" plus the call
                            // number as the key. Unlike the remote path, a call held back here is
                            // not logged.
                            WriteTraceInformation(System.Diagnostics.TraceEventType.Information, String.Format("{0}:{1}  {2}:{3}  {4}", "ClassName", "CadPacketManagerOutbound", "MethodName", "DoCallUpdate", "checking - else if (!string.IsNullOrEmpty(callNumber) is true)"));
                            WriteTraceInformation(System.Diagnostics.TraceEventType.Information, String.Format("{0}:{1}  {2}:{3}  {4}", "ClassName", "CadPacketManagerOutbound", "MethodName", "DoCallUpdate", "checking - if (_inboundFromCad2CadCalls.ContainsKey(callNumber))"));
                            string inboundFromCad2CadCalls = string.Empty;
                            if (_inboundFromCad2CadCalls != null && _inboundFromCad2CadCalls.Count > 0)
                            {
                                foreach (KeyValuePair<string, DateTime> kvp in _inboundFromCad2CadCalls)
                                {
                                    inboundFromCad2CadCalls = inboundFromCad2CadCalls + kvp.Key + " : ";
                                }
                            }
                            WriteTraceInformation(System.Diagnostics.TraceEventType.Information, String.Format("{0}:{1}  {2}:{3}  {4}", "ClassName", "CadPacketManagerOutbound", "MethodName", "DoCallUpdate", "_inboundFromCad2CadCalls list contains - " + inboundFromCad2CadCalls));

                            if (_inboundFromCad2CadCalls.ContainsKey("local" + callNumber))
                            {
                                DateTime existingTimeStamp;
                                if (_inboundFromCad2CadCalls.TryGetValue("local" + callNumber, out existingTimeStamp))
                                {
                                    if (DateTime.Now > existingTimeStamp.AddSeconds(_cad2CadTimeStampInterval))
                                    {
                                        _inboundFromCad2CadCalls.TryRemove("local" + callNumber, out existingTimeStamp);

                                        //Get all responders who are assigned to this call
                                        ConcurrentDictionary<string, SerMDBResponder> respondersOnCall = GetRespondersOnCall(callNumber, callData);

                                        WriteTraceInformation(System.Diagnostics.TraceEventType.Information, String.Format("{0}:{1}  {2}:{3}  {4}", "ClassName", "CadPacketManagerOutbound", "MethodName", "DoCallUpdate", "Can do update (External Agency ID = string.IsNullOrEmpty AND \r\n Call number found in InboundFromCad2CadCalls list AND \r\n  DateTime.Now > existingTimeStamp.AddSeconds(_cad2CadTimeStampInterval) - callNumber = " + callNumber));

                                        // Same filter call as on the remote path, relying on the
                                        // default empty singleUnit.
                                        if (ProcessRoutingFilter(jurisdiction, reasonCode, pouDispUnits))
                                        {
                                            if (!isResync)
                                            {
                                                _transformManager.DoTransformCall(callData, respondersOnCall, submissionID, false);
                                            }
                                            else
                                            {
                                                _transformManager.DoTransformCall(callData, respondersOnCall, submissionID, true);
                                            }
                                        }
                                        else
                                        {
                                            if (_modelApi.Filters.Items != null && _modelApi.Filters.Items.Count == 0)
                                            {
                                                if (!isResync)
                                                {
                                                    _transformManager.DoTransformCall(callData, respondersOnCall, submissionID, false);
                                                }
                                                else
                                                {
                                                    _transformManager.DoTransformCall(callData, respondersOnCall, submissionID, true);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                //Get all responders who are assigned to this call
                                ConcurrentDictionary<string, SerMDBResponder> respondersOnCall = GetRespondersOnCall(callNumber, callData);

                                WriteTraceInformation(System.Diagnostics.TraceEventType.Information, String.Format("{0}:{1}  {2}:{3}  {4}", "ClassName", "CadPacketManagerOutbound", "MethodName", "DoCallUpdate", "Can do update (External Agency ID = string.IsNullOrEmpty BUT \r\n Call number not found in InboundFromCad2CadCalls list - callNumber = " + callNumber));
                                if (ProcessRoutingFilter(jurisdiction, reasonCode, pouDispUnits))
                                {
                                    if (!isResync)
                                    {
                                        _transformManager.DoTransformCall(callData, respondersOnCall, submissionID, false);
                                    }
                                    else
                                    {
                                        _transformManager.DoTransformCall(callData, respondersOnCall, submissionID, true);
                                    }
                                }
                                else
                                {
                                    if (_modelApi.Filters.Items != null && _modelApi.Filters.Items.Count == 0)
                                    {
                                        if (!isResync)
                                        {
                                            _transformManager.DoTransformCall(callData, respondersOnCall, submissionID, false);
                                        }
                                        else
                                        {
                                            _transformManager.DoTransformCall(callData, respondersOnCall, submissionID, true);
                                        }
                                    }
                                }
                            }
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(System.Diagnostics.TraceEventType.Error, 1,
                    "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "CadPacketManagerOutbound", "MethodName", "DoCallUpdate", "Exception", ex.Message);
            }
            finally
            {
                // Cleanup sits in finally, so it runs on every exit, including after a logged
                // exception.
                CleanUpInboundCad2CadCallList();

                if (doc != null)
                    doc = null;

                _traceLogSource.TraceEvent(TraceEventType.Information, 3,
                    "{0}:{1}  {2}:{3}  {4}", "ClassName", "CadPacketManagerOutbound", "MethodName", "DoCallUpdate", "Exiting method with call number " + callNumber);
            }
        }

        /// <summary>
        /// Stamps a call number for hold-back by creating the "local" key or overwriting its
        /// timestamp. DoCallUpdate reads that key to hold back the call.
        /// </summary>
        private void AddCad2CadLocalCallNumber(String callnumber, DateTime dateTime)
        {
            try
            {
                WriteTraceInformation(System.Diagnostics.TraceEventType.Information, String.Format("{0}:{1}  {2}:{3}  {4}", "ClassName", "CadPacketManagerOutbound", "MethodName", "AddCad2CadLocalCallNumber", "callnumber = local" + callnumber));
                WriteTraceInformation(System.Diagnostics.TraceEventType.Information, String.Format("{0}:{1}  {2}:{3}  {4}", "ClassName", "CadPacketManagerOutbound", "MethodName", "AddCad2CadLocalCallNumber", "dateTime = " + dateTime.ToString()));

                WriteTraceInformation(System.Diagnostics.TraceEventType.Information, String.Format("{0}:{1}  {2}:{3}  {4}", "ClassName", "CadPacketManagerOutbound", "MethodName", "AddCad2CadLocalCallNumber", "checking - if (!_inboundFromCad2CadCalls.ContainsKey('local' + callnumber))"));

                // If another thread adds the key between this check and TryAdd, TryAdd fails. An
                // error is traced and the timestamp is not refreshed.
                if (!_inboundFromCad2CadCalls.ContainsKey("local" + callnumber))
                {
                    WriteTraceInformation(System.Diagnostics.TraceEventType.Information, String.Format("{0}:{1}  {2}:{3}  {4}", "ClassName", "CadPacketManagerOutbound", "MethodName", "AddCad2CadLocalCallNumber", "!_inboundFromCad2CadCalls.ContainsKey('local' + callnumber) is true so add it to the list"));

                    if (!_inboundFromCad2CadCalls.TryAdd("local" + callnumber, dateTime))
                        _traceLogSource.TraceEvent(System.Diagnostics.TraceEventType.Error, 1,
                            "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "CadPacketManagerOutbound", "MethodName", "AddCad2CadLocalCallNumber", "Failure", "Try Add Failed");

                }
                else
                {
                    // Checked again because DoCallUpdate or a cleanup may have removed the key
                    // since the first test. In that case nothing is written.
                    if (_inboundFromCad2CadCalls.ContainsKey("local" + callnumber))
                    {
                        WriteTraceInformation(System.Diagnostics.TraceEventType.Information, String.Format("{0}:{1}  {2}:{3}  {4}", "ClassName", "CadPacketManagerOutbound", "MethodName", "AddCad2CadLocalCallNumber", "_inboundFromCad2CadCalls does contain this KEY so just update the time"));
                        DateTime existingDateTime;
                        _inboundFromCad2CadCalls.TryGetValue("local" + callnumber, out existingDateTime);
                        WriteTraceInformation(System.Diagnostics.TraceEventType.Information, String.Format("{0}:{1}  {2}:{3}  {4}", "ClassName", "CadPacketManagerOutbound", "MethodName", "AddCad2CadLocalCallNumber", "existingDateTime = " + existingDateTime.ToString()));

                        // The indexer overwrites the timestamp, restarting the hold-back window
                        // for this call. The reads just before and after only feed the debug
                        // traces.
                        _inboundFromCad2CadCalls["local" + callnumber] = dateTime;

                        DateTime updatedDateTime;
                        _inboundFromCad2CadCalls.TryGetValue("local" + callnumber, out updatedDateTime);
                        WriteTraceInformation(System.Diagnostics.TraceEventType.Information, String.Format("{0}:{1}  {2}:{3}  {4}", "ClassName", "CadPacketManagerOutbound", "MethodName", "AddCad2CadLocalCallNumber", "updatedDateTime = " + updatedDateTime.ToString()));
                    }
                }
            }
            catch (Exception backupEx)
            {
                _traceLogSource.TraceEvent(System.Diagnostics.TraceEventType.Error, 1,
                    "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "CadPacketManagerOutbound", "MethodName", "AddCad2CadLocalCallNumber", "Exception", backupEx.Message);
            }
        }

        /// <summary>
        /// Responder counterpart of ProcessCallData, with two differences. The configured nodes and
        /// MODIFIEDSEC are stripped from both copies before diffing. The stored copy is stamped
        /// with a fresh MODIFIEDSEC when it changes.
        /// </summary>
        public void ProcessResponderData(String responderData, Boolean isResponderResync = false)
        {
            XDocument doc = null;
            XmlDocument xDoc1 = null;
            XmlDocument xDoc2 = null;
            String responderId = String.Empty;
            String xNew = String.Empty;
            String xOld = String.Empty;
            XDocument docSource = null;
            XDocument docTarget = null;

            try
            {
                if (!String.IsNullOrEmpty(responderData))
                {
                    xNew = responderData;

                    doc = XDocument.Parse(xNew);
                    if (doc != null)
                    {
                        // RESPONDERID keys both _activeResponderList and
                        // _inboundFromCad2CadResponders. A missing RESPONDERID element throws, and
                        // the catch logs it.
                        responderId = doc.Root.Element("RESPONDERID").Attribute("Value").Value;
                        if (!String.IsNullOrEmpty(responderId))
                        {
                            _canDoResponderUpdate = false;
                            _activeResponderList.TryGetValue(responderId, out xOld);
                            if (!String.IsNullOrEmpty(xOld))
                            {
                                // The new record is parsed a second time so that stripping nodes
                                // for the comparison leaves doc untouched, since doc is what gets
                                // stored and sent.
                                docSource = XDocument.Parse(xNew);

                                _responderNodeList.ForEach(n =>
                                {
                                    // A configured node name that is missing under CurInfoRec in
                                    // either the new or the stored record is simply skipped.
                                    docSource.Root.Element("CurInfoRec").Elements(n).Take(1).Remove();
                                });
                                // MODIFIEDSEC is removed from both sides because the cached copy
                                // carries the stamp this method added. Left in, that stamp alone
                                // would make the two records differ.
                                if (docSource.Root.Element("CurInfoRec").Element("MODIFIEDSEC") != null)
                                    docSource.Root.Element("CurInfoRec").Element("MODIFIEDSEC").Remove();

                                // The cached copy gets the same stripping, so both sides are
                                // compared on equal terms.
                                docTarget = XDocument.Parse(xOld);

                                _responderNodeList.ForEach(n =>
                                {
                                    docTarget.Root.Element("CurInfoRec").Elements(n).Take(1).Remove();
                                });
                                if (docTarget.Root.Element("CurInfoRec").Element("MODIFIEDSEC") != null)
                                    docTarget.Root.Element("CurInfoRec").Element("MODIFIEDSEC").Remove();

                                XmlDiff diff = new XmlDiff(_options);
                                diff.Algorithm = _algorithm;

                                xDoc1 = new XmlDocument();
                                xDoc1.LoadXml(docSource.ToString());
                                xDoc2 = new XmlDocument();
                                xDoc2.LoadXml(docTarget.ToString());
                                // Any difference that remains refreshes the cache and allows the
                                // send.
                                if (!diff.Compare(xDoc1, xDoc2))
                                {
                                    // MODIFIEDSEC holds the current second as two digits; 7
                                    // seconds past the minute gives "07". It is appended to doc,
                                    // so the stored and sent XML carry it while the diff above
                                    // never sees it.
                                    string format = "00";

                                    doc.Root.Element("CurInfoRec").Add(new XElement("MODIFIEDSEC", new XAttribute("Value", System.DateTime.Now.Second.ToString(format))));
                                    xNew = doc.ToString();

                                    _activeResponderList[responderId] = xNew;
                                    _canDoResponderUpdate = true;
                                }

                                if (isResponderResync)
                                {
                                    _canDoResponderUpdate = true;
                                }
                            }
                            else if (!_isInitializing)
                            {
                                // A responder seen for the first time outside initialization is
                                // cached as received, without MODIFIEDSEC, and sent. The same
                                // TryAdd race rule as in ProcessCallData applies.
                                if (!_activeResponderList.TryAdd(responderId, xNew))
                                {
                                    //Nothing to do boss!
                                    _canDoResponderUpdate = false;
                                }
                                else
                                {
                                    //Indicate this responder can get updated.  It's not a resync so it's an initial addition to our _activeResponderList
                                    _canDoResponderUpdate = true;
                                }
                            }
                            else
                            {
                                // During initialization, a responder seen for the first time is
                                // cached with a MODIFIEDSEC stamp but not sent.
                                string format = "00";

                                doc.Root.Element("CurInfoRec").Add(new XElement("MODIFIEDSEC", new XAttribute("Value", System.DateTime.Now.Second.ToString(format))));
                                xNew = doc.ToString();

                                _activeResponderList.TryAdd(responderId, xNew);
                            }

                            // DoResponderUpdate gets xNew, which includes the MODIFIEDSEC stamp
                            // when the record changed.
                            if (_canDoResponderUpdate)
                                DoResponderUpdate(responderId, xNew, isResponderResync);
                        }
                    }
                }

            }
            catch (Exception backupEx)
            {
                _traceLogSource.TraceEvent(System.Diagnostics.TraceEventType.Error, 1,
                    "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "CadPacketManagerOutbound", "MethodName", "ProcessResponderData", "Exception", backupEx.Message);
            }
            finally
            {
                if (doc != null)
                    doc = null;

                if (xDoc1 != null)
                    xDoc1 = null;

                if (xDoc2 != null)
                    xDoc2 = null;

                if (docSource != null)
                    docSource = null;

                if (docTarget != null)
                    docTarget = null;

                // Reset here so a failed pass cannot leave the per-thread flag set for the next
                // record.
                _canDoResponderUpdate = false;
            }
        }

        /// <summary>
        /// Applies the responder hold-back window, then the unit routing filter, then
        /// DoTransformResponder. The call number comes from ONCALLNUM under CurInfoRec, or under
        /// FireInfoRec when CurInfoRec is absent. A record with neither element is not sent.
        /// </summary>
        private void DoResponderUpdate(String responderId, String responderData, Boolean isResponderResync = false)
        {
            _traceLogSource.TraceEvent(TraceEventType.Information, 3,
                   "{0}:{1}  {2}:{3}  {4}", "ClassName", "CadPacketManagerOutbound", "MethodName", "DoResponderUpdate", "Entering method with responder ID " + responderId);

            WriteTraceInformation(System.Diagnostics.TraceEventType.Information, String.Format("{0}:{1}  {2}:{3}  {4}", "ClassName", "CadPacketManagerOutbound", "MethodName", "DoResponderUpdate", "checking - if (_inboundFromCad2CadResponders.ContainsKey(responderId))"));
            // Lists the keys for the debug trace only, as DoCallUpdate does.
            string inboundFromCad2CadResponders = string.Empty;
            if (_inboundFromCad2CadResponders != null && _inboundFromCad2CadResponders.Count > 0)
            {
                foreach (KeyValuePair<string, DateTime> kvp in _inboundFromCad2CadResponders)
                {
                    inboundFromCad2CadResponders = inboundFromCad2CadResponders + kvp.Key + " : ";
                }
            }
            WriteTraceInformation(System.Diagnostics.TraceEventType.Information, String.Format("{0}:{1}  {2}:{3}  {4}", "ClassName", "CadPacketManagerOutbound", "MethodName", "DoResponderUpdate", "_inboundFromCad2CadResponders list contains - " + inboundFromCad2CadResponders));

            if (_inboundFromCad2CadResponders.ContainsKey(responderId))
            {
                DateTime existingTimeStamp;
                if (_inboundFromCad2CadResponders.TryGetValue(responderId, out existingTimeStamp))
                {
                    // The window in seconds is half the call interval, rounded, with 10 as the
                    // floor. With 20 the half is 10, which is not above 10, so 10 is used. With 30
                    // it is 15. With 25 the half is 12.5, which Math.Round's default round-to-even
                    // rule turns into 12.
                    double responderRemoteReject = 10;
                    if (Math.Round(_cad2CadTimeStampInterval / 2) > 10)
                    {
                        responderRemoteReject = Math.Round(_cad2CadTimeStampInterval / 2);
                    }

                    // Inside the window the record is dropped and the key kept. After the window
                    // the key is removed and the record continues.
                    if (DateTime.Now > existingTimeStamp.AddSeconds(responderRemoteReject))
                    {
                        _inboundFromCad2CadResponders.TryRemove(responderId, out existingTimeStamp);

                        XDocument doc = null;
                        String callNumber = String.Empty;

                        try
                        {
                            doc = XDocument.Parse(responderData);
                            // The record must carry the same responder ID as the key, compared
                            // case-insensitively. On a mismatch nothing is sent.
                            if (doc != null && responderId.ToUpper() == doc.Root.Element("RESPONDERID").Attribute("Value").Value.ToUpper())
                            {
                                if (doc.Root.Element("CurInfoRec") != null)
                                {
                                    callNumber = doc.Root.Element("CurInfoRec").Element("ONCALLNUM").Attribute("Value").Value;
                                    _traceLogSource.TraceEvent(TraceEventType.Information, 3,
                                    "{0}:{1}  {2}:{3}  {4}", "ClassName", "CadPacketManagerOutbound", "MethodName", "DoResponderUpdate", "Can do update " + responderId);

                                    // Takes the text from the first space onward, so "ENG 12"
                                    // gives " 12", which ProcessRoutingFilter trims. For an ID
                                    // with no space, IndexOf returns -1 and Substring throws; the
                                    // catch logs this and nothing is sent.
                                    String unit = responderId.Substring(responderId.IndexOf(" "));

                                    // An empty jurisdiction and reason plus a null list make
                                    // ProcessRoutingFilter use its singleUnit branch.
                                    if (ProcessRoutingFilter("", "", null, unit))
                                    {
                                        if (!isResponderResync)
                                        {
                                            _transformManager.DoTransformResponder(callNumber, responderData, false);
                                        }
                                        else
                                        {
                                            _transformManager.DoTransformResponder(callNumber, responderData, true);
                                        }
                                    }
                                    else
                                    {
                                        if (_modelApi.Filters.Items != null && _modelApi.Filters.Items.Count == 0)
                                        {
                                            if (!isResponderResync)
                                            {
                                                _transformManager.DoTransformResponder(callNumber, responderData, false);
                                            }
                                            else
                                            {
                                                _transformManager.DoTransformResponder(callNumber, responderData, true);
                                            }
                                        }
                                    }
                                }
                                else if (doc.Root.Element("FireInfoRec") != null)
                                {
                                    // FireInfoRec is read only when CurInfoRec is absent.
                                    // Everything after reading ONCALLNUM is identical to the
                                    // CurInfoRec branch.
                                    callNumber = doc.Root.Element("FireInfoRec").Element("ONCALLNUM").Attribute("Value").Value;
                                    _traceLogSource.TraceEvent(TraceEventType.Information, 3,
                                    "{0}:{1}  {2}:{3}  {4}", "ClassName", "CadPacketManagerOutbound", "MethodName", "DoResponderUpdate", "Can do update " + responderId);

                                    String unit = responderId.Substring(responderId.IndexOf(" "));

                                    if (ProcessRoutingFilter("", "", null, unit))
                                    {
                                        if (!isResponderResync)
                                        {
                                            _transformManager.DoTransformResponder(callNumber, responderData, false);
                                        }
                                        else
                                        {
                                            _transformManager.DoTransformResponder(callNumber, responderData, true);
                                        }
                                    }
                                    else
                                    {
                                        if (_modelApi.Filters.Items != null && _modelApi.Filters.Items.Count == 0)
                                        {
                                            if (!isResponderResync)
                                            {
                                                _transformManager.DoTransformResponder(callNumber, responderData, false);
                                            }
                                            else
                                            {
                                                _transformManager.DoTransformResponder(callNumber, responderData, true);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            _traceLogSource.TraceEvent(System.Diagnostics.TraceEventType.Error, 1,
                                "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "CadPacketManagerOutbound", "MethodName", "DoResponderUpdate", "Exception", ex.Message);
                        }
                        finally
                        {
                            if (doc != null)
                                doc = null;
                        }
                    }
                }
            }
            else
            {
                // No hold-back key exists for this responder, so the same parse, ID check and
                // routing as above run immediately.
                XDocument doc = null;
                String callNumber = String.Empty;

                try
                {
                    doc = XDocument.Parse(responderData);
                    if (doc != null && responderId.ToUpper() == doc.Root.Element("RESPONDERID").Attribute("Value").Value.ToUpper())
                    {
                        if (doc.Root.Element("CurInfoRec") != null)
                        {
                            callNumber = doc.Root.Element("CurInfoRec").Element("ONCALLNUM").Attribute("Value").Value;
                            _traceLogSource.TraceEvent(TraceEventType.Information, 3,
                                "{0}:{1}  {2}:{3}  {4}", "ClassName", "CadPacketManagerOutbound", "MethodName", "DoResponderUpdate", "Can do update " + responderId);

                            String unit = responderId.Substring(responderId.IndexOf(" "));

                            if (ProcessRoutingFilter("", "", null, unit))
                            {
                                if (!isResponderResync)
                                {
                                    _transformManager.DoTransformResponder(callNumber, responderData, false);
                                }
                                else
                                {
                                    _transformManager.DoTransformResponder(callNumber, responderData, true);
                                }
                            }
                            else
                            {
                                if (_modelApi.Filters.Items != null && _modelApi.Filters.Items.Count == 0)
                                {
                                    if (!isResponderResync)
                                    {
                                        _transformManager.DoTransformResponder(callNumber, responderData, false);
                                    }
                                    else
                                    {
                                        _transformManager.DoTransformResponder(callNumber, responderData, true);
                                    }
                                }
                            }
                        }
                        else if (doc.Root.Element("FireInfoRec") != null)
                        {
                            callNumber = doc.Root.Element("FireInfoRec").Element("ONCALLNUM").Attribute("Value").Value;
                            _traceLogSource.TraceEvent(TraceEventType.Information, 3,
                                "{0}:{1}  {2}:{3}  {4}", "ClassName", "CadPacketManagerOutbound", "MethodName", "DoResponderUpdate", "Can do update " + responderId);

                            String unit = responderId.Substring(responderId.IndexOf(" "));

                            if (ProcessRoutingFilter("", "", null, unit))
                            {
                                if (!isResponderResync)
                                {
                                    _transformManager.DoTransformResponder(callNumber, responderData, false);
                                }
                                else
                                {
                                    _transformManager.DoTransformResponder(callNumber, responderData, true);
                                }
                            }
                            else
                            {
                                if (_modelApi.Filters.Items != null && _modelApi.Filters.Items.Count == 0)
                                {
                                    if (!isResponderResync)
                                    {
                                        _transformManager.DoTransformResponder(callNumber, responderData, false);
                                    }
                                    else
                                    {
                                        _transformManager.DoTransformResponder(callNumber, responderData, true);
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    _traceLogSource.TraceEvent(System.Diagnostics.TraceEventType.Error, 1,
                        "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "CadPacketManagerOutbound", "MethodName", "DoResponderUpdate", "Exception", ex.Message);
                }
                finally
                {
                    // Responder cleanup runs only from this branch's finally; the hold-back branch
                    // above does not call it.
                    CleanUpInboundCad2CadResponderList();

                    if (doc != null)
                        doc = null;

                    _traceLogSource.TraceEvent(TraceEventType.Information, 3,
                       "{0}:{1}  {2}:{3}  {4}", "ClassName", "CadPacketManagerOutbound", "MethodName", "DoResponderUpdate", "Exiting method with responder ID " + responderId);
                }
            }
        }

        /// <summary>
        /// Builds the set of responders dispatched to a call, keyed by responder code. Each
        /// dispatch entry names a unit, falling back to Post and then Officer1 when that is empty.
        /// Every cached responder whose RESPONDERCODE equals that name, compared case-sensitively,
        /// is deserialized into the result, keeping the first one per code. If an exception occurs,
        /// the entries gathered so far are returned.
        /// </summary>
        private ConcurrentDictionary<string, SerMDBResponder> GetRespondersOnCall(string callNumber, string callData)
        {
            ConcurrentDictionary<string, SerMDBResponder> returnVal = null;
            SerMDBCall call = null;
            Serializer serializer = null;
            XDocument doc = null;

            try
            {
                returnVal = new ConcurrentDictionary<string, SerMDBResponder>();

                serializer = new Serializer();
                call = serializer.DeSerializeMDBCall(callData);

                if (call != null)
                {
                    foreach (recPoudisp poudisp in call.CallDispList)
                    {
                        string dispUnit = poudisp.Unit.ToString().Trim();
                        if (String.IsNullOrEmpty(dispUnit))
                        {
                            dispUnit = poudisp.Post.ToString().Trim();

                            if (String.IsNullOrEmpty(dispUnit))
                            {
                                dispUnit = poudisp.Officer1.ToString().Trim();
                            }

                        }

                        if (!String.IsNullOrEmpty(dispUnit))
                        {
                            // Every dispatch entry reparses all cached responder records, so the
                            // cost grows with the number of dispatched units times the number of
                            // cached responders.
                            foreach (string data in _activeResponderList.Values)
                            {
                                //Get our unit from the data
                                doc = XDocument.Parse(data);
                                string unit = doc.Root.Element("RESPONDERCODE").Attribute("Value").Value;
                                if (doc != null)
                                    doc = null;

                                if (!String.IsNullOrEmpty(unit))
                                {
                                    // The ContainsKey check keeps the first responder found for a
                                    // code; a later one with the same code is not deserialized.
                                    if ((dispUnit == unit) && (!returnVal.ContainsKey(unit)))
                                    {
                                        returnVal.TryAdd(unit, serializer.DeSerializeMDBResponder(data));
                                    }
                                }
                            }
                        }

                    }

                }

            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(System.Diagnostics.TraceEventType.Error, 1,
                    "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "CadPacketManagerOutbound", "MethodName", "GetRespondersOnCall", "Exception", ex.Message);
            }
            finally
            {
                if (call != null)
                    call = null;

                if (serializer != null)
                    serializer = null;

                if (doc != null)
                    doc = null;
            }

            return returnVal;
        }

        /// <summary>
        /// Trims the shared call hold-back dictionary only once it holds more than 100 keys, and
        /// then removes every key whose timestamp is older than the interval. Below that size
        /// nothing is removed here; DoCallUpdate removes a key when it next sees it after the
        /// window.
        /// </summary>
        private void CleanUpInboundCad2CadCallList()
        {
            if (_inboundFromCad2CadCalls.Count > 100)
            {
                foreach (KeyValuePair<string, DateTime> kvp in _inboundFromCad2CadCalls)
                {
                    // With the default of 20 seconds, a key stamped 25 seconds ago is removed and
                    // one stamped 15 seconds ago is kept.
                    if (kvp.Value.AddSeconds(_cad2CadTimeStampInterval) < DateTime.Now)
                    {
                        DateTime existingDateTime;
                        _inboundFromCad2CadCalls.TryRemove(kvp.Key, out existingDateTime);
                    }
                }
            }
        }

        /// <summary>
        /// Applies the same rule to responders, using the full interval rather than the halved
        /// window that DoResponderUpdate applies.
        /// </summary>
        private void CleanUpInboundCad2CadResponderList()
        {
            if (_inboundFromCad2CadResponders.Count > 100)
            {
                foreach (KeyValuePair<string, DateTime> kvp in _inboundFromCad2CadResponders)
                {
                    if (kvp.Value.AddSeconds(_cad2CadTimeStampInterval) < DateTime.Now)
                    {
                        DateTime existingDateTime;
                        _inboundFromCad2CadResponders.TryRemove(kvp.Key, out existingDateTime);
                    }
                }
            }
        }


        /// <summary>
        /// Drops a call from _activeCallList when its DispatchRec COMPLETEYN value is "Y" in any
        /// case. A later record with that call number is then treated as first seen. Its trace
        /// messages name it RemoveCall.
        /// </summary>
        private void CanRemoveCall(String callNumber, String callData)
        {
            XDocument doc = null;

            try
            {
                if (!String.IsNullOrEmpty(callNumber) && !String.IsNullOrEmpty(callData))
                {
                    doc = XDocument.Parse(callData);
                    if (doc != null)
                    {
                        if (doc.Root.Element("DispatchRec").Element("COMPLETEYN").Attribute("Value").Value.ToUpper() == "Y")
                        {
                            String value = String.Empty;
                            if (!_activeCallList.TryRemove(callNumber, out value))
                                _traceLogSource.TraceEvent(TraceEventType.Information, 3,
                                    "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "CadPacketManagerOutbound", "MethodName", "RemoveCall", "Could not remove call", callNumber);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(System.Diagnostics.TraceEventType.Error, 1,
                    "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "CadPacketManagerOutbound", "MethodName", "RemoveCall", "Exception", ex.Message);
            }
            finally
            {
                if (doc != null)
                    doc = null;
            }
        }

        /// <summary>
        /// Writes Error messages always, and Information messages only when outbound debugging is
        /// on. Any other event type, such as Warning, is discarded.
        /// </summary>
        private void WriteTraceInformation(System.Diagnostics.TraceEventType traceEventType,
            String traceInfo)
        {
            switch (traceEventType)
            {
                case System.Diagnostics.TraceEventType.Error:
                    _traceLogSource.TraceEvent(traceEventType, 3, traceInfo);
                    break;

                case System.Diagnostics.TraceEventType.Information:
                    if (_isDebug)
                    {
                        _traceLogSource.TraceEvent(traceEventType, 3, traceInfo);
                    }
                    break;
            }
        }
    }
}
