using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using EventBoard = QuaveVik.Zalvero.Messaging.Common.WeakEvents.EventBoard;

namespace QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON
{
    /// <summary>
    /// The helper that every state and interface host builds once, with its board and the Zalvero
    /// path: it holds the QuasaLin of that path and answers the questions about the installation
    /// (system, department and routing agency, officers), keeps the SETTINGS records, and reads the
    /// fields of NCIC and state messages for the hit checks. Errors are written to Trace (category
    /// "Error") and give empty answers. The board is the messaging one, so the messaging hosts'
    /// Utils (Messaging.Common.Utils) is this class too.
    /// </summary>
    public class Utils
    {
        #region Fields

        private readonly QuasaLin _quasaLin;
        private readonly List<StateHitString> _stateHits = new List<StateHitString>();

        #endregion

        #region Constructor

        public Utils(EventBoard eventBoard, string mpsPath)
        {
            _quasaLin = new QuasaLin(mpsPath);
        }

        #endregion

        #region Installation

        public QuasaLin QuasaLin
        {
            get { return _quasaLin; }
        }

        /// <summary>
        /// The running system's key in upper case, e.g. "RMS" or "MPS".
        /// </summary>
        public string GetSystem()
        {
            return _quasaLin.CurrentSystem.ToString().ToUpper();
        }

        public string GetDepartmentAgency()
        {
            return _quasaLin.GetDepartmentAgency();
        }

        /// <summary>
        /// The officer's agency (troop) from FFCODES; the department troop when the officer is not
        /// on file.
        /// </summary>
        public string GetAgencyOfOfficer(string officerID, bool firePersonnel = false)
        {
            using (DBHelper dbHelper = new DBHelper(_quasaLin))
            {
                return dbHelper.GetAgencyOfOfficer(officerID, firePersonnel);
            }
        }

        /// <summary>
        /// The officer's barracks from FFCODES; the department barracks when the officer is not on
        /// file.
        /// </summary>
        public string GetBarracksOfOfficer(string officerID, bool firePersonnel = false)
        {
            FFCodes officer = GetOfficer(officerID, firePersonnel);
            return officer != null && !string.IsNullOrWhiteSpace(officer.Barracks) ? officer.Barracks : _quasaLin.Depart.Barracks;
        }

        /// <summary>
        /// The officer's last, first and middle name from FFCODES (empty texts when the officer is
        /// not on file).
        /// </summary>
        public string[] GetNameFromOfficerID(string officerID)
        {
            FFCodes officer = GetOfficer(officerID, false);
            return officer == null
                ? new[] { string.Empty, string.Empty, string.Empty }
                : new[] { officer.LastName.Trim(), officer.FirstName.Trim(), officer.MiddleName.Trim() };
        }

        public string GetRoutingAgency(string agencyType, string workstation)
        {
            return GetRoutingAgency(agencyType, workstation, _quasaLin);
        }

        public string GetRoutingAgency(string agencyType, string workstation, QuasaLin quasaLin)
        {
            return GetRoutingAgency(agencyType, workstation, quasaLin, quasaLin.Depart, quasaLin.FDepart, quasaLin.EDepart);
        }

