/*
 * Holds one user's logon state and the Btrieve tables and records it needs, and decides whether a
 * typed password is accepted. ValidatePassword takes either the Advanced/PasswordChanged path or a
 * plain PasswordMatches comparison with m_storedPassword. On failure it sets m_lastError and
 * m_lastErrorMessage through ReturnLogonError, and it logs each attempt through TrackLogonAttempt,
 * plus TrackLastLogon on success. It reads m_officerId, m_logonId, m_storedPassword and
 * m_logonRecord, so these must hold the current user's values before it is called.
 * ShouldSecurityActivate probes the LOGON and FFCODES tables to set CanSecurityActivate. Dispose
 * disposes the settings object and drops every other reference.
 */
using DranoRo;
using ZalveroRecordObjectsCmn;
using ZalveroRecordObjectsRms;
using System;
using System.Linq;
using QuaveVik.Zalvero.Common;

namespace Coplink_Interface.Utility
{
    public partial class ZalveroLoginTools : IDisposable
    {
        #region Constructors/Destructors
        /// <summary>
        /// Set at the end of the first Dispose(bool) call, so later calls do nothing.
        /// </summary>
        bool _disposed = false;
        private string m_rmsPath;
        private QuasaLin m_quasaLin;
        private ZalveroSettings m_zalveroSettings;
        
        /// <summary>
        /// Makes PasswordMatches compare by exact ordinal or ordinal ignoring case, and adds the
        /// case-sensitivity note to password error messages.
        /// </summary>
        private bool m_passwordCaseSensitive;
        /// <summary>
        /// Written only by ShouldSecurityActivate and read through CanSecurityActivate.
        /// </summary>
        private bool m_securityCanActivate;
        /// <summary>
        /// Returned by the AdvancedEncryption property and UseAdvanced; it starts as false.
        /// </summary>
        private bool m_AdvancedEncryption = false;

        private string m_logonId;
        /// <summary>
        /// Used only on the non-advanced path of ValidatePassword, where the comparison trims both
        /// sides.
        /// </summary>
        private string m_storedPassword;
        private string m_officerId;
        private string m_networkId;
        private string m_workstationId;

        /// <summary>
        /// Set together with m_lastError on each failed validation, and read through
        /// LastErrorMessage.
        /// </summary>
        private string m_lastErrorMessage;
        private Enums.LogonError m_lastError;

        private string m_firstName;
        private string m_lastName;

        /// <summary>
        /// Each Btrieve table is paired with a record object. ShouldSecurityActivate clears the
        /// record before calling GetFirst on its table.
        /// </summary>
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
        #endregion

        #region Properties
        public bool CanSecurityActivate
        {
            get { return m_securityCanActivate; }
        }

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
            set { m_officerId = value; }
        }

        public bool PasswordCaseSensitive
        {
            get { return m_passwordCaseSensitive; }
        }

        public bool AdvancedEncryption
        {
            get { return m_AdvancedEncryption; }
        }
        #endregion

