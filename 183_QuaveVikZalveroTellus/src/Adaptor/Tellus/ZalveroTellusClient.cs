using FusionAdapterTools.Models;
using Call = FusionAdapterTools.Models.Call;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using QuaveVik.Zalvero.Business.Common;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Mps.Interfaces.Business.Interface.Definition;
using QuaveVik.Zalvero.Mps.MDBPoller;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using QuaveVik.Zalvero.Tellus.Adaptor.Helpers;

namespace QuaveVik.Zalvero.Tellus.Adaptor.Tellus
{
    /// <summary>
    /// A class to provide basic actions and events to work with the Tellus CADfusion Adaptor.
    /// This class listens to updates from the DranoRo class and converts data into Tellus format
    /// for easy consumption by the Tellus CADfusion Adaptor.
    /// </summary>
    public class ZalveroTellusClient : IEventBoardSubscriber
    {
        #region Private
        private QuasaLin _quasaLin;
        private EventBoard _eventBoard;
        private DranoRo _dbAccess;
        private ZalveroTellusMapper _tellusMapper;
        private LookupDataManager _lookupDataManager;
        private IInterfaceDefinition _interfaceDefinition;
        private bool _disposed = false;
        /// <summary>
        /// Tracing starts off here, unlike the mapper, so only errors are posted until a
        /// TraceOnEventArgs arrives.
        /// </summary>
        private bool _traceOn = false;

        #endregion
        #region Public

        public delegate void TellusCallClosedEventHandler(CallUpdate callUpdate);
        public delegate void TellusCallUpdatedEventHandler(Call tellusCall);
        public delegate void TellusCommentEventHandler(string callNumber, string tellusID, string newComment, DateTimeOffset narrTime);
        public delegate void TellusHeartBeatEventHandler(bool raiseHeartBeat);
        public delegate void TellusStartUpFinishedEventHandler(bool isFinished, List<Call> tellusCalls, List<Unit> units);
        public delegate void TellusStatusUpdateEventHandler(bool isRunning);
        public delegate void TellusUnitUpdatedEventHandler(Unit tellusUnit);

        /// <summary>
        /// These events are raised from the DranoRo callbacks wired up in
        /// InitializeDBAccess.
        /// </summary>
        public event TellusCallUpdatedEventHandler TellusCallUpdated;
        public event TellusUnitUpdatedEventHandler TellusUnitUpdated;
        public event TellusCallClosedEventHandler TellusCallClosed;
        public event TellusCommentEventHandler TellusCommentUpdated;
        public event TellusStartUpFinishedEventHandler TellusStartUpFinished;
        public event TellusStatusUpdateEventHandler TellusStatusUpdate;
        public event TellusHeartBeatEventHandler TellusHeartBeat;

        /// <summary>
        /// The interval is kept as given and passed unchanged to DranoRo.
        /// </summary>
        private string _heartBeatInterval = string.Empty;


        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="quasaLin"></param>
        /// <param name="eventBoard"></param>
        /// <param name="interfaceDefinition"></param>
        /// <param name="heartBeatInterval"></param>
        public ZalveroTellusClient(QuasaLin quasaLin, EventBoard eventBoard, IInterfaceDefinition interfaceDefinition, string heartBeatInterval)
        {
            _quasaLin = quasaLin;
            _eventBoard = eventBoard;
            _interfaceDefinition = interfaceDefinition;
            // If construction fails, the error is posted and the object is left with whichever
            // helpers were created before the failure.
            try
            {   
                // add ourselves to the eventboard so we can use it.
                _eventBoard.AddSubscriber(this);
                // initialize the helper classes
                _tellusMapper = new ZalveroTellusMapper(_eventBoard);
                // The lookup manager is used in MapToTellusUnit to read unit codes, and is
                // disposed with this client.
                _lookupDataManager = new LookupDataManager(_quasaLin);
                _heartBeatInterval = heartBeatInterval;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent (
                    this, new QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceWriteEventArgs("ZalveroTellusClient", "Constructor - Exception", 
                        ex.ToString(), TraceLevel.Error));
            }
        }
        
      
        /// <summary>
        /// This is an eventboard used by the database access.  It can be used by clients
        /// using this class to listen to what is going on to.  Most Tellus client could probably
        /// care less what the trace listeners are throwing on the board.
        /// </summary>
        public EventBoard Eventboard { get { return _eventBoard; } }
        #endregion

