/*
 * Checks a user's logon in two steps and records each outcome in the CMN database. Construction
 * loads the logon settings, decides whether security can activate from two table queries, and
 * captures the Windows user name and host name for audit rows. ValidateID must run before
 * ValidatePassword: it resets and fills the per-user state (stored password, officer id, names,
 * last error) that ValidatePassword compares against and logs with. Each database step catches its
 * own exceptions and writes them to the error log, so callers learn the outcome from return values
 * and LastErrorMessage.
 */
using System;
using System.Net;
using System.Data;
using QuaveVik.Zalvero.Common.Data;
using System.Collections.Generic;
using QuaveVik.Zalvero.Mail.LegacyAPI;
using QuaveVik.Zalvero.Mail.LegacyAPI.Enums;
using QuaveVik.Zalvero.Mail.LegacyAPI.HelperClasses;
using QuaveVik.Zalvero.Mail.IMsgMail.HelperClasses;
using EnumHelpers = QuaveVik.Zalvero.Mail.IMsgMail.HelperClasses.EnumHelpers;

namespace QuaveVik.Zalvero.Mail.IMsgMail.Utility
{
    /// <summary>
    /// This class is a translation of the class used in the V20 logon application.
    /// There were minimal changes done to the class besides changing the code to
    /// .net and utilizing services vs active x controls.
    /// </summary>
	public class ZalveroLoginTools
    {
        #region Constants

        private const Int64 MinimumPasswordLength = 8;
        private const Int64 MaximumPasswordExpirationDays = 90;

        #endregion

		#region Fields

		/// <summary>
		/// Set only by LoadLogonSettings during construction; PasswordMatches and
		/// PasswordCaseSensitive read it without a null check.
		/// </summary>
		private ZalveroSettings _zalveroSettings = null;
        /// <summary>
        /// Starts true in ShouldSecurityActivate and is cleared when either the Logon or the
        /// FFCodes query returns 0; ValidateID can also clear it on its early-return paths.
        /// </summary>
        private Boolean _securityCanActivate = false;
        private String _logonId = null;
        /// <summary>
        /// Filled by ValidateID only for an active, enabled, unlocked account and left empty
        /// otherwise, so any non-blank entry then fails PasswordMatches; it stays null until
        /// ValidateID has run once.
        /// </summary>
        private String _storedPassword = null;
        private String _officerId = null;
        /// <summary>
        /// Captured once at construction and written into every logon-attempt row together with the
        /// workstation name.
        /// </summary>
        private String _networkId = null;
        private String _workstationId = null;
        private String _lastErrorMessage = null;
        /// <summary>
        /// LogonNone means no failure so far; ValidateID resets it, and TrackLogonAttempt writes
        /// its integer value into every attempt row, including success rows.
        /// </summary>
        private LogonErrorType _lastError = LogonErrorType.LogonNone;
        private String _firstName = null;
        private String _lastName = null;
        private IRepository _sqlCmnRepository;
        private IRepository _sqlLogicalRepository;

		#endregion

		#region Properties

		public Boolean CanSecurityActivate 
		{
			get { return _securityCanActivate; }
		}

		public String FirstName 
		{
			get {  return _firstName; }
		}
	
		public String LastName 
		{
			get { return _lastName; }
		}

		public String LastErrorMessage 
		{
			get { return _lastErrorMessage; }
		}

		public String LogonID 
		{
			get { return _logonId; }
			set { _logonId = value; }
		}

		public String OfficerID 
		{
			get { return _officerId; }
			set { _officerId = value; }
		}

		public Boolean PasswordCaseSensitive
		{
			get { return _zalveroSettings.PasswordCaseSensitive; }
		}

		#endregion

		#region Constructor and Destructor

        /// <summary>
        /// Constructor of ZalveroLoginTools class
        /// </summary>
        /// <param name="SqlCmnRepository">This parameter represents the IRepository object for CMN database</param>
        /// <param name="systemRepository">This parameter represents the IRepository object for LOGICAL database</param>
        public ZalveroLoginTools(IRepository SqlCmnRepository, IRepository systemRepository)
        {
            _sqlCmnRepository = SqlCmnRepository;
            _sqlLogicalRepository = systemRepository;

            // Loading the settings here means PasswordMatches and PasswordCaseSensitive have a
            // settings object to read later; if the load throws, it is only logged and the field
            // stays null.
            LoadLogonSettings();
            ShouldSecurityActivate();

            _networkId = Environment.UserName;
            _workstationId = Dns.GetHostName();
        }

