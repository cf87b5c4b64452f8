/*
 * Checks a user's logon against stored records and tracks the outcome. It holds table and record
 * pairs for codes, security, logon, logon log and expiration data, plus the current user's IDs,
 * stored password and last error. ShouldSecurityActivate sets CanSecurityActivate from whether
 * first reads of the logon and codes tables succeed. ValidatePassword checks an entered password
 * by one of two paths, picked by Advanced for the officer ID. A failure sets LastError and
 * LastErrorMessage through ReturnLogonError and is logged via TrackLogonAttempt, while a success
 * also calls TrackLastLogon. m_logonId, m_officerId, m_storedPassword and m_logonRecord must be
 * set before validation runs.
 */
using System;
using Microsoft.VisualBasic;
using System.Web.Services;
using System.IO;
using QuaveVik.VB.Utilities;
using QuaveVik.Common.DBAccess;
using QuaveVik.Client.Common.RecordObjects;
using SelsaNia;
using Microsoft.VisualBasic.CompilerServices;

namespace JalraNia
{
    public partial class ZalveroLoginTools
    {

        private string m_rmsPath;
        private QuasaLin m_quasaLin;
        private ZALVERO_Settings m_zalveroSettings;
        private bool m_passwordCaseSensitive;
        private bool m_AdvancedEncryption;

        private bool m_securityCanActivate;

        public bool CanSecurityActivate
        {
            get { return m_securityCanActivate; }
        }

        /// <summary>
        /// ValidatePassword reads m_logonId for logging, m_officerId to choose the check and
        /// m_storedPassword for the plain comparison.
        /// </summary>
        private string m_logonId, m_storedPassword;
        private string m_officerId, m_networkId, m_workstationId;
        private string m_lastErrorMessage;
        /// <summary>
        /// In the code here this is written only on ValidatePassword's failure paths, so after a
        /// success it still holds the previous failure.
        /// </summary>
        private LogonError m_lastError;

        private string m_firstName, m_lastName;
        public string FirstName
        {
            get { return m_firstName; }
        }
        public string LastName
        {
            get { return m_lastName; }
        }



        public string LastErrorMessage
        {
            get { return m_lastErrorMessage; }
        }
        public string LogonID
        {
            get { return m_logonId; }
            set { m_logonId = value; }
        }

        public string OfficerID
        {
            get { return m_officerId; }
        }

        public bool PasswordCaseSensitive
        {
            get { return m_passwordCaseSensitive; }
        }

        public bool AdvancedEncryption
        {
            get { return this.m_AdvancedEncryption; }
        }

        /// <summary>
        /// Values start at 1, and ReturnLogonError has message text for every member.
        /// </summary>
        public enum LogonError
        {
            LogonNone = 1,
            LogonInactive = 2,
            LogonInvalidId = 3,
            LogonIdInactive = 4,
            LogonIdDisabled = 5,
            LogonInvalidPassword = 6,
            LogonInvalidInternalPassword = 7,
            LogonIdMissingInSecurity = 8,
            LogonIdMissingInPersonnelFile = 9,
            LogonIdMissingInInternalSecurity = 10,
            LogonAccountLocked = 11,
            LogonAccountLockedActivity = 12,
            LogonAccountUnLocked = 13
        }
        /// <summary>
        /// Passed to TrackLogonAttempt; ValidatePassword uses only LogonSuccess and LogonFailed.
        /// </summary>
        public enum LogonStatus
        {
            LogonAll = 1,
            LogonSuccess = 2,
            LogonFailed = 3,
            LogonPasswordChange = 4,
            LogonLocked = 5,
            LogonUnLocked = 6
        }
        public enum LogonType
        {
            All = 1,
            Normal = 2,
            Internal = 3
        }
        private DranoRo.Btrieve m_ffcodesTable;
        private ZalveroRecordObjectsCmn.recFFCodes m_ffcodesRecord;
        private DranoRo.Btrieve m_securityTable;
        private ZalveroRecordObjectsCmn.recSecurity m_securityRecord;
        private DranoRo.Btrieve m_logonTable;
        private ZalveroRecordObjectsCmn.recLOGON m_logonRecord;
        private DranoRo.Btrieve m_logonLogTable;
        private ZalveroRecordObjectsCmn.recLogOnLog m_logonLogRecord;
        private DranoRo.Btrieve m_logonExpTable;
        private ZalveroRecordObjectsCmn.recLogOnExp m_logonExpRecord;
        private ZalveroRecordObjectsCmn.strLogOnSettings m_logonSettings;
        private const long MinumumPasswordLength = 8;
        private const long MaximumPasswordExpirationDays = 90;