        #region methods
        #region EventHandlers
        /// <summary>
        /// We have initialized the mdb server and it's listening...
        /// we can now start listening to what is going on from the 
        /// zalvero server. 
        /// Fire all the events
        /// </summary>
        /// <param name="isInitialized"></param>
        private void _dbAccess_MDBServerInitialized(bool isInitialized)
        {
            // Startup work runs only on a true flag. A false flag raises nothing, so
            // TellusStartUpFinished is only ever raised with true.
            if(isInitialized)
            {
                // get the calls
                List<CallDTO> callDTOs = _dbAccess.GetCompleteCallList();
                // get the responders
                List<ResponderDTO> responderDTOs = _dbAccess.GetCompleteResponderList();
                List<Call> tellusCalls = new List<Call>();
                // loop thru the calls, convert them to Tellus objects
                foreach (var item in callDTOs)
                {
                    // MapToTellusCall returns null on failure, so the startup lists can hold null
                    // entries.
                    tellusCalls.Add(MapToTellusCall(item));
                }
                List<Unit> tellusUnits = new List<Unit>(); // for the units
                foreach (var item in responderDTOs)
                {
                    tellusUnits.Add(MapToTellusUnit(item));
                }
                // Subscribers get the full call and unit lists in one event after both have been
                // converted.
                TellusStartUpFinished?.Invoke(isInitialized, tellusCalls, tellusUnits);
            }
        }
       
        /// <summary>
        /// Handler to fire when the Responder is Removed
        /// </summary>
        /// <param name="responderID"></param>
        /// <param name="responderDTO"></param>
        private void _dbAccess_ResponderDTORemoved(string responderID, ResponderDTO responderDTO)
        {
            try
            {
                // A sign-off is sent as a unit carrying only its CadId and IsSignedOn false. Every
                // other field is left unset.
                Unit tellusUnit = new Unit(null, null);
                tellusUnit.Id = new Id()
                {
                    CadId = responderDTO.UnitID
                };
                tellusUnit.IsSignedOn = false;
                TellusUnitUpdated(tellusUnit);
            }
            catch(Exception ex)
            {
                AddToLog("_dbAccess_ResponderDTORemoved", ex.ToString(), TraceLevel.Error);
            }
        }
 
        /// <summary>
        /// Handler to fire when a CallDTO is removed
        /// </summary>
        /// <param name="callNumber"></param>
        /// <param name="callDTO"></param>
        private void _dbAccess_CallDTORemoved(string callNumber, CallDTO callDTO)
        {
            try
            {
                // A close is sent as an update carrying only the call id and IsOpen false.
                CallUpdate callUpdate = new CallUpdate(null, null);
                callUpdate.CallId = new Id()
                {
                    CadId = callNumber
                };
                callUpdate.CurrentValues.IsOpen = false;
                TellusCallClosed(callUpdate );
            }
            catch (Exception ex)
            {
                AddToLog("_dbAccess_CallDTORemoved", ex.ToString(), TraceLevel.Error);
            }
        }

        /// <summary>
        /// Handler to fire when a responder is Updated
        /// </summary>
        /// <param name="responderID"></param>
        /// <param name="responderDTO"></param>
        /// <param name="callNumber"></param>
        /// <param name="responderTriggersFound"></param>
        private void _dbAccess_ResponderDTOUpdated(string responderID, ResponderDTO responderDTO, string callNumber, List<QuaveVik.Zalvero.Mps.MDBPoller.Triggers.ResponderTrigger> responderTriggersFound)
        {
            // The mapped unit can be null and is raised as it is.
            Unit unit = MapToTellusUnit(responderDTO);
            TellusUnitUpdated?.Invoke(unit);
        }

