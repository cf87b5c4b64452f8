using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Mps.MDBPoller;
using QuaveVik.Zalvero.Mps.MDBPoller.Triggers;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using ZalveroRecordObjectsMps;
using BtrieveFile = QuaveVik.Zalvero.Database.Btrieve;

namespace ZalvaLia
{
    /// <summary>
    /// The CAD bus, a managed class under the component's GUID. Its responder tools move the
    /// active responder (a CURINFO record, found by its KeyCode) through the unit statuses on the
    /// active call, and stamp each step on the responder's POUDISP record of that call (key 0
    /// CallNum + Seq; CURINFO keeps the call in ONCALLNUM and OnCallSeq). Its call tools find the
    /// call in DISPATCH, add its detail records (CALLLOC, CALLNARR, CALLPRTY, CALLVEH, OPENCALL,
    /// POUDISP) and close it; its queries search those files. The files are the MPS data files in
    /// the folder that the host's QuasaLin names in ZalveroDataPath, reached through 044's Btrieve.
    /// Statuses (as the dispatch screens name them): P available, D dispatched, E enroute, A
    /// arrived, 1 at hospital, 2 clear hospital, C cleared, 3 in quarters, 4 in service. An RTCan*
    /// member says whether the step may be taken and leaves the reason in RTReasonCannot; the step
    /// itself is taken only then. Dates are yyyyMMdd, times HHmm with the seconds apart.
    /// From StartProcessing on, 023's MDB poller reads the same files every PollingInterval and
    /// the bus raises the __CadXBus events with the calls and units it reads.
    /// </summary>
    [System.Runtime.InteropServices.Guid("86F07CC7-C2DD-4C54-A7B0-D4D4189C08A0")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfaces(typeof(__CadXBus))]
    public class CadXBusClass : _CadXBus, CadXBus
    {
        private string _userID = string.Empty;

        private BtrieveFile _curinfoFile;
        private BtrieveFile _poudispFile;
        private BtrieveFile _dispatchFile;
        private Curinfo _responder;
        private Dispatch _call;
        private string _callNumber = string.Empty;
        private int _pollingInterval;
        private MDBServer _mdbServer;
        private readonly HashSet<string> _callsRead = new HashSet<string>();

        public event __CadXBus_InitializingEventHandler Initializing;
        public event __CadXBus_CallUpdatedEventHandler CallUpdated;
        public event __CadXBus_ResponderUpdatedEventHandler ResponderUpdated;
        public event __CadXBus_CallUpdatedInitializingEventHandler CallUpdatedInitializing;
        public event __CadXBus_ResponderUpdatedInitializingEventHandler ResponderUpdatedInitializing;

        public virtual string CTErrorMsg { get; set; }
        public virtual string CTInfoMsg { get; set; }
        public virtual string RTUnitType { get; set; }
        public virtual string RTOfficerID { get; set; }
        public virtual string RTReasonCannot { get; set; }
        public virtual string CTReasonCannot { get; set; }

        public virtual recDispatch CTrDISPATCH { get; } = new recDispatch();
        public virtual recCallloc CTrCallLoc { get; } = new recCallloc();
        public virtual recCallnarr CTrCALLNARR { get; } = new recCallnarr();
        public virtual recCallprty CTrCALLPRTY { get; } = new recCallprty();
        public virtual recCallveh CTrCALLVEH { get; } = new recCallveh();
        public virtual recOpenCall CTrOpenCall { get; } = new recOpenCall();
        public virtual recPoudisp CTrPouDisp { get; } = new recPoudisp();

        // The records built for each file (by name), which CTAddTo* writes.
        private readonly Dictionary<string, List<IZalveroCommonObject>> _built = new Dictionary<string, List<IZalveroCommonObject>>();

        /// <summary>
        /// UserID stamps the steps when no RTOfficerID is given; PollingInterval (ms) spaces the
        /// passes over the CAD files that StartProcessing begins.
        /// </summary>
        public virtual void Initialize(int PollingInterval, string UserID, string ActivateKey, int InitializeInterval = 20)
        {
            _userID = UserID ?? string.Empty;
            _pollingInterval = PollingInterval;
        }

        /// <summary>
        /// Starts 023's poller on the MPS data files, for every call and unit (police, fire, EMS)
        /// and any change of them, and hands what it reads on as the bus's events. A bus that no
        /// host listens to has nothing to hand on, so it does not poll.
        /// </summary>
        public virtual void StartProcessing()
        {
            if (_mdbServer != null || (Initializing == null && CallUpdated == null && ResponderUpdated == null && CallUpdatedInitializing == null && ResponderUpdatedInitializing == null))
            {
                return;
            }
            if (Initializing != null)
            {
                Initializing(true);
            }
            var responderTriggers = new List<ResponderTrigger> { new ResponderTrigger { AnyChange = "Y", IncludePolice = "Y", IncludeFire = "Y", IncludeEMS = "Y" } };
            var callTriggers = new List<CallTrigger> { new CallTrigger { AnyChange = "Y", CallPoliceService = "Y", CallFireService = "Y", CallEMSService = "Y" } };
            _mdbServer = new MDBServer(new EventBoard(), Environment.GetEnvironmentVariable("ZalveroDataPath") ?? string.Empty, responderTriggers, callTriggers, _pollingInterval, 0);
            _mdbServer.CallUpdatedInitial += (server, callNumber, xml, found) => { if (CallUpdatedInitializing != null) CallUpdatedInitializing(CallXml(xml, callNumber.Trim(), true), callNumber.Trim()); };
            _mdbServer.ResponderUpdatedInitial += (server, responderID, xml, callXml, found) => { if (ResponderUpdatedInitializing != null) ResponderUpdatedInitializing(Plain(xml), responderID.Trim()); };
            _mdbServer.MdbServerInitialized += (server, done) => { if (done && Initializing != null) Initializing(false); };
            _mdbServer.CallUpdated += (server, callNumber, xml, found) => { if (CallUpdated != null) CallUpdated(CallXml(xml, callNumber.Trim(), false)); };
            _mdbServer.ResponderUpdated += (server, responderID, xml, callNumber, callXml, found) => { if (ResponderUpdated != null) ResponderUpdated(Plain(xml)); };
        }

        public virtual void ShutDown()
        {
            if (_mdbServer != null)
            {
                _mdbServer.Dispose();
                _mdbServer = null;
            }
            CTDisposeCallTools();
            RTDisposeResponderTools();
        }

        #region Queries

