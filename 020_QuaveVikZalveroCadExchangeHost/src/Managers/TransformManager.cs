/*
 * Exports dispatch calls as XML files: DoTransformedCall queues each call to a thread-pool worker,
 * which parses the call XML, enriches it with jurisdiction, district, zone, responder, narrative
 * and case data from the lookup and data-access helpers, then, for every active export setting
 * whose ID is in the call's export list, runs that setting's XSLT template and writes the result
 * through a temporary file. Workers share one XslCompiledTransform under a lock and a static
 * writer lock around XDocument writes. For a completed call, old exports may be deleted instead,
 * and the call leaves the active call list.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Threading;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.CadExchange.Host.MessageSerializers;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.TraceListener.Enums;
using QuaveVik.Zalvero.CadExchange.Host.Common;
using QuaveVik.Zalvero.CadExchange.Host;
using QuaveVik.Zalvero.CadExchange.Host.Common.Enums;
using QuaveVik.Zalvero.Mps.MDBPoller.Enums;
using QuaveVik.Zalvero.CadExchange.Host.Common.EventArgs;
using QuaveVik.Zalvero.CadExchange.Host.MessageSerializers.Enums;
using QuaveVik.Zalvero.Business.Common;
using System.Linq;

namespace QuaveVik.Zalvero.CadExchange.Host.Managers
{
    /// <summary>
    /// Interface to Command & Control MDB Database
    /// </summary>
    public class TransformManager:IEventBoardSubscriber
    {
        /// <summary>
        /// Set by OnTraceOn whenever a TraceOnEventArgs is posted on the event board; it starts
        /// false until such an event arrives.
        /// </summary>
        private bool _traceOn = false;
        private EventBoard _eventBoard = null;

        DBHelpersOutgoing _dBHelpersOutgoing = null;
        LookupDataManager _lookupDataManager = null;
        CaseNumberManager _caseNumberManager = null;
        ConfigurationManager _configManager = null;

        CallManager _callManager = null;
        ResponderManager _responderManager = null;

        /// <summary>
        /// Shared by every worker thread; GetTransformedXML sets EnableScript on it each time
        /// before loading a stylesheet, so templates that contain script blocks can compile.
        /// </summary>
        XsltSettings xsltSettings = new XsltSettings();

        Serializer _serializer = null;
        /// <summary>
        /// One transform instance serves all concurrent calls: GetTransformedXML reloads it with
        /// the stylesheet of the current export setting and runs it inside a lock on this object,
        /// so a Load from one thread cannot swap the stylesheet under another thread's Transform.
        /// </summary>
        XslCompiledTransform xsltTransform = new XslCompiledTransform();
        string _exeFolder = string.Empty;

        private List<XElement> _xDoc = null;
        /// <summary>
        /// Application settings queried by the workers through ApplicationSetting elements keyed by
        /// their ID attribute, namely ExeFileDirectory, Debug and XsdValidation.
        /// </summary>
        private List<XElement> _interfaceSettings = null;
        private QuasaLin _quasaLin = null;


        /// <summary>
        /// Set from the department's MultiJurYN flag; when true, an agency that does not own the
        /// call's jurisdiction only receives an export if one of the call's units resolves to that
        /// agency's jurisdiction.
        /// </summary>
        bool _multiJurDispatch = false;
        /// <summary>
        /// Chooses which worker DoTransformedCall queues; it is initialised to true and is not
        /// assigned anywhere in this class.
        /// </summary>
        bool useDotNetMDB = true;
        /// <summary>
        /// Static, so every TransformManager instance shares it; the XDocument overload of
        /// SendTransformedXMLToFile holds its writer lock while replacing an export file, so those
        /// writes happen one at a time across all workers.
        /// </summary>
        private static ReaderWriterLock rwl = new ReaderWriterLock();

        /// <summary>
        /// Wires the manager to its collaborators, reads the configuration documents once, and
        /// subscribes to the event board so trace switches reach OnTraceOn. Construction needs
        /// quasaLin.Depart to be populated, because the multi-jurisdiction flag is read from it
        /// here.
        /// </summary>
        public TransformManager(EventBoard eventBoard, DBHelpersOutgoing dBHelpersOutgoing, ConfigurationManager configManager, QuasaLin quasaLin, CallManager callManager, ResponderManager responderManager)
        {
            _eventBoard = eventBoard;

            _dBHelpersOutgoing = dBHelpersOutgoing;
            _lookupDataManager = new LookupDataManager(quasaLin);
            _callManager = callManager;
            _responderManager = responderManager;
            _configManager = configManager;
            _xDoc = configManager.GetXDocument();
            _interfaceSettings = configManager.GetApplicationSettings();
            _eventBoard.AddSubscriber(this);
            _exeFolder = AppDomain.CurrentDomain.BaseDirectory;
            // Guarantees a trailing backslash so later concatenations such as the schema path and
            // the debug dump file names form valid paths.
            if (!_exeFolder.EndsWith("\\")) _exeFolder += "\\";
            
            _quasaLin = quasaLin;
            _lookupDataManager = new LookupDataManager(_quasaLin);
            _caseNumberManager = new CaseNumberManager(_quasaLin);
            
            // Only the exact value "Y" turns multi-jurisdiction dispatch on; any other value,
            // including lower-case "y", leaves it off.
            if (_quasaLin.Depart.MultiJurYN == "Y")
                _multiJurDispatch = true;

            // The serializer posts through the same event board; GetRespondersOnCall uses it to
            // turn call and responder XML into objects.
            _serializer = new Serializer(_eventBoard);
        }

        #region EventBoard Subscriber
        /// <summary>
        /// This method is used to respond to EventBoard events. It is a requirement of the IEventBoardSubscriber interface
        /// </summary>
        /// <param name="sender">The sender of the event</param>
        /// <param name="e">Event information</param>
        public void EventBoard_EventPosted(object sender, EventArgs e)
        {
            // Every other kind of event posted on the board is ignored by this subscriber.
            if (e is TraceOnEventArgs)
                OnTraceOn(sender, (TraceOnEventArgs)e);
        }

        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }
        #endregion


        /// <summary>
        /// Returns immediately; the transform and file output happen later on a thread-pool thread.
        /// With useDotNetMDB true the call goes to TransformCallWorkerDotNet, otherwise to
        /// TransformCallWorker. If the pool refuses the work item, the call is not processed and
        /// only an error trace is posted.
        /// </summary>
        public void DoTransformedCall(CallQueueData currentCallQueueData)
        {
            if (useDotNetMDB)
            {
                // The lambda captures currentCallQueueData, so the worker sees the queue entry as
                // it is when the work item runs, not a copy taken at queue time.
                if (!ThreadPool.QueueUserWorkItem(threadWorker => TransformCallWorkerDotNet(currentCallQueueData)))
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("TransformManager", "DoTransformedCall", string.Format("!ThreadPool.QueueUserWorkItem for DotNetMDB"), TraceLevel.Error));
                }
            }
            else
            {
                if (!ThreadPool.QueueUserWorkItem(threadWorker => TransformCallWorker(currentCallQueueData)))
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("TransformManager", "DoTransformedCall", string.Format("!ThreadPool.QueueUserWorkItem"), TraceLevel.Error));
                }
            }
        }


        /// <summary>
        /// Processes one queued call end to end: enriches the call XML, then for each matching
        /// export setting decides between deleting old exports and writing a new transformed file.
        /// Every exception inside is caught and traced here, so one bad call cannot stop the thread
        /// pool worker, but it does skip the remaining settings and the final removal from the
        /// active call list.
        /// </summary>
        private void TransformCallWorker(CallQueueData currentCallQueueData)
        {
            try
            {
                    string juris = string.Empty;
                    string jurisAgencyID = string.Empty;
                    string jurisName = string.Empty;
                    string jurisZip = string.Empty;
                    string jurisCounty = string.Empty;

                    string modByGrpID = string.Empty;
                    string modByName = string.Empty;
                    bool policeType = false;
                    bool fireType = false;
                    bool EMSType = false;
                    string districtCode = string.Empty;
                    string districtDesc = string.Empty;
                    string zoneCode = string.Empty;
                    string zoneDesc = string.Empty;
                    XDocument currentCallDoc = null;
                    bool callComplete = false;

                    string evnVar = string.Empty;

                    string currentCallNumber = currentCallQueueData.CallNumber;
                    string currentCallData = currentCallQueueData.CallData;

                    // Rebuilds the call data with the unit dispatch records read for this call
                    // under POUDISPCOUNT; if the call number or data is empty, or the data cannot
                    // be parsed, the result is an empty string that the following steps receive
                    // unchanged.
                    currentCallData = getPoudispData(currentCallNumber, currentCallData);
                    // Resolved once per call and reused for every export setting and agency below,
                    // so the responder lookup cost does not grow with the number of settings.
                    ConcurrentDictionary<string, SerMDBResponder> tmpUnits = GetRespondersOnCall(currentCallNumber, currentCallData);
                    List<string> exportIdsList = currentCallQueueData.ExportIds;

                    XMLParser parser = new XMLParser(_eventBoard);

                    XDocument transformedCall = parser.ParseOrNull(currentCallData);

                    // Decides the end-of-call behaviour: when true, settings with DeleteFile set
                    // remove earlier exports instead of writing, and the call is removed from the
                    // active list after all settings are handled.
                    callComplete = parser.GetCallComplete(transformedCall);

                    juris = parser.GetJurisdiction(transformedCall);

                    // Name and agency ID come from the JR lookup table for the call's jurisdiction
                    // code and are upper-cased and trimmed before being added to the location
                    // nodes.
                    jurisName = _lookupDataManager.GetDescriptionFromCode(LookupTableType.Mpscodes, "JR", juris, evnVar).ToUpper().Trim();

                    jurisAgencyID = _lookupDataManager.GetLookupData(LookupTableType.Mpscodes, "JR", juris, "A2", evnVar).ToUpper().Trim();

                    
                    jurisZip = _dBHelpersOutgoing.GetZip(juris);
                    jurisCounty = _dBHelpersOutgoing.GetCounty(juris);
                    // Each Add call returns the document it worked on, and the result is
                    // reassigned so later steps see the added nodes.
                    transformedCall = parser.AddLocationNodes(transformedCall, jurisName, jurisAgencyID, jurisZip, jurisCounty);

                    
                    string modByExtCallNum = parser.GetExtCallNum(transformedCall);
                    transformedCall = parser.AddExtAgencyRefNumNode(transformedCall, modByExtCallNum);


                    // The person name is looked up only when the narrative's modifier ID is
                    // present; otherwise an empty name is written into the node.
                    modByGrpID = parser.GetCallNarrModifiedID(transformedCall);
                    if (!string.IsNullOrEmpty(modByGrpID))
                        modByName = _dBHelpersOutgoing.GetPersonName(modByGrpID);

                    transformedCall = parser.AddModifiedNameNode(transformedCall, modByName);

                    // District codes are described from the FD table and zone codes from the ZO
                    // table; a blank code leaves its description empty but the node is still
                    // added.
                    districtCode = parser.GetDistrictID(transformedCall);
                    if (!string.IsNullOrEmpty(districtCode))
                        districtDesc = _dBHelpersOutgoing.GetCodeDesc("FD", districtCode);
                    transformedCall = parser.AddDistrictNode(transformedCall, districtDesc);

                    zoneCode = parser.GetZoneID(transformedCall);
                    if (!string.IsNullOrEmpty(zoneCode))
                        zoneDesc = _dBHelpersOutgoing.GetCodeDesc("ZO", zoneCode);
                    transformedCall = parser.AddZoneNode(transformedCall, zoneDesc);

                    // The JR description of the call's jurisdiction is used as the agency ID that
                    // each configured agency element is compared against further down.
                    string callJurAgencyID = _dBHelpersOutgoing.GetCodeDesc("JR", juris);

                    // A setting is handled once for every export ID equal to its trimmed ID, so a
                    // duplicate ID in the call's export list handles that setting twice.
                    foreach (XElement settingID in _configManager.GetActiveXMLSettings())
                    {
                        foreach (string exportId in exportIdsList)
                        {
                            if (settingID.Attribute("ID").Value.Trim() == exportId.Trim())
                            {
                                string includeEMSResponders;
                                string includeFIREResponders;
                                string includePOLICEResponders;

                                includeEMSResponders = "N";
                                includeFIREResponders = "N";
                                includePOLICEResponders = "N";

                                if (currentCallDoc != null)
                                    currentCallDoc = null;

                                // XDocument's copy constructor makes a deep copy, so responder,
                                // call-type and case nodes added for one setting never leak into
                                // transformedCall and the next setting starts from the same
                                // enriched base.
                                currentCallDoc = new XDocument(transformedCall);

                                // Convert.ToBoolean accepts "True" or "False" in any case and
                                // returns false for a null string; any other text throws
                                // FormatException, which ends processing of the whole call through
                                // the outer catch.
                                if (Convert.ToBoolean(_configManager.GetXMLSetting(settingID, "IncludeEMSResponders")))
                                    includeEMSResponders = "Y";

                                if (Convert.ToBoolean(_configManager.GetXMLSetting(settingID, "IncludeFIREResponders")))
                                    includeFIREResponders = "Y";

                                if (Convert.ToBoolean(_configManager.GetXMLSetting(settingID, "IncludePOLICEResponders")))
                                    includePOLICEResponders = "Y";

                                currentCallDoc = parser.AddIncludeRespondersNode(currentCallDoc, includeEMSResponders, includeFIREResponders, includePOLICEResponders);

                                // For a newly created call whose call type is still blank, the
                                // OpenCallRec children are refreshed from the open-call file
                                // before the type checks below.
                                if (currentCallQueueData.TriggerEventType == QueueTriggerEventType.Call && currentCallQueueData.TriggerFound == QueueTrigger.Created && parser.IsCallTypeBlank(currentCallDoc))
                                {
                                    currentCallDoc = getOpenCallRecord(currentCallDoc, currentCallNumber);
                                }

                                // On a responder dispatch trigger, units that caused the trigger
                                // but were not found among the call's responders are added to the
                                // document, so they are not lost from this export.
                                if (currentCallQueueData.TriggerEventType == QueueTriggerEventType.Responder && currentCallQueueData.TriggerFound == QueueTrigger.Dispatch)
                                {
                                    Dictionary<string, SerMDBResponder> missingTriggers = TriggerRespondersMissing(tmpUnits, currentCallQueueData.TriggeringUnits);
                                    if (missingTriggers.Count > 0)
                                        currentCallDoc = parser.AddMissingResponder(missingTriggers, currentCallDoc);
                                }

                                // A service type counts if the call already names it or, failing
                                // that, if any responder on the call is of that type; in the
                                // latter case the call type is set in the document too, so the
                                // stylesheet sees it.
                                policeType = parser.IsCallType(currentCallDoc, "POLICE");
                                fireType = parser.IsCallType(currentCallDoc, "FIRE");
                                EMSType = parser.IsCallType(currentCallDoc, "EMS");

                                if (!policeType)
                                {
                                    policeType = parser.HasResponderType(tmpUnits, "POLICE");
                                    if (policeType)
                                        currentCallDoc = parser.SetCallType(currentCallDoc, "POLICE");
                                }
                                if (!fireType)
                                {
                                    fireType = parser.HasResponderType(tmpUnits, "FIRE");
                                    if (fireType)
                                        currentCallDoc = parser.SetCallType(currentCallDoc, "FIRE");
                                }
                                if (!EMSType)
                                {
                                    EMSType = parser.HasResponderType(tmpUnits, "EMS");
                                    if (EMSType)
                                        currentCallDoc = parser.SetCallType(currentCallDoc, "EMS");
                                }

                                // Appends a Responders element built from the resolved responders
                                // and from dispatch records of units not already listed, filtered
                                // by the setting's include flags.
                                currentCallDoc = AddResponderNodes(currentCallDoc, tmpUnits, currentCallNumber, includePOLICEResponders == "Y", includeFIREResponders == "Y", includeEMSResponders == "Y");

                                // Single throws when there is no ExeFileDirectory setting or more
                                // than one; the outer catch then traces it and the call is
                                // abandoned.
                                string exePath = _interfaceSettings.Descendants("ApplicationSetting")
                                                .Where(e => e.Attribute("ID").Value == "ExeFileDirectory").Single().Attribute("Value").Value;
                                // AddCallCases works on an XmlDocument, so the document goes out
                                // as text and is parsed back; the CallCase elements it appends are
                                // present in currentCallDoc from here on.
                                string tstCallDoc = AddCallCases(currentCallDoc.ToString(), exePath);
                                currentCallDoc = parser.ParseOrNull(tstCallDoc);

                                // With Debug on, a copy of the enriched call is saved next to the
                                // executable for every setting, before any stylesheet runs.
                                if (Convert.ToBoolean(_interfaceSettings.Descendants("ApplicationSetting")
                                                .Where(e => e.Attribute("ID").Value == "Debug").Single().Attribute("Value").Value))
                                    CreateGenericXML(currentCallDoc, currentCallNumber, exportId.Trim());

                                // A completed call on a setting with DeleteFile exactly "True"
                                // after trimming only deletes exports and writes nothing for this
                                // setting; the file name checked is the folder's FileNamePrefix
                                // followed by the call number.
                                if (callComplete && _configManager.GetXMLSetting(settingID.Descendants("Folder").FirstOrDefault(), "DeleteFile").Trim() == "True")
                                {
                                    string filePath = _configManager.GetXMLSetting(settingID.Descendants("Folder").FirstOrDefault(), "FilePath");
                                    if (!string.IsNullOrEmpty(filePath))
                                        DeleteFile(_configManager.GetXMLSetting(settingID.Descendants("Folder").FirstOrDefault(), "FileNamePrefix") + currentCallNumber, filePath);
                                    else
                                        _eventBoard.PostEvent(this, new TraceWriteEventArgs("TransformManager", "ThreadID -" + Thread.CurrentThread.GetHashCode().ToString() + " : TransformCallWorker", string.Format("Unable to Find Config Delete Path for {0}", currentCallNumber), TraceLevel.Error));
                                }
                                else if ((EMSType && includeEMSResponders == "Y") || (policeType && includePOLICEResponders == "Y") || (fireType && includeFIREResponders == "Y"))
                                {
                                    // Reached only when at least one service type present on the
                                    // call is also included by the setting; both template path and
                                    // export folder must be non-blank, otherwise nothing is
                                    // exported for this setting and nothing is traced.
                                    string pageTemplate = _configManager.GetXMLSetting(settingID.Descendants("PageTemplate").FirstOrDefault(), "FilePath").Trim();
                                    string exportFolder = _configManager.GetXMLSetting(settingID.Descendants("Folder").FirstOrDefault(), "FilePath").Trim();
                                    if (pageTemplate != string.Empty && exportFolder != string.Empty)
                                    {
                                        // Agencies are taken from the configuration entry that
                                        // shares the page template's ID.
                                        List<XElement> agencies = _configManager.GetAgencies(_configManager.GetXMLSetting(settingID.Descendants("PageTemplate").FirstOrDefault(), "ID"));

                                        foreach (XElement agency in agencies)
                                        {
                                            bool CallJurMatch = false;
                                            bool AgencyHasUnits = false;
                                            // The agency ID is upper-cased here, but
                                            // callJurAgencyID is compared as GetCodeDesc returned
                                            // it.
                                            if (agency.Attribute("ID").Value.ToUpper() == callJurAgencyID)
                                            {
                                                CallJurMatch = true;
                                            }
                                            else
                                            {
                                                // In multi-jurisdiction mode each responder's
                                                // jurisdiction is resolved and compared with this
                                                // agency; the first unit that matches is enough.
                                                if (_multiJurDispatch == true)
                                                {
                                                    AgencyHasUnits = false;
                                                    foreach (KeyValuePair<string, SerMDBResponder> unitID in tmpUnits)
                                                    {
                                                        string unitCode = unitID.Value.ResponderCode;
                                                        string respAgencyID = string.Empty;
                                                        string unitJur = string.Empty;
                                                        ServiceTypes resServices = unitID.Value.ResponderService;
                                                        // The service type only produces an informational
                                                        // trace when it is not one of the four listed
                                                        // values; it does not change whether the unit is
                                                        // considered.
                                                        switch (resServices)
                                                        {
                                                            case ServiceTypes.Police:
                                                            case ServiceTypes.Fire:
                                                            case ServiceTypes.Enh911:
                                                            case ServiceTypes.WorkStation:
                                                                break;

                                                            default:
                                                                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TransformManager", "Transform Call Worker", "Unknown Service Type- " + resServices, TraceLevel.Info));
                                                                break;
                                                        }
                                                        // Agency code for the unit is fetched with the fixed
                                                        // type argument "P" through a short-lived
                                                        // CaseNumberManager that is disposed right after.
                                                        using (CaseNumberManager caseMgr = new CaseNumberManager(_quasaLin))
                                                        {
                                                            respAgencyID = caseMgr.GetAgencyCodeForUnit(unitCode, "P");
                                                        }

                                                        // This local has the same name as the field, so
                                                        // inside the using block the field is hidden and the
                                                        // disposable local is used.
                                                        using (LookupDataManager _lookupDataManager = new LookupDataManager(_quasaLin))
                                                        {
                                                            unitJur = _lookupDataManager.GetLookupData(LookupTableType.Mpscodes, "CR", unitCode, "Jur", respAgencyID);
                                                        }
                                                        // The unit's Jur value is translated through the JR
                                                        // table before comparing, the same translation that
                                                        // produced callJurAgencyID; a blank Jur skips the
                                                        // unit.
                                                        if (!string.IsNullOrWhiteSpace(unitJur))
                                                        {
                                                            if (agency.Attribute("ID").Value.ToUpper() == _dBHelpersOutgoing.GetCodeDesc("JR", unitJur))
                                                            {
                                                                AgencyHasUnits = true;
                                                                break;
                                                            }
                                                        }                                                        
                                                    }
                                                }
                                                else
                                                {
                                                    // Without multi-jurisdiction dispatch, any agency in
                                                    // the list qualifies as soon as the call has at
                                                    // least one resolved responder.
                                                    if (tmpUnits.Count > 0)
                                                        AgencyHasUnits = true;
                                                }
                                            }
                                            if (CallJurMatch || AgencyHasUnits)
                                            {
                                                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TransformManager", "ThreadID -" + Thread.CurrentThread.GetHashCode().ToString() + " : TransformCallWorker", "CallJurMatches or AgencyHasUnits " + currentCallNumber, TraceLevel.Info));
                                                string modifiedDoc;
                                                // Narratives are loaded from the narrative file only
                                                // when the call arrives with a count of "0" or no
                                                // count; GetNarratives adds them into currentCallDoc
                                                // in place, so the transform below sees them.
                                                string narrCount = parser.RootElementValueOrBlank(currentCallDoc, "CALLNARRCOUNT");
                                                if (narrCount == "0" || narrCount == string.Empty)
                                                {
                                                    GetNarratives(currentCallDoc);
                                                    modifiedDoc = GetTransformedXML(currentCallDoc, _configManager.GetXMLSetting(settingID.Descendants("PageTemplate").FirstOrDefault(), "FilePath"), _configManager.GetXMLSetting(settingID.DescendantsAndSelf("ExportSetting").FirstOrDefault(), "IncludeNarratives"), _configManager.GetXMLSetting(settingID.DescendantsAndSelf("ExportSetting").FirstOrDefault(), "IncludeVehicles"));

                                                }
                                                else
                                                {
                                                    modifiedDoc = GetTransformedXML(currentCallDoc, _configManager.GetXMLSetting(settingID.Descendants("PageTemplate").FirstOrDefault(), "FilePath"), _configManager.GetXMLSetting(settingID.DescendantsAndSelf("ExportSetting").FirstOrDefault(), "IncludeNarratives"), _configManager.GetXMLSetting(settingID.DescendantsAndSelf("ExportSetting").FirstOrDefault(), "IncludeVehicles"));
                                                }
                                                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TransformManager", "ThreadID -" + Thread.CurrentThread.GetHashCode().ToString() + " : TransformCallWorker", "After Narrative Added-" + currentCallNumber, TraceLevel.Info));
                                                if (!string.IsNullOrEmpty(modifiedDoc))
                                                {
                                                    // The first two characters of the transform output
                                                    // are dropped before parsing; shorter output makes
                                                    // Substring throw, which the outer catch traces.
                                                    modifiedDoc = modifiedDoc.Substring(2);
                                                    XDocument transformedCallDoc = parser.ParseOrNull(modifiedDoc);

                                                    if (transformedCallDoc == null)
                                                    {
                                                        _eventBoard.PostEvent(this, new TraceWriteEventArgs("TransformManager", "ThreadID -" + Thread.CurrentThread.GetHashCode().ToString() + " : TransformCallWorker", "Unable to Parse SR to doc for " + currentCallNumber, TraceLevel.Error));
                                                        // Each break in this block leaves the agency loop,
                                                        // so for one setting at most one agency produces an
                                                        // attempt, successful or not.
                                                        break;
                                                    }

                                                    // Only settings whose Type is GENERIC, compared
                                                    // case-insensitively, receive zone group elements; a
                                                    // setting without a Type attribute throws here.
                                                    if (settingID.Attribute("Type").Value.ToUpper() == "GENERIC")
                                                    {
                                                        transformedCallDoc = GetZoneGroupings(currentCallDoc, transformedCallDoc);
                                                    }
                                                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("TransformManager", "ThreadID -" + Thread.CurrentThread.GetHashCode().ToString() + " : TransformCallWorker", "After GetZoneGroupings-" + currentCallNumber, TraceLevel.Info));

                                                    // FirstOrDefault yields null when there is no
                                                    // XsdValidation setting, and reading its attribute
                                                    // then throws into the outer catch.
                                                    if (Convert.ToBoolean(_interfaceSettings.Descendants("ApplicationSetting")
                                                                    .Where(e => e.Attribute("ID").Value == "XsdValidation").FirstOrDefault()
                                                                    .Attribute("Value").Value))
                                                    {
                                                        XmlSchemaSet schema = new XmlSchemaSet();
                                                        // The schema is always loaded from the StyleSheets
                                                        // folder under the executable folder, whichever
                                                        // setting is being exported.
                                                        schema.Add(null, _exeFolder + "StyleSheets\\FHGenericXML.xsd");

                                                        // The schema check runs on the transform output text
                                                        // from before zone grouping, while the text that
                                                        // gets written is the zone-grouped document; a
                                                        // failed check writes nothing.
                                                        if (!ValidateAgainstSchema(modifiedDoc, schema))
                                                            break;
                                                        else
                                                            SendTransformedXMLToFile(transformedCallDoc.ToString(), currentCallNumber, _configManager.GetXMLSetting(settingID.Descendants("Folder").FirstOrDefault(), "FilePath"), _configManager.GetXMLSetting(settingID.Descendants("Folder").FirstOrDefault(), "FileNamePrefix"));
                                                        break;
                                                    }

                                                    // Unvalidated output goes through the XDocument
                                                    // overload, which writes under the shared writer
                                                    // lock.
                                                    SendTransformedXMLToFile(transformedCallDoc, currentCallNumber, _configManager.GetXMLSetting(settingID.Descendants("Folder").FirstOrDefault(), "FilePath"), _configManager.GetXMLSetting(settingID.Descendants("Folder").FirstOrDefault(), "FileNamePrefix"));
                                                    break;
                                                }
                                                else
                                                {
                                                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("TransformManager", "ThreadID -" + Thread.CurrentThread.GetHashCode().ToString() + " : TransformCallWorkerWithResponderList - Error", "Unable to Transform Call", TraceLevel.Error));
                                                    break;
                                                }
                                            }
                                            else
                                                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TransformManager", "ThreadID -" + Thread.CurrentThread.GetHashCode().ToString() + " : TransformCallWorker", "CallJurMatches or AgencyHasUnits both failed for " + currentCallNumber, TraceLevel.Info));
                                        }                                         
                                    }
                                }
                            }
                        }
                    }

                // Runs after all settings, whether or not any file was written or deleted, so a
                // completed call is taken off the active list even when its export failed.
                if (callComplete)
                    RemoveCall(currentCallNumber);

                parser = null;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TransformManager", "ThreadID -" + Thread.CurrentThread.GetHashCode().ToString() + " : TransformCallWorker - Exception", ex.ToString(), TraceLevel.Error));
            }
        }

        /// <summary>
        /// Same flow as TransformCallWorker, with these differences: call data is used as queued,
        /// with no dispatch-record reload, and empty data stops processing; location nodes get
        /// jurisdiction city and state instead of name and agency ID; no open-call refresh or
        /// missing-trigger step; agency comparisons ignore case; and per-unit agency codes are
        /// looked up by call number and responder code type.
        /// </summary>
        private void TransformCallWorkerDotNet(CallQueueData currentCallQueueData)       
        {
            try
            {
                   string juris = string.Empty;
                   string jurisCity = string.Empty;
                   string jurisState = string.Empty;
                   string jurisZip = string.Empty;
                   string jurisCounty = string.Empty;

                   string modByGrpID = string.Empty;
                   string modByName = string.Empty;
                   bool policeType = false;
                   bool fireType = false;
                   bool EMSType = false;
                   string districtCode = string.Empty;
                   string districtDesc = string.Empty;
                   string zoneCode = string.Empty;
                   string zoneDesc = string.Empty;
                   XDocument currentCallDoc = null;
                   bool callComplete = false;

                   string currentCallNumber = currentCallQueueData.CallNumber;
                   string currentCallData = currentCallQueueData.CallData;

                    // Empty or whitespace call data ends the work item here, so no setting is
                    // processed and the call is not removed from the active list even if complete.
                    if (string.IsNullOrWhiteSpace(currentCallData))
                    {
                        _eventBoard.PostEvent(this, new TraceWriteEventArgs("TransformManager", "ThreadID -" + Thread.CurrentThread.GetHashCode().ToString() + " : TransformCallWorkerDotNet", string.Format("No CallData received from Queue for Call Number-{0}", currentCallNumber), TraceLevel.Error));
                        return;
                    }

                    // Units are read from the queued call data directly; the dispatch records in
                    // that data drive both this lookup and AddResponderNodes.
                    ConcurrentDictionary<string, SerMDBResponder> tmpUnits = GetRespondersOnCall(currentCallNumber, currentCallData);
                    List<string> exportIdsList = currentCallQueueData.ExportIds;

                    XMLParser parser = new XMLParser(_eventBoard);

                    XDocument transformedCall = parser.ParseOrNull(currentCallData);

                    callComplete = parser.GetCallComplete(transformedCall);

                    juris = parser.GetJurisdiction(transformedCall);
                    jurisCity = _dBHelpersOutgoing.GetCity(juris);
                    jurisState = _dBHelpersOutgoing.GetState(juris);
                    jurisZip = _dBHelpersOutgoing.GetZip(juris);
                    jurisCounty = _dBHelpersOutgoing.GetCounty(juris);
                    // City, state, zip and county all come from the jurisdiction code; empty
                    // results are passed on as they are.
                    transformedCall = parser.AddLocationNodes(transformedCall, jurisCity, jurisState, jurisZip, jurisCounty);

                    string modByExtCallNum = parser.GetExtCallNum(transformedCall);
                    transformedCall = parser.AddExtAgencyRefNumNode(transformedCall, modByExtCallNum);

                    modByGrpID = parser.GetCallNarrModifiedID(transformedCall);
                    if (!string.IsNullOrEmpty(modByGrpID))
                        modByName = _dBHelpersOutgoing.GetPersonName(modByGrpID);
                    
                    transformedCall = parser.AddModifiedNameNode(transformedCall, modByName);

                    districtCode = parser.GetDistrictID(transformedCall);
                    if (!string.IsNullOrEmpty(districtCode))
                        districtDesc = _dBHelpersOutgoing.GetCodeDesc("FD", districtCode);
                    transformedCall = parser.AddDistrictNode(transformedCall, districtDesc);

                    zoneCode = parser.GetZoneID(transformedCall);
                    if (!string.IsNullOrEmpty(zoneCode))
                        zoneDesc = _dBHelpersOutgoing.GetCodeDesc("ZO", zoneCode);
                    transformedCall = parser.AddZoneNode(transformedCall, zoneDesc);

                    // Compared below after upper-casing both sides, so agency IDs in configuration
                    // may differ in case.
                    string callJurAgencyID = _dBHelpersOutgoing.GetCodeDesc("JR", juris);

                    foreach (XElement settingID in _configManager.GetActiveXMLSettings())
                    {
                        foreach (string exportId in exportIdsList)
                        {
                            if (settingID.Attribute("ID").Value.Trim() == exportId.Trim())
                            {
                                    string includeEMSResponders;
                                    string includeFIREResponders;
                                    string includePOLICEResponders;

                                    includeEMSResponders = "N";
                                    includeFIREResponders = "N";
                                    includePOLICEResponders = "N";

                                    if (currentCallDoc != null)
                                        currentCallDoc = null;

                                    currentCallDoc = new XDocument(transformedCall);

                                    if (Convert.ToBoolean(_configManager.GetXMLSetting(settingID, "IncludeEMSResponders")))
                                        includeEMSResponders = "Y";

                                    if (Convert.ToBoolean(_configManager.GetXMLSetting(settingID, "IncludeFIREResponders")))
                                        includeFIREResponders = "Y";

                                    if (Convert.ToBoolean(_configManager.GetXMLSetting(settingID, "IncludePOLICEResponders")))
                                        includePOLICEResponders = "Y";

                                    currentCallDoc = parser.AddIncludeRespondersNode(currentCallDoc, includeEMSResponders, includeFIREResponders, includePOLICEResponders);

                                    policeType = parser.IsCallType(currentCallDoc, "POLICE");
                                    fireType = parser.IsCallType(currentCallDoc, "FIRE");
                                    EMSType = parser.IsCallType(currentCallDoc, "EMS");

                                    if (!policeType)
                                    {
                                        policeType = parser.HasResponderType(tmpUnits, "POLICE");
                                        if (policeType)
                                            currentCallDoc = parser.SetCallType(currentCallDoc, "POLICE");
                                    }
                                    if (!fireType)
                                    {
                                        fireType = parser.HasResponderType(tmpUnits, "FIRE");
                                        if (fireType)
                                            currentCallDoc = parser.SetCallType(currentCallDoc, "FIRE");
                                    }
                                    if (!EMSType)
                                    {
                                        EMSType = parser.HasResponderType(tmpUnits, "EMS");
                                        if (EMSType)
                                            currentCallDoc = parser.SetCallType(currentCallDoc, "EMS");
                                    }

                                    currentCallDoc = AddResponderNodes(currentCallDoc, tmpUnits, currentCallNumber, includePOLICEResponders == "Y", includeFIREResponders == "Y", includeEMSResponders == "Y");
                                    string exePath = _interfaceSettings.Descendants("ApplicationSetting")
                                                            .Where(e => e.Attribute("ID").Value == "ExeFileDirectory").Single().Attribute("Value").Value;
                                    string tstCallDoc = AddCallCases(currentCallDoc.ToString(), exePath);
                                    currentCallDoc = parser.ParseOrNull(tstCallDoc);

                                    if (Convert.ToBoolean(_interfaceSettings.Descendants("ApplicationSetting")
                                                    .Where(e => e.Attribute("ID").Value == "Debug").Single().Attribute("Value").Value))
                                        CreateGenericXML(currentCallDoc, currentCallNumber, exportId.Trim());

                                    if (callComplete && _configManager.GetXMLSetting(settingID.Descendants("Folder").FirstOrDefault(), "DeleteFile").Trim() == "True")
                                    {
                                        string filePath = _configManager.GetXMLSetting(settingID.Descendants("Folder").FirstOrDefault(), "FilePath");
                                        if (!string.IsNullOrEmpty(filePath))
                                            DeleteFile(_configManager.GetXMLSetting(settingID.Descendants("Folder").FirstOrDefault(), "FileNamePrefix") + currentCallNumber, filePath);
                                        else
                                            _eventBoard.PostEvent(this, new TraceWriteEventArgs("TransformManager", "ThreadID -" + Thread.CurrentThread.GetHashCode().ToString() + " : TransformCallWorkerDotNet", string.Format("Unable to Find Config Delete Path for {0}", currentCallNumber), TraceLevel.Error));

                                    }
                                    else if ((EMSType && includeEMSResponders == "Y") || (policeType && includePOLICEResponders == "Y") || (fireType && includeFIREResponders == "Y"))
                                    {
                                        string pageTemplate = _configManager.GetXMLSetting(settingID.Descendants("PageTemplate").FirstOrDefault(), "FilePath").Trim();
                                        string exportFolder = _configManager.GetXMLSetting(settingID.Descendants("Folder").FirstOrDefault(), "FilePath").Trim();
                                        if (pageTemplate != string.Empty && exportFolder != string.Empty)
                                        {
                                            List<XElement> agencies = _configManager.GetAgencies(_configManager.GetXMLSetting(settingID.Descendants("PageTemplate").FirstOrDefault(), "ID"));

                                            foreach (XElement agency in agencies)
                                            {
                                                bool CallJurMatch = false;
                                                bool AgencyHasUnits = false;

                                                // Both sides are upper-cased, so "north" and "NORTH"
                                                // count as the same agency; a null description from
                                                // GetCodeDesc would throw into the outer catch.
                                                if (agency.Attribute("ID").Value.ToUpper() == callJurAgencyID.ToUpper())
                                                {
                                                    CallJurMatch = true;
                                                }
                                                else
                                                {
                                                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("TransformManager", "ThreadID -" + Thread.CurrentThread.GetHashCode().ToString() + " : TransformCallWorkerDotNet", "Call Jurisdiction Not Matched-" + callJurAgencyID.ToUpper() + " Element ID-" + agency.Attribute("ID").Value.ToUpper(), TraceLevel.Info));
                                                    
                                                    // With no responders on the call the loop below does
                                                    // nothing, AgencyHasUnits stays false and the agency
                                                    // is skipped.
                                                    if (_multiJurDispatch == true)
                                                    {
                                                        AgencyHasUnits = false;
                                                        if (tmpUnits.Count == 0)
                                                            _eventBoard.PostEvent(this, new TraceWriteEventArgs("TransformManager", "ThreadID -" + Thread.CurrentThread.GetHashCode().ToString() + " : TransformCallWorkerDotNet", "ResponderListCount is 0 for CallNumber-" + currentCallNumber, TraceLevel.Info));

                                                        foreach (KeyValuePair<string, SerMDBResponder> unitID in tmpUnits)
                                                        {
                                                            string unitCode = unitID.Value.ResponderCode;
                                                            string respAgencyID = string.Empty;
                                                            string unitJur = string.Empty;

                                                            using (CaseNumberManager caseMgr = new CaseNumberManager(_quasaLin))
                                                            {
                                                                // The agency code depends on the call number and the
                                                                // unit's code type, not on the unit itself, so units
                                                                // of the same code type resolve to the same agency.
                                                                respAgencyID = caseMgr.GetAgencyCodeForCallNumber(currentCallNumber, unitID.Value.ResponderCodeType, "");
                                                            }

                                                            using (LookupDataManager _lookupDataManager = new LookupDataManager(_quasaLin))
                                                            {
                                                                unitJur = _lookupDataManager.GetLookupData(LookupTableType.Mpscodes, "CR", unitCode, "Jur", respAgencyID);
                                                            }
                                                            // Units whose Jur value is empty are traced and
                                                            // skipped; the search continues with the next unit.
                                                            if (!string.IsNullOrEmpty(unitJur))
                                                            {
                                                                if (agency.Attribute("ID").Value.ToUpper() == _dBHelpersOutgoing.GetCodeDesc("JR", unitJur).ToUpper())
                                                                {
                                                                    AgencyHasUnits = true;
                                                                    break;
                                                                }
                                                            }
                                                            else
                                                            {
                                                                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TransformManager", "ThreadID -" + Thread.CurrentThread.GetHashCode().ToString() + " : TransformCallWorkerDotNet", "Unable to find agency for unit-" + unitCode, TraceLevel.Info));
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Without multi-jurisdiction dispatch any responder
                                                        // qualifies every agency in the list; with none,
                                                        // each agency is traced and skipped.
                                                        if (tmpUnits.Count > 0)
                                                            AgencyHasUnits = true;
                                                        else
                                                            _eventBoard.PostEvent(this, new TraceWriteEventArgs("TransformManager", "ThreadID -" + Thread.CurrentThread.GetHashCode().ToString() + " : TransformCallWorkerDotNet", "ResponderListCount=0", TraceLevel.Info));
                                                    }
                                                }
                                                if (CallJurMatch || AgencyHasUnits)
                                                {
                                                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("TransformManager", "ThreadID -" + Thread.CurrentThread.GetHashCode().ToString() + " : TransformCallWorkerDotNet", "CallJurMatches or AgencyHasUnits " + currentCallNumber, TraceLevel.Info));
                                                    string modifiedDoc = string.Empty;
                                                    string narrCount = parser.RootElementValueOrBlank(currentCallDoc, "CALLNARRCOUNT");
                                                    if (narrCount == "0" || narrCount == string.Empty)
                                                    {
                                                        GetNarratives(currentCallDoc);
                                                        modifiedDoc = GetTransformedXML(currentCallDoc, _configManager.GetXMLSetting(settingID.Descendants("PageTemplate").FirstOrDefault(), "FilePath"), _configManager.GetXMLSetting(settingID.DescendantsAndSelf("ExportSetting").FirstOrDefault(), "IncludeNarratives"), _configManager.GetXMLSetting(settingID.DescendantsAndSelf("ExportSetting").FirstOrDefault(), "IncludeVehicles"));
                                                    }
                                                    else
                                                    {
                                                        modifiedDoc = GetTransformedXML(currentCallDoc, _configManager.GetXMLSetting(settingID.Descendants("PageTemplate").FirstOrDefault(), "FilePath"), _configManager.GetXMLSetting(settingID.DescendantsAndSelf("ExportSetting").FirstOrDefault(), "IncludeNarratives"), _configManager.GetXMLSetting(settingID.DescendantsAndSelf("ExportSetting").FirstOrDefault(), "IncludeVehicles"));
                                                    }
                                                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("TransformManager", "ThreadID -" + Thread.CurrentThread.GetHashCode().ToString() + " : TransformCallWorkerDotNet", "After Narrative Added-" + currentCallNumber, TraceLevel.Info));
                                                    if (!string.IsNullOrEmpty(modifiedDoc))
                                                    {
                                                        modifiedDoc = modifiedDoc.Substring(2);
                                                        XDocument transformedCallDoc = parser.ParseOrNull(modifiedDoc);

                                                        if (transformedCallDoc == null)
                                                        {
                                                            _eventBoard.PostEvent(this, new TraceWriteEventArgs("TransformManager", "ThreadID -" + Thread.CurrentThread.GetHashCode().ToString() + " : TransformCallWorkerDotNet", "Unable to Parse SR to doc for " + currentCallNumber, TraceLevel.Error));
                                                            break;
                                                        }

                                                        if (settingID.Attribute("Type").Value.ToUpper() == "GENERIC")
                                                        {
                                                            transformedCallDoc = GetZoneGroupings(currentCallDoc, transformedCallDoc);
                                                        }
                                                        _eventBoard.PostEvent(this, new TraceWriteEventArgs("TransformManager", "ThreadID -" + Thread.CurrentThread.GetHashCode().ToString() + " : TransformCallWorkerDotNet", "After GetZoneGroupings-" + currentCallNumber, TraceLevel.Info));

                                                        if (Convert.ToBoolean(_interfaceSettings.Descendants("ApplicationSetting")
                                                                        .Where(e => e.Attribute("ID").Value == "XsdValidation").FirstOrDefault()
                                                                        .Attribute("Value").Value))
                                                        {
                                                            XmlSchemaSet schema = new XmlSchemaSet();
                                                            schema.Add(null, _exeFolder + "StyleSheets\\FHGenericXML.xsd");

                                                            if (!ValidateAgainstSchema(modifiedDoc, schema))
                                                                break;
                                                            else
                                                                SendTransformedXMLToFile(transformedCallDoc.ToString(), currentCallNumber, _configManager.GetXMLSetting(settingID.Descendants("Folder").FirstOrDefault(), "FilePath"), _configManager.GetXMLSetting(settingID.Descendants("Folder").FirstOrDefault(), "FileNamePrefix"));
                                                            break;
                                                        }

                                                        SendTransformedXMLToFile(transformedCallDoc, currentCallNumber, _configManager.GetXMLSetting(settingID.Descendants("Folder").FirstOrDefault(), "FilePath"), _configManager.GetXMLSetting(settingID.Descendants("Folder").FirstOrDefault(), "FileNamePrefix"));
                                                        break;
                                                    }
                                                    else
                                                    {
                                                        _eventBoard.PostEvent(this, new TraceWriteEventArgs("TransformManager", "ThreadID -" + Thread.CurrentThread.GetHashCode().ToString() + " : TransformCallWorkerDotNet - Error", "Unable to Transform Call", TraceLevel.Error));
                                                        break;
                                                    }
                                                }
                                                else
                                                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("TransformManager", "ThreadID -" + Thread.CurrentThread.GetHashCode().ToString() + " : TransformCallWorkerDotNet", "CallJurMatches or AgencyHasUnits both failed for " + currentCallNumber, TraceLevel.Info));
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Traced when none of the call's service types is included
                                        // by the setting; unlike the other worker, this case
                                        // leaves an informational trace.
                                        _eventBoard.PostEvent(this, new TraceWriteEventArgs("TransformManager", "ThreadID -" + Thread.CurrentThread.GetHashCode().ToString() + " : TransformCallWorkerDotNet", "Call requested services and responder types did not match for call number- " + currentCallNumber, TraceLevel.Info));
                                    }
                            }
                        }
                    }

                if (callComplete)
                    RemoveCall(currentCallNumber);

                parser = null;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TransformManager", "ThreadID -" + Thread.CurrentThread.GetHashCode().ToString() + " : TransformCallWorkerDotNet - Exception", ex.ToString(), TraceLevel.Error));
            }
        }

       
        /// <summary>
        /// Removes the call from the call manager's concurrent active list and posts the updated
        /// list for display. ContainsKey followed by TryRemove means a concurrent removal between
        /// the two steps ends in the "Unable to Remove" trace rather than an exception.
        /// </summary>
        private void RemoveCall(string callNumber)
        {
            try
            {
                if (_callManager.ActiveCallList.ContainsKey(callNumber))
                {
                    _eventBoard.PostEvent(this, new DisplayInformationEventArgs(string.Format("{0} : {1}:{2} from active call list", DateTime.Now.ToString(), "Removing completed call", callNumber)));

                    string tmpCallData = string.Empty;
                    if (_callManager.ActiveCallList.TryRemove(callNumber, out tmpCallData))
                    {
                        _eventBoard.PostEvent(this, new DisplayCallListEventArgs(_callManager.ActiveCallList));
                        _eventBoard.PostEvent(this, new TraceWriteEventArgs("TransformManager", "ThreadID -" + Thread.CurrentThread.GetHashCode().ToString() + " : RemoveCall - Removed Completed Call", callNumber, TraceLevel.Info));
                    }
                    else
                        _eventBoard.PostEvent(this, new TraceWriteEventArgs("TransformManager", "ThreadID -" + Thread.CurrentThread.GetHashCode().ToString() + " : RemoveCall - Unable to Remove Call", callNumber, TraceLevel.Info));
                }
                else
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("TransformManager", "RemoveCall - Unable to Find Call in ActiveCallList", callNumber, TraceLevel.Info));

            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new DisplayInformationEventArgs(string.Format("{0} : {1}:{2} from active call list", DateTime.Now.ToString(), "Error removing completed call", callNumber)));
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TriggersManager", "ThreadID -" + Thread.CurrentThread.GetHashCode().ToString() + " : RemoveCall - Exception", ex.ToString(), TraceLevel.Error));
            }
        }

        /// <summary>
        /// Adds the call's narrative records to the document in place, under CALLNARRCOUNT, and
        /// sets that node's Value to the number of records read. The document must have a root; the
        /// call number comes from CALLNUM's Value, or stays empty when either is missing.
        /// </summary>
        private void GetNarratives(XDocument docCurrent)
        {
            int narrCount = 0;
            string tmpCallNumber = string.Empty;

            CallnarrDALC DALC = null;
            Callnarr tmpCallNarr = null;

            if (docCurrent.Root.Element("CALLNUM") != null)
            {
                XElement callNode = docCurrent.Root.Element("CALLNUM");
                if (callNode.Attribute("Value") != null)
                    tmpCallNumber = callNode.Attribute("Value").Value;
            }
            
            XElement narrCountNode = null;
            // Guarantees a CALLNARRCOUNT node with a Value attribute before reading, so the final
            // count assignment always has an attribute to write into.
            if (docCurrent.Root.Element("CALLNARRCOUNT") != null)
            {
                narrCountNode = docCurrent.Root.Element("CALLNARRCOUNT");
                if (narrCountNode.Attribute("Value") == null)
                    narrCountNode.Add(new XAttribute("Value", "0"));
            }
            else
            {
                narrCountNode = new XElement("CALLNARRCOUNT");
                narrCountNode.Add(new XAttribute("Value", "0"));
                docCurrent.Root.Add(narrCountNode);
            }


            try
            {
                // The narrative file is opened read-only on disk 1 and closed in the finally block
                // even when reading fails.
                DALC = new CallnarrDALC(_quasaLin.Disk(1) + "CALLNARR.ZUR", "", false, BtrFileMode.AutoLockingNowaitReadOnly, -1, " ");
                tmpCallNarr = new Callnarr();
                tmpCallNarr.CallNum = tmpCallNumber;
                // Positions at the first record whose key is at or after the call number; records
                // are then read in order while they still belong to this call.
                DALC.GetGreaterOrEqual(ref tmpCallNarr, 0);

                // The & operator evaluates both sides on every pass; the loop ends when a read
                // fails or a record for another call is reached.
                while ((DALC.LastStatus == BtrStatus.Success) & (tmpCallNarr.CallNum.Trim() == tmpCallNumber.Trim()))
                {
                    XElement narrativeNode = new XElement("recCallnarr");
                    narrCountNode.Add(narrativeNode);

                    narrativeNode.Add(new XElement("CALLNUM", new XAttribute("Value", tmpCallNarr.CallNum)));
                    narrativeNode.Add(new XElement("CREATEDDATE", new XAttribute("Value", tmpCallNarr.CreatedDate)));
                    narrativeNode.Add(new XElement("CREATEDTIME", new XAttribute("Value", tmpCallNarr.CreatedTime)));
                    narrativeNode.Add(new XElement("CREATEDSEC", new XAttribute("Value", tmpCallNarr.CreatedSec)));
                    narrativeNode.Add(new XElement("CREATEDID", new XAttribute("Value", tmpCallNarr.CreatedID)));
                    narrativeNode.Add(new XElement("MODIFIEDDATE", new XAttribute("Value", tmpCallNarr.ModifiedDate)));
                    narrativeNode.Add(new XElement("MODIFIEDTIME", new XAttribute("Value", tmpCallNarr.ModifiedTime)));
                    narrativeNode.Add(new XElement("MODIFIEDID", new XAttribute("Value", tmpCallNarr.ModifiedID)));
                    narrativeNode.Add(new XElement("LOCKEDBYID", new XAttribute("Value", tmpCallNarr.LockedByID)));
                    narrativeNode.Add(new XElement("URGENTYN", new XAttribute("Value", tmpCallNarr.UrgentYN)));
                    narrativeNode.Add(new XElement("VARPORTION", new XAttribute("Value", tmpCallNarr.VarPortion)));

                    narrCount += 1;
                    DALC.GetNext(ref tmpCallNarr, 0);
                }
                // Example: three narrative records for the call end the loop with narrCount 3 and
                // Value "3"; if a read throws midway, the records already added remain but Value
                // keeps its previous value.
                narrCountNode.Attribute("Value").Value = narrCount.ToString().Trim();
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TransformManager", "GetNarratives - Exception", ex.ToString(), TraceLevel.Error));
            }
            finally
            {
                if (DALC != null)
                {
                    DALC.CloseFile();
                    DALC = null;
                }
                tmpCallNarr = null;
            }
        }


        /// <summary>
        /// Collects schema errors and warnings as text, each on a new line with line number,
        /// position and message, for ValidateAgainstSchema to report.
        /// </summary>
        internal class ValidationHandler
        {
            IList<string> myValidationErrors = new List<string>();

            public IList<string> MyValidationErrors
            {
                get { return myValidationErrors; }
            }

            public void HandleValidationError(object sender, System.Xml.Schema.ValidationEventArgs ve)
            {
                // Warnings are reported only because ValidateAgainstSchema sets
                // ReportValidationWarnings, and they are treated as failures just like errors.
                if (ve.Severity == System.Xml.Schema.XmlSeverityType.Error || ve.Severity == System.Xml.Schema.XmlSeverityType.Warning)
                {
                    myValidationErrors.Add(string.Format(System.Environment.NewLine +
                      "Line: {0}, Position {1}: \"{2}\"",
                      ve.Exception.LineNumber, ve.Exception.LinePosition, ve.Exception.Message));
                }
            }
        }

        /// <summary>
        /// Validates an XML string against the given schemas by reading it through a validating
        /// XmlReader; any error or warning, or any exception while setting up or reading, traces
        /// the problem and yields false, and a clean read yields true.
        /// </summary>
        public bool ValidateAgainstSchema(string XMLSourceDocument, XmlSchemaSet validatingSchemas)
        {
            bool bXSDDocConfirmed = true;
            System.Xml.XmlReaderSettings xmlSettings = null;
            ValidationHandler valHandler = null;

            try
            {
                // A null schema set clears the result here; the exception that the following setup
                // raises is caught below and also yields false.
                if (validatingSchemas == null)
                    bXSDDocConfirmed = false;

                
                string tmpSchemaErrors = string.Empty;

                valHandler = new ValidationHandler();
                xmlSettings = new System.Xml.XmlReaderSettings();
                xmlSettings.CloseInput = true;
                xmlSettings.ValidationType = System.Xml.ValidationType.Schema;
                xmlSettings.ValidationEventHandler += new System.Xml.Schema.ValidationEventHandler(valHandler.HandleValidationError);
                //Assign the schema collection to the Schemas property
                xmlSettings.Schemas.Add(validatingSchemas);
                // Inline schemas and schemaLocation hints in the document are processed as well as
                // the given set, and identity constraints are checked too.
                xmlSettings.ValidationFlags =
                  XmlSchemaValidationFlags.ProcessInlineSchema |
                  XmlSchemaValidationFlags.ProcessSchemaLocation |
                  XmlSchemaValidationFlags.ReportValidationWarnings |
                  XmlSchemaValidationFlags.ProcessIdentityConstraints;

                using (System.IO.StringReader sr = new System.IO.StringReader(XMLSourceDocument))
                {
                    using (System.Xml.XmlReader xr = System.Xml.XmlReader.Create(sr, xmlSettings))
                    {
                        // Reading to the end is what drives validation; each problem found calls
                        // the handler rather than stopping the read.
                        while (xr.Read())
                        { }
                    }

                    if (valHandler.MyValidationErrors.Count > 0)
                    {
                        foreach (string strErrors in valHandler.MyValidationErrors)
                        {
                            tmpSchemaErrors += strErrors;
                        }

                        // Collected messages are joined and thrown so the catch below posts them
                        // as one trace entry and returns false.
                        throw new System.Xml.Schema.XmlSchemaValidationException(tmpSchemaErrors);
                    }
                }
            }
            catch (XmlSchemaValidationException XmlEx)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TransformManager", "ValidateAgainstSchema - XmlSchemaValidationException", XmlEx.Message, TraceLevel.Error));
                bXSDDocConfirmed = false;
            }
            catch (Exception Ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TransformManager", "ValidateAgainstSchema - Exception", Ex.ToString(), TraceLevel.Error));
                bXSDDocConfirmed = false;
            }
            finally
            {
                if (xmlSettings != null)
                {
                    try
                    {
                        // A new delegate for the same target and method compares equal, so this
                        // removes the handler that was added above.
                        xmlSettings.ValidationEventHandler -= new System.Xml.Schema.ValidationEventHandler(valHandler.HandleValidationError);
                    }
                    catch { }
                    xmlSettings = null;
                }
            }

            return bXSDDocConfirmed;
        }

        /// <summary>
        /// Runs the stylesheet at filePath over the call document with the string parameters
        /// InclNarr and InclVeh, and returns the output text, or an empty string when anything
        /// fails, after tracing the path and the input XML.
        /// </summary>
        private string GetTransformedXML(XDocument currentCall, string filePath, string inclNarr, string inclVeh)
        {
            string exportXML = string.Empty;
            try
            {
                XmlReaderSettings xmlSettings = new XmlReaderSettings()
                {
                    ConformanceLevel = ConformanceLevel.Document,
                    IgnoreWhitespace = true,
                    IgnoreComments = true
                };
                exportXML = currentCall.ToString();

                XsltArgumentList args = new XsltArgumentList();
                args.AddParam("InclNarr", "", inclNarr);
                args.AddParam("InclVeh", "", inclVeh);

                using (XmlReader reader = XmlReader.Create(new StringReader(exportXML), xmlSettings))
                {
                    // The reader is advanced to its first node before the transform is given it.
                    reader.Read();
                    
                    using (MemoryStream ms = new MemoryStream())
                    {
                        // Load and Transform must happen together under the lock, because the
                        // single shared transform is reloaded with whichever stylesheet the
                        // current thread needs.
                        lock (this.xsltTransform)
                        {
                            this.xsltSettings.EnableScript = true;
                            this.xsltTransform.Load(filePath, this.xsltSettings, new XmlUrlResolver());

                            this. xsltTransform.Transform(reader, args, ms);
                        }
                        // Decoding starts at the second byte of the output stream, so the first
                        // byte is never part of the returned text.
                        ms.Position = 1;
                        UTF8Encoding encoding = new UTF8Encoding();
                        return new StreamReader(ms, encoding, false).ReadToEnd();
                    }
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TransformManager", "ThreadID -" + Thread.CurrentThread.GetHashCode().ToString() + "GetTransformedXML - FilePath-" + filePath + " Current Call Data-" + exportXML + "  Exception", ex.ToString(), TraceLevel.Error));
                return string.Empty;
            }
        }

        /// <summary>
        /// Writes XML text to filePath\prefix+callNumber.xml by saving it as .tmp first and then
        /// moving it over the target. Unlike the XDocument overload it takes no lock; any failure
        /// is traced and the target may be left missing or unchanged.
        /// </summary>
        private void SendTransformedXMLToFile(string sr, string callNumber, string filePath, string fileNamePrefix)
        {
            try
            {
                                EnumHelper enumHelper = new EnumHelper(_eventBoard);
                string filename = filePath + "\\" + fileNamePrefix + callNumber + ".xml";
                string tmpFilename = filePath + "\\" + fileNamePrefix + callNumber + ".tmp";


                XmlReaderSettings xmlSettings = new XmlReaderSettings()
                                {
                                    ConformanceLevel = ConformanceLevel.Document,
                                    IgnoreWhitespace = true,
                                    IgnoreComments = true
                                };

                // The text is parsed into an XmlDocument before saving, so unparsable text fails
                // here and no file is touched.
                using (XmlReader reader = XmlReader.Create(new StringReader(sr), xmlSettings))
                {
                    reader.Read();

                    var xmlReader = reader;
                    XmlDocument xmlContent = new XmlDocument();
                    xmlContent.Load(xmlReader);


                    using (TextWriter tw = new StreamWriter(tmpFilename, false, Encoding.UTF8))
                    {
                        xmlContent.Save(tw);

                    }     // The underlying writer is closed and this result will be completely flushed

                    reader.Close();

                    // The old export is deleted before the move because File.Move does not
                    // overwrite an existing target; between the two steps no export file exists
                    // for this call.
                    if (File.Exists(filename))
                        File.Delete(filename);

                    File.Move(tmpFilename, filename);
                    _eventBoard.PostEvent(this, new DisplayInformationEventArgs(string.Format("{0}:{1} {2} {3}", "Exporting call", callNumber, " to ", filename)));
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("TransformManager", "ThreadID -" + Thread.CurrentThread.GetHashCode().ToString() + " SendTransformedXMLToFile", string.Format("{0}:{1} {2} {3}", "Exporting call", callNumber, " to ", filename), TraceLevel.Info));
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TransformManager", "ThreadID -" + Thread.CurrentThread.GetHashCode().ToString() + " SendTransformedXMLToFile - Exception", ex.ToString(), TraceLevel.Error));
            }
        }

        /// <summary>
        /// Saves the document to a .tmp file and moves it over the prefix+callNumber.xml export
        /// while holding the shared writer lock. Example: folder C:\Out, prefix "CAD" and call
        /// "123" write C:\Out\CAD123.tmp, then replace C:\Out\CAD123.xml.
        /// </summary>
        private void SendTransformedXMLToFile(XDocument doc, string callNumber, string filePath, string fileNamePrefix)
        {
            try
            {
                string filename = filePath + "\\" + fileNamePrefix + callNumber + ".xml";
                string tmpFilename = filePath + "\\" + fileNamePrefix + callNumber + ".tmp";


                // Waits up to 2000 ms; on timeout ReaderWriterLock throws ApplicationException,
                // which the outer catch traces, and nothing is written.
                rwl.AcquireWriterLock(2000);
                
                try
                {

                    using (TextWriter tw = new StreamWriter(tmpFilename, false, Encoding.UTF8))
                    {
                        doc.Save(tw);
                    }     // The underlying writer is closed and this result will be completely flushed

                    
                    if (File.Exists(filename))
                        File.Delete(filename);

                    File.Move(tmpFilename, filename);
                    _eventBoard.PostEvent(this, new DisplayInformationEventArgs(string.Format("{0}:{1} {2} {3} {4}", DateTime.Now.ToString(), "Exporting call", callNumber, " to ", filename)));
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("TransformManager", "ThreadID -" + Thread.CurrentThread.GetHashCode().ToString() + " : SendTransformedXMLToFile", string.Format("{0}:{1} {2} {3}", "Exporting call", callNumber, " to ", filename), TraceLevel.Info));
                }
                catch (Exception e)
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("TransformManager", "ThreadID -" + Thread.CurrentThread.GetHashCode().ToString() + " : SendTransformedXMLToFile - Exception in Lock", e.ToString(), TraceLevel.Error));
                }
                finally
                {
                    // The lock is taken outside this try, so the release only runs once the lock
                    // was acquired.
                    rwl.ReleaseWriterLock();
                }

            }
            catch (ApplicationException e)
            {
                // ApplicationException is caught before the general handler, so a lock timeout
                // gets its own trace text.
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TransformManager", "ThreadID -" + Thread.CurrentThread.GetHashCode().ToString() + " : SendTransformedXMLToFile - Lock FailedException", e.ToString(), TraceLevel.Error));
            }


            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TransformManager", "ThreadID -" + Thread.CurrentThread.GetHashCode().ToString() + " : SendTransformedXMLToFile - Exception", ex.ToString(), TraceLevel.Error));
            }
        }


        /// <summary>
        /// Debug dump: the GUID in the name keeps repeated dumps of the same call and export ID
        /// from overwriting each other in the executable folder.
        /// </summary>
        private void CreateGenericXML(XDocument currentDoc, string callNumber, string exportID)
        {

            try
            {
                string tmpFile = _exeFolder + "Generic" + callNumber + "_" + Guid.NewGuid().ToString() + "_" + exportID + ".xml";
                currentDoc.Save(tmpFile);
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TransformManager", "ThreadID -" + Thread.CurrentThread.GetHashCode().ToString() + " CreateGenericXML - FileName-", tmpFile, TraceLevel.Info));
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TransformManager", "ThreadID -" + Thread.CurrentThread.GetHashCode().ToString() + " CreateGenericXML - Exception", ex.ToString(), TraceLevel.Error));
            }
        }

        /// <summary>
        /// String-based zone grouping: reads the zone code from the raw call text and splices
        /// ZoneGroup elements between the ZoneGrouping opening tag and the first &lt;SRA of the
        /// transformed text. On any exception the transformed text is returned unchanged.
        /// </summary>
        private string GetZoneGroupings(string currentCallData, string transformedCall)
        {
            string zoneGroupedCall = string.Empty;
            bool hasZone = currentCallData.Contains("<ZONE Value=\"");
            try
            {
                if (hasZone)
                {
                    string zoneCode = string.Empty;
                    string zoneGroups = string.Empty;
                    string callRemainder = string.Empty;
                    // The code starts right after the 13-character marker <ZONE Value=" and ends
                    // four characters before the first <SRA; a call without <SRA makes Substring
                    // throw into the catch.
                    zoneCode = currentCallData.Substring(currentCallData.IndexOf("<ZONE Value=\"") + 13, currentCallData.IndexOf("<SRA") - 4 - (currentCallData.IndexOf("<ZONE Value=\"") + 13));
                    using (MpscodesDALC DALC = new MpscodesDALC(_quasaLin.DataFilePath("MPSCODES"), " ", true, BtrFileMode.Normal, -1, " "))
                    {
                        short fieldIndex;
                        string fieldName = string.Empty;
                        Mpscodes zoneRecord = new Mpscodes();
                        zoneRecord.AutoTrimFields = true;
                        zoneRecord.Table = "ZO";
                        zoneRecord.KeyCode = zoneCode;
                        if (DALC.Get(ref zoneRecord, 0))
                        {
                            // Only non-blank category fields Cat1 to Cat5 of the ZO record become
                            // groups, in field order; a missing record adds none.
                            for (int category = 1; category <= 5; category++)
                            {
                                fieldName = "Cat" + category.ToString();
                                fieldIndex = zoneRecord.tFieldByName(fieldName);
                                if (zoneRecord.tGetFieldValue(fieldIndex).Trim() != "")
                                    zoneGroups = zoneGroups + "<ZoneGroup>" + zoneRecord.tGetFieldValue(fieldIndex).Trim() + "</ZoneGroup>";
                            }
                        }
                        if (zoneRecord != null)
                        {
                            zoneRecord.Dispose();
                            zoneRecord = null;
                        }
                    }
                    // 13 is the length of "<ZoneGrouping", so everything up to that tag name is
                    // kept, then ">" closes it; text from the tag's remaining content up to <SRA
                    // is replaced.
                    string callStart = transformedCall.Substring(0, transformedCall.IndexOf("<ZoneGrouping") + 13) + ">";
                    callRemainder = transformedCall.Substring(transformedCall.IndexOf("<SRA"));
                    zoneGroupedCall = callStart + zoneGroups + "</ZoneGrouping>" + callRemainder;
                }
                else
                    zoneGroupedCall = transformedCall;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TransformManager", "GetZoneGroupings - Exception", ex.ToString(), TraceLevel.Error));
                zoneGroupedCall = transformedCall;
            }
            return zoneGroupedCall;
        }

        /// <summary>
        /// XDocument zone grouping: reads the zone code from MDBCall/Zone of the call document and
        /// adds a ZoneGroup element per non-blank category of that ZO record under
        /// IncidentData/ZoneGrouping of the transformed document. Exceptions are traced and the
        /// transformed document is returned as it stood.
        /// </summary>
        private XDocument GetZoneGroupings(XDocument currentDoc, XDocument transformedDoc)
        {
            XElement callNode = currentDoc.Element("MDBCall");
            string zoneCode = string.Empty;
            bool hasZone;
            if (callNode != null)
            {
                XElement zoneNode = currentDoc.Element("MDBCall").Element("Zone");
                if (zoneNode != null)
                    zoneCode = zoneNode.Attribute("Value").Value;
            }
            // With no Zone element, or an empty Value, the transformed document is returned
            // without any lookup.
            hasZone = !string.IsNullOrEmpty(zoneCode);
            try
            {
                if (hasZone)
                {
                    // A transformed document without an IncidentData root element throws here; the
                    // catch traces it and the document is returned unchanged.
                    XElement zoneGroupingNode = transformedDoc.Element("IncidentData").Element("ZoneGrouping");
                    if (zoneGroupingNode == null)
                    {
                        zoneGroupingNode = new XElement("ZoneGrouping");
                        callNode.Add(zoneGroupingNode);
                    }
                    string departmentAgency = _quasaLin.GetDepartmentAgency();
                    // The zone record is fetched for the department's agency through the shared
                    // lookup manager and disposed after its categories are read.
                    Mpscodes zoneRecord = (Mpscodes)_lookupDataManager.GetLookupRecord(LookupTableType.Mpscodes, "ZO", zoneCode, departmentAgency);
                    if (zoneRecord != null)
                    {
                        short fieldIndex;
                        string fieldName = string.Empty;
                        for (int category = 1; category <= 5; category++)
                        {
                            fieldName = "Cat" + category.ToString();
                            fieldIndex = zoneRecord.tFieldByName(fieldName);
                            if (zoneRecord.tGetFieldValue(fieldIndex).Trim() != "")
                            {
                                XElement zoneGroupNode = new XElement("ZoneGroup", zoneRecord.tGetFieldValue(fieldIndex).Trim());
                                zoneGroupingNode.Add(zoneGroupNode);
                            }
                        }
                        if (zoneRecord != null)
                        {
                            zoneRecord.Dispose();
                            zoneRecord = null;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TransformManager", "GetZoneGroupings - Exception", ex.ToString(), TraceLevel.Error));
            }
            return transformedDoc;
        }

        /// <summary>
        /// Removes every .xml in filePath whose file name, without extension, equals the given name;
        /// .tmp files stay. A missing folder makes GetFiles throw, which is traced.
        /// </summary>
        private void DeleteFile(string callNumber, string filePath)
        {
            try
            {
                foreach (string exportFile in Directory.GetFiles(filePath + "\\", "*.xml"))
                {
                    if (string.Equals(Path.GetFileNameWithoutExtension(exportFile), callNumber, StringComparison.OrdinalIgnoreCase))
                    {
                        File.Delete(exportFile);
                        _eventBoard.PostEvent(this, new TraceWriteEventArgs("TransformManager", "ThreadID -" + Thread.CurrentThread.GetHashCode().ToString() + " Deleted File- ", exportFile, TraceLevel.Info));
                    }
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TransformManager", "DeleteFile - Exception", ex.ToString(), TraceLevel.Error));
            }
        }

        /// <summary>
        /// Returns the call XML with a freshly built POUDISPCOUNT node holding one recPoudisp per
        /// dispatch record of the call and Value set to their count. Empty inputs give an empty
        /// string, and so does XML that cannot be parsed.
        /// </summary>
        private string getPoudispData(string callNumber, string callData)
        {
            if (string.IsNullOrEmpty(callData) || string.IsNullOrEmpty(callNumber))
                return string.Empty;

            string poudispData = callData;
            XDocument callDoc = null;
            try
            {
                callDoc = XDocument.Parse(callData);
                if (callDoc != null)
                {
                    XElement poudispCountNode = null;
                    // Any existing POUDISPCOUNT is removed and a new one added at the end of the
                    // root with Value "0", so stale dispatch records from the queued data never
                    // survive.
                    if (callDoc.Root.Element("POUDISPCOUNT") != null)
                    {
                        poudispCountNode = callDoc.Root.Element("POUDISPCOUNT");
                        poudispCountNode.RemoveAll();
                        poudispCountNode.Remove();
                    }
                    poudispCountNode = new XElement("POUDISPCOUNT");
                    poudispCountNode.Add(new XAttribute("Value", "0"));
                    callDoc.Root.Add(poudispCountNode);

                    int poudispCount = 0;
                    PoudispDALC poudispDalc = null;
                    Poudisp tmpPOU = null;
                    try
                    {
                        poudispDalc = new PoudispDALC(_quasaLin.Disk(1) + "POUDISP.ZUR", "", true, BtrFileMode.AutoLockingNowaitReadOnly, -1, " ");
                        tmpPOU = new Poudisp();
                        tmpPOU.AutoTrimFields = true;
                        tmpPOU.CallNum = callNumber;
                        // Seeks the first dispatch record at or after the call number; records are
                        // then read in order while they still belong to this call.
                        poudispDalc.GetGreaterOrEqual(ref tmpPOU, 0);
                        poudispCountNode.RemoveNodes();

                        // The record's call number is compared with the trimmed request, so a call
                        // number with surrounding spaces still finds its records.
                        while (poudispDalc.LastStatus == BtrStatus.Success && tmpPOU.CallNum == callNumber.Trim())
                        {
                            XElement poudispNode = new XElement("recPoudisp");
                            poudispCountNode.Add(poudispNode);

                            poudispNode.Add(new XElement("CALLNUM", new XAttribute("Value", tmpPOU.CallNum)));
                            poudispNode.Add(new XElement("SEQ", new XAttribute("Value", tmpPOU.Seq)));
                            poudispNode.Add(new XElement("DISPATCHEDBY", new XAttribute("Value", tmpPOU.DispatchedBy)));
                            poudispNode.Add(new XElement("UNIT", new XAttribute("Value", tmpPOU.Unit)));
                            poudispNode.Add(new XElement("UNITTYPE", new XAttribute("Value", tmpPOU.UnitType)));
                            poudispNode.Add(new XElement("SHIFT", new XAttribute("Value", tmpPOU.Shift)));
                            poudispNode.Add(new XElement("POST", new XAttribute("Value", tmpPOU.Post)));
                            poudispNode.Add(new XElement("OFFICER1", new XAttribute("Value", tmpPOU.Officer1)));
                            poudispNode.Add(new XElement("OFFICER2", new XAttribute("Value", tmpPOU.Officer2)));
                            poudispNode.Add(new XElement("DATEDISPATCHED", new XAttribute("Value", tmpPOU.DateDispatched)));
                            poudispNode.Add(new XElement("DISPATCHED", new XAttribute("Value", tmpPOU.Dispatched)));
                            poudispNode.Add(new XElement("DISPATCHEDSEC", new XAttribute("Value", tmpPOU.DispatchedSec)));
                            poudispNode.Add(new XElement("ONAIR", new XAttribute("Value", tmpPOU.OnAir)));
                            poudispNode.Add(new XElement("ONAIRSEC", new XAttribute("Value", tmpPOU.OnAirSec)));
                            poudispNode.Add(new XElement("ENROUTE", new XAttribute("Value", tmpPOU.Enroute)));
                            poudispNode.Add(new XElement("ENROUTESEC", new XAttribute("Value", tmpPOU.EnrouteSec)));
                            poudispNode.Add(new XElement("ARRIVED", new XAttribute("Value", tmpPOU.Arrived)));
                            poudispNode.Add(new XElement("ARRIVEDSEC", new XAttribute("Value", tmpPOU.ArrivedSec)));
                            poudispNode.Add(new XElement("DATECLEARED", new XAttribute("Value", tmpPOU.DateCleared)));
                            poudispNode.Add(new XElement("CLEARED", new XAttribute("Value", tmpPOU.Cleared)));
                            poudispNode.Add(new XElement("CLEAREDSEC", new XAttribute("Value", tmpPOU.ClearedSec)));
                            poudispNode.Add(new XElement("ARRIVEDATHOSPITAL", new XAttribute("Value", tmpPOU.ArrivedAtHospital)));
                            poudispNode.Add(new XElement("ARRIVEDATHOSPITALSEC", new XAttribute("Value", tmpPOU.ArrivedAtHospitalSec)));
                            poudispNode.Add(new XElement("CLEAREDHOSPITAL", new XAttribute("Value", tmpPOU.ClearedHospital)));
                            poudispNode.Add(new XElement("CLEAREDHOSPITALSEC", new XAttribute("Value", tmpPOU.ClearedHospitalSec)));
                            poudispNode.Add(new XElement("DATEINQUARTERS", new XAttribute("Value", tmpPOU.DateInQuarters)));
                            poudispNode.Add(new XElement("INQUARTERS", new XAttribute("Value", tmpPOU.InQuarters)));
                            poudispNode.Add(new XElement("INQUARTERSSEC", new XAttribute("Value", tmpPOU.InQuartersSec)));
                            poudispNode.Add(new XElement("BACKINSERVICE", new XAttribute("Value", tmpPOU.BackInService)));
                            poudispNode.Add(new XElement("BACKINSERVICESEC", new XAttribute("Value", tmpPOU.BackInServiceSec)));
                            poudispNode.Add(new XElement("ID3", new XAttribute("Value", tmpPOU.ID3)));
                            poudispNode.Add(new XElement("ID4", new XAttribute("Value", tmpPOU.ID4)));
                            poudispNode.Add(new XElement("ID5", new XAttribute("Value", tmpPOU.ID5)));
                            poudispNode.Add(new XElement("ID6", new XAttribute("Value", tmpPOU.ID6)));
                            poudispNode.Add(new XElement("APPARATUSTYPE", new XAttribute("Value", tmpPOU.ApparatusType)));
                            poudispNode.Add(new XElement("TROOP", new XAttribute("Value", tmpPOU.Troop)));
                            poudispNode.Add(new XElement("BARRACKS", new XAttribute("Value", tmpPOU.Barracks)));
                            poudispNode.Add(new XElement("ENROUTEBY", new XAttribute("Value", tmpPOU.EnrouteBy)));
                            poudispNode.Add(new XElement("ONAIRBY", new XAttribute("Value", tmpPOU.OnAirBy)));
                            poudispNode.Add(new XElement("ARRIVEDBY", new XAttribute("Value", tmpPOU.ArrivedBy)));
                            poudispNode.Add(new XElement("CLEAREDBY", new XAttribute("Value", tmpPOU.ClearedBy)));
                            poudispNode.Add(new XElement("ATHOSPITALBY", new XAttribute("Value", tmpPOU.AtHospitalBy)));
                            poudispNode.Add(new XElement("CLEARHOSPITALBY", new XAttribute("Value", tmpPOU.ClearHospitalBy)));
                            poudispNode.Add(new XElement("INQUARTERSBY", new XAttribute("Value", tmpPOU.InQuartersBy)));
                            poudispNode.Add(new XElement("BACKINSERVICEBY", new XAttribute("Value", tmpPOU.BackInServiceBy)));
                            poudispNode.Add(new XElement("MODIFIEDDATE", new XAttribute("Value", tmpPOU.ModifiedDate)));
                            poudispNode.Add(new XElement("MODIFIEDTIME", new XAttribute("Value", tmpPOU.ModifiedTime)));
                            poudispNode.Add(new XElement("MODIFIEDID", new XAttribute("Value", tmpPOU.ModifiedID)));
                            poudispNode.Add(new XElement("CREATEDDATE", new XAttribute("Value", tmpPOU.CreatedDate)));
                            poudispNode.Add(new XElement("CREATEDTIME", new XAttribute("Value", tmpPOU.CreatedTime)));
                            poudispNode.Add(new XElement("LOCKEDBYID", new XAttribute("Value", tmpPOU.LockedByID)));
                            poudispNode.Add(new XElement("DONOTTONEYN", new XAttribute("Value", tmpPOU.DoNotToneYN)));
                            poudispNode.Add(new XElement("VARPORTION", new XAttribute("Value", string.Empty)));

                            poudispCount += 1;
                            poudispDalc.GetNext(ref tmpPOU, 0);
                        }
                        // Example: two dispatch records give two recPoudisp children and Value
                        // "2"; if reading fails partway, the children already added stay but Value
                        // remains "0".
                        poudispCountNode.Attribute("Value").Value = poudispCount.ToString().Trim();
                    }
                    catch (Exception ex)
                    {
                        _eventBoard.PostEvent(this, new DisplayInformationEventArgs(string.Format("{0} : {1}:{2} from active call list", DateTime.Now.ToString(), "Error getting responders on call", callNumber)));
                        _eventBoard.PostEvent(this, new TraceWriteEventArgs("TransformManager", "ThreadID -" + Thread.CurrentThread.GetHashCode().ToString() + " : GetPouDispData - Exception", ex.ToString(), TraceLevel.Error));
                    }
                    finally
                    {
                        if (poudispDalc != null)
                        {
                            poudispDalc.CloseFile();
                            poudispDalc = null;
                        }
                        tmpPOU = null;
                    }
                    // Reached even after a read failure, so the returned text holds whatever
                    // dispatch records were added before it.
                    poudispData = callDoc.ToString();
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TransformManager", "ThreadID -" + Thread.CurrentThread.GetHashCode().ToString() + " : getPouDispData - Exception", ex.ToString(), TraceLevel.Error));
                poudispData = string.Empty;
            }
            return poudispData;
        }

        /// <summary>
        /// Refreshes the children of an existing OpenCallRec element from the open-call record for
        /// the call. When the record is not found or the document has no OpenCallRec element, the
        /// document is returned untouched; exceptions are left to the caller.
        /// </summary>
        private XDocument getOpenCallRecord(XDocument currentCallDoc, string callNumber)
        {
            using (OpenCallDALC DALC = new OpenCallDALC(_quasaLin.DataFilePath("OPENCALL"), " ", true, BtrFileMode.Normal, -1, " "))
            {
                OpenCall ociRecord = new OpenCall();
                ociRecord.AutoTrimFields = true;
                ociRecord.CallNum = callNumber;

                if (DALC.Get(ref ociRecord, 0))
                {
                    // The element is never created here; only an element already present in the
                    // call data is cleared and filled.
                    if (currentCallDoc.Root.Element("OpenCallRec") != null)
                    {
                    
                    XElement parentOCINode = currentCallDoc.Root.Element("OpenCallRec");
                    parentOCINode.RemoveNodes();

                    parentOCINode.Add(new XElement("TROOP", new XAttribute("Value", ociRecord.Troop)));
                    parentOCINode.Add(new XElement("BARRACKS", new XAttribute("Value", ociRecord.Barracks)));
                    parentOCINode.Add(new XElement("CALLNUM", new XAttribute("Value", ociRecord.CallNum))); //changed for Version
                    parentOCINode.Add(new XElement("CALLMODIFIEDDATE", new XAttribute("Value", ociRecord.CallModifiedDate))); //changed for Version
                    parentOCINode.Add(new XElement("CALLMODIFIEDTIME", new XAttribute("Value", ociRecord.CallModifiedTime))); //changed for Version
                    parentOCINode.Add(new XElement("CALLMODIFIEDSEC", new XAttribute("Value", ociRecord.CallModifiedSec))); //changed for Version
                    parentOCINode.Add(new XElement("CALLMODIFIEDID", new XAttribute("Value", ociRecord.CallModifiedID))); //changed for Version
                    parentOCINode.Add(new XElement("DISP1STDATE", new XAttribute("Value", ociRecord.Disp1stDate)));
                    parentOCINode.Add(new XElement("DISP1STTIME", new XAttribute("Value", ociRecord.Disp1stTime)));
                    parentOCINode.Add(new XElement("DISP1STSEC", new XAttribute("Value", ociRecord.Disp1stSec)));//added for Version
                    parentOCINode.Add(new XElement("POLICESTATUSCHANGEDDATE", new XAttribute("Value", ociRecord.PoliceStatusChangedDate)));
                    parentOCINode.Add(new XElement("POLICESTATUSCHANGEDTIME", new XAttribute("Value", ociRecord.PoliceStatusChangedTime)));
                    parentOCINode.Add(new XElement("FIRESTATUSCHANGEDDATE", new XAttribute("Value", ociRecord.FireStatusChangedDate)));
                    parentOCINode.Add(new XElement("FIRESTATUSCHANGEDTIME", new XAttribute("Value", ociRecord.FireStatusChangedTime)));
                    parentOCINode.Add(new XElement("EMSSTATUSCHANGEDDATE", new XAttribute("Value", ociRecord.EmsStatusChangedDate)));
                    parentOCINode.Add(new XElement("EMSSTATUSCHANGEDTIME", new XAttribute("Value", ociRecord.EmsStatusChangedTime)));
                    parentOCINode.Add(new XElement("TOWSTATUSCHANGEDDATE", new XAttribute("Value", ociRecord.TowStatusChangedDate)));
                    parentOCINode.Add(new XElement("TOWSTATUSCHANGEDTIME", new XAttribute("Value", ociRecord.TowStatusChangedTime)));

                    parentOCINode.Add(new XElement("POLICEMINTOWARN", new XAttribute("Value", ociRecord.PoliceMinToWarn.ToString())));
                    parentOCINode.Add(new XElement("FIREMINTOWARN", new XAttribute("Value", ociRecord.FireMinToWarn.ToString())));
                    parentOCINode.Add(new XElement("EMSMINTOWARN", new XAttribute("Value", ociRecord.EmsMinToWarn.ToString())));
                    parentOCINode.Add(new XElement("TOWMINTOWARN", new XAttribute("Value", ociRecord.TowMinToWarn.ToString())));

                    parentOCINode.Add(new XElement("POLICECALLYN", new XAttribute("Value", ociRecord.PoliceCallYN)));
                    parentOCINode.Add(new XElement("FIRECALLYN", new XAttribute("Value", ociRecord.FireCallYN)));
                    parentOCINode.Add(new XElement("EMSCALLYN", new XAttribute("Value", ociRecord.EmsCallYN)));
                    parentOCINode.Add(new XElement("TOWCALLYN", new XAttribute("Value", ociRecord.TowCallYN)));
                    parentOCINode.Add(new XElement("POLICEARRIVEDYN", new XAttribute("Value", ociRecord.PoliceArrivedYN)));
                    parentOCINode.Add(new XElement("FIREARRIVEDYN", new XAttribute("Value", ociRecord.FireArrivedYN)));
                    parentOCINode.Add(new XElement("EMSARRIVEDYN", new XAttribute("Value", ociRecord.EmsArrivedYN)));
                    parentOCINode.Add(new XElement("TOWARRIVEDYN", new XAttribute("Value", ociRecord.TowArrivedYN)));

                    parentOCINode.Add(new XElement("POLICESTATUS", new XAttribute("Value", ociRecord.PoliceStatus)));
                    parentOCINode.Add(new XElement("FIRESTATUS", new XAttribute("Value", ociRecord.FireStatus)));
                    parentOCINode.Add(new XElement("EMSSTATUS", new XAttribute("Value", ociRecord.EmsStatus)));
                    parentOCINode.Add(new XElement("TOWSTATUS", new XAttribute("Value", ociRecord.TowStatus)));

                    parentOCINode.Add(new XElement("FUTURECALLYN", new XAttribute("Value", ociRecord.FutureCallYN)));
                    parentOCINode.Add(new XElement("FUTUREDATE", new XAttribute("Value", ociRecord.FutureDate)));
                    parentOCINode.Add(new XElement("FUTURETIME", new XAttribute("Value", ociRecord.FutureTime)));
                    parentOCINode.Add(new XElement("VARPORTION", new XAttribute("Value", string.Empty)));
                }
                }
                DALC.CloseFile();
            }
            return currentCallDoc;
            
        }

        /// <summary>
        /// Returns the triggering responders whose codes are not among the call's responders, keyed
        /// by their upper-cased, trimmed code. Example: call responders {"E12"} and triggers {"e12
        /// ", "M3"} give {"M3"}, because codes are compared after upper-casing and trimming.
        /// </summary>
        private Dictionary<string, SerMDBResponder> TriggerRespondersMissing(ConcurrentDictionary<string, SerMDBResponder> responderList, Dictionary<string, SerMDBResponder> triggeringResponders)
        {
            Dictionary<string, SerMDBResponder> missingTriggers = new Dictionary<string, SerMDBResponder>();
            bool responderExists = false;

            try
            {
                foreach (SerMDBResponder triggerResponder in triggeringResponders.Values)
                {
                    responderExists = false;
                    foreach (KeyValuePair<string, SerMDBResponder> respfkvp in responderList)
                    {
                        if (respfkvp.Value.ResponderCode.ToString().ToUpper().Trim() == triggerResponder.ResponderCode.ToString().ToUpper().Trim())
                        {
                            responderExists = true;
                            break;
                        }
                    }
                    if (!responderExists)
                    {
                        // Two triggers whose codes match after upper-casing and trimming make Add
                        // throw; the catch traces it and the triggers found before that are
                        // returned.
                        missingTriggers.Add(triggerResponder.ResponderCode.ToUpper().Trim(), triggerResponder);
                    }
                }
            }
            catch(Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TransformManager", "ThreadID -" + Thread.CurrentThread.GetHashCode().ToString() + " getTriggerRespondersMissing - Exception", ex.ToString(), TraceLevel.Error));
            }
            // The trace lists the ResponderID of each missing responder, not its code.
            if (missingTriggers.Count>0)
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TransformManager", "TriggerRespondersMissing - Found Missing Triggers", "ThreadID -" + Thread.CurrentThread.GetHashCode().ToString() + " Triggering Responders Count: " + triggeringResponders.Count.ToString() + "-Responder Included: " + missingTriggers.Count.ToString() + "Missing Responder List: " + string.Join(", ", missingTriggers.Values.Select(c => c.ResponderID)), TraceLevel.Info));

            return missingTriggers;
        }

        /// <summary>
        /// Appends a Responders element to the MDBCall root: first one Responder per resolved unit,
        /// then Responder elements for dispatch records of units not listed yet, looked up in the
        /// fire or police tables by unit type. A root other than MDBCall leaves the document
        /// unchanged; exceptions are traced and the document returned as it stood.
        /// </summary>
        private XDocument AddResponderNodes(XDocument doc, ConcurrentDictionary<string, SerMDBResponder> responderList, string callNumber, bool includePoliceResponders, bool includeFireResponders, bool includeEMSResponders)
        {
            Dictionary<string, string> respTypeMapping = new Dictionary<string, string>();

            try
            {
                XElement origCallNode = doc.Element("MDBCall");
                if (origCallNode != null)
                {
                    XElement respListNodeElement = new XElement("Responders");
                    // Added even when no responders are found, so the stylesheet always sees a
                    // Responders element under MDBCall.
                    origCallNode.Add(respListNodeElement);
                    XElement resp = null;

                    if (responderList != null && responderList.Count > 0 && respListNodeElement != null)
                    { 
                        foreach (KeyValuePair<string, SerMDBResponder> responder in responderList)
                        {
                            resp = new XElement("Responder");
                            if (resp != null)
                            {
                                resp.Add(new XAttribute("ID", responder.Key));
                                // Every resolved unit is listed here whatever the include flags
                                // say; the flags only filter units added from dispatch records
                                // below.
                                if (responder.Value.ResponderTable == ResponderTable.CurInfo)
                                {
                                    resp.Add(new XAttribute("Jur", responder.Value.CurInfoRec.Jurisdiction.Trim()));
                                    resp.Add(new XAttribute("Station", ""));
                                    // The mapping records which units were already written, so the
                                    // dispatch-record pass below does not add them a second time;
                                    // units from the unknown-table branch are not recorded.
                                    respTypeMapping.Add(responder.Key, "CurInfo");
                                }
                                else if (responder.Value.ResponderTable == ResponderTable.FireInfo)
                                {
                                    resp.Add(new XAttribute("Jur", responder.Value.FireInfoRec.Jurisdiction.Trim()));
                                    resp.Add(new XAttribute("Station", responder.Value.FireInfoRec.Station.Trim()));
                                    respTypeMapping.Add(responder.Key, "FireInfo");
                                }
                                else
                                {
                                    resp.Add(new XAttribute("Jur", ""));
                                    resp.Add(new XAttribute("Station", ""));
                                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("TransformManager", "AddResponderNodes", "ThreadID -" + Thread.CurrentThread.GetHashCode().ToString() + " Unable to find responder table", TraceLevel.Error));
                                }

                                respListNodeElement.Add(resp);
                            }
                            if (resp != null)
                            {
                                resp = null;
                            }
                        }
                    }

                    // Dispatch records are only present when the call data carried them, as
                    // getPoudispData adds for the other worker.
                    XElement pouDispCountNode = origCallNode.Element("POUDISPCOUNT");
                    if (pouDispCountNode != null)
                    {
                        string unitName = string.Empty;

                        foreach (XElement tmpResponderNode in pouDispCountNode.Descendants("recPoudisp"))
                        {
                            if (tmpResponderNode.Element("UNIT") != null)
                            {
                                if (tmpResponderNode.Element("UNIT").Attribute("Value") != null)
                                {
                                    string tmpResp1 = string.Empty;
                                    // Unit names are matched exactly, including case and spaces,
                                    // against the keys of the resolved responders.
                                    if (!respTypeMapping.TryGetValue(tmpResponderNode.Element("UNIT").Attribute("Value").Value, out tmpResp1))
                                    { 
                                        unitName = tmpResponderNode.Element("UNIT").Attribute("Value").Value;
                                        if (tmpResponderNode.Element("UNITTYPE") != null && !string.IsNullOrEmpty(unitName))
                                        {
                                            if (tmpResponderNode.Element("UNITTYPE").Attribute("Value") != null)
                                            {
                                                XElement fireResp = null;
                                                string respType1 = tmpResponderNode.Element("UNITTYPE").Attribute("Value").Value;
                                                // Example: UNITTYPE "F" with fire included, or "E"
                                                // with EMS included, is looked up in the fire table;
                                                // any other type with police included is looked up
                                                // in the police table; otherwise nothing is added.
                                                if ((respType1 == "F" && includeFireResponders != false) || (respType1 == "E" && includeEMSResponders != false))
                                                {
                                                    fireResp = GetFireInfoResponder(callNumber, unitName);
                                                }
                                                else if (includePoliceResponders && (respType1 != "F") && (respType1 != "E"))
                                                {
                                                    fireResp = GetCurInfoResponder(callNumber, unitName);
                                                }
                                                if (fireResp != null)
                                                {
                                                    respListNodeElement.Add(fireResp);
                                                    fireResp = null;
                                                }
                                            }
                                            else
                                            {
                                                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TransformManager", "ThreadID -" + Thread.CurrentThread.GetHashCode().ToString() + " : AddResponderNodes - ", "UnitType Attribute Value was null", TraceLevel.Warning));
                                            }
                                        }
                                        else
                                        {
                                            _eventBoard.PostEvent(this, new TraceWriteEventArgs("TransformManager", "ThreadID -" + Thread.CurrentThread.GetHashCode().ToString() + " : AddResponderNodes - ", "UnitType Node was null", TraceLevel.Warning));
                                        }
                                    }
                                }
                                else
                                {
                                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("TransformManager", "ThreadID -" + Thread.CurrentThread.GetHashCode().ToString() + " : AddResponderNodes - ", "Unit Node Attribute was null", TraceLevel.Warning));
                                }
                            }
                            else
                            {
                                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TransformManager", "ThreadID -" + Thread.CurrentThread.GetHashCode().ToString() + " : AddResponderNodes - ", "Unit Node was null", TraceLevel.Warning));
                            }
                        }
                        if (respListNodeElement != null)
                        {
                            respListNodeElement = null;
                        }
                        if (origCallNode != null)
                        {
                            origCallNode = null;
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TransformManager", "ThreadID -" + Thread.CurrentThread.GetHashCode().ToString() + " : AddResponderNodes", "Exception-" + ex.ToString(), TraceLevel.Error));
            }

            return doc;
        }

        /// <summary>
        /// Scans the police unit records attached to the call and returns a Responder element for
        /// the first whose Unit equals unitName, with its jurisdiction and an empty station.
        /// Returns null when none matches or on error.
        /// </summary>
        private XElement GetCurInfoResponder(string callNumber, string unitName)
        {
            XElement curinfoResp = null;
            CurinfoDALC DALC = new CurinfoDALC();
            Curinfo currentCur = new Curinfo();
            try
            {
                currentCur.AutoTrimFields = true;
                DALC.OpenFile(_quasaLin.FullDB("CURINFO", true, false, ""),
                              BtrFileMode.AutoLockingNowaitReadOnly, -1, true, " ", " ");
                currentCur.ONCALLNUM = callNumber;

                DALC.GetGreaterOrEqual(ref currentCur, 5);

                // The scan starts at the call number and stops at the first record of another
                // call, so only this call's units are compared.
                while (DALC.LastStatus == BtrStatus.Success && currentCur.ONCALLNUM == callNumber)
                {
                    if (currentCur.Unit == unitName)
                    {
                        curinfoResp = new XElement("Responder");

                        curinfoResp.Add(new XAttribute("ID", currentCur.Unit));
                        curinfoResp.Add(new XAttribute("Jur", currentCur.Jurisdiction));
                        curinfoResp.Add(new XAttribute("Station", ""));
                        break;
                    }

                    DALC.GetNext(ref currentCur, 5);
                }
            }
            catch (System.Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("XMLParser", "GetCurInfoResponder - Exception", ex.ToString(), TraceLevel.Error));
            }
            finally
            {
                if (DALC != null)
                {
                    DALC.CloseFile();
                    DALC = null;
                }
                currentCur = null;
            }
            return curinfoResp;
        }

        /// <summary>
        /// Same scan over the fire unit records, matching UnitCode and filling Station from the
        /// record; returns null when none matches or on error.
        /// </summary>
        private XElement GetFireInfoResponder(string callNumber, string unitName)
        {
            XElement fireInfoResp = null;
            FireinfoDALC DALC = new FireinfoDALC();
            Fireinfo tmpFireInfo = new Fireinfo();
            try
            {
                tmpFireInfo.AutoTrimFields = true;
                DALC.OpenFile(_quasaLin.FullDB("FIREINFO", true, false, ""),
                              BtrFileMode.AutoLockingNowaitReadOnly, -1, true, " ", " ");
                tmpFireInfo.ONCALLNUM = callNumber;

                DALC.GetGreaterOrEqual(ref tmpFireInfo, 3);

                while (DALC.LastStatus == BtrStatus.Success && tmpFireInfo.ONCALLNUM == callNumber)
                {
                    if (tmpFireInfo.UnitCode == unitName)
                    {
                        fireInfoResp = new XElement("Responder");

                        fireInfoResp.Add(new XAttribute("ID", tmpFireInfo.UnitCode));
                        fireInfoResp.Add(new XAttribute("Jur", tmpFireInfo.Jurisdiction));
                        fireInfoResp.Add(new XAttribute("Station", tmpFireInfo.Station));
                        break;
                    }

                    DALC.GetNext(ref tmpFireInfo, 3);
                }
            }
            catch (System.Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("XMLParser", "GetFireInfoResponder - Exception", ex.ToString(), TraceLevel.Error));
            }
            finally
            {
                if (DALC != null)
                {
                    DALC.CloseFile();
                    DALC = null;
                }
                tmpFireInfo = null;
            }
            return fireInfoResp;
        }

        /// <summary>
        /// Appends a CallCase element (CaseType, CaseNumber, FDIDNumber) to the MDBCall root for
        /// every linked case and returns the document as text. Links come from
        /// recCalllink/CONTROLNUM in the call data; when none exist, they are read from the
        /// call-link file and CALLLINKCOUNT's Value is set to the number found.
        /// </summary>
        public string AddCallCases(string callData, string exePath)
        {
            string segments = string.Empty;
            XmlDocument xmlDocCallData = new System.Xml.XmlDocument();

            // A separate QuasaLin is built from the configured executable folder for this method's
            // case lookups and file access.
            using (CaseNumberManager caseManager = new CaseNumberManager(new QuasaLin(exePath)))
            {
                xmlDocCallData.LoadXml(callData);
                string caseNum = string.Empty;
                CaseType caseType = CaseType.None;
                // Only an MDBCall root is processed; any other root returns the XML unchanged
                // apart from reformatting.
                XmlNode Node = xmlDocCallData.SelectSingleNode("MDBCall");
                if (Node != null)
                {
                    XmlNodeList linkNodeList = Node.SelectNodes("CALLLINKCOUNT/recCalllink");
                    bool linkNodeCreated = false;
                    if (linkNodeList != null)
                    {
                        foreach (XmlNode linkNode in linkNodeList)
                        {
                            XmlNode casenumNode = linkNode.SelectSingleNode("CONTROLNUM");
                            if (casenumNode != null)
                            {
                                // A CONTROLNUM without a Value attribute throws here, outside any
                                // local catch, so the exception reaches the worker's handler and
                                // the call is abandoned.
                                caseNum = casenumNode.Attributes["Value"].Value;
                                caseType = caseManager.GetCaseType(caseNum.Trim());

                                XmlNode callCaseNode = xmlDocCallData.CreateNode(XmlNodeType.Element, "CallCase", "");
                                XmlNode casetypeNode = xmlDocCallData.CreateNode(XmlNodeType.Element, "CaseType", "");
                                XmlNode caseNumNode = xmlDocCallData.CreateNode(XmlNodeType.Element, "CaseNumber", "");
                                XmlNode fdidNode = xmlDocCallData.CreateNode(XmlNodeType.Element, "FDIDNumber", "");

                                casetypeNode.InnerText = caseType.ToString();
                                caseNumNode.InnerText = caseNum;

                                // The FDID is filled only for fire incident cases; for other case
                                // types FDIDNumber stays an empty element.
                                if (caseType == CaseType.FireIncident)
                                    fdidNode.InnerText = _dBHelpersOutgoing.GetFDIDFromFireIncidentNumber(caseNum);

                                callCaseNode.AppendChild(casetypeNode);
                                callCaseNode.AppendChild(caseNumNode);
                                callCaseNode.AppendChild(fdidNode);
                                Node.AppendChild(callCaseNode);

                                linkNodeCreated = true;
                            }
                        }
                    }
                    // The file is read only when the call data held no usable link nodes; example:
                    // a call with two link records in the file gets two CallCase elements and
                    // CALLLINKCOUNT Value "2".
                    if (!linkNodeCreated)
                    {
                        int caseNumCount = 0;
                        XmlNode callnum1 = Node.SelectSingleNode("CALLNUM");
                        if (callnum1 != null)
                        {
                            string callNum = callnum1.Attributes["Value"].Value;
                            CalllinkDALC DALC = null;
                            Calllink tmpLItem = null;
                            try
                            {
                                QuasaLin env = new QuasaLin(exePath);
                                DALC = new CalllinkDALC(env.Disk(1) + "CALLLINK.ZUR", "", false, BtrFileMode.AutoLockingNowaitReadOnly, -1, " ");
                                tmpLItem = new Calllink();
                                tmpLItem.AutoTrimFields = true;

                                tmpLItem.CallNum = callNum;
                                DALC.GetGreaterOrEqual(ref tmpLItem, 0);
                                while (DALC.LastStatus == BtrStatus.Success && tmpLItem.CallNum == callNum.Trim())
                                {
                                    caseNum = tmpLItem.ControlNum;
                                    caseType = caseManager.GetCaseType(caseNum);

                                    XmlNode callCaseNode = xmlDocCallData.CreateNode(XmlNodeType.Element, "CallCase", "");
                                    XmlNode casetypeNode = xmlDocCallData.CreateNode(XmlNodeType.Element, "CaseType", "");
                                    XmlNode caseNumNode = xmlDocCallData.CreateNode(XmlNodeType.Element, "CaseNumber", "");
                                    XmlNode fdidNode = xmlDocCallData.CreateNode(XmlNodeType.Element, "FDIDNumber", "");

                                    casetypeNode.InnerText = caseType.ToString();
                                    caseNumNode.InnerText = caseNum.Trim();

                                    if (caseType == CaseType.FireIncident)
                                        fdidNode.InnerText = _dBHelpersOutgoing.GetFDIDFromFireIncidentNumber(caseNum);

                                    callCaseNode.AppendChild(casetypeNode);
                                    callCaseNode.AppendChild(caseNumNode);
                                    callCaseNode.AppendChild(fdidNode);
                                    Node.AppendChild(callCaseNode);

                                    caseNumCount += 1;
                                    DALC.GetNext(ref tmpLItem, 0);
                                }
                                // The count is written only when CALLLINKCOUNT already exists and
                                // has a Value attribute; the node is not created here.
                                if (Node.SelectSingleNode("CALLLINKCOUNT") != null)
                                    Node.SelectSingleNode("CALLLINKCOUNT").Attributes["Value"].Value = caseNumCount.ToString().Trim();
                            }
                            catch (System.Exception ex)
                            {
                                _eventBoard.PostEvent(this, new TraceWriteEventArgs("XMLParser", "AddCallCases - Exception", ex.ToString(), TraceLevel.Error));
                            }
                            finally
                            {
                                if (DALC != null)
                                {
                                    DALC.CloseFile();
                                    DALC = null;
                                }
                                tmpLItem = null;
                            }
                        }
                    }
                }
                Node = null;

                if (xmlDocCallData != null)
                {
                    // InnerXml gives the document text without an XML declaration, which the
                    // worker then parses back.
                    segments = xmlDocCallData.InnerXml;
                    xmlDocCallData = null;
                }
            }
            return segments;
        }


        /// <summary>
        /// Matches each dispatch record of the call to an active responder and returns them keyed
        /// by responder code; an empty call number or empty call data gives an empty dictionary.
        /// Deserialization failures are not caught here.
        /// </summary>
        private ConcurrentDictionary<string, SerMDBResponder> GetRespondersOnCall(string callNumber, string callData)
        {
            ConcurrentDictionary<string, SerMDBResponder> returnObj = new ConcurrentDictionary<string, SerMDBResponder>();
            XMLParser xMLParser = new XMLParser(_eventBoard);
           
            if (!string.IsNullOrEmpty(callNumber))
            {
                if (!string.IsNullOrEmpty(callData))
                {
                    foreach (Poudisp tmpUnit in _serializer.DeSerializeMDBCall(callData).CallDispList)
                    {
                        // The unit is identified by its Unit value, or by its Post when Unit is
                        // blank, or by Officer1 when both are blank; example: blank Unit and Post
                        // "P7" searches for responder code "P7".
                        string unitToFind = tmpUnit.Unit.Trim();
                        if (string.IsNullOrEmpty(unitToFind))
                        {
                            unitToFind = tmpUnit.Post.Trim();
                            if (string.IsNullOrEmpty(unitToFind))
                                unitToFind = tmpUnit.Officer1.Trim();
                        }
                        if (!string.IsNullOrEmpty(unitToFind))
                        {
                            bool foundUnit = false;
                            // Every active responder's XML is parsed for its code until the first
                            // exact, case-sensitive match, so the cost grows with the size of the
                            // active list for every dispatch record.
                            foreach (string unit in _responderManager.ActiveResponderList.Values)
                            {
                                string unitResCode = xMLParser.GetResponderCode(unit);
                                if (!string.IsNullOrEmpty(unitResCode))
                                {
                                    if (unitToFind == unitResCode)
                                    {
                                        foundUnit = true;
                                         
                                        // A code already in the result is not deserialized again;
                                        // in every case the search stops at the first match, so a
                                        // unit dispatched twice appears once.
                                        if (returnObj.Keys.Contains(unitResCode) || returnObj.TryAdd(unitResCode, _serializer.DeSerializeMDBResponder(unit)))
                                            break;
                                        else
                                        {
                                            _eventBoard.PostEvent(this, new TraceWriteEventArgs("TransformManager", "ThreadID -" + Thread.CurrentThread.GetHashCode().ToString() + " : GetRespondersOnCall - Unable to Add Responder", unitResCode, TraceLevel.Info));
                                            break;
                                        }
                                       
                                    }
                                }
                            }
                            if (!foundUnit)
                            {
                                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TransformManager", "ThreadID -" + Thread.CurrentThread.GetHashCode().ToString() + " : GetRespondersOnCall - Unable to Find Responder -", unitToFind, TraceLevel.Error));
                            }

                        }
                        else
                        {
                            _eventBoard.PostEvent(this, new TraceWriteEventArgs("TransformManager", "ThreadID -" + Thread.CurrentThread.GetHashCode().ToString() + " : GetRespondersOnCall - TmpUnit is null", callNumber, TraceLevel.Error));
                        }
                    }
                }
                else
                { 
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("TransformManager", "ThreadID -" + Thread.CurrentThread.GetHashCode().ToString() + " : GetRespondersOnCall - No Call Data to Process", callNumber, TraceLevel.Info));
                }
            }
            if (xMLParser != null)
            {
                xMLParser = null;
            }
            return returnObj;
        }

    }
}
