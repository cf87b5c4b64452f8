/*
 * Turns inbound requests, each a dictionary of named fields plus a dictionary of header values,
 * into work on a CadXBus instance, passing query results to the TransformManager. Each public
 * request method copies known keys into trimmed locals and calls a private worker that runs the
 * bus work on a thread-pool task and blocks on Wait. All workers share the one bus made in the
 * constructor, setting up and disposing its call or responder tools per request. Caller-owned
 * concurrent dictionaries record first-seen calls and responders and list active responders; chat
 * output leaves through PropertyChanged on ChatMessage. Request methods log failures rather than
 * throw.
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
using QuaveVik.Zalvero.CadEx.Server.Common.Helpers;
using QuaveVik.Zalvero.Common;

namespace QuaveVik.Zalvero.CadEx.Server.Managers
{
    /// <summary>
    /// Concurrent calls to the request methods all use the same _cadXBus field, so settings such as
    /// the active responder, the active call and RTOfficerID are set on one shared object by
    /// whichever request runs.
    /// </summary>
    public class CadPacketManagerInbound : INotifyPropertyChanged
    {
        private readonly TraceSource _traceLogSource;
        /// <summary>
        /// Receives every query result through DoTransformQuery; it is the instance passed to the
        /// constructor, so the caller shares it with this class.
        /// </summary>
        public TransformManager _transformManager;
        private CadXBus _cadXBus;
        private XMLHelper _xmlHelper;
        /// <summary>
        /// Action code given to CTCanHangCall and CTHangCall when a call is closed; it is read once
        /// in the constructor, so a configuration change only affects instances built later.
        /// </summary>
        private string _closeActionCode = string.Empty;

        /// <summary>
        /// The four dictionaries below are the caller's own objects, stored by reference: entries
        /// added here are seen by every other holder, and this class never replaces them with
        /// copies.
        /// </summary>
        private ConcurrentDictionary<string, string> _activeCallList;
        /// <summary>
        /// Each value is an XML string that GetResponderIDFromUnit parses to map a unit code to a
        /// responder ID; the keys are not read in this class.
        /// </summary>
        private ConcurrentDictionary<string, string> _activeResponderList;
        /// <summary>
        /// Keyed by call identification ID, with the local time the call was first seen; later
        /// sightings leave that time unchanged. The responder dictionary below works the same way
        /// for responder IDs.
        /// </summary>
        private ConcurrentDictionary<string, DateTime> _inboundFromMelmedorCalls;
        private ConcurrentDictionary<string, DateTime> _inboundFromMelmedorResponders;
        /// <summary>
        /// Upper bound on database polls in DoUnitStatusUpdateWorker, compared directly against the
        /// loop's int counter. Zero or a negative value means no poll is made and toID stays empty.
        /// </summary>
        private double _melmeDorCallNumberRetryCount;

        private QuasaLin _quasaLin;

        /// <summary>
        /// Builds the instance in a fixed order: configuration values first, then the shared
        /// dictionaries and transform manager, and last a new bus that is initialized and started,
        /// so the bus is already processing when the constructor returns. Unlike the request
        /// methods, the constructor has no try block, so an exception from configuration reading or
        /// bus start-up reaches the caller.
        /// </summary>
        public CadPacketManagerInbound(QuasaLin quasaLin, string logonId, ConcurrentDictionary<string, DateTime> inboundFromMelmedorCalls, ConcurrentDictionary<string, DateTime> inboundFromMelmedorResponders, ConcurrentDictionary<string, string> activeCallList, ConcurrentDictionary<string, string> activeResponderList, TransformManager transformManager)
        {
            _quasaLin = quasaLin; 

            _traceLogSource = new TraceSource("TraceLogSource", SourceLevels.All);

            // A missing or empty MelmeDorToZALVEROCloseActionCode setting falls back to XW.
            _closeActionCode = AppConfigIO.GetXMLSetting("MelmeDorToZALVEROCloseActionCode");
            if (string.IsNullOrEmpty(_closeActionCode))
            {
                _closeActionCode = "XW";
            }

            // TryParse fails on a missing or non-numeric setting, which gives the default of 100
            // polls; a parsed value such as 25 is used as it is, with no lower or upper bound
            // applied.
            if (!double.TryParse(AppConfigIO.GetXMLSetting("MelmeDorCallNumberRetryCount"), out _melmeDorCallNumberRetryCount))
            {
                _melmeDorCallNumberRetryCount = 100.00d;
            }

            _xmlHelper = new XMLHelper();

            _activeCallList = activeCallList;
            _activeResponderList = activeResponderList;
            _inboundFromMelmedorCalls = inboundFromMelmedorCalls;
            _inboundFromMelmedorResponders = inboundFromMelmedorResponders;
            
            _transformManager = transformManager; 

            // Each instance creates its own bus here instead of receiving one from the caller.
            _cadXBus = new ZalvaLia.CadXBus();
            _cadXBus.Initialize(3000, logonId, "IN", 20);
            _cadXBus.StartProcessing();
        }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises PropertyChanged only when at least one handler is attached; with none, setting
        /// ChatMessage just stores the value.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private string chatMessage;
        /// <summary>
        /// The only way a chat result leaves this class: DoSendChatMessageWorker assigns each built
        /// message here, and the setter raises PropertyChanged every time, even when the value is
        /// unchanged or empty because a builder failed.
        /// </summary>
        public string ChatMessage
        {
            get
            {
                return chatMessage;
            }
            set
            {
                chatMessage = value;

                OnPropertyChanged("ChatMessage");
            }
        }

        /// <summary>
        /// Records the first time a call ID arrives, and an ID already present keeps its original
        /// time. If another thread adds the same ID between the ContainsKey check and TryAdd,
        /// TryAdd returns false and this is logged as an error; a null ID makes the dictionary
        /// throw, which is logged and swallowed.
        /// </summary>
        private void AddMelmedorCall(string fromId, DateTime dateTime)
        {
            try
            {              
                if (!_inboundFromMelmedorCalls.ContainsKey(fromId))
                {
                    if (!_inboundFromMelmedorCalls.TryAdd(fromId, dateTime))
                    {
                        _traceLogSource.TraceEvent(TraceEventType.Error, (int)TraceEvents.General, "{0}:{1}" + "  " + "{2}:{3}" + "  " + "{4}:{5}", "ClassName", "CadPacketManagerInbound", "MethodName", "AddMelmedorCall", "Failure", "Try Add Failed");
                    }
                }
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, (int)TraceEvents.General, "{0}:{1}" + "  " + "{2}:{3}" + "  " + "{4}:{5}", "ClassName", "CadPacketManagerInbound", "MethodName", "AddMelmedorCall", "Exception", ex.Message);
            }
        }

        /// <summary>
        /// Follows the same rule as AddMelmedorCall, but losing the TryAdd race is ignored without a
        /// log entry.
        /// </summary>
        private void AddMelmedorResponder(string responderId, DateTime dateTime)
        {
            try
            {
                if (!_inboundFromMelmedorResponders.ContainsKey(responderId))
                {
                    _inboundFromMelmedorResponders.TryAdd(responderId, dateTime);
                }
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, (int)TraceEvents.General, "{0}:{1}" + "  " + "{2}:{3}" + "  " + "{4}:{5}", "ClassName", "CadPacketManagerInbound", "MethodName", "AddMelmedorResponder", "Exception", ex.Message);
            }
        }

        /// <summary>
        /// Entry point for vehicle queries. Unrecognised field keys are ignored and absent ones
        /// leave their local as an empty string, so the worker never receives null. A null value
        /// makes Trim throw, which the outer catch logs, and no query is sent.
        /// </summary>
        public void QueryVehicle(Dictionary<string, string> fields, Dictionary<string, string> header)
        {
            try
            {
                string regNumber = string.Empty;
                string regCategory = string.Empty;
                string regState = string.Empty;
                string make = string.Empty;
                string model = string.Empty;
                string year = string.Empty;
                string VIN = string.Empty;
                string color = string.Empty;
                string secondaryColor = string.Empty;
                string regEffectiveDate = string.Empty;
                string regExpirationDate = string.Empty;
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

                foreach (KeyValuePair<string, string> kvp in fields)
                {
                    // Keys are trimmed before matching, so a key with stray spaces still matches;
                    // the comparison against the MelmeDorConstants names is otherwise exact and
                    // case-sensitive.
                    switch (kvp.Key.ToString().Trim())
                    {
                        case MelmeDorConstants.RegistrationIdentification:
                            regNumber = kvp.Value.Trim();
                            break;
                        case MelmeDorConstants.ItemCategoryText:
                            itemCategory = kvp.Value.Trim();
                            break;
                        case MelmeDorConstants.ItemMakeName:
                            make = kvp.Value.Trim();
                            break;
                        case MelmeDorConstants.ItemModelName:
                            model = kvp.Value.Trim();
                            break;
                        case MelmeDorConstants.ItemModelYearDate:
                            year = kvp.Value.Trim();
                            break;
                        case MelmeDorConstants.VehicleIdentification:
                            VIN = kvp.Value.Trim();
                            break;
                        case MelmeDorConstants.ConveyanceColorPrimaryText:
                            color = kvp.Value.Trim();
                            break;
                        case MelmeDorConstants.ConveyanceColorSecondaryText:
                            secondaryColor = kvp.Value.Trim();
                            break;
                        case MelmeDorConstants.RegistrationEffectiveDate:
                            regEffectiveDate = kvp.Value.Trim();
                            break;
                        case MelmeDorConstants.RegistrationExpirationDate:
                            regExpirationDate = kvp.Value.Trim();
                            break;
                        case MelmeDorConstants.RegistrationJurisdictionNCICLISCode:
                            regState = kvp.Value.Trim();
                            break;
                        case MelmeDorConstants.LocationCountyName:
                            regCounty = kvp.Value.Trim();
                            break;
                        case MelmeDorConstants.ConveyanceRegistationTownCode:
                            regTownCode = kvp.Value.Trim();
                            break;
                        case MelmeDorConstants.ConveyanceRegistrationPlateCategoryText:
                            regCategory = kvp.Value.Trim();
                            break;
                    }
                }

                //create a header
                foreach (KeyValuePair<string, string> kvp in header)
                {
                    // The same thirteen header names are read by every request method; each
                    // recognised value is trimmed, and any other header key is skipped.
                    switch (kvp.Key.ToString().Trim())
                    {

                        case "TransID":
                            transID = kvp.Value.Trim();
                            break;
                        case "QueryType":
                            queryType = kvp.Value.Trim();
                            break;
                        case "QueueName":
                            queueName = kvp.Value.Trim();
                            break;
                        case "FromServer":
                            fromServer = kvp.Value.Trim();
                            break;
                        case "FromID":
                            fromID = kvp.Value.Trim();
                            break;
                        case "ToID":
                            toID = kvp.Value.Trim();
                            break;
                        case "OperatorID":
                            operatorID = kvp.Value.Trim();
                            break;
                        case "WSID":
                            wSID = kvp.Value.Trim();
                            break;
                        case "Agency":
                            agency = kvp.Value.Trim();
                            break;
                        case "Jurisdiction":
                            jurisdiction = kvp.Value.Trim();
                            break;
                        case "Zone":
                            zone = kvp.Value.Trim();
                            break;
                        case "MaxReplies":
                            maxReplies = kvp.Value.Trim();
                            break;
                        case "TimeStamp":
                            timeStamp = kvp.Value.Trim();
                            break;
                    }
                }

                // MaxReplies becomes the list limit only when it parses as a positive Int16: 25
                // gives 25, while 0 or -3 leaves 0, and an empty value skips parsing. Text such as
                // abc, or a value above 32767 such as 40000, makes Convert throw, and the whole
                // query is abandoned and logged.
                if (!String.IsNullOrEmpty(maxReplies))
                {
                    if (Convert.ToInt16(maxReplies) > 0)
                    {
                        listLimit = Convert.ToInt16(maxReplies);
                    }
                }

                // Both the parsed listLimit and the raw maxReplies string go to the worker: the
                // limit goes into the bus query, and the string is passed through to the
                // transform.
                QueryVehicleWorker(regNumber, regState, regCategory, make, model, year, VIN, color, secondaryColor, regEffectiveDate, regExpirationDate, regCounty, regTownCode, itemCategory, listLimit, transID, queryType, queueName, fromServer, fromID, toID,
                    operatorID, wSID, agency, jurisdiction, zone, maxReplies, timeStamp);
                
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, (int)TraceEvents.General, "{0}:{1}" + "  " + "{2}:{3}" + "  " + "{4}:{5}", "ClassName", "CadPacketManagerInbound", "MethodName", "QueryVehicle", "Exception", ex.Message);
            }
        }

        /// <summary>
        /// Upper-cases every search value, queries the bus with them, and hands the returned string
        /// to DoTransformQuery together with the header values, which are not upper-cased.
        /// </summary>
        private void QueryVehicleWorker(string regNumber, string regState, string regCategory, string make, string model, string year, string VIN, string color, string secondaryColor, string regEffectiveDate, string regExpirationDate, string regCounty, string regTownCode, string itemCategory, short listLimit, 
            string transID, string queryType, string queueName, string fromServer, string fromID, string toID, string operatorID, string wSID, string agency, string jurisdiction, string zone, string maxReplies, string timeStamp)
        {
            _traceLogSource.TraceEvent(TraceEventType.Information, (int)TraceEvents.Messages, "{0}:{1}" + "  " + "{2}:{3}" + "  " + "{4}", "ClassName", "CadPacketManagerInbound", "MethodName", "QueryVehicleWorker", "Entering method");
          
            try
            {
                // The query runs on a thread-pool task, but the Wait below blocks this thread
                // until it ends, so the caller sees the same order of effects as a direct call. An
                // exception thrown inside the task is not seen here directly; it arrives wrapped
                // in an AggregateException from Wait.
                Task queryVehicleTask = Task.Factory.StartNew(() =>
                {
                    // The bus result is passed to the transform as it is returned, with no empty
                    // or null check, unlike the call-for-service path.
                    string zalveroBusResult = _cadXBus.QueryVehicle(regNumber.ToUpper(), regState.ToUpper(), regCategory.ToUpper(), make.ToUpper(), model.ToUpper(), year.ToUpper(), VIN.ToUpper(), color.ToUpper(), secondaryColor.ToUpper(), regEffectiveDate.ToUpper(), regExpirationDate.ToUpper(),
                           regCounty.ToUpper(), regTownCode.ToUpper(), itemCategory.ToUpper(), listLimit);

                    _transformManager.DoTransformQuery(zalveroBusResult, transID, queryType, queueName, fromServer, fromID, toID,
                                                       operatorID, wSID, agency, jurisdiction, zone, maxReplies, timeStamp);
                });

                try
                {
                    queryVehicleTask.Wait();
                }
                catch (AggregateException ae)
                {
                    // Flatten unwraps nested AggregateExceptions so each underlying error is
                    // logged on its own line. Nothing is rethrown, so the caller cannot tell a
                    // failed query from a successful one.
                    foreach (Exception e in ae.Flatten().InnerExceptions)
                    {
                        _traceLogSource.TraceEvent(TraceEventType.Error, (int)TraceEvents.General, "{0}:{1}" + "  " + "{2}:{3}" + "  " + "{4}:{5}", "ClassName", "CadPacketManagerInbound", "MethodName", "QueryVehicleWorker", "AggregateException", e.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches failures raised outside the task itself, such as a failure to start it.
                _traceLogSource.TraceEvent(TraceEventType.Error, (int)TraceEvents.General, "{0}:{1}" + "  " + "{2}:{3}" + "  " + "{4}:{5}", "ClassName", "CadPacketManagerInbound", "MethodName", "QueryVehicleWorker", "Exception", ex.Message);
            }

            // Runs on every path, since both catch blocks fall through to it.
            _traceLogSource.TraceEvent(TraceEventType.Information, (int)TraceEvents.Messages, "{0}:{1}" + "  " + "{2}:{3}" + "  " + "{4}", "ClassName", "CadPacketManagerInbound", "MethodName", "QueryVehicleWorker", "Exiting method");
        }

        /// <summary>
        /// Premise query entry point, with the same key handling and MaxReplies rule as
        /// QueryVehicle but address fields instead of vehicle fields. The address radius stays a
        /// string and is upper-cased with the rest.
        /// </summary>
        public void QueryPremise(Dictionary<string, string> fields, Dictionary<string, string> header)
        {
            try
            {
                string streetName = string.Empty;
                string streetNumber = string.Empty;
                string streetPreDir = string.Empty;
                string streetPostDir = string.Empty;
                string streetCategory = string.Empty;
                string city = string.Empty;
                string state = string.Empty;
                string zipCode = string.Empty;
                string aptNumber = string.Empty;
                string addressRadius = string.Empty;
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

                foreach (KeyValuePair<string, string> kvp in fields)
                {
                    switch (kvp.Key.ToString().Trim())
                    {
                        case MelmeDorConstants.AddressRadiusText:
                            addressRadius = kvp.Value.Trim();
                            break;
                        case MelmeDorConstants.StreetNumberText:
                            streetNumber = kvp.Value.Trim();
                            break;
                        case MelmeDorConstants.StreetPredirectionalText:
                            streetPreDir = kvp.Value.Trim();
                            break;
                        case MelmeDorConstants.StreetName:
                            streetName = kvp.Value.Trim();
                            break;
                        case MelmeDorConstants.StreetPostdirectionalText:
                            streetPostDir = kvp.Value.Trim();
                            break;
                        case MelmeDorConstants.StreetCategoryText:
                            streetCategory = kvp.Value.Trim();
                            break;
                        case MelmeDorConstants.LocationCityName:
                            city = kvp.Value.Trim();
                            break;
                        case MelmeDorConstants.LocationStateUSPostalServiceCode:
                            state = kvp.Value.Trim();
                            break;
                        case MelmeDorConstants.LocationPostalCode:
                            zipCode = kvp.Value.Trim();
                            break;
                        case MelmeDorConstants.AddressSecondaryUnitText:
                            aptNumber = kvp.Value.Trim();
                            break;
                    }
                }
                //create a header
                 foreach (KeyValuePair<string, string> kvp in header)
                {
                    switch (kvp.Key.ToString().Trim())
                    {
                        case "TransID":
                            transID = kvp.Value.Trim();
                            break;
                        case "QueryType":
                            queryType = kvp.Value.Trim();
                            break;
                        case "QueueName":
                            queueName = kvp.Value.Trim();
                            break;
                        case "FromServer":
                            fromServer = kvp.Value.Trim();
                            break;
                        case "FromID":
                            fromID = kvp.Value.Trim();
                            break;
                        case "ToID":
                            toID = kvp.Value.Trim();
                            break;
                        case "OperatorID":
                            operatorID = kvp.Value.Trim();
                            break;
                        case "WSID":
                            wSID = kvp.Value.Trim();
                            break;
                        case "Agency":
                            agency = kvp.Value.Trim();
                            break;
                        case "Jurisdiction":
                            jurisdiction = kvp.Value.Trim();
                            break;
                        case "Zone":
                            zone = kvp.Value.Trim();
                            break;
                        case "MaxReplies":
                            maxReplies = kvp.Value.Trim();
                            break;
                        case "TimeStamp":
                            timeStamp = kvp.Value.Trim();
                            break;
                    }
                 }

                if (!String.IsNullOrEmpty(maxReplies))
                {
                    if (Convert.ToInt16(maxReplies) > 0)
                    {
                        listLimit = Convert.ToInt16(maxReplies);
                    }
                }

                QueryPremiseWorker(streetName, streetNumber, streetPreDir, streetPostDir, streetCategory, city, state, zipCode, aptNumber, addressRadius, listLimit, 
                    transID, queryType, queueName, fromServer, fromID, toID, operatorID, wSID, agency, jurisdiction, zone, maxReplies, timeStamp);
               
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, (int)TraceEvents.General, "{0}:{1}" + "  " + "{2}:{3}" + "  " + "{4}:{5}", "ClassName", "CadPacketManagerInbound", "MethodName", "QueryPremise", "Exception", ex.Message);
            }
        }

        /// <summary>
        /// Same task-and-wait pattern as QueryVehicleWorker: address values are upper-cased and
        /// sent to the bus, and the raw result goes to the transform with the header values.
        /// </summary>
        private void QueryPremiseWorker(string streetName, string streetNumber, string streetPreDir, string streetPostDir, string streetCategory, string city, string state, string zipCode, string aptNumber, string addressRadius, short listLimit, 
            string transID, string queryType, string queueName, string fromServer, string fromID, string toID, string operatorID, string wSID, string agency, string jurisdiction, string zone, string maxReplies, string timeStamp)
        {
            _traceLogSource.TraceEvent(TraceEventType.Information, (int)TraceEvents.Messages, "{0}:{1}" + "  " + "{2}:{3}" + "  " + "{4}", "ClassName", "CadPacketManagerInbound", "MethodName", "QueryPremiseWorker", "Entering method");
           
            try
            {
                Task queryPremiseTask = Task.Factory.StartNew(() =>
                {
                    // The listLimit parsed from MaxReplies is the only argument that is not a
                    // string; 0 is passed when MaxReplies was absent, zero or negative.
                    string zalveroBusResult = _cadXBus.QueryPremise(streetName.ToUpper(), streetNumber.ToUpper(), streetPreDir.ToUpper(), streetPostDir.ToUpper(), streetCategory.ToUpper(), city.ToUpper(), state.ToUpper(), zipCode.ToUpper(), aptNumber.ToUpper(), addressRadius.ToUpper(), listLimit);

                    _transformManager.DoTransformQuery(zalveroBusResult, transID, queryType, queueName, fromServer, fromID, toID,
                                                       operatorID, wSID, agency, jurisdiction, zone, maxReplies, timeStamp);
                });

                try
                {
                    queryPremiseTask.Wait();
                }
                catch (AggregateException ae)
                {
                    foreach (Exception e in ae.Flatten().InnerExceptions)
                    {
                        _traceLogSource.TraceEvent(TraceEventType.Error, (int)TraceEvents.General, "{0}:{1}" + "  " + "{2}:{3}" + "  " + "{4}:{5}", "ClassName", "CadPacketManagerInbound", "MethodName", "QueryPremiseWorker", "AggregateException", e.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, (int)TraceEvents.General, "{0}:{1}" + "  " + "{2}:{3}" + "  " + "{4}:{5}", "ClassName", "CadPacketManagerInbound", "MethodName", "QueryPremiseWorker", "Exception", ex.Message);
            }

            _traceLogSource.TraceEvent(TraceEventType.Information, (int)TraceEvents.Messages, "{0}:{1}" + "  " + "{2}:{3}" + "  " + "{4}", "ClassName", "CadPacketManagerInbound", "MethodName", "QueryPremiseWorker", "Exiting method");
        }

        /// <summary>
        /// Person query entry point, with the same key handling and MaxReplies rule as
        /// QueryVehicle. The birth date is the only field changed beyond trimming.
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

                foreach (KeyValuePair<string, string> kvp in fields)
                {
                    switch (kvp.Key.ToString().Trim())
                    {
                        case MelmeDorConstants.PersonAgeMeasure:
                            personAge = kvp.Value.Trim();
                            break;
                        case MelmeDorConstants.PersonBirthDate:
                            // StripBirthDate removes every hyphen, so a value shaped yyyy-MM-dd
                            // reaches the bus as yyyyMMdd, and a value without hyphens passes
                            // unchanged.
                            personBirthDate = StripBirthDate(kvp.Value.Trim());
                            break;
                        case MelmeDorConstants.PersonGivenName:
                            personFirstName = kvp.Value.Trim();
                            break;
                        case MelmeDorConstants.PersonMiddleName:
                            personMiddleName = kvp.Value.Trim();
                            break;
                        case MelmeDorConstants.PersonSurName:
                            personLastName = kvp.Value.Trim();
                            break;
                        case MelmeDorConstants.PersonSexCode:
                            personSex = kvp.Value.Trim();
                            break;
                     }
                }
                //create a header
                foreach (KeyValuePair<string, string> kvp in header)
                {
                    switch (kvp.Key.ToString().Trim())
                    {
                        case "TransID":
                            transID = kvp.Value.Trim();
                            break;
                        case "QueryType":
                            queryType = kvp.Value.Trim();
                            break;
                        case "QueueName":
                            queueName = kvp.Value.Trim();
                            break;
                        case "FromServer":
                            fromServer = kvp.Value.Trim();
                            break;
                        case "FromID":
                            fromID = kvp.Value.Trim();
                            break;
                        case "ToID":
                            toID = kvp.Value.Trim();
                            break;
                        case "OperatorID":
                            operatorID = kvp.Value.Trim();
                            break;
                        case "WSID":
                            wSID = kvp.Value.Trim();
                            break;
                        case "Agency":
                            agency = kvp.Value.Trim();
                            break;
                        case "Jurisdiction":
                            jurisdiction = kvp.Value.Trim();
                            break;
                        case "Zone":
                            zone = kvp.Value.Trim();
                            break;
                        case "MaxReplies":
                            maxReplies = kvp.Value.Trim();
                            break;
                        case "TimeStamp":
                            timeStamp = kvp.Value.Trim();
                            break;
                    }
                }

                if (!String.IsNullOrEmpty(maxReplies))
                {
                    if (Convert.ToInt16(maxReplies) > 0)
                    {
                        listLimit = Convert.ToInt16(maxReplies);
                    }
                }

                QueryPersonWorker(personFirstName, personMiddleName, personLastName, personAge, personBirthDate, personSex, listLimit, 
                    transID, queryType, queueName, fromServer, fromID, toID, operatorID, wSID, agency, jurisdiction, zone, maxReplies, timeStamp);
              
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, (int)TraceEvents.General, "{0}:{1}" + "  " + "{2}:{3}" + "  " + "{4}:{5}", "ClassName", "CadPacketManagerInbound", "MethodName", "QueryPerson", "Exception", ex.Message);
            }
        }

        /// <summary>
        /// Same task-and-wait pattern as QueryVehicleWorker. Age and sex are upper-cased like the
        /// name fields, so a code such as f is sent as F.
        /// </summary>
        private void QueryPersonWorker(string personFirstName, string personMiddleName, string personLastName, string personAge, string personBirthDate, string personSex, short listLimit,
            string transID, string queryType, string queueName, string fromServer, string fromID, string toID, string operatorID, string wSID, string agency, string jurisdiction, string zone, string maxReplies, string timeStamp)
        {
            _traceLogSource.TraceEvent(TraceEventType.Information, (int)TraceEvents.Messages, "{0}:{1}" + "  " + "{2}:{3}" + "  " + "{4}", "ClassName", "CadPacketManagerInbound", "MethodName", "QueryPersonWorker", "Entering method");
           
            try
            {
                Task queryPersonTask = Task.Factory.StartNew(() =>
                {
                    // The birth date was already stripped of hyphens by the entry method, so here
                    // it is only upper-cased like the other fields.
                    string zalveroBusResult = _cadXBus.QueryPerson(personFirstName.ToUpper(), personMiddleName.ToUpper(), personLastName.ToUpper(), personAge.ToUpper(), personBirthDate.ToUpper(), personSex.ToUpper(), listLimit);

                    _transformManager.DoTransformQuery(zalveroBusResult, transID, queryType, queueName, fromServer, fromID, toID,
                                                       operatorID, wSID, agency, jurisdiction, zone, maxReplies, timeStamp);
                });

                try
                {
                    queryPersonTask.Wait();
                }
                catch (AggregateException ae)
                {
                    foreach (Exception e in ae.Flatten().InnerExceptions)
                    {
                        _traceLogSource.TraceEvent(TraceEventType.Error, (int)TraceEvents.General, "{0}:{1}" + "  " + "{2}:{3}" + "  " + "{4}:{5}", "ClassName", "CadPacketManagerInbound", "MethodName", "QueryPersonWorker", "AggregateException", e.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, (int)TraceEvents.General, "{0}:{1}" + "  " + "{2}:{3}" + "  " + "{4}:{5}", "ClassName", "CadPacketManagerInbound", "MethodName", "QueryPersonWorker", "Exception", ex.Message);
            }

            _traceLogSource.TraceEvent(TraceEventType.Information, (int)TraceEvents.Messages, "{0}:{1}" + "  " + "{2}:{3}" + "  " + "{4}", "ClassName", "CadPacketManagerInbound", "MethodName", "QueryPersonWorker", "Exiting method");
        }

        /// <summary>
        /// Call-for-service entry point. Only three fields are read and MaxReplies is not parsed
        /// here, so a non-numeric MaxReplies does not stop this request.
        /// </summary>
        public void QueryCallForService(Dictionary<string, string> fields, Dictionary<string, string> header)
        {         
            try
            {
                string identificationID = string.Empty;
                string activityReasonText = string.Empty;
                // This local is named DateTime, which hides the System.DateTime type inside this
                // method and, as a parameter, inside its worker; that is why the worker writes
                // System.DateTime.Now in full.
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

                foreach (KeyValuePair<string, string> kvp in fields)
                {
                    switch (kvp.Key.ToString().Trim())
                    {
                        case MelmeDorConstants.IdentificationID:
                            identificationID = kvp.Value.Trim();
                            break;
                        case MelmeDorConstants.ActivityReasonText:
                            activityReasonText = kvp.Value.Trim();
                            break;
                        case MelmeDorConstants.DateTime:
                            DateTime = kvp.Value.Trim();
                            break;
                    }
                }
                //create a header
                foreach (KeyValuePair<string, string> kvp in header)
                {
                    switch (kvp.Key.ToString().Trim())
                    {
                        case "TransID":
                            transID = kvp.Value.Trim();
                            break;
                        case "QueryType":
                            queryType = kvp.Value.Trim();
                            break;
                        case "QueueName":
                            queueName = kvp.Value.Trim();
                            break;
                        case "FromServer":
                            fromServer = kvp.Value.Trim();
                            break;
                        case "FromID":
                            fromID = kvp.Value.Trim();
                            break;
                        case "ToID":
                            toID = kvp.Value.Trim();
                            break;
                        case "OperatorID":
                            operatorID = kvp.Value.Trim();
                            break;
                        case "WSID":
                            wSID = kvp.Value.Trim();
                            break;
                        case "Agency":
                            agency = kvp.Value.Trim();
                            break;
                        case "Jurisdiction":
                            jurisdiction = kvp.Value.Trim();
                            break;
                        case "Zone":
                            zone = kvp.Value.Trim();
                            break;
                        case "MaxReplies":
                            maxReplies = kvp.Value.Trim();
                            break;
                        case "TimeStamp":
                            timeStamp = kvp.Value.Trim();
                            break;
                    }
                }

                QueryCallForServiceWorker(identificationID, activityReasonText, DateTime, transID, queryType, queueName, fromServer, fromID, toID,
                    operatorID, wSID, agency, jurisdiction, zone, maxReplies, timeStamp);

            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, (int)TraceEvents.General, "{0}:{1}" + "  " + "{2}:{3}" + "  " + "{4}:{5}", "ClassName", "CadPacketManagerInbound", "MethodName", "QueryCallForService", "Exception", ex.Message);
            }
        }

        /// <summary>
        /// Looks up one call on the bus and, when a result comes back, adds location data from the
        /// database before passing it to the transform. The call ID is recorded as a first-seen
        /// call before the query runs, even if the query later returns nothing.
        /// </summary>
        private void QueryCallForServiceWorker(string identificationID, string activityReasonText, string DateTime,
            string transID, string queryType, string queueName, string fromServer, string fromID, string toID, string operatorID, string wSID, string agency, string jurisdiction, string zone, string maxReplies, string timeStamp)
        {
            _traceLogSource.TraceEvent(TraceEventType.Information, (int)TraceEvents.Messages, "{0}:{1}" + "  " + "{2}:{3}" + "  " + "{4}", "ClassName", "CadPacketManagerInbound", "MethodName", "QueryCallForServiceWorker", "Entering method");

            // One DBHelper per request, created before the try so that the finally can dispose it
            // on every path, including the early return.
            DBHelper dbHelper = new DBHelper(_quasaLin);

            try
            {
                Task queryCallForServiceTask = Task.Factory.StartNew(() =>
                {
                    AddMelmedorCall(identificationID, System.DateTime.Now);

                    // Call tools are set up on the shared bus before the query and disposed at the
                    // end of the task; if anything in between throws, the task ends before
                    // CTDisposeCallTools is reached.
                    _cadXBus.CTSetUpCallTools();

                    //query the cad. CNID is passed, cad returns a call
                    string zalveroBusResult = _cadXBus.QueryCallForService(identificationID.ToUpper(), activityReasonText.ToUpper(), DateTime.ToUpper());

                    // An empty or null result ends the task without calling the transform.
                    if (!string.IsNullOrEmpty(zalveroBusResult))
                    {
                        string city = string.Empty;
                        string state = string.Empty;
                        string zip = string.Empty;
                        string county = string.Empty;

                        // The result must be XML whose root holds DispatchRec/JURISDICTION with a
                        // Value attribute; malformed XML or a missing element throws inside the
                        // task and is logged from the AggregateException. The lookup uses the
                        // jurisdiction from the bus result, not the one from the request header.
                        XDocument xdmessage = XDocument.Parse(zalveroBusResult);
                        XAttribute xAttributeToAdd = new XAttribute("Title", "CallForServiceQuery");
                        // A Title attribute of CallForServiceQuery is added to the root before the
                        // document is passed on; XElement throws if the root already has a Title
                        // attribute.
                        xdmessage.Root.Add(xAttributeToAdd);
                        //Grab jurisdiction from the Message
                        string jurisdictionValue = xdmessage.Root.Element("DispatchRec").Element("JURISDICTION").Attribute("Value").Value;

                        // Location comes from the database, keyed by the message jurisdiction. A
                        // key that is not returned leaves the matching element with an empty
                        // Value.
                        foreach (KeyValuePair<string, string> kvp in dbHelper.GetCityStateZipCounty(jurisdictionValue))
                        {
                            switch (kvp.Key.ToString().Trim())
                            {
                                case "City":
                                    city = kvp.Value.Trim();
                                    break;
                                case "State":
                                    state = kvp.Value.Trim();
                                    break;
                                case "Zip":
                                    zip = kvp.Value.Trim();
                                    break;
                                case "County":
                                    county = kvp.Value.Trim();
                                    break;
                            }
                        }

                        // Appended after the root's existing children in the order CITY, STATE,
                        // ZIP, COUNTY; Add never replaces an element of the same name already
                        // under the root.
                        XElement xeleToAdd_City = new XElement("CITY", new XAttribute("Value", city));
                        xdmessage.Root.Add(xeleToAdd_City);

                        XElement xeleToAdd_State = new XElement("STATE", new XAttribute("Value", state));
                        xdmessage.Root.Add(xeleToAdd_State);

                        XElement xeleToAdd_Zip = new XElement("ZIP", new XAttribute("Value", zip));
                        xdmessage.Root.Add(xeleToAdd_Zip);

                        XElement xeleToAdd_County = new XElement("COUNTY", new XAttribute("Value", county));
                        xdmessage.Root.Add(xeleToAdd_County);

                        // The transform receives the enriched document as text, not the raw bus
                        // result.
                        _transformManager.DoTransformQuery(xdmessage.ToString(), transID, queryType, queueName, fromServer, fromID, toID,
                                                            operatorID, wSID, agency, jurisdiction, zone, maxReplies, timeStamp);
                    }

                    _cadXBus.CTDisposeCallTools();
                });

                try
                {
                    queryCallForServiceTask.Wait();
                }
                catch (AggregateException ae)
                {
                    foreach (Exception e in ae.Flatten().InnerExceptions)
                    {
                        _traceLogSource.TraceEvent(TraceEventType.Error, (int)TraceEvents.General, "{0}:{1}" + "  " + "{2}:{3}" + "  " + "{4}:{5}", "ClassName", "CadPacketManagerInbound", "MethodName", "QueryCallForServiceWorker", "AggregateException", e.Message);
                    }
                }

                // Returning here still runs the finally below, so the helper is disposed and the
                // exit message logged on success as well.
                return;
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, (int)TraceEvents.General, "{0}:{1}" + "  " + "{2}:{3}" + "  " + "{4}:{5}", "ClassName", "CadPacketManagerInbound", "MethodName", "QueryCallForServiceWorker", "Exception", ex.Message);
            }
            finally
            {
                if (dbHelper != null)
                {
                    dbHelper.Dispose();
                    dbHelper = null;
                }
                _traceLogSource.TraceEvent(TraceEventType.Information, (int)TraceEvents.Messages, "{0}:{1}" + "  " + "{2}:{3}" + "  " + "{4}", "ClassName", "CadPacketManagerInbound", "MethodName", "QueryCallForServiceWorker", "Exiting method");
            }
        }

        /// <summary>
        /// Unit status entry point. Nine status fields and the header are copied into trimmed
        /// locals, and MaxReplies is not parsed. All reading of the values, including the timestamp
        /// layout and the numeric flags, happens in the worker.
        /// </summary>
        public void DoUnitStatusUpdate(Dictionary<string, string> fields, Dictionary<string, string> header)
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
                
                foreach (KeyValuePair<string, string> kvp in fields)
                {
                    switch (kvp.Key.ToString().Trim())
                    {
                        case MelmeDorConstants.Surname:
                            surname = kvp.Value.Trim();
                            break;
                        case MelmeDorConstants.Given1:
                            given1 = kvp.Value.Trim();
                            break;
                        case MelmeDorConstants.Given2:
                            given2 = kvp.Value.Trim();
                            break;
                        case MelmeDorConstants.IdentificationID:
                            identificationID = kvp.Value.Trim();
                            break;
                        case MelmeDorConstants.StatusText:
                            statusText = kvp.Value.Trim();
                            break;
                        case MelmeDorConstants.DateTime:
                            dateTime = kvp.Value.Trim();
                            break;
                        case MelmeDorConstants.OutOfVehicle:
                            outOfVehicle = kvp.Value.Trim();
                            break;
                        case MelmeDorConstants.StateHit:
                            stateHit = kvp.Value.Trim();
                            break;
                        case MelmeDorConstants.ResponderInDanger:
                            responderInDanger = kvp.Value.Trim();
                            break;
                    }
                }

                //create a header
                foreach (KeyValuePair<string, string> kvp in header)
                {
                    switch (kvp.Key.ToString().Trim())
                    {

                        case "TransID":
                            transID = kvp.Value.Trim();
                            break;
                        case "QueryType":
                            queryType = kvp.Value.Trim();
                            break;
                        case "QueueName":
                            queueName = kvp.Value.Trim();
                            break;
                        case "FromServer":
                            fromServer = kvp.Value.Trim();
                            break;
                        case "FromID":
                            fromID = kvp.Value.Trim();
                            break;
                        case "ToID":
                            toID = kvp.Value.Trim();
                            break;
                        case "OperatorID":
                            operatorID = kvp.Value.Trim();
                            break;
                        case "WSID":
                            wSID = kvp.Value.Trim();
                            break;
                        case "Agency":
                            agency = kvp.Value.Trim();
                            break;
                        case "Jurisdiction":
                            jurisdiction = kvp.Value.Trim();
                            break;
                        case "Zone":
                            zone = kvp.Value.Trim();
                            break;
                        case "MaxReplies":
                            maxReplies = kvp.Value.Trim();
                            break;
                        case "TimeStamp":
                            timeStamp = kvp.Value.Trim();
                            break;
                    }
                }

                DoUnitStatusUpdateWorker(surname, given1, given2, identificationID, statusText, dateTime, outOfVehicle, stateHit, responderInDanger,
                    transID, queryType, queueName, fromServer, fromID, toID, operatorID, wSID, agency, jurisdiction, zone, maxReplies, timeStamp
                    );
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, (int)TraceEvents.General, "{0}:{1}" + "  " + "{2}:{3}" + "  " + "{4}:{5}", "ClassName", "CadPacketManagerInbound", "MethodName", "DoUnitStatusUpdate", "Exception", ex.Message);
            }
        }

        /// <summary>
        /// Applies one unit's status change on the shared bus. It maps the unit to a responder,
        /// finds the call number if the header lacks one, makes both active on the bus, performs
        /// the action chosen by the status code, and then applies the out-of-vehicle, state-hit and
        /// in-danger flags. Refusals and bus errors are collected during the task and logged in the
        /// finally.
        /// </summary>
        private void DoUnitStatusUpdateWorker(string surname, string given1, string given2, string identificationID, string statusText, string dateTime,
            string outOfVehicle, string stateHit, string responderInDanger, string transID, string queryType, string queueName, string fromServer, string fromID, string toID, string operatorID, string wSID, string agency, string jurisdiction, string zone, string maxReplies, string timeStamp)
        {
            _traceLogSource.TraceEvent(TraceEventType.Information, (int)TraceEvents.Messages, "{0}:{1}" + "  " + "{2}:{3}" + "  " + "{4}", "ClassName", "CadPacketManagerInbound", "MethodName", "DoUnitStatusUpdateWorker", "Entering method with responder ID : " + identificationID.ToUpper());
           
            DBHelper dbHelper = new DBHelper(_quasaLin);

            // Set inside the task's lambda, which captures these locals, and read in the finally
            // after Wait, so they hold whatever the task assigned before it ended or threw.
            string reasonCannot = string.Empty;
            string errorMsg = string.Empty; 
            string infoMsg = string.Empty;

            try
            {
                Task doUnitStatusUpdateTask = Task.Factory.StartNew(() =>
                {

                    string responderId = string.Empty;

                    // TimeStamp is sliced at fixed positions, skipping the characters at positions
                    // 4, 7, 10, 13 and 16: a stamp shaped yyyy-MM-ddTHH:mm:ss gives yyyyMMdd, HHmm
                    // and ss. A stamp shorter than 19 characters, including an absent TimeStamp
                    // header, throws here before any lookup or bus work.
                    string currentDate = timeStamp.Substring(0, 4) + timeStamp.Substring(5, 2) + timeStamp.Substring(8, 2);
                    string currentTime = timeStamp.Substring(11, 2) + timeStamp.Substring(14, 2);
                    string currentSeconds = timeStamp.Substring(17, 2);

                    // Both the unit code and the returned responder ID are upper-cased, so the
                    // lookup matches only list entries whose stored unit value is already in upper
                    // case.
                    responderId = GetResponderIDFromUnit(identificationID.ToUpper()).ToUpper();

                    // The responder is recorded with its first-seen time whether or not the lookup
                    // found a match.
                    AddMelmedorResponder(responderId, System.DateTime.Now);
                    
                    // With no responder found, the task goes straight to the two dispose calls: no
                    // status is applied and nothing is logged about the missing match.
                    if (!string.IsNullOrEmpty(responderId))
                    {
                        // The call number is looked up only when the header gave no ToID but did
                        // give a FromID; a ToID from the header is used as it is.
                        if (string.IsNullOrEmpty(toID) && !string.IsNullOrEmpty(fromID))
                        {
                            // Polls the database every 10 ms until the external agency ID maps to
                            // a call number. It tries up to _melmeDorCallNumberRetryCount times, so
                            // the default of 100 means about one second of sleeping plus query
                            // time. The count is a double, so a setting of 2.5 gives 3 tries. If
                            // no number appears, toID keeps the last lookup result.
                            for (int i = 0; i < _melmeDorCallNumberRetryCount; i++)
                            {
                                Thread.Sleep(10);
                                toID = dbHelper.GetCallNumberFromExternalAgencyID(fromID);

                                if (!string.IsNullOrEmpty(toID))
                                {
                                    break;
                                }
                            }
                        }

                        // Both tool sets are prepared before any responder or call is made active
                        // and are disposed at the end of the task in reverse order. Those dispose
                        // calls also run when no responder was found and this set-up was skipped.
                        _cadXBus.RTSetUpResponderTools();
                        _cadXBus.CTSetUpCallTools();

                        // The operator ID is set on the bus before the responder is made active.
                        _cadXBus.RTOfficerID = operatorID.ToUpper();

                        _cadXBus.RTSetActiveResponder(responderId, true);
                        // The call is made active with whatever toID holds here: the header value,
                        // the last polled result, or empty when neither was available.
                        _cadXBus.CTSetActiveCall(toID, true, false, true);

                        // Each status code first asks the bus whether the action is allowed and,
                        // if not, keeps RTReasonCannot for logging. A leads to RTArrive, C to
                        // RTClear, D to RTDispatch, E to RTEnroute, 1 to 4 to RTArriveAtHos,
                        // RTClearHos, RTPutInQuarters and RTPutInService, and P, Y, S and X to a
                        // duty change. Any other code, including an empty one, performs no action,
                        // but the flags below are still applied.
                        switch (statusText.ToUpper())
                        {
                            case "A":
                                if (_cadXBus.RTCanArrive())
                                {
                                    _cadXBus.RTArrive();
                                }
                                else
                                {
                                    reasonCannot = _cadXBus.RTReasonCannot;
                                }
                                break;
                            case "C":
                                if (_cadXBus.RTCanClear())
                                {
                                    _cadXBus.RTClear();
                                }
                                else
                                {
                                    reasonCannot = _cadXBus.RTReasonCannot;
                                }
                                break;
                            case "D":
                                if (_cadXBus.RTCanDispatch())
                                {
                                    // Dispatch is skipped without any message when toID is blank,
                                    // even though RTCanDispatch allowed it.
                                    if (!string.IsNullOrEmpty(toID.Trim()))
                                        _cadXBus.RTDispatch(toID);
                                }
                                else
                                {
                                    reasonCannot = _cadXBus.RTReasonCannot;
                                }
                                break;
                            case "E":
                                if (_cadXBus.RTCanEnroute())
                                {
                                    _cadXBus.RTEnroute();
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
                                // The status letter itself is passed as the new duty value,
                                // together with the date, time and seconds sliced from TimeStamp;
                                // the permission check uses only the date and time.
                                if (_cadXBus.RTCanChangeDuty(currentDate, currentTime))
                                {
                                    _cadXBus.RTChangeDuty(statusText.ToUpper(), currentDate, currentTime, currentSeconds, "", "", "", "");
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
                                break;
                        }

                        // Read after the action whichever branch ran; the error message is logged
                        // in the finally.
                        errorMsg = _cadXBus.CTErrorMsg;
                        infoMsg = _cadXBus.CTInfoMsg;

                        // The flags are numeric strings: 0 and 1 choose the two actions and any
                        // other integer does nothing. Non-numeric text makes Convert.ToInt32
                        // throw, which ends the task before the later flags and the dispose calls.
                        if (!string.IsNullOrEmpty(outOfVehicle))
                        {
                            if (Convert.ToInt32(outOfVehicle) == 0) //outOfVehicle == false (back in vehicle)
                            {
                                _cadXBus.RTSetBackInVehicle();
                            }
                            else if (Convert.ToInt32(outOfVehicle) == 1) //outOfVehicle == true (out of vehicle)
                            {
                                _cadXBus.RTSetOutOfVehicle();
                            }
                        }

                        // Only 0 triggers an action, clearing the state hit; any other integer
                        // leaves it as it is.
                        if (!string.IsNullOrEmpty(stateHit))
                        {
                            if (Convert.ToInt32(stateHit) == 0) // state hit false
                            {
                                _cadXBus.RTClearStateHit();
                            }
                            else // state hit true - no action
                            {
                                Convert.ToInt32(stateHit);
                            }
                        }

                        // 0 calls RTClearPanic and 1 calls RTSoundPanic; other integers change
                        // nothing.
                        if (!string.IsNullOrEmpty(responderInDanger))
                        {
                            if (Convert.ToInt32(responderInDanger) == 0) // clear panic
                            {
                                _cadXBus.RTClearPanic();
                            }
                            else if (Convert.ToInt32(responderInDanger) == 1) //sound panic
                            {
                                _cadXBus.RTSoundPanic();
                            }
                        }
                    }

                    _cadXBus.CTDisposeCallTools();
                    _cadXBus.RTDisposeResponderTools();
                
                });

                try
                {
                    doUnitStatusUpdateTask.Wait();
                }
                catch (AggregateException ae)
                {
                    foreach (Exception e in ae.Flatten().InnerExceptions)
                    {
                        _traceLogSource.TraceEvent(TraceEventType.Error, (int)TraceEvents.General, "{0}:{1}" + "  " + "{2}:{3}" + "  " + "{4}:{5}", "ClassName", "CadPacketManagerInbound", "MethodName", "DoUnitStatusUpdateWorker", "AggregateException", e.Message);
                    }
                }
                // The finally still runs after this return, disposing the helper and logging any
                // refusal or bus error the task collected.
                return;
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, (int)TraceEvents.General, "{0}:{1}" + "  " + "{2}:{3}" + "  " + "{4}:{5}", "ClassName", "CadPacketManagerInbound", "MethodName", "DoUnitStatusUpdateWorker", "Exception", ex.Message);
            }
            finally
            {
                if (dbHelper != null)
                {
                    dbHelper.Dispose();
                    dbHelper = null;
                }

                // Logged only when the chosen status action was refused; the exit message is
                // logged either way.
                if (!string.IsNullOrEmpty(reasonCannot))
                {
                    _traceLogSource.TraceEvent(TraceEventType.Error, (int)TraceEvents.General, "{0}:{1}" + "  " + "{2}:{3}" + "  " + "{4}:{5}", "ClassName", "CadPacketManagerInbound", "MethodName", "DoUnitStatusUpdateWorker", "CadExBus responder reasom cannot ", reasonCannot);
                }

                if (!string.IsNullOrEmpty(errorMsg))
                {
                    _traceLogSource.TraceEvent(TraceEventType.Error, (int)TraceEvents.General, "{0}:{1}" + "  " + "{2}:{3}" + "  " + "{4}:{5}", "ClassName", "CadPacketManagerInbound", "MethodName", "DoUnitStatusUpdateWorker", "CadExBus responder error ", errorMsg);
                }

                _traceLogSource.TraceEvent(TraceEventType.Information, (int)TraceEvents.Messages, "{0}:{1}" + "  " + "{2}:{3}" + "  " + "{4}", "ClassName", "CadPacketManagerInbound", "MethodName", "DoUnitStatusUpdateWorker", "Exiting method with responder ID : " + identificationID.ToUpper());
            }
        }

        /// <summary>
        /// Closed-call entry point. Only header values are extracted here; the call data XML goes
        /// to the worker unchanged, and the worker parses it for the close check and for the party
        /// and vehicle lists.
        /// </summary>
        public void DoClosedCallForServiceUpdate(string callDataAsXml, Dictionary<string, string> header)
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

                //create a header
                foreach (KeyValuePair<string, string> kvp in header)
                {
                    switch (kvp.Key.ToString().Trim())
                    {

                        case "TransID":
                            transID = kvp.Value.Trim();
                            break;
                        case "QueryType":
                            queryType = kvp.Value.Trim();
                            break;
                        case "QueueName":
                            queueName = kvp.Value.Trim();
                            break;
                        case "FromServer":
                            fromServer = kvp.Value.Trim();
                            break;
                        case "FromID":
                            fromID = kvp.Value.Trim();
                            break;
                        case "ToID":
                            toID = kvp.Value.Trim();
                            break;
                        case "OperatorID":
                            operatorID = kvp.Value.Trim();
                            break;
                        case "WSID":
                            wSID = kvp.Value.Trim();
                            break;
                        case "Agency":
                            agency = kvp.Value.Trim();
                            break;
                        case "Jurisdiction":
                            jurisdiction = kvp.Value.Trim();
                            break;
                        case "Zone":
                            zone = kvp.Value.Trim();
                            break;
                        case "MaxReplies":
                            maxReplies = kvp.Value.Trim();
                            break;
                        case "TimeStamp":
                            timeStamp = kvp.Value.Trim();
                            break;
                    }
                }

                DoClosedCallForServiceUpdateWorker(transID, queryType, queueName, fromServer, fromID, toID, operatorID, wSID, agency, jurisdiction, zone, maxReplies, timeStamp, callDataAsXml);

            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, (int)TraceEvents.General, "{0}:{1}" + "  " + "{2}:{3}" + "  " + "{4}:{5}", "ClassName", "CadPacketManagerInbound", "MethodName", "DoClosedCallForServiceUpdate", "Exception", ex.Message);
            }
        }

        /// <summary>
        /// Closes a call on the bus. Unless the packet's QueryType already says CLOSE or the header
        /// has no ToID, it fetches the dispatch record, copies its parts into tables as configured,
        /// hangs the call with the configured close action code and, if the bus reports it hung up,
        /// fetches the closed dispatch record. Refusals and errors are logged in the finally.
        /// </summary>
        private void DoClosedCallForServiceUpdateWorker(string transID, string queryType, string queueName, string fromServer, string fromID, string toID, string operatorID, string wSID, string agency, string jurisdiction, string zone, string maxReplies, string timeStamp, string callDataAsXml)
        {
            _traceLogSource.TraceEvent(TraceEventType.Information, (int)TraceEvents.Messages, "{0}:{1}" + "  " + "{2}:{3}" + "  " + "{4}", "ClassName", "CadPacketManagerInbound", "MethodName", "DoClosedCallForServiceUpdateWorker", "Entering method with FromID " + fromID + " ToId " + toID);
           
            DBHelper dbHelper = new DBHelper(_quasaLin);

            string errorMsg = string.Empty;
            string reasonCannot = string.Empty;

            // Declared outside the task and captured by the lambda; it only steers the flow inside
            // the task.
            bool isCallClosed = false;
            string callDispatchRecordBuffer = string.Empty;

            try
            {
                Task doClosedCallForServiceTask = Task.Factory.StartNew(() =>
                {

                    // Call tools are set up before the close check, so packets that skip all the
                    // work still set up and dispose them.
                    _cadXBus.CTSetUpCallTools();

                    // The closed state comes from the packet's own QueryType header, read again
                    // from the XML, not from the queryType argument.
                    isCallClosed = IsCallClosed(callDataAsXml);
                    // A packet already marked CLOSE, or one with no ToID, skips all record and
                    // hang-up work.
                    if (!isCallClosed && !string.IsNullOrEmpty(toID))
                    {
                        // CTErrorMsg is read right after the record fetch; a non-empty message
                        // skips building the header and every table step, but the hang-up below
                        // still runs.
                        callDispatchRecordBuffer = _cadXBus.CTGetDispatchRecord(operatorID, toID);
                        errorMsg = _cadXBus.CTErrorMsg;

                        if (string.IsNullOrEmpty(errorMsg))
                        {
                            // isCallClosed is still false throughout this block, so each test
                            // below reduces to its configuration flag and its build call. Table
                            // steps run only when CTBuildCallHeader accepts the fetched record.
                            if ((!isCallClosed) && (_cadXBus.CTBuildCallHeader(callDispatchRecordBuffer)))
                            {
                                // The configuration flag is tested before the build call, so with
                                // the flag off the build method is never called; with it on, a
                                // failed build skips only that one table.
                                if ((!isCallClosed) && (AppConfigIO.GetCallLocationDetailConfiguration() && _cadXBus.CTBuildCallLoc()))
                                {
                                    _cadXBus.CTAddToCallLocTable();
                                }

                                if ((!isCallClosed) && (AppConfigIO.GetCallNarrativeDetailConfiguration() && _cadXBus.CTBuildCallNarr()))
                                {
                                    _cadXBus.CTAddToCallNarrTable();
                                }

                                // Two sources can fill the party table: the bus's own party build
                                // here and, further down, a list built from the inbound call XML,
                                // and both use CTAddToCallPrtyTable when enabled. Vehicles follow
                                // the same pattern with CTAddToCallVehTable.
                                if ((!isCallClosed) && (AppConfigIO.GetCallPartyDetailConfiguration() && _cadXBus.CTBuildCallPrty()))
                                {
                                    _cadXBus.CTAddToCallPrtyTable();
                                }

                                //NTT Call Parties                     
                                if ((!isCallClosed) && (AppConfigIO.GetNTTCallPartiesDetailConfiguration() && _cadXBus.CTBuildCallPrtyList(callDataAsXml)))
                                {
                                    _cadXBus.CTAddToCallPrtyTable();
                                }

                                //NTT Call Vehicles
                                if ((!isCallClosed) && (AppConfigIO.GetNTTCallVehiclesDetailConfiguration() && _cadXBus.CTBuildCallVehList(callDataAsXml)))
                                {
                                    _cadXBus.CTAddToCallVehTable();
                                }
                                if ((!isCallClosed) && (AppConfigIO.GetCallVehicleDetailConfiguration() && _cadXBus.CTBuildCallVeh()))
                                {
                                    _cadXBus.CTAddToCallVehTable();
                                }

                                // The open call table is filled when its configuration flag is on,
                                // unless the call data's disposition value is exactly OTH, which
                                // turns it off for this call only.
                                bool populateOpenCallTable = AppConfigIO.GetOpenCallDetailConfiguration();

                                if (!isCallClosed && QuaveVik.Zalvero.CadEx.Server.Common.Helpers.XMLHelper.ReadElementValueFromXml(callDataAsXml, MelmeDorConstants.CallDataElementCallDispositionValue).Equals("OTH"))
                                {
                                    populateOpenCallTable = false;
                                }

                                if (!isCallClosed && populateOpenCallTable)
                                {
                                    _cadXBus.CTAddToOpenCallTable();
                                }

                                //request only ON DOH and AT DOH for this agency
                                if ((!isCallClosed) && AppConfigIO.GetPouDispDetailConfiguration() && _cadXBus.CTBuildPouDisp())
                                {
                                    _cadXBus.CTAddToPouDispTable();
                                }
                            }
                        }

                        // Reached even when the record fetch reported an error. The local flag is
                        // set to true before the hang is tried, whether or not the hang succeeds.
                        if (!isCallClosed)
                        {
                            isCallClosed = true;

                            // If the bus refuses the close action code, the refusal is logged here
                            // and again from the finally, and CTHangUpCall below is still
                            // attempted.
                            if (_cadXBus.CTCanHangCall(toID, _closeActionCode))
                            {
                                _cadXBus.CTHangCall(toID, _closeActionCode);
                            }
                            else
                            {
                                _traceLogSource.TraceEvent(TraceEventType.Error, (int)TraceEvents.General, "{0}:{1}" + "  " + "{2}:{3}" + "  " + "{4}:{5}", "ClassName", "CadPacketManagerInbound", "MethodName", "DoClosedCallForServiceUpdateWorker", "Reason Cannot", _cadXBus.CTReasonCannot);
                                reasonCannot = _cadXBus.CTReasonCannot;
                            }

                            // Called whether or not CTHangCall ran; only a result equal to
                            // DispOpIsHungUp leads to fetching the closed dispatch record.
                            var dispOp = _cadXBus.CTHangUpCall(fromID, toID, false);
                            if (dispOp == MelmeDorConstants.DispOpIsHungUp)
                            {
                                bool gotDispatchRecordBuffer = _cadXBus.CTGetClosedDispatchRecord(fromID, toID);
                                // This read replaces any error message from the earlier record
                                // fetch, so only the latest bus error is logged in the finally.
                                errorMsg = _cadXBus.CTErrorMsg;

                                // On failure the buffer from the first fetch is logged at
                                // information level and then emptied.
                                if (!gotDispatchRecordBuffer)
                                {
                                    _traceLogSource.TraceEvent(TraceEventType.Information, (int)TraceEvents.Messages, "{0}:{1}" + "  " + "{2}:{3}" + "  " + "{4}:{5}", "ClassName", "CadPacketManagerInbound", "MethodName", "DoClosedCallForServiceUpdateWorker", "callDispatchRecordBuffer", callDispatchRecordBuffer);
                                    callDispatchRecordBuffer = string.Empty;
                                }
                            }
                        }
                    }
                   

                    // Runs for every packet, including closed ones and those with no ToID, after
                    // any record or hang-up work.
                    _cadXBus.CTDisposeCallTools();
                });

                try
                {
                    doClosedCallForServiceTask.Wait();
                }
                catch (AggregateException ae)
                {
                    foreach (Exception e in ae.Flatten().InnerExceptions)
                    {
                        _traceLogSource.TraceEvent(TraceEventType.Error, (int)TraceEvents.General, "{0}:{1}" + "  " + "{2}:{3}" + "  " + "{4}:{5}", "ClassName", "CadPacketManagerInbound", "MethodName", "DoClosedCallForServiceUpdateWorker", "AggregateException", e.Message);
                    }
                }
                return;
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, (int)TraceEvents.General, "{0}:{1}" + "  " + "{2}:{3}" + "  " + "{4}:{5}", "ClassName", "CadPacketManagerInbound", "MethodName", "DoClosedCallForServiceUpdateWorker", "Exception", ex.Message);
            }
            finally
            {
                if (dbHelper != null)
                {
                    dbHelper.Dispose();
                    dbHelper = null;
                }

                if (!string.IsNullOrEmpty(reasonCannot))
                {
                    _traceLogSource.TraceEvent(TraceEventType.Error, (int)TraceEvents.General, "{0}:{1}" + "  " + "{2}:{3}" + "  " + "{4}:{5}", "ClassName", "CadPacketManagerInbound", "MethodName", "DoClosedCallForServiceUpdateWorker", "CadExBus call reasom cannot", reasonCannot);
                }
                if (!string.IsNullOrEmpty(errorMsg))
                {
                    _traceLogSource.TraceEvent(TraceEventType.Error, (int)TraceEvents.General, "{0}:{1}" + "  " + "{2}:{3}" + "  " + "{4}:{5}", "ClassName", "CadPacketManagerInbound", "MethodName", "DoClosedCallForServiceUpdateWorker", "CadExBus call error ", errorMsg);
                }

                _traceLogSource.TraceEvent(TraceEventType.Information, (int)TraceEvents.Messages, "{0}:{1}" + "  " + "{2}:{3}" + "  " + "{4}", "ClassName", "CadPacketManagerInbound", "MethodName", "DoClosedCallForServiceUpdateWorker", "Exiting method with FromID " + fromID + " ToId " + toID);
            }
        }

        /// <summary>
        /// Chat entry point. MaxReplies is parsed here with the same Convert rule as the queries,
        /// so a non-numeric or out-of-range value throws, and the message is dropped and logged.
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
                short listLimit = 0;

                //create a header
                foreach (KeyValuePair<string, string> kvp in header)
                {
                    switch (kvp.Key.ToString().Trim())
                    {
                        case "TransID":
                            transID = kvp.Value.Trim();
                            break;
                        case "QueryType":
                            queryType = kvp.Value.Trim();
                            break;
                        case "QueueName":
                            queueName = kvp.Value.Trim();
                            break;
                        case "FromServer":
                            fromServer = kvp.Value.Trim();
                            break;
                        case "FromID":
                            fromID = kvp.Value.Trim();
                            break;
                        case "ToID":
                            toID = kvp.Value.Trim();
                            break;
                        case "OperatorID":
                            operatorID = kvp.Value.Trim();
                            break;
                        case "WSID":
                            wSID = kvp.Value.Trim();
                            break;
                        case "Agency":
                            agency = kvp.Value.Trim();
                            break;
                        case "Jurisdiction":
                            jurisdiction = kvp.Value.Trim();
                            break;
                        case "Zone":
                            zone = kvp.Value.Trim();
                            break;
                        case "MaxReplies":
                            maxReplies = kvp.Value.Trim();
                            break;
                        case "TimeStamp":
                            timeStamp = kvp.Value.Trim();
                            break;
                    }
                }

                if (!String.IsNullOrEmpty(maxReplies))
                {
                    if (Convert.ToInt16(maxReplies) > 0)
                    {
                        listLimit = Convert.ToInt16(maxReplies);
                    }
                }

                // The header values are passed on, but the worker decides everything from the
                // fields inside the call data XML.
                DoSendChatMessageWorker(transID, queryType, queueName, fromServer, fromID, toID, operatorID, wSID, agency, jurisdiction, zone, maxReplies, timeStamp, callDataAsXml);

            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, (int)TraceEvents.General, "{0}:{1}" + "  " + "{2}:{3}" + "  " + "{4}:{5}", "ClassName", "CadPacketManagerInbound", "MethodName", "DoSendMessage", "Exception", ex.Message);
            }
        }

        /// <summary>
        /// Parses the chat packet, keeps its sender, receiver, body and subject fields, and picks
        /// one of three outgoing messages, which it publishes by assigning ChatMessage. Malformed
        /// XML makes Parse throw; the error is logged and ChatMessage is not set.
        /// </summary>
        private void DoSendChatMessageWorker(string transID, string queryType, string queueName, string fromServer, string fromID, 
            string toID, string operatorID, string wSID, string agency, string jurisdiction, string zone, string maxReplies, string timeStamp, string callDataAsXml)
        {
            try
            {
                //Intercept the External CAD Distribution List message and convert to a Users request
                XDocument chatMessage = XDocument.Parse(callDataAsXml);

                Dictionary<string, string> fieldList = _xmlHelper.GetFieldsFromChatMessage(chatMessage);

                string senderId = string.Empty;
                string receiverId = string.Empty;
                string listCaptionText = string.Empty;
                string messageBody = string.Empty;
                string subject = string.Empty;

                foreach (KeyValuePair<string, string> kvp in fieldList)
                {
                    // Fields with an empty value are skipped, so their locals stay empty; keys are
                    // matched exactly, without the trimming used in the header loops.
                    if (kvp.Value != string.Empty)
                    {
                        switch (kvp.Key.ToString())
                        {
                            case "SenderID":
                                senderId = kvp.Value;
                                break;
                            case "ReceiverID":
                                receiverId = kvp.Value;
                                break;
                            case "MessageBody":
                                messageBody = kvp.Value;
                                break;
                            case "MessageSubjectText":
                                subject = kvp.Value;
                                break;
                            default:
                                break;
                        }
                    }
                }

                // The subject is tested first and must match exactly, including case, so a
                // distribution-list message gives a user-list response even when addressed to
                // MESSAGEDIRECTORY. Otherwise a receiver of MESSAGEDIRECTORY in any case gives a
                // user-list request for the sender, and anything else is forwarded as a plain chat
                // message.
                if (subject == "External CAD Distribution List")
                {
                    ChatMessage = BuildChatUserListResponseMessage(receiverId, messageBody);
                }
                else if (receiverId.ToUpper() == "MESSAGEDIRECTORY")
                {
                    ChatMessage = BuildChatUserListRequestMessage(senderId);
                }
                else
                {
                    ChatMessage = BuildChatMessage(senderId, receiverId, messageBody);
                }
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, (int)TraceEvents.General, "{0}:{1}" + "  " + "{2}:{3}" + "  " + "{4}:{5}", "ClassName", "CadPacketManagerInbound", "MethodName", "DoSendChatMessageWorker", "Exception", ex.Message);
            }
        }
               
        /// <summary>
        /// Calls tClearRec on each of the bus's seven record buffers in turn; the first one that
        /// throws stops the sequence, leaving the later buffers uncleared, and the error is logged.
        /// </summary>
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
                _traceLogSource.TraceEvent(TraceEventType.Error, (int)TraceEvents.General, "{0}:{1}" + "  " + "{2}:{3}" + "  " + "{4}:{5}", "ClassName", "CadPacketManagerInbound", "MethodName", "ClearRecordBuffers", "Exception", ex.Message);
            }
        }

        /// <summary>
        /// Returns the database's entity types for a call, or an empty list if the lookup throws.
        /// The helper comes from the caller and is not disposed here; it takes the call number
        /// first and the guid second, the reverse of this method's parameters.
        /// </summary>
        private List<string> GetCallerEntityType(string guid, string callNum, DBHelper dbHelper)
        {
            List<string> callerEntityList = new List<string>();

            try
            {
                callerEntityList = dbHelper.GetEntityTypeFromCadExLink(callNum, guid);
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, (int)TraceEvents.General, "{0}:{1}" + "  " + "{2}:{3}" + "  " + "{4}:{5}", "ClassName", "CadPacketManagerInbound", "MethodName", "GetCallerEntityType", "Exception", ex.Message);
            }

            return callerEntityList;
        }

        /// <summary>
        /// Reports whether the packet header's QueryType is CLOSE, ignoring surrounding spaces and
        /// case; every other listed header key has no effect. Null or empty data, a parse failure
        /// and a missing QueryType all give false, and parse errors are logged.
        /// </summary>
        private bool IsCallClosed(string callData)
        {
            bool isCallClosed = false;
            Dictionary<string, string> headerList = null;

            try
            {
                if (!string.IsNullOrEmpty(callData))
                {
                    headerList = _xmlHelper.GetHeaderFromCadPacket(callData);

                    foreach (KeyValuePair<string, string> kvp in headerList)
                    {
                        switch (kvp.Key.ToString().Trim())
                        {
                            case "TransID":
                                break;
                            case "QueueName":
                                break;
                            case "FromServer":
                                break;
                            case "FromID":
                                break;
                            case "ToID":
                                break;
                            case "OperatorID":
                                break;
                            case "WSID":
                                break;
                            case "Agency":
                                break;
                            case "Jurisdiction":
                                break;
                            case "Zone":
                                break;
                            case "MaxReplies":
                                break;
                            case "TimeStamp":
                                break;
                            case "QueryType":
                                if (kvp.Value.Trim().ToUpper() == "CLOSE")
                                {
                                    isCallClosed = true;
                                }
                                break;
                        }
                    }
                }
                return isCallClosed;

            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, (int)TraceEvents.General, "{0}:{1}" + "  " + "{2}:{3}" + "  " + "{4}:{5}", "ClassName", "CadPacketManagerInbound", "MethodName", "IsCallClosed", "Exception", ex.Message);
                return isCallClosed;
            }
            finally
            {
                // Empties the header dictionary returned by the helper, after the result has
                // already been worked out.
                if (headerList != null)
                {
                    headerList.Clear();
                    headerList = null;
                }
            }
        }

        #region CAD

        /// <summary>
        /// Converts a value packed as degrees.MMSS into decimal degrees with six places. For
        /// 41.3015, meaning 41 degrees 30 minutes 15 seconds, the digits past the hundredths give
        /// 0.15, and dividing by 0.6 turns 15 seconds into 0.25 minutes. degMin becomes 41.3025,
        /// and its fraction 0.3025 divided by 0.6 adds 0.504167, giving 041.504167. Negative input
        /// keeps its sign because Math.Truncate rounds toward zero.
        /// </summary>
        private string ConvertDegMinSecToDegDec(double latlon)
        {
            string latlonDeg = string.Empty;

            try
            {
              double temp = latlon;
              double min = ((temp * 100) - Math.Truncate(temp * 100)) / 0.6;
              double degMin = (Math.Truncate(temp * 100) + min) / 100;
              double deg = Math.Truncate(degMin);
              latlonDeg = Math.Round(deg + (degMin - deg) / 0.6, 6).ToString("000.000000");
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, (int)TraceEvents.General, "{0}:{1}" + "  " + "{2}:{3}" + "  " + "{4}:{5}", "ClassName", "CadPacketManagerInbound", "MethodName", "ConvertDegMinSecToDegDec", "Exception", ex.Message);
            }

            return latlonDeg;
        }

        private string ConvertDegDecToDegMinSec(string latlon)
        {
            string latlonMinSec = string.Empty;

            try
            {
                if (!string.IsNullOrEmpty(latlon))
                {
                    double temp = Convert.ToDouble(latlon);
                    double min = (temp - Math.Truncate(temp)) * 60;
                    double sec = (min - Math.Truncate(min)) * 60;
                    
                    latlonMinSec = ((Math.Truncate(sec) / 10000) + (Math.Truncate(min) / 100) + Math.Truncate(temp)).ToString();
                }
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, (int)TraceEvents.General, "{0}:{1}" + "  " + "{2}:{3}" + "  " + "{4}:{5}", "ClassName", "CadPacketManagerInbound", "MethodName", "ConvertDegDecToDegMinSec", "Exception", ex.Message);
            }

            return latlonMinSec;
        }

        /// <summary>
        /// Returns the text before the first space, so Main St gives Main. With no space, IndexOf
        /// returns -1 and Substring throws, so an empty string is returned after logging.
        /// </summary>
        private string ParseStringNameForStreet(string streetName)
        {
            string name = string.Empty;

            try 
	        {	
		        name = streetName.Substring(0, streetName.IndexOf(" "));
	        }
	        catch (Exception ex)
	        {
                _traceLogSource.TraceEvent(TraceEventType.Error, (int)TraceEvents.General, "{0}:{1}" + "  " + "{2}:{3}" + "  " + "{4}:{5}", "ClassName", "CadPacketManagerInbound", "MethodName", "ParseStringNameForStreet", "Exception", ex.Message);
	        }

            return name;
        }

        /// <summary>
        /// Returns the text after the first space, so Main St gives St and North Main St gives Main
        /// St. With no space, IndexOf returns -1, the start index becomes 0, and the whole name is
        /// returned rather than an empty suffix.
        /// </summary>
        private string ParseStreetNameForSuffix(string streetName)
        {
            string suffix = string.Empty;

            try
            {
                suffix = streetName.Substring(streetName.IndexOf(" ")+1);
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, (int)TraceEvents.General, "{0}:{1}" + "  " + "{2}:{3}" + "  " + "{4}:{5}", "ClassName", "CadPacketManagerInbound", "MethodName", "ParseStreetNameForSuffix", "Exception", ex.Message);
            }

            return suffix;
        }

        /// <summary>
        /// Removes every hyphen and checks nothing else, so a value in any other layout passes
        /// through unchanged apart from that.
        /// </summary>
        private string StripBirthDate(string birthDate)
        {
            string b4Date = string.Empty;

            try
            {
                b4Date = birthDate.Replace("-","");
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, (int)TraceEvents.General, "{0}:{1}" + "  " + "{2}:{3}" + "  " + "{4}:{5}", "ClassName", "CadPacketManagerInbound", "MethodName", "StripBirthDate", "Exception", ex.Message);
            }
            return b4Date;
        }

        #endregion

        /// <summary>
        /// Finds the responder whose unit matches unitData by parsing every XML value in the active
        /// responder list. RESPONDERTABLE 1 compares CurInfoRec/UNIT, 2 compares
        /// FireInfoRec/UNITCODE, and any other table value or a missing RESPONDERTABLE element
        /// skips the entry. The comparison is exact and case-sensitive, and an empty string is
        /// returned when nothing matches.
        /// </summary>
        private string GetResponderIDFromUnit(string unitData)
        {
            string responderID = string.Empty;
            XDocument responder = null;
            XElement respType = null;
            XElement respID = null;
            try
            {
                if (!String.IsNullOrEmpty(unitData))
                {
                    // The scan does not stop at a match, so when several entries match, the one
                    // visited last wins, and ConcurrentDictionary gives no fixed enumeration
                    // order. An entry that fails to parse or lacks the expected child element
                    // throws, which ends the whole scan and returns whatever was found before it.
                    foreach (KeyValuePair<string, string> kvp in _activeResponderList)
                    {
                        if (!String.IsNullOrEmpty(kvp.Value))
                        {
                            responder = XDocument.Parse(kvp.Value);
                            respType = responder.Root.Element("RESPONDERTABLE");
                            if (respType != null)
                            {
                                // RESPONDERTABLE must carry a Value attribute; without one this
                                // access throws and the scan ends as described above.
                                switch (respType.Attribute("Value").Value)
                                {
                                    case "1": // RESPONDERTABLE[Value=”1”] - CurInfoRec\UNIT[Value=”{unitData}”]
                                        respType = responder.Root.Element("CurInfoRec").Element("UNIT");
                                        if (respType != null && respType.Attribute("Value").Value == unitData)
                                        {
                                            respID = responder.Root.Element("RESPONDERID");
                                            if (respID != null)
                                            {
                                                responderID = respID.Attribute("Value").Value;
                                            }
                                        }
                                        break;
                                    case "2": // RESPONDERTABLE[@Value=”2”] - FireInfoRec\UNITCODE[@Value=”{unitData}”]
                                        respType = responder.Root.Element("FireInfoRec").Element("UNITCODE");
                                        if (respType != null && respType.Attribute("Value").Value == unitData)
                                        {
                                            respID = responder.Root.Element("RESPONDERID");
                                            if (respID != null)
                                            {
                                                responderID = respID.Attribute("Value").Value;
                                            }
                                        }
                                        break;
                                }

                            }
                        }
                    }
                }



            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, (int)TraceEvents.General, "{0}:{1}" + "  " + "{2}:{3}" + "  " + "{4}:{5}", "ClassName", "CadPacketManagerInbound", "MethodName", "GetResponderIDFromUnit", "Exception", ex.Message);
            }
            finally
            {
                if (responder != null)
                {
                    responder = null;
                }
                if (respType != null)
                {
                    respType = null;
                }
                if (respID != null)
                {
                    respID = null;
                }
            }
            return responderID;
        }

        /// <summary>
        /// Builds a user-list request naming the sender as Credential. On failure the empty string
        /// is returned, and ChatMessage still receives it.
        /// </summary>
        private string BuildChatUserListRequestMessage(string senderID)
        {
            string response = string.Empty;

            try
            {
                XDocument doc = new XDocument(
                new XElement("MDMessage",
                    new XElement("Header",
                        new XElement("MessageType", "XWCU"),
                        new XElement("Version", "1.0"),
                        new XElement("Credential", senderID),
                        new XElement("DeviceID", "MELMEDOR")),
                        new XElement("Body",
                            new XElement("ChatUserListType", "REQUEST"))));

                // DisableFormatting writes the whole document on one line without indentation.
                response = doc.ToString(SaveOptions.DisableFormatting);

            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, (int)TraceEvents.General, "{0}:{1}" + "  " + "{2}:{3}" + "  " + "{4}:{5}", "ClassName", "CadPacketManagerInbound", "MethodName", "BuildChatUserListRequestMessage", "Exception", ex.Message);
            }

            return response;
        }

        /// <summary>
        /// Builds a chat message with one sender and one receiver, each given as an
        /// IdentificationID element, and the message text as the ChatMessage element; the sender is
        /// also the Credential in the header.
        /// </summary>
        private string BuildChatMessage(string senderID, string receiverID, string chatMessage)
        {
            string response = string.Empty;

            try
            {
                XDocument doc = new XDocument(
                    new XElement("MDMessage", 
                        new XElement("Header", 
                            new XElement("MessageType", "XWCM"), 
                            new XElement("Version", "1.0"), 
                            new XElement("Credential", senderID), 
                            new XElement("DeviceID", "MELMEDOR")),
                        new XElement("Body", 
                            new XElement("ChatMessageSenders", 
                                new XElement("MelmeDorChatMessageSender", 
                                    new XElement("IdentificationID", 
                                        senderID))), 
                            new XElement("ChatMessageReceivers", 
                                new XElement("MelmeDorChatMessageReceiver", 
                                    new XElement("IdentificationID", 
                                        receiverID))), 
                            new XElement("ChatMessage", 
                                chatMessage))));

                response = doc.ToString(SaveOptions.DisableFormatting);

            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, (int)TraceEvents.General, "{0}:{1}" + "  " + "{2}:{3}" + "  " + "{4}:{5}", "ClassName", "CadPacketManagerInbound", "MethodName", "BuildChatMessage", "Exception", ex.Message);
            }

            return response;
        }

        /// <summary>
        /// Builds the user-list response with receiverID as Credential and one
        /// MelmeDorChatMessageUser element per entry parsed from the message body.
        /// </summary>
        private string BuildChatUserListResponseMessage(string receiverID, string chatMessage)
        {
            string response = string.Empty;

            try
            {
                // The body is split on runs of plus signs, so U1|Desk+U2|Radio gives two entries
                // and ++ counts as a single separator. A leading or trailing plus produces an
                // empty entry, which still becomes a user element with empty content.
                List<string> chatUsersList = Regex.Split(chatMessage, @"\++").ToList();

                // Within an entry, the text before the first bar is the ID and the text between
                // the first and second bar is the description; anything after the second bar is
                // dropped, and an entry with no bar gets an empty Description. Take and Skip
                // return sequences, which XElement adds as text content.
                XDocument doc = new XDocument(
                    new XElement("MDMessage",
                        new XElement("Header", 
                            new XElement("MessageType", "XWCU"), 
                            new XElement("Version", "1.0"), 
                            new XElement("Credential", receiverID), 
                            new XElement("DeviceID", "MELMEDOR")),
                        new XElement("Body", 
                            new XElement("ChatUserListType", "RESPONSE"), 
                            new XElement("ChatUsers", 
                                from chatUser in chatUsersList 
                                select new XElement("MelmeDorChatMessageUser", 
                                    new XElement("IdentificationID", chatUser.Split('|').Take(1)), 
                                    new XElement("Description", chatUser.Split('|').Skip(1).Take(1)))))));

                response = doc.ToString(SaveOptions.DisableFormatting);
            }
            catch (Exception ex)
            {
                response = string.Empty;
                _traceLogSource.TraceEvent(TraceEventType.Error, (int)TraceEvents.General, "{0}:{1}" + "  " + "{2}:{3}" + "  " + "{4}:{5}", "ClassName", "CadPacketManagerInbound", "MethodName", "BuildChatUserListResponseMessage", "Exception", ex.Message);
            }

            return response;
        }

    }
}