        /// <summary>
        /// The number finds the call; the reason and dispatch time sent with it are not needed for that.
        /// </summary>
        public virtual string QueryCallForService(string callNum, string ReasonText, string DispatchedDateTime)
        {
            recDispatch call = ReadCall(callNum);
            return call == null ? string.Empty : new XElement("MDBCall", RecordXml("DispatchRec", call)).ToString();
        }

        /// <summary>
        /// The parties (CALLPRTY) by name, age or DOB (yyyyMMdd, dashes dropped) and sex.
        /// </summary>
        public virtual string QueryPerson(string FirstName, string MiddleName, string LastName, string Age, string BirthDate, string Sex, short ListLimit)
        {
            return Query("CALLPRTY", new recCallprty(), "PersonQuery", "CallPrtyRec", ListLimit, r => IsAge(((Callprty)r).DOB, Age),
                         "FirstName", FirstName, "MiddleName", MiddleName, "LastName", LastName, "DOB", (BirthDate ?? string.Empty).Replace("-", ""), "Sex", Sex);
        }

        /// <summary>
        /// The calls (DISPATCH) at the address. A call's address holds no city, state or zip, and a
        /// radius needs map coordinates of the address asked for, so those are not matched.
        /// </summary>
        public virtual string QueryPremise(string StreetName, string StreetNum, string StreetPreDir, string StreetPostDir, string StreetCategory, string City, string State, string Zip, string AptNum, string AddressRadius, short ListLimit)
        {
            return Query("DISPATCH", new recDispatch(), "PremiseQuery", "DispatchRec", ListLimit, r => true,
                         "StreetName", StreetName, "StreetNum", StreetNum, "StreetPreDir", StreetPreDir, "StreetPostDir", StreetPostDir, "StreetSuf", StreetCategory, "StreetApt", AptNum);
        }

        /// <summary>
        /// The call vehicles (CALLVEH). Registration effective date, county and town are not kept
        /// there, so they are not matched.
        /// </summary>
        public virtual string QueryVehicle(string RegNumber, string RegState, string RegCategory, string Make, string Model, string Year, string VIN, string Color, string SecondaryColor, string RegEffectiveDate, string RegExpirationDate, string RegCounty, string RegTownCode, string ItemCategory, short ListLimit)
        {
            return Query("CALLVEH", new recCallveh(), "VehicleQuery", "CallVehRec", ListLimit, r => true,
                         "RegNumber", RegNumber, "RegState", RegState, "PlateType", RegCategory, "Make", Make, "Model", Model, "Year", Year, "VIN", VIN,
                         "Color1", Color, "Color2", SecondaryColor, "RegExpDate", (RegExpirationDate ?? string.Empty).Replace("-", ""), "Style", ItemCategory);
        }

        #endregion

        #region Call tools

        public virtual void CTSetUpCallTools()
        {
            CTErrorMsg = string.Empty;
            CTInfoMsg = string.Empty;
            _dispatchFile = OpenDataFile("DISPATCH");
        }

        public virtual void CTDisposeCallTools()
        {
            Close(ref _dispatchFile);
            _call = null;
            _callNumber = string.Empty;
            _built.Clear();
        }

        /// <summary>
        /// Makes callNum the active call. A call without a DISPATCH record is kept only when
        /// NewCall or AllowMissingControlRecord says so; otherwise CTErrorMsg tells.
        /// </summary>
        public virtual void CTSetActiveCall(string callNum, bool UpdateData = true, bool NewCall = false, bool AllowMissingControlRecord = false)
        {
            _callNumber = (callNum ?? string.Empty).Trim();
            _call = null;
            if (_callNumber.Length == 0 || _dispatchFile == null)
            {
                return;
            }
            var call = new Dispatch();
            call.CallNum = _callNumber;
            if (Read(_dispatchFile, call, BtrOpCode.GetEqual, 0) == BtrStatus.OK)
            {
                _call = call;
            }
            else if (!NewCall && !AllowMissingControlRecord)
            {
                CTErrorMsg = "Call " + _callNumber + " was not found.";
                _callNumber = string.Empty;
            }
        }

        public virtual string CTGetDispatchRecord(string UserID, string callNum)
        {
            CTErrorMsg = string.Empty;
            recDispatch call = ReadCall(callNum);
            if (call == null)
            {
                CTErrorMsg = "Call " + callNum + " was not found.";
                return string.Empty;
            }
            return call.tRecBuffer;
        }

        /// <summary>
        /// The header (CTrDISPATCH) of the call whose details are built next.
        /// </summary>
        public virtual bool CTBuildCallHeader(string DispatchRecord)
        {
            _built.Clear();
            CTrDISPATCH.tRecBuffer = DispatchRecord ?? string.Empty;
            return CTrDISPATCH.CallNum.Trim().Length > 0;
        }

        public virtual bool CTBuildCallLoc()
        {
            return Build("CALLLOC", CTrCallLoc);
        }

        public virtual void CTAddToCallLocTable()
        {
            AddToTable("CALLLOC");
        }

        public virtual bool CTBuildCallNarr()
        {
            return Build("CALLNARR", CTrCALLNARR);
        }

        public virtual void CTAddToCallNarrTable()
        {
            AddToTable("CALLNARR");
        }

        public virtual bool CTBuildCallPrty()
        {
            return Build("CALLPRTY", CTrCALLPRTY);
        }

        /// <summary>
        /// A party for each caller, subject, victim and witness of the packet (PersonType 1 to 4).
        /// </summary>
        public virtual bool CTBuildCallPrtyList(string CallData)
        {
            bool built = false;
            string[] kinds = { "Caller", "Subject", "Victim", "Witness" };
            for (int kind = 0; kind < kinds.Length; kind++)
            {
                foreach (XElement party in XDocument.Parse(CallData).Descendants().Where(e => e.Name.LocalName == "CallForService" + kinds[kind]))
                {
                    var record = new recCallprty();
                    record.PersonType = (kind + 1).ToString();
                    record.VictimYN = kind == 2 ? "Y" : "N";
                    record.HomePhone = string.Join("-", new[] { "TelephoneAreaCodeID", "TelephoneExchangeID", "TelephoneLineID" }.Select(id => Text(party, "PhoneNumber/" + id)).Where(t => t.Length > 0));
                    Fill(record, party.Elements().FirstOrDefault(e => e.Name.LocalName == kinds[kind]), PartyFields);
                    built |= Build("CALLPRTY", record);
                }
            }
            return built;
        }

        public virtual void CTAddToCallPrtyTable()
        {
            AddToTable("CALLPRTY");
        }

        public virtual bool CTBuildCallVeh()
        {
            return Build("CALLVEH", CTrCALLVEH);
        }