        /// <summary>
        /// Handler to fire when a call is updated
        /// </summary>
        /// <param name="callNumber"></param>
        /// <param name="callDTO"></param>
        /// <param name="callTriggersFound"></param>
        private void _dbAccess_CallDTOUpdated(string callNumber, CallDTO callDTO, List<QuaveVik.Zalvero.Mps.MDBPoller.Triggers.CallTrigger> callTriggersFound)
        {
            Call c = MapToTellusCall(callDTO);
            // Calls that fail to map are dropped here rather than raised as null.
            if (c != null)
            {
                TellusCallUpdated?.Invoke(c);
            }
        }
        #endregion

        /// <summary>
        /// This method initiates the ZALVERO Command Conter listeners
        /// </summary>
        public void InitializeDBAccess()
        {
            try
            {
                // Creating the access object only once keeps repeated calls from attaching the
                // handlers twice.
                if (_dbAccess == null)
                {
                    // Handlers are attached right after construction, and Dispose detaches them in
                    // the same set.
                    _dbAccess = new DranoRo(_eventBoard, _quasaLin, _interfaceDefinition, _heartBeatInterval);
                    _dbAccess.CallDTOUpdated += _dbAccess_CallDTOUpdated;
                    _dbAccess.CallDTORemoved += _dbAccess_CallDTORemoved;
                    _dbAccess.ResponderDTOUpdated += _dbAccess_ResponderDTOUpdated;
                    _dbAccess.ResponderDTORemoved += _dbAccess_ResponderDTORemoved;
                    _dbAccess.MDBServerInitialized += _dbAccess_MDBServerInitialized;
                    _dbAccess.HeartBeatRaised += _dbAccess_HeartBeatRaised;
                }
            }
            catch(Exception ex)
            {
                AddToLog("InitializeDBAccess", ex.ToString(), TraceLevel.Error);
            }
        }

        private void _dbAccess_HeartBeatRaised(bool isTriggered)
        {
            // The flag is passed through unchanged.
            TellusHeartBeat?.Invoke(isTriggered);
        }

        /// <summary>
        /// Update mdb with tellus refernce attached to the dispatch.
        /// </summary>
        /// <param name="callNumber">call number to associate the tellus reference with on the mdb</param>
        /// <param name="tellusRefNumber">uuid for tellus id</param>
        public void UpdateDispatchWithTellus(string callNumber, string tellusRefNumber)
        {           
            // "C" marks a call reference and "R" a responder reference. These are the same codes
            // that GetTellusReference reads back.
            _dbAccess.UpdateTellusReference("C", callNumber, tellusRefNumber);           
        }

        /// <summary>
        /// Update mdb with tellus refernce attached to the unit
        /// </summary>
        /// <param name="unitID">unit id to associate the tellus reference with on the mdb</param>
        /// <param name="tellusRefNumber">uuid for tellus id</param>
        public void UpdateUnitWithTellus(string unitID, string tellusRefNumber)
        {           
            _dbAccess.UpdateTellusReference("R",unitID,tellusRefNumber);
        }

