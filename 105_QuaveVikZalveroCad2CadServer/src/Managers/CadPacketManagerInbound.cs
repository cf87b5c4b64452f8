/*
 * Turns inbound Cad2Cad packets into actions on the local dispatch system through one CadXBus
 * session, which the constructor initializes and starts. Packets arrive as header and field
 * dictionaries or as XML. Each public method reads the keys it knows, maps coded values through
 * the API translation tables (falling back to configured defaults), and hands the values to a
 * private worker. Most workers run their work on a task and wait for it. Query results go out
 * through TransformManager.DoTransformQuery. Unit statuses, call writes and closes, and assignment
 * records change state in the bus or the data files. Chat packets come out as XML through the
 * ChatMessage change notification. Shared dictionaries passed in by the caller record when partner
 * calls and responders were last received, and the active responder list maps unit codes to
 * responder ids.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;
using ZalvaLia;
using QuaveVik.Zalvero.Business.Common;
using QuaveVik.Zalvero.Business.Mps;
using QuaveVik.Zalvero.Cad2Cad.Server.Common.Helpers;
using QuaveVik.Zalvero.Cad2Cad.Server.Models.Cad2Cad;
using QuaveVik.Zalvero.Common;
using DispatchDALC = QuaveVik.Zalvero.Common.DataAccess.DispatchDALC;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Enumerations.Submissions;
using QuaveVik.Zalvero.Mps.ReportObjects.Enumerations;

namespace QuaveVik.Zalvero.Cad2Cad.Server.Managers
{
    /// <summary>
    /// Holds one bus session for inbound work. Every public method is synchronous, so the caller
    /// regains control only after the bus, database and transform calls for that packet have
    /// finished. Public methods log exceptions and return rather than throw. Instances share state
    /// with the rest of the program only through the dictionaries handed to the constructor.
    /// </summary>
    public class CadPacketManagerInbound : INotifyPropertyChanged
    {
        /// <summary>
        /// Named source for all logging here. Error events use id 1 and the informational method
        /// traces use id 3. Where the output ends up depends on the listeners configured for this
        /// source name, not on anything in this class.
        /// </summary>
        private TraceSource _traceLogSource;
        /// <summary>
        /// Receives query results. The query workers pass it the bus's XML reply together with the
        /// request's header values (TransID, QueueName, FromID, ToID and the rest), so the reply
        /// can be matched to the request that produced it.
        /// </summary>
        public TransformManager _transformManager;
        /// <summary>
        /// Bus session for the whole life of this object. Workers open tool sets on it around each
        /// operation: CTSetUpCallTools with CTDisposeCallTools, and RTSetUpResponderTools with
        /// RTDisposeResponderTools. The tool state is per operation while the session itself
        /// persists.
        /// </summary>
        private CadXBus _cadXBus;
        /// <summary>
        /// Extracts dictionaries from packet XML: call data and call details, chat fields,
        /// assignment and history fields, and the packet header read by IsCallClosed.
        /// </summary>
        private XMLHelper _xmlHelper;
        private ConcurrentDictionary<string, string> _activeCallList;
        /// <summary>
        /// Values are responder XML documents keyed by responder id. GetResponderIDFromUnit scans
        /// the values to find which responder holds a unit. The resync path of the unit status
        /// worker reads the responder's stored modification stamp from them. Nothing in this class
        /// writes to it.
        /// </summary>
        private ConcurrentDictionary<string, string> _activeResponderList;
        /// <summary>
        /// Key is "remote" followed by the partner's call id; value is the local time that call was
        /// last received. AddCad2CadCall is the only writer in this class. The existing note in the
        /// call worker says the time holds the partner call back from going out again.
        /// </summary>
        private ConcurrentDictionary<string, DateTime> _inboundFromCad2CadCalls;
        /// <summary>
        /// Key is the local responder id resolved from the unit; value is the local time a status
        /// for it was last applied. AddCad2CadResponder is the only writer here.
        /// </summary>
        private ConcurrentDictionary<string, DateTime> _inboundFromCad2CadResponders;
        private string _cmnDataFolderPath = string.Empty;
        private string _mpsDataDirectory = string.Empty;
        /// <summary>
        /// Upper bound on how many times the unit status worker polls for the local call linked to
        /// a partner call, sleeping 10 ms before each try. The loop counter is an int compared
        /// against this double. So 2.5 gives three tries (0, 1, 2), and zero or a negative value
        /// gives none.
        /// </summary>
        private double _cad2CadCallNumberRetryCount;
        /// <summary>
        /// Name of the API model. Every translation lookup passes it, so the translation tables
        /// used are the ones configured for this partner.
        /// </summary>
        private string _cadClient;
        private QuasaLin _quasaLin;
        /// <summary>
        /// Maps a partner's code to the local code for a named table. In this class an empty result
        /// is always replaced by the matching default from the model's ApiTranslations.
        /// </summary>
        private APITranslation _apiTranslation;
        private Api _modelApi;
        /// <summary>
        /// Records submission rows for call closes and assignment packets whose header carries a
        /// SubmissionID. A row is created Pending, then marked succeeded or Failed from the
        /// outcome.
        /// </summary>
        private SubmissionMPSManager _submissionMPSManager;
        /// <summary>
        /// Action code passed to CTCanHangCall and CTHangCall when a partner closes a call. It
        /// comes from the CallActionDefault translation, with a literal fallback when that is
        /// empty, so it is never empty.
        /// </summary>
        private string _closeActionCode = string.Empty;
        private DataAccessHelper _dataAccessHelper;
        /// <summary>
        /// When false, WriteTraceInformation drops Information events, which silences the
        /// step-by-step traces of the AddCad2Cad methods. Traces written straight through
        /// _traceLogSource are not affected by this flag.
        /// </summary>
        private bool _isDebug;

        /// <summary>
        /// Stores the shared dictionaries and helpers and reads the settings it needs. It then
        /// initializes and starts the bus last, so every field the public methods use is set before
        /// processing begins. Nothing here is caught. A null modelApi or setting throws, and a
        /// non-empty IsDebugInbound that is not a boolean string makes Convert.ToBoolean throw, so
        /// the constructor fails.
        /// </summary>
        public CadPacketManagerInbound(
            string logonId,
            ConcurrentDictionary<string, DateTime> inboundFromCad2CadCalls,
            ConcurrentDictionary<string, DateTime> inboundFromCad2CadResponders,
            ConcurrentDictionary<string, string> activeCallList,
            ConcurrentDictionary<string, string> activeResponderList,
            TransformManager transformManager,
            QuasaLin quasaLin,
            Api modelApi,
            SubmissionMPSManager submissionMPSManager)
        {
            _quasaLin = quasaLin;
            _dataAccessHelper = new DataAccessHelper(_quasaLin);

            _cadClient = modelApi.Name;
            _apiTranslation = new APITranslation(_quasaLin);

            _modelApi = modelApi;

            // An empty setting turns debug tracing off. Otherwise the text must read True or False
            // in any letter case; for example "true" turns Information traces on.
            if (string.IsNullOrEmpty(_modelApi.SystemSettings.IsDebugInbound.Value))
            {
                _isDebug = false;
            }
            else
            {
                _isDebug = Convert.ToBoolean(_modelApi.SystemSettings.IsDebugInbound.Value);
            }

            _submissionMPSManager = submissionMPSManager;

            // SourceLevels.All lets every event type through the source itself. Filtering of
            // Information traces is done instead by WriteTraceInformation and the _isDebug flag.
            _traceLogSource = new TraceSource("TraceLogSource", SourceLevels.All);

            _closeActionCode = _modelApi.ApiTranslations.CallActionDefault.Value;
            // An empty translation falls back to a fixed code, so the close path never hands the
            // bus an empty action code.
            if (string.IsNullOrEmpty(_closeActionCode))
            {
                _closeActionCode = "XW";
            }

            // A missing, empty or non-numeric setting gives 100 tries. With the 10 ms sleep per
            // try, that is at least one second of waiting before a status is applied without a
            // linked call.
            if (!double.TryParse(_modelApi.SystemSettings.Cad2CadCallNumberRetryCount.Value, out _cad2CadCallNumberRetryCount))
            {
                _cad2CadCallNumberRetryCount = 100.0;
            }

            _cmnDataFolderPath = _quasaLin.Disk(15);
            _mpsDataDirectory = _quasaLin.Disk(1);

            _xmlHelper = new XMLHelper();

            // The dictionaries are kept by reference. Entries the caller adds or removes are seen
            // here, and times written here are seen by the caller.
            _activeCallList = activeCallList;

            _activeResponderList = activeResponderList;

            _inboundFromCad2CadCalls = inboundFromCad2CadCalls;

            _inboundFromCad2CadResponders = inboundFromCad2CadResponders;

            _transformManager = transformManager;

            // Initialize and StartProcessing both run before the constructor returns. An exception
            // from either leaves the constructor, and no instance is created.
            _cadXBus = new CadXBus();

            //Initialize the CAD interface
            _cadXBus.Initialize(3000, logonId, "IN", 20);

            //Start processing calls etc
            _cadXBus.StartProcessing();
        }

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged on the calling thread. For ChatMessage that is the thread running
        /// DoSendMessage, so subscribers run before DoSendMessage returns. With no subscribers
        /// nothing is raised.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion

        private string chatMessage;
        /// <summary>
        /// Carries the latest outbound chat XML built from an inbound chat packet. The setter
        /// notifies on every assignment, even when the value is unchanged or empty. So each chat
        /// packet that reaches the assignment produces exactly one notification.
        /// </summary>
        public string ChatMessage
        {
            get { return chatMessage; }
            set
            {
                chatMessage = value;
                OnPropertyChanged("ChatMessage");
            }
        }

        /// <summary>
        /// Stamps a partner call id with the given time. An absent key is added and a present key
        /// has its time replaced. Exceptions are logged rather than thrown, so a failure here does
        /// not stop the worker that called it.
        /// </summary>
        private void AddCad2CadCall(string fromId, DateTime dateTime)
        {
            try
            {
                WriteTraceInformation(TraceEventType.Information, string.Format("{0}:{1}  {2}:{3}  {4}", "ClassName", "CadPacketManagerInbound", "MethodName", "AddCad2CadCall", "fromId = remote" + fromId));
                WriteTraceInformation(TraceEventType.Information, string.Format("{0}:{1}  {2}:{3}  {4}", "ClassName", "CadPacketManagerInbound", "MethodName", "AddCad2CadCall", "dateTime = " + dateTime.ToString()));
                WriteTraceInformation(TraceEventType.Information, string.Format("{0}:{1}  {2}:{3}  {4}", "ClassName", "CadPacketManagerInbound", "MethodName", "AddCad2CadCall", "checking - if (!_inboundFromCad2CadCalls.ContainsKey('remote' + fromId))"));

                // The key carries the "remote" prefix; for example, partner id 123 is stored as
                // remote123. Any reader of this dictionary must build the key the same way.
                if (!_inboundFromCad2CadCalls.ContainsKey("remote" + fromId))
                {
                    WriteTraceInformation(TraceEventType.Information, string.Format("{0}:{1}  {2}:{3}  {4}", "ClassName", "CadPacketManagerInbound", "MethodName", "AddCad2CadCall", "isNewerCallData is true"));
                    WriteTraceInformation(TraceEventType.Information, string.Format("{0}:{1}  {2}:{3}  {4}", "ClassName", "CadPacketManagerInbound", "MethodName", "AddCad2CadCall", "!_inboundFromCad2CadCalls.ContainsKey('remote' + fromId) is true so add it to the list"));

                    // TryAdd returns false if another thread added the same key after the
                    // ContainsKey check. That outcome is only logged as an error, and this call's
                    // time is not written.
                    bool cadCallAdded = _inboundFromCad2CadCalls.TryAdd("remote" + fromId, dateTime);

                    if (!cadCallAdded)
                    {
                        _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "CadPacketManagerInbound", "MethodName", "AddCad2CadCall", "Failure", "Try Add Failed");
                    }
                }
                else if (_inboundFromCad2CadCalls.ContainsKey("remote" + fromId))
                {
                    WriteTraceInformation(TraceEventType.Information, string.Format("{0}:{1}  {2}:{3}  {4}", "ClassName", "CadPacketManagerInbound", "MethodName", "AddCad2CadCall", "_inboundFromCad2CadCalls does contain this KEY so just update the time"));

                    DateTime existingDateTime;

                    _inboundFromCad2CadCalls.TryGetValue("remote" + fromId, out existingDateTime);

                    WriteTraceInformation(TraceEventType.Information, string.Format("{0}:{1}  {2}:{3}  {4}", "ClassName", "CadPacketManagerInbound", "MethodName", "AddCad2CadCall", "existingDateTime = " + existingDateTime.ToString()));

                    // The indexer sets the value whether or not the key is still present, so the
                    // time passed in replaces whatever was stored. The reads before and after only
                    // feed the debug traces.
                    _inboundFromCad2CadCalls["remote" + fromId] = dateTime;

                    DateTime updatedDateTime;

                    _inboundFromCad2CadCalls.TryGetValue("remote" + fromId, out updatedDateTime);

                    WriteTraceInformation(TraceEventType.Information, string.Format("{0}:{1}  {2}:{3}  {4}", "ClassName", "CadPacketManagerInbound", "MethodName", "AddCad2CadCall", "updatedDateTime = " + updatedDateTime.ToString()));
                }
            }
            catch (Exception exception)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "CadPacketManagerInbound", "MethodName", "AddCad2CadCall", "Exception", exception.Message);
            }
        }

        /// <summary>
        /// Same add-or-replace logic as AddCad2CadCall, but keyed by the responder id exactly as
        /// given, with no prefix.
        /// </summary>
        private void AddCad2CadResponder(string responderId, DateTime dateTime)
        {
            try
            {
                WriteTraceInformation(TraceEventType.Information, string.Format("{0}:{1}  {2}:{3}  {4}", "ClassName", "CadPacketManagerInbound", "MethodName", "AddCad2CadResponder", "responderId = " + responderId + " dateTime = " + dateTime.ToString()));
                WriteTraceInformation(TraceEventType.Information, string.Format("{0}:{1}  {2}:{3}  {4}", "ClassName", "CadPacketManagerInbound", "MethodName", "AddCad2CadResponder", "checking - if (!_inboundFromCad2CadResponders.ContainsKey(responderId))"));

                if (!_inboundFromCad2CadResponders.ContainsKey(responderId))
                {
                    WriteTraceInformation(TraceEventType.Information, string.Format("{0}:{1}  {2}:{3}  {4}", "ClassName", "CadPacketManagerInbound", "MethodName", "AddCad2CadResponder", "!_inboundFromCad2CadResponders.ContainsKey(responderId) is true so add it to the list"));

                    bool cadResponderAdded = _inboundFromCad2CadResponders.TryAdd(responderId, dateTime);

                    if (!cadResponderAdded)
                    {
                        _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "CadPacketManagerInbound", "MethodName", "AddCad2CadResponder", "Failure", "Try Add Failed");
                    }
                }
                else if (_inboundFromCad2CadResponders.ContainsKey(responderId))
                {
                    WriteTraceInformation(TraceEventType.Information, string.Format("{0}:{1}  {2}:{3}  {4}", "ClassName", "CadPacketManagerInbound", "MethodName", "AddCad2CadResponder", "_inboundFromCad2CadResponders does contain this KEY so just update the time"));

                    DateTime existingDateTime;

                    _inboundFromCad2CadResponders.TryGetValue(responderId, out existingDateTime);

                    WriteTraceInformation(TraceEventType.Information, string.Format("{0}:{1}  {2}:{3}  {4}", "ClassName", "CadPacketManagerInbound", "MethodName", "AddCad2CadResponder", "existingDateTime = " + existingDateTime.ToString()));

                    // Replaces the responder's last-seen time. The surrounding TryGetValue calls
                    // exist only to log the old and new values when _isDebug is on.
                    _inboundFromCad2CadResponders[responderId] = dateTime;

                    DateTime updatedDateTime;

                    _inboundFromCad2CadResponders.TryGetValue(responderId, out updatedDateTime);

                    WriteTraceInformation(TraceEventType.Information, string.Format("{0}:{1}  {2}:{3}  {4}", "ClassName", "CadPacketManagerInbound", "MethodName", "AddCad2CadResponder", "updatedDateTime = " + updatedDateTime.ToString()));
                }
            }
            catch (Exception exception)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "CadPacketManagerInbound", "MethodName", "AddCad2CadResponder", "Exception", exception.Message);
            }
        }

        /// <summary>
        /// Reads vehicle search fields and the routing header, translates the coded fields, and
        /// runs the search through QueryVehicleWorker. Keys not listed are ignored, and a field
        /// absent from the packet stays empty. A translated field that is present but unmapped
        /// takes the configured default; for example, an unknown make becomes VehicleMakeDefault
        /// rather than the partner's text.
        /// </summary>
        public void QueryVehicle(Dictionary<string, string> fields, Dictionary<string, string> header)
        {
            try
            {
                string regNumber = string.Empty;
                string regState = string.Empty;
                string regCategory = string.Empty;
                string make = string.Empty;
                string model = string.Empty;
                string year = string.Empty;
                string VIN = string.Empty;
                string color = string.Empty;
                string secondaryColor = string.Empty;
                string regExpirationDate = string.Empty;
                string regEffectiveDate = string.Empty;
                string regCounty = string.Empty;
                string regTownCode = string.Empty;
                string itemCategory = string.Empty;
                string transID = string.Empty;
                string queryType = string.Empty;
                string queueName = string.Empty;
                string fromServer = string.Empty;
                string fromID = string.Empty;
                string toID = string.Empty;
                string operatorID = string.Empty;
                string wSID = string.Empty;
                string agency = string.Empty;
                string jurisdiction = string.Empty;
                string zone = string.Empty;
                string maxReplies = string.Empty;
                string timeStamp = string.Empty;
                short listLimit = 0;

                foreach (KeyValuePair<string, string> field in fields)
                {
                    string apiTranslationValue = string.Empty;

                    // Keys are trimmed and then matched case-sensitively, so " ItemMakeName "
                    // matches but "itemmakename" is ignored.
                    switch (field.Key.ToString().Trim())
                    {
                        case "RegistrationIdentification":
                            regNumber = field.Value.Trim();
                            break;
                        case "ItemCategoryText":
                            // Translation runs on the trimmed value. An empty translation result
                            // yields the configured style default instead.
                            apiTranslationValue = _apiTranslation.GetAPITranslationValue(_cadClient, ApiTableItentifier.VehicleStyles, field.Value.Trim());
                            itemCategory = string.IsNullOrEmpty(apiTranslationValue) ? _modelApi.ApiTranslations.VehicleStyleDefault.Value : apiTranslationValue;
                            break;
                        case "ItemMakeName":
                            apiTranslationValue = _apiTranslation.GetAPITranslationValue(_cadClient, ApiTableItentifier.VehicleMakes, field.Value.Trim());
                            make = string.IsNullOrEmpty(apiTranslationValue) ? _modelApi.ApiTranslations.VehicleMakeDefault.Value : apiTranslationValue;
                            break;
                        case "ItemModelName":
                            model = field.Value.Trim();
                            break;
                        case "ItemModelYearDate":
                            year = field.Value.Trim();
                            break;
                        case "VehicleIdentification":
                            VIN = field.Value.Trim();
                            break;
                        case "ConveyanceColorPrimaryText":
                            apiTranslationValue = _apiTranslation.GetAPITranslationValue(_cadClient, ApiTableItentifier.Colors, field.Value.Trim());
                            color = string.IsNullOrEmpty(apiTranslationValue) ? _modelApi.ApiTranslations.ColorDefault.Value : apiTranslationValue;
                            break;
                        case "ConveyanceColorSecondaryText":
                            apiTranslationValue = _apiTranslation.GetAPITranslationValue(_cadClient, ApiTableItentifier.Colors, field.Value.Trim());
                            secondaryColor = string.IsNullOrEmpty(apiTranslationValue) ? _modelApi.ApiTranslations.ColorDefault.Value : apiTranslationValue;
                            break;
                        case "RegistrationEffectiveDate":
                            regEffectiveDate = field.Value.Trim();
                            break;
                        case "RegistrationExpirationDate":
                            regExpirationDate = field.Value.Trim();
                            break;
                        // The registration state is translated through the States table, the same
                        // table the premise search uses for its postal state code.
                        case "RegistrationJurisdictionNCICLISCode":
                            apiTranslationValue = _apiTranslation.GetAPITranslationValue(_cadClient, ApiTableItentifier.States, field.Value.Trim());
                            regState = string.IsNullOrEmpty(apiTranslationValue) ? _modelApi.ApiTranslations.StateDefault.Value : apiTranslationValue;
                            break;
                        case "LocationCountyName":
                            regCounty = field.Value.Trim();
                            break;
                        case "ConveyanceRegistationTownCode":
                            regTownCode = field.Value.Trim();
                            break;
                        case "ConveyanceRegistrationPlateCategoryText":
                            apiTranslationValue = _apiTranslation.GetAPITranslationValue(_cadClient, ApiTableItentifier.PlateTypes, field.Value.Trim());
                            regCategory = string.IsNullOrEmpty(apiTranslationValue) ? _modelApi.ApiTranslations.PlateTypeDefault.Value : apiTranslationValue;
                            break;

                    }
                }

                // Header values are copied as sent, except OperatorID, Jurisdiction and Zone,
                // which go through the LawPersonnel, Jurisdictions and DispatchZones tables with
                // their defaults. The other three query methods read the header the same way.
                foreach (KeyValuePair<string, string> header1 in header)
                {
                    string apiTranslationValue = string.Empty;

                    switch (header1.Key.ToString().Trim())
                    {
                        case "TransID":
                            transID = header1.Value.Trim();
                            break;
                        case "QueryType":
                            queryType = header1.Value.Trim();
                            break;
                        case "QueueName":
                            queueName = header1.Value.Trim();
                            break;
                        case "FromServer":
                            fromServer = header1.Value.Trim();
                            break;
                        case "FromID":
                            fromID = header1.Value.Trim();
                            break;
                        case "ToID":
                            toID = header1.Value.Trim();
                            break;
                        case "OperatorID":
                            apiTranslationValue = _apiTranslation.GetAPITranslationValue(_cadClient, ApiTableItentifier.LawPersonnel, header1.Value.Trim());
                            operatorID = string.IsNullOrEmpty(apiTranslationValue) ? _modelApi.ApiTranslations.LawPersonnelDefault.Value : apiTranslationValue;
                            break;
                        case "WSID":
                            wSID = header1.Value.Trim();
                            break;
                        case "Agency":
                            agency = header1.Value.Trim();
                            break;
                        case "Jurisdiction":
                            apiTranslationValue = _apiTranslation.GetAPITranslationValue(_cadClient, ApiTableItentifier.Jurisdictions, header1.Value.Trim());
                            jurisdiction = string.IsNullOrEmpty(apiTranslationValue) ? _modelApi.ApiTranslations.JurisdictionDefault.Value : apiTranslationValue;
                            break;
                        case "Zone":
                            apiTranslationValue = _apiTranslation.GetAPITranslationValue(_cadClient, ApiTableItentifier.DispatchZones, header1.Value.Trim()) ;
                            zone = string.IsNullOrEmpty(apiTranslationValue) ? _modelApi.ApiTranslations.DispatchZoneDefault.Value : apiTranslationValue;
                            break;
                        case "MaxReplies":
                            maxReplies = header1.Value.Trim();
                            break;
                        case "TimeStamp":
                            timeStamp = header1.Value.Trim();
                            break;
                    }
                }

                // MaxReplies becomes the list limit only when it parses to a positive 16-bit
                // number: "25" gives 25, while "0" or "-3" leave 0. Non-numeric text, or a value
                // beyond 32767, makes Convert.ToInt16 throw. The catch below then logs it and no
                // search is run.
                if (!string.IsNullOrEmpty(maxReplies))
                {
                    if (Convert.ToInt16(maxReplies) > 0)
                    {
                        listLimit = Convert.ToInt16(maxReplies);
                    }
                }

                // Both the parsed limit and the raw MaxReplies text are passed on. The limit goes
                // to the bus and the text to the transform with the other header values.
                QueryVehicleWorker(regNumber, regState, regCategory, make, model, year, VIN, color, secondaryColor, regEffectiveDate, regExpirationDate, regCounty, regTownCode, itemCategory, listLimit,
                    transID, queryType, queueName, fromServer,
                    fromID, toID, operatorID, wSID,
                    agency, jurisdiction, zone, maxReplies, timeStamp);
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "CadPacketManagerInbound", "MethodName", "QueryVehicle", "Exception", ex.Message);
            }
        }

        /// <summary>
        /// Runs the bus search and the transform on a pool task and waits for it, so the calling
        /// thread is held for the whole search. Exceptions inside the task arrive as
        /// AggregateException and are logged one line per inner exception; nothing is rethrown.
        /// </summary>
        private void QueryVehicleWorker(string regNumber, string regState, string regCategory, string make, string model, string year, string VIN, string color, string secondaryColor,
            string regEffectiveDate, string regExpirationDate, string regCounty, string regTownCode, string itemCategory, short listLimit,
            string transID, string queryType, string queueName, string fromServer,
            string fromID, string toID, string operatorID, string wSID,
            string agency, string jurisdiction, string zone, string maxReplies, string timeStamp)
        {
            _traceLogSource.TraceEvent(TraceEventType.Information, 3, "{0}:{1}  {2}:{3}  {4}", "ClassName", "CadPacketManagerInbound", "MethodName", "QueryVehicleWorker", "Entering method");

            try
            {
                Task dataTask = Task.Factory.StartNew(() =>
                    {
                        // Every criterion is upper-cased before reaching the bus. The values are
                        // non-null here because QueryVehicle starts each one at string.Empty and
                        // only ever assigns trimmed text.
                        string xmlQuery = _cadXBus.QueryVehicle(regNumber.ToUpper(), regState.ToUpper(), regCategory.ToUpper(), make.ToUpper(), model.ToUpper(), year.ToUpper(), VIN.ToUpper(), color.ToUpper(), secondaryColor.ToUpper(), regEffectiveDate.ToUpper(), regExpirationDate.ToUpper(), regCounty.ToUpper(), regTownCode.ToUpper(), itemCategory.ToUpper(), listLimit);

                        // The bus reply is passed unchanged along with the request's header
                        // values. The last argument is always empty from this class.
                        _transformManager.DoTransformQuery(xmlQuery, transID, queryType, queueName, fromServer, fromID, toID, operatorID, wSID, agency, jurisdiction, zone, maxReplies, timeStamp, "");
                    }
                );

                try
                {
                    // Wait rethrows any exception from the task wrapped in AggregateException,
                    // which is why that type is caught right here.
                    dataTask.Wait();
                }
                catch (AggregateException aggregateException)
                {
                    // Flatten unwraps nested aggregates, so each underlying exception gets its own
                    // error line.
                    foreach (var exception in aggregateException.Flatten().InnerExceptions)
                    {
                        _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "CadPacketManagerInbound", "MethodName", "QueryVehicleWorker", "AggregateException", exception.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "CadPacketManagerInbound", "MethodName", "QueryVehicleWorker", "Exception", ex.Message);
            }

            _traceLogSource.TraceEvent(TraceEventType.Information, 3, "{0}:{1}  {2}:{3}  {4}", "ClassName", "CadPacketManagerInbound", "MethodName", "QueryVehicleWorker", "Exiting method");
        }

        /// <summary>
        /// Address search with the same shape as QueryVehicle. Location fields are copied as sent
        /// except the state, which is translated with StateDefault as its fallback.
        /// QueryPremiseWorker then runs the search.
        /// </summary>
        public void QueryPremise(Dictionary<string, string> fields, Dictionary<string, string> header)
        {
            try
            {
                string streetNumber = string.Empty;
                string streetPreDir = string.Empty;
                string streetName = string.Empty;
                string streetPostDir = string.Empty;
                string streetCategory = string.Empty;
                string city = string.Empty;
                string state = string.Empty;
                string zipCode = string.Empty;
                string aptNumber = string.Empty;
                string transID = string.Empty;
                string queryType = string.Empty;
                string queueName = string.Empty;
                string fromServer = string.Empty;
                string fromID = string.Empty;
                string toID = string.Empty;
                string operatorID = string.Empty;
                string wSID = string.Empty;
                string agency = string.Empty;
                string jurisdiction = string.Empty;
                string zone = string.Empty;
                string maxReplies = string.Empty;
                string timeStamp = string.Empty;
                string addressRadius = string.Empty;
                short listLimit = 0;

                foreach (KeyValuePair<string, string> queryData in fields)
                {
                    string apiTranslationValue = string.Empty;

                    switch (queryData.Key.ToString().Trim())
                    {
                        // The radius stays text. Nothing here checks that it is numeric; the bus
                        // receives it upper-cased.
                        case "AddressRadiusText":
                            addressRadius = queryData.Value.Trim();
                            break;
                        case "StreetNumberText":
                            streetNumber = queryData.Value.Trim();
                            break;
                        case "StreetPredirectionalText":
                            streetPreDir = queryData.Value.Trim();
                            break;
                        case "StreetName":
                            streetName = queryData.Value.Trim();
                            break;
                        case "StreetPostdirectionalText":
                            streetPostDir = queryData.Value.Trim();
                            break;
                        case "StreetCategoryText":
                            streetCategory = queryData.Value.Trim();
                            break;
                        case "LocationCityName":
                            city = queryData.Value.Trim();
                            break;
                        case "LocationStateUSPostalServiceCode":
                            apiTranslationValue = _apiTranslation.GetAPITranslationValue(_cadClient, ApiTableItentifier.States, queryData.Value.Trim());
                            state = string.IsNullOrEmpty(apiTranslationValue) ? _modelApi.ApiTranslations.StateDefault.Value : apiTranslationValue;
                            break;
                        case "LocationPostalCode":
                            zipCode = queryData.Value.Trim();
                            break;
                        case "AddressSecondaryUnitText":
                            aptNumber = queryData.Value.Trim();
                            break;
                    }
                }

                foreach (KeyValuePair<string, string> header1 in header)
                {
                    string apiTranslationValue = string.Empty;

                    switch (header1.Key.ToString().Trim())
                    {
                        case "TransID":
                            transID = header1.Value.Trim();
                            break;
                        case "QueryType":
                            queryType = header1.Value.Trim();
                            break;
                        case "QueueName":
                            queueName = header1.Value.Trim();
                            break;
                        case "FromServer":
                            fromServer = header1.Value.Trim();
                            break;
                        case "FromID":
                            fromID = header1.Value.Trim();
                            break;
                        case "ToID":
                            toID = header1.Value.Trim();
                            break;
                        case "OperatorID":
                            apiTranslationValue = _apiTranslation.GetAPITranslationValue(_cadClient, ApiTableItentifier.LawPersonnel, header1.Value.Trim());
                            operatorID = string.IsNullOrEmpty(apiTranslationValue) ? _modelApi.ApiTranslations.LawPersonnelDefault.Value : apiTranslationValue;
                            break;
                        case "WSID":
                            wSID = header1.Value.Trim();
                            break;
                        case "Agency":
                            agency = header1.Value.Trim();
                            break;
                        case "Jurisdiction":
                            apiTranslationValue = _apiTranslation.GetAPITranslationValue(_cadClient, ApiTableItentifier.Jurisdictions, header1.Value.Trim());
                            jurisdiction = string.IsNullOrEmpty(apiTranslationValue) ? _modelApi.ApiTranslations.JurisdictionDefault.Value : apiTranslationValue;
                            break;
                        case "Zone":
                            apiTranslationValue = _apiTranslation.GetAPITranslationValue(_cadClient, ApiTableItentifier.DispatchZones, header1.Value.Trim());
                            zone = string.IsNullOrEmpty(apiTranslationValue) ? _modelApi.ApiTranslations.DispatchZoneDefault.Value : apiTranslationValue;
                            break;
                        case "MaxReplies":
                            maxReplies = header1.Value.Trim();
                            break;
                        case "TimeStamp":
                            timeStamp = header1.Value.Trim();
                            break;
                    }
                }

                // Same MaxReplies rule as the vehicle search: only a positive Int16 sets
                // listLimit, and unparsable text ends the method before the search.
                if (!string.IsNullOrEmpty(maxReplies))
                {
                    if (Convert.ToInt16(maxReplies) > 0)
                    {
                        listLimit = Convert.ToInt16(maxReplies);
                    }
                }

                // The street name comes before the street number here, matching the worker's
                // parameters and the bus's QueryPremise.
                QueryPremiseWorker(streetName, streetNumber, streetPreDir, streetPostDir, streetCategory, city, state,
                    zipCode, aptNumber, addressRadius, listLimit, transID, queryType,
                    queueName, fromServer, fromID, toID, operatorID, wSID,
                    agency, jurisdiction, zone, maxReplies, timeStamp);
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "CadPacketManagerInbound", "MethodName", "QueryPremise", "Exception", ex.Message);
            }
        }

        /// <summary>
        /// Same task-and-wait pattern as QueryVehicleWorker. Exceptions are logged per inner
        /// exception and not rethrown.
        /// </summary>
        private void QueryPremiseWorker(string streetName, string streetNumber, string streetPreDir, string streetPostDir, string streetCategory, string city, string state,
            string zipCode, string aptNumber, string addressRadius, short listLimit, string transID, string queryType,
            string queueName, string fromServer, string fromID, string toID, string operatorID, string wSID,
            string agency, string jurisdiction, string zone, string maxReplies, string timeStamp)
        {
            _traceLogSource.TraceEvent(TraceEventType.Information, 3, "{0}:{1}  {2}:{3}  {4}", "ClassName", "CadPacketManagerInbound", "MethodName", "QueryPremiseWorker", "Entering method");

            try
            {
                Task dataTask = Task.Factory.StartNew(() =>
                    {
                        // All criteria are upper-cased. The radius and the list limit are the last
                        // two arguments to the bus.
                        string xmlQuery = _cadXBus.QueryPremise(streetName.ToUpper(), streetNumber.ToUpper(), streetPreDir.ToUpper(), streetPostDir.ToUpper(), streetCategory.ToUpper(), city.ToUpper(), state.ToUpper(), zipCode.ToUpper(), aptNumber.ToUpper(), addressRadius.ToUpper(), listLimit);

                        _transformManager.DoTransformQuery(xmlQuery, transID, queryType, queueName, fromServer, fromID, toID, operatorID, wSID, agency, jurisdiction, zone, maxReplies, timeStamp, "");
                    }
                );

                try
                {
                    dataTask.Wait();
                }
                catch (AggregateException aggregateException)
                {
                    foreach (var exception in aggregateException.Flatten().InnerExceptions)
                    {
                        _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "CadPacketManagerInbound", "MethodName", "QueryPremiseWorker", "AggregateException", exception.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "CadPacketManagerInbound", "MethodName", "QueryPremiseWorker", "Exception", ex.Message);
            }

            _traceLogSource.TraceEvent(TraceEventType.Information, 3, "{0}:{1}  {2}:{3}  {4}", "ClassName", "CadPacketManagerInbound", "MethodName", "QueryPremiseWorker", "Exiting method");
        }

        /// <summary>
        /// Person search. Name, age, sex and birth date are copied without translation; only the
        /// header's OperatorID, Jurisdiction and Zone are translated. QueryPersonWorker runs the
        /// search.
        /// </summary>
        public void QueryPerson(Dictionary<string, string> fields, Dictionary<string, string> header)
        {
            try
            {
                string personFirstName = string.Empty;
                string personMiddleName = string.Empty;
                string personLastName = string.Empty;
                string personAge = string.Empty;
                string personBirthDate = string.Empty;
                string personSex = string.Empty;
                string transID = string.Empty;
                string queryType = string.Empty;
                string queueName = string.Empty;
                string fromServer = string.Empty;
                string fromID = string.Empty;
                string toID = string.Empty;
                string operatorID = string.Empty;
                string wSID = string.Empty;
                string agency = string.Empty;
                string jurisdiction = string.Empty;
                string zone = string.Empty;
                string maxReplies = string.Empty;
                string timeStamp = string.Empty;
                short listLimit = 0;

                foreach (KeyValuePair<string, string> queryData in fields)
                {
                    switch (queryData.Key.ToString().Trim())
                    {
                        case "PersonAgeMeasure":
                            personAge = queryData.Value.Trim();
                            break;
                        case "PersonBirthDate":
                            // Hyphens are removed from the birth date, so a value written
                            // yyyy-MM-dd reaches the bus as yyyyMMdd.
                            personBirthDate = StripBirthDate(queryData.Value.Trim());
                            break;
                        case "PersonGivenName":
                            personFirstName = queryData.Value.Trim();
                            break;
                        case "PersonMiddleName":
                            personMiddleName = queryData.Value.Trim();
                            break;
                        case "PersonSurName":
                            personLastName = queryData.Value.Trim();
                            break;
                        case "PersonSexCode":
                            personSex = queryData.Value.Trim();
                            break;

                    }
                }

                foreach (KeyValuePair<string, string> header1 in header)
                {
                    string apiTranslationValue = string.Empty;

                    switch (header1.Key.ToString().Trim())
                    {
                        case "TransID":
                            transID = header1.Value.Trim();
                            break;
                        case "QueryType":
                            queryType = header1.Value.Trim();
                            break;
                        case "QueueName":
                            queueName = header1.Value.Trim();
                            break;
                        case "FromServer":
                            fromServer = header1.Value.Trim();
                            break;
                        case "FromID":
                            fromID = header1.Value.Trim();
                            break;
                        case "ToID":
                            toID = header1.Value.Trim();
                            break;
                        case "OperatorID":
                            apiTranslationValue = _apiTranslation.GetAPITranslationValue(_cadClient, ApiTableItentifier.LawPersonnel, header1.Value.Trim());
                            operatorID = string.IsNullOrEmpty(apiTranslationValue) ? _modelApi.ApiTranslations.LawPersonnelDefault.Value : apiTranslationValue;
                            break;
                        case "WSID":
                            wSID = header1.Value.Trim();
                            break;
                        case "Agency":
                            agency = header1.Value.Trim();
                            break;
                        case "Jurisdiction":
                            apiTranslationValue = _apiTranslation.GetAPITranslationValue(_cadClient, ApiTableItentifier.Jurisdictions, header1.Value.Trim());
                            jurisdiction = string.IsNullOrEmpty(apiTranslationValue) ? _modelApi.ApiTranslations.JurisdictionDefault.Value : apiTranslationValue;
                            break;
                        case "Zone":
                            apiTranslationValue = _apiTranslation.GetAPITranslationValue(_cadClient, ApiTableItentifier.DispatchZones, header1.Value.Trim());
                            zone = string.IsNullOrEmpty(apiTranslationValue) ? _modelApi.ApiTranslations.DispatchZoneDefault.Value : apiTranslationValue;
                            break;
                        case "MaxReplies":
                            maxReplies = header1.Value.Trim();
                            break;
                        case "TimeStamp":
                            timeStamp = header1.Value.Trim();
                            break;
                    }
                }

                // Same MaxReplies rule as the other searches: a positive Int16 sets listLimit, and
                // bad text stops the search.
                if (!string.IsNullOrEmpty(maxReplies))
                {
                    if (Convert.ToInt16(maxReplies) > 0)
                    {
                        listLimit = Convert.ToInt16(maxReplies);
                    }
                }

                QueryPersonWorker(personFirstName, personMiddleName, personLastName, personAge, personBirthDate, personSex, listLimit, transID, queryType,
                                queueName, fromServer, fromID, toID, operatorID, wSID, agency, jurisdiction, zone, maxReplies, timeStamp);
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "CadPacketManagerInbound", "MethodName", "QueryPerson", "Exception", ex.Message);
            }
        }

        /// <summary>
        /// Same task-and-wait pattern as the other query workers, here with the person criteria.
        /// </summary>
        private void QueryPersonWorker(string personFirstName, string personMiddleName, string personLastName, string personAge, string personBirthDate, string personSex, short listLimit, string transID, string queryType,
            string queueName, string fromServer, string fromID, string toID, string operatorID, string wSID, string agency, string jurisdiction, string zone, string maxReplies, string timeStamp)
        {
            _traceLogSource.TraceEvent(TraceEventType.Information, 3, "{0}:{1}  {2}:{3}  {4}", "ClassName", "CadPacketManagerInbound", "MethodName", "QueryPersonWorker", "Entering method");

            try
            {
                Task dataTask = Task.Factory.StartNew(() =>
                    {
                        // Criteria are upper-cased, including the sex code and the hyphen-free
                        // birth date.
                        string xmlQuery = _cadXBus.QueryPerson(personFirstName.ToUpper(), personMiddleName.ToUpper(), personLastName.ToUpper(), personAge.ToUpper(), personBirthDate.ToUpper(), personSex.ToUpper(), listLimit);

                        _transformManager.DoTransformQuery(xmlQuery, transID, queryType, queueName, fromServer, fromID, toID, operatorID, wSID, agency, jurisdiction, zone, maxReplies, timeStamp, "");
                    }
                );

                try
                {
                    dataTask.Wait();
                }
                catch (AggregateException aggregateException)
                {
                    foreach (var exception in aggregateException.Flatten().InnerExceptions)
                    {
                        _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "CadPacketManagerInbound", "MethodName", "QueryPersonWorker", "AggregateException", exception.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "CadPacketManagerInbound", "MethodName", "QueryPersonWorker", "Exception", ex.Message);
            }

            _traceLogSource.TraceEvent(TraceEventType.Information, 3, "{0}:{1}  {2}:{3}  {4}", "ClassName", "CadPacketManagerInbound", "MethodName", "QueryPersonWorker", "Exiting method");
        }

        /// <summary>
        /// Asks the bus for one call by its identification, reason and date-time. The worker sends
        /// back the reply, extended with the location of the requesting jurisdiction, through the
        /// transform. The identification is also stamped in the inbound call dictionary.
        /// </summary>
        public void QueryCallForService(Dictionary<string, string> fields, Dictionary<string, string> header)
        {
            try
            {
                string identificationID = string.Empty;
                string activityReasonText = string.Empty;
                // This local is named DateTime, which hides the System.DateTime type here and in
                // the worker whose parameter has the same name. Code in those methods must write
                // System.DateTime to reach the type.
                string DateTime = string.Empty;
                string transID = string.Empty;
                string queryType = string.Empty;
                string queueName = string.Empty;
                string fromServer = string.Empty;
                string fromID = string.Empty;
                string toID = string.Empty;
                string operatorID = string.Empty;
                string wSID = string.Empty;
                string agency = string.Empty;
                string jurisdiction = string.Empty;
                string zone = string.Empty;
                string maxReplies = string.Empty;
                string timeStamp = string.Empty;

                foreach (KeyValuePair<string, string> field in fields)
                {
                    string apiTranslationValue = string.Empty;

                    switch (field.Key.ToString().Trim())
                    {
                        // IdentificationID is used untranslated. It serves both as the bus lookup
                        // key and as the id stamped in the inbound call dictionary.
                        case "IdentificationID":
                            identificationID = field.Value.Trim();
                            break;
                        case "ActivityDescriptionText":
                            apiTranslationValue = _apiTranslation.GetAPITranslationValue(_cadClient, ApiTableItentifier.CallReasons, field.Value.Trim());

                            if (string.IsNullOrEmpty(apiTranslationValue))
                            {
                                apiTranslationValue = _modelApi.ApiTranslations.CallReasonDefault.Value;
                            }

                            break;
                        case "ActivityReasonText":
                            activityReasonText = field.Value.Trim();
                            break;
                        // The date-time text is passed upper-cased to the bus as it came; no
                        // format is checked here.
                        case "DateTime":
                            DateTime = field.Value.Trim();
                            break;
                    }
                }

                foreach (KeyValuePair<string, string> header1 in header)
                {
                    string apiTranslationValue = string.Empty;

                    switch (header1.Key.ToString().Trim())
                    {
                        case "TransID":
                            transID = header1.Value.Trim();
                            break;
                        case "QueryType":
                            queryType = header1.Value.Trim();
                            break;
                        case "QueueName":
                            queueName = header1.Value.Trim();
                            break;
                        case "FromServer":
                            fromServer = header1.Value.Trim();
                            break;
                        case "FromID":
                            fromID = header1.Value.Trim();
                            break;
                        case "ToID":
                            toID = header1.Value.Trim();
                            break;
                        case "OperatorID":
                            apiTranslationValue = _apiTranslation.GetAPITranslationValue(_cadClient, ApiTableItentifier.LawPersonnel, header1.Value.Trim());
                            operatorID = string.IsNullOrEmpty(apiTranslationValue) ? _modelApi.ApiTranslations.LawPersonnelDefault.Value : apiTranslationValue;
                            break;
                        case "WSID":
                            wSID = header1.Value.Trim();
                            break;
                        case "Agency":
                            agency = header1.Value.Trim();
                            break;
                        case "Jurisdiction":
                            apiTranslationValue = _apiTranslation.GetAPITranslationValue(_cadClient, ApiTableItentifier.Jurisdictions, header1.Value.Trim());
                            jurisdiction = string.IsNullOrEmpty(apiTranslationValue) ? _modelApi.ApiTranslations.JurisdictionDefault.Value : apiTranslationValue;
                            break;
                        case "Zone":
                            apiTranslationValue = _apiTranslation.GetAPITranslationValue(_cadClient, ApiTableItentifier.DispatchZones, header1.Value.Trim());
                            zone = string.IsNullOrEmpty(apiTranslationValue) ? _modelApi.ApiTranslations.DispatchZoneDefault.Value : apiTranslationValue;
                            break;
                        case "MaxReplies":
                            maxReplies = header1.Value.Trim();
                            break;
                        case "TimeStamp":
                            timeStamp = header1.Value.Trim();
                            break;
                    }
                }

                // Only the identification, reason and date-time reach the bus. The header values
                // are used for the transform and for the location lookup.
                QueryCallForServiceWorker(identificationID, activityReasonText, DateTime,
                    transID, queryType, queueName, fromServer,
                    fromID, toID, operatorID, wSID,
                    agency, jurisdiction, zone, maxReplies, timeStamp);
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "CadPacketManagerInbound", "MethodName", "QueryCallForService", "Exception", ex.Message);
            }
        }

        /// <summary>
        /// Stamps the call id, then queries the bus between call tool setup and disposal. When a
        /// reply comes back, it appends the location of the requesting jurisdiction before the
        /// transform. The DBHelper is created outside the task and disposed in finally after Wait,
        /// so the task has always finished with it by then.
        /// </summary>
        private void QueryCallForServiceWorker(string identificationID, string activityReasonText, string DateTime,
            string transID, string queryType, string queueName, string fromServer,
            string fromID, string toID, string operatorID, string wSID,
            string agency, string jurisdiction, string zone, string maxReplies, string timeStamp)
        {
            _traceLogSource.TraceEvent(TraceEventType.Information, 3, "{0}:{1}  {2}:{3}  {4}", "ClassName", "CadPacketManagerInbound", "MethodName", "QueryCallForServiceWorker", "Entering method");

            // One DBHelper per packet, used inside the task for the city, state, zip and county
            // lookup.
            DBHelper dbHelper = new DBHelper(_quasaLin);

            try
            {
                Task dataTask1 = Task.Factory.StartNew(() =>
                    {
                        // Stamped before the query runs, so the id counts as received even if the
                        // bus finds nothing. System.DateTime is spelled out because the DateTime
                        // parameter hides the type.
                        AddCad2CadCall(identificationID, System.DateTime.Now);

                        // The bus's QueryCallForService is used only between this setup and the
                        // CTDisposeCallTools at the end of the task.
                        _cadXBus.CTSetUpCallTools();

                        string xmlQuery = _cadXBus.QueryCallForService(identificationID.ToUpper(), activityReasonText.ToUpper(), DateTime.ToUpper());

                        // An empty reply means nothing is sent back to the partner; the call tools
                        // are still disposed below.
                        if (!string.IsNullOrEmpty(xmlQuery))
                        {
                            string returnCounty = string.Empty;
                            string city = string.Empty;
                            string state = string.Empty;
                            string zip = string.Empty;
                            string county = string.Empty;

                            // The reply is parsed so it can be extended. The Title attribute on
                            // the root marks it as a call-for-service query result for the
                            // transform.
                            XDocument replyXml = XDocument.Parse(xmlQuery);
                            replyXml.Root.Add(new XAttribute("Title", "CallForServiceQuery"));

                            returnCounty = replyXml.Root.Element("DispatchRec").Element("JURISDICTION").Attribute("Value").Value;

                            // The location comes from the translated header Jurisdiction, not from
                            // the call found. Keys other than City, State, Zip and County are
                            // ignored, and any of the four that is absent leaves an empty Value.
                            foreach (KeyValuePair<string, string> cityStateZipCountyField in dbHelper.GetCityStateZipCounty(jurisdiction))
                            {
                                switch (cityStateZipCountyField.Key.ToString().Trim())
                                {
                                    case "City":
                                        city = cityStateZipCountyField.Value.Trim();
                                        break;
                                    case "State":
                                        state = cityStateZipCountyField.Value.Trim();
                                        break;
                                    case "Zip":
                                        zip = cityStateZipCountyField.Value.Trim();
                                        break;
                                    case "County":
                                        county = cityStateZipCountyField.Value.Trim();
                                        break;
                                }
                            }

                            // Each part is added as its own root child carrying a Value attribute,
                            // the same form the reply already uses, for example
                            // DispatchRec/JURISDICTION.
                            replyXml.Root.Add(new XElement("CITY", new XAttribute("Value", city)));
                            replyXml.Root.Add(new XElement("STATE", new XAttribute("Value", state)));
                            replyXml.Root.Add(new XElement("ZIP", new XAttribute("Value", zip)));
                            replyXml.Root.Add(new XElement("COUNTY", new XAttribute("Value", county)));

                            // The extended document is sent as text. ToString() here indents it,
                            // unlike the chat builders, which disable formatting.
                            _transformManager.DoTransformQuery(replyXml.ToString(), transID, queryType, queueName, fromServer, fromID, toID, operatorID, wSID, agency, jurisdiction, zone, maxReplies, timeStamp, "");
                        }

                        // Disposal pairs with the setup at the start of the task and runs whether
                        // or not a reply came back.
                        _cadXBus.CTDisposeCallTools();
                    }
                );

                try
                {
                    // Waiting here keeps the DBHelper alive until the task ends, whether it
                    // completed or faulted.
                    dataTask1.Wait();
                }

                catch (AggregateException aggregateException)
                {
                    foreach (var exception in aggregateException.Flatten().InnerExceptions)
                    {
                        _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "CadPacketManagerInbound", "MethodName", "QueryCallForServiceWorker", "AggregateException", exception.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "CadPacketManagerInbound", "MethodName", "QueryCallForServiceWorker", "Exception", ex.Message);
            }
            finally
            {
                // Disposal happens whatever the outcome. Setting the local to null has no effect
                // outside this method.
                if (dbHelper != null)
                {
                    dbHelper.Dispose();
                    dbHelper = null;
                }

                _traceLogSource.TraceEvent(TraceEventType.Information, 3, "{0}:{1}  {2}:{3}  {4}", "ClassName", "CadPacketManagerInbound", "MethodName", "QueryCallForServiceWorker", "Exiting method");
            }
        }

        /// <summary>
        /// Reads a partner's unit status, translates the unit, duty code, operator, jurisdiction
        /// and zone, logs the full set, and applies it through DoUnitStatusUpdateWorker.
        /// isResponderReSync selects the worker's resync path. On that path, a responder already in
        /// the active list takes the status only if it is newer than the responder's stored
        /// modification time.
        /// </summary>
        public void DoUnitStatusUpdate(Dictionary<string, string> fields, Dictionary<string, string> header, bool isResponderReSync = false)
        {
            try
            {
                string surname = string.Empty;
                string given1 = string.Empty;
                string given2 = string.Empty;
                string identificationID = string.Empty;
                string statusText = string.Empty;
                string dateTime = string.Empty;
                string outOfVehicle = string.Empty;
                string stateHit = string.Empty;
                string responderInDanger = string.Empty;
                string transID = string.Empty;
                string queryType = string.Empty;
                string queueName = string.Empty;
                string fromServer = string.Empty;
                string fromID = string.Empty;
                string toID = string.Empty;
                string operatorID = string.Empty;
                string wSID = string.Empty;
                string agency = string.Empty;
                string jurisdiction = string.Empty;
                string zone = string.Empty;
                string maxReplies = string.Empty;
                string timeStamp = string.Empty;
                string api = string.Empty;
                string submissionID = string.Empty;
                string dutyCode = string.Empty;
                string onCallNum = string.Empty;

                foreach (KeyValuePair<string, string> field in fields)
                {
                    string apiTranslationValue = string.Empty;

                    switch (field.Key.ToString().Trim())
                    {
                        case "Surname":
                            surname = field.Value.Trim();
                            break;
                        case "Given1":
                            given1 = field.Value.Trim();
                            break;
                        case "Given2":
                            given2 = field.Value.Trim();
                            break;
                        // The unit is translated through the Units table. The translated code is
                        // what GetResponderIDFromUnit later matches against active responders, so
                        // an unmapped unit becomes UnitDefault and is matched as that.
                        case "IdentificationID":
                            apiTranslationValue = _apiTranslation.GetAPITranslationValue(_cadClient, ApiTableItentifier.Units, field.Value.Trim());
                            identificationID = string.IsNullOrEmpty(apiTranslationValue) ? _modelApi.ApiTranslations.UnitDefault.Value : apiTranslationValue;
                            break;
                        // The status text stays untranslated. The worker upper-cases it and
                        // matches it against its fixed letter and digit codes.
                        case "StatusText":
                            statusText = field.Value.Trim();
                            break;
                        case "DateTime":
                            dateTime = field.Value.Trim();
                            break;
                        case "OutOfVehicle":
                            outOfVehicle = field.Value.Trim();
                            break;
                        case "StateHit":
                            stateHit = field.Value.Trim();
                            break;
                        case "ResponderInDanger":
                            responderInDanger = field.Value.Trim();
                            break;
                        // DutyCode is translated with DutyCodeDefault as fallback and passed
                        // upper-cased to RTChangeDuty for every status the worker handles.
                        case "DutyCode":
                            apiTranslationValue = _apiTranslation.GetAPITranslationValue(_cadClient, ApiTableItentifier.DutyCode, field.Value.Trim());
                            dutyCode = string.IsNullOrEmpty(apiTranslationValue) ? _modelApi.ApiTranslations.DutyCodeDefault.Value : apiTranslationValue;
                            break;
                        // OnCallNum is only tested for emptiness. For statuses P, Y, S and X, an
                        // empty value lets the worker clear the responder.
                        case "OnCallNum":
                            onCallNum = field.Value.Trim();
                            break;
                    }
                }

                foreach (KeyValuePair<string, string> header1 in header)
                {
                    string apiTranslationValue = string.Empty;

                    switch (header1.Key.ToString().Trim())
                    {
                        case "TransID":
                            transID = header1.Value.Trim();
                            break;
                        case "QueryType":
                            queryType = header1.Value.Trim();
                            break;
                        case "QueueName":
                            queueName = header1.Value.Trim();
                            break;
                        case "FromServer":
                            fromServer = header1.Value.Trim();
                            break;
                        case "FromID":
                            fromID = header1.Value.Trim();
                            break;
                        case "ToID":
                            toID = header1.Value.Trim();
                            break;
                        case "OperatorID":
                            // Only in unit status updates does an empty OperatorID fall back to
                            // the configured LoginID, which is used untranslated. A non-empty
                            // operator is translated as in the other methods.
                            if (string.IsNullOrEmpty(header1.Value.Trim()))
                            {
                                operatorID = _modelApi.SystemSettings.LoginID.Value;
                            }
                            else
                            {
                                apiTranslationValue = _apiTranslation.GetAPITranslationValue(_cadClient, ApiTableItentifier.LawPersonnel, header1.Value.Trim());
                                operatorID = string.IsNullOrEmpty(apiTranslationValue) ? _modelApi.ApiTranslations.LawPersonnelDefault.Value : apiTranslationValue;
                            }

                            break;
                        case "WSID":
                            wSID = header1.Value.Trim();
                            break;
                        case "Agency":
                            agency = header1.Value.Trim();
                            break;
                        case "Jurisdiction":
                            apiTranslationValue = _apiTranslation.GetAPITranslationValue(_cadClient, ApiTableItentifier.Jurisdictions, header1.Value.Trim());
                            jurisdiction = string.IsNullOrEmpty(apiTranslationValue) ? _modelApi.ApiTranslations.JurisdictionDefault.Value : apiTranslationValue;
                            break;
                        case "Zone":
                            apiTranslationValue = _apiTranslation.GetAPITranslationValue(_cadClient, ApiTableItentifier.DispatchZones, header1.Value.Trim());
                            zone = string.IsNullOrEmpty(apiTranslationValue) ? _modelApi.ApiTranslations.DispatchZoneDefault.Value : apiTranslationValue;
                            break;
                        case "MaxReplies":
                            maxReplies = header1.Value.Trim();
                            break;
                        case "TimeStamp":
                            timeStamp = header1.Value.Trim();
                            break;
                        // The header's Api value itself is ignored: the key's presence sets api to
                        // the model's name. So api is empty when the header has no Api key, and
                        // api selects the link records the worker looks up.
                        case "Api":
                            api = _modelApi.Name;
                            break;
                        case "SubmissionID":
                            submissionID = header1.Value.Trim();
                            break;
                    }
                }

                // Written straight through the trace source at Information level, so this dump
                // appears even when _isDebug is off, subject only to the listeners' own filters.
                _traceLogSource.TraceEvent(TraceEventType.Information, 3, "{0}:{1}  {2}:{3}  {4}", "ClassName", "CadPacketManagerInbound", "MethodName", "DoUnitStatusUpdate", "Values after translation : " +
                                                                                                                                                              "\r\nsurname : " + surname +
                                                                                                                                                              "\r\ngiven1 : " + given1 +
                                                                                                                                                              "\r\ngiven2 : " + given2 +
                                                                                                                                                              "\r\nidentificationID : " + identificationID +
                                                                                                                                                              "\r\nstatusText : " + statusText +
                                                                                                                                                              "\r\ndutyCode : " + dutyCode +
                                                                                                                                                              "\r\nonCallNum : " + onCallNum +
                                                                                                                                                              "\r\ndateTime : " + dateTime +
                                                                                                                                                              "\r\noutOfVehicle : " + outOfVehicle +
                                                                                                                                                              "\r\nstateHit : " + stateHit +
                                                                                                                                                              "\r\nresponderInDanger : " + responderInDanger +
                                                                                                                                                              "\r\ntransID : " + transID +
                                                                                                                                                              "\r\nqueryType : " + queryType +
                                                                                                                                                              "\r\nqueueName : " + queueName +
                                                                                                                                                              "\r\nfromServer : " + fromServer +
                                                                                                                                                              "\r\nfromID : " + fromID +
                                                                                                                                                              "\r\ntoID : " + toID +
                                                                                                                                                              "\r\noperatorID : " + operatorID +
                                                                                                                                                              "\r\nwSID : " + wSID +
                                                                                                                                                              "\r\nagency : " + agency +
                                                                                                                                                              "\r\njurisdiction : " + jurisdiction +
                                                                                                                                                              "\r\nzone : " + zone +
                                                                                                                                                              "\r\nmaxReplies : " + maxReplies +
                                                                                                                                                              "\r\ntimeStamp : " + timeStamp + 
                                                                                                                                                              "\r\napi : " + api +
                                                                                                                                                              "\r\nsubmissionID : " + submissionID +
                                                                                                                                                              "\r\n");

                // Values are passed as parsed; the worker upper-cases the ones the bus needs.
                DoUnitStatusUpdateWorker(surname, given1, given2, identificationID, statusText, dateTime, outOfVehicle,
                    stateHit, responderInDanger, transID, queryType,
                    queueName, fromServer, fromID, toID, operatorID, wSID,
                    agency, jurisdiction, zone, maxReplies, timeStamp, api, submissionID, dutyCode, onCallNum, isResponderReSync);
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "CadPacketManagerInbound", "MethodName", "DoUnitStatusUpdate", "Exception", ex.Message);
            }
        }

        /// <summary>
        /// Resolves the responder from the unit and the local call from ToID or from the partner's
        /// FromID link. It then drives the bus: make the responder and call active, apply the
        /// status action, change duty, and set the vehicle, state-hit and panic flags. The body
        /// appears three times: resync with a known responder, resync with an unknown one, and
        /// normal updates. A change to status handling must be made in each copy.
        /// </summary>
        private void DoUnitStatusUpdateWorker(string surname, string given1, string given2, string identificationID, string statusText, string dateTime, string outOfVehicle, string stateHit,
            string responderInDanger, string transID, string queryType,
            string queueName, string fromServer, string fromID, string toID, string operatorID, string wSID,
            string agency, string jurisdiction, string zone, string maxReplies, string timeStamp,
            string api, string submissionID, string dutyCode, string onCallNum, bool isResponderReSync = false)
        {
            _traceLogSource.TraceEvent(TraceEventType.Information, 3, "{0}:{1}  {2}:{3}  {4}", "ClassName", "CadPacketManagerInbound", "MethodName", "DoUnitStatusUpdateWorker", "Entering method with responder ID : " + identificationID.ToUpper());

            // reasonCannot and errorMsg are written inside the task and logged in finally after
            // Wait. A later write replaces an earlier one, so only the last refusal and the last
            // call-tool error are logged.
            DBHelper dbHelper = new DBHelper(_quasaLin);
            string reasonCannot = string.Empty;
            string errorMsg = string.Empty;
            string infoMsg = string.Empty;

            try
            {
                Task dataTask1 = Task.Factory.StartNew(() =>
                    {
                        string responderID = string.Empty;
                        // timeStamp must be at least 19 characters, laid out as
                        // yyyy-MM-dd?HH:mm:ss; duty takes its date digits as yyyyMMdd. Separator
                        // positions are skipped, not checked. A shorter stamp throws here and ends
                        // the task before anything is applied.
                        string duty = timeStamp.Substring(0, 4) + timeStamp.Substring(5, 2) + timeStamp.Substring(8, 2);
                        // hour is HHmm and sec is ss from the same stamp. duty, hour and sec feed
                        // RTCanChangeDuty and RTChangeDuty in every status branch.
                        string hour = timeStamp.Substring(11, 2) + timeStamp.Substring(14, 2);
                        string sec = timeStamp.Substring(17, 2);

                        // The unit is upper-cased before matching and the result upper-cased
                        // again, so responder ids are handled in upper case from here on.
                        responderID = GetResponderIDFromUnit(identificationID.ToUpper()).ToUpper();

                        _traceLogSource.TraceEvent(TraceEventType.Information, 3, "{0}:{1}  {2}:{3}  {4}", "ClassName", "CadPacketManagerInbound", "MethodName", "DoUnitStatusUpdateWorker", "responderID = GetResponderIDFromUnit(identificationID.ToUpper()).ToUpper() = " + responderID);

                        _traceLogSource.TraceEvent(TraceEventType.Information, 3, "{0}:{1}  {2}:{3}  {4}", "ClassName", "CadPacketManagerInbound", "MethodName", "DoUnitStatusUpdateWorker", "AddCad2CadResponder(responderID, System.DateTime.Now) : key = " + responderID + "value = " + DateTime.Now.ToString());

                        // A partner's unit on a call that went out from here names our call by the
                        // link id it went out by (ToID); that link's call is the call. Any other
                        // ToID is taken as a call number.
                        string linkedCallNum;
                        // The lookup runs only for a non-empty ToID, using EntityType.Call with
                        // this api. When no CallNum comes back, ToID is kept unchanged.
                        if (!string.IsNullOrEmpty(toID) && dbHelper.GetCadExLinkCreatedIDDateTimeSec(toID, EntityType.Call, api).TryGetValue("CallNum", out linkedCallNum))
                        {
                            toID = linkedCallNum;
                        }

                        // Without a responder nothing is applied. The else branch at the end only
                        // logs that.
                        if (!string.IsNullOrEmpty(responderID))
                        {
                            // On resync, a responder already in the active list is checked for
                            // recency first. One not in the list is applied at once, like a normal
                            // update but without the Arrive fallback.
                            if (isResponderReSync)
                            {
                                if (_activeResponderList.ContainsKey(responderID))
                                {
                                    string existingResponderXml = string.Empty;

                                    _activeResponderList.TryGetValue(responderID, out existingResponderXml);

                                    // The status time comes from the DateTime field, not from the
                                    // header stamp, and is read by fixed positions as
                                    // yyyy-MM-dd?HH:mm:ss. A shorter or non-numeric value throws
                                    // and the update is dropped.
                                    int dutyTimeYear = Convert.ToInt32(dateTime.Substring(0, 4));
                                    int dutyTimeMonth = Convert.ToInt32(dateTime.Substring(5, 2));
                                    int dutyTimeDay = Convert.ToInt32(dateTime.Substring(8, 2));
                                    int dutyTimeHour = Convert.ToInt32(dateTime.Substring(11, 2));
                                    int dutyTimeMin = Convert.ToInt32(dateTime.Substring(14, 2));
                                    int dutyTimeSec = Convert.ToInt32(dateTime.Substring(17, 2));

                                    // The stored responder keeps its last change under CurInfoRec
                                    // as MODIFIEDDATE (yyyyMMdd), MODIFIEDTIME (HHmm) and
                                    // MODIFIEDSEC (seconds). If any of these elements is absent,
                                    // the chained Element calls throw and the update is dropped.
                                    XDocument existingResponderDocXml = XDocument.Parse(existingResponderXml);
                                    int modifiedDateYear = Convert.ToInt32(existingResponderDocXml.Root.Element("CurInfoRec").Element("MODIFIEDDATE").Attribute("Value").Value.Substring(0, 4));
                                    int modifiedDateMonth = Convert.ToInt32(existingResponderDocXml.Root.Element("CurInfoRec").Element("MODIFIEDDATE").Attribute("Value").Value.Substring(4, 2));
                                    int modifiedDateDay = Convert.ToInt32(existingResponderDocXml.Root.Element("CurInfoRec").Element("MODIFIEDDATE").Attribute("Value").Value.Substring(6, 2));
                                    int modifiedDateHour = Convert.ToInt32(existingResponderDocXml.Root.Element("CurInfoRec").Element("MODIFIEDTIME").Attribute("Value").Value.Substring(0, 2));
                                    int modifiedDateMin = Convert.ToInt32(existingResponderDocXml.Root.Element("CurInfoRec").Element("MODIFIEDTIME").Attribute("Value").Value.Substring(2, 2));
                                    int modifiedDateSec = Convert.ToInt32(existingResponderDocXml.Root.Element("CurInfoRec").Element("MODIFIEDSEC").Attribute("Value").Value);

                                    // The DateTime constructor rejects impossible parts such as
                                    // month 13 or second 60, which also drops the update.
                                    DateTime dutyTime = new DateTime(dutyTimeYear, dutyTimeMonth, dutyTimeDay, dutyTimeHour, dutyTimeMin, dutyTimeSec);
                                    DateTime modifiedTime = new DateTime(modifiedDateYear, modifiedDateMonth, modifiedDateDay, modifiedDateHour, modifiedDateMin, modifiedDateSec);

                                    // Compare is positive only when the status is strictly later.
                                    // For example, a status at 10:15:30 against a stored 10:15:30
                                    // gives 0 and is ignored, while 10:15:31 is applied. An
                                    // ignored status does no stamping and makes no bus calls.
                                    int timeCompareValue = DateTime.Compare(dutyTime, modifiedTime);

                                    if (timeCompareValue > 0)
                                    {
                                        // Stamped only for updates that will be applied, so an
                                        // ignored resync status leaves the responder's last-seen
                                        // time unchanged.
                                        AddCad2CadResponder(responderID, DateTime.Now);

                                        // Polling runs only when the packet named no local call
                                        // but did name the partner's call. It waits until
                                        // GetCad2Cad2CallLinkGuid returns a local call for that
                                        // FromID, or the tries run out.
                                        if ((string.IsNullOrEmpty(toID)) && (!string.IsNullOrEmpty(fromID)))
                                        {
                                            for (int i = 0; i < _cad2CadCallNumberRetryCount; i++)
                                            {
                                                // The sleep comes before each lookup, so even a link
                                                // that already exists costs 10 ms.
                                                Thread.Sleep(10);

                                                string callNum = string.Empty;
                                                string partition = string.Empty;
                                                string date = string.Empty;
                                                string time = string.Empty;
                                                string sec1 = string.Empty;

                                                foreach (KeyValuePair<string, string> cadExField in dbHelper.GetCadExLinkCreatedIDDateTimeSec(fromID, EntityType.API, api))
                                                {
                                                    string returnTableID = string.Empty;

                                                    switch (cadExField.Key.ToString().Trim())
                                                    {
                                                        case "CreatedID":
                                                            returnTableID = cadExField.Value.Trim();
                                                            break;
                                                        case "Date":
                                                            date = cadExField.Value;
                                                            break;
                                                        case "Time":
                                                            time = cadExField.Value;
                                                            break;
                                                        case "Sec":
                                                            sec1 = cadExField.Value;
                                                            break;
                                                    }
                                                }

                                                // The first non-empty, trimmed result ends the loop.
                                                // If none is found, toID stays empty and an empty
                                                // call is made active below.
                                                toID = dbHelper.GetCad2Cad2CallLinkGuid(fromID, api).Trim();
                                                if (!string.IsNullOrEmpty(toID))
                                                {
                                                    break;
                                                }
                                            }
                                        }

                                        _traceLogSource.TraceEvent(TraceEventType.Information, 3, "{0}:{1}  {2}:{3}  {4}", "ClassName", "CadPacketManagerInbound", "MethodName", "DoUnitStatusUpdateWorker", "process unit status update");

                                        // Responder tools are set up before call tools and
                                        // disposed in the reverse order at the end of the branch.
                                        _cadXBus.RTSetUpResponderTools();
                                        _cadXBus.CTSetUpCallTools();

                                        // The officer id comes from the configured LoginID on
                                        // every update, not from the packet's OperatorID.
                                        _cadXBus.RTOfficerID = _dataAccessHelper.GetFFCodesIDFromLogonID(_modelApi.SystemSettings.LoginID.Value);

                                        // The responder and call are made active before any check.
                                        // The Can and Do calls take no responder or call argument,
                                        // so they act on this active pair. toID may be empty for
                                        // statuses that need no call.
                                        _cadXBus.RTSetActiveResponder(responderID, true);
                                        _cadXBus.CTSetActiveCall(toID, true, false, true);

                                        // Statuses are matched after ToUpper, so "a" works like
                                        // "A". Each handled status tries its action if the bus
                                        // allows it, otherwise records the bus's reason, and then
                                        // tries a duty change with the stamp's date and time. An
                                        // unlisted status gets neither action nor duty change, but
                                        // the vehicle, state-hit and panic flags below still
                                        // apply.
                                        switch (statusText.ToUpper())
                                        {
                                            // A refused arrive keeps its reason only until the
                                            // duty change. If that change is also refused, its
                                            // reason replaces the first one.
                                            case "A": //Arrive
                                                if (_cadXBus.RTCanArrive())
                                                {
                                                    _cadXBus.RTArrive();
                                                }
                                                else
                                                {
                                                    reasonCannot = _cadXBus.RTReasonCannot;
                                                }
                                                // The duty change is checked against the stamp's
                                                // date and hour. The code passed is the translated
                                                // DutyCode upper-cased; the empty trailing arguments
                                                // are fixed from here.
                                                if (_cadXBus.RTCanChangeDuty(duty, hour))
                                                {
                                                    _cadXBus.RTChangeDuty(dutyCode.ToUpper(), duty, hour, sec, "", "", "", "");
                                                }
                                                else
                                                {
                                                    reasonCannot = _cadXBus.RTReasonCannot;
                                                }
                                                break;
                                            // Clear follows the same pattern: act if allowed,
                                            // otherwise record the reason, then attempt the duty
                                            // change.
                                            case "C": //Clear
                                                if (_cadXBus.RTCanClear())
                                                {
                                                    _cadXBus.RTClear();
                                                }
                                                else
                                                {
                                                    reasonCannot = _cadXBus.RTReasonCannot;
                                                }
                                                if (_cadXBus.RTCanChangeDuty(duty, hour))
                                                {
                                                    _cadXBus.RTChangeDuty(dutyCode.ToUpper(), duty, hour, sec, "", "", "", "");
                                                }
                                                else
                                                {
                                                    reasonCannot = _cadXBus.RTReasonCannot;
                                                }
                                                break;
                                            // Dispatch needs a call. With RTCanDispatch true but
                                            // toID empty or blank, nothing is dispatched and no
                                            // reason is recorded.
                                            case "D": //Dispatch
                                                if (_cadXBus.RTCanDispatch())
                                                {
                                                    if (!string.IsNullOrEmpty(toID.Trim()))
                                                    {
                                                        _cadXBus.RTDispatch(toID);
                                                    }

                                                }
                                                else
                                                {
                                                    reasonCannot = _cadXBus.RTReasonCannot;
                                                }
                                                if (_cadXBus.RTCanChangeDuty(duty, hour))
                                                {
                                                    _cadXBus.RTChangeDuty(dutyCode.ToUpper(), duty, hour, sec, "", "", "", "");
                                                }
                                                else
                                                {
                                                    reasonCannot = _cadXBus.RTReasonCannot;
                                                }
                                                break;
                                            // En route uses the same act-or-record pattern,
                                            // followed by the duty change.
                                            case "E": //EnRoute
                                                if (_cadXBus.RTCanEnroute())
                                                {
                                                    _cadXBus.RTEnroute();
                                                }
                                                else
                                                {
                                                    reasonCannot = _cadXBus.RTReasonCannot;
                                                }
                                                if (_cadXBus.RTCanChangeDuty(duty, hour))
                                                {
                                                    _cadXBus.RTChangeDuty(dutyCode.ToUpper(), duty, hour, sec, "", "", "", "");
                                                }
                                                else
                                                {
                                                    reasonCannot = _cadXBus.RTReasonCannot;
                                                }
                                                break;
                                            // These four codes share one path. The responder is
                                            // cleared only when OnCallNum is empty, so a unit
                                            // still on a call just has its duty changed.
                                            case "P":
                                            case "Y":
                                            case "S":
                                            case "X":
                                                if (string.IsNullOrEmpty(onCallNum))
                                                {
                                                    if (_cadXBus.RTCanClear())
                                                    {
                                                        _cadXBus.RTClear();
                                                    }
                                                    else
                                                    {
                                                        reasonCannot = _cadXBus.RTReasonCannot;
                                                    }
                                                }
                                                if (_cadXBus.RTCanChangeDuty(duty, hour))
                                                {
                                                    _cadXBus.RTChangeDuty(dutyCode.ToUpper(), duty, hour, sec, "", "", "", "");
                                                }
                                                else
                                                {
                                                    reasonCannot = _cadXBus.RTReasonCannot;
                                                }
                                                break;
                                            // Code 1 calls RTArriveAtHos, with the same refusal
                                            // and duty handling as the letter codes.
                                            case "1":
                                                if (_cadXBus.RTCanArriveAtHos())
                                                {
                                                    _cadXBus.RTArriveAtHos();
                                                }
                                                else
                                                {
                                                    reasonCannot = _cadXBus.RTReasonCannot;
                                                }
                                                if (_cadXBus.RTCanChangeDuty(duty, hour))
                                                {
                                                    _cadXBus.RTChangeDuty(dutyCode.ToUpper(), duty, hour, sec, "", "", "", "");
                                                }
                                                else
                                                {
                                                    reasonCannot = _cadXBus.RTReasonCannot;
                                                }
                                                break;
                                            // Code 2 calls RTClearHos, again followed by the duty
                                            // change.
                                            case "2":
                                                if (_cadXBus.RTCanClearHos())
                                                {
                                                    _cadXBus.RTClearHos();
                                                }
                                                else
                                                {
                                                    reasonCannot = _cadXBus.RTReasonCannot;
                                                }
                                                if (_cadXBus.RTCanChangeDuty(duty, hour))
                                                {
                                                    _cadXBus.RTChangeDuty(dutyCode.ToUpper(), duty, hour, sec, "", "", "", "");
                                                }
                                                else
                                                {
                                                    reasonCannot = _cadXBus.RTReasonCannot;
                                                }
                                                break;
                                            // Code 3 calls RTPutInQuarters.
                                            case "3":
                                                if (_cadXBus.RTCanPutInQuarters())
                                                {
                                                    _cadXBus.RTPutInQuarters();
                                                }
                                                else
                                                {
                                                    reasonCannot = _cadXBus.RTReasonCannot;
                                                }
                                                if (_cadXBus.RTCanChangeDuty(duty, hour))
                                                {
                                                    _cadXBus.RTChangeDuty(dutyCode.ToUpper(), duty, hour, sec, "", "", "", "");
                                                }
                                                else
                                                {
                                                    reasonCannot = _cadXBus.RTReasonCannot;
                                                }
                                                break;
                                            // Code 4 calls RTPutInService.
                                            case "4":
                                                if (_cadXBus.RTCanPutInService())
                                                {
                                                    _cadXBus.RTPutInService();
                                                }
                                                else
                                                {
                                                    reasonCannot = _cadXBus.RTReasonCannot;
                                                }
                                                if (_cadXBus.RTCanChangeDuty(duty, hour))
                                                {
                                                    _cadXBus.RTChangeDuty(dutyCode.ToUpper(), duty, hour, sec, "", "", "", "");
                                                }
                                                else
                                                {
                                                    reasonCannot = _cadXBus.RTReasonCannot;
                                                }
                                                break;
                                        }

                                        // The call tools' messages are read once the status action
                                        // is done. errorMsg is logged as an error in finally;
                                        // infoMsg is only held here.
                                        errorMsg = _cadXBus.CTErrorMsg;
                                        infoMsg = _cadXBus.CTInfoMsg;

                                        // OutOfVehicle 0 puts the responder back in its vehicle
                                        // and 1 takes it out. Other numbers do nothing, and
                                        // non-numeric text throws and ends the task.
                                        if (!string.IsNullOrEmpty(outOfVehicle))
                                        {
                                            if (Convert.ToInt32(outOfVehicle) == 0)
                                            {
                                                _cadXBus.RTSetBackInVehicle();
                                            }
                                            else if (Convert.ToInt32(outOfVehicle) == 1)
                                            {
                                                _cadXBus.RTSetOutOfVehicle();
                                            }
                                        }
                                        if (!string.IsNullOrEmpty(stateHit))
                                        {
                                            // A StateHit of 0 clears the responder's state hit.
                                            if (Convert.ToInt32(stateHit) == 0)
                                            {
                                                _cadXBus.RTClearStateHit();
                                            }
                                            else
                                            {
                                                Convert.ToInt32(stateHit);
                                            }
                                        }
                                        // ResponderInDanger 1 sounds the panic and 0 clears it.
                                        // Other numbers leave the panic as it is.
                                        if (!string.IsNullOrEmpty(responderInDanger))
                                        {
                                            if (Convert.ToInt32(responderInDanger) == 0)
                                            {
                                                _cadXBus.RTClearPanic();
                                            }
                                            else if (Convert.ToInt32(responderInDanger) == 1)
                                            {
                                                _cadXBus.RTSoundPanic();
                                            }
                                        }

                                        // Call tools are disposed before responder tools, the
                                        // reverse of their setup.
                                        _cadXBus.CTDisposeCallTools();
                                        _cadXBus.RTDisposeResponderTools();
                                    }
                                }
                                else
                                {
                                    // Resync for a responder not in the active list. There is no
                                    // stored time to compare, so the update is stamped and applied
                                    // at once.
                                    AddCad2CadResponder(responderID, DateTime.Now);

                                    // Same link polling as in the recency branch: up to the retry
                                    // count, 10 ms apart, stopping at the first linked call.
                                    if ((string.IsNullOrEmpty(toID)) && (!string.IsNullOrEmpty(fromID)))
                                    {
                                        for (int i = 0; i < _cad2CadCallNumberRetryCount; i++)
                                        {
                                            Thread.Sleep(10);

                                            string callNum = string.Empty;
                                            string partition = string.Empty;
                                            string date = string.Empty;
                                            string time = string.Empty;
                                            string sec1 = string.Empty;

                                            foreach (KeyValuePair<string, string> cadExField in dbHelper.GetCadExLinkCreatedIDDateTimeSec(fromID, EntityType.API, api))
                                            {
                                                string returnTableID = string.Empty;

                                                switch (cadExField.Key.ToString().Trim())
                                                {
                                                    case "CreatedID":
                                                        returnTableID = cadExField.Value.Trim();
                                                        break;
                                                    case "Date":
                                                        date = cadExField.Value;
                                                        break;
                                                    case "Time":
                                                        time = cadExField.Value;
                                                        break;
                                                    case "Sec":
                                                        sec1 = cadExField.Value;
                                                        break;
                                                }
                                            }

                                            toID = dbHelper.GetCad2Cad2CallLinkGuid(fromID, api).Trim();
                                            if (!string.IsNullOrEmpty(toID))
                                            {
                                                break;
                                            }
                                        }
                                    }

                                    _traceLogSource.TraceEvent(TraceEventType.Information, 3, "{0}:{1}  {2}:{3}  {4}", "ClassName", "CadPacketManagerInbound", "MethodName", "DoUnitStatusUpdateWorker", "process unit status update");

                                    // Same tool setup, officer id and active pair as the recency
                                    // branch.
                                    _cadXBus.RTSetUpResponderTools();
                                    _cadXBus.CTSetUpCallTools();

                                    _cadXBus.RTOfficerID = _dataAccessHelper.GetFFCodesIDFromLogonID(_modelApi.SystemSettings.LoginID.Value);

                                    _cadXBus.RTSetActiveResponder(responderID, true);
                                    _cadXBus.CTSetActiveCall(toID, true, false, true);

                                    // Same status table as the recency branch, with no Arrive
                                    // fallback.
                                    switch (statusText.ToUpper())
                                    {
                                        case "A": //Arrive
                                            if (_cadXBus.RTCanArrive())
                                            {
                                                _cadXBus.RTArrive();
                                            }
                                            else
                                            {
                                                reasonCannot = _cadXBus.RTReasonCannot;
                                            }
                                            if (_cadXBus.RTCanChangeDuty(duty, hour))
                                            {
                                                _cadXBus.RTChangeDuty(dutyCode.ToUpper(), duty, hour, sec, "", "", "", "");
                                            }
                                            else
                                            {
                                                reasonCannot = _cadXBus.RTReasonCannot;
                                            }
                                            break;
                                        case "C": //Clear
                                            if (_cadXBus.RTCanClear())
                                            {
                                                _cadXBus.RTClear();
                                            }
                                            else
                                            {
                                                reasonCannot = _cadXBus.RTReasonCannot;
                                            }
                                            if (_cadXBus.RTCanChangeDuty(duty, hour))
                                            {
                                                _cadXBus.RTChangeDuty(dutyCode.ToUpper(), duty, hour, sec, "", "", "", "");
                                            }
                                            else
                                            {
                                                reasonCannot = _cadXBus.RTReasonCannot;
                                            }
                                            break;
                                        case "D": //Dispatch
                                            if (_cadXBus.RTCanDispatch())
                                            {
                                                if (!string.IsNullOrEmpty(toID.Trim()))
                                                {
                                                    _cadXBus.RTDispatch(toID);
                                                }
                                            }
                                            else
                                            {
                                                reasonCannot = _cadXBus.RTReasonCannot;
                                            }
                                            if (_cadXBus.RTCanChangeDuty(duty, hour))
                                            {
                                                _cadXBus.RTChangeDuty(dutyCode.ToUpper(), duty, hour, sec, "", "", "", "");
                                            }
                                            else
                                            {
                                                reasonCannot = _cadXBus.RTReasonCannot;
                                            }
                                            break;
                                        case "E": //EnRoute
                                            if (_cadXBus.RTCanEnroute())
                                            {
                                                _cadXBus.RTEnroute();
                                            }
                                            else
                                            {
                                                reasonCannot = _cadXBus.RTReasonCannot;
                                            }
                                            if (_cadXBus.RTCanChangeDuty(duty, hour))
                                            {
                                                _cadXBus.RTChangeDuty(dutyCode.ToUpper(), duty, hour, sec, "", "", "", "");
                                            }
                                            else
                                            {
                                                reasonCannot = _cadXBus.RTReasonCannot;
                                            }
                                            break;
                                        case "P":
                                        case "Y":
                                        case "S":
                                        case "X":
                                            // Here too, the clear runs only for a unit that
                                            // reports no current call.
                                            if (string.IsNullOrEmpty(onCallNum))
                                            {
                                                if (_cadXBus.RTCanClear())
                                                {
                                                    _cadXBus.RTClear();
                                                }
                                                else
                                                {
                                                    reasonCannot = _cadXBus.RTReasonCannot;
                                                }
                                            }
                                            if (_cadXBus.RTCanChangeDuty(duty, hour))
                                            {
                                                _cadXBus.RTChangeDuty(dutyCode.ToUpper(), duty, hour, sec, "", "", "", "");
                                            }
                                            else
                                            {
                                                reasonCannot = _cadXBus.RTReasonCannot;
                                            }
                                            break;
                                        case "1":
                                            if (_cadXBus.RTCanArriveAtHos())
                                            {
                                                _cadXBus.RTArriveAtHos();
                                            }
                                            else
                                            {
                                                reasonCannot = _cadXBus.RTReasonCannot;
                                            }
                                            if (_cadXBus.RTCanChangeDuty(duty, hour))
                                            {
                                                _cadXBus.RTChangeDuty(dutyCode.ToUpper(), duty, hour, sec, "", "", "", "");
                                            }
                                            else
                                            {
                                                reasonCannot = _cadXBus.RTReasonCannot;
                                            }
                                            break;
                                        case "2":
                                            if (_cadXBus.RTCanClearHos())
                                            {
                                                _cadXBus.RTClearHos();
                                            }
                                            else
                                            {
                                                reasonCannot = _cadXBus.RTReasonCannot;
                                            }
                                            if (_cadXBus.RTCanChangeDuty(duty, hour))
                                            {
                                                _cadXBus.RTChangeDuty(dutyCode.ToUpper(), duty, hour, sec, "", "", "", "");
                                            }
                                            else
                                            {
                                                reasonCannot = _cadXBus.RTReasonCannot;
                                            }
                                            break;
                                        case "3":
                                            if (_cadXBus.RTCanPutInQuarters())
                                            {
                                                _cadXBus.RTPutInQuarters();
                                            }
                                            else
                                            {
                                                reasonCannot = _cadXBus.RTReasonCannot;
                                            }
                                            if (_cadXBus.RTCanChangeDuty(duty, hour))
                                            {
                                                _cadXBus.RTChangeDuty(dutyCode.ToUpper(), duty, hour, sec, "", "", "", "");
                                            }
                                            else
                                            {
                                                reasonCannot = _cadXBus.RTReasonCannot;
                                            }
                                            break;
                                        case "4":
                                            if (_cadXBus.RTCanPutInService())
                                            {
                                                _cadXBus.RTPutInService();
                                            }
                                            else
                                            {
                                                reasonCannot = _cadXBus.RTReasonCannot;
                                            }
                                            if (_cadXBus.RTCanChangeDuty(duty, hour))
                                            {
                                                _cadXBus.RTChangeDuty(dutyCode.ToUpper(), duty, hour, sec, "", "", "", "");
                                            }
                                            else
                                            {
                                                reasonCannot = _cadXBus.RTReasonCannot;
                                            }
                                            break;
                                    }

                                    // Messages are captured for the finally block as in the other
                                    // branches.
                                    errorMsg = _cadXBus.CTErrorMsg;
                                    infoMsg = _cadXBus.CTInfoMsg;

                                    // Same flag handling: 0 and 1 select the action, and
                                    // non-numeric text throws.
                                    if (!string.IsNullOrEmpty(outOfVehicle))
                                    {
                                        if (Convert.ToInt32(outOfVehicle) == 0)
                                        {
                                            _cadXBus.RTSetBackInVehicle();
                                        }
                                        else if (Convert.ToInt32(outOfVehicle) == 1)
                                        {
                                            _cadXBus.RTSetOutOfVehicle();
                                        }
                                    }
                                    if (!string.IsNullOrEmpty(stateHit))
                                    {
                                        if (Convert.ToInt32(stateHit) == 0)
                                        {
                                            _cadXBus.RTClearStateHit();
                                        }
                                        else
                                        {
                                            Convert.ToInt32(stateHit);
                                        }
                                    }
                                    if (!string.IsNullOrEmpty(responderInDanger))
                                    {
                                        if (Convert.ToInt32(responderInDanger) == 0)
                                        {
                                            _cadXBus.RTClearPanic();
                                        }
                                        else if (Convert.ToInt32(responderInDanger) == 1)
                                        {
                                            _cadXBus.RTSoundPanic();
                                        }
                                    }

                                    // Dispose order mirrors setup, as in the other branches.
                                    _cadXBus.CTDisposeCallTools();
                                    _cadXBus.RTDisposeResponderTools();
                                }
                            }
                            else
                            {
                                // Normal, non-resync path: always stamped and applied. This is the
                                // only copy that retries an arrive through RTResponderInitArrive.
                                AddCad2CadResponder(responderID, DateTime.Now);

                                // Same link polling as the resync branches.
                                if ((string.IsNullOrEmpty(toID)) && (!string.IsNullOrEmpty(fromID)))
                                {
                                    for (int i = 0; i < _cad2CadCallNumberRetryCount; i++)
                                    {
                                        Thread.Sleep(10);

                                        string callNum = string.Empty;
                                        string partition = string.Empty;
                                        string date = string.Empty;
                                        string time = string.Empty;
                                        string sec1 = string.Empty;

                                        foreach (KeyValuePair<string, string> cadExField in dbHelper.GetCadExLinkCreatedIDDateTimeSec(fromID, EntityType.API, api))
                                        {
                                            string returnTableID = string.Empty;

                                            switch (cadExField.Key.ToString().Trim())
                                            {
                                                case "CreatedID":
                                                    returnTableID = cadExField.Value.Trim();
                                                    break;
                                                case "Date":
                                                    date = cadExField.Value;
                                                    break;
                                                case "Time":
                                                    time = cadExField.Value;
                                                    break;
                                                case "Sec":
                                                    sec1 = cadExField.Value;
                                                    break;
                                            }
                                        }

                                        toID = dbHelper.GetCad2Cad2CallLinkGuid(fromID, api).Trim();
                                        if (!string.IsNullOrEmpty(toID))
                                        {
                                            break;
                                        }
                                    }
                                }

                                // This trace names the status, the responder and the resolved
                                // call, which shows whether link polling found a call.
                                _traceLogSource.TraceEvent(TraceEventType.Information, 3, "{0}:{1}  {2}:{3}  {4}", "ClassName", "CadPacketManagerInbound", "MethodName", "DoUnitStatusUpdateWorker", "process unit status update for status-" + statusText + " for responder-" + responderID + " for call-" + toID);

                                _cadXBus.RTSetUpResponderTools();
                                _cadXBus.CTSetUpCallTools();

                                _cadXBus.RTOfficerID = _dataAccessHelper.GetFFCodesIDFromLogonID(_modelApi.SystemSettings.LoginID.Value);

                                _cadXBus.RTSetActiveResponder(responderID, true);
                                _cadXBus.CTSetActiveCall(toID, true, false, true);

                                // Same status table as the resync branches except for the Arrive
                                // case below.
                                switch (statusText.ToUpper())
                                {
                                    case "A": //Arrive
                                        if (_cadXBus.RTCanArrive())
                                        {
                                            _cadXBus.RTArrive();
                                        }
                                        else
                                        {
                                            reasonCannot = _cadXBus.RTReasonCannot;

                                            // When the bus refuses an arrive because the responder
                                            // is not on a call, the responder is put on toID and
                                            // arrived in one step. The text match is exact and
                                            // case-sensitive, so any change in the bus's wording
                                            // disables this step.
                                            if (reasonCannot == "The responder cannot be arrived because it is not on a call.")
                                            {
                                                // reasonCannot is read again after the attempt, so
                                                // the logged reason comes from this attempt rather
                                                // than from the first refusal.
                                                _cadXBus.RTResponderInitArrive(toID, false, "", "", "", false);
                                                reasonCannot = _cadXBus.RTReasonCannot;
                                            }
                                        }
                                        if (_cadXBus.RTCanChangeDuty(duty, hour))
                                        {
                                            _cadXBus.RTChangeDuty(dutyCode.ToUpper(), duty, hour, sec, "", "", "", "");
                                        }
                                        else
                                        {
                                            reasonCannot = _cadXBus.RTReasonCannot;
                                        }
                                        break;
                                    case "C": //Clear
                                        if (_cadXBus.RTCanClear())
                                        {
                                            _cadXBus.RTClear();
                                        }
                                        else
                                        {
                                            reasonCannot = _cadXBus.RTReasonCannot;
                                        }
                                        if (_cadXBus.RTCanChangeDuty(duty, hour))
                                        {
                                            _cadXBus.RTChangeDuty(dutyCode.ToUpper(), duty, hour, sec, "", "", "", "");
                                        }
                                        else
                                        {
                                            reasonCannot = _cadXBus.RTReasonCannot;
                                        }
                                        break;
                                    // As in the other copies, an empty toID skips the dispatch
                                    // without recording a reason.
                                    case "D": //Dispatch
                                        if (_cadXBus.RTCanDispatch())
                                        {
                                            if (!string.IsNullOrEmpty(toID.Trim()))
                                            {
                                                _cadXBus.RTDispatch(toID);
                                            }
                                        }
                                        else
                                        {
                                            reasonCannot = _cadXBus.RTReasonCannot;
                                        }
                                        if (_cadXBus.RTCanChangeDuty(duty, hour))
                                        {
                                            _cadXBus.RTChangeDuty(dutyCode.ToUpper(), duty, hour, sec, "", "", "", "");
                                        }
                                        else
                                        {
                                            reasonCannot = _cadXBus.RTReasonCannot;
                                        }
                                        break;
                                    case "E": //EnRoute
                                        if (_cadXBus.RTCanEnroute())
                                        {
                                            _cadXBus.RTEnroute();
                                        }
                                        else
                                        {
                                            reasonCannot = _cadXBus.RTReasonCannot;
                                        }
                                        if (_cadXBus.RTCanChangeDuty(duty, hour))
                                        {
                                            _cadXBus.RTChangeDuty(dutyCode.ToUpper(), duty, hour, sec, "", "", "", "");
                                        }
                                        else
                                        {
                                            reasonCannot = _cadXBus.RTReasonCannot;
                                        }
                                        break;
                                    case "P":
                                    case "Y":
                                    case "S":
                                    case "X":
                                        // A unit with an OnCallNum is not cleared for P, Y, S or
                                        // X; only its duty changes.
                                        if (string.IsNullOrEmpty(onCallNum))
                                        {
                                            if (_cadXBus.RTCanClear())
                                            {
                                                _cadXBus.RTClear();
                                            }
                                            else
                                            {
                                                reasonCannot = _cadXBus.RTReasonCannot;
                                            }
                                        }
                                        if (_cadXBus.RTCanChangeDuty(duty, hour))
                                        {
                                            _cadXBus.RTChangeDuty(dutyCode.ToUpper(), duty, hour, sec, "", "", "", "");
                                        }
                                        else
                                        {
                                            reasonCannot = _cadXBus.RTReasonCannot;
                                        }
                                        break;
                                    case "1":
                                        if (_cadXBus.RTCanArriveAtHos())
                                        {
                                            _cadXBus.RTArriveAtHos();
                                        }
                                        else
                                        {
                                            reasonCannot = _cadXBus.RTReasonCannot;
                                        }
                                        if (_cadXBus.RTCanChangeDuty(duty, hour))
                                        {
                                            _cadXBus.RTChangeDuty(dutyCode.ToUpper(), duty, hour, sec, "", "", "", "");
                                        }
                                        else
                                        {
                                            reasonCannot = _cadXBus.RTReasonCannot;
                                        }
                                        break;
                                    case "2":
                                        if (_cadXBus.RTCanClearHos())
                                        {
                                            _cadXBus.RTClearHos();

                                        }
                                        else
                                        {
                                            reasonCannot = _cadXBus.RTReasonCannot;
                                        }
                                        if (_cadXBus.RTCanChangeDuty(duty, hour))
                                        {
                                            _cadXBus.RTChangeDuty(dutyCode.ToUpper(), duty, hour, sec, "", "", "", "");
                                        }
                                        else
                                        {
                                            reasonCannot = _cadXBus.RTReasonCannot;
                                        }
                                        break;
                                    case "3":
                                        if (_cadXBus.RTCanPutInQuarters())
                                        {
                                            _cadXBus.RTPutInQuarters();
                                        }
                                        else
                                        {
                                            reasonCannot = _cadXBus.RTReasonCannot;
                                        }
                                        if (_cadXBus.RTCanChangeDuty(duty, hour))
                                        {
                                            _cadXBus.RTChangeDuty(dutyCode.ToUpper(), duty, hour, sec, "", "", "", "");
                                        }
                                        else
                                        {
                                            reasonCannot = _cadXBus.RTReasonCannot;
                                        }
                                        break;
                                    case "4":
                                        if (_cadXBus.RTCanPutInService())
                                        {
                                            _cadXBus.RTPutInService();
                                        }
                                        else
                                        {
                                            reasonCannot = _cadXBus.RTReasonCannot;
                                        }
                                        if (_cadXBus.RTCanChangeDuty(duty, hour))
                                        {
                                            _cadXBus.RTChangeDuty(dutyCode.ToUpper(), duty, hour, sec, "", "", "", "");
                                        }
                                        else
                                        {
                                            reasonCannot = _cadXBus.RTReasonCannot;
                                        }
                                        break;
                                }

                                // The call tools' messages are captured for logging after the task
                                // ends.
                                errorMsg = _cadXBus.CTErrorMsg;
                                infoMsg = _cadXBus.CTInfoMsg;

                                // Vehicle, state-hit and panic flags follow the status action, as
                                // in the resync copies.
                                if (!string.IsNullOrEmpty(outOfVehicle))
                                {
                                    if (Convert.ToInt32(outOfVehicle) == 0)
                                    {
                                        _cadXBus.RTSetBackInVehicle();
                                    }
                                    else if (Convert.ToInt32(outOfVehicle) == 1)
                                    {
                                        _cadXBus.RTSetOutOfVehicle();
                                    }
                                }
                                if (!string.IsNullOrEmpty(stateHit))
                                {
                                    if (Convert.ToInt32(stateHit) == 0)
                                    {
                                        _cadXBus.RTClearStateHit();
                                    }
                                    else
                                    {
                                        Convert.ToInt32(stateHit);
                                    }
                                }
                                if (!string.IsNullOrEmpty(responderInDanger))
                                {
                                    if (Convert.ToInt32(responderInDanger) == 0)
                                    {
                                        _cadXBus.RTClearPanic();
                                    }
                                    else if (Convert.ToInt32(responderInDanger) == 1)
                                    {
                                        _cadXBus.RTSoundPanic();
                                    }
                                }

                                // Tools are released in reverse setup order before the task ends.
                                _cadXBus.CTDisposeCallTools();
                                _cadXBus.RTDisposeResponderTools();
                            }
                        }
                        else
                        {
                            // Only logged: neither dictionary is touched and the bus is not
                            // called.
                            _traceLogSource.TraceEvent(TraceEventType.Information, 3, "{0}:{1}  {2}:{3}  {4}", "ClassName", "CadPacketManagerInbound", "MethodName", "DoUnitStatusUpdateWorker", "responderID was null or empty so the unit status update was not processed");
                        }
                    }
                );

                try
                {
                    // Wait keeps the DBHelper alive until the task has ended, whether it completed
                    // or faulted.
                    dataTask1.Wait();
                }

                catch (AggregateException aggregateException)
                {
                    foreach (var exception in aggregateException.Flatten().InnerExceptions)
                    {
                        _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "CadPacketManagerInbound", "MethodName", "DoUnitStatusUpdateWorker", "AggregateException", exception.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "CadPacketManagerInbound", "MethodName", "DoUnitStatusUpdateWorker", "Exception", ex.Message);
            }
            finally
            {
                // The DBHelper is disposed before the refusal and error messages are logged.
                if (dbHelper != null)
                {
                    dbHelper.Dispose();
                    dbHelper = null;
                }
                // These values were written by the task and are read only after Wait returned or
                // threw, so they are complete when logged.
                if (!string.IsNullOrEmpty(reasonCannot))
                {
                    _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "CadPacketManagerInbound", "MethodName", "DoUnitStatusUpdateWorker", "CadExBus responder reasom cannot ", reasonCannot);
                }
                if (!string.IsNullOrEmpty(errorMsg))
                {
                    _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "CadPacketManagerInbound", "MethodName", "DoUnitStatusUpdateWorker", "CadExBus responder error ", errorMsg);
                }
                _traceLogSource.TraceEvent(TraceEventType.Information, 3, "{0}:{1}  {2}:{3}  {4}", "ClassName", "CadPacketManagerInbound", "MethodName", "DoUnitStatusUpdateWorker", "Exiting method with responder ID : " + identificationID.ToUpper());
            }
        }

        /// <summary>
        /// Reads the header of a call packet and hands the packet XML to the worker, which creates,
        /// updates or closes the local call. OperatorID, Jurisdiction, Zone and District are
        /// translated. As in unit updates, Api becomes the model's name whenever the key is
        /// present.
        /// </summary>
        public void DoClosedCallForServiceUpdate(string callDataAsXml, Dictionary<string, string> header, bool isCallReSync = false)
        {
            try
            {
                string transID = string.Empty;
                string queryType = string.Empty;
                string queueName = string.Empty;
                string fromServer = string.Empty;
                string fromID = string.Empty;
                string toID = string.Empty;
                string operatorID = string.Empty;
                string wSID = string.Empty;
                string agency = string.Empty;
                string jurisdiction = string.Empty;
                string zone = string.Empty;
                string maxReplies = string.Empty;
                string timeStamp = string.Empty;
                string api = string.Empty;
                string submissionID = string.Empty;
                string district = string.Empty;

                foreach (KeyValuePair<string, string> header1 in header)
                {
                    string apiTranslationValue = string.Empty;

                    switch (header1.Key.ToString().Trim())
                    {
                        case "TransID":
                            transID = header1.Value.Trim();
                            break;
                        case "QueryType":
                            queryType = header1.Value.Trim();
                            break;
                        case "QueueName":
                            queueName = header1.Value.Trim();
                            break;
                        case "FromServer":
                            fromServer = header1.Value.Trim();
                            break;
                        case "FromID":
                            fromID = header1.Value.Trim();
                            break;
                        case "ToID":
                            toID = header1.Value.Trim();
                            break;
                        case "OperatorID":
                            apiTranslationValue = _apiTranslation.GetAPITranslationValue(_cadClient, ApiTableItentifier.LawPersonnel, header1.Value.Trim());
                            operatorID = string.IsNullOrEmpty(apiTranslationValue) ? _modelApi.ApiTranslations.LawPersonnelDefault.Value : apiTranslationValue;
                            break;
                        case "WSID":
                            wSID = header1.Value.Trim();
                            break;
                        case "Agency":
                            agency = header1.Value.Trim();
                            break;
                        case "Jurisdiction":
                            apiTranslationValue = _apiTranslation.GetAPITranslationValue(_cadClient, ApiTableItentifier.Jurisdictions, header1.Value.Trim());
                            jurisdiction = string.IsNullOrEmpty(apiTranslationValue) ? _modelApi.ApiTranslations.JurisdictionDefault.Value : apiTranslationValue;
                            break;
                        case "Zone":
                            apiTranslationValue = _apiTranslation.GetAPITranslationValue(_cadClient, ApiTableItentifier.DispatchZones, header1.Value.Trim());
                            zone = string.IsNullOrEmpty(apiTranslationValue) ? _modelApi.ApiTranslations.DispatchZoneDefault.Value : apiTranslationValue;
                            break;
                        case "MaxReplies":
                            maxReplies = header1.Value.Trim();
                            break;
                        case "TimeStamp":
                            timeStamp = header1.Value.Trim();
                            break;
                        case "Api":
                            api = _modelApi.Name;
                            break;
                        case "SubmissionID":
                            submissionID = header1.Value.Trim();
                            break;
                        // District is translated through the FireDistricts table, with
                        // FireDistrictDefault as its fallback.
                        case "District":
                            apiTranslationValue = _apiTranslation.GetAPITranslationValue(_cadClient, ApiTableItentifier.FireDistricts, header1.Value.Trim());
                            district = string.IsNullOrEmpty(apiTranslationValue) ? _modelApi.ApiTranslations.FireDistrictDefault.Value : apiTranslationValue;
                            break;
                    }
                }

                // isCallReSync and the raw packet XML are passed straight through to the worker.
                DoClosedCallForServiceUpdateWorker(transID, queryType, queueName, fromServer,
                    fromID, toID, operatorID, wSID, agency, jurisdiction,
                    zone, maxReplies, timeStamp, callDataAsXml, api, submissionID, district, isCallReSync);
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "CadPacketManagerInbound", "MethodName", "DoClosedCallForServiceUpdate", "Exception", ex.Message);
            }
        }

        /// <summary>
        /// Runs on a task, with a DBHelper disposed after Wait. The write step runs first and the
        /// close check second, each guarded by its own test on the packet.
        /// </summary>
        private void DoClosedCallForServiceUpdateWorker(string transID, string queryType, string queueName, string fromServer,
            string fromID, string toID, string operatorID, string wSID, string agency, string jurisdiction,
            string zone, string maxReplies, string timeStamp, string callDataAsXml, string api, string submissionID, string district,
            bool isCallReSync = false)
        {
            _traceLogSource.TraceEvent(TraceEventType.Information, 3, "{0}:{1}  {2}:{3}  {4}", "ClassName", "CadPacketManagerInbound", "MethodName", "DoClosedCallForServiceUpdateWorker", "Entering method with FromID " + fromID + " ToId " + toID);

            // One DBHelper serves the link lookups and the link write for this packet.
            DBHelper dbHelper = new DBHelper(_quasaLin);

            string errorMsg = string.Empty;
            string reasonCannot = string.Empty;
            // Set inside the task. callDispatchRecordBuffer holds the closed call's record only
            // when hang-up and the read-back both succeed, and that decides the submission
            // outcome.
            bool isCallClosed = false;
            string callDispatchRecordBuffer = string.Empty;
            string submissionGuid = string.Empty;
            string updateID = string.Empty;

            try
            {
                Task dataTask1 = Task.Factory.StartNew(() =>
                {
                    string[] arrResult;
                    string successYN = string.Empty;
                    string successMsg = string.Empty;

                    int elementCheckLimit = 20;

                    // A malformed packet throws here, before any write. The task then ends with
                    // only the logged exception.
                    XDocument callXMLDataInputDoc = XDocument.Parse(callDataAsXml);

                    // A CREATE or UPDATE packet writes the partner's call to our DISPATCH: UPDATE to the
                    // call in ToID or linked to the partner's FromID, CREATE to a new call numbered here
                    // (unless the partner's call is linked already) and linked to that FromID.
                    string callQueryType = queryType.ToUpper();
                    bool isCallWrite = callQueryType == Constants.MPSWireMessageType.CREATE || callQueryType == Constants.MPSWireMessageType.UPDATE;
                    // For a write with no ToID, the partner's FromID is looked up for a linked
                    // local call; an empty trimmed result means no link. Other packets, including
                    // closes, keep ToID at this point.
                    string callNum = isCallWrite && string.IsNullOrEmpty(toID) && !string.IsNullOrEmpty(fromID) ? dbHelper.GetCad2Cad2CallLinkGuid(fromID, api).Trim() : toID;
                    // callRecord starts with only the call number, which is the key GetEqual reads
                    // by.
                    Dispatch callRecord = new Dispatch();
                    callRecord.AutoTrimFields = true;
                    callRecord.CallNum = callNum;
                    // The DISPATCH file is opened only for writes, so dispatchDALC is null exactly
                    // when the packet is neither CREATE nor UPDATE. Every later use is guarded by
                    // isCallWrite or a null check.
                    DispatchDALC dispatchDALC = isCallWrite ? new DispatchDALC(_quasaLin.DataFilePath("DISPATCH"), " ", true, BtrFileMode.AccessNormal, -1, " ") : null;
                    // GetEqual runs only when a number exists, because && stops at the first false
                    // term. It takes callRecord by ref, so a found call is the base the packet
                    // fields are laid over. A number not in the file counts as a new call.
                    bool isNewCall = isCallWrite && (string.IsNullOrEmpty(callNum) || dispatchDALC.GetEqual(ref callRecord) != BtrStatus.Success);
                    // An UPDATE for a call that cannot be found is not turned into a create. It
                    // records an error and turns off the write.
                    if (isNewCall && callQueryType == Constants.MPSWireMessageType.UPDATE)
                    {
                        errorMsg = "No call is linked to " + fromID;
                        isCallWrite = false;
                    }

                    // Call data fields are applied first and detail fields second, so a detail
                    // field with the same name as a data field wins.
                    foreach (KeyValuePair<string, string> callDataField in _xmlHelper.GetCallDataFieldsFromCADPacket(callXMLDataInputDoc))
                    {
                        SetCallField(callRecord, callDataField.Key, callDataField.Value);
                    }

                    foreach (KeyValuePair<string, string> callDataElementDetail in _xmlHelper.GetCallDataDetailsFromCADPacket(callXMLDataInputDoc))
                    {
                        SetCallField(callRecord, callDataElementDetail.Key, callDataElementDetail.Value);
                    }

                    if (isCallWrite)
                    {
                        // The partner's call is held back from going out again (DoCallUpdate) for the interval.
                        AddCad2CadCall(fromID, DateTime.Now);
                        // A new call gets a number from CaseNumberManager, disposed right after by
                        // using. That number replaces any CallNum the packet fields had set.
                        if (isNewCall)
                        {
                            using (CaseNumberManager caseNumberManager = new CaseNumberManager(_quasaLin))
                            {
                                callNum = caseNumberManager.GetNewCallNumber();
                            }
                            callRecord.CallNum = callNum;
                            // An empty number or a failed insert records an error and skips the
                            // link. The next packet for this partner call then finds no link and
                            // is handled as new again.
                            if (string.IsNullOrEmpty(callNum) || dispatchDALC.Insert(ref callRecord) != BtrStatus.Success)
                            {
                                errorMsg = "Call from " + fromID + " could not be created";
                            }
                            else
                            {
                                // The link ties the new local call to the partner's FromID under
                                // EntityType.API and this api. GetCad2Cad2CallLinkGuid reads it
                                // back for later updates, closes and unit statuses.
                                dbHelper.SaveCadExLnk(callNum, callRecord.CallTakerID, callRecord.CreatedDate, callRecord.CreatedTime, callRecord.CreatedSec, EntityType.API, fromID, api);
                                _cadXBus.CTSetUpCallTools();
                                // The new call enters the open call table only if the bus can
                                // build a call header from the inserted record's buffer. The call
                                // tools are set up and disposed just for this step.
                                if (_cadXBus.CTBuildCallHeader(callRecord.tRecBuffer))
                                {
                                    _cadXBus.CTAddToOpenCallTable();
                                }
                                _cadXBus.CTDisposeCallTools();
                            }
                        }
                        else
                        {
                            // The number is set again after the field copy, so a CallNum field in
                            // the packet cannot redirect the update to another call.
                            callRecord.CallNum = callNum;
                            if (dispatchDALC.Update(ref callRecord) != BtrStatus.Success)
                            {
                                errorMsg = "Call " + callNum + " could not be updated";
                            }
                        }
                    }
                    // The file is released here, before the close step, which works through the
                    // bus instead.
                    if (dispatchDALC != null)
                    {
                        dispatchDALC.Dispose();
                    }

                    // A packet whose header QueryType is CLOSE closes our call: the one in ToID, else the one
                    // linked to the partner's FromID. It is hung with the close action code, then hung up.
                    isCallClosed = IsCallClosed(callDataAsXml);
                    // A close without ToID uses the link to the partner's FromID, the same lookup
                    // the write step uses.
                    if (isCallClosed && string.IsNullOrEmpty(toID) && !string.IsNullOrEmpty(fromID))
                    {
                        toID = dbHelper.GetCad2Cad2CallLinkGuid(fromID, api).Trim();
                    }
                    // A close that resolves to no local call does nothing, and no submission is
                    // created for it.
                    if (isCallClosed && !string.IsNullOrEmpty(toID))
                    {
                        // A submission is recorded only when the header carried a SubmissionID.
                        // The id itself is not passed to CreateSubmission.
                        if (!string.IsNullOrEmpty(submissionID))
                        {
                            submissionGuid = _submissionMPSManager.CreateSubmission(SubmissionStatus.Pending, SubmissionMPSType.Cad2Cad, TransactionType.Insert, "", CaseTypeMPS.Call, _modelApi.Name, true);
                        }
                        _cadXBus.CTSetUpCallTools();
                        // Hanging with the close action code happens only if the bus allows it. A
                        // refusal is recorded, but the hang-up below still runs.
                        if (_cadXBus.CTCanHangCall(toID, _closeActionCode))
                        {
                            _cadXBus.CTHangCall(toID, _closeActionCode);
                        }
                        else
                        {
                            reasonCannot = _cadXBus.CTReasonCannot;
                        }
                        // The record buffer is kept only when the hang-up returns 1 and the closed
                        // record is read back. Both calls use the translated header OperatorID.
                        if (_cadXBus.CTHangUpCall(operatorID, toID, false) == 1 && _cadXBus.CTGetClosedDispatchRecord(operatorID, toID))
                        {
                            callDispatchRecordBuffer = _cadXBus.CTrDISPATCH.tRecBuffer;
                        }
                        // errorMsg is replaced by the call tools' message here, so a message from
                        // the write step is not logged when the same packet closes the call.
                        errorMsg = _cadXBus.CTErrorMsg;
                        _cadXBus.CTDisposeCallTools();
                        // The submission succeeds only with the closed record in hand. Otherwise
                        // it is marked Failed.
                        if (!string.IsNullOrEmpty(submissionGuid))
                        {
                            if (string.IsNullOrEmpty(callDispatchRecordBuffer))
                                _submissionMPSManager.UpdateSubmissionStatus(submissionGuid, SubmissionStatus.Failed);
                            else
                                _submissionMPSManager.SucceedSubmission(submissionGuid);
                        }
                    }
                }
                );

                try
                {
                    dataTask1.Wait();
                }

                catch (AggregateException aggregateException)
                {
                    foreach (var exception in aggregateException.Flatten().InnerExceptions)
                    {
                        _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "CadPacketManagerInbound", "MethodName", "DoClosedCallForServiceUpdateWorker", "AggregateException", exception.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                // If a submission had been created, it is marked Failed before the exception is
                // logged.
                if (!string.IsNullOrEmpty(submissionGuid))
                {
                    _submissionMPSManager.UpdateSubmissionStatus(submissionGuid, SubmissionStatus.Failed);
                }

                _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "CadPacketManagerInbound", "MethodName", "DoClosedCallForServiceUpdateWorker", "Exception", ex.Message);
            }
            finally
            {
                if (dbHelper != null)
                {
                    dbHelper.Dispose();
                    dbHelper = null;
                }
                // Refusal and error text from the task are logged after the DBHelper is disposed.
                if (!string.IsNullOrEmpty(reasonCannot))
                {
                    _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "CadPacketManagerInbound", "MethodName", "DoClosedCallForServiceUpdateWorker", "CadExBus call reasom cannot", reasonCannot);
                }
                if (!string.IsNullOrEmpty(errorMsg))
                {
                    _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "CadPacketManagerInbound", "MethodName", "DoClosedCallForServiceUpdateWorker", "CadExBus call error ", errorMsg);
                }
                _traceLogSource.TraceEvent(TraceEventType.Information, 3, "{0}:{1}  {2}:{3}  {4}", "ClassName", "CadPacketManagerInbound", "MethodName", "DoClosedCallForServiceUpdateWorker", "Exiting method with FromID " + fromID + " ToId " + toID);
            }
        }

        /// <summary>
        /// Reads the header of a chat packet and hands the packet XML to DoSendChatMessageWorker.
        /// That worker turns it into outbound chat XML published through ChatMessage.
        /// </summary>
        public void DoSendMessage(string callDataAsXml, Dictionary<string, string> header)
        {
            try
            {
                string transID = string.Empty;
                string queryType = string.Empty;
                string queueName = string.Empty;
                string fromServer = string.Empty;
                string fromID = string.Empty;
                string toID = string.Empty;
                string operatorID = string.Empty;
                string wSID = string.Empty;
                string agency = string.Empty;
                string jurisdiction = string.Empty;
                string zone = string.Empty;
                string maxReplies = string.Empty;
                string timeStamp = string.Empty;

                foreach (KeyValuePair<string, string> header1 in header)
                {
                    string apiTranslationValue = string.Empty;

                    switch (header1.Key.ToString().Trim())
                    {
                        case "TransID":
                            transID = header1.Value.Trim();
                            break;
                        case "QueryType":
                            queryType = header1.Value.Trim();
                            break;
                        case "QueueName":
                            queueName = header1.Value.Trim();
                            break;
                        case "FromServer":
                            fromServer = header1.Value.Trim();
                            break;
                        case "FromID":
                            fromID = header1.Value.Trim();
                            break;
                        case "ToID":
                            toID = header1.Value.Trim();
                            break;
                        case "OperatorID":
                            apiTranslationValue = _apiTranslation.GetAPITranslationValue(_cadClient, ApiTableItentifier.LawPersonnel, header1.Value.Trim());
                            operatorID = string.IsNullOrEmpty(apiTranslationValue) ? _modelApi.ApiTranslations.LawPersonnelDefault.Value : apiTranslationValue;
                            break;
                        case "WSID":
                            wSID = header1.Value.Trim();
                            break;
                        case "Agency":
                            agency = header1.Value.Trim();
                            break;
                        case "Jurisdiction":
                            apiTranslationValue = _apiTranslation.GetAPITranslationValue(_cadClient, ApiTableItentifier.Jurisdictions, header1.Value.Trim());
                            jurisdiction = string.IsNullOrEmpty(apiTranslationValue) ? _modelApi.ApiTranslations.JurisdictionDefault.Value : apiTranslationValue;
                            break;
                        case "Zone":
                            apiTranslationValue = _apiTranslation.GetAPITranslationValue(_cadClient, ApiTableItentifier.DispatchZones, header1.Value.Trim());
                            zone = string.IsNullOrEmpty(apiTranslationValue) ? _modelApi.ApiTranslations.DispatchZoneDefault.Value : apiTranslationValue;
                            break;
                        case "MaxReplies":
                            maxReplies = header1.Value.Trim();
                            break;
                        case "TimeStamp":
                            timeStamp = header1.Value.Trim();
                            break;
                    }
                }

                if (!string.IsNullOrEmpty(maxReplies))
                {
                    if (Convert.ToInt16(maxReplies) > 0)
                    {
                        Convert.ToInt16(maxReplies);
                    }
                }

                // Only the packet XML decides what is built. The header values are passed but not
                // used to choose the message.
                DoSendChatMessageWorker(transID, queryType, queueName, fromServer,
                    fromID, toID, operatorID, wSID, agency, jurisdiction,
                    zone, maxReplies, timeStamp, callDataAsXml);
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "CadPacketManagerInbound", "MethodName", "DoSendMessage", "Exception", ex.Message);
            }
        }

        /// <summary>
        /// Runs on the calling thread, with no task. It builds one of three messages from the chat
        /// fields and publishes it through ChatMessage. A parse failure is logged and nothing is
        /// published.
        /// </summary>
        private void DoSendChatMessageWorker(string transID, string queryType, string queueName, string fromServer,
            string fromID, string toID, string operatorID, string wSID, string agency, string jurisdiction,
            string zone, string maxReplies, string timeStamp, string callDataAsXml)
        {
            try
            {
                XDocument callXMLDataInputDoc = XDocument.Parse(callDataAsXml);

                Dictionary<string, string> chatFields = _xmlHelper.GetFieldsFromChatMessage(callXMLDataInputDoc);

                string senderID = string.Empty;
                string receiverID = string.Empty;
                string chatMessage = string.Empty;
                string uniqueGuid = string.Empty;
                string messageSubjectText = string.Empty;

                foreach (var chatField in chatFields)
                {
                    // Empty values are skipped, so an empty field never replaces one set earlier
                    // and unset fields stay string.Empty.
                    if (chatField.Value != String.Empty)
                    {
                        // Keys are matched exactly as the helper returns them, without trimming.
                        switch (chatField.Key.ToString())
                        {
                            case "SenderID":
                                senderID = chatField.Value;
                                break;
                            case "ReceiverID":
                                receiverID = chatField.Value;
                                break;
                            case "MessageBody":
                                chatMessage = chatField.Value;
                                break;
                            case "MessageSubjectText":
                                messageSubjectText = chatField.Value;
                                break;
                        }
                    }
                }

                // The subject test comes first. A packet with this exact subject is built as a
                // user list response even if it is addressed to MESSAGEDIRECTORY.
                if (messageSubjectText == "External CAD Distribution List")
                {
                    // The body holds the partner's user list, which
                    // BuildChatUserListResponseMessage splits into entries.
                    ChatMessage = BuildChatUserListResponseMessage(receiverID, chatMessage);
                }
                else if (receiverID.ToUpper() == "MESSAGEDIRECTORY")
                {
                    // A message addressed to MESSAGEDIRECTORY, in any letter case, becomes a user
                    // list request on behalf of its sender; its body is not used.
                    ChatMessage = BuildChatUserListRequestMessage(senderID);
                }
                else
                {
                    // Anything else is relayed as a one-to-one chat message from sender to
                    // receiver.
                    ChatMessage = BuildChatMessage(senderID, receiverID, chatMessage);
                }
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "CadPacketManagerInbound", "MethodName", "DoSendChatMessageWorker", "Exception", ex.Message);
            }
        }

        /// <summary>
        /// Reads an assignment packet's header, which carries the assign values (type, date, duty
        /// time, record type, shift code). Only OperatorID is translated. The payload XML goes to
        /// the worker. Unlike the call and unit methods, Api is taken from the header value itself.
        /// </summary>
        public void DoAssignUpdate(string assignDataAsXml, Dictionary<string, string> header)
        {
            try
            {
                string transID = string.Empty;
                string queryType = string.Empty;
                string fromServer = string.Empty;
                string operatorID = string.Empty;
                string assignUnassign = string.Empty;
                string assignType = string.Empty;
                string assignDate = string.Empty;
                string assignDutyTime = string.Empty;
                string agency = string.Empty;
                string timeStamp = string.Empty;
                string api = string.Empty;
                string submissionID = string.Empty;
                string assignRecType = string.Empty;
                string shiftCode = string.Empty;

                foreach (KeyValuePair<string, string> header1 in header)
                {
                    string apiTranslationValue = string.Empty;

                    switch (header1.Key.ToString().Trim())
                    {
                        case "TransID":
                            transID = header1.Value.Trim();
                            break;
                        case "QueryType":
                            queryType = header1.Value.Trim();
                            break;
                        case "FromServer":
                            fromServer = header1.Value.Trim();
                            break;
                        case "OperatorID":
                            apiTranslationValue = _apiTranslation.GetAPITranslationValue(_cadClient, ApiTableItentifier.LawPersonnel, header1.Value.Trim());
                            operatorID = string.IsNullOrEmpty(apiTranslationValue) ? _modelApi.ApiTranslations.LawPersonnelDefault.Value : apiTranslationValue;
                            break;
                        case "AssignUnassign":
                            assignUnassign = header1.Value.Trim();
                            break;
                        case "AssignType":
                            assignType = header1.Value.Trim();
                            break;
                        case "AssignDate":
                            assignDate = header1.Value.Trim();
                            break;
                        case "AssignDutyTime":
                            assignDutyTime = header1.Value.Trim();
                            break;
                        case "Agency":
                            agency = header1.Value.Trim();
                            break;
                        case "TimeStamp":
                            timeStamp = header1.Value.Trim();
                            break;
                        case "Api":
                            api = header1.Value.Trim();
                            break;
                        case "SubmissionID":
                            submissionID = header1.Value.Trim();
                            break;
                        case "AssignRecType":
                            assignRecType = header1.Value.Trim();
                            break;
                        case "ShiftCode":
                            shiftCode = header1.Value.Trim();
                            break;
                    }
                }

                // The record type and shift code travel in the header and decide, in the worker,
                // which kind of record is written.
                DoAssignUpdateWorker(transID, queryType, fromServer, operatorID,
                    assignUnassign, assignType, assignDate, assignDutyTime,
                    agency, timeStamp, api, submissionID, assignDataAsXml, assignRecType, shiftCode);
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "CadPacketManagerInbound", "MethodName", "DoAssignUpdate", "Exception", ex.Message);
            }
        }


        /// <summary>
        /// Creates a submission when the header had a SubmissionID, writes an assignment or a
        /// history record according to AssignRecType, and marks the submission from the result. Any
        /// other record type does no write, and a created submission is not updated for it.
        /// </summary>
        private void DoAssignUpdateWorker(string transID, string queryType, string fromServer, string operatorID,
            string assignUnassign, string assignType, string assignDate, string assignDutyTime,
            string agency, string timeStamp, string api, string submissionID, string assignDataAsXml, string assignRecType, string shiftCode)
        {
            _traceLogSource.TraceEvent(TraceEventType.Information, 3, "{0}:{1}  {2}:{3}  {4}", "ClassName", "CadPacketManagerInbound", "MethodName", "DoAssignUpdateWorker", "Entering method with");

            DBHelper dbHelper = new DBHelper(_quasaLin);
            string submissionGuid = string.Empty;

            try
            {
                Task dataTask1 = Task.Factory.StartNew(() =>
                    {
                        if (!string.IsNullOrEmpty(submissionID))
                        {
                            submissionGuid = _submissionMPSManager.CreateSubmission(SubmissionStatus.Pending, SubmissionMPSType.Cad2Cad, TransactionType.Insert, "", CaseTypeMPS.Call, _modelApi.Name, true);
                        }

                        // Matched after ToUpper, so "a" and "A" both write an assignment.
                        switch (assignRecType.ToUpper())
                        {
                            // UpdateAssignInfo returns false on any parse or write failure, which
                            // marks the submission Failed.
                            case "A":
                                if (UpdateAssignInfo(assignDataAsXml, assignUnassign, assignType, assignDate, assignDutyTime, assignRecType))
                                {
                                    if (!string.IsNullOrEmpty(submissionGuid))
                                        _submissionMPSManager.SucceedSubmission(submissionGuid);
                                }
                                else
                                {
                                    if (!string.IsNullOrEmpty(submissionGuid))
                                        _submissionMPSManager.UpdateSubmissionStatus(submissionGuid, SubmissionStatus.Failed);
                                }
                                break;
                            // History records also receive the header ShiftCode, which
                            // UpdateHistoryInfo translates itself.
                            case "H":
                                if (UpdateHistoryInfo(assignDataAsXml, assignUnassign, assignType, assignDate, assignDutyTime, assignRecType, shiftCode))
                                {
                                    if (!string.IsNullOrEmpty(submissionGuid))
                                        _submissionMPSManager.SucceedSubmission(submissionGuid);
                                }
                                else
                                {
                                    if (!string.IsNullOrEmpty(submissionGuid))
                                        _submissionMPSManager.UpdateSubmissionStatus(submissionGuid, SubmissionStatus.Failed);
                                }
                                break;
                        }
                    }
                );

                try
                {
                    dataTask1.Wait();
                }

                catch (AggregateException aggregateException)
                {
                    foreach (var exception in aggregateException.Flatten().InnerExceptions)
                    {
                        _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "CadPacketManagerInbound", "MethodName", "DoAssignUpdateWorker", "AggregateException", exception.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                // If a submission had been created, it is marked Failed before the exception is
                // logged.
                if (!string.IsNullOrEmpty(submissionGuid))
                {
                    _submissionMPSManager.UpdateSubmissionStatus(submissionGuid, SubmissionStatus.Failed);
                }
                _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "CadPacketManagerInbound", "MethodName", "DoAssignUpdateWorker", "Exception", ex.Message);
            }
            finally
            {
                if (dbHelper != null)
                {
                    dbHelper.Dispose();
                    dbHelper = null;
                }
                _traceLogSource.TraceEvent(TraceEventType.Information, 3, "{0}:{1}  {2}:{3}  {4}", "ClassName", "CadPacketManagerInbound", "MethodName", "DoAssignUpdateWorker", "Exiting method with FromID");
            }
        }

        private void ClearRecordBuffers()
        {
            try
            {
                _cadXBus.CTrDISPATCH.tClearRec();
                _cadXBus.CTrCallLoc.tClearRec();
                _cadXBus.CTrCALLNARR.tClearRec();
                _cadXBus.CTrCALLPRTY.tClearRec();
                _cadXBus.CTrCALLVEH.tClearRec();
                _cadXBus.CTrOpenCall.tClearRec();
                _cadXBus.CTrPouDisp.tClearRec();
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "CadPacketManagerInbound", "MethodName", "ClearRecordBuffers", "Exception", ex.Message);
            }
        }

        /// <summary>
        /// Sets the call record's field of the packet field's name (the MDB's names are upper case), where it has one.
        /// </summary>
        private void SetCallField(Dispatch callRecord, string name, string value)
        {
            // Every column is compared. Each column whose name matches, ignoring case, gets the
            // value, and a name with no matching column changes nothing.
            for (short i = 0; i < callRecord.tFieldCount; i++)
            {
                if (string.Equals(callRecord.tFieldName(i), name, StringComparison.OrdinalIgnoreCase))
                {
                    callRecord.tSetFieldValue(i, value);
                }
            }
        }

        private List<string> GetCallerEntityType(string guid, string callNum, DBHelper dbHelper)
        {
            List<string> exLinkCreatedIDList = new List<string>();

            try
            {
                exLinkCreatedIDList = dbHelper.GetEntityTypeFromCadExLink(callNum, guid);
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "CadPacketManagerInbound", "MethodName", "GetCallerEntityType", "Exception", ex.Message);
            }

            return exLinkCreatedIDList;
        }

        /// <summary>
        /// Reads the header out of the packet text and returns true only if its QueryType is CLOSE
        /// after trimming and upper-casing. Empty input, a header without QueryType, or any
        /// exception gives false.
        /// </summary>
        private bool IsCallClosed(string callData)
        {
            bool cadPacketIsCallClose = false;
            Dictionary<string, string> cadPacketHeader = null;

            try
            {
                if (!string.IsNullOrEmpty(callData))
                {
                    cadPacketHeader = _xmlHelper.GetHeaderFromCadPacket(callData);

                    foreach (KeyValuePair<string, string> cadPacketField in cadPacketHeader)
                    {
                        string key = cadPacketField.Key.ToString().Trim();

                        // The listed keys are skipped and unknown keys fall through untouched;
                        // only QueryType decides the result.
                        switch (key)
                        {
                            case "TransID":
                            case "QueueName":
                            case "FromServer":
                            case "FromID":
                            case "ToID":
                            case "OperatorID":
                            case "WSID":
                            case "Agency":
                            case "Jurisdiction":
                            case "Zone":
                            case "MaxReplies":
                            case "TimeStamp":
                                break;
                            case "QueryType":
                                if (cadPacketField.Value.Trim().ToUpper() == "CLOSE")
                                {
                                    cadPacketIsCallClose = true;
                                }
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "CadPacketManagerInbound", "MethodName", "IsCallClosed", "Exception", ex.Message);
            }
            finally
            {
                if (cadPacketHeader != null)
                {
                    cadPacketHeader.Clear();
                    cadPacketHeader = null;
                }
            }

            return cadPacketIsCallClose;
        }

        /// <summary>
        /// Pulls assignment fields from the payload, translates the coded ones, and writes them
        /// with the header values through InsertOrUpdateAssignRecord, returning that call's result.
        /// Any exception returns false.
        /// </summary>
        private bool UpdateAssignInfo(string assignDataAsXml, string assignUnassign, string assignType, string assignedDate, string assignDutyTime, string assignRecType)
        {
            try
            {
                XDocument AssignXmlDataInputDoc = XDocument.Parse(assignDataAsXml);

                // A malformed payload throws in the Parse above and is caught, returning false
                // before any write.
                Dictionary<string, string> assignFields = _xmlHelper.GetFieldsFromAssignInfo(AssignXmlDataInputDoc);


                string troop = string.Empty;
                string barracks = string.Empty;
                string assignDate1 = string.Empty;
                string division = string.Empty;
                string subdivision = string.Empty;
                string seq = string.Empty;
                string indicator = string.Empty;
                string shift = string.Empty;
                string id = string.Empty;
                string assignCode = string.Empty;
                string startTime = string.Empty;
                string endTime = string.Empty;
                string dutyCode = string.Empty;
                string finalYn = string.Empty;
                string post = string.Empty;
                string unit = string.Empty;
                string createDate = string.Empty;
                string createTime = string.Empty;
                string createID = string.Empty;
                string modifiedDate = string.Empty;
                string modifiedTime = string.Empty;
                string modifyID = string.Empty;
                string modifiedType = string.Empty;

                foreach (var assignField in assignFields)
                {
                    string apiTranslationValue = string.Empty;

                    // Empty values are skipped, so such a field stays string.Empty and gets no
                    // default. A default applies only to a non-empty value that has no mapping.
                    if (assignField.Value != String.Empty)
                    {
                        // Keys are matched exactly: upper case and untrimmed.
                        switch (assignField.Key.ToString())
                        {
                            case "TROOP":
                                troop = assignField.Value.Trim();
                                break;
                            case "BARRACKS":
                                barracks = assignField.Value.Trim();
                                break;
                            case "ASSIGNDATE":
                                assignDate1 = assignField.Value.Trim();
                                break;
                            case "DIVISION":
                                // Division, subdivision, shift, personnel ids, assign code, duty
                                // code, post and unit are translated with their defaults. Dates,
                                // times, sequence and flags are copied as sent.
                                apiTranslationValue = _apiTranslation.GetAPITranslationValue(_cadClient, ApiTableItentifier.Division, assignField.Value.Trim());
                                division = string.IsNullOrEmpty(apiTranslationValue) ? _modelApi.ApiTranslations.DivisionDefault.Value : apiTranslationValue;
                                break;
                            case "SUBDIVISION":
                                apiTranslationValue = _apiTranslation.GetAPITranslationValue(_cadClient, ApiTableItentifier.SubDivision, assignField.Value.Trim());
                                subdivision = string.IsNullOrEmpty(apiTranslationValue) ? _modelApi.ApiTranslations.SubDivisionDefault.Value : apiTranslationValue;
                                break;
                            case "SEQ":
                                seq = assignField.Value.Trim();
                                break;
                            case "INDICATOR":
                                indicator = assignField.Value.Trim();
                                break;
                            case "SHIFT":
                                apiTranslationValue = _apiTranslation.GetAPITranslationValue(_cadClient, ApiTableItentifier.PoliceShiftDesignator, assignField.Value.Trim());
                                shift = string.IsNullOrEmpty(apiTranslationValue) ? _modelApi.ApiTranslations.PoliceShiftDesignatorDefault.Value : apiTranslationValue;
                                break;
                            case "ID":
                                apiTranslationValue = _apiTranslation.GetAPITranslationValue(_cadClient, ApiTableItentifier.LawPersonnel, assignField.Value.Trim());
                                id = string.IsNullOrEmpty(apiTranslationValue) ? _modelApi.ApiTranslations.LawPersonnelDefault.Value : apiTranslationValue;
                                break;
                            case "ASSIGNCODE":
                                apiTranslationValue = _apiTranslation.GetAPITranslationValue(_cadClient, ApiTableItentifier.AssignCode, assignField.Value.Trim());
                                assignCode = string.IsNullOrEmpty(apiTranslationValue) ? _modelApi.ApiTranslations.AssignCodeDefault.Value : apiTranslationValue;
                                break;
                            case "STARTTIME":
                                startTime = assignField.Value.Trim();
                                break;
                            case "ENDTIME":
                                endTime = assignField.Value.Trim();
                                break;
                            case "DUTYCODE":
                                apiTranslationValue = _apiTranslation.GetAPITranslationValue(_cadClient, ApiTableItentifier.DutyCode, assignField.Value.Trim());
                                dutyCode = string.IsNullOrEmpty(apiTranslationValue) ? _modelApi.ApiTranslations.DutyCodeDefault.Value : apiTranslationValue;
                                break;
                            case "FINALYN":
                                finalYn = assignField.Value.Trim();
                                break;
                            case "POST":
                                apiTranslationValue = _apiTranslation.GetAPITranslationValue(_cadClient, ApiTableItentifier.Posts, assignField.Value.Trim());
                                post = string.IsNullOrEmpty(apiTranslationValue) ? _modelApi.ApiTranslations.PostDefault.Value : apiTranslationValue;
                                break;
                            case "UNIT":
                                apiTranslationValue = _apiTranslation.GetAPITranslationValue(_cadClient, ApiTableItentifier.Units, assignField.Value.Trim());
                                unit = string.IsNullOrEmpty(apiTranslationValue) ? _modelApi.ApiTranslations.UnitDefault.Value : apiTranslationValue;
                                break;
                            case "CREATEDDATE":
                                createDate = assignField.Value.Trim();
                                break;
                            case "CREATEDTIME":
                                createTime = assignField.Value.Trim();
                                break;
                            case "CREATEDID":
                                apiTranslationValue = _apiTranslation.GetAPITranslationValue(_cadClient, ApiTableItentifier.LawPersonnel, assignField.Value.Trim());
                                createID = string.IsNullOrEmpty(apiTranslationValue) ? _modelApi.ApiTranslations.LawPersonnelDefault.Value : apiTranslationValue;
                                break;
                            case "MODIFIEDDATE":
                                modifiedDate = assignField.Value.Trim();
                                break;
                            case "MODIFIEDTIME":
                                modifiedTime = assignField.Value.Trim();
                                break;
                            case "MODIFIEDID":
                                apiTranslationValue = _apiTranslation.GetAPITranslationValue(_cadClient, ApiTableItentifier.LawPersonnel, assignField.Value.Trim());
                                modifyID = string.IsNullOrEmpty(apiTranslationValue) ? _modelApi.ApiTranslations.LawPersonnelDefault.Value : apiTranslationValue;
                                break;
                            case "MODIFIEDTYPE":
                                modifiedType = assignField.Value.Trim();
                                break;
                        }

                    }
                }

                // Both the payload's own dates and the header's assignedDate and assignDutyTime
                // are passed, along with the assign/unassign flag and the record type.
                return _dataAccessHelper.InsertOrUpdateAssignRecord(troop, barracks, assignDate1, division, subdivision, seq, indicator, shift, id, assignCode,
                    startTime, endTime, dutyCode, finalYn, post, unit, createDate, createTime, createID, modifiedDate, modifiedTime, modifyID, modifiedType, assignUnassign,
                    assignType, assignedDate, assignDutyTime, assignRecType);
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "CadPacketManagerInbound", "MethodName", "UpdateAssignInfo", "Exception", ex.Message);

                return false;
            }
        }

        /// <summary>
        /// Pulls history fields from the payload, translates the coded ones, and saves an entry
        /// through SaveAssignPolice. It returns false on an exception or when the helper reports
        /// any message.
        /// </summary>
        private bool UpdateHistoryInfo(string assignDataAsXml, string assignUnassign, string assignType, string assignedDate, string assignDutyTime, string assignRecType, string shiftCode)
        {
            try
            {
                XDocument HistoryXmlDataInputDoc = XDocument.Parse(assignDataAsXml);

                Dictionary<string, string> HistoryFields = _xmlHelper.GetFieldsFromHistoryInfo(HistoryXmlDataInputDoc);
                string troop = string.Empty;
                string barracks = string.Empty;
                string historyDate = string.Empty;
                string division = string.Empty;
                string subdivision = string.Empty;
                string action = string.Empty;
                string codeType = string.Empty;
                string shift = string.Empty;
                string officer1 = string.Empty;
                string officer2 = string.Empty;
                string keyCode = string.Empty;
                string historyTime = string.Empty;
                string odometer = string.Empty;
                string gasPumped = string.Empty;
                string caseNum = string.Empty;
                string equipment1 = string.Empty;
                string equipment2 = string.Empty;
                string jur = string.Empty;
                string dutyCode = string.Empty;
                string dutyType = string.Empty;
                string finalYn = string.Empty;
                string postOrDistrict = string.Empty;
                string unitCode = string.Empty;
                string unitType = string.Empty;
                string createdDate = string.Empty;
                string createdTime = string.Empty;
                string createdId = string.Empty;
                string modifiedDate = string.Empty;
                string modifiedTime = string.Empty;
                string modifiedId = string.Empty;
                string caseType = string.Empty;
                string varPortion = string.Empty;

                foreach (var HistoryField in HistoryFields)
                {
                    string apiTranslationValue = string.Empty;

                    // As with assignments, empty values are skipped and keep no default.
                    if (HistoryField.Value != String.Empty)
                    {
                        // Keys are matched exactly, upper case and untrimmed.
                        switch (HistoryField.Key.ToString())
                        {
                            case "TROOP":
                                troop = HistoryField.Value.Trim();
                                break;
                            case "BARRACKS":
                                barracks = HistoryField.Value.Trim();
                                break;
                            case "HISTORYDATE":
                                historyDate = HistoryField.Value.Trim();
                                break;
                            case "DIVISION":
                                apiTranslationValue = _apiTranslation.GetAPITranslationValue(_cadClient, ApiTableItentifier.Division, HistoryField.Value.Trim());
                                division = string.IsNullOrEmpty(apiTranslationValue) ? _modelApi.ApiTranslations.DivisionDefault.Value : apiTranslationValue;
                                break;
                            case "SUBDIVISION":
                                apiTranslationValue = _apiTranslation.GetAPITranslationValue(_cadClient, ApiTableItentifier.SubDivision, HistoryField.Value.Trim());
                                subdivision = string.IsNullOrEmpty(apiTranslationValue) ? _modelApi.ApiTranslations.SubDivisionDefault.Value : apiTranslationValue;
                                break;
                            case "ACTION":
                                action = HistoryField.Value.Trim();
                                break;
                            case "CODETYPE":
                                codeType = HistoryField.Value.Trim();
                                break;
                            case "SHIFT":
                                apiTranslationValue = _apiTranslation.GetAPITranslationValue(_cadClient, ApiTableItentifier.PoliceShiftDesignator, HistoryField.Value.Trim());
                                shift = string.IsNullOrEmpty(apiTranslationValue) ? _modelApi.ApiTranslations.PoliceShiftDesignatorDefault.Value : apiTranslationValue;
                                break;
                            case "OFFICER1":
                                apiTranslationValue = _apiTranslation.GetAPITranslationValue(_cadClient, ApiTableItentifier.LawPersonnel, HistoryField.Value.Trim());
                                officer1 = string.IsNullOrEmpty(apiTranslationValue) ? _modelApi.ApiTranslations.LawPersonnelDefault.Value : apiTranslationValue;
                                break;
                            case "OFFICER2":
                                apiTranslationValue = _apiTranslation.GetAPITranslationValue(_cadClient, ApiTableItentifier.LawPersonnel, HistoryField.Value.Trim());
                                officer2 = string.IsNullOrEmpty(apiTranslationValue) ? _modelApi.ApiTranslations.LawPersonnelDefault.Value : apiTranslationValue;
                                break;
                            case "KEYCODE":
                                apiTranslationValue = _apiTranslation.GetAPITranslationValue(_cadClient, ApiTableItentifier.LawPersonnel, HistoryField.Value.Trim());
                                keyCode = string.IsNullOrEmpty(apiTranslationValue) ? _modelApi.ApiTranslations.LawPersonnelDefault.Value : apiTranslationValue;
                                break;
                            case "HISTORYTIME":
                                historyTime = HistoryField.Value.Trim();
                                break;
                            case "ODOMETER":
                                odometer = HistoryField.Value.Trim();
                                break;
                            case "GASPUMPED":
                                gasPumped = HistoryField.Value.Trim();
                                break;
                            case "CASENUM":
                                caseNum = HistoryField.Value.Trim();
                                break;
                            case "EQUIPMENT1":
                                equipment1 = HistoryField.Value.Trim();
                                break;
                            case "EQUIPMENT2":
                                equipment2 = HistoryField.Value.Trim();
                                break;
                            case "JUR":
                                apiTranslationValue = _apiTranslation.GetAPITranslationValue(_cadClient, ApiTableItentifier.Jurisdictions, HistoryField.Value.Trim());
                                jur = string.IsNullOrEmpty(apiTranslationValue) ? _modelApi.ApiTranslations.JurisdictionDefault.Value : apiTranslationValue;
                                break;
                            case "DUTYCODE":
                                apiTranslationValue = _apiTranslation.GetAPITranslationValue(_cadClient, ApiTableItentifier.DutyCode, HistoryField.Value.Trim());
                                dutyCode = string.IsNullOrEmpty(apiTranslationValue) ? _modelApi.ApiTranslations.DutyCodeDefault.Value : apiTranslationValue;
                                break;
                            case "DUTYTYPE":
                                dutyType = HistoryField.Value.Trim();
                                break;
                            case "FINALYN":
                                finalYn = HistoryField.Value.Trim();
                                break;
                            case "POSTORDISTRICT":
                                apiTranslationValue = _apiTranslation.GetAPITranslationValue(_cadClient, ApiTableItentifier.Posts, HistoryField.Value.Trim());
                                postOrDistrict = string.IsNullOrEmpty(apiTranslationValue) ? _modelApi.ApiTranslations.PostDefault.Value : apiTranslationValue;
                                break;
                            case "UNITCODE":
                                apiTranslationValue = _apiTranslation.GetAPITranslationValue(_cadClient, ApiTableItentifier.Units, HistoryField.Value.Trim());
                                unitCode = string.IsNullOrEmpty(apiTranslationValue) ? _modelApi.ApiTranslations.UnitDefault.Value : apiTranslationValue;
                                break;
                            case "UNITTYPE":
                                unitType = HistoryField.Value.Trim();
                                break;
                            case "CREATEDDATE":
                                createdDate = HistoryField.Value.Trim();
                                break;
                            case "CREATEDTIME":
                                createdTime = HistoryField.Value.Trim();
                                break;
                            case "CREATEDID":
                                apiTranslationValue = _apiTranslation.GetAPITranslationValue(_cadClient, ApiTableItentifier.LawPersonnel, HistoryField.Value.Trim());
                                createdId = string.IsNullOrEmpty(apiTranslationValue) ? _modelApi.ApiTranslations.LawPersonnelDefault.Value : apiTranslationValue;
                                break;
                            case "MODIFIEDDATE":
                                modifiedDate = HistoryField.Value.Trim();
                                break;
                            case "MODIFIEDTIME":
                                modifiedTime = HistoryField.Value.Trim();
                                break;
                            case "MODIFIEDID":
                                apiTranslationValue = _apiTranslation.GetAPITranslationValue(_cadClient, ApiTableItentifier.LawPersonnel, HistoryField.Value.Trim());
                                modifiedId = string.IsNullOrEmpty(apiTranslationValue) ? _modelApi.ApiTranslations.LawPersonnelDefault.Value : apiTranslationValue;
                                break;
                            case "CASETYPE":
                                caseType = HistoryField.Value.Trim();
                                break;
                            case "VARPORTION":
                                varPortion = HistoryField.Value.Trim();
                                break;
                        }

                    }
                }


                // The header ShiftCode is translated here, and it is the shift passed to
                // SaveAssignPolice. An empty translation becomes PoliceShiftDesignatorDefault.
                string apiTranslationShiftcodeValue = _apiTranslation.GetAPITranslationValue(_cadClient, ApiTableItentifier.PoliceShiftDesignator, shiftCode);
                shiftCode = string.IsNullOrEmpty(apiTranslationShiftcodeValue) ? _modelApi.ApiTranslations.PoliceShiftDesignatorDefault.Value : apiTranslationShiftcodeValue;

                string returnMessage = string.Empty;
                int returnRecordsAffected = 0;

                // The two false flags and the empty string are fixed inputs from here.
                // returnRecordsAffected and returnMessage come back by ref.
                _dataAccessHelper.SaveAssignPolice(keyCode, action, historyDate, historyTime, varPortion,
                                                    officer1, officer2, unitCode, postOrDistrict, shiftCode,
                                                    dutyCode, equipment1, equipment2, gasPumped, odometer, caseNum, false, false, "", ref returnRecordsAffected,
                                                    ref returnMessage, caseType);

                // Any non-empty message counts as a failure, so success depends on the helper
                // leaving the message empty.
                if (!string.IsNullOrEmpty(returnMessage))
                {
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "CadPacketManagerInbound", "MethodName", "UpdateAssignInfo", "Exception", ex.Message);

                return false;
            }
        }

        private string ConvertDegMinSecToDegDec(double latlon)
        {
            string outValue = string.Empty;

            try
            {
                double inValue = latlon;
                double x = (((inValue * 100) - Math.Truncate((inValue * 100))) / 0.6);
                double y = (Math.Truncate((inValue * 100)) + x) / 100;
                double z = Math.Truncate(y);

                outValue = Math.Round((z + ((y - z) / 0.6)), 6).ToString("000.000000");
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "CadPacketManagerInbound", "MethodName", "ConvertDegMinSecToDegDec", "Exception", ex.Message);
            }
            return outValue;
        }

        private string ConvertDegDecToDegMinSec(string latlon)
        {
            string outvalue = string.Empty;

            try
            {
                if (!string.IsNullOrEmpty(latlon))
                {
                    double invalue = Convert.ToDouble(latlon);
                    double x = ((invalue - Math.Truncate(invalue)) * 60);

                    outvalue = ((Math.Truncate((x - Math.Truncate(x)) * 60) / 10000) + (Math.Truncate(x) / 100) + Math.Truncate(invalue)).ToString();
                }
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "CadPacketManagerInbound", "MethodName", "ConvertDegDecToDegMinSec", "Exception", ex.Message);
            }
            return outvalue;
        }

        private string ParseStringNameForStreet(string streetName)
        {
            string street = string.Empty;

            try
            {
                street = streetName.Substring(0, streetName.IndexOf(" "));
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "CadPacketManagerInbound", "MethodName", "ParseStringNameForStreet", "Exception", ex.Message);
            }

            return street;
        }

        private string ParseStreetNameForSuffix(string streetName)
        {
            string suffix = string.Empty;

            try
            {
                suffix = streetName.Substring(streetName.IndexOf(" ") + 1);
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "CadPacketManagerInbound", "MethodName", "ParseStreetNameForSuffix", "Exception", ex.Message);
            }

            return suffix;
        }

        /// <summary>
        /// Removes every hyphen; for example "1-2-3" becomes "123". Any exception is logged and
        /// string.Empty is returned.
        /// </summary>
        private string StripBirthDate(string birthDate)
        {
            string sBirthDate = string.Empty;

            try
            {
                sBirthDate = birthDate.Replace("-", "");
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "CadPacketManagerInbound", "MethodName", "StripBirthDate", "Exception", ex.Message);
            }

            return sBirthDate;
        }

        /// <summary>
        /// Scans the active responder XML for a record whose unit equals unitData exactly and
        /// returns its RESPONDERID, or string.Empty. Responders with empty XML or without a
        /// RESPONDERTABLE element are skipped. A malformed document throws, is logged, and ends the
        /// scan with whatever id had already been found.
        /// </summary>
        private string GetResponderIDFromUnit(string unitData)
        {
            string responderID = string.Empty;
            XDocument existingResponderDocXml = null;
            XElement xmlElementNode = null;
            XElement responderElement = null;

            try
            {
                if (!string.IsNullOrEmpty(unitData))
                {
                    // Enumerating a ConcurrentDictionary while other threads change it does not
                    // throw. Entries changed during the scan may or may not be seen.
                    foreach (var activeResponder in _activeResponderList)
                    {
                        if (string.IsNullOrEmpty(activeResponder.Value)) continue;

                        existingResponderDocXml = XDocument.Parse(activeResponder.Value);

                        xmlElementNode = existingResponderDocXml.Root.Element("RESPONDERTABLE");

                        if (xmlElementNode != null)
                        {
                            // A RESPONDERTABLE of 1 keeps the unit under CurInfoRec/UNIT, and 2
                            // keeps it under FireInfoRec/UNITCODE; any other value is skipped. If
                            // CurInfoRec or FireInfoRec itself is absent, the chained Element call
                            // throws.
                            switch (xmlElementNode.Attribute("Value").Value)
                            {
                                case "1":
                                    xmlElementNode = existingResponderDocXml.Root.Element("CurInfoRec").Element("UNIT");

                                    // continue moves on to the next responder when the unit
                                    // differs or no RESPONDERID is present.
                                    if (xmlElementNode == null || xmlElementNode.Attribute("Value").Value != unitData) continue;

                                    responderElement = existingResponderDocXml.Root.Element("RESPONDERID");

                                    if (responderElement == null) continue;

                                    responderID = responderElement.Attribute("Value").Value;

                                    // break leaves the switch, not the loop, so scanning goes on.
                                    // A later responder with the same unit replaces the id, and
                                    // the last match in enumeration order is returned.
                                    break;
                                case "2":
                                    xmlElementNode = existingResponderDocXml.Root.Element("FireInfoRec").Element("UNITCODE");

                                    if (xmlElementNode != null && xmlElementNode.Attribute("Value").Value == unitData)
                                    {
                                        responderElement = existingResponderDocXml.Root.Element("RESPONDERID");

                                        if (responderElement != null)
                                        {
                                            responderID = responderElement.Attribute("Value").Value;
                                        }
                                    }

                                    break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "CadPacketManagerInbound", "MethodName", "GetResponderIDFromUnit", "Exception", ex.Message);
            }
            finally
            {
                if (existingResponderDocXml != null)
                {
                    existingResponderDocXml = null;
                }

                if (xmlElementNode != null)
                {
                    xmlElementNode = null;
                }

                if (responderElement != null)
                {
                    responderElement = null;
                }
            }

            return responderID;
        }

        /// <summary>
        /// Builds a request for the partner's chat user list in the sender's name. DeviceID is
        /// fixed to Cad2Cad. The request and the response share the same MessageType and are told
        /// apart by ChatUserListType.
        /// </summary>
        private string BuildChatUserListRequestMessage(string senderID)
        {
            string xmlChatRequestMessage = string.Empty;

            try
            {

                XDocument xmlDataInputDoc =

                    new XDocument(
                        new XElement("MDMessage",
                            new XElement("Header",
                                new XElement("MessageType", "XWCU"),
                                new XElement("Version", "1.0"),
                                new XElement("Credential", senderID),
                                new XElement("DeviceID", "Cad2Cad")),
                            new XElement("Body",
                                new XElement("ChatUserListType", "REQUEST"))));

                // DisableFormatting yields single-line XML with no indentation.
                xmlChatRequestMessage = xmlDataInputDoc.ToString(SaveOptions.DisableFormatting);
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "CadPacketManagerInbound", "MethodName", "BuildChatUserListRequestMessage", "Exception", ex.Message);
            }

            return xmlChatRequestMessage;
        }

        /// <summary>
        /// Wraps one chat text in a message with a single sender and a single receiver, each given
        /// by IdentificationID. The sender also fills the Credential element.
        /// </summary>
        private string BuildChatMessage(string senderID, string receiverID, string chatMessage)
        {
            string xmlChatMessage = string.Empty;

            try
            {

                XDocument xmlDataInputDoc =

                    new XDocument(
                        new XElement("MDMessage",
                            new XElement("Header",
                                new XElement("MessageType", "XWCM"),
                                new XElement("Version", "1.0"),
                                new XElement("Credential", senderID),
                                new XElement("DeviceID", "Cad2Cad")),
                            new XElement("Body",
                                new XElement("ChatMessageSenders",
                                    new XElement("Cad2CadChatMessageSender",
                                        new XElement("IdentificationID", senderID))),
                                new XElement("ChatMessageReceivers",
                                    new XElement("Cad2CadChatMessageReceiver",
                                        new XElement("IdentificationID", receiverID))),
                                new XElement("ChatMessage", chatMessage))));

                xmlChatMessage = xmlDataInputDoc.ToString(SaveOptions.DisableFormatting);
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "CadPacketManagerInbound", "MethodName", "BuildChatMessage", "Exception", ex.Message);
            }

            return xmlChatMessage;
        }

        /// <summary>
        /// Turns a plus-separated list of id|description entries into the user list response, with
        /// the receiver as the Credential. On failure it returns string.Empty.
        /// </summary>
        private string BuildChatUserListResponseMessage(string receiverID, string chatMessage)
        {
            string xmlChatResponseMessage = string.Empty;

            try
            {
                // The pattern splits on runs of plus signs, so "A|Alpha++B|Beta" and
                // "A|Alpha+B|Beta" both give two entries. A leading or trailing plus adds an empty
                // entry, and an empty message gives one empty entry; each becomes a user with an
                // empty id.
                List<string> ChatUserList = Regex.Split(chatMessage, "\\++").ToList();

                // Take(1) and Skip(1).Take(1) keep the first and second '|' parts. An entry
                // without '|' gets an empty Description, and any parts after the second are
                // dropped.
                XDocument xmlDataInputDoc =

                    new XDocument(
                        new XElement("MDMessage",
                            new XElement("Header",
                                new XElement("MessageType", "XWCU"),
                                new XElement("Version", "1.0"),
                                new XElement("Credential", receiverID),
                                new XElement("DeviceID", "Cad2Cad")),
                            new XElement("Body",
                                new XElement("ChatUserListType", "RESPONSE"),
                                new XElement("ChatUsers",
                                    from chatUser
                                        in ChatUserList
                                    select new XElement("Cad2CadChatMessageUser",
                                        new XElement("IdentificationID", chatUser.Split('|').Take(1)),
                                        new XElement("Description", chatUser.Split('|').Skip(1).Take(1)))
                                ))));

                xmlChatResponseMessage = xmlDataInputDoc.ToString(SaveOptions.DisableFormatting);
            }
            catch (Exception ex)
            {
                // On failure the result is reset to empty, and that empty string is what
                // ChatMessage then receives.
                xmlChatResponseMessage = string.Empty;

                _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "CadPacketManagerInbound", "MethodName", "BuildChatUserListResponseMessage", "Exception", ex.Message);
            }

            return xmlChatResponseMessage;
        }

        /// <summary>
        /// Error events are always written, Information events only when _isDebug is set, and any
        /// other type is dropped. Events go out with id 3 whatever their type.
        /// </summary>
        private void WriteTraceInformation(TraceEventType traceEventType, string traceInfo)
        {
            switch (traceEventType)
            {
                case TraceEventType.Error:

                    _traceLogSource.TraceEvent(traceEventType, 3, traceInfo);

                    break;
                case TraceEventType.Information:

                    if (_isDebug)
                    {
                        _traceLogSource.TraceEvent(traceEventType, 3, traceInfo);
                    }

                    break;
            }
        }
    }
}