        /// <summary>
        /// A call vehicle for each involved vehicle of the packet.
        /// </summary>
        public virtual bool CTBuildCallVehList(string CallData)
        {
            bool built = false;
            foreach (XElement vehicle in XDocument.Parse(CallData).Descendants().Where(e => e.Name.LocalName == "InvolvedVehicle"))
            {
                var record = new recCallveh();
                Fill(record, vehicle, VehicleFields);
                built |= Build("CALLVEH", record);
            }
            return built;
        }

        public virtual void CTAddToCallVehTable()
        {
            AddToTable("CALLVEH");
        }

        /// <summary>
        /// Puts the header's call on the open call board (OPENCALL).
        /// </summary>
        public virtual void CTAddToOpenCallTable()
        {
            recDispatch call = CTrDISPATCH;
            CTrOpenCall.tClearRec();
            SetFields(CTrOpenCall, "Troop", call.Troop, "Barracks", call.Barracks, "CallNum", call.CallNum, "NumDupCalls", call.DuplicateCalls,
                      "CallModifiedDate", call.ModifiedDate, "CallModifiedTime", call.ModifiedTime, "CallModifiedID", call.ModifiedID,
                      "PoliceCallYN", call.PoliceYN, "FireCallYN", call.FireYN, "EmsCallYN", call.EMSYN);
            if (call.CallNum.Trim().Length > 0)
            {
                Built("OPENCALL").Add(CTrOpenCall);
                AddToTable("OPENCALL");
            }
        }

        public virtual bool CTBuildPouDisp()
        {
            return Build("POUDISP", CTrPouDisp);
        }

        public virtual void CTAddToPouDispTable()
        {
            AddToTable("POUDISP");
        }

        /// <summary>
        /// An open call may be hung with an action code (the disposition it is closed with).
        /// </summary>
        public virtual bool CTCanHangCall(string callNum, string ActionCode)
        {
            recDispatch call = ReadCall(callNum);
            CTReasonCannot = call == null ? "Call " + callNum + " was not found."
                : call.CompleteYN.Trim() == "Y" ? "Call " + callNum + " is closed."
                : string.IsNullOrWhiteSpace(ActionCode) ? "No action code was given." : string.Empty;
            return CTReasonCannot.Length == 0;
        }

        public virtual void CTHangCall(string callNum, string ActionCode)
        {
            if (CTCanHangCall(callNum, ActionCode))
            {
                SaveCall(callNum, c => { c.ActionCode = ActionCode; c.ActionByID = StampID(); });
            }
        }

        /// <summary>
        /// Marks the call complete, closed now by UserID (or the bus's user), and takes it off the
        /// open call board. The bus has no window, so Confirm asks no one.
        /// </summary>
        public virtual int CTHangUpCall(string UserID, string callNum, bool Confirm = false)
        {
            recDispatch call = ReadCall(callNum);
            CTReasonCannot = call != null && call.CompleteYN.Trim() == "Y" ? "Call " + callNum + " is already closed." : string.Empty;
            if (CTReasonCannot.Length > 0
                || !SaveCall(callNum, c => { c.CompleteYN = "Y"; c.ClosedDate = Now("yyyyMMdd"); c.ClosedTime = Now("HHmm"); c.ClosedByID = string.IsNullOrEmpty(UserID) ? StampID() : UserID; }))
            {
                return 0;
            }
            RemoveOpenCall(callNum.Trim());
            return 1;
        }

        /// <summary>
        /// The closed call's record into CTrDISPATCH.
        /// </summary>
        public virtual bool CTGetClosedDispatchRecord(string UserID, string callNum)
        {
            CTErrorMsg = string.Empty;
            recDispatch call = ReadCall(callNum);
            if (call == null || call.CompleteYN.Trim() != "Y")
            {
                CTErrorMsg = "Call " + callNum + (call == null ? " was not found." : " is not closed.");
                return false;
            }
            CTrDISPATCH.tRecBuffer = call.tRecBuffer;
            return true;
        }

        #endregion

        #region Responder tools

        public virtual void RTSetUpResponderTools()
        {
            RTReasonCannot = string.Empty;
            _curinfoFile = OpenDataFile("CURINFO");
            _poudispFile = OpenDataFile("POUDISP");
        }

        public virtual void RTDisposeResponderTools()
        {
            Close(ref _curinfoFile);
            Close(ref _poudispFile);
            _responder = null;
        }

        public virtual void RTSetActiveResponder(string ResponderID, bool UpdateData = true)
        {
            if (!UpdateData && _responder != null && _responder.KeyCode.Trim() == (ResponderID ?? string.Empty).Trim())
            {
                return;
            }
            // By KeyCode, or by the responder ID that 023's poller gives the record and the bus hands on in its events
            // (RESPONDERID, as DranoRo and 076/105 pass it back): "P", the code type, the unit right-aligned in seven,
            // and the shift when the code type is "P".
            string id = (ResponderID ?? string.Empty).Trim();
            _responder = FindResponder(r => r.KeyCode.Trim() == id
                || ("P" + r.CODETYPE.PadLeft(1) + r.KeyCode.Trim().PadLeft(7) + (r.CODETYPE == "P" ? r.Shift.PadLeft(1) : "")).TrimEnd() == id);
            RTReasonCannot = _responder == null ? "Responder " + ResponderID + " was not found." : string.Empty;
        }

        /// <summary>
        /// The KeyCode of the responder that the officer is assigned to; empty when none.
        /// </summary>
        public virtual string RTGetPoliceResponderByOfficerID(string PoliceID)
        {
            string id = (PoliceID ?? string.Empty).Trim();
            Curinfo responder = id.Length == 0 ? null : FindResponder(r => r.Officer1.Trim() == id || r.Officer2.Trim() == id);
            return responder == null ? string.Empty : responder.KeyCode.Trim();
        }

        public virtual bool RTCanDispatch()
        {
            if (!CanChange("dispatched", "PC34", false))
            {
                return false;
            }
            if (_callNumber.Length == 0)
            {
                RTReasonCannot = "The responder cannot be dispatched because no call is active.";
            }
            else if (_call != null && _call.CompleteYN.Trim() == "Y")
            {
                RTReasonCannot = "The responder cannot be dispatched because call " + _callNumber + " is closed.";
            }
            return RTReasonCannot.Length == 0;
        }

        /// <summary>
        /// Puts the responder on callNum: a new POUDISP record (the next Seq of the call) with the
        /// dispatch time.
        /// </summary>
        public virtual void RTDispatch(string callNum)
        {
            if (RTCanDispatch())
            {
                AddToCall(callNum.Trim(), "D", false, string.Empty, string.Empty, string.Empty);
            }
        }