       #region Tellus Mapping
        /// <summary>
        /// Map the incoming Zalvero Call to Tellus
        /// </summary>
        /// <param name="callDTO"></param>
        /// <returns></returns>
        private Call MapToTellusCall(CallDTO callDTO)
        {
            try
            {
                // we can only work with OpenCallRec's...
                if (callDTO.OpenCallRec == null)
                {
                    AddToLog("MapToTellusCall", "callDTO.OpenCallRec is null",TraceLevel.Error);
                    return null;
                }

                // Call Number cannot be blank, else drop the call
                string callNumber = callDTO.OpenCallRec.CallNum.Trim();
                if(string.IsNullOrWhiteSpace(callNumber))
                {
                    AddToLog("MapToTellusCall", "callDTO.OpenCallRec.CallNum is blank", TraceLevel.Error);
                    return null;
                }
                // All three lookups use the trimmed call number.
                List<Callprty> callParties = _dbAccess.GetCallPartyList(callNumber);
                List<Callnarr> callNarrs = _dbAccess.GetCallNarrativeList(callNumber);
                Dispatch rDispatch = _dbAccess.GetDispatchRecord(callNumber);

                // The tuple holds city, state and zip in that order, matching the mapper's
                // parameters.
                var cityStateZip = _dbAccess.GetCityStateZipFromJurisdiction(rDispatch.Jurisdiction);
                
                string disipline = string.Empty;
                string tellusAgencyCode = string.Empty;

                // need to determine the disipline if the response is empty or null
                if (callDTO.OpenCallRec.PoliceCallYN == "Y")
                {
                    disipline = "LAW";
                    tellusAgencyCode = _dbAccess.GetTellusExtAgencyRef(rDispatch.Jurisdiction, "P");
                }
                else if (callDTO.OpenCallRec.FireCallYN == "Y")
                {
                    disipline = "FIRE";
                    tellusAgencyCode = _dbAccess.GetTellusExtAgencyRef(rDispatch.Jurisdiction, "F");
                }
                else if (callDTO.OpenCallRec.EmsCallYN == "Y")
                {
                    disipline = "EMS";
                    tellusAgencyCode = _dbAccess.GetTellusExtAgencyRef(rDispatch.Jurisdiction, "E");
                }
                else
                {   // if none of the above... default to zalvero Config
                    // With no flag set, the FireSys setting decides between fire and law.
                    if(_quasaLin.FireSys)
                    {
                        disipline = "FIRE";
                        tellusAgencyCode = _dbAccess.GetTellusExtAgencyRef(rDispatch.Jurisdiction, "F");
                    }
                    else
                    {
                        // then default to Law..
                        disipline = "LAW";
                        tellusAgencyCode = _dbAccess.GetTellusExtAgencyRef(rDispatch.Jurisdiction, "P");
                    }
                }

                string tellusReferenceId = string.Empty;
                // The reference lookup uses the dispatch record's own CallNum.
                tellusReferenceId = _dbAccess.GetTellusReference("C", rDispatch.CallNum);

                // create the call
                return _tellusMapper.TranslateZalveroCallToTellus(rDispatch, callNarrs, callParties,
                    cityStateZip.Item1, cityStateZip.Item2, cityStateZip.Item3, disipline, tellusAgencyCode, tellusReferenceId);
            }
            catch(Exception ex)
            {
                AddToLog("MapToTellusCall", ex.ToString(), TraceLevel.Error);
            }

            return null;
        }

