/*
 * Checks a user's logon against two repositories: the common one holding logon accounts, settings
 * and attempt logs, and the personnel one holding FFCodes records. The constructor loads the logon
 * settings, which decide password case sensitivity. It also decides whether security can activate
 * at all, turning it off when either the Logon or FFCodes table counts zero rows. Callers run
 * ValidateID first, which fills the stored password, officer id, names and _lastError, then
 * ValidatePassword, which compares against that stored password. Attempts are written through
 * TrackLogonAttempt and successful logons through TrackLastLogon. Apart from the constructor,
 * which rethrows, failures surface through LastErrorMessage and false results rather than
 * exceptions.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Data;
using QuaveVik.Zalvero.Common.Data;
using QuaveVik.Zalvero.Mail.LegacyAPI.Enums;
using QuaveVik.Zalvero.Mail.LegacyAPI.HelperClasses;


namespace QuaveVik.Zalvero.Mail.LegacyAPI
{
    class ZalveroLogin
    {
        #region Class properties

        private const long MinimumPasswordLength = 8;
        private const long MaximumPasswordExpirationDays = 90;
        private string _logicalConnectString = string.Empty;
        private string _cmnConnectString = string.Empty;

        /// <summary>
        /// ZalveroLogin, ZalveroPersonnel and ZalveroSecurity all trace to a source of this same
        /// name with every level enabled.
        /// </summary>
        private TraceSource TS = new TraceSource("myTraceSrc", SourceLevels.All);
        /// <summary>
        /// Built once by LoadLogonSettings in the constructor. PasswordMatches and
        /// PasswordCaseSensitive read it, so both depend on construction having completed.
        /// </summary>
        private ZalveroSettings _zalveroSettings;
        

        /// <summary>
        /// Set only by ShouldSecurityActivate. ValidateID may later clear it, and nothing outside
        /// ShouldSecurityActivate sets it back to true.
        /// </summary>
        private bool _securityCanActivate;
        private string _logonId;
        /// <summary>
        /// Reset to empty on each ValidateID call and filled only when the account row is active,
        /// enabled and not locked. ValidatePassword compares against it.
        /// </summary>
        private string _storedPassword;
        private string _officerId;
        private string _networkId;
        private string _workstationId;
        private string _lastErrorMessage;

        /// <summary>
        /// Reset to LogonNone by each ValidateID and overwritten by the failure branches.
        /// TrackLogonAttempt writes its integer value with every attempt.
        /// </summary>
        private LogonErrorType _lastError;
        private string _firstName;
        private string _lastName;
        private IRepository _sqlCmnRepository;
        private IRepository _sqlPersonnelRepository;

        public bool CanSecurityActivate
        {
            get { return _securityCanActivate; }
        }
        public string FirstName
        {
            get { return _firstName; }
        }
        public string LastName
        {
            get { return _lastName; }
        }
        public string LastErrorMessage
        {
            get { return _lastErrorMessage; }
        }
        public string LogonID
        {
            get { return _logonId; }
            set { _logonId = value; }
        }
        public string OfficerID
        {
            get { return _officerId; }
            set { _officerId = value; }
        }
        public Boolean PasswordCaseSensitive
        {
            get { return _zalveroSettings.PasswordCaseSensitive; }
        }
        #endregion

        public ZalveroLogin(IRepository systemRepository, IRepository cmnRepository)
        {
            try
            {
                // The repositories must be assigned before the two calls below, because both run
                // queries through them.
                _sqlPersonnelRepository = systemRepository;
                _sqlCmnRepository = cmnRepository;
               

                // Must precede any password check, since _zalveroSettings is created here.
                LoadLogonSettings();

                ShouldSecurityActivate();
                // Network user and host name are captured once per instance and sent with every
                // tracked attempt.
                _networkId = Environment.UserName;
                _workstationId = System.Net.Dns.GetHostName();
            }
            catch (Exception ex)
            {
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}",
                    new object[] { "Error Message", ex.Message }
                );

                // A bare throw rethrows the original exception with its stack trace after tracing
                // it.
                throw;
            }
        }

        #region Private methods

        /// <summary>
        /// Compare passwords.
        /// </summary>        
        private bool PasswordMatches(string enteredValue, string storedValue)
        {
            StringComparison comparisonOption;

            // Ordinal compares exact characters. OrdinalIgnoreCase lets "Secret1" match "SECRET1".
            if (_zalveroSettings.PasswordCaseSensitive)
            {
                comparisonOption = StringComparison.Ordinal;
            }
            else
            {
                comparisonOption = StringComparison.OrdinalIgnoreCase;
            }

            // Both sides are trimmed first, so " Secret1 " matches "Secret1" in either mode. A
            // null on either side throws here, and ValidatePassword's catch handles it.
            if (string.Compare(enteredValue.Trim(), storedValue.Trim(), comparisonOption) != 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Checks to see if we should bypass logon security.  We'll do this if the we can't find any staff in the database
        /// </summary>
        private void ShouldSecurityActivate()
        {
            //  Check to see if security should be bypassed.  Find out if we have any users defined.  If we don't
            //      then we'll bypass the login (not enforce it)

            _securityCanActivate = true;
            // The FFCodes table is only counted when Logon has rows. A zero count from either
            // query turns security off.
            if (_sqlCmnRepository.ExecuteReturnIntSQL("select count(*) from Logon") == 0)
            {
                _securityCanActivate = false;
            }
            else
            {
                if (_sqlPersonnelRepository.ExecuteReturnIntSQL("select count(*) from FFCodes") == 0)
                {
                    _securityCanActivate = false;
                }
            }
        }

        /// <summary>
        /// Used to update last logon information
        /// </summary>
        /// <param name="userId"></param>
        private void TrackLastLogon(string userId)
        {
            Dictionary<string, object> cmdParameters = new Dictionary<string, object>();
            
            cmdParameters.Add("LogonId", userId);
            // Today's local date in yyyyMMdd form. Along with LogonFailures of 0, it is handed to
            // usp_TrackLogon.
            cmdParameters.Add("LogonDate", DateTime.Now.ToString("yyyyMMdd"));
            cmdParameters.Add("LogonFailures", 0);

            _sqlCmnRepository.ExecuteSuccessSP("usp_TrackLogon", cmdParameters);
        }

        /// <summary>
        /// Fetches all of the required logonsettings 
        /// </summary>
        private void LoadLogonSettings()
        {
            Dictionary<string, object> cmdParameters = new Dictionary<string, object>();
            string settingsValue = string.Empty;

            // These five parameters select the LOGONSETNG setting for the CMN system; AgencyCode
            // and SeqOrCode are sent empty.
            cmdParameters.Add("AgencyCode",string.Empty);
            cmdParameters.Add("UserID","#AGENCY");
            cmdParameters.Add("System","CMN");
            cmdParameters.Add("SettingID","LOGONSETNG");
            cmdParameters.Add("SeqOrCode", string.Empty);
            
            DataSet dsSettings = _sqlCmnRepository.FetchDatasetSP("usp_GetSetting", cmdParameters);
            // Only the first column of the first row is read. A null dataset or an empty first
            // table leaves settingsValue empty.
            if (dsSettings != null)
            {
                if (dsSettings.Tables[0].Rows.Count > 0)
                {
                    settingsValue = dsSettings.Tables[0].Rows[0][0].ToString();
                }
            }
            
            // ZalveroSettings is created even when no setting was found, so _zalveroSettings is
            // never null after construction.
            _zalveroSettings = new ZalveroSettings(settingsValue);

        }
        #endregion


        #region Public methods

        /// <summary>
        /// Tracks an attempt to logon.  Regardless of success or failure
        /// If the logon failed a secondary insert is done to see how many failed logons we have.
        /// </summary>
        /// <param name="logonId"></param>
        /// <param name="logonStatus"></param>
        /// <param name="logonType"></param>
        private void TrackLogonAttempt(string logonId, LogonStatus logonStatus, LogonType logonType)
        {

            Dictionary<string, object> cmdParameters = new Dictionary<string, object>();
            

            // A single DateTime.Now reading keeps the date, time and seconds parts consistent. For
            // 09:05:07 the time is "0905" and the seconds "07".
            DateTime logDate = DateTime.Now;
            string logonDate = logDate.ToString("yyyyMMdd");
            string logonTime = logDate.ToString("HHmm");
            string logonSec = logDate.ToString("ss");
            // Enums are sent as their numeric value in text, so a member whose value is 2 is sent
            // as "2".
            string logTypeStr = ((int)logonType).ToString();
            string logStatusStr = ((int)logonStatus).ToString();
            // Callers must set _lastError before calling. A success logged right after a valid
            // ValidateID carries LogonNone.
            string logErrorStr = ((int)_lastError).ToString();

            cmdParameters.Add("LogOnId", logonId);
            cmdParameters.Add("LogonType", logTypeStr);
            cmdParameters.Add("LogonDate", logonDate);
            cmdParameters.Add("LogonTime", logonTime);
            cmdParameters.Add("LogonSec", logonSec);
            cmdParameters.Add("NetworkID", _networkId);
            cmdParameters.Add("WorkstationId", _workstationId);
            cmdParameters.Add("LogonStatus", logStatusStr);
            cmdParameters.Add("LogonError", logErrorStr);

            _sqlCmnRepository.ExecuteSuccessSP("usp_LogonAttempt", cmdParameters);
        }




        /// <summary>
        /// Validate a logon by taking an entered password and comparing it to the data in the database
        /// </summary>
        /// <param name="logonID"></param>
        /// <returns></returns>
        public bool ValidateID(string logonID)
        {
            bool idValid = false;

            Dictionary<string, object> cmdParameters = new Dictionary<string, object>();
            DataSet ds = null;
            DataRow dr = null;

            _lastError = LogonErrorType.LogonNone;
            _lastErrorMessage = "";

            // Per-call state is cleared first, so a failed call leaves no officer id or names from
            // a previous user.
            _logonId = logonID.Trim();
            _officerId = "";
            _firstName = "";
            _lastName = "";

            try
            {

                _storedPassword = string.Empty;
                // The trim above sends a blank or all-space ID to the empty-id branch without a
                // database call.
                if (_logonId != "")
                {
                    // The parameter carries logonID as passed; the trimmed copy only decides
                    // emptiness.
                    cmdParameters.Add("LogonID", logonID);

                    ds = _sqlCmnRepository.FetchDatasetSP("usp_ValidateLogin", cmdParameters);
                    // A null dataset is treated as an unknown ID by the else branch further down.
                    // Otherwise only the first row's flags are read.
                    if (ds != null)
                    {
                        dr = ds.Tables[0].Rows[0];

                        // All three conditions must hold: ActiveYN "Y", EnabledYN "Y" and
                        // AccountLockedYN anything but "Y".
                        if (dr["ActiveYN"].ToString() == "Y" && dr["EnabledYN"].ToString() == "Y" && dr["AccountLockedYN"].ToString() != "Y")
                        {
                            _storedPassword = dr["UserPassword"].ToString();

                            //--------------------------------------------------------
                            //  Now we need to connect to the P&P table to get the officerid
                            //      and their first and last name for responder and RMS
                            //--------------------------------------------------------
                            cmdParameters.Clear();
                            cmdParameters.Add("LogOnId", logonID);
                            // A personnel record is needed to supply the officer id and names. A
                            // null dataset means the logon has no matching personnel entry.
                            ds = _sqlPersonnelRepository.FetchDatasetSP("usp_GetFFCodesFromLoginId", cmdParameters);

                            if (ds != null)
                            {
                                dr = ds.Tables[0].Rows[0];
                                // The officer id is kept even if the WorkStatus check below
                                // rejects the user.
                                _officerId = dr["ID"].ToString();
                                // WorkStatus "I" fails the logon as inactive and leaves the names
                                // empty. Any other value is accepted.
                                if (dr["WorkStatus"].ToString() == "I")
                                {
                                    //status INACTIVE
                                    _lastError = LogonErrorType.LogonInactive;
                                    _lastErrorMessage = this._lastError.GetEnumItemDescription();
                                }
                                else
                                {
                                    _firstName = dr["FirstName"].ToString();
                                    _lastName = dr["LastName"].ToString();

                                    idValid = true;
                                }
                            }
                            else
                            {
                                // Placeholder names "Invalid" and "ID" are shown for a logon that
                                // exists but has no personnel record.
                                _firstName = "Invalid";
                                _lastName = "ID";
                                _lastError = LogonErrorType.LogonIdMissingInPersonnelFile;
                                _lastErrorMessage = this._lastError.GetEnumItemDescription();
                                
                                //   If we have user we should have found an officerid (logon mismatch with P&P)
                                if (_sqlPersonnelRepository.ExecuteReturnIntSQL("select count(*) from FFCodes") == 0)
                                {
                                    // An empty FFCodes table turns security off and returns false
                                    // at once. This skips the attempt tracking at the end even
                                    // though _lastError is set.
                                    _securityCanActivate = false;
                                    return idValid;
                                }

                            }
                        }
                        else
                        {
                            // Failure reasons are checked in order: inactive, then disabled. Any
                            // row that failed the test above and has neither flag equal to "N" is
                            // reported as locked, whatever AccountLockedYN holds.
                            if (dr["ActiveYN"].ToString() == "N")
                            {
                                _lastError = LogonErrorType.LogonInactive;
                                _lastErrorMessage = this._lastError.GetEnumItemDescription();
                            }
                            else
                            {
                                if (dr["EnabledYN"].ToString() == "N")
                                {
                                    _lastError = LogonErrorType.LogonIdDisabled;
                                    _lastErrorMessage = this._lastError.GetEnumItemDescription();
                                }
                                else
                                {
                                    _lastError = LogonErrorType.LogonAccountLocked;
                                    _lastErrorMessage = this._lastError.GetEnumItemDescription();
                                }
                            }
                        }
                    }
                    else
                    {
                        // An unknown ID while the Logon table is empty turns security off. The
                        // early return skips attempt tracking.
                        if (_sqlCmnRepository.ExecuteReturnIntSQL("select count(*) from Logon") == 0)
                        {
                            _securityCanActivate = false;
                            return idValid;	
                        }
                        _firstName = "Invalid";
                        _lastName = "ID";
                        _lastError = LogonErrorType.LogonInvalidId;
                        _lastErrorMessage = this._lastError.GetEnumItemDescription();
                    }
                }
                else //logonid was empty
                {
                    _firstName = "";
                    _lastName = "";
                    _lastError = LogonErrorType.LogonInvalidId;
                    _lastErrorMessage = this._lastError.GetEnumItemDescription();
                }
            }
            catch (Exception ex)
            {
                // Exceptions are traced and swallowed, so the method still returns idValid, which
                // is true only if that assignment was reached.
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}",
                      new object[] { "Error Message", ex.Message, "logonID", logonID, "Error occured during the ValidateLogon" }
                  );
            }

            try
            {
                // Runs in its own try, so a failure to record the attempt is traced without
                // changing the returned result. It is skipped when the method returned early
                // above.
                if (_lastError != 0)
                {
                    TrackLogonAttempt(logonID, LogonStatus.LogonFailed, LogonType.Normal);
                }
            }
            catch (Exception ex)
            {
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}",
                      new object[] { "Error Message", ex.Message, "logonID", logonID, "Error occured during the TrackLogonAttempt" }
                  );
            }
            return idValid;
        }

        /// <summary>
        /// Validates in the enteredPassword matches with what we have stored in the database
        /// If not we'll store a bad entry attempt.  Note this should really only be constructed if valideLogon is true
        /// </summary>
        /// <param name="enteredPassword"></param>
        /// <param name="inChangePassword"></param>
        /// <returns></returns>
        public bool ValidatePassword(string enteredPassword, bool inChangePassword)
        {
            bool passwordValid = false;

            // The trim happens before the try, so a null enteredPassword throws to the caller
            // instead of being caught. ValidateID must have run first to fill _storedPassword and
            // _logonId.
            enteredPassword = enteredPassword.Trim();

            try
            {
                if (enteredPassword != "")
                {
                    if (!PasswordMatches(enteredPassword, _storedPassword))
                    {
                        _lastError = LogonErrorType.LogonInvalidPassword;
                        _lastErrorMessage = this._lastError.GetEnumItemDescription();
                        // In change-password mode a wrong password still fails, but no failed
                        // attempt is logged.
                        if (!inChangePassword)
                        {
                            TrackLogonAttempt(_logonId, LogonStatus.LogonFailed, LogonType.Normal);
                        }
                        passwordValid = false;
                    }
                    else
                    {
                        // The success attempt is logged before the last-logon update. If either
                        // call throws, passwordValid is still false when the catch runs, so the
                        // method returns false.
                        TrackLogonAttempt(_logonId, LogonStatus.LogonSuccess, LogonType.Normal);
                        TrackLastLogon(_logonId);
                        passwordValid = true;
                    }
                }
                else
                {
                    _lastError = LogonErrorType.LogonInvalidPassword;
                    _lastErrorMessage = this._lastError.GetEnumItemDescription();
                    if (!inChangePassword)
                    {
                        TrackLogonAttempt(_logonId, LogonStatus.LogonFailed, LogonType.Normal);
                    }
                    passwordValid = false;
                }
            }
            catch (Exception ex)
            {
                // The entered password is masked as "*****" in the trace; only the change-password
                // flag is logged as given.
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}",
                       new object[] { "Error Message", ex.Message, "enteredPassword", "*****", "inChangePassword", inChangePassword }
                   );
            }

            return passwordValid;
        }

        #endregion
    }
}