        public virtual bool RTCanEnroute()
        {
            return CanChange("put enroute", "D", true);
        }

        public virtual void RTEnroute()
        {
            if (RTCanEnroute())
            {
                Step("E", (p, date, time, sec, by) => { p.Enroute = time; p.EnrouteSec = sec; p.EnrouteBy = by; });
            }
        }

        public virtual bool RTCanArrive()
        {
            return CanChange("arrived", "DE", true);
        }

        public virtual void RTArrive()
        {
            if (RTCanArrive())
            {
                Step("A", (p, date, time, sec, by) => { p.Arrived = time; p.ArrivedSec = sec; p.ArrivedBy = by; });
            }
        }

        /// <summary>
        /// Arrives a responder that is on no call at callNum at once (dispatched, enroute and
        /// arrived at the given date and time, or now).
        /// </summary>
        public virtual void RTResponderInitArrive(string callNum, bool SkipConfirmation = false, string ArriveDate = "", string ArriveTime = "", string ArriveSecond = "", bool bNewCall = false)
        {
            if (CanChange("arrived", "PC34", false))
            {
                AddToCall(callNum.Trim(), "A", true, ArriveDate, ArriveTime, ArriveSecond);
            }
        }

        public virtual bool RTCanArriveAtHos()
        {
            return CanChange("arrived at the hospital", "A", true);
        }

        public virtual void RTArriveAtHos()
        {
            if (RTCanArriveAtHos())
            {
                Step("1", (p, date, time, sec, by) => { p.ArrivedAtHospital = time; p.ArrivedAtHospitalSec = sec; p.AtHospitalBy = by; });
            }
        }

        public virtual bool RTCanClearHos()
        {
            return CanChange("cleared from the hospital", "1", true);
        }

        public virtual void RTClearHos()
        {
            if (RTCanClearHos())
            {
                Step("2", (p, date, time, sec, by) => { p.ClearedHospital = time; p.ClearedHospitalSec = sec; p.ClearHospitalBy = by; });
            }
        }

        public virtual bool RTCanClear()
        {
            return CanChange("cleared", "DEA12", true);
        }

        /// <summary>
        /// Takes the responder off its call (the call stays in PreviousCallNum).
        /// </summary>
        public virtual bool RTClear()
        {
            return RTCanClear()
                && Step("C", (p, date, time, sec, by) => { p.DateCleared = date; p.Cleared = time; p.ClearedSec = sec; p.ClearedBy = by; });
        }

        public virtual bool RTCanPutInQuarters()
        {
            return CanChange("put in quarters", "C24", false);
        }

        public virtual void RTPutInQuarters()
        {
            if (RTCanPutInQuarters())
            {
                Step("3", (p, date, time, sec, by) => { p.DateInQuarters = date; p.InQuarters = time; p.InQuartersSec = sec; p.InQuartersBy = by; });
            }
        }

        public virtual bool RTCanPutInService()
        {
            return CanChange("put in service", "C23", false);
        }

        public virtual void RTPutInService()
        {
            if (RTCanPutInService())
            {
                Step("4", (p, date, time, sec, by) => { p.BackInService = time; p.BackInServiceSec = sec; p.BackInServiceBy = by; });
            }
        }

        public virtual bool RTCanSoundPanic()
        {
            return CanFlag(_responder != null && _responder.PanicSounded.Trim() != "Y", "The panic is already sounded.");
        }

        public virtual void RTSoundPanic()
        {
            if (RTCanSoundPanic())
            {
                SaveResponder(r => { r.PanicSounded = "Y"; r.PanicDate = Now("yyyyMMdd"); r.PanicTime = Now("HHmm"); });
            }
        }

        public virtual bool RTCanClearPanic()
        {
            return CanFlag(_responder != null && _responder.PanicSounded.Trim() == "Y", "No panic is sounded.");
        }

        public virtual void RTClearPanic()
        {
            if (RTCanClearPanic())
            {
                SaveResponder(r => { r.PanicSounded = "N"; r.PanicDate = string.Empty; r.PanicTime = string.Empty; });
            }
        }

        public virtual bool RTCanClearStateHit()
        {
            return CanFlag(_responder != null && (_responder.StQryHitDesc.Trim().Length > 0 || _responder.StQryHitCriticalYN.Trim() == "Y"), "The responder has no state hit.");
        }

        public virtual void RTClearStateHit()
        {
            if (RTCanClearStateHit())
            {
                SaveResponder(r => { r.StQryHitDesc = string.Empty; r.StQryHitCriticalYN = "N"; });
            }
        }

        /// <summary>
        /// The status alarm: MINTOWARN minutes have passed since the status was set or checked.
        /// </summary>
        public virtual bool RTCanClearAlarm()
        {
            int minutes;
            DateTime since;
            return CanFlag(_responder != null && int.TryParse(_responder.MINTOWARN.Trim(), out minutes) && minutes > 0
                           && DateTime.TryParseExact(_responder.SinceorCheckedDate.Trim() + _responder.SinceorCheckedTime.Trim(), "yyyyMMddHHmm", null, System.Globalization.DateTimeStyles.None, out since)
                           && since.AddMinutes(minutes) <= DateTime.Now, "The responder has no status alarm.");
        }

        public virtual void RTClearAlarm()
        {
            if (RTCanClearAlarm())
            {
                SaveResponder(SetSince);
            }
        }

        public virtual bool RTCanRecordGas()
        {
            return CanFlag(_responder != null, string.Empty);
        }

        /// <summary>
        /// A duty change is for a responder on no call, dated no earlier than its present status.
        /// </summary>
        public virtual bool RTCanChangeDuty(string ChangeDate, string ChangeTime)
        {
            if (CanChange("changed to another duty", "PC34OXYSZ", false)
                && string.CompareOrdinal(ChangeDate + ChangeTime, _responder.SinceorCheckedDate.Trim() + _responder.SinceorCheckedTime.Trim()) < 0)
            {
                RTReasonCannot = "The responder cannot be changed to another duty because its status is of a later time.";
            }
            return RTReasonCannot.Length == 0;
        }

