using System;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using BtrieveFile = QuaveVik.Zalvero.Database.Btrieve;

namespace ZalvaLia
{
    /// <summary>
    /// The CAD bus, a managed class under the component's GUID. Its responder tools move the
    /// active responder (a CURINFO record, found by its KeyCode) through the unit statuses on the
    /// active call, and stamp each step on the responder's POUDISP record of that call (key 0
    /// CallNum + Seq; CURINFO keeps the call in ONCALLNUM and OnCallSeq). Its call tools find the
    /// call in DISPATCH. The files are the MPS data files in the folder that the host's QuasaLin
    /// names in ZalveroDataPath, reached through 044's Btrieve. Statuses (as the dispatch screens
    /// name them): P available, D dispatched, E enroute, A arrived, 1 at hospital, 2 clear
    /// hospital, C cleared, 3 in quarters, 4 in service. An RTCan* member says whether the step
    /// may be taken and leaves the reason in RTReasonCannot; the step itself is taken only then.
    /// Dates are yyyyMMdd, times HHmm with the seconds apart.
    /// </summary>
    [System.Runtime.InteropServices.Guid("86F07CC7-C2DD-4C54-A7B0-D4D4189C08A0")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class CadXBusClass : _CadXBus, CadXBus
    {
        private string _userID = string.Empty;

        private BtrieveFile _curinfoFile;
        private BtrieveFile _poudispFile;
        private BtrieveFile _dispatchFile;
        private Curinfo _responder;
        private Dispatch _call;
        private string _callNumber = string.Empty;

        public virtual string CTErrorMsg { get; set; }
        public virtual string CTInfoMsg { get; set; }
        public virtual string RTUnitType { get; set; }
        public virtual string RTOfficerID { get; set; }
        public virtual string RTReasonCannot { get; set; }

        /// <summary>
        /// UserID stamps the steps when no RTOfficerID is given. The tools read and write the
        /// files when they are called, so the bus has nothing of its own to poll.
        /// </summary>
        public virtual void Initialize(int PollingInterval, string UserID, string ActivateKey, int InitializeInterval = 20)
        {
            _userID = UserID ?? string.Empty;
        }

        public virtual void StartProcessing()
        {
        }

        public virtual void ShutDown()
        {
            CTDisposeCallTools();
            RTDisposeResponderTools();
        }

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
            _responder = FindResponder(r => r.KeyCode.Trim() == (ResponderID ?? string.Empty).Trim());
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
                SaveResponder(r => r.PanicSounded = "N");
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
            record.Seq = NextSeq(callNum).ToString("00");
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

        // One more than the highest Seq of the call.
        private int NextSeq(string callNum)
        {
            int last = 0;
            var record = new Poudisp();
            record.CallNum = callNum;
            BtrStatus status = Read(_poudispFile, record, BtrOpCode.GetGreaterOrEqual, 0);
            while (status == BtrStatus.OK && record.CallNum.Trim() == callNum)
            {
                int seq;
                if (int.TryParse(record.Seq.Trim(), out seq) && seq > last)
                {
                    last = seq;
                }
                status = Next(_poudispFile, record);
            }
            return last + 1;
        }

        private string StampID()
        {
            return string.IsNullOrEmpty(RTOfficerID) ? _userID : RTOfficerID;
        }

        private static string Now(string format)
        {
            return DateTime.Now.ToString(format);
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
