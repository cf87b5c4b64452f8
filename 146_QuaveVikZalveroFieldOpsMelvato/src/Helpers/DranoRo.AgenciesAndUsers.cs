/*
 * Bridges Zalvero data to Melvato connector records. It keeps the stored renew-certificate setting
 * in line with the current customer identity, and it reads the certificate's validity dates when
 * renewal is configured. It builds agency and user records to send and authenticates a login,
 * turning the outcome into an AuthenticationResultTypeV1 and a "P-" or "F-" responder identity.
 * Agencies already reported are remembered in _currentAgencyList, and queued user changes are
 * drained from _modifiedPoliceUserList and _modifiedFireUserList. _zalveroResponderList is read
 * both for login identity and for each user's assigned unit. Every method catches its own
 * exceptions, logs them through AddToLog and returns whatever it had built so far.
 */
using Melvato.Connector.DTO.Models;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.ConstrainedExecution;
using System.Security.Cryptography.X509Certificates;
using QuaveVik.Zalvero.Business.Common;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.FieldOps.Business.ZALVERO.Helpers;
using QuaveVik.Zalvero.Mps.MDBPoller;
using QuaveVik.Zalvero.State.Generic.DataAccess;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;

namespace QuaveVik.Zalvero.FieldOps.Melvato.Helpers
{
    public partial class DranoRo : IEventBoardSubscriber, IDisposable
    {
        #region ZalveroDataSources
        /// <summary>
        /// Reads the renew-certificate setting for the current agency and rewrites it only when the
        /// stored customer identity differs from the arguments. It then loads the certificate's
        /// dates only when the URI, OpenSSL path and interval are all filled in. Any exception is
        /// logged and not rethrown, so the caller cannot see a failure.
        /// </summary>
        internal void UpdateConnectionInfo(string customerName, Guid customerAgencyId, Guid customerInterfaceId)
        {
            try
            {
                SettingsManager sMnger = new SettingsManager(_quasaLin);
                string certInfo = sMnger.GetSetting(_settingIDforRenewCert, "MPS", _zalveroInterfaceSettingsStruct.ModuleID.ToString(), "#CURRENT AGENCY#", _zalveroInterfaceSettingsStruct.MsgIntWKSServerID, true);
                FieldOpsRenewCertConfigString fieldOpsRenewCertConfigString = new FieldOpsRenewCertConfigString();
                fieldOpsRenewCertConfigString.AutoTrimFields = true;
                fieldOpsRenewCertConfigString.tRecBuffer = certInfo;
                // The name is compared without regard to case, but the IDs are compared as exact
                // strings against Guid.ToString(), which gives lowercase hyphenated text. A stored
                // ID in uppercase or another format therefore counts as different and causes a
                // save.
                if (fieldOpsRenewCertConfigString.CustomerName.ToUpper() != customerName.ToUpper() || fieldOpsRenewCertConfigString.CustomerAgencyID != customerAgencyId.ToString() || fieldOpsRenewCertConfigString.CustomerInterfaceID != customerInterfaceId.ToString ())
                {
                    fieldOpsRenewCertConfigString.CustomerName = customerName;
                    fieldOpsRenewCertConfigString.CustomerAgencyID = customerAgencyId.ToString();
                    fieldOpsRenewCertConfigString.CustomerInterfaceID = customerInterfaceId.ToString();
                    // The record's tRecBuffer is saved after the three fields are set, so the
                    // whole setting string, including the renewal fields, is written back in one
                    // call.
                    sMnger.SaveSetting(_settingIDforRenewCert, fieldOpsRenewCertConfigString.tRecBuffer, "MPS", _zalveroInterfaceSettingsStruct.ModuleID.ToString(), "#CURRENT AGENCY#", true, _zalveroInterfaceSettingsStruct.MsgIntWKSServerID);
                }
                if (!string.IsNullOrWhiteSpace(fieldOpsRenewCertConfigString.RenewCertURI) && !string.IsNullOrWhiteSpace(fieldOpsRenewCertConfigString.OpenSSLPath) && !string.IsNullOrWhiteSpace(fieldOpsRenewCertConfigString.IntervalForRecert))
                {
                    _isRenewCertConfigured = true;
                    _renewalInterval = Convert.ToInt32(fieldOpsRenewCertConfigString.IntervalForRecert);
                    // The certificate file is opened with _certPhrase, and its NotAfter and
                    // NotBefore become _expirationDate and _startDate for later renewal timing.
                    X509Certificate2 x509Certificate2 = new X509Certificate2(_certFileName, _certPhrase, X509KeyStorageFlags.Exportable);
                    if (x509Certificate2 != null)
                    {
                        _expirationDate = x509Certificate2.NotAfter;
                        _startDate = x509Certificate2.NotBefore;

                    }
                }
            }
            catch (Exception e)
            {
                AddToLog("UpdateConnectionInfo", e.ToString(), TraceLevel.Error);
            }
        }
        /// <summary>
        /// Returns only agencies that this instance has not returned before, and it never returns
        /// _defaultAgencyID. Each returned key is recorded in _currentAgencyList, so a later call
        /// yields only agencies that have appeared since.
        /// </summary>
        internal IEnumerable<AgencyV1> GetValidAgencyList(DateTimeOffset lastRunDateTime)
        {
            List<AgencyV1> agencyList = new List<AgencyV1>();
            try
            {
                AddToLog("GetValidAgencyList", "AgencyListCount -" + _zalveroAgencyList.Count.ToString(), TraceLevel.Info);
                // sortOrder counts every non-default agency in enumeration order, including ones
                // already reported. For example, with B and C reported as 1 and 2, a new D that
                // follows them gets 3.
                int sortOrder = 0;
                foreach (var agency in _zalveroAgencyList)
                {
                    if (agency.Key != _defaultAgencyID)
                    {
                        sortOrder++;
                        var agencyRecord = ZalveroMapper.MapZalveroAgency(agency.Value, agency.Key, sortOrder);
                        // In a single-agency install the record name becomes the department name
                        // for the agency's type. The generic "Any Department" is made specific,
                        // for example "Any Fire Department".
                        if (_singleAgencyInstall)
                        {
                            if (agency.Value.PForE == "P")
                            {
                                if (agency.Value.Depart.DeptName.Trim() == "Any Department")
                                    agencyRecord.Name = "Any Police Department";
                                else
                                    agencyRecord.Name = agency.Value.Depart.DeptName.Trim();
                            }
                            else if (agency.Value.PForE == "F")
                            {
                                if (agency.Value.FDepart.DeptName.Trim() == "Any Department")
                                    agencyRecord.Name = "Any Fire Department";
                                else
                                    agencyRecord.Name = agency.Value.FDepart.DeptName.Trim();
                            }
                            else if (agency.Value.PForE == "E")
                            {
                                if (agency.Value.EDepart.AgencyName.Trim() == "Any Department")
                                    agencyRecord.Name = "Any EMS Department";
                                else
                                    agencyRecord.Name = agency.Value.EDepart.AgencyName.Trim();
                                // Here the EMS ORI comes from the DEMCTRL record whose agency code
                                // is empty, not from the agency's own code.
                                agencyRecord.Ori = ConvertEMSIdToOri("");
                            }
                        }
                        else
                        {
                            // In a multi-agency install only EMS agencies get an ORI from DEMCTRL;
                            // police and fire keep the ORI the mapper set.
                            if (agency.Value.PForE == "E")
                                agencyRecord.Ori = ConvertEMSIdToOri(agency.Value.EDepart.AgencyCode);
                        }
                        var curAgency = string.Empty;
                        // The key is stored as both key and value; only its presence matters, and
                        // it is what stops a second report of the same agency.
                        if (!_currentAgencyList.TryGetValue(agency.Key, out curAgency))
                        {
                            agencyList.Add(agencyRecord);
                            _currentAgencyList.TryAdd(agency.Key, agency.Key);
                        }
                        agencyRecord = null;
                    }
                }
            }
            catch (Exception e)
            {
                // On an exception the agencies added before it are still returned, and their keys
                // stay in _currentAgencyList.
                AddToLog("GetValidAgencyList", e.ToString(), TraceLevel.Error);
            }
            AddToLog("GetValidAgencyList", "New Agency Count -" + agencyList.Count.ToString(), TraceLevel.Info);
            return agencyList;
        }
        /// <summary>
        /// Looks up the DEMCTRL record with an exact match on agency code. It returns the National
        /// Provider ID when present, otherwise the agency number, and an empty string when the
        /// record is missing or an error occurs.
        /// </summary>
        private string ConvertEMSIdToOri(string agencyCode)
        {
            string oriOrNationalProviderId = string.Empty;
            DemCtrlDALC demCtrlDalc = null;
            DemCtrl demCtrlRecord = null;
            try
            {
                demCtrlRecord = new DemCtrl();
                demCtrlRecord.AutoTrimFields = true;
                // The DEMCTRL file is opened read-only; the finally block closes and disposes it
                // and the record on every path.
                demCtrlDalc = new DemCtrlDALC(_quasaLin.DataFilePath("DEMCTRL"), string.Empty, true, BtrFileMode.ReadOnly);
                if (demCtrlDalc != null)
                {
                    demCtrlRecord.AgencyCode = agencyCode;
                    demCtrlDalc.GetEqual(ref demCtrlRecord);
                    if (demCtrlDalc.LastStatus == BtrStatus.Success)
                    {
                        if (!(string.IsNullOrEmpty(demCtrlRecord.NationalProviderID)))
                            oriOrNationalProviderId = demCtrlRecord.NationalProviderID;
                        else
                            oriOrNationalProviderId = demCtrlRecord.AgencyNumber;
                    }
                    else
                    {
                        AddToLog("ConvertEMSIdToOri", "Unable to find demCtrl record for Agency - " + agencyCode, TraceLevel.Error);
                    }
                }
                else
                {
                    AddToLog("ConvertEMSIdToOri", "demCtrlDalc is null for Agency - " + agencyCode, TraceLevel.Error);
                }
            }
            catch (Exception e)
            {
                AddToLog("ConvertEMSIdToOri", "Error for Agency - " + agencyCode + " Ex-" + e.ToString(), TraceLevel.Error);
            }
            finally
            {
                if (demCtrlDalc != null)
                {
                    if (demCtrlDalc.FileIsOpen)
                        demCtrlDalc.CloseFile();
                    demCtrlDalc.Dispose();
                    demCtrlDalc = null;
                }
                if (demCtrlRecord != null)
                {
                    demCtrlRecord.Dispose();
                    demCtrlRecord = null;
                }
            }
            return oriOrNationalProviderId;
        }
        /// <summary>
        /// Returns success, a reason message, the responder identity to record activity under, and
        /// a result type. The result starts as UnknownUser and becomes Success only if login and
        /// the rights checks both pass.
        /// </summary>
        internal (bool authSuccessful, string reasonMessage, string updateResponderActivity, AuthenticationResultTypeV1 logonResult) AuthenticateUser(string loginName, string password)
        {
            bool loginSuccessful = false;
            string logonError = string.Empty;
            string updateResponderActivity = string.Empty;
            LogonError logonErrorOutput = default(LogonError);
            AuthenticationResultTypeV1 logonResult = AuthenticationResultTypeV1.UnknownUser;
            LoginHelper loginHelper = null;
            try
            {
                loginHelper = new LoginHelper(_quasaLin, string.Empty);
                if (loginHelper != null)
                {
                    loginSuccessful = loginHelper.ZalveroLogin(loginName, password, true);
                    if (!loginSuccessful)
                    {
                        // When security cannot be activated, logonErrorOutput stays at its
                        // default, so the switch below leaves the result as UnknownUser.
                        if (!loginHelper.CanSecurityActivate)
                            logonError = "Zalvero System needs to have security provisioned.";
                        else
                        {
                            logonError = loginHelper.LastErrorMessage;
                            logonErrorOutput = loginHelper.LastLogonError;
                        }
                        AddToLog("AuthenticateUser", "Error Reason- " + logonError + " Logonerror- " + logonErrorOutput.ToString(), TraceLevel.Verbose);
                    }
                    else
                    {
                        // When true, the fire identity is returned instead of the police one.
                        bool useMpsoperator = false;
                        // Rights are checked only when the login has a FireID. Without one, the
                        // ZalveroLogin result stands and the police identity is returned. A fire
                        // right is any '1' in the FMS rights string.
                        if (!string.IsNullOrEmpty(loginHelper.FireID))
                        {
                            string SecurityRights = new SecurityManager(_quasaLin, "FMS").GetSecurityRights(loginHelper.FireID, "U");
                            if (SecurityRights.Contains('1'))
                            {
                                if (!string.IsNullOrEmpty(loginHelper.PoliceID))
                                {
                                    // Looks for a police unit whose trimmed Officer1 or Officer2
                                    // equals the PoliceID. If none is found, FirstOrDefault gives
                                    // a pair with a null Value. The police identity is kept only
                                    // when such a unit exists with a CurInfoRec; otherwise the
                                    // fire identity is used.
                                    var unitResponderMDBValue = _zalveroResponderList.Where(x => x.Value.PorF == "P" && ((x.Value.CurInfoRec.Officer1.Trim() == loginHelper.PoliceID || x.Value.CurInfoRec.Officer2.Trim() == loginHelper.PoliceID))).FirstOrDefault();
                                    if (unitResponderMDBValue.Value != null)
                                    {
                                        if (unitResponderMDBValue.Value.CurInfoRec == null)
                                            useMpsoperator = true;
                                    }
                                    else
                                        useMpsoperator = true;
                                }
                                else
                                    useMpsoperator = true;
                            }
                            else if (!string.IsNullOrWhiteSpace(loginHelper.PoliceID))
                            {
                                // With no fire rights, the police ID is checked against the
                                // default system's rights. When none are found, PoliceID is
                                // cleared so no "P-" identity is built below.
                                SecurityRights = new SecurityManager(_quasaLin, "").GetSecurityRights(loginHelper.PoliceID, "U");
                                if (!SecurityRights.Contains('1'))
                                {
                                    loginSuccessful = false;
                                    loginHelper.PoliceID = string.Empty;
                                    logonError = "No Field Ops Security Rights Found";
                                    logonErrorOutput = LogonError.LogonIdMissingInSecurity;
                                }
                            }
                            else
                            {
                                // The login has a FireID but no fire rights and no PoliceID, so it
                                // is rejected even though ZalveroLogin succeeded.
                                loginSuccessful = false;
                                logonError = "No Field Ops Security Rights Found";
                                logonErrorOutput = LogonError.LogonIdMissingInSecurity;
                            }
                        }
                        // The prefix tells GetUserUnitExternalID which responder records to
                        // search. For example, FireID 12 with useMpsoperator gives "F-12". If
                        // neither ID is set, the identity stays empty.
                        if (useMpsoperator && !string.IsNullOrEmpty(loginHelper.FireID))
                            updateResponderActivity = "F-" + loginHelper.FireID;
                        else if (!string.IsNullOrEmpty(loginHelper.PoliceID))
                            updateResponderActivity = "P-" + loginHelper.PoliceID;
                        // The helper's message and error code fill in only where the rights checks
                        // above did not set their own.
                        if (string.IsNullOrWhiteSpace(logonError))
                            logonError = loginHelper.LastErrorMessage;
                        if (logonErrorOutput == default(LogonError))
                            logonErrorOutput = loginHelper.LastLogonError;
                        AddToLog("AuthenticateUser", "Successful PoliceId- " + loginHelper.PoliceID + " FireID- " + loginHelper.FireID + " Return UserID-" + updateResponderActivity + " LogOn Error- " + logonErrorOutput.ToString(), TraceLevel.Verbose);
                    }
                }
                else
                    logonError = "Unable to create LoginHelper to process this Authentication Request";

                // Only a bad password and a locked account map to InvalidLoginAttempt. Every other
                // error, including none read yet (default), leaves UnknownUser.
                switch (logonErrorOutput)
                {
                    case LogonError.LogonInvalidPassword:
                        logonResult = AuthenticationResultTypeV1.InvalidLoginAttempt;
                        break;
                    case LogonError.LogonInvalidId:
                    case LogonError.LogonIdMissingInInternalSecurity:
                    case LogonError.LogonIdMissingInPersonnelFile:
                        logonResult = AuthenticationResultTypeV1.UnknownUser;
                        break;
                    case LogonError.LogonAccountLocked:
                        logonResult = AuthenticationResultTypeV1.InvalidLoginAttempt;
                        break;
                    case LogonError.LogonInactive:
                    case LogonError.LogonIdInactive:
                    case LogonError.LogonIdDisabled:
                    case LogonError.LogonInvalidInternalPassword:
                    case LogonError.LogonIdMissingInSecurity:
                        logonResult = AuthenticationResultTypeV1.UnknownUser;
                        break;
                    case LogonError.LogonAccountLockedActivity:
                    case LogonError.LogonAccountUnLocked:
                        logonResult = AuthenticationResultTypeV1.UnknownUser;
                        break;
                    // The default value leaves logonResult as initialised, UnknownUser.
                    case default(LogonError):
                        break;

                }
                // A successful login overrides whatever the switch chose. "Successful Logon" is
                // appended to any message already present, so an empty message becomes just
                // "Successful Logon".
                if (loginSuccessful)
                {
                    logonResult = AuthenticationResultTypeV1.Success;
                    logonError += "Successful Logon";
                }
            }
            catch (Exception e)
            {
                // Values set before the exception are returned as they stand.
                AddToLog("AuthenticateUser", e.ToString(), TraceLevel.Error);
            }
            finally
            {
                // The helper is disposed on every path, including when login or a rights lookup
                // throws.
                loginHelper?.Dispose();
                loginHelper = null;
            }
            return (loginSuccessful, logonError, updateResponderActivity, logonResult);
        }
        /// <summary>
        /// Builds Melvato users from the permissioned users of the installed systems, plus any
        /// queued modified users. Police and "any" users go in one dictionary and fire users in
        /// another; each user is mapped with an assigned unit and an owning agency.
        /// </summary>
        internal List<UserV1> GetValidUserList(DateTimeOffset lastRunDateTime)
        {
            Dictionary<string, ZalveroUserData> zalveroPoliceUserList = new Dictionary<string, ZalveroUserData>();
            Dictionary<string, ZalveroUserData> zalveroFireUserList = new Dictionary<string, ZalveroUserData>();
            List<UserV1> zalveroUserList = new List<UserV1>();
            try
            {
                // The first call ignores the passed time and uses _startCodeUpdate instead, and
                // clears the flag so later calls use their argument.
                if (_initializeUserList)
                {
                    _initializeUserList = false;
                    lastRunDateTime = _startCodeUpdate;
                }
                (string currentDate, string currentTime, string ms) zalveroDateTime = GetZALVERODateTime(lastRunDateTime);
                bool usePoliceUsers = false;
                bool useFireUsers = false;
                bool fireDispatcher = false;
                bool useAnyUsers = false;
                // The branches pick systems by install. For example, with FMS installed and RMS
                // not, fire users come from "FMS" and the police dictionary is filled from the
                // default system as "any" users. A fire dispatcher without FMS reads fire users
                // from "MPSFMS".
                if (_quasaLin.FireSys)
                {
                    useFireUsers = true;
                }
                else if (_quasaLin.FmsInstalled)
                {
                    useFireUsers = true;
                    if (_quasaLin.RmsInstalled)
                        usePoliceUsers = true;
                    else
                        useAnyUsers = true;
                }
                else if (_quasaLin.Depart.DispatchFireYN == "Y" && !_quasaLin.FmsInstalled)
                {
                    fireDispatcher = true;
                    if (_quasaLin.RmsInstalled)
                        usePoliceUsers = true;
                    else
                        useAnyUsers = true;
                }
                else if (_quasaLin.RmsInstalled)
                    usePoliceUsers = true;
                else
                    useAnyUsers = true;
                if (usePoliceUsers)
                    zalveroPoliceUserList = GetUsersWithPermissions(string.Empty, zalveroDateTime.currentDate, zalveroDateTime.currentTime);
                if (useAnyUsers)
                    zalveroPoliceUserList = GetUsersWithPermissions(string.Empty, zalveroDateTime.currentDate, zalveroDateTime.currentTime);
                if (useFireUsers)
                    zalveroFireUserList = GetUsersWithPermissions("FMS", zalveroDateTime.currentDate, zalveroDateTime.currentTime);
                if (fireDispatcher)
                    zalveroFireUserList = GetUsersWithPermissions("MPSFMS", zalveroDateTime.currentDate, zalveroDateTime.currentTime);
                // Queued modified users are merged into each list. The fire queue is always looked
                // up under "FMS", even when the fire list came from "MPSFMS".
                zalveroPoliceUserList = GetModifiedUsers(string.Empty, zalveroPoliceUserList, ref _modifiedPoliceUserList);
                zalveroFireUserList = GetModifiedUsers("FMS", zalveroFireUserList, ref _modifiedFireUserList);
                foreach (var zalveroUser in zalveroPoliceUserList)
                {
                    var melvatoUser = ZalveroMapper.MapUserRecord(zalveroUser.Value);
                    // Customer IDs are left as Guid.Empty on every user.
                    melvatoUser.CustomerAgencyId = default(Guid);
                    melvatoUser.CustomerId = default(Guid);
                    // GetUserUnitExternalID treats an ExternalId starting with "P-" as police and
                    // anything else as fire, and returns null when no unit is found.
                    melvatoUser.EmergencyResourceExternalId = GetUserUnitExternalID(melvatoUser.ExternalId);
                    melvatoUser.OwnerAgencyExternalId = GetUserOwnerExtAgencyRef(zalveroUser.Value.FFCodesRec.Troop, zalveroUser.Value.FFCodesRec.Barracks, zalveroUser.Value.PorF);
                    zalveroUserList.Add(melvatoUser);
                    AddToLog("GetValidUserList-Police", "Name -" + melvatoUser.FullName + " External ID-" + melvatoUser.ExternalId + " Assigned Unit - " + melvatoUser.EmergencyResourceExternalId + " OwnerAgency - " + melvatoUser.OwnerAgencyExternalId, TraceLevel.Info);
                    melvatoUser = null;
                }
                foreach (var zalveroUser in zalveroFireUserList)
                {
                    var melvatoUser = ZalveroMapper.MapUserRecord(zalveroUser.Value);
                    melvatoUser.CustomerAgencyId = default(Guid);
                    melvatoUser.CustomerId = default(Guid);
                    melvatoUser.EmergencyResourceExternalId = GetUserUnitExternalID(melvatoUser.ExternalId);
                    melvatoUser.OwnerAgencyExternalId = GetUserOwnerExtAgencyRef(zalveroUser.Value.FFCodesRec.Troop, zalveroUser.Value.FFCodesRec.Barracks, zalveroUser.Value.PorF);
                    zalveroUserList.Add(melvatoUser);
                    AddToLog("GetValidUserList-Fire", "Name -" + melvatoUser.FullName + " External ID-" + melvatoUser.ExternalId + " Assigned Unit - " + melvatoUser.EmergencyResourceExternalId + " OwnerAgency - " + melvatoUser.OwnerAgencyExternalId, TraceLevel.Info);
                    melvatoUser = null;
                }
            }
            catch (Exception e)
            {
                // On an exception the users mapped before it are still returned.
                AddToLog("GetValidUserList", e.ToString(), TraceLevel.Error);
            }
            return zalveroUserList;
        }
        /// <summary>
        /// Drains the queue of modified user IDs. Each active user not already present is added to
        /// userListExisting with its type and security rights. The same dictionary instance is
        /// returned, so the caller's dictionary is changed in place.
        /// </summary>
        private Dictionary<string, ZalveroUserData> GetModifiedUsers(string forSystem, Dictionary<string, ZalveroUserData> userListExisting, ref ConcurrentDictionary<string, string> userListModified)
        {
            // This is the caller's dictionary, not a copy.
            Dictionary<string, ZalveroUserData> modifiedUsers = userListExisting;
            FFCodes ffCodesRecord = null;
            FFCodes ffCodesRecord2 = null;
            FFCodesDALC ffCodesDalc = null;
            try
            {
                ffCodesRecord = new FFCodes();
                ffCodesRecord.AutoTrimFields = true;
                ffCodesDalc = new FFCodesDALC(_quasaLin.DataFilePath("FFCODES", forSystem), string.Empty, true, BtrFileMode.ReadOnly,-1, forSystem);
                if (ffCodesDalc != null)
                {
                    foreach (var modifiedFFCode in userListModified)
                    {
                        var outValue = String.Empty;
                        // Every entry is removed as it is read, including ones that are empty, not
                        // found or inactive. Those are not retried on a later call.
                        userListModified.TryRemove(modifiedFFCode.Key, out outValue);
                        if (!String.IsNullOrEmpty(outValue))
                        {
                            // The shared record is cleared before the key is set, so fields from
                            // the previous entry do not carry into this lookup.
                            ffCodesRecord.tClearRec();
                            ffCodesRecord.ID = outValue;
                            if (ffCodesDalc.GetEqual(ref ffCodesRecord) == BtrStatus.Success)
                            {
                                // Inactive users (WorkStatus "I") are skipped. The key check keeps
                                // Add below from throwing on a user that is already in the list.
                                if (ffCodesRecord.WorkStatus != "I" && !modifiedUsers.ContainsKey(ffCodesRecord.ID.Trim()))
                                {
                                    // A clone is stored because ffCodesRecord is reused for the
                                    // next entry and disposed in the finally block.
                                    ffCodesRecord2 = new FFCodes();
                                    ffCodesRecord2.AutoTrimFields = true;
                                    ffCodesRecord2.tClearRec();
                                    ffCodesRecord2.tClone(ffCodesRecord);
                                    ZalveroUserData zalveroUserData = new ZalveroUserData();
                                    // "FMS" maps to fire, and any other system, including the
                                    // empty default, maps to police.
                                    if (forSystem == "FMS")
                                        zalveroUserData.PorF = "F";
                                    else
                                        zalveroUserData.PorF = "P";
                                    zalveroUserData.FFCodesRec = ffCodesRecord2;
                                    zalveroUserData.SecFieldOps = new SecFieldOpsString();
                                    string SecurityRights = string.Empty;
                                    using (SecurityManager sMngr = new SecurityManager(_quasaLin, forSystem))
                                    {
                                        SecurityRights = sMngr.GetSecurityRights(ffCodesRecord.ID.Trim(), "U");
                                    }
                                    // Empty rights leave SecFieldOps as a new blank record.
                                    if (!string.IsNullOrEmpty(SecurityRights))
                                    {
                                        zalveroUserData.SecFieldOps.tRecBuffer = SecurityRights;
                                    }
                                    modifiedUsers.Add(ffCodesRecord2.ID.Trim(), zalveroUserData);
                                    // The reference is cleared after handoff so the finally block
                                    // does not dispose the record now held by the user data. It
                                    // disposes the clone only if an exception occurs before this
                                    // line.
                                    ffCodesRecord2 = null;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                AddToLog("GetModifiedUsers", e.ToString(), TraceLevel.Error);
            }
            finally
            {
                if (ffCodesDalc != null)
                {
                    if (ffCodesDalc.FileIsOpen)
                        ffCodesDalc.CloseFile();
                    ffCodesDalc.Dispose();
                    ffCodesDalc = null;
                }
                if (ffCodesRecord != null)
                {
                    ffCodesRecord.Dispose();
                    ffCodesRecord = null;
                }
                if (ffCodesRecord2 != null)
                {
                    ffCodesRecord2.Dispose();
                    ffCodesRecord2 = null;
                }
            }
            return modifiedUsers;
        }
        /// <summary>
        /// Finds the unit a user is assigned to in _zalveroResponderList. The "X-" prefix of the
        /// external ID is stripped and its "P-" form selects the police search. An ID shorter than
        /// two characters throws in Substring, is logged, and yields null.
        /// </summary>
        private string GetUserUnitExternalID(string externalUserId)
        {
            var unitExternalid = string.Empty;
            var userID = string.Empty;
            try
            {
                userID = externalUserId.Substring(2);
                if (externalUserId.StartsWith("P-"))
                {
                    // Officer fields are trimmed before comparison but userID is not. For example,
                    // "P-1234" matches a unit whose Officer2 is "1234 ".
                    var unitResponderMDBValue = _zalveroResponderList.Where(x => x.Value.PorF == "P" && ((x.Value.CurInfoRec.Officer1.Trim() == userID || x.Value.CurInfoRec.Officer2.Trim() == userID))).FirstOrDefault();
                    if (unitResponderMDBValue.Value != null && unitResponderMDBValue.Value.CurInfoRec != null)
                    {
                        if (!string.IsNullOrEmpty(unitResponderMDBValue.Value.CurInfoRec.Unit.Trim()))
                            unitExternalid = unitResponderMDBValue.Value.CurInfoRec.Unit.Trim();
                        else
                            unitExternalid = "NU-" + unitResponderMDBValue.Value.CurInfoRec.CODETYPE + unitResponderMDBValue.Value.CurInfoRec.KeyCode + unitResponderMDBValue.Value.CurInfoRec.Shift;
                    }
                }
                else
                {
                    // Fire units are matched on any of six ID slots, compared without trimming.
                    var unitResponderMDBValue = _zalveroResponderList.Where(x => x.Value.PorF == "F" && (x.Value.FireInfoRec.ID1 == userID || x.Value.FireInfoRec.ID2 == userID || x.Value.FireInfoRec.ID3 == userID || x.Value.FireInfoRec.ID4 == userID || x.Value.FireInfoRec.ID5 == userID || x.Value.FireInfoRec.ID6 == userID)).FirstOrDefault();
                    if (unitResponderMDBValue.Value != null && unitResponderMDBValue.Value.FireInfoRec != null)
                    {
                        if (!string.IsNullOrEmpty(unitResponderMDBValue.Value.FireInfoRec.UnitCode.Trim()))
                            unitExternalid = unitResponderMDBValue.Value.FireInfoRec.UnitCode.Trim();
                        else
                            AddToLog("GetUserUnitExternalID", "No FireInfo Unit found for externalID - " + externalUserId, TraceLevel.Error);
                    }
                }
            }
            catch (Exception e)
            {
                AddToLog("GetUserUnitExternalID", e.ToString(), TraceLevel.Error);
            }
            // A blank result is returned as null, not as an empty string.
            if (string.IsNullOrWhiteSpace(unitExternalid))
                return null;
            return unitExternalid;
        }
        #endregion
    }

}