        /// <summary>
        /// Map the incoming Zalvero responder to Tellus
        /// </summary>
        /// <param name="responderDTO"></param>
        /// <returns></returns>
        private Unit MapToTellusUnit(ResponderDTO responderDTO)
        {
           
            // A null responder gives null without logging.
            if(responderDTO == null) { return null; }

            try
            {
               
                string unitID = string.Empty;
                string unitDesc = string.Empty;
                string unitAgencyCode = string.Empty;
                string assignedCallNumber = string.Empty;
                string discipline = string.Empty;
                string station = string.Empty;
                string zone = string.Empty;
                string currentStatus = string.Empty;
                string unitType = string.Empty;
                DateTimeOffset timeAtStatus = new DateTimeOffset();
                // is this a fire unit?
                if (responderDTO.PorF == "F")
                {   // use the fire information
                    if (responderDTO.FireInfoRec != null)
                    {
                        // Fire-side unit and call numbers are trimmed here. The police side below
                        // takes CurInfoRec values as they are.
                        unitID = responderDTO.FireInfoRec.UnitCode.Trim();
                        assignedCallNumber = responderDTO.FireInfoRec.ONCALLNUM.Trim();
                        // map to Law or Fire disipline
                        if(responderDTO.FireInfoRec.ApparatusType == "E")
                        {
                            discipline = "EMS";
                            if (!string.IsNullOrWhiteSpace( responderDTO.FireInfoRec.Jurisdiction ))
                            {
                               unitAgencyCode ="E-" + responderDTO.FireInfoRec.Jurisdiction.Trim();
                            }
                        }
                        else
                        {
                            discipline = "Fire";
                            if (!string.IsNullOrWhiteSpace(responderDTO.FireInfoRec.Jurisdiction))
                            {
                                unitAgencyCode = "F-" + responderDTO.FireInfoRec.Jurisdiction.Trim();
                            }
                        }
                       
                        station = responderDTO.FireInfoRec.Station;
                        zone = responderDTO.FireInfoRec.Zone;
                        currentStatus = responderDTO.FireInfoRec.CurrentUnitStatus;
                        // Date, time and seconds are combined the same way as in the call mapping.
                        timeAtStatus = DateTimeHelper.ConvertZalveroDate(responderDTO.FireInfoRec.SinceorCheckedDate, responderDTO.FireInfoRec.SinceorCheckedTime + responderDTO.FireInfoRec.SinceorCheckedSec);
                    }
                    else
                    {
                        // A missing info record leaves unitID empty, so the blank-id check below
                        // returns null.
                        AddToLog("TranslateZalveroUnitToTellus", "ResponderDTO.FireInfoRec is null. Unable to Translate Unit.", TraceLevel.Error);
                    }
                }
                else
                {   // this is a police unit, use the cur info rec
                    if (responderDTO.CurInfoRec != null)
                    {
                        unitID = responderDTO.CurInfoRec.Unit;
                        assignedCallNumber = responderDTO.CurInfoRec.ONCALLNUM;
                        discipline = "Law";  // because this is the police unit, set the discipline to Law
                        zone = responderDTO.CurInfoRec.Zone;
                        currentStatus = responderDTO.CurInfoRec.CurrentUnitStatus;
                        timeAtStatus = DateTimeHelper.ConvertZalveroDate(responderDTO.CurInfoRec.SinceorCheckedDate, responderDTO.CurInfoRec.SinceorCheckedTime + responderDTO.CurInfoRec.SinceorCheckedSec);
                        if (!string.IsNullOrWhiteSpace(responderDTO.CurInfoRec.Jurisdiction))
                        {
                            unitAgencyCode = "P-" + responderDTO.CurInfoRec.Jurisdiction.Trim();
                        }
                    }
                    else
                    {
                    AddToLog("TranslateZalveroUnitToTellus", "ResponderDTO.CurInfoRec is null. Unable to Translate Unit.", TraceLevel.Error);
                    }
                }

                // Units without an id are not translated, because the id is also the unit's number
                // and reference key.
                if(string.IsNullOrWhiteSpace( unitID) )
                {
                    // don't do anything... make user check since the logs will freak out if this is null.
                    AddToLog("TranslateZalveroUnitToTellus", "UnitID is null. Unable to Translate Unit.", TraceLevel.Error);
                    return null;
                }

                // load up the mpscodes to try and get some more information about the unit 
                string depAgency = _quasaLin.GetDepartmentAgency();
                // Extra details come from the "CR" response-type codes, keyed by unit id and the
                // department agency.
                Mpscodes mpsCodes = (Mpscodes)_lookupDataManager.GetLookupRecord(LookupTableType.MPSCODES, "CR", unitID, depAgency);
                if (mpsCodes != null)
                {
                    // trim the mpscodes..
                    mpsCodes.AutoTrimFields = true;
                    // set the unit description from the mpscodes
                    unitDesc = mpsCodes.Desc;
                    // Type "E" in A1 takes priority. Otherwise C1 is used when it is not blank,
                    // and A1 when it is.
                    if (mpsCodes.A1 == "E" )
                    {
                        unitType = "E";
                    }
                    else if (string.IsNullOrWhiteSpace(mpsCodes.C1))
                    {
                        unitType = mpsCodes.A1;
                    }
                    else
                    {
                        unitType = mpsCodes.C1;
                    }
                    // The codes' jurisdiction fills the agency only when the info record gave
                    // none. Type "FP" with Jur "7" gives "F-7".
                    if (!string.IsNullOrWhiteSpace(mpsCodes.Jur) && string.IsNullOrWhiteSpace(unitAgencyCode))
                    {
                        if(mpsCodes.A1 == "E")
                        {
                            unitAgencyCode = "E-" + mpsCodes.Jur.Trim();
                        }
                        else if (unitType.StartsWith("F"))
                        {
                            unitAgencyCode = "F-" + mpsCodes.Jur.Trim();
                        }
                        else
                        {
                            unitAgencyCode = "P-" + mpsCodes.Jur.Trim();
                        }
                    }
                    // The lookup record is disposed once its fields have been copied.
                    mpsCodes.Dispose();
                    mpsCodes = null;
                }
                // "R" reads the responder reference stored by UpdateUnitWithTellus.
                string tellusReferenceNumber = _dbAccess.GetTellusReference("R", unitID);

                return _tellusMapper.TranslateZalveroUnitToTellus(tellusReferenceNumber, unitID, unitDesc, unitAgencyCode,assignedCallNumber, currentStatus, discipline,
                    station, zone, timeAtStatus, unitType);
            }
            catch(Exception ex)
            {
                // Failures return null, which the update handler raises unchanged and startup adds
                // to its list.
                AddToLog("TranslateZalveroUnitToTellus", ex.ToString(), TraceLevel.Error);
                return null;
            }
        }
        #endregion
        #region Event Board Stuff
        /// <summary>
        /// Given the methodName, the message and the traceLevel, add it to the event board.
        /// </summary>
        /// <param name="methodName"></param>
        /// <param name="message"></param>
        /// <param name="traceLevel"></param>
        private void AddToLog(string methodName, string message, TraceLevel traceLevel)
        {
            string className = "ZalveroTellusClient";
            // Error entries are always posted. Other levels are posted only while tracing is on.
            if (_traceOn || traceLevel == TraceLevel.Error)
            {
                _eventBoard.PostEvent(this, new 
                    QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceWriteEventArgs(className, methodName, message, traceLevel));
            }
        }