        /// <summary>
        /// The status DutyCode since the date and time given, with where and why (blank clears them).
        /// </summary>
        public virtual void RTChangeDuty(string DutyCode, string ChangeDate, string ChangeTime, string ChangeSecond, string Location = "", string Comments = "", string Casenum = "", string CurJurisdiction = "")
        {
            if (RTCanChangeDuty(ChangeDate, ChangeTime))
            {
                SaveResponder(r =>
                {
                    r.CurrentUnitStatus = DutyCode;
                    SetFields(r, "SinceorCheckedDate", ChangeDate, "SinceorCheckedTime", ChangeTime, "SinceorCheckedSec", ChangeSecond,
                              "Location", Location, "CurComments", Comments, "Casenum", Casenum, "CurJurisdiction", CurJurisdiction);
                });
            }
        }

        public virtual void RTSetOutOfVehicle()
        {
            if (CanFlag(_responder != null, string.Empty))
            {
                SaveResponder(r => r.InOutOfVehicleYN = "Y");
            }
        }

        public virtual void RTSetBackInVehicle()
        {
            if (CanFlag(_responder != null, string.Empty))
            {
                SaveResponder(r => r.InOutOfVehicleYN = "N");
            }
        }

        public virtual bool RTRecordGasOdometer(string Gas, string Odometer)
        {
            return RTCanRecordGas() && SaveResponder(r =>
            {
                if (!string.IsNullOrEmpty(Gas))
                {
                    r.GasPumped = Gas;
                }
                if (!string.IsNullOrEmpty(Odometer))
                {
                    r.Odometer = Odometer;
                }
            });
        }

        #endregion

        #region Helpers

        private bool CanChange(string verb, string fromStatuses, bool onCall)
        {
            RTReasonCannot = string.Empty;
            if (_responder == null)
            {
                RTReasonCannot = "No responder is active.";
                return false;
            }
            string call = _responder.ONCALLNUM.Trim();
            string status = _responder.CurrentUnitStatus.Trim();
            if (onCall && call.Length == 0)
            {
                RTReasonCannot = "The responder cannot be " + verb + " because it is not on a call.";
            }
            else if (!onCall && call.Length > 0)
            {
                RTReasonCannot = "The responder cannot be " + verb + " because it is on call " + call + ".";
            }
            else if (status.Length == 0 || fromStatuses.IndexOf(status, StringComparison.Ordinal) < 0)
            {
                RTReasonCannot = "The responder cannot be " + verb + " because its status is " + StatusDescription(status) + ".";
            }
            return RTReasonCannot.Length == 0;
        }

        private bool CanFlag(bool allowed, string reason)
        {
            RTReasonCannot = _responder == null ? "No responder is active." : (allowed ? string.Empty : reason);
            return RTReasonCannot.Length == 0;
        }

        private static string StatusDescription(string status)
        {
            switch (status)
            {
                case "O": return "Out of Service";
                case "D": return "Dispatched";
                case "E": return "Enroute";
                case "A": return "Arrived";
                case "C": return "Cleared";
                case "P": return "Available To Dispatch";
                case "X": return "Other";
                case "Y": return "Admin";
                case "S": return "Special";
                case "1": return "At Hospital";
                case "2": return "Clear Hospital";
                case "3": return "Returned To Quarters";
                case "4": return "In Service";
                case "Z": return "Temp";
                default: return "Unknown";
            }
        }

        // A new POUDISP record of the responder on callNum, and the responder on the call with status.
        private void AddToCall(string callNum, string status, bool arrived, string date, string time, string sec)
        {
            string by = StampID();
            date = string.IsNullOrEmpty(date) ? Now("yyyyMMdd") : date;
            time = string.IsNullOrEmpty(time) ? Now("HHmm") : time;
            sec = string.IsNullOrEmpty(sec) ? Now("ss") : sec;

            var record = new Poudisp();
            record.CallNum = callNum;
            record.Seq = NextSeq(_poudispFile, new Poudisp(), callNum).ToString("00");
            record.Unit = _responder.KeyCode.Trim();
            record.UnitType = string.IsNullOrEmpty(RTUnitType) ? _responder.UnitType.Trim() : RTUnitType;
            record.Shift = _responder.Shift.Trim();
            record.Post = _responder.Post.Trim();
            record.Troop = _responder.Troop.Trim();
            record.Barracks = _responder.Barracks.Trim();
            record.DateDispatched = date;
            record.Dispatched = time;
            record.DispatchedSec = sec;
            record.DispatchedBy = by;
            if (arrived)
            {
                record.Enroute = record.Arrived = time;
                record.EnrouteSec = record.ArrivedSec = sec;
                record.EnrouteBy = record.ArrivedBy = by;
            }
            record.CreatedDate = record.ModifiedDate = Now("yyyyMMdd");
            record.CreatedTime = record.ModifiedTime = Now("HHmm");
            record.ModifiedID = by;
            if (Write(_poudispFile, record, BtrOpCode.Insert) != BtrStatus.OK)
            {
                CTErrorMsg = "The responder could not be put on call " + callNum + ": POUDISP status " + (int)_poudispFile.LastStatus + ".";
                return;
            }

            SaveResponder(r =>
            {
                r.CurrentUnitStatus = status;
                r.ONCALLNUM = callNum;
                r.OnCallSeq = record.Seq;
                if (arrived)
                {
                    r.OnSceneDate = date;
                    r.OnSceneTime = time;
                    r.OnSceneSec = sec;
                }
                SetSince(r);
            });
        }

        // One step of the responder on its call (or, off a call, on its last one): the time
        // stamped on the POUDISP record, then the new status; C takes the responder off the call.
        private bool Step(string status, Action<Poudisp, string, string, string, string> stamp)
        {
            string call = _responder.ONCALLNUM.Trim();
            var record = new Poudisp();
            record.CallNum = call.Length > 0 ? call : _responder.PreviousCallNum.Trim();
            record.Seq = _responder.OnCallSeq.Trim();
            if (record.CallNum.Length > 0 && Read(_poudispFile, record, BtrOpCode.GetEqual, 0) == BtrStatus.OK)
            {
                string by = StampID();
                stamp(record, Now("yyyyMMdd"), Now("HHmm"), Now("ss"), by);
                record.ModifiedDate = Now("yyyyMMdd");
                record.ModifiedTime = Now("HHmm");
                record.ModifiedID = by;
                if (Write(_poudispFile, record, BtrOpCode.Update) != BtrStatus.OK)
                {
                    CTErrorMsg = "Call " + record.CallNum + " could not be updated: POUDISP status " + (int)_poudispFile.LastStatus + ".";
                    return false;
                }
            }
            else if (call.Length > 0)
            {
                CTErrorMsg = "The responder's record of call " + call + " was not found.";
                return false;
            }

            return SaveResponder(r =>
            {
                r.CurrentUnitStatus = status;
                if (status == "C")
                {
                    r.PreviousCallNum = r.ONCALLNUM;
                    r.ONCALLNUM = string.Empty;
                }
                SetSince(r);
            });
        }