        /// <summary>
        /// The agency that messages of this installation are routed under, joined from the department
        /// records with no separator (State "MA" + FDID "12345" gives "MA12345"), in the order of the
        /// interface settings' own GetRoutingAgency. agencyType ("RMS", "FMS", "EMS") names the system
        /// the agency belongs to, empty for the running one. Fire dispatch "O", or FMS with a central
        /// fire database or without FMS installed, gives State, FDID and RespJur of the fire
        /// department (State and City when those are blank); EMS with a central EMS database, or
        /// with neither FMS nor EMS installed, gives AgencyState, AgencyCode and DefaultJur
        /// (AgencyState and AgencyName), EMS installed without FMS the fire fields; anything else ORI,
        /// covering jurisdiction, troop and barracks of the department.
        /// </summary>
        public string GetRoutingAgency(string agencyType, string workstation, QuasaLin quasaLin, DepartString depart, FDepartString fDepart, EDepartString eDepart)
        {
            StringBuilder agency = new StringBuilder();

            try
            {
                string system = string.IsNullOrEmpty(agencyType) ? quasaLin.CurrentSystem.ToString().ToUpper() : agencyType.ToUpper();
                bool fmsPresent = new SystemInformation(ZalveroSystem.FMS, quasaLin).Installed;
                bool emsPresent = new SystemInformation(ZalveroSystem.EMS, quasaLin).Installed;

                bool fire = depart.DispatchFireYN == "O" || (system == "FMS" && (!fmsPresent || depart.CentralFireDBYN == "Y"));
                bool ems = false;
                if (!fire && system == "EMS")
                {
                    ems = depart.CentralEmsDbYN == "Y" || (!fmsPresent && !emsPresent);
                    fire = !ems && !fmsPresent;
                }

                if (fire)
                {
                    agency.Append(fDepart.State).Append(fDepart.FDID).Append(fDepart.RespJur);
                    if (string.IsNullOrEmpty(agency.ToString().Trim()))
                    {
                        agency.Append(fDepart.State).Append(fDepart.City);
                    }
                }
                else if (ems)
                {
                    agency.Append(eDepart.AgencyState).Append(eDepart.AgencyCode).Append(eDepart.DefaultJur);
                    if (string.IsNullOrEmpty(agency.ToString().Trim()))
                    {
                        agency.Append(eDepart.AgencyState).Append(eDepart.AgencyName);
                    }
                }
                else
                {
                    agency.Append(depart.ORI).Append(depart.CoveringJur).Append(depart.Troop).Append(depart.Barracks);
                }
            }
            catch (Exception ex)
            {
                WriteTrace("GetRoutingAgency", ex);
                return string.Empty;
            }
            return agency.ToString();
        }

        #endregion

        #region Date and time

        /// <summary>
        /// "2024/03/14".
        /// </summary>
        public string GetYMD(DateTime time)
        {
            return time.ToString("yyyy/MM/dd");
        }

        public string GetYMD()
        {
            return GetYMD(DateTime.Now);
        }

        /// <summary>
        /// "0926" (hours and minutes).
        /// </summary>
        public string GetTime(DateTime time)
        {
            return time.ToString("HHmm");
        }

        public string GetTime()
        {
            return GetTime(DateTime.Now);
        }

        public string GetSeconds(DateTime time)
        {
            return time.ToString("ss");
        }

        public string GetSeconds()
        {
            return GetSeconds(DateTime.Now);
        }

        #endregion

        #region Settings

        /// <summary>
        /// One SETTINGS record by setting id, system, user, agency ("#CURRENT AGENCY#" for the
        /// department's) and sequence; "" when there is none.
        /// </summary>
        public string GetSetting(string settingID, string system, string userID, string agencyCode, string seqOrCode, bool setNoTerminate)
        {
            using (DBHelper dbHelper = new DBHelper(_quasaLin))
            {
                return dbHelper.GetSetting(settingID, system, userID, agencyCode, seqOrCode, setNoTerminate);
            }
        }

        /// <summary>
        /// Writes (adds or replaces) one SETTINGS record.
        /// </summary>
        public void SaveSetting(string settingID, string value, string system, string userID, string agencyCode, bool noBtrMessages, string seqOrCode)
        {
            using (DBHelper dbHelper = new DBHelper(_quasaLin))
            {
                dbHelper.SaveSetting(settingID, value, system, userID, agencyCode, noBtrMessages, seqOrCode);
            }
        }