		#endregion
		
        #region Methods
 
  		/// <summary>
  		/// Trims both values and compares them ordinally, ignoring case unless the setting requires
  		/// case sensitivity; for example, "Secret1 " and "secret1" match only when
  		/// PasswordCaseSensitive is false.
  		/// </summary>
  		private Boolean PasswordMatches(String enteredValue, String storedValue)
		{
			StringComparison enteredValueComparer;

			if (_zalveroSettings.PasswordCaseSensitive)
				enteredValueComparer = StringComparison.Ordinal;
			else
				enteredValueComparer = StringComparison.OrdinalIgnoreCase;

            if (String.Compare(enteredValue.Trim(), storedValue.Trim(), enteredValueComparer) != 0)
				return false;

			return true;
		}

		/// <summary>
		/// Sets the flag first, so if the Logon query throws, the flag stays true and the exception
		/// is only logged.
		/// </summary>
		private void ShouldSecurityActivate()
        {
            try
            {
                _securityCanActivate = true;

                if (_sqlCmnRepository.ExecuteReturnIntSQL("select * from Logon") == 0)
                    _securityCanActivate = false;
                else if (_sqlLogicalRepository.ExecuteReturnIntSQL("select * from FFCodes") == 0)
                    _securityCanActivate = false;
            }
            catch (Exception ex)
            {
                LogFileHelper.writeToErrorLog(ex.ToString(), ex.GetType().ToString(), ex.Source + "." + ex.TargetSite.DeclaringType.FullName, -1, "ZalveroLoginTools.ShouldSecurityActivate - " + ex.ToString());
            }
        }

		/// <summary>
		/// Records the current date as yyyyMMdd and resets the failure count to 0 through
		/// usp_TrackLogon; ValidatePassword calls it only after a successful match.
		/// </summary>
		private void TrackLastLogon(String userId)
		{
            Dictionary<string, object> parameterList = new Dictionary<string, object>();

            try
            {
                parameterList.Add("LogonId", userId);
                parameterList.Add("LogonDate", DateTime.Now.ToString("yyyyMMdd"));
                parameterList.Add("LogonFailures", 0);

                _sqlCmnRepository.ExecuteSuccessSP("usp_TrackLogon", parameterList);
            }
            catch (Exception ex)
            {
                LogFileHelper.writeToErrorLog(ex.ToString(), ex.GetType().ToString(), ex.Source + "." + ex.TargetSite.DeclaringType.FullName, -1, "ZalveroLoginTools.TrackLastLogon - " + ex.ToString());
            }
		}

        /// <summary>
        /// Reads one setting value from the first column of the first returned row; when no row
        /// comes back, an empty string is passed to ZalveroSettings.
        /// </summary>
        private void LoadLogonSettings()
        {
            Dictionary<string, object> parameterList = new Dictionary<string, object>();
            string logonSettingValue = string.Empty;

            try
            {
                // These five values select the LOGONSETNG setting for the CMN system under the
                // "#AGENCY" user id, with blank agency and sequence keys.
                parameterList.Add("AgencyCode", "");
                parameterList.Add("UserID", "#AGENCY");
                parameterList.Add("System", "CMN");
                parameterList.Add("SettingID", "LOGONSETNG");
                parameterList.Add("SeqOrCode", "");

                DataSet ds = _sqlCmnRepository.FetchDatasetSP("usp_GetSetting", parameterList);
                if (ds != null && ds.Tables[0].Rows.Count > 0)
                {
                    int colCount = ds.Tables[0].Columns.Count;
                    logonSettingValue = ds.Tables[0].Rows[0][0].ToString();
                }

                _zalveroSettings = new ZalveroSettings(logonSettingValue);
            }
            catch (Exception ex)
            {
                LogFileHelper.writeToErrorLog(ex.ToString(), ex.GetType().ToString(), ex.Source + "." + ex.TargetSite.DeclaringType.FullName, -1, "ZalveroLoginTools.LoadLogonSettings - " + ex.ToString());
            }
        }