        private void SetSince(Curinfo responder)
        {
            responder.SinceorCheckedDate = Now("yyyyMMdd");
            responder.SinceorCheckedTime = Now("HHmm");
            responder.SinceorCheckedSec = Now("ss");
        }

        // Reads the active responder again (which also positions the file on it), changes and rewrites it.
        private bool SaveResponder(Action<Curinfo> change)
        {
            string keyCode = _responder.KeyCode.Trim();
            Curinfo record = FindResponder(r => r.KeyCode.Trim() == keyCode);
            if (record == null)
            {
                CTErrorMsg = "Responder " + keyCode + " was not found.";
                return false;
            }
            change(record);
            record.ModifiedDate = Now("yyyyMMdd");
            record.ModifiedTime = Now("HHmm");
            record.ModifiedID = StampID();
            if (Write(_curinfoFile, record, BtrOpCode.Update) != BtrStatus.OK)
            {
                CTErrorMsg = "Responder " + keyCode + " could not be updated: CURINFO status " + (int)_curinfoFile.LastStatus + ".";
                return false;
            }
            _responder = record;
            return true;
        }

        private Curinfo FindResponder(Func<Curinfo, bool> match)
        {
            if (_curinfoFile == null)
            {
                return null;
            }
            var record = new Curinfo();
            BtrStatus status = Read(_curinfoFile, record, BtrOpCode.GetFirst, 0);
            while (status == BtrStatus.OK)
            {
                if (match(record))
                {
                    return record;
                }
                status = Next(_curinfoFile, record);
            }
            return null;
        }

        // One more than the highest Seq of the call in file (key 0 CallNum + Seq; record: an empty one of its layout).
        private static int NextSeq(BtrieveFile file, IZalveroCommonObject record, string callNum)
        {
            int last = 0;
            SetFields(record, "CallNum", callNum);
            BtrStatus status = Read(file, record, BtrOpCode.GetGreaterOrEqual, 0);
            while (status == BtrStatus.OK && Field(record, "CallNum") == callNum)
            {
                int seq;
                if (int.TryParse(Field(record, "Seq"), out seq) && seq > last)
                {
                    last = seq;
                }
                status = Next(file, record);
            }
            return last + 1;
        }

        // The call's DISPATCH record (the file positioned on it), or null.
        private recDispatch ReadCall(string callNum)
        {
            var call = new recDispatch();
            call.CallNum = (callNum ?? string.Empty).Trim();
            return _dispatchFile != null && call.CallNum.Trim().Length > 0 && Read(_dispatchFile, call, BtrOpCode.GetEqual, 0) == BtrStatus.OK ? call : null;
        }

        // Reads the call again, changes and rewrites it.
        private bool SaveCall(string callNum, Action<recDispatch> change)
        {
            recDispatch call = ReadCall(callNum);
            if (call == null)
            {
                CTErrorMsg = "Call " + callNum + " was not found.";
                return false;
            }
            change(call);
            call.ModifiedDate = Now("yyyyMMdd");
            call.ModifiedTime = Now("HHmm");
            call.ModifiedID = StampID();
            if (Write(_dispatchFile, call, BtrOpCode.Update) != BtrStatus.OK)
            {
                CTErrorMsg = "Call " + callNum + " could not be updated: DISPATCH status " + (int)_dispatchFile.LastStatus + ".";
                return false;
            }
            return true;
        }

        // Takes the call off the open call board, where it is.
        private void RemoveOpenCall(string callNum)
        {
            BtrieveFile file = OpenDataFile("OPENCALL");
            var record = new recOpenCall();
            BtrStatus status = file == null ? BtrStatus.FileNotFound : Read(file, record, BtrOpCode.GetFirst, 0);
            while (status == BtrStatus.OK && record.CallNum.Trim() != callNum)
            {
                status = Next(file, record);
            }
            if (status == BtrStatus.OK)
            {
                file.InsertUpdateFile(BtrOpCode.Delete);
            }
            Close(ref file);
        }

        // Fields that say which call a record is of and when it was made, not what it holds.
        private static readonly string[] Stamps = { "CallNum", "Seq", "CreatedDate", "CreatedTime", "CreatedSec", "CreatedID", "ModifiedDate", "ModifiedTime", "ModifiedID", "Filler" };

        // Where a ClosedCallForService packet keeps a party's fields (from the person) and a vehicle's.
        private const string Address = "PersonAddress/StructuredAddress/";
        private static readonly string[] PartyFields =
        {
            "LastName", "PersonName/PersonSurName", "FirstName", "PersonName/PersonGivenName", "MiddleName", "PersonName/PersonMiddleName",
            "DOB", "PersonBirthDate/Date", "Race", "PersonRaceCode", "Sex", "PersonSexCode", "Guid", "Guid",
            "StreetNum", Address + "LocationStreet/StreetNumberText", "StreetPreDir", Address + "LocationStreet/StreetPredirectionalText",
            "StreetName", Address + "LocationStreet/StreetName", "StreetSuf", Address + "LocationStreet/StreetCategoryText",
            "StreetPostDir", Address + "LocationStreet/StreetPostdirectionalText", "StreetApt", Address + "AddressSecondaryUnitText",
            "CITY", Address + "LocationCityName", "State", Address + "LocationStateUSPostalServiceCode", "ZIP", Address + "LocationPostalCode"
        };
        private static readonly string[] VehicleFields =
        {
            "Style", "ItemCategoryText", "Color1", "ConveyanceColorPrimaryText", "Color2", "ConveyanceColorSecondaryText", "Make", "ItemMakeName",
            "Model", "ItemModelName", "Year", "ItemModelYearDate", "RegNumber", "ConveyanceRegistrationPlateIdentification/IdentificationID",
            "VIN", "VehicleIdentification/IdentificationID", "RegExpDate", "ConveyanceRegistration/RegistrationExpirationDate/Date",
            "PlateType", "ConveyanceRegistration/ConveyanceRegistrationPlateCategoryText", "RegState", "ConveyanceRegistration/RegistrationJurisdictionNCICLISCode",
            "Guid", "Guid"
        };