        /// <summary>
        /// Removes one SETTINGS record; takes the same arguments as SaveSetting, the value unused.
        /// </summary>
        public void DeleteSetting(string settingID, string value, string system, string userID, string agencyCode, bool noBtrMessages, string seqOrCode)
        {
            try
            {
                if (agencyCode == "#CURRENT AGENCY#")
                {
                    agencyCode = _quasaLin.GetDepartmentAgency();
                }
                using (SettingsDALC settingsDALC = new SettingsDALC(_quasaLin.DataFilePath("SETTINGS"), " ", true))
                using (Settings settings = new Settings())
                {
                    settings.AgencyCode = agencyCode;
                    settings.UserID = userID;
                    settings.System = system;
                    settings.SettingID = settingID;
                    settings.SeqOrCode = seqOrCode;
                    settingsDALC.Delete(settings);
                }
            }
            catch (Exception ex)
            {
                WriteTrace("DeleteSetting", ex);
            }
        }

        #endregion

        #region Message fields

        // An NCIC request or reply is a run of TAG/value fields ended by '.', e.g.
        // "QW.MA0130100.NAM/SMITH,JOHN.SEX/M.RAC/W.DOB/19800115." Probation and parole (PPN) requests
        // name the same fields PPN/, PSX/, PPR/ and PPB/.

        public string ReturnName(string message)
        {
            return FieldValue(message, "NAM/");
        }

        public string ReturnSex(string message)
        {
            return FieldValue(message, "SEX/");
        }

        public string ReturnRace(string message)
        {
            return FieldValue(message, "RAC/");
        }

        /// <summary>
        /// The DOB/ field as YYYYMMDD (a MM/DD/YYYY, MMDDYYYY or YYYY-MM-DD date is turned round),
        /// or YYYYMM for a month-and-year check, so that dates written either way compare equal.
        /// </summary>
        public string ReturnDOB(string message, bool monthAndYear = false)
        {
            return NormalDate(FieldValue(message, "DOB/"), monthAndYear);
        }

        public string LookForName(string request)
        {
            return FieldValue(request, "NAM/", "PPN/");
        }

        public string LookForSex(string request)
        {
            return FieldValue(request, "SEX/", "PSX/");
        }

        public string LookForRace(string request)
        {
            return FieldValue(request, "RAC/", "PPR/");
        }

        public string LookForDOB(string request, bool monthAndYear)
        {
            return NormalDate(FieldValue(request, "DOB/", "PPB/"), monthAndYear);
        }

        /// <summary>
        /// The text of a state reply that the state hit codes are looked for in (upper case).
        /// </summary>
        public string ReturnStateString(string reply)
        {
            return (reply ?? string.Empty).ToUpper();
        }

        /// <summary>
        /// The translated message key of one NCIC record: " MKE/WANTED PERSON - CAUTION\r\nEXL/..."
        /// gives "WANTED PERSON - CAUTION".
        /// </summary>
        public string ReturnMKEString(string record)
        {
            string value = FieldValue(record, "MKE/");
            int end = value.IndexOfAny(new[] { '\r', '\n' });
            return (end < 0 ? value : value.Substring(0, end)).Trim();
        }

        /// <summary>
        /// Whether an NCIC message key is a hit: it starts with one of the hit texts of Constants
        /// (the longest that fits), which becomes the hit description.
        /// </summary>
        public bool DetermineMKEHit(string mke, ref string hitSeqDesc)
        {
            string key = (mke ?? string.Empty).Trim().ToUpper();
            string hit = typeof(Constants).GetFields(BindingFlags.Public | BindingFlags.Static)
                                          .Where(f => f.IsLiteral && f.Name != "Image")
                                          .Select(f => ((string)f.GetRawConstantValue()).ToUpper())
                                          .OrderByDescending(text => text.Length)
                                          .FirstOrDefault(text => key.StartsWith(text));
            if (hit == null)
            {
                return false;
            }
            hitSeqDesc = hit;
            return true;
        }

