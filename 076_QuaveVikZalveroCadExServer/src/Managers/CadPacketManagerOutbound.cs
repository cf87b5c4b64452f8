/*
 * Decides which outbound call and responder XML packets reach the transform manager, so that
 * unchanged or echoed data is not sent again. Each incoming packet is parsed and keyed by CALLNUM
 * or RESPONDERID. It is then compared with XmlDiff against the copy cached in a caller-supplied
 * concurrent dictionary, and it moves on only when it differs or is new outside initialization.
 * The update methods then check a second pair of shared dictionaries of timestamps for packets
 * that arrived from the third-party side. Keys still inside the configured interval are dropped,
 * while older ones are removed and forwarded along with the deserialized responders on the call.
 * Changes to the transform manager's SendPacket are mirrored into this class's own SendPacket
 * property so listeners here see them.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using Microsoft.XmlDiffPatch;
using QuaveVik.Zalvero.CadEx.Server.Common.Helpers;
using QuaveVik.Zalvero.CadEx.Server.MessageSerializer;

namespace QuaveVik.Zalvero.CadEx.Server.Managers
{
    /// <summary>
    /// Raises PropertyChanged only for SendPacket, whose value comes from the transform manager's
    /// event rather than from any method in this class.
    /// </summary>
    public class CadPacketManagerOutbound : INotifyPropertyChanged
    {
        #region PrivateMembers

        /// <summary>
        /// Public field, but the constructor both assigns it and subscribes to its PropertyChanged
        /// event, so replacing it later would leave the old subscription in place.
        /// </summary>
        public TransformManager _transformManager = null;
        private TraceSource _traceLogSource = null;

        /// <summary>
        /// Cache of the last accepted raw call XML, keyed by call number; the dictionary instance
        /// is owned by the caller and shared with it.
        /// </summary>
        private ConcurrentDictionary<string, string> _activeCallList = null;
        /// <summary>
        /// Cache of the last accepted raw responder XML, keyed by responder ID; GetRespondersOnCall
        /// scans all of its values.
        /// </summary>
        private ConcurrentDictionary<string, string> _activeResponderList = null;

        /// <summary>
        /// Created in the constructor; no member shown here reads it.
        /// </summary>
        private XMLHelper _xmlHelper = null;

        /// <summary>
        /// Names of CurInfoRec child elements stripped from both copies before responder packets
        /// are compared, filled from a comma-separated setting.
        /// </summary>
        private List<string> _responderNodeList = new List<string>();
        
        /// <summary>
        /// While true, first-seen calls and responders are only cached and not forwarded; it is
        /// public and set from outside this class.
        /// </summary>
        public bool _isInitializing = false;

        /// <summary>
        /// Instance-level flags, reset at the start of the comparison and again in each finally
        /// block of the Process methods.
        /// </summary>
        private bool _canDoResponderUpdate = false;
        private bool _canDoCallUpdate = false;

        /// <summary>
        /// Precise is chosen over the faster XmlDiff algorithms; only the equal/not-equal result of
        /// Compare is used.
        /// </summary>
        private XmlDiffAlgorithm _algorithm;
        /// <summary>
        /// With these flags, packets that differ only in whitespace, namespaces, prefixes, child
        /// order, comments, processing instructions, XML declaration or DTD count as equal.
        /// </summary>
        private XmlDiffOptions _options;

        /// <summary>
        /// Keys (external reference or call number, and responder ID) of data that came in from the
        /// third party, with its arrival time; while a key is present and recent, the matching
        /// outbound update is dropped.
        /// </summary>
        ConcurrentDictionary<string, DateTime> _inboundFromMelmedorCalls = null;
        ConcurrentDictionary<string, DateTime> _inboundFromMelmedorResponders = null;
        /// <summary>
        /// Length of that suppression window in seconds.
        /// </summary>
        double _melmeDorTimeSpanInterval;

        private string sendPacket;
       
        #endregion

        #region PublicMembers

        /// <summary>
        /// The setter raises PropertyChanged on every assignment, even when the value is unchanged.
        /// </summary>
        public String SendPacket
        {
            get { return sendPacket; }
            set
            {
                sendPacket = value;
                this.OnPropertyChanged("SendPacket");
            }
        }

        #endregion

        #region CLM

        /// <summary>
        /// Stores the shared dictionaries without copying them, reads the suppression interval,
        /// fixes the diff settings, then subscribes to the transform manager and loads the node
        /// names.
        /// </summary>
        public CadPacketManagerOutbound(ConcurrentDictionary<string, DateTime> inboundFromMelmedorCalls, ConcurrentDictionary<string, DateTime> inboundFromMelmedorResponders, ConcurrentDictionary<string, string> activeCallList, ConcurrentDictionary<string, string> activeResponderList, TransformManager transformManager)
        {
            _traceLogSource = new TraceSource("TraceLogSource", SourceLevels.All);
            _xmlHelper = new XMLHelper();

            _activeCallList = activeCallList;
            _activeResponderList = activeResponderList;
            _inboundFromMelmedorCalls = inboundFromMelmedorCalls;
            _inboundFromMelmedorResponders = inboundFromMelmedorResponders;

            // Parsed as seconds; for example a setting of 30 means a third-party key stamped at
            // 10:00:00 suppresses updates until after 10:00:30.
            _melmeDorTimeSpanInterval = Convert.ToDouble(AppConfigIO.GetXMLSetting("XXWaveTimeStampInterval"));

            _algorithm = XmlDiffAlgorithm.Precise;
            // Options are combined once here and reused for every XmlDiff created in the Process
            // methods.
            _options = XmlDiffOptions.IgnoreWhitespace | XmlDiffOptions.IgnoreNamespaces | XmlDiffOptions.IgnorePrefixes | XmlDiffOptions.IgnoreChildOrder | XmlDiffOptions.IgnoreComments | XmlDiffOptions.IgnorePI | XmlDiffOptions.IgnoreXmlDecl | XmlDiffOptions.IgnoreDtd;

           _transformManager = transformManager;
           _transformManager.PropertyChanged += new PropertyChangedEventHandler(OnTransformManagerPropertyChanged);
           LoadResponderNodesToRemove();
        }

        private void LoadResponderNodesToRemove()
        {
            // The setting is read twice, once for the empty check and again for the split.
            if (AppConfigIO.GetXMLSetting("ResponderNodesToRemove") != string.Empty)
            {
                // Entries are added exactly as split, without trimming, so each must match a
                // CurInfoRec child element name character for character.
                AppConfigIO.GetXMLSetting("ResponderNodesToRemove").Split(',').ToList().ForEach(n => _responderNodeList.Add(n));
            }
        }

        #endregion

        #region EventHandlers

        /// <summary>
        /// Relays only the SendPacket property; any other property name raised by the transform
        /// manager is ignored.
        /// </summary>
        private void OnTransformManagerPropertyChanged(Object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "SendPacket":
                    SendPacket = _transformManager.SendPacket;
                        break;
             } 
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Copies nothing; listeners get this instance as sender and the given property name.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion

        #region Calls

        /// <summary>
        /// Forwards a call packet only when it is new or differs from the cached copy. Example: if
        /// call C1 is cached and the new packet only reorders children, Compare returns true, the
        /// flag stays false, and nothing is sent. Any parse or lookup failure is logged and the
        /// packet is dropped.
        /// </summary>
        public void ProcessCallData(string callData)
        {
            XDocument xmlCallDoc = null;
            XmlDocument xdocBeNodes = null;
            XmlDocument xdocDb = null;
            string callNumber = string.Empty;
            string callDataFromDb = string.Empty;
            string ackCallPacket = string.Empty;

            try
            {
                if (!string.IsNullOrEmpty(callData))
                {
                    ackCallPacket = callData;

                    xmlCallDoc = XDocument.Parse(ackCallPacket);

                    if (xmlCallDoc != null)
                    {
                        // A missing CALLNUM element or Value attribute throws here, which the
                        // catch logs, so such packets are never cached.
                        callNumber = xmlCallDoc.Root.Element("CALLNUM").Attribute("Value").Value;

                        if (!string.IsNullOrEmpty(callNumber))
                        {
                            _canDoCallUpdate = false;

                            // When the key is absent, TryGetValue sets callDataFromDb to null,
                            // which the next check treats as a new call.
                            _activeCallList.TryGetValue(callNumber, out callDataFromDb);

                            if (!string.IsNullOrEmpty(callDataFromDb))
                            {
                                XmlDiff xmlDiff = new XmlDiff(_options);
                                xmlDiff.Algorithm = _algorithm;

                                xdocBeNodes = new XmlDocument();
                                xdocBeNodes.LoadXml(ackCallPacket);

                                xdocDb = new XmlDocument();
                                xdocDb.LoadXml(callDataFromDb);

                                // Compare returns true when the documents are equal under the
                                // configured options, so the branch runs only on a real
                                // difference.
                                if (!xmlDiff.Compare(xdocBeNodes, xdocDb))
                                {
                                    // The cache is overwritten before forwarding, so a repeat of
                                    // the same packet compares equal next time.
                                    _activeCallList[callNumber] = ackCallPacket;
                                    _canDoCallUpdate = true;
                                }
                                else
                                {
                                    //There is no difference between the call data so do not do an update to CAD
                                }
                            }
                            else
                            {
                                if (!_isInitializing)
                                {
                                    // TryAdd fails if another thread added the same call number
                                    // since the lookup; in that case this packet is not forwarded.
                                    if (!_activeCallList.TryAdd(callNumber, ackCallPacket))
                                    {
                                        _canDoCallUpdate = false;
                                    }
                                    else
                                    {
                                        _canDoCallUpdate = true;
                                    }
                                }
                                else
                                {
                                    // During initialization the cache is seeded without
                                    // forwarding, so the first live packet for that call is
                                    // compared against this seed.
                                    _activeCallList.TryAdd(callNumber, ackCallPacket);
                                }
                            }

                            if (_canDoCallUpdate)
                            {
                                DoCallUpdate(callNumber, ackCallPacket);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "CadPacketManagerOutbound", "MethodName", "ProcessCallData", "Exception", ex.Message);
            }
            finally
            {
                if (xmlCallDoc != null)
                    xmlCallDoc = null;
                if (xdocBeNodes != null)
                    xdocBeNodes = null;
                if (xdocDb != null)
                    xdocDb = null;

                // Cleared here so a failure part-way through cannot leave the flag set for the
                // next call.
                _canDoCallUpdate = false;
            }
        }

        /// <summary>
        /// Chooses the suppression key from DispatchRec: a non-empty EXTAGENCYREFNUM value if
        /// present, otherwise the call number. A packet without an EXTAGENCYREFNUM element under
        /// DispatchRec is not forwarded. A third-party key still within the interval causes the
        /// update to be dropped. Otherwise the call is sent to the transform manager with its
        /// responders.
        /// </summary>
        private void DoCallUpdate(string callNumber, string callData)
        {
            _traceLogSource.TraceEvent(TraceEventType.Information, 3, "{0}:{1}  {2}:{3}  {4}", "ClassName", "CadPacketManagerOutbound", "MethodName", "DoCallUpdate", "Entering method with call number " + callNumber);
            
            XDocument xmlDocCallData = null;
            string extRefNum = string.Empty;

            try
            {
                xmlDocCallData = XDocument.Parse(callData);

                // If DispatchRec itself is missing, Element returns null and the chained call
                // throws, which the catch logs.
                if (xmlDocCallData != null && xmlDocCallData.Root.Element("DispatchRec").Element("EXTAGENCYREFNUM") != null)
                {
                    extRefNum = xmlDocCallData.Root.Element("DispatchRec").Element("EXTAGENCYREFNUM").Attribute("Value").Value;

                    if (!string.IsNullOrEmpty(extRefNum))
                    {
                        //This is for calls that came in from a third party cad
                        if (_inboundFromMelmedorCalls.ContainsKey(extRefNum))
                        {
                            DateTime melmeDorTimeSpan = new DateTime();

                            if (_inboundFromMelmedorCalls.TryGetValue(extRefNum, out melmeDorTimeSpan))
                            {
                                // Example: stamp 10:00:00 with interval 30 forwards only when now
                                // is after 10:00:30; earlier updates are dropped and the stamp is
                                // kept.
                                if (DateTime.Now > melmeDorTimeSpan.AddSeconds(_melmeDorTimeSpanInterval))
                                {
                                    // Removing the stamp means later updates for this key take the
                                    // new-call path and are forwarded directly.
                                    _inboundFromMelmedorCalls.TryRemove(extRefNum, out melmeDorTimeSpan);

                                    // Responders are gathered from the current responder cache at
                                    // this moment, so responders not yet cached are not included.
                                    ConcurrentDictionary<string, SerMDBResponder> respondersOnCall = GetRespondersOnCall(callNumber, callData);
                                    _traceLogSource.TraceEvent(TraceEventType.Information, 3, "{0}:{1}  {2}:{3}  {4}", "ClassName", "CadPacketManagerOutbound", "MethodName", "DoCallUpdate", "Can do update " + callNumber);
                                    _transformManager.DoTransformCall(callData, respondersOnCall);
                                }
                                else
                                {
                                    //throw away as this call has already beend done
                                }
                            }
                        }
                        else
                        {
                            //This is for new calls
                            ConcurrentDictionary<string, SerMDBResponder> respondersOnCall = GetRespondersOnCall(callNumber, callData);
                            _traceLogSource.TraceEvent(TraceEventType.Information, 3, "{0}:{1}  {2}:{3}  {4}", "ClassName", "CadPacketManagerOutbound", "MethodName", "DoCallUpdate", "Can do update " + callNumber);
                            _transformManager.DoTransformCall(callData, respondersOnCall);
                        }
                    }
                    else 
                    {
                        // Reached when EXTAGENCYREFNUM exists but its value is empty; the same
                        // suppression check is then keyed by call number instead.
                        if (!string.IsNullOrEmpty(callNumber))
                        {
                            //This is for calls that came in from a third party cad
                            if (_inboundFromMelmedorCalls.ContainsKey(callNumber))
                            {
                                DateTime melmeDorTimeSpan = new DateTime();

                                if (_inboundFromMelmedorCalls.TryGetValue(callNumber, out melmeDorTimeSpan))
                                {
                                    if (DateTime.Now > melmeDorTimeSpan.AddSeconds(_melmeDorTimeSpanInterval))
                                    {
                                        _inboundFromMelmedorCalls.TryRemove(callNumber, out melmeDorTimeSpan);

                                        ConcurrentDictionary<string, SerMDBResponder> respondersOnCall = GetRespondersOnCall(callNumber, callData);
                                        _traceLogSource.TraceEvent(TraceEventType.Information, 3, "{0}:{1}  {2}:{3}  {4}", "ClassName", "CadPacketManagerOutbound", "MethodName", "DoCallUpdate", "Can do update " + callNumber);
                                        _transformManager.DoTransformCall(callData, respondersOnCall);
                                    }
                                    else
                                    {
                                        //throw away as this call has already beend done
                                    }
                                }
                            }
                            else
                            {
                                //This is for new calls
                                ConcurrentDictionary<string, SerMDBResponder> respondersOnCall = GetRespondersOnCall(callNumber, callData);
                                _traceLogSource.TraceEvent(TraceEventType.Information, 3, "{0}:{1}  {2}:{3}  {4}", "ClassName", "CadPacketManagerOutbound", "MethodName", "DoCallUpdate", "Can do update " + callNumber);
                                _transformManager.DoTransformCall(callData, respondersOnCall);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "CadPacketManagerOutbound", "MethodName", "DoCallUpdate", "Exception", ex.Message);
            }
            finally
            {
               // Runs after every attempt, forwarded or not, so the third-party call list is
               // trimmed regularly.
               CleanUpInboundMelmeDorCallList();

               if (xmlDocCallData != null)
                    xmlDocCallData = null;

               _traceLogSource.TraceEvent(TraceEventType.Information, 3, "{0}:{1}  {2}:{3}  {4}", "ClassName", "CadPacketManagerOutbound", "MethodName", "DoCallUpdate", "Exiting method with call number " + callNumber);
            }
        }
        #endregion

        #region Responders

        /// <summary>
        /// Same flow as ProcessCallData, keyed by RESPONDERID. The difference is that the
        /// configured CurInfoRec nodes are removed from both copies before comparing, so changes
        /// only in those nodes do not trigger an update.
        /// </summary>
        public void ProcessResponderData(string responderData)
        {
            XDocument xmlResponderDoc = null;
            XmlDocument xdocBeNodes = null;
            XmlDocument xdocDb = null;
            string responderId = string.Empty;
            string responderDataFromDb = string.Empty;
            string ackResponderPacket = string.Empty;
            XDocument docSource = null;
            XDocument docTarget = null;

            try
            {
                if (!string.IsNullOrEmpty(responderData))
                {
                        ackResponderPacket = responderData;

                        xmlResponderDoc = XDocument.Parse(ackResponderPacket);

                        if (xmlResponderDoc != null)
                        {
                            // A missing RESPONDERID element or Value attribute throws here and the
                            // catch logs it.
                            responderId = xmlResponderDoc.Root.Element("RESPONDERID").Attribute("Value").Value;

                            if (!string.IsNullOrEmpty(responderId))
                            {
                                _canDoResponderUpdate = false;

                                _activeResponderList.TryGetValue(responderId, out responderDataFromDb);

                                if (!string.IsNullOrEmpty(responderDataFromDb))
                                {
                                    // The incoming packet is parsed a second time so nodes can be
                                    // stripped without altering the copy that gets cached and
                                    // forwarded.
                                    docSource = XDocument.Parse(ackResponderPacket);
                                    // A configured node name that is missing under CurInfoRec in
                                    // either copy is simply skipped.
                                    _responderNodeList.ForEach(n => docSource.Root.Element("CurInfoRec").Elements(n).Take(1).Remove());

                                    // If either copy lacks CurInfoRec, Element returns null inside
                                    // the lambda and the resulting exception is caught and logged,
                                    // so that packet is not forwarded.
                                    docTarget = XDocument.Parse(responderDataFromDb);
                                    _responderNodeList.ForEach(n => docTarget.Root.Element("CurInfoRec").Elements(n).Take(1).Remove());

                                    XmlDiff xmlDiff = new XmlDiff(_options);
                                    xmlDiff.Algorithm = _algorithm;

                                    xdocBeNodes = new XmlDocument();
                                    // XmlDiff works on XmlDocument, so the stripped XDocuments are
                                    // serialized and loaded again.
                                    xdocBeNodes.LoadXml(docSource.ToString());

                                    xdocDb = new XmlDocument();
                                    xdocDb.LoadXml(docTarget.ToString());

                                    if (!xmlDiff.Compare(xdocBeNodes, xdocDb))
                                    {
                                        // The cache stores the full packet, not the stripped one;
                                        // stripping is repeated on each comparison.
                                        _activeResponderList[responderId] = ackResponderPacket;
                                        _canDoResponderUpdate = true;
                                    }
                                    else
                                    {
                                        //There is no difference between the call data so do not do an update to CAD
                                    }
                                }
                                else
                                {
                                    if (!_isInitializing)
                                    {
                                        // A concurrent TryAdd of the same responder ID makes this
                                        // one fail, and the packet is then not forwarded.
                                        if (!_activeResponderList.TryAdd(responderId, ackResponderPacket))
                                        {
                                            _canDoResponderUpdate = false;
                                        }
                                        else
                                        {
                                            _canDoResponderUpdate = true;
                                        }
                                    }
                                    else
                                    {
                                        // Seeds the cache during initialization without sending
                                        // anything.
                                        _activeResponderList.TryAdd(responderId, ackResponderPacket);
                                    }
                                }

                                if (_canDoResponderUpdate)
                                {
                                    DoResponderUpdate(responderId, ackResponderPacket);
                                }
                            }
                        }
                    
                }
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "CadPacketManagerOutbound", "MethodName", "ProcessResponderData", "Exception", ex.Message);
            }
            finally
            {
                if (xmlResponderDoc != null)
                    xmlResponderDoc = null;
                if (xdocBeNodes != null)
                    xdocBeNodes = null;
                if (xdocDb != null)
                    xdocDb = null;
                if (docSource != null)
                    docSource = null;
                if (docTarget != null)
                    docTarget = null;

                // Reset so the flag never carries over from a failed or skipped packet.
                _canDoResponderUpdate = false;
            }
        }

        /// <summary>
        /// Applies the third-party suppression check to a responder keyed by responder ID. When it
        /// passes, the packet's own RESPONDERID must match that ID ignoring case and CurInfoRec
        /// must exist. The call number is then taken from CurInfoRec/ONCALLNUM and passed with the
        /// raw packet to the transform manager. The size-based cleanup of the responder list runs
        /// in the finally of the new-responder branch.
        /// </summary>
        private void DoResponderUpdate(string responderId, string responderData)
        {
            _traceLogSource.TraceEvent(TraceEventType.Information, 3, "{0}:{1}  {2}:{3}  {4}", "ClassName", "CadPacketManagerOutbound", "MethodName", "DoResponderUpdate", "Entering method with responder ID " + responderId);

            if (_inboundFromMelmedorResponders.ContainsKey(responderId)) 
            {
                DateTime melmeDorTimeSpan = new DateTime();

                if (_inboundFromMelmedorResponders.TryGetValue(responderId, out melmeDorTimeSpan))
                {
                    // Same window rule as calls: the stamp must be more than the interval in
                    // seconds old before the update is forwarded.
                    if (DateTime.Now > melmeDorTimeSpan.AddSeconds(_melmeDorTimeSpanInterval))
                    {
                        // Removing the stamp lets later updates for this responder take the direct
                        // path.
                        _inboundFromMelmedorResponders.TryRemove(responderId, out melmeDorTimeSpan);

                        XDocument xmlDocResponderData = null;
                        string callNumber = string.Empty;

                        try
                        {
                            xmlDocResponderData = XDocument.Parse(responderData);

                            // ToUpper on both sides makes the ID check case-insensitive; a missing
                            // RESPONDERID element throws and is logged.
                            if (xmlDocResponderData != null && responderId.ToUpper() == xmlDocResponderData.Root.Element("RESPONDERID").Attribute("Value").Value.ToUpper() && xmlDocResponderData.Root.Element("CurInfoRec") != null)
                            {
                                // If CurInfoRec has no ONCALLNUM element, this throws and the
                                // responder is not forwarded.
                                callNumber = xmlDocResponderData.Root.Element("CurInfoRec").Element("ONCALLNUM").Attribute("Value").Value;

                                _traceLogSource.TraceEvent(TraceEventType.Information, 3, "{0}:{1}  {2}:{3}  {4}", "ClassName", "CadPacketManagerOutbound", "MethodName", "DoResponderUpdate", "Can do update " + responderId);
                                _transformManager.DoTransformResponder(callNumber, responderData);
                            }
                        }
                        catch (Exception ex)
                        {
                            _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "CadPacketManagerOutbound", "MethodName", "DoResponderUpdate", "Exception", ex.Message);
                        }
                        finally
                        {
                            if (xmlDocResponderData != null)
                                xmlDocResponderData = null;
                        }
                    }
                    else
                    {
                        //throw away as this call has already beend done
                    }
                }
            }
            else 
            {
                //This is for new calls
                XDocument xmlDocResponderData = null;
                string callNumber = string.Empty;

                try
                {
                    // Parsed here because the caller passes only the raw string.
                    xmlDocResponderData = XDocument.Parse(responderData);

                    // Both the ID match and the presence of CurInfoRec are required before any
                    // forwarding.
                    if (xmlDocResponderData != null && responderId.ToUpper() == xmlDocResponderData.Root.Element("RESPONDERID").Attribute("Value").Value.ToUpper() && xmlDocResponderData.Root.Element("CurInfoRec") != null)
                    {
                        callNumber = xmlDocResponderData.Root.Element("CurInfoRec").Element("ONCALLNUM").Attribute("Value").Value;

                        _traceLogSource.TraceEvent(TraceEventType.Information, 3, "{0}:{1}  {2}:{3}  {4}", "ClassName", "CadPacketManagerOutbound", "MethodName", "DoResponderUpdate", "Can do update " + responderId);
                        _transformManager.DoTransformResponder(callNumber, responderData);
                    }
                }
                catch (Exception ex)
                {
                    _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "CadPacketManagerOutbound", "MethodName", "DoResponderUpdate", "Exception", ex.Message);
                }
                finally
                {
                    // Trims stale third-party responder stamps after each new-responder attempt.
                    CleanUpInboundMelmeDorResponderList();

                    if (xmlDocResponderData != null)
                        xmlDocResponderData = null;

                    _traceLogSource.TraceEvent(TraceEventType.Information, 3, "{0}:{1}  {2}:{3}  {4}", "ClassName", "CadPacketManagerOutbound", "MethodName", "DoResponderUpdate", "Exiting method with responder ID " + responderId);
                }
            }
        }
        #endregion

        #region SerializeResponders

        /// <summary>
        /// Builds the set of cached responders dispatched on a call. Each dispatch entry yields an
        /// ID from Unit, else Post, else Officer1, trimmed. Every cached responder packet is parsed
        /// and matched on RESPONDERCODE with a case-sensitive comparison. Each code is added once.
        /// An exception stops the scan and the entries gathered so far are returned.
        /// </summary>
        private ConcurrentDictionary<string, SerMDBResponder> GetRespondersOnCall(string callNumber, string callData)
        {
            ConcurrentDictionary<string, SerMDBResponder> dictResponders = null;
            SerMDBCall serMdbCall = null;
            Serializer serializer = null;
            XDocument xmlResponderData = null;

            try
            {
                // Created first so the method returns an empty dictionary rather than null when
                // the call has no matching responders.
                dictResponders = new ConcurrentDictionary<string, SerMDBResponder>();
                serializer = new Serializer();

                // A null result skips the loop and leaves the dictionary empty.
                serMdbCall = serializer.DeSerializeMDBCall(callData);

                if (serMdbCall != null)
                {
                    foreach (ZalveroRecordObjectsMps.recPoudisp item in serMdbCall.CallDispList)
                    {
                        string responderId = item.Unit.ToString().Trim();

                        // Example: Unit blank, Post "P7" gives "P7"; if Post is blank too,
                        // Officer1 is used, and an all-blank entry is skipped.
                        if (string.IsNullOrEmpty(responderId))
                        {
                            responderId = item.Post.ToString().Trim();

                            if (string.IsNullOrEmpty(responderId))
                            {
                                responderId = item.Officer1.ToString().Trim();
                            }
                        }

                        if (!string.IsNullOrEmpty(responderId))
                        {
                            // Cost grows with dispatch entries times cached responders, since
                            // every cached packet is parsed for each entry.
                            foreach (string responderData in _activeResponderList.Values)
                            {
                                xmlResponderData = XDocument.Parse(responderData);

                                // A cached packet without RESPONDERCODE throws here, ending the
                                // whole scan through the catch.
                                string responderCode = xmlResponderData.Root.Element("RESPONDERCODE").Attribute("Value").Value;

                                if (xmlResponderData != null)
                                    xmlResponderData = null;

                                // The ContainsKey check keeps the first match when two cached
                                // packets share a code.
                                if (!string.IsNullOrEmpty(responderCode) && responderId == responderCode && !dictResponders.ContainsKey(responderCode))
                                {
                                    dictResponders.TryAdd(responderCode, serializer.DeSerializeMDBResponder(responderData));
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "CadPacketManagerOutbound", "MethodName", "GetRespondersOnCall", "Exception", ex.Message);
            }
            finally
            {
                if (serMdbCall != null)
                    serMdbCall = null;
                if (serializer != null)
                    serializer = null;
                if (xmlResponderData != null)
                    xmlResponderData = null;
            }

            return dictResponders;
        }
        #endregion

        #region PrivateMethods

        /// <summary>
        /// Does nothing until the list holds more than 100 keys, then removes every stamp older
        /// than the interval. Example: 101 entries with 40 expired leaves 61; 100 entries are left
        /// untouched however old. Removing while enumerating is allowed on ConcurrentDictionary.
        /// </summary>
        private void CleanUpInboundMelmeDorCallList()
        {

            if (_inboundFromMelmedorCalls.Count > 100)
            {
                foreach (KeyValuePair<string, DateTime> item in _inboundFromMelmedorCalls)
                {
                    if (item.Value.AddSeconds(_melmeDorTimeSpanInterval) < DateTime.Now)
                    {
                        DateTime xtime;
                        _inboundFromMelmedorCalls.TryRemove(item.Key, out xtime);
                    }
                }
            }
        }

        /// <summary>
        /// Same threshold and expiry rule as the call list, applied to responder stamps.
        /// </summary>
        private void CleanUpInboundMelmeDorResponderList()
        {

            if (_inboundFromMelmedorResponders.Count > 100)
            {
                foreach (KeyValuePair<string, DateTime> item in _inboundFromMelmedorResponders)
                {
                    if (item.Value.AddSeconds(_melmeDorTimeSpanInterval) < DateTime.Now)
                    {
                        DateTime xtime;
                        _inboundFromMelmedorResponders.TryRemove(item.Key, out xtime);
                    }
                }
            }
        }
        /// <summary>
        /// Removes a call from the active cache when DispatchRec/COMPLETEYN has Value "Y", compared
        /// case-insensitively. A failed removal, such as when the key is already gone, is logged as
        /// information. Parse or lookup errors are logged under the name RemoveCall.
        /// </summary>
        private void CanRemoveCall(string callNumber, string callData)
        {
            XDocument xmlCallDoc = null;

            try
            {
                if (!string.IsNullOrEmpty(callNumber) && !string.IsNullOrEmpty(callData))
                {
                    xmlCallDoc = XDocument.Parse(callData);

                    if (xmlCallDoc != null)
                    {
                        // Any value other than "Y" or "y" leaves the call cached.
                        bool isCallComplete = xmlCallDoc.Root.Element("DispatchRec").Element("COMPLETEYN").Attribute("Value").Value.ToUpper() == "Y" ? true : false;

                        if (isCallComplete)
                        {
                            string callDataToRemove = string.Empty;

                            if (!_activeCallList.TryRemove(callNumber, out callDataToRemove))
                            {
                                _traceLogSource.TraceEvent(TraceEventType.Information, 3, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "CadPacketManagerOutbound", "MethodName", "RemoveCall", "Could not remove call", callNumber);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "CadPacketManagerOutbound", "MethodName", "RemoveCall", "Exception", ex.Message);
            }
            finally
            {
                if (xmlCallDoc != null)
                    xmlCallDoc = null;
            }
        }

        #endregion
    }
}