        // Readies record for the header's call (its number, the user as maker) and keeps a copy to add,
        // when it holds more than its stamps.
        private bool Build(string name, IZalveroCommonObject record)
        {
            bool holdsData = false;
            for (short i = 0; i < record.tFieldCount; i++)
            {
                holdsData |= Array.IndexOf(Stamps, record.tFieldName(i)) < 0 && record.tGetFieldValue(i).Trim().Length > 0;
            }
            string callNum = CTrDISPATCH.CallNum.Trim();
            if (!holdsData || callNum.Length == 0)
            {
                return false;
            }
            SetFields(record, "CallNum", callNum, "CreatedID", StampID(), "ModifiedID", StampID());
            var copy = (IZalveroCommonObject)Activator.CreateInstance(record.GetType());
            copy.tRecBuffer = record.tRecBuffer;
            Built(name).Add(copy);
            return true;
        }

        private List<IZalveroCommonObject> Built(string name)
        {
            List<IZalveroCommonObject> records;
            if (!_built.TryGetValue(name, out records))
            {
                _built[name] = records = new List<IZalveroCommonObject>();
            }
            return records;
        }

        // Inserts the records built for the file, each with the next Seq of its call where it has one, made
        // now (a second on while one of that time and key is there), and forgets them.
        private void AddToTable(string name)
        {
            List<IZalveroCommonObject> records = Built(name);
            BtrieveFile file = records.Count == 0 ? null : OpenDataFile(name);
            foreach (IZalveroCommonObject record in file == null ? new List<IZalveroCommonObject>() : records)
            {
                string callNum = Field(record, "CallNum");
                if (record.tFieldByName("Seq") >= 0)
                {
                    SetFields(record, "Seq", NextSeq(file, (IZalveroCommonObject)Activator.CreateInstance(record.GetType()), callNum).ToString("00"));
                }
                DateTime made = DateTime.Now;
                BtrStatus status;
                int tries = 0;
                do
                {
                    SetFields(record, "CreatedDate", made.ToString("yyyyMMdd"), "CreatedTime", made.ToString("HHmm"), "CreatedSec", made.ToString("ss"),
                              "ModifiedDate", made.ToString("yyyyMMdd"), "ModifiedTime", made.ToString("HHmm"));
                    made = made.AddSeconds(1);
                    status = Write(file, record, BtrOpCode.Insert);
                }
                while (status == BtrStatus.DuplicateKey && record.tFieldByName("CreatedSec") >= 0 && ++tries < 60);
                if (status != BtrStatus.OK)
                {
                    CTErrorMsg = "A record of call " + callNum + " could not be added to " + name + ": status " + (int)status + ".";
                }
            }
            records.Clear();
            Close(ref file);
        }

        // The records of the file that hold each value given (field name and value pairs; blank matches any)
        // and pass match, under root, at most listLimit of them (0: all).
        private string Query(string name, IZalveroCommonObject record, string root, string element, short listLimit, Func<IZalveroCommonObject, bool> match, params string[] criteria)
        {
            var result = new XElement(root);
            BtrieveFile file = OpenDataFile(name);
            BtrStatus status = file == null ? BtrStatus.FileNotFound : Read(file, record, BtrOpCode.GetFirst, 0);
            for (; status == BtrStatus.OK && (listLimit <= 0 || result.Elements().Count() < listLimit); status = Next(file, record))
            {
                if (Matches(record, criteria) && match(record))
                {
                    result.Add(RecordXml(element, record));
                }
            }
            Close(ref file);
            return result.ToString();
        }

        // Each value as the field would keep it (cut to its length), compared without case.
        private static bool Matches(IZalveroCommonObject record, string[] criteria)
        {
            for (int i = 0; i < criteria.Length; i += 2)
            {
                short field = record.tFieldByName(criteria[i]);
                string value = (criteria[i + 1] ?? string.Empty).Trim();
                value = value.Substring(0, Math.Min(value.Length, record.tFieldLength(field))).Trim();
                if (value.Length > 0 && !string.Equals(record.tGetFieldValue(field).Trim(), value, StringComparison.OrdinalIgnoreCase))
                {
                    return false;
                }
            }
            return true;
        }

        // Whether a DOB (yyyyMMdd) is age years ago today; any DOB when no age is asked.
        private static bool IsAge(string dob, string age)
        {
            int years;
            DateTime born;
            return string.IsNullOrWhiteSpace(age)
                || int.TryParse(age, out years) && DateTime.TryParseExact(dob.Trim(), "yyyyMMdd", null, System.Globalization.DateTimeStyles.None, out born)
                   && born.AddYears(years) <= DateTime.Today && DateTime.Today < born.AddYears(years + 1);
        }

        // A record as the MDB records are written: an element per field, named in capitals, its text in Value.
        private static XElement RecordXml(string name, IZalveroCommonObject record)
        {
            var element = new XElement(name);
            for (short i = 0; i < record.tFieldCount; i++)
            {
                element.Add(new XElement(record.tFieldName(i).ToUpper(), new XAttribute("Value", record.tGetFieldValue(i).Trim())));
            }
            return element;
        }

        // Sets each field of record (field name and path pairs) from the child of element at the path (local
        // names); dates lose their dashes.
        private static void Fill(IZalveroCommonObject record, XElement element, string[] fieldPaths)
        {
            for (int i = 0; i < fieldPaths.Length; i += 2)
            {
                string value = Text(element, fieldPaths[i + 1]);
                SetFields(record, fieldPaths[i], fieldPaths[i + 1].EndsWith("Date") ? value.Replace("-", "") : value);
            }
        }

        private static string Text(XElement element, string path)
        {
            foreach (string name in path.Split('/'))
            {
                element = element == null ? null : element.Elements().FirstOrDefault(e => e.Name.LocalName == name);
            }
            return element == null ? string.Empty : element.Value.Trim();
        }

        // Sets the fields that record has (field name and value pairs).
        private static void SetFields(IZalveroCommonObject record, params string[] nameValues)
        {
            for (int i = 0; i < nameValues.Length; i += 2)
            {
                short field = record.tFieldByName(nameValues[i]);
                if (field >= 0)
                {
                    record.tSetFieldValue(field, (nameValues[i + 1] ?? string.Empty).Trim());
                }
            }
        }

        private static string Field(IZalveroCommonObject record, string name)
        {
            return record.tGetFieldValue(record.tFieldByName(name)).Trim();
        }

        private string StampID()
        {
            return string.IsNullOrEmpty(RTOfficerID) ? _userID : RTOfficerID;
        }

        private static string Now(string format)
        {
            return DateTime.Now.ToString(format);
        }

        // The poller's XML without the serializer's namespace declarations, so that it begins
        // <MDBCall> or <MDBResponder> as the hosts look for it.
        private static string Plain(string xml)
        {
            if (string.IsNullOrEmpty(xml))
            {
                return string.Empty;
            }
            XElement root = XElement.Parse(xml);
            root.Attributes().Where(a => a.IsNamespaceDeclaration).Remove();
            return root.ToString();
        }

