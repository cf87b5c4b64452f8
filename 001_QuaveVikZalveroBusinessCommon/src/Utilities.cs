/*
 * Answers questions about case records and PELDEVEX settings, each through a short-lived data
 * access object opened on a path from QuasaLin.DataFilePath. GetCaseDate and UpdateOffenseExSIN
 * read or write single records keyed by case number. GenerateMASINNumber builds a number from the
 * agency ORI, pieces of the case number and a per-case sequence that it also advances in CASESEQ.
 * The PELDEVEX checks read on/off flags through one SettingsManager created on first use and kept
 * until Dispose. Each public method clears or overwrites ErrorMessage, so the message describes
 * only the latest call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Business.Common;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Business.Common
{
    public class Utilities : IDisposable
    {
        private bool _disposed = false;

		private QuasaLin _quasaLin;
		/// <summary>
		/// Created by the first PELDEVEX check, shared by later calls and disposed by Dispose.
		/// </summary>
		private SettingsManager _settingsManager;

		/// <summary>
		/// The multi-agency scan in IsPELDEVEXActive appends one message per agency and can leave
		/// text here even when it returns true.
		/// </summary>
		private string _errorMessage = string.Empty;
        public string ErrorMessage { get { return _errorMessage; } }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="quasaLin"></param>
        public Utilities(QuasaLin quasaLin)
        {
            _quasaLin = quasaLin;
        }

        /// <summary>
        /// Public Dispose method for this object
        /// </summary>
        public void Dispose() { Dispose(true); GC.SuppressFinalize(this); }
        /// <summary>
        /// Protected Dispose method for this object
        /// </summary>
        /// <param name="disposing"></param>
        protected internal void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                if (disposing)
                {
					// Dispose managed resources.
					if (_settingsManager != null)
					{
						// The settings manager is disposed because this class created it; the
						// QuasaLin is only released.
						_settingsManager.Dispose();
						_settingsManager = null;
					}
					if (_quasaLin != null)
					{
						_quasaLin = null;
					}
				}
				this._disposed = true;
            }
        }

        /// <summary>
        /// Gets the date of the case with this number and type
        /// </summary>
        /// <param name="caseNumber"></param>
        /// <param name="caseType"></param>
        /// <returns></returns>
        public string GetCaseDate(string caseNumber, CaseType caseType)
        {
            _errorMessage = String.Empty;
            string caseDate = string.Empty;
            // A null caseNumber throws here.
            caseNumber = caseNumber.Trim();
            switch (caseType)
            {
                // Each case type reads a different file; a number with no match under key 0
                // returns an empty string.
                case CaseType.Arrest:
                    using (ArrestDALC arrestDALC = new ArrestDALC(_quasaLin.DataFilePath("ARREST"), " ", true, default(BtrFileMode), -1, " "))
                    {
                        Arrest arrest = new Arrest { ArrestNum = caseNumber };
                        if (arrestDALC.Get(ref arrest, 0)) 
                        { 
                            caseDate = arrest.ReportedDate.Trim();
                        }
                    }
                    break;
                // Citations and complaints share the CITHEAD file and its CitationDate field.
                case CaseType.Citation:
                case CaseType.Complaint:
                    using (CitheadDALC cithead = new CitheadDALC(_quasaLin.DataFilePath("CITHEAD"), " ", true, default(BtrFileMode), -1, " "))
                    {
                        Cithead citation = new Cithead { CitationNum = caseNumber };
                        if (cithead.Get(ref citation, 0))
                        {
                            caseDate = citation.CitationDate.Trim();
                        }
                    }
                    break;
                // Restraint orders report OrderEffectiveDate as their case date.
                case CaseType.Restraint:
                    using (RestrainDALC restrain = new RestrainDALC(_quasaLin.DataFilePath("RESTRAIN"), " ", true, default(BtrFileMode), -1, " "))
                    {
                        Restrain order = new Restrain { RestraintNum = caseNumber };
                        if (restrain.Get(ref order, 0))
                        {
                            caseDate = order.OrderEffectiveDate.Trim();
                        }
                    }
                    break;
                // Any other case type throws instead of returning an empty date.
                default:
                    throw new NotImplementedException(String.Format("GetCaseDate not implemented for {0}", caseType.ToString()));
            }
            return caseDate;
        }

        /// <summary>
        /// Builds the MASIN number for this case
        /// </summary>
        /// <param name="CaseNum"></param>
        /// <param name="caseType"></param>
        /// <param name="agencyORI"></param>
        /// <returns></returns>
        public string GenerateMASINNumber(string CaseNum, CaseType caseType, string agencyORI)
        {
            // Example: ORI "ABC1234XY" and CaseNum "23-145-7" give "1234" + "23" + "000145" +
            // "001" (first sequence) = "123423000145001". The ORI needs at least 7 characters and
            // CaseNum at least 2, or Substring throws. A CaseNum with fewer than three
            // dash-separated pieces adds nothing in the middle, so the result is six characters
            // shorter. Every call advances the stored sequence, so calling it twice for one case
            // yields two different numbers.
            _errorMessage = String.Empty;
            string masin = string.Empty;
            string yearDigits = string.Empty;
            // append agency portion of ORI (+ 2 more digits)
            masin = agencyORI.Substring(3, 4) + CaseNum.Substring(0, 2);
            // append case number sequence, padded w/ leading zeros
            masin += FormatCaseNumberForSIN(CaseNum, 6);
            // append tracking sequence = 01
            masin += GetNextCaseSequence(CaseNum, caseType, "01");
            // valid return 
            return masin;
        }

        /// <summary>
        /// Saves the SIN on the offense extension record, adding the record if it does not exist
        /// </summary>
        /// <param name="caseNumber"></param>
        /// <param name="caseType"></param>
        /// <param name="sequenceNumber"></param>
        /// <param name="SIN"></param>
        public void UpdateOffenseExSIN(string caseNumber, CaseType caseType, string sequenceNumber, string SIN)
        {
            _errorMessage = String.Empty;
            using (OffensExDALC offensExDALC = new OffensExDALC(_quasaLin.DataFilePath("OFFENSEX"), " ", true, default(BtrFileMode), -1, " "))
            {
                OffensEx offensEx = new OffensEx();
                offensEx.AutoTrimFields = true;
                offensEx.CaseNum = caseNumber;
                offensEx.CaseType = caseType.ToString();
                offensEx.Seq = sequenceNumber;
                if (offensExDALC.Get(ref offensEx, 5) /* key 5: CaseType, CaseNum, Seq */)
                {
                    // On a match only SIN changes, and the existing record is updated in place.
                    offensEx.SIN = SIN;
                    offensExDALC.Update(ref offensEx);
                }
                else
                {
                    // The key fields are set again because the failed Get took the record by ref.
                    offensEx.CaseNum = caseNumber;
                    offensEx.CaseType = caseType.ToString();
                    offensEx.Seq = sequenceNumber;
                    offensEx.SIN = SIN;
                    offensExDALC.Insert(ref offensEx);
                }
            }
        }

        /// <summary>
        /// Check whether PELDEVEX is activated for this case type at this agency
        /// </summary>
        /// <param name="caseType"></param>
        /// <param name="agencyCode">optional</param>
        /// <returns></returns>
        public bool IsPELDEVEXActive(CaseType caseType, string agencyCode = "")
        {
            // Checks run in order: a readable department record, state "NH", a supported case
            // type, then the flag itself; the first failing check returns false with its message.
            _errorMessage = String.Empty;
            bool isActive = false;
            string settingValue = string.Empty;
            string settingName = string.Empty;
            // An empty department buffer is treated as a locked department file.
            if (string.IsNullOrWhiteSpace(_quasaLin.Depart.tRecBuffer))
            {
                _errorMessage = String.Format("Department file is locked and cannot be read.  ");
                return false;
            }
            if (_quasaLin.Depart.State.ToUpper() != "NH")
            {
                _errorMessage = String.Format("PELDEVEX is not implemented for {0}.  ", _quasaLin.Depart.State.ToUpper());
                return false;
            }
            // The default of "" avoids a null here; an explicit null argument would throw.
            agencyCode = agencyCode.Trim();
            switch (caseType)
            {
                case CaseType.Complaint:
                    settingName = "PELDEVEXComOn";
                    break;
                case CaseType.Restraint:
                    settingName = "PELDEVEXOrdOn";
                    break;
                case CaseType.Citation:
                    settingName = "PELDEVEXCitOn";
                    // Citations also need the department's UseECitationYN set to Y, in either
                    // case.
                    if (_quasaLin.Depart.UseECitationYN.ToUpper() != "Y")
                    {
                        _errorMessage = String.Format("Depart.UseECitationYN = {0}.  ", _quasaLin.Depart.UseECitationYN);
                        return false;
                    }
                    break;
                default:
                    _errorMessage = String.Format("PELDEVEX is not implemented for {0}.  ", Enum.GetName(typeof(CaseType), caseType));
                    return false;
            }
            // Created only once and reused by every later check.
            if (_settingsManager == null) { _settingsManager = new SettingsManager(_quasaLin); }
            // Three ways to read the flag: multi-agency with a blank code scans all agencies,
            // multi-agency with a code reads that agency's scoped setting, and otherwise the
            // unscoped setting is read.
            if (_quasaLin.MultiAgencyIsActivated("RMS"))
            {
                if (string.IsNullOrWhiteSpace(agencyCode))
                {
                    using (AgencyDALC agencyDALC = new AgencyDALC(_quasaLin.DataFilePath("AGENCY"), " ", true, default(BtrFileMode), -1, " "))
                    {
                        Agency agencyObject = new Agency();
                        List<Agency> agencies = agencyDALC.GetList(agencyObject, -1);
                        if (agencies.Count > 0)
                        {
                            foreach (Agency agency in agencies)
                            {
                                agency.AutoTrimFields = true;
                                // Only agencies whose PorF is "P" are checked, and agencyCode is
                                // replaced by each one's Troop value.
                                if (agency.PorF == "P")
                                {
                                    DepartString iParkDepartment = new DepartString();
                                    using (FileHelper fileHelper = new FileHelper())
                                    {
                                        try
                                        {
                                            // Each agency's own DEPART.ZUR is read from its
                                            // DepartFilePath; an empty read is reported as a
                                            // locked file.
                                            string fileName = Path.Combine(agency.DepartFilePath, "DEPART.ZUR");
                                            iParkDepartment.tRecBuffer = fileHelper.ReadFile(fileName);
                                            if (!string.IsNullOrWhiteSpace(iParkDepartment.tRecBuffer))
                                            {
                                                agencyCode = iParkDepartment.Troop.Trim();
                                                if (!string.IsNullOrWhiteSpace(agencyCode))
                                                {
                                                    // Settings errors are appended rather than replacing
                                                    // the message, so one message can cover several
                                                    // agencies.
                                                    settingValue = _settingsManager.GetSetting(settingName, "CMN", "#AGENCY", agencyCode).Trim();
                                                    if (!string.IsNullOrWhiteSpace(_settingsManager.ErrorMessage))
                                                    {
                                                        _errorMessage += _settingsManager.ErrorMessage;
                                                    }
                                                    if (!string.IsNullOrWhiteSpace(settingValue))
                                                    {
                                                        // The break leaves the agency loop at the first
                                                        // agency whose flag starts with Y; the using blocks
                                                        // still dispose. Example: agencies with values "N",
                                                        // "" and "Y" return true at the third, with an
                                                        // empty-record message for the second.
                                                        if (settingValue.ToUpper().Substring(0, 1) == "Y")
                                                        {
                                                            isActive = true;
                                                            break;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        _errorMessage += String.Format("{0} settings record is empty for agency {1}.  ", settingName, agencyCode);
                                                    }
                                                }
                                                else
                                                {
                                                    _errorMessage += String.Format("Depart.Troop is blank for agency {0}.  ", agency.AgencyCode);
                                                }
                                            }
                                            else
                                            {
                                                _errorMessage += String.Format("Department file '{0}' is locked and cannot be read.  ", fileName);
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            // An exception for one agency is appended in full and
                                            // the scan moves on to the next.
                                            _errorMessage += ex.ToString();
                                        }
                                    }
                                }
                            }
                        }
                        if (agencies != null) { agencies = null; }
                        if (agencyObject != null) { agencyObject.Dispose(); agencyObject = null; }
                    }
                }
                else // we want just this one agency
                {
                    // Unlike the scan, a settings error here replaces the message and returns
                    // false at once.
                    settingValue = _settingsManager.GetSetting(settingName, "CMN", "#AGENCY", agencyCode).Trim();
                    if (!string.IsNullOrWhiteSpace(_settingsManager.ErrorMessage)) 
                    {
                        _errorMessage = _settingsManager.ErrorMessage;
                        return false;
                    }
                    if (!string.IsNullOrWhiteSpace(settingValue))
                    {
                        // Only the first character counts, so "Y20230115" and "yes" are both
                        // active.
                        if (settingValue.ToUpper().Substring(0, 1) == "Y")
                        {
                            isActive = true;
                        }
                    }
                    else
                    {
                        _errorMessage = String.Format("{0} settings record is empty for agency {1}.  ", settingName, agencyCode);
                    }
                }
            }
            else // use non-iPark settings for current agency environment  
            {
                // The unscoped overload is used when multi-agency is not activated for "RMS".
                settingValue = _settingsManager.GetSetting(settingName).Trim();
                if (!string.IsNullOrWhiteSpace(_settingsManager.ErrorMessage))
                {
                    _errorMessage = _settingsManager.ErrorMessage;
                    return false;
                }
                else
                {
                    if (!string.IsNullOrWhiteSpace(settingValue))
                    {
                        if (settingValue.ToUpper().Substring(0, 1) == "Y")
                        {
                            isActive = true;
                        }
                    }
                    else
                    {
                        _errorMessage = String.Format("{0} settings record is empty.  ", settingName);
                    }
                }
            }
            return isActive;
        }

        /// <summary>
        /// Check whether PELDEVEX is activated for this case type at the agency with this license
        /// </summary>
        /// <param name="caseType"></param>
        /// <param name="caseDateYMD"></param>
        /// <param name="agencyCode"></param>
        /// <returns></returns>
        public bool IsPELDEVEXActiveForThisCaseDate(CaseType caseType, string caseDateYMD, string agencyCode = "")
        {
            // Unlike IsPELDEVEXActive, this check skips the department record, the state,
            // UseECitationYN and the multi-agency scan; a non-blank agency code alone selects the
            // scoped setting.
            _errorMessage = String.Empty;
            bool isActive = false;
            string settingValue = string.Empty;
            string settingName = string.Empty;
            string testValue = string.Empty;
            agencyCode = agencyCode.Trim();
            switch (caseType)
            {
                case CaseType.Complaint:
                    settingName = "PELDEVEXComOn";
                    break;
                case CaseType.Restraint:
                    settingName = "PELDEVEXOrdOn";
                    break;
                case CaseType.Citation:
                    settingName = "PELDEVEXCitOn";
                    break;
                default:
                    _errorMessage = String.Format("PELDEVEX is not implemented for {0}.  ", Enum.GetName(typeof(CaseType), caseType));
                    return false;
            }
            if (_settingsManager == null) { _settingsManager = new SettingsManager(_quasaLin); }
            if (!string.IsNullOrWhiteSpace(agencyCode))
            {
                settingValue = _settingsManager.GetSetting(settingName, "CMN", "#AGENCY", agencyCode).Trim();
            }
            else
            {
                settingValue = _settingsManager.GetSetting(settingName).Trim();
            }
            if (!string.IsNullOrWhiteSpace(_settingsManager.ErrorMessage))
            {
                _errorMessage = _settingsManager.ErrorMessage;
                return false;
            }
            if (!string.IsNullOrWhiteSpace(settingValue))
            {
                // The value must be Y plus an eight-character start date. Example: "Y20230115"
                // with caseDateYMD "20230301" compares "20230115" to "20230301", giving at most 0,
                // so it is active; "20221231" is not. A bare "Y" is never active. Both dates are
                // compared as strings, so they must share one format.
                if (settingValue.ToUpper().Substring(0, 1) == "Y" && settingValue.Length >= 9 && (settingValue.Substring(1, 8)).CompareTo(caseDateYMD) <= 0)
                {
                    isActive = true;
                }
            }
            else
            {
                // Example message: "PELDEVEXCitOn settings record is empty for agency X.  ", or
                // without the agency suffix when no code was given.
                _errorMessage = String.Format("{0} settings record is empty{1}{2}.  ", settingName, (string.IsNullOrWhiteSpace(agencyCode) ? "" : " for agency "), agencyCode);
            }
            return isActive;
        }

        /// <summary>
        /// Check whether JONECITACTIVATED is active for this user's department/agency
        /// </summary>
        /// <returns>true if PELDEVEX eCitation is activated</returns>
        public bool IsPELDEVEXCitationActive()
        {
            // ErrorMessage is set here only on failure; on success IsPELDEVEXActive clears it.
            if (string.IsNullOrWhiteSpace(_quasaLin.Depart.tRecBuffer))
            {
                _errorMessage = String.Format("Department file is locked and cannot be read.  ");
                return false;
            }
            // Only an upper-case "Y" passes here, while IsPELDEVEXActive accepts either case.
            if (_quasaLin.Depart.UseECitationYN == "Y") { return IsPELDEVEXActive(CaseType.Citation); }
            else
            {
                _errorMessage = String.Format("Depart.UseECitationYN = {0}.  ", _quasaLin.Depart.UseECitationYN);
                return false;
            }
        }

        /// <summary>
        /// Check whether PELDEVEX is activated for eComplaints
        /// </summary>
        /// <returns>true if PELDEVEX eComplaints is activated</returns>
        public bool IsPELDEVEXComplaintActive()
        {
            // Passes no agency code, so the multi-agency scan or the unscoped setting decides.
            return IsPELDEVEXActive(CaseType.Complaint);
        }

        /// <summary>
        /// Check whether PELDEVEX is activated for eProtection Orders
        /// </summary>
        /// <returns>true if PELDEVEX eProtection Orders is activated</returns>
        public bool IsPELDEVEXProtectionOrderActive()
        {
            return IsPELDEVEXActive(CaseType.Restraint);
        }

        /// <summary>
        /// Check whether PELDEVEX is activated for UCT in this environment
        /// </summary>
        /// <returns>true if PELDEVEX is activated for UCT in this environment</returns>
        public bool IsPELDEVEXUctActive()
        {
            _errorMessage = String.Empty;
            bool isActive = false;
            string settingValue = string.Empty;
            if (string.IsNullOrWhiteSpace(_quasaLin.Depart.tRecBuffer))
            {
                _errorMessage = String.Format("Department file is locked and cannot be read.  ");
                return false;
            }
            if (_quasaLin.Depart.State.ToUpper() != "NH")
            {
                _errorMessage = String.Format("PELDEVEX is not implemented for {0}.  ", _quasaLin.Depart.State.ToUpper());
                return false;
            }
            if (_settingsManager == null) { _settingsManager = new SettingsManager(_quasaLin); }
            // The empty agency code under "#AGENCY" is read first, before any global value.
            settingValue = _settingsManager.GetSetting("PELDEVEXUctOn", "CMN", "#AGENCY", "").Trim();  // check for nonempty setting 
            if (!string.IsNullOrWhiteSpace(_settingsManager.ErrorMessage))
            {
                _errorMessage = _settingsManager.ErrorMessage;
                return false;
            }
            // When no agency-scoped value exists, a global PELDEVEXUctOn value is moved into the
            // empty-agency scope and the global one is deleted, so later calls find it on the
            // first read.
            if (string.IsNullOrWhiteSpace(settingValue))
            {
                // remove #AGENCY scope, if applicable, for some compatibility with JIRA-1218
                settingValue = _settingsManager.GetSetting("PELDEVEXUctOn").Trim();
                if (!string.IsNullOrWhiteSpace(_settingsManager.ErrorMessage))
                {
                    _errorMessage = _settingsManager.ErrorMessage;
                    return false;
                }
                if (!string.IsNullOrWhiteSpace(settingValue))
                {
                    _settingsManager.SaveSetting("PELDEVEXUctOn", settingValue, "CMN", "#AGENCY", "");  // save scoped
                    _settingsManager.DeleteSetting("PELDEVEXUctOn");   // delete global
                    _settingsManager.SaveSetting("PELDEVEXUctOn", settingValue, "CMN", "#AGENCY", "");  // save scoped
                    if (!string.IsNullOrWhiteSpace(_settingsManager.ErrorMessage))
                    {
                        _errorMessage = _settingsManager.ErrorMessage;
                        return false;
                    }
                }
                // The scoped value is read back, so the result reflects what is stored.
                settingValue = _settingsManager.GetSetting("PELDEVEXUctOn", "CMN", "#AGENCY", "").Trim();  // check for nonempty setting 
                if (!string.IsNullOrWhiteSpace(_settingsManager.ErrorMessage))
                {
                    _errorMessage = _settingsManager.ErrorMessage;
                    return false;
                }
            }
            if (!string.IsNullOrWhiteSpace(settingValue))
            {
                // Only the first character counts: "Y" and "y" both activate.
                if (settingValue.ToUpper().Substring(0, 1) == "Y")
                {
                    isActive = true;
                }
            }
            else
            {
                _errorMessage = String.Format("{0} settings record is empty.  ", "PELDEVEXUctOn");
            }
            return isActive;
        }

        /// <summary>
        /// Saves the name and type of the imported UCT release to the PELDEVEX UCT setting
        /// </summary>
        /// <returns>true if the release values were saved</returns>
        public bool SavePELDEVEXUctImportReleaseValues(string ReleaseName, string ReleaseType)
        {
            // Returns true only when a scoped value starting with Y exists and the save reports no
            // error; isActive here means the values were saved.
            _errorMessage = String.Empty;
            bool isActive = false;
            string settingValue = string.Empty;
            if (string.IsNullOrWhiteSpace(_quasaLin.Depart.tRecBuffer))
            {
                _errorMessage = String.Format("Department file is locked and cannot be read.  ");
                return false;
            }
            if (_quasaLin.Depart.State.ToUpper() != "NH")
            {
                _errorMessage = String.Format("PELDEVEX is not implemented for {0}.  ", _quasaLin.Depart.State.ToUpper());
                return false;
            }
            if (_settingsManager == null) { _settingsManager = new SettingsManager(_quasaLin); }
            settingValue = _settingsManager.GetSetting("PELDEVEXUctOn", "CMN", "#AGENCY", "").Trim();  // check for nonempty setting 
            if (!string.IsNullOrWhiteSpace(_settingsManager.ErrorMessage))
            {
                _errorMessage = _settingsManager.ErrorMessage;
                return false;
            }
            // An empty setting or one not starting with Y saves nothing and leaves a reason in
            // ErrorMessage.
            if (!string.IsNullOrWhiteSpace(settingValue))
            {
                if (settingValue.ToUpper().Substring(0, 1) == "Y")
                {
                    // Keeps the first nine characters, which are the flag and start date read by
                    // IsPELDEVEXActiveForThisCaseDate, padding a shorter value with spaces. The
                    // release text is appended after them, so "Y20230115" becomes "Y20230115UCT
                    // Release Name: ..." with the import time in the current culture's format.
                    settingValue = settingValue.PadRight(9).Substring(0, 9) + "UCT Release Name: " + ReleaseName + "    Type: " + ReleaseType + "    Imported: " + DateTime.Now.ToString();
                    _settingsManager.SaveSetting("PELDEVEXUctOn", settingValue, "CMN", "#AGENCY", "");  // save scoped
                    if (!string.IsNullOrWhiteSpace(_settingsManager.ErrorMessage))
                    {
                        _errorMessage = _settingsManager.ErrorMessage;
                        return false;
                    }
                    isActive = true;
                }
                else
                {
                    _errorMessage = "UCT has not been activated.  ";
                }
            }
            else
            {
                _errorMessage = String.Format("{0} settings record is empty.  ", "PELDEVEXUctOn");
            }
            return isActive;
        }

        #region privates

        /// <summary>
        /// Returns the second dash-separated piece padded to numToPad, only when at least three
        /// pieces exist. Example: "23-145-7" with 6 gives "000145"; "23-145" gives "".
        /// </summary>
        private string FormatCaseNumberForSIN(string caseNum, int numToPad)
        {
            string yearDigits = string.Empty;
            // JIRA-1282 pad coordinated (agency & year-dependent) sequential numbers
            string[] caseNumPieces = caseNum.Split(new char[] { '-' });
            if (caseNumPieces.GetUpperBound(0) > 1)
            {
                yearDigits = caseNumPieces[1].PadLeft(numToPad, '0');
            }
            return yearDigits;
        }

        /// <summary>
        /// Returns the stored next sequence padded to three digits and stores the following one.
        /// Example: stored "07" returns "007" and saves "08".
        /// </summary>
        private string GetNextCaseSequence(string caseNum, CaseType caseType, string sequenceNum)
        {
            string nextSequence = string.Empty;
            using (CaseSeqDALC caseSeqDALC = new CaseSeqDALC(_quasaLin.DataFilePath("CASESEQ"), " ", true, default(BtrFileMode), -1, " "))
            {
                CaseSeq caseSeq = new CaseSeq();
                caseSeq.AutoTrimFields = true;
                caseSeq.CaseNum = caseNum;
                caseSeq.CaseType = caseType.ToString();
                caseSeq.SeqType = sequenceNum;
                if (caseSeqDALC.Get(ref caseSeq, 0) /* key 0: CaseNum, CaseType, SeqType */)
                {
                    nextSequence = caseSeq.NextSeq.Trim();
                    int curSequence = 0;
                    string newSeq = string.Empty;
                    if (!int.TryParse(nextSequence, out curSequence))
                    {
                        // A non-numeric stored value is still returned, padded, and the stored
                        // value restarts at "01".
                        newSeq = "01";
                    }
                    else
                    {
                        // Padding never truncates: stored "99" saves "100".
                        newSeq = Convert.ToString(curSequence + 1).PadLeft(2, '0');
                    }
                    caseSeq.NextSeq = newSeq;
                    caseSeqDALC.Update(ref caseSeq);
                }
                else
                {
                    // The first request for a case returns "001" and inserts "02" as the next
                    // value.
                    nextSequence = "1";
                    caseSeq.NextSeq = "02";
                    caseSeqDALC.Insert(ref caseSeq);
                }
            }
            return nextSequence.PadLeft(3, '0');
        }

        #endregion privates

    }
}