        #region Methods
        #region IDispose pattern
        public void Dispose()
        {
            // Call our Dispose methods and
            // Tell the GC not to call our Finalizer 
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Override overloadable IDisposable Dispose(bool) method.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // If this is our first time through.
            if (!_disposed)
            {
                // When disposing is false, no field is touched, but the instance is still marked
                // as disposed.
                if (disposing)
                {
                    // Only m_zalveroSettings gets a Dispose call. This and the other table, record
                    // and settings references are just set to null.
                    if (m_ffcodesRecord != null)
                    {
                        m_ffcodesRecord = null;
                    }

                    if (m_ffcodesTable != null)
                    {
                        m_ffcodesTable = null;
                    }

                    if (m_securityRecord != null)
                    {
                        m_securityRecord = null;
                    }

                    if (m_securityTable != null)
                    {
                        m_securityTable = null;
                    }

                    if (m_logonRecord != null)
                    {
                        m_logonRecord = null;
                    }

                    if (m_logonTable != null)
                    {
                        m_logonTable = null;
                    }

                    if (m_logonLogRecord != null)
                    {
                        m_logonLogRecord = null;
                    }

                    if (m_logonLogTable != null)
                    {
                        m_logonLogTable = null;
                    }

                    if (m_logonExpRecord != null)
                    {
                        m_logonExpRecord = null;
                    }

                    if (m_logonExpTable != null)
                    {
                        m_logonExpTable = null;
                    }

                    if (m_logonSettings != null)
                    {
                        m_logonSettings = null;
                    }

                    if (m_quasaLin != null)
                    {
                        m_quasaLin = null;
                    }

                    if (m_zalveroSettings != null)
                    {
                        // The settings object is disposed before its reference is cleared, because
                        // clearing first would leave nothing to call Dispose on.
                        m_zalveroSettings.Dispose();
                        m_zalveroSettings = null;
                    }
                }
                // Indicate that the instance has been disposed.
                _disposed = true;
            }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Method to parse logon errors to friendly messages
        /// </summary>
        private string ReturnLogonError(Enums.LogonError logonError)
        {
            // An enum value with no case below returns this empty string.
            string errorMessage = "";
            switch (logonError)
            {
                case Enums.LogonError.LogonNone:
                    errorMessage = "Logon Succeeded";
                    break;

                case Enums.LogonError.LogonInactive:
                    errorMessage = "ID is inactive";
                    break;

                case Enums.LogonError.LogonInvalidId:
                    errorMessage = "Invalid ID";
                    break;

                case Enums.LogonError.LogonIdMissingInPersonnelFile:
                    errorMessage = "Logon ID not entered in Personnel File";
                    break;

                case Enums.LogonError.LogonIdInactive:
                    errorMessage = "Logon ID is inactive";
                    break;

                case Enums.LogonError.LogonIdDisabled:
                    errorMessage = "Logon ID is disabled";
                    break;

                case Enums.LogonError.LogonInvalidPassword:
                    errorMessage = "Invalid password, try again.";

                    // The case-sensitivity note goes on a new line, and only for the two password
                    // errors, e.g. "Invalid password, try again." followed by "NOTE:  Passwords
                    // are case sensitive.".
                    if (m_passwordCaseSensitive == true)
                    {
                        errorMessage = errorMessage + Environment.NewLine + "NOTE:  Passwords are case sensitive.";
                    }
                    break;

                case Enums.LogonError.LogonInvalidInternalPassword:
                    errorMessage = "Invalid internal password, try again.";

                    if (m_passwordCaseSensitive == true)
                    {
                        errorMessage = errorMessage + Environment.NewLine + "NOTE:  Passwords are case sensitive.";
                    }
                    break;

                case Enums.LogonError.LogonIdMissingInSecurity:
                    errorMessage = "Logon ID not in Security File";
                    break;

                case Enums.LogonError.LogonIdMissingInInternalSecurity:
                    errorMessage = "Logon ID has no internal affairs password";
                    break;

                case Enums.LogonError.LogonAccountLocked:
                    errorMessage = "Logon ID is locked";
                    break;

                case Enums.LogonError.LogonAccountLockedActivity:
                    errorMessage = "Logon ID is locked due to inactivity";
                    break;

                case Enums.LogonError.LogonAccountUnLocked:
                    errorMessage = "Logon ID was unlocked";
                    break;
            }

            return errorMessage;
        }

        /// <summary>
        /// Returns a bool indicating if the database signifies an advanced encryption
        /// usage or not.
        /// </summary>
        public bool UseAdvanced()
        {
            // Gives the same value as the AdvancedEncryption property.
            return this.AdvancedEncryption;
        }

        /// <summary>
        /// Method to check password entered against the stored value
        /// </summary>
        private bool PasswordMatches(string enteredValue, string storedValue)
        {
            // Both values are trimmed before the comparison, so outer spaces never count. For
            // example, when case is ignored, " Secret " matches "SECRET", but when case matters it
            // does not.
            StringComparison compareType;

            if (m_passwordCaseSensitive)
            {
                compareType = StringComparison.Ordinal;
            }
            else
            {
                compareType = StringComparison.OrdinalIgnoreCase;
            }

            // Remove any white space
            if (string.Compare(enteredValue.Trim(), storedValue.Trim(), compareType) != 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Check for the existence of log on records
        /// </summary>
        private void ShouldSecurityActivate()
        {
            // GetFirst fills status by reference, but only its return code is tested.
            short status = 0;
            try
            {
                // Starts by assuming activation is allowed and clears the flag on the first lookup
                // that fails. FFCODES is read only when LOGON returned a record. If a call throws,
                // the empty catch leaves the flag as it was last set.
                m_securityCanActivate = true;
                // Are there any Logon records or any FFCODE records
                ((ZalveroRecordObjectsCmn._recLOGON)m_logonRecord).tClearRec();
                // Any return other than btrNoErrors, such as an empty LOGON table, turns
                // activation off.
                if (((DranoRo._Btrieve)m_logonTable).GetFirst(ref status) != (short)DatabaseSpecifics.StatusCodes.btrNoErrors)
                {
                    m_securityCanActivate = false;
                }
                else
                {
                    ((ZalveroRecordObjectsCmn._recFFCodes)m_ffcodesRecord).tClearRec();
                    if (((DranoRo._Btrieve)m_ffcodesTable).GetFirst(ref status) != (short)DatabaseSpecifics.StatusCodes.btrNoErrors)
                    {
                        m_securityCanActivate = false;
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Handles where the incoming password will be checked against what is stored in the database.
        /// Incoming password and also the hashed password from the database are run through the same 
        /// hash generator to see if the encrypting them brings back similar results.
        /// </summary>
        public bool ValidatePassword(string enteredPassword, bool inChangePassword)
        {
            // Check and make sure the entered password has no trailing spaces.
            enteredPassword = enteredPassword.Trim();

            // Check and make sure enteredPassword is not an empty string or null
            if (!String.IsNullOrEmpty(enteredPassword))
            {
                // Each failing branch returns false at once, so when execution reaches the check
                // below, this is still true and means success.
                bool impliesFail = true;

                // Changing the way of verifying the password.
                if (this.Advanced(m_officerId))
                {
                    // On the advanced path, PasswordChanged gets the officer ID, the current LOGON
                    // record buffer and the trimmed input. A true result from it counts as a wrong
                    // password.
                    if (PasswordChanged(m_officerId, m_logonRecord.tRecBuffer, enteredPassword))
                    {
                        m_lastError = Enums.LogonError.LogonInvalidPassword;
                        m_lastErrorMessage = ReturnLogonError(m_lastError);

                        // While a password is being changed, the error fields are still set, but
                        // no failed attempt is logged.
                        if (!inChangePassword)
                        {
                            TrackLogonAttempt(m_logonId, Enums.LogonStatus.LogonFailed, Enums.LogonType.Normal);
                        }

                        impliesFail = false;
                        return false;
                    }
                }
                else
                {
                    // Non-advanced path: the trimmed input is compared with the stored password
                    // under the current case rule.
                    if (!PasswordMatches(enteredPassword, m_storedPassword))
                    {
                        m_lastError = Enums.LogonError.LogonInvalidPassword;
                        m_lastErrorMessage = ReturnLogonError(m_lastError);

                        if (!inChangePassword)
                        {
                            TrackLogonAttempt(m_logonId, Enums.LogonStatus.LogonFailed, Enums.LogonType.Normal);
                        }

                        impliesFail = false;
                        return false;
                    }
                }

                // On success a successful attempt is logged even when inChangePassword is true,
                // and then the last logon is stamped on the LOGON record.
                if (impliesFail == true)
                {
                    TrackLogonAttempt(m_logonId, Enums.LogonStatus.LogonSuccess, Enums.LogonType.Normal);

                    // put the last logon date in the LOGON record
                    TrackLastLogon(m_logonId);

                    return true;
                }

                return false;
            }
            else
            {
                // Input that is empty after trimming, for example only spaces, fails the same way
                // as a wrong password.
                m_lastError = Enums.LogonError.LogonInvalidPassword;
                m_lastErrorMessage = ReturnLogonError(m_lastError);

                if (!inChangePassword)
                {
                    TrackLogonAttempt(m_logonId, Enums.LogonStatus.LogonFailed, Enums.LogonType.Normal);
                }
                return false;
            }
        }
        #endregion
        #endregion
    }
}