        /// <summary>
        /// Loads the state hit codes that the state hit screen saved for this message server
        /// (SETTINGS, user STHTHIT, sequences " 1", " 2", ...).
        /// </summary>
        public void LoadStateHitDolist(string messageServerID)
        {
            _stateHits.Clear();
            try
            {
                for (int index = 1; index <= 999; index++)
                {
                    string id = Convert.ToString(index);
                    string record = GetSetting(messageServerID, string.Empty, "STHTHIT", string.Empty, id.PadLeft(id.Length + 1), true);
                    if (string.IsNullOrEmpty(record))
                    {
                        break;
                    }
                    _stateHits.Add(new StateHitString { tRecBuffer = record });
                }
            }
            catch (Exception ex)
            {
                WriteTrace("LoadStateHitDolist", ex);
            }
        }

        /// <summary>
        /// Whether a state reply holds one of the activated state hit codes; the code's descriptor
        /// becomes the hit description, and a state hit is critical.
        /// </summary>
        public bool DetermineStateHit(string messageType, string stateString, ref string hitSeqDesc, ref bool criticalHit)
        {
            foreach (StateHitString stateHit in _stateHits)
            {
                string code = stateHit.HitCode.Trim().ToUpper();
                if (stateHit.ActivatedYN == "Y" && code.Length > 0 && (stateString ?? string.Empty).Contains(code))
                {
                    hitSeqDesc = stateHit.Descriptor.Trim();
                    criticalHit = true;
                    return true;
                }
            }
            return false;
        }

        #endregion

        #region Private Methods

        private FFCodes GetOfficer(string officerID, bool firePersonnel)
        {
            try
            {
                if (string.IsNullOrEmpty(officerID))
                {
                    return null;
                }
                string file = !firePersonnel ? _quasaLin.DataFilePath("FFCODES")
                            : Path.Combine(_quasaLin.Disk(_quasaLin.CurrentSystem == ZalveroSystem.Fms ? 1 : 7), "FFCODES.ZUR");
                using (FFCodesDALC ffCodesDALC = new FFCodesDALC(file, " ", true))
                {
                    FFCodes officer = new FFCodes();
                    officer.ID = officerID;
                    return ffCodesDALC.Get(ref officer, 0) ? officer : null;
                }
            }
            catch (Exception ex)
            {
                WriteTrace("GetOfficer", ex);
                return null;
            }
        }

        /// <summary>
        /// The value after the first of the tags found, up to the next '.'; "" when none is there.
        /// </summary>
        private static string FieldValue(string message, params string[] tags)
        {
            message = message ?? string.Empty;
            foreach (string tag in tags)
            {
                int start = message.IndexOf(tag, StringComparison.Ordinal);
                if (start >= 0)
                {
                    start += tag.Length;
                    int end = message.IndexOf('.', start);
                    return (end < 0 ? message.Substring(start) : message.Substring(start, end - start)).Trim();
                }
            }
            return string.Empty;
        }

        private static string NormalDate(string date, bool monthAndYear)
        {
            string digits = new string(date.Where(char.IsDigit).ToArray());
            if (digits.Length == 8 && (date.IndexOf('/') == 2 || int.Parse(digits.Substring(0, 2)) <= 12 && int.Parse(digits.Substring(4, 2)) >= 18))
            {
                digits = digits.Substring(4) + digits.Substring(0, 4);
            }
            return monthAndYear && digits.Length >= 6 ? digits.Substring(0, 6) : digits;
        }

        private static void WriteTrace(string methodName, Exception ex)
        {
            Trace.WriteLine(String.Format("{0}-{1} : {2}-{3} : {4}-{5}", "ClassName", "Utils", "MethodName", methodName, "TraceMessage", ex), "Error");
        }

        #endregion
    }
}

namespace QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON.Enums
{
    /// <summary>
    /// Imported by the COLLECTV2 view interface, which uses no type of it; no public type in this
    /// build.
    /// </summary>
    internal static class NamespaceDoc
    {
    }
}

namespace QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON.WPFCustomControls
{
    /// <summary>
    /// Imported by the COLLECTV2 view interface, which uses no type of it; no public type in this
    /// build.
    /// </summary>
    internal static class NamespaceDoc
    {
    }
}