        /// <summary>
        /// Turn on/off the tracing within this class.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void EventBoard_EventPosted(object sender, EventArgs e)
        {
            // Turn on/off the tracing within this class.
            if (e is QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceOnEventArgs)
            {
                OnTraceOn(sender, ((QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceOnEventArgs)e));
            }
        }
        /// <summary>
        /// Turn on/off the tracing within this class.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void OnTraceOn(object sender, QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }
        #endregion Event Board Stuff
        #endregion methods

        #region Dispose Implementation

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose of resources
        /// </summary>
        /// <param name="disposing"></param>
        protected internal void Dispose(bool disposing)
        {
            // The _disposed flag makes repeated calls no-ops. Handlers are detached before the
            // access object is disposed, so no callback reaches this client afterwards.
            if (!_disposed)
            {
                if (disposing)
                {
                    if (_dbAccess != null)
                    {
                        _dbAccess.CallDTOUpdated -= _dbAccess_CallDTOUpdated;
                        _dbAccess.CallDTORemoved -= _dbAccess_CallDTORemoved;
                        _dbAccess.ResponderDTOUpdated -= _dbAccess_ResponderDTOUpdated;
                        _dbAccess.ResponderDTORemoved -= _dbAccess_ResponderDTORemoved;
                        _dbAccess.MDBServerInitialized -= _dbAccess_MDBServerInitialized;
                        _dbAccess.HeartBeatRaised -= _dbAccess_HeartBeatRaised;
                        _dbAccess.Dispose();
                        _dbAccess = null;
                    }
                   if(_lookupDataManager != null)
                    {
                        _lookupDataManager.Dispose();
                        _lookupDataManager = null;
                    }
                    // Only the reference is dropped. This client is not removed from the board's
                    // subscribers.
                    if (_eventBoard != null)
                    {
                        _eventBoard = null;
                    }
                }
                _disposed = true;
            }
        }
        #endregion
    }
}