		/// <summary>
		/// Splits a single DateTime.Now reading into date, time and seconds so the three parts
		/// agree; for example, 14:05:09 gives "1405" and "09". Enum values are sent as their
		/// integer text.
		/// </summary>
		private void TrackLogonAttempt(String logonId, LogonStatus logonStatus, LogonType logonType)
		{
            Dictionary<string, object> parameterList = new Dictionary<string, object>();
            DateTime dtNow = DateTime.Now;
            String logonDate = dtNow.ToString("yyyyMMdd");
            String logonTime = dtNow.ToString("HHmm");
            String logonSec = dtNow.ToString("ss");
            String tempLogonType = ((Int32)logonType).ToString();
            String tempLogonStatus = ((Int32)logonStatus).ToString();
            // Captured from the field at call time, so callers must set _lastError before calling.
            String tempLastError = ((Int32)_lastError).ToString();

            try
            {
                parameterList.Add("LogOnId", logonId);
                parameterList.Add("LogonType", tempLogonType.ToString());
                parameterList.Add("LogonDate", logonDate.ToString());
                parameterList.Add("LogonTime", logonTime);
                parameterList.Add("LogonSec", logonSec);
                parameterList.Add("NetworkID", _networkId);
                parameterList.Add("WorkstationID", _workstationId);
                parameterList.Add("LogonStatus", tempLogonStatus);
                parameterList.Add("LogOnError", tempLastError);

                _sqlCmnRepository.ExecuteSuccessSP("usp_LogonAttempt", parameterList);
            }
            catch (Exception ex)
            {
                LogFileHelper.writeToErrorLog(ex.ToString(), ex.GetType().ToString(), ex.Source + "." + ex.TargetSite.DeclaringType.FullName, -1, "ZalveroLoginTools.TrackLogonAttempt - " + ex.ToString());
            }
		}