        // The call as the hosts read it: the poller's MDBCall with its record type (RecType C for a
        // call first read after the first pass, else E), its stamps (CallInfoRec: created, last
        // updated and status) from its DISPATCH record and its units (RESPONDER_REC).
        private string CallXml(string xml, string callNumber, bool initializing)
        {
            if (string.IsNullOrEmpty(xml))
            {
                return string.Empty;
            }
            XElement call = XElement.Parse(Plain(xml));
            XElement dispatch = call.Element("DispatchRec") ?? new XElement("DispatchRec");
            Func<string, string, XElement> stamp = (name, field) => new XElement(name, new XAttribute("Value", dispatch.Elements(field).Attributes("Value").Select(a => a.Value).FirstOrDefault() ?? string.Empty));
            bool created;
            lock (_callsRead)
            {
                created = _callsRead.Add(callNumber) && !initializing;
            }
            call.AddFirst(new XElement("RecType", new XAttribute("Value", created ? "C" : "E")),
                          new XElement("CallInfoRec", stamp("CALLNUM", "CALLNUM"), stamp("CREATEDID", "CREATEDID"), stamp("CREATEDDATE", "CREATEDDATE"), stamp("CREATEDTIME", "CREATEDTIME"),
                                       stamp("CREATEDSEC", "CREATEDSEC"), stamp("LASTUPDATEDID", "MODIFIEDID"), stamp("LASTUPDATEDDATE", "MODIFIEDDATE"), stamp("LASTUPDATEDTIME", "MODIFIEDTIME"),
                                       stamp("STATUSID", "MODIFIEDID"), stamp("STATUSDATE", "MODIFIEDDATE"), stamp("STATUSTIME", "MODIFIEDTIME")));
            // Each unit on the call (the poller's POUDISP records) as a RESPONDER_REC: its status on the call is the
            // last step stamped there, kept with when it was taken (yyyyMMdd of the record's change, HHmmss).
            string[] steps = { "D", "DISPATCHED", "E", "ENROUTE", "A", "ARRIVED", "1", "ARRIVEDATHOSPITAL", "2", "CLEAREDHOSPITAL", "C", "CLEARED", "3", "INQUARTERS", "4", "BACKINSERVICE" };
            foreach (XElement unit in call.Elements("POUDISPCOUNT").Elements("recPoudisp").ToList())
            {
                Func<string, string> value = name => unit.Elements(name).Attributes("Value").Select(a => a.Value.Trim()).FirstOrDefault() ?? string.Empty;
                int step = steps.Length - 2;
                while (step > 0 && value(steps[step + 1]).Length == 0)
                {
                    step -= 2;
                }
                call.Add(new XElement("RESPONDER_REC", new XElement("COMMONCADKEY", new XAttribute("Value", value("UNIT"))), new XElement("RESPONDERCODE", new XAttribute("Value", value("UNIT"))),
                                      new XElement("ONCALLNUM", new XAttribute("Value", callNumber)), new XElement("CUR_STATUS", new XAttribute("Value", steps[step])),
                                      new XElement("CURRENT_STATUS_CHANGE_REC", new XAttribute("Value", steps[step]), value("MODIFIEDDATE") + value(steps[step + 1]) + value(steps[step + 1] + "SEC"))));
            }
            // The call as 076's call transform reads it (DataArea): its number, no disposition (a new call), and the
            // police unit record, whose EventNumber the transform fills and whose ONCALLNUM names the call once a unit is on it.
            call.Add(new XElement("DataArea", new XElement("callrecord", new XElement("callnumber", new XAttribute("Value", callNumber))), new XElement("dispo", new XAttribute("Value", string.Empty)),
                                  new XElement("CurInfoRec", new XElement("EventNumber", new XAttribute("Value", string.Empty)),
                                               new XElement("ONCALLNUM", new XAttribute("Value", call.Elements("RESPONDER_REC").Any() ? callNumber : string.Empty)))));
            return call.ToString();
        }

        private BtrieveFile OpenDataFile(string name)
        {
            string path = Environment.GetEnvironmentVariable("ZalveroDataPath") ?? string.Empty;
            var file = new BtrieveFile();
            BtrStatus status = path.Length == 0 ? BtrStatus.FileNotFound : file.OpenDatFile(name + ".ZUR", path, BtrFileMode.AccessNormal);
            if (status != BtrStatus.OK)
            {
                CTErrorMsg = "Unable to open " + Path.Combine(path, name + ".ZUR") + ": status " + (int)status + ".";
                return null;
            }
            return file;
        }

        private static void Close(ref BtrieveFile file)
        {
            if (file != null)
            {
                file.CloseDatFile();
                file = null;
            }
        }

        // The record through the engine: its buffer gives the key (key) of the Get, and the record
        // read comes back into it.
        private static BtrStatus Read(BtrieveFile file, IZalveroCommonObject record, BtrOpCode operation, short key)
        {
            Put(file, record);
            file.SetKeyBuffer(key);
            file.NavigateFile(operation);
            return Take(file, record);
        }

        private static BtrStatus Next(BtrieveFile file, IZalveroCommonObject record)
        {
            file.NavigateFile(BtrOpCode.GetNext);
            return Take(file, record);
        }

        // Insert on key 0; Update rewrites the record the file was last positioned on.
        private static BtrStatus Write(BtrieveFile file, IZalveroCommonObject record, BtrOpCode operation)
        {
            Put(file, record);
            file.SetKeyBuffer(operation == BtrOpCode.Insert ? (short)0 : (short)-1);
            file.InsertUpdateFile(operation);
            return file.LastStatus;
        }

        private static void Put(BtrieveFile file, IZalveroCommonObject record)
        {
            QuaveVik.Zalvero.Common.Objects.BtrieveFile specs = file.GetFileSpecifications();
            string buffer = record.tRecBuffer;
            file.set_RecordValue(1, specs.RecordLength, buffer);
            if (specs.VariableLength)
            {
                file.SetVariablePortion(buffer.Length > specs.RecordLength ? buffer.Substring(specs.RecordLength) : string.Empty);
            }
        }

        private static BtrStatus Take(BtrieveFile file, IZalveroCommonObject record)
        {
            if (file.LastStatus == BtrStatus.OK)
            {
                record.tRecBuffer = file.GetFixedLengthField() + file.GetVariablePortion();
            }
            return file.LastStatus;
        }

        #endregion
    }
}