        /// <summary>
        /// Each record, table and the logon settings reference is set to null. Afterwards
        /// ValidatePassword fails with a null reference once it touches the logon record, and
        /// ShouldSecurityActivate hits one on its first step.
        /// </summary>
        private void DoGarbageCollection()
        {
            if (!((m_ffcodesRecord == null)))
            {
                m_ffcodesRecord = null;
            }
            if (!((m_ffcodesTable == null)))
            {
                m_ffcodesTable = null;
            }
            if (!((m_securityRecord == null)))
            {
                m_securityRecord = null;
            }
            if (!((m_securityTable == null)))
            {
                m_securityTable = null;
            }
            if (!((m_logonRecord == null)))
            {
                m_logonRecord = null;
            }
            if (!((m_logonTable == null)))
            {
                m_logonTable = null;
            }
            if (!((m_logonLogRecord == null)))
            {
                m_logonLogRecord = null;
            }
            if (!((m_logonLogTable == null)))
            {
                m_logonLogTable = null;
            }
            if (!((m_logonExpRecord == null)))
            {
                m_logonExpRecord = null;
            }
            if (!((m_logonExpTable == null)))
            {
                m_logonExpTable = null;
            }

            if (!((m_logonSettings == null)))
            {
                m_logonSettings = null;
            }
        }

        /// <summary>
        /// The two password errors add a case-sensitivity note when m_passwordCaseSensitive is set;
        /// a value outside the enum returns an empty string.
        /// </summary>
        private string ReturnLogonError(LogonError logonError)
        {
            string rtnString = "";
            switch (logonError)
            {
                case LogonError.LogonNone:
                    {
                        rtnString = "Logon Succeeded";
                        break;
                    }
                case LogonError.LogonInactive:
                    {
                        rtnString = "ID is inactive";
                        break;
                    }
                case LogonError.LogonInvalidId:
                    {
                        rtnString = "Invalid ID";
                        break;
                    }
                case LogonError.LogonIdMissingInPersonnelFile:
                    {
                        rtnString = "Logon ID not entered in Personnel File";
                        break;
                    }
                case LogonError.LogonIdInactive:
                    {
                        rtnString = "Logon ID is inactive";
                        break;
                    }
                case LogonError.LogonIdDisabled:
                    {
                        rtnString = "Logon ID is disabled";
                        break;
                    }
                case LogonError.LogonInvalidPassword:
                    {
                        rtnString = "Invalid password, try again.";
                        if (m_passwordCaseSensitive)
                        {
                            rtnString += Environment.NewLine + "NOTE:  Passwords are case sensitive.";
                        }
                        break;
                    }
                case LogonError.LogonInvalidInternalPassword:
                    {
                        rtnString = "Invalid internal password, try again.";
                        if (m_passwordCaseSensitive)
                        {
                            rtnString += Environment.NewLine + "NOTE:  Passwords are case sensitive.";
                        }
                        break;
                    }
                case LogonError.LogonIdMissingInSecurity:
                    {
                        rtnString = "Logon ID not in Security File";
                        break;
                    }
                case LogonError.LogonIdMissingInInternalSecurity:
                    {
                        rtnString = "Logon ID has no internal affairs password";
                        break;
                    }
                case LogonError.LogonAccountLocked:
                    {
                        rtnString = "Logon ID is locked";
                        break;
                    }
                case LogonError.LogonAccountLockedActivity:
                    {
                        rtnString = "Logon ID is locked due to inactivity";
                        break;
                    }
                case LogonError.LogonAccountUnLocked:
                    {
                        rtnString = "Logon ID was unlocked";
                        break;
                    }
            }
            return rtnString;
        }
        private bool PasswordMatches(string enteredValue, string storedValue)
        {
            // The ignoreCase argument is the inverse of m_passwordCaseSensitive, so "Secret "
            // matches "secret" when passwords are not case sensitive. Both sides are trimmed
            // first, and neither may be null.
            return (string.Compare(enteredValue.Trim(), storedValue.Trim(), !m_passwordCaseSensitive) == 0) ? true : false;
        }