		/// <summary>
		/// Clears all per-user state, then returns true only when the logon row is active, enabled
		/// and unlocked and the personnel row has a work status other than "I". Every other outcome
		/// sets _lastError and LastErrorMessage and returns false.
		/// </summary>
		public Boolean ValidateID(String logonID)
        {
            Boolean found = false;
            Dictionary<string, object> parameterList = new Dictionary<string, object>();
            DataSet dsResults = null;
            DataRow currentRow = null;

            _lastError = LogonErrorType.LogonNone;
			_lastErrorMessage = "";

			_logonId = logonID.Trim();			  
			_officerId = "";
			_firstName = "";
			_lastName = "";
          
            try
            {
                _storedPassword = string.Empty;
                if (_logonId != "")
                {
                    parameterList.Add("LogonID", logonID);
                    
                    dsResults = _sqlCmnRepository.FetchDatasetSP("usp_ValidateLogin", parameterList);
                    if (dsResults != null)
                    {
                        currentRow = dsResults.Tables[0].Rows[0];

                        // The else-if chain below reports the first failing condition in this
                        // order: inactive, then disabled, then locked. For example, a row with
                        // ActiveYN "N" and AccountLockedYN "Y" reports LogonInactive.
                        if (currentRow["ActiveYN"].ToString() == "Y" && currentRow["EnabledYN"].ToString() == "Y" && currentRow["AccountLockedYN"].ToString() != "Y")
                        {
                            _storedPassword = currentRow["UserPassword"].ToString();

                            parameterList.Clear();
                            parameterList.Add("LogOnId", logonID);
                            dsResults = _sqlLogicalRepository.FetchDatasetSP("usp_GetFFCodesFromLoginId", parameterList);
                            if (dsResults != null)
                            {
                                currentRow = dsResults.Tables[0].Rows[0];
                                _officerId = currentRow["ID"].ToString();
                                // A work status of "I" rejects the user as inactive even though
                                // the logon account passed. The officer id is kept, but the names
                                // stay blank.
                                if (currentRow["WorkStatus"].ToString() == "I")
                                {
                                    _lastError = LogonErrorType.LogonInactive;
                                    _lastErrorMessage = EnumHelpers.GetEnumItemDescription(_lastError);
                                }
                                else
                                {
                                    _firstName = currentRow["FirstName"].ToString();
                                    _lastName = currentRow["LastName"].ToString();
                                    found = true;
                                }
                            }
                            else
                            {
                                _firstName = "Invalid";
                                _lastName = "ID";
                                _lastError = LogonErrorType.LogonIdMissingInPersonnelFile;
                                _lastErrorMessage = EnumHelpers.GetEnumItemDescription(_lastError);

                                //Fallback logic - This seems erroneous but this is to keep the legacy code logic
                                if (_sqlLogicalRepository.ExecuteReturnIntSQL("select * from FFCodes") != 0)
                                {
                                    // Returning here skips the failed-attempt record at the end of
                                    // the method, even though the error was already set.
                                    _securityCanActivate = false;
                                    return false;
                                }
                            }
                        }
                        else if (currentRow["ActiveYN"].ToString() == "N")
                        {
                            _lastError = LogonErrorType.LogonInactive;
                            _lastErrorMessage = EnumHelpers.GetEnumItemDescription(_lastError);
                        }
                        else if (currentRow["EnabledYN"].ToString() == "N")
                        {
                            _lastError = LogonErrorType.LogonIdDisabled;
                            _lastErrorMessage = EnumHelpers.GetEnumItemDescription(_lastError);
                        }
                        else
                        {
                            _lastError = LogonErrorType.LogonAccountLocked;
                            _lastErrorMessage = EnumHelpers.GetEnumItemDescription(_lastError);
                        }
                    }
                    else //Invalid LogonID
                    {
                        //Fallback logic - This seems erroneous but this is to keep the legacy code logic
                        if (_sqlCmnRepository.ExecuteReturnIntSQL("select * from Logon") != 0)
                        {
                            // This return happens before any error is set, so no failed-attempt
                            // row is written and _lastError stays LogonNone.
                            _securityCanActivate = false;
                            return false;
                        }

                        _firstName = "Invalid";
                        _lastName = "ID";
                        _lastError = LogonErrorType.LogonInvalidId;
                        _lastErrorMessage = EnumHelpers.GetEnumItemDescription(_lastError);
                    }
                }
                else //Blank LogonID
                {
                    // A blank or whitespace-only id is rejected without any database call.
                    _firstName = "";
                    _lastName = "";
                    _lastError = LogonErrorType.LogonInvalidId;
                    _lastErrorMessage = EnumHelpers.GetEnumItemDescription(_lastError);
                }
            }
            catch (Exception ex)
            {
                LogFileHelper.writeToErrorLog(ex.ToString(), ex.GetType().ToString(), ex.Source + "." + ex.TargetSite.DeclaringType.FullName, -1, "ZalveroLoginTools.ValidateID - " + ex.ToString());
            }  
 
			// Writes one failed-attempt row for each failing call. A successful ValidateID writes
			// nothing here; the success row comes from ValidatePassword.
			if (_lastError != LogonErrorType.LogonNone)
				TrackLogonAttempt(logonID, LogonStatus.LogonFailed, LogonType.MapIcon);

			return found;
		}

		/// <summary>
		/// Compares against the password and logon id that ValidateID stored. inChangePassword
		/// suppresses only the failure rows; a match is always logged as a success and updates the
		/// last-logon date.
		/// </summary>
		public Boolean ValidatePassword(String enteredPassword, Boolean inChangePassword)
		{
			// Trimming first makes a whitespace-only entry take the blank-password branch below.
			enteredPassword = enteredPassword.Trim();

            if (enteredPassword != "")
            {
                if (!PasswordMatches(enteredPassword, _storedPassword))
                {
                    // Failed- login attempts not tracked when in change password
                    _lastError = LogonErrorType.LogonInvalidPassword;
                    _lastErrorMessage = EnumHelpers.GetEnumItemDescription(_lastError);
                    if (inChangePassword == false)
                        TrackLogonAttempt(_logonId, LogonStatus.LogonFailed, LogonType.MapIcon);
                    return false;
                }
                else
                {
                    // Passed - Keep track of this logon
                    TrackLogonAttempt(_logonId, LogonStatus.LogonSuccess, LogonType.MapIcon);
                    TrackLastLogon(_logonId);
                    return true;
                }
            }
            else
            {
                // Password is blank
                _lastError = LogonErrorType.LogonInvalidPassword;
                _lastErrorMessage = EnumHelpers.GetEnumItemDescription(_lastError);
                if (inChangePassword == false)
                    TrackLogonAttempt(_logonId, LogonStatus.LogonFailed, LogonType.MapIcon);
                return false;
            }
		}

		#endregion 
	}
}