        private void ShouldSecurityActivate()
        {
            // The flag is set to true before any read. An exception, including a null table or
            // record, leaves it true, because the catch does nothing.
            try
            {
                m_securityCanActivate = true;
                m_logonRecord.tClearRec();
                short readOp = 0;
                // GetFirst starts with readOp 0, and a nonzero status means the read failed. The
                // codes table is read only when the logon table read returned 0, so either failure
                // gives false.
                if ((m_logonTable.GetFirst(ref readOp) != 0))
                {
                    m_securityCanActivate = false;
                }
                else
                {
                    m_ffcodesRecord.tClearRec();
                    readOp = 0;
                    if ((m_ffcodesTable.GetFirst(ref readOp) != 0))
                    {
                        m_securityCanActivate = false;
                    }
                }
            }
            catch (System.Exception ex)
            {
            }
        }

        public bool UseAdvanced()
        {
            bool rtnValue = AdvancedEncryption;
            return rtnValue;
        }

        public bool ValidatePassword(string enteredPassword, bool inChangePassword)
        {
            // Strings.Trim turns null into an empty string, so a null or blank password takes the
            // empty-password branch below.
            enteredPassword = Strings.Trim(enteredPassword);

            if (Operators.CompareString(enteredPassword, "", false) != 0)
            {
                bool loggedIn = true;

                // When Advanced is true for the officer, PasswordChanged compares the password
                // against the logon record buffer, and a true result rejects it. Otherwise
                // PasswordMatches compares it with m_storedPassword.
                if (Advanced(m_officerId))
                {
                    if (PasswordChanged(m_officerId, m_logonRecord.tRecBuffer, enteredPassword))
                    {
                        m_lastError = LogonError.LogonInvalidPassword;
                        m_lastErrorMessage = ReturnLogonError(m_lastError);
                        // A failed attempt is logged only outside the change-password flow, so a
                        // mismatch during a password change is not recorded as a failed logon.
                        if (!inChangePassword)
                        {
                            TrackLogonAttempt(m_logonId, LogonStatus.LogonFailed, LogonType.Normal);
                        }
                        loggedIn = false;
                        return false;
                    }
                }
                else
                {
                    if (!PasswordMatches(enteredPassword, m_storedPassword))
                    {
                        m_lastError = LogonError.LogonInvalidPassword;
                        m_lastErrorMessage = ReturnLogonError(m_lastError);
                        if (!inChangePassword)
                        {
                            TrackLogonAttempt(m_logonId, LogonStatus.LogonFailed, LogonType.Normal);
                        }
                        loggedIn = false;
                        return false;
                    }
                }

                // Reached only when neither check rejected the password. Success is logged and the
                // last logon updated even when inChangePassword is true.
                if (loggedIn)
                {
                    TrackLogonAttempt(m_logonId, LogonStatus.LogonSuccess, LogonType.Normal);
                    TrackLastLogon(m_logonId);
                    return true;
                }
                else
                {
                    return false;
                }

            }
            else
            {
                // An empty password gets the same error and logging as a mismatch, without calling
                // either password check.
                m_lastError = LogonError.LogonInvalidPassword;
                m_lastErrorMessage = ReturnLogonError(m_lastError);
                if (!inChangePassword)
                {
                    TrackLogonAttempt(m_logonId, LogonStatus.LogonFailed, LogonType.Normal);
                }
                return false;
            }
        }

    }

}
