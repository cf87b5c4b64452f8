/*
 * Answers requests from mobile field clients. It checks whether a case is marked as exported or is
 * locked, picks the next free narrative ID, and returns the cached command and transition lists
 * when they are due to be resent. It also runs fire or police case searches and carries out unit
 * status commands. The user and unit ID conversions below feed ExecuteCommand and
 * ExecuteCaseSearch. ExecuteCommand uses the shared _cadXBus in a fixed order: set up the
 * responder and call tools, set the unit type and officer, select the active responder and call,
 * test and perform the action, read the call messages, then dispose the tools. The command and
 * transition lists are key/value collections; their Value entries are what get returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Collections.Concurrent;

using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using QuaveVik.Zalvero.Business.Common;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Enumerations;

using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Mps.MDBPoller;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using WeakEvents = QuaveVik.Zalvero.State.Generic.WeakEvents;

using Melvato.Connector.DTO.Models;




namespace QuaveVik.Zalvero.FieldOps.Melvato.Helpers
{
    public partial class DranoRo : IEventBoardSubscriber, IDisposable
    {
        /// <summary>
        /// Check to see if any case has been downloaded.
        /// </summary>
        /// <param name="forSystem">Zalvero system this case is for</param>
        /// <param name="caseNumber">Case number of the case to check</param>
        /// <param name="caseSuffix">Case suffix of the case to check</param>
        /// <returns>if LastStatus field has data, this will have the status of the last daily file it came from</returns>
        private(bool,string) CheckCaseDownloaded(string forSystem, string caseNumber, string caseSuffix)
        {
            // Stays false unless a matching download record is found, including when an exception
            // occurs. Callers must read retValue to tell "not downloaded" (empty) apart from an
            // error (message set).
            bool retBool = false;
            string retValue = string.Empty;
            Casetrak caseTrak = null;
            CasetrakDALC casetrakDALC = null;

            try
            {
                caseTrak = new Casetrak();
                caseTrak.AutoTrimFields = true;
                // The CaseTrak file path depends on forSystem, so each system reads its own
                // tracking file.
                casetrakDALC = new CasetrakDALC(_quasaLin.DataFilePath(ZalveroFile.CASETRAK, forSystem));
                if (casetrakDALC != null)
                {
                    bool foundIt = false;
                    // Sets the search key to this case number, suffix and action "D", so the seek
                    // starts at or just after any download record for this case.
                    caseTrak.ControlNum = caseNumber;
                    caseTrak.CaseSuffix = caseSuffix;
                    caseTrak.Action = "D";

                    // GetGreaterOrEqual positions at the first record at or after the key. The
                    // loop below confirms that the record really belongs to this case.
                    casetrakDALC.GetGreaterOrEqual(ref caseTrak);

                    // Walks forward only while reads succeed and records still carry the same case
                    // number and suffix. It stops after the first "D" record, so later download
                    // records for the same case are never read.
                    while ((casetrakDALC.LastStatus == BtrStatus.Success) && (caseTrak.ControlNum == caseNumber)
                                                                              && (caseTrak.CaseSuffix == caseSuffix) &&
                                                                              (foundIt == false))
                    {
                        if (caseTrak.Action == "D")
                        {
                            foundIt = true;
                            retBool = true;
                            // A blank ActionID is shown as "?", so the message never ends with an
                            // empty "by ID".
                            if (string.IsNullOrEmpty(caseTrak.ActionID)) caseTrak.ActionID = "?";
                            // Builds the user-facing text from the record's date, time and ID. For
                            // example: "This was Exported <date> @ <time> by ID 42 to <device>."
                            // followed by the warning sentence.
                            retValue = "This was Exported " + DateTimeHelper.ConvertZalveroDate(caseTrak.ActionDate) + " @ " +
                                       caseTrak.ActionTime + " by ID " + caseTrak.ActionID;
                            if (!string.IsNullOrEmpty(caseTrak.DeviceId))
                                retValue += " to " + caseTrak.DeviceId;
                            retValue +=
                                ".  You cannot work on this case until it is uploaded, or your changes will be over written when this is uploaded to the database.  If this case has been downloaded by mistake, and will not be uploaded, someone with the proper security clearance can clear the download flag in the laptop module.  This will allow you to work on this case.";
                        }

                        // Still runs after a match. The loop then ends through the foundIt test
                        // rather than on a key change.
                        casetrakDALC.GetNext(ref caseTrak);
                    }
                }
                else
                {
                    retValue = "Currently unable to access the CaseTrak database.";
                }
            }
            catch (Exception e)
            {
                AddToLog("CheckCaseDownloaded", "CaseTrak Error: " + e.ToString(), TraceLevel.Error);
                // On error the result is (false, this message), not (true, ...). The case is
                // therefore not reported as downloaded.
                retValue = "An error occured while checking the case download flag for : " + caseNumber;
            }
            finally
            {
                // The finally block closes the file if it is still open and disposes both the data
                // access object and the record on every path, including after an exception.
                if (casetrakDALC != null)
                {
                    if (casetrakDALC.FileIsOpen)
                        casetrakDALC.CloseFile();
                    casetrakDALC.Dispose();
                    casetrakDALC = null;
                }

                if (caseTrak != null)
                {
                    caseTrak.Dispose();
                    caseTrak = null;
                }
            }

            return (retBool, retValue);
        }

        /// <summary>
        /// Check to see if user has access to see or update narrative on this case.
        /// </summary>
        /// <param name="system">ZalveroSystem of the case being checked</param>
        /// <param name="caseType">The CaseType of the case being checked</param>
        /// <param name="caseNumber">Case number of the case being checked</param>
        /// <param name="personnelID">The ID of the person checking.</param>
        /// <returns>Tuple of whether access is allowed and, if not, the reason.</returns>
        private (bool, string) CheckUserNarrAccess(ZalveroSystem system, CaseType caseType, string caseNumber, string personnelID)
        {
            // Defaults to deny. Any system other than Rms or Fms, and any exception, returns
            // (false, "") with no reason text.
            bool allowAccess = false;
            string returnMessage = string.Empty;

            try
            {
                SecurityManager securityManager = new SecurityManager(_quasaLin);
                // The rights string is fetched with the system name in upper case, for example
                // "RMS", and the manager is disposed before the switch uses the string.
                string securityRights = securityManager.GetSecurityRights(personnelID, system.ToString().ToUpper());
                if (securityManager != null)
                {
                    securityManager.Dispose();
                    securityManager = null;
                }

                switch (system)
                {
                    // For Rms, access depends only on the case lock. An unlocked case is allowed;
                    // a locked case is allowed only when this personnel ID is authorized on it.
                    case ZalveroSystem.Rms:
                        SecRmsString authNums = new SecRmsString();
                        authNums.tRecBuffer = securityRights;

                        CaseLockManager caseLockManager = new CaseLockManager(_quasaLin);
                        if (caseLockManager.IsCaseLocked(caseType, caseNumber))
                        {
                            if (caseLockManager.IsOfficerAuthorized(caseType, caseNumber, personnelID) == false)
                            {
                                allowAccess = false;
                                // This reason text is filled only for the locked, unauthorized
                                // case. The other deny paths leave the message empty.
                                returnMessage = "You do not have access to view or edit this case. This case has restricted access set.";
                            }
                            else
                                allowAccess = true;
                        }
                        else
                            allowAccess = true;

                        // The lock manager is disposed inside this branch. An exception thrown by
                        // IsCaseLocked or IsOfficerAuthorized skips this line and goes to the
                        // catch.
                        caseLockManager.Dispose();
                        caseLockManager = null;

                        break;
                    // For Fms, access is always allowed once the rights lookup succeeds; no lock
                    // check is made.
                    case ZalveroSystem.Fms:
                        SecFmsString authNumsFMS = new SecFmsString();
                        authNumsFMS.tRecBuffer = securityRights;
                        allowAccess = true;
                        break;

                }
            }
            catch (Exception err)
            {
                AddToLog("CheckUserNarrAccess", err.ToString(), TraceLevel.Error);
            }

            return (allowAccess, returnMessage);
        }


        /// <summary>
        /// Generates a new Narr File Number for a new Narr entry
        /// </summary>
        /// <param name="narrType">Type of narr file number to generate</param>
        /// <param name="controlNumber">Case Control number of the new narr entry</param>
        /// <param name="forSystem">System this case is for</param>
        /// <returns>New Narr number for the new Narr entry</returns>
        private string GetNewNarrFormNumber(string narrType, string controlNumber, string forSystem)
        {
            // Stays empty when no free number is found or the Narr file cannot be used, so callers
            // must treat an empty return as failure.
            string retValue = string.Empty;
            NarrDALC narrDALC = null;
            Narr narr = null;

            try
            {
                narr = new Narr();
                narr.AutoTrimFields = true;

                narrDALC = new NarrDALC(_quasaLin.DataFilePath(ZalveroFile.NARR, forSystem));
                if (narrDALC != null)
                {
                    // Tries IDs narrType+"1" up to narrType+"998" in order and returns the first
                    // that has no record with sequence "1". For example, with narrType "S" where
                    // S1 and S2 exist, the result is "S3".
                    for (int x = 1; x < 999; x++)
                    {
                        // The key fields are set again on every pass because Exists takes the
                        // record by ref and can change it between tries.
                        narr.CaseNum = controlNumber;
                        narr.Seq = "1";
                        narr.ID =narrType + Convert.ToString(x).Trim();
                        if (narrDALC.Exists(ref narr) == false)
                        {
                            retValue = narrType + Convert.ToString(x).Trim();
                            break;
                        }
                    }
                }
                else
                {
                    AddToLog("GetNewNarrFromNumber", "Unable to open Narr DBFile", TraceLevel.Error);
                }

            }
            catch (Exception e)
            {
                // Any exception is logged and an empty string is returned, even if a free number
                // was found first.
                AddToLog("GetNewNarrFromNumber", e.ToString(), TraceLevel.Error);
            }
            finally
            {
                if(narrDALC!=null)
                {
                    if (narrDALC.FileIsOpen)
                        narrDALC.CloseFile();
                    narrDALC.Dispose();
                    narrDALC = null;
                }

                if(narr!=null)
                {
                    narr.Dispose();
                    narr = null;
                }
            }

            return retValue;
        }


        /// <summary>
        /// Takes an external ID from Flex that may have an Agency ID in front of it, and returns the env ID(for example NP01-1 returns 1
        /// </summary>
        /// <param name="externalUserId">User ID read from data base</param>
        /// <returns>UserID without agency prefix</returns>
        private string GetZalveroUserIDFromExternalUserID(string externalUserId)
        {
            string retValue = string.Empty;
            try
            {
                // Only the first '-' counts. "NP01-1" becomes "1", "A-B-2" becomes "B-2", and a
                // value with no '-' gives IndexOf -1, so Substring(0) returns the whole string.
                int apos = externalUserId.IndexOf('-');

                retValue = externalUserId.Substring(apos + 1);
            }
            catch (System.Exception ex)
            {
                // A null input throws inside the try; the error is logged and an empty string is
                // returned.
                AddToLog("GetZalveroUserIDFromExternalUserID", ex.ToString(), TraceLevel.Error);
            }

            return retValue;
        }


        #region Internal Calls

        /// <summary>
        /// Main public function to get command list.
        /// Checks to see if it needs to resend the list, then returns it.
        /// </summary>
        /// <param name="lastRunDateTime">DateTime last time Command List was called</param>
        /// <returns>List of Commands</returns>
        internal List<CommandV1> GetCommandList(DateTimeOffset lastRunDateTime)
        {
            // When no resend is due, an empty list is returned, not the full list.
            List<CommandV1> retValue = new List<CommandV1>();

            try
            {
                // A positive Compare result means the current time is later than lastRunDateTime
                // plus _resendInterval minutes. For example, with an interval of 10 and a last run
                // 15 minutes ago, the list is sent.
                int dLastRun = DateTimeOffset.Compare(DateTimeOffset.Now,lastRunDateTime.AddMinutes(_resendInterval));

                // The second test uses the time of the previous call to this method. It only fires
                // when calls are spaced more than _resendInterval minutes apart.
                int dLastUpdate = DateTimeOffset.Compare(DateTimeOffset.Now,_lastCommandUpdate.AddMinutes(_resendInterval));

                if (dLastRun > 0 || dLastUpdate > 0)
                {
                    // Copies every command value from the cached collection, so the caller
                    // receives the full list rather than only changed entries.
                    foreach (var command in _commandsList)
                    {
                        retValue.Add(command.Value);
                    }

                }

                // Reset on every call that does not throw, whether or not anything was returned.
                // This restarts the resend window used by the next call.
                _lastCommandUpdate = DateTimeOffset.Now;
            }
            catch (Exception e)
            {
                AddToLog("GetCommandList", e.ToString(), TraceLevel.Error);
            }

            return retValue;
        }


        /// <summary>
        /// Gets a list of all the Transitions when it is due to be resent.
        /// </summary>
        /// <param name="lastRunDateTime">DateTime last time Transition List was called</param>
        /// <returns>List of Transitions</returns>
        internal List<TransitionV1> GetTransitionList(DateTimeOffset lastRunDateTime)
        {
            // Follows the same resend rule as GetCommandList, but uses its own timestamp
            // _lastTransitionUpdate, so the two lists are timed independently.
            List<TransitionV1> retValue = new List<TransitionV1>();

            try
            {
                int dLastRun = DateTimeOffset.Compare(DateTimeOffset.Now, lastRunDateTime.AddMinutes(_resendInterval));

                int dLastUpdate = DateTimeOffset.Compare(DateTimeOffset.Now, _lastTransitionUpdate.AddMinutes(_resendInterval));

                // Either test being due returns every cached transition; otherwise the empty list
                // goes back.
                if (dLastRun > 0 || dLastUpdate > 0)
                {
                    foreach (var transition in _transitionsList)
                    {
                        retValue.Add(transition.Value);
                    }

                }

                // Restarts the transition resend window on every call that does not throw.
                _lastTransitionUpdate = DateTimeOffset.Now;
            }
            catch (Exception e)
            {
                AddToLog("GetTransitionList", e.ToString(), TraceLevel.Error);

            }

            return retValue;
        }


        /// <summary>
        /// Executes a case search from RMS/FMS using the available field parameters, and converts it into 
        /// Melvato CaseV1 type to be returned to Melvato.
        /// </summary>
        /// <param name="filterV1">Case Search Fiter entered on mobile device</param>
        /// <returns>CaseV1 List of cases found in RMS/FMS database</returns>
        internal List<CaseV1> ExecuteCaseSearch(CaseSearchFilterV1 filterV1)
        {
            // Starts as an empty list, so an unknown user prefix or an exception before a search
            // returns an empty result rather than null.
            List<CaseV1> zalveroCases = new List<CaseV1>();
            CaseSearchManagerFMS searchManagerFms = null;
            CaseSearchManagerRMS searchManagerRms = null;
            try
            {
                AddToLog("ExecuteCaseSearch", "Search Case Number- " + filterV1.CaseNumber + " Start Date- " +
                                              filterV1.IncidentStartDate.ToString() + " End Date- " +
                                              filterV1.IncidentEndDate.ToString() + " for ID- " +
                                              filterV1.UserExternalId, TraceLevel.Info);

                // The prefix of the external user ID selects the search. "F-" searches fire cases,
                // "P-" searches police cases, and any other prefix returns an empty list with only
                // the log entry written.
                if (filterV1.UserExternalId.StartsWith("F-"))
                {
                    searchManagerFms = new CaseSearchManagerFMS(_quasaLin, _eventBoard);
                    string fDepartment = string.Empty;
                    int searchResultLimit = 0;

                    // The converted user ID is used only to find the user's agency; the failure
                    // message is ignored here.
                    var (lUserID, _) = ConvertFOUserExternalIdToZalveroUserId(filterV1.UserExternalId);

                    var extAgencyRef = GetExtAgencyRefForUserID(lUserID, "F");


                    // The limit and fire department ID come from the agency whose key matches the
                    // user's agency reference. A missing FieldOpsConfig or FDepart leaves the
                    // defaults in place.
                    foreach (var agency in _zalveroAgencyList)
                    {
                        if (agency.Key == extAgencyRef)
                        {
                            if (agency.Value != null)
                            {
                                if (agency.Value.FieldOpsConfig != null &&
                                    !string.IsNullOrEmpty(agency.Value.FieldOpsConfig.SearchListLimit))
                                    searchResultLimit = Convert.ToInt32(agency.Value.FieldOpsConfig.SearchListLimit);
                                if (agency.Value.FDepart != null)
                                    fDepartment = agency.Value.FDepart.FDID;
                            }
                        }
                    }

                    // A limit of 0, whether it was never set or configured as "0", falls back to
                    // the default agency's SearchListLimit.
                    if (searchResultLimit == 0)
                    {
                        foreach (var agency in _zalveroAgencyList)
                        {
                            if (agency.Key == _defaultAgencyID)
                            {
                                if (agency.Value != null)
                                {
                                    if (agency.Value.FieldOpsConfig != null &&
                                        !string.IsNullOrEmpty(agency.Value.FieldOpsConfig.SearchListLimit))
                                    {
                                        searchResultLimit =
                                            Convert.ToInt32(agency.Value.FieldOpsConfig.SearchListLimit);
                                        break;
                                    }
                                }
                            }
                        }
                    }

                    // The last fallback is 25 results when neither the user's agency nor the
                    // default agency gives a non-zero limit.
                    if (searchResultLimit == 0)
                        searchResultLimit = 25;

                    // Substring(2) removes the two-character "F-" prefix, so the manager gets the
                    // bare user ID together with the limit and the fire department ID.
                    zalveroCases = searchManagerFms.FindFMSCases(filterV1.CaseNumber, filterV1.IncidentStartDate,
                        filterV1.IncidentEndDate, filterV1.UserExternalId.Substring(2), searchResultLimit,
                        fDepartment);
                    // Errors reported by the search manager are logged only. Whatever list it
                    // returned is still passed back.
                    if (!string.IsNullOrEmpty(searchManagerFms.ErrMessage))
                        AddToLog("ExecuteCaseSearch", "SearchManagerFMS Error- " + searchManagerFms.ErrMessage,
                            TraceLevel.Error);
                    AddToLog("ExecuteCaseSearch", "FMS Return List Count- " + zalveroCases.Count.ToString(),
                        TraceLevel.Info);
                }
                else if (filterV1.UserExternalId.StartsWith("P-"))
                {
                    searchManagerRms = new CaseSearchManagerRMS(_quasaLin, _eventBoard);

                    int searchResultLimit = 0;

                    var (lUserID, _) = ConvertFOUserExternalIdToZalveroUserId(filterV1.UserExternalId);
                    // The police branch resolves the limit the same way as the fire branch: user's
                    // agency, then default agency, then 25. No department ID is passed.
                    string extAgencyRef = GetExtAgencyRefForUserID(lUserID, "P");

                    foreach (var agency in _zalveroAgencyList)
                    {
                        if (agency.Key == extAgencyRef)
                        {
                            if (agency.Value != null)
                            {
                                if (agency.Value.FieldOpsConfig != null &&
                                    !string.IsNullOrEmpty(agency.Value.FieldOpsConfig.SearchListLimit))
                                    searchResultLimit = Convert.ToInt32(agency.Value.FieldOpsConfig.SearchListLimit);
                            }
                        }
                    }

                    if (searchResultLimit == 0)
                    {
                        foreach (var agency in _zalveroAgencyList)
                        {
                            if (agency.Key == _defaultAgencyID)
                            {
                                if (agency.Value != null)
                                {
                                    if (agency.Value.FieldOpsConfig != null &&
                                        !string.IsNullOrEmpty(agency.Value.FieldOpsConfig.SearchListLimit))
                                    {
                                        searchResultLimit =
                                            Convert.ToInt32(agency.Value.FieldOpsConfig.SearchListLimit);
                                        break;
                                    }
                                }
                            }
                        }
                    }

                    if (searchResultLimit == 0)
                        searchResultLimit = 25;

                    // Substring(2) removes the "P-" prefix before the police search.
                    zalveroCases = searchManagerRms.FindRMSCases(filterV1.CaseNumber, filterV1.IncidentStartDate,
                        filterV1.IncidentEndDate, filterV1.UserExternalId.Substring(2), searchResultLimit);
                    if (!string.IsNullOrEmpty(searchManagerRms.ErrMessage))
                        AddToLog("ExecuteCaseSearch", "SearchManagerRMS Error- " + searchManagerRms.ErrMessage,
                            TraceLevel.Error);
                    // The trace text is logged at Verbose level, and only when it holds more than
                    // white space.
                    if (!string.IsNullOrWhiteSpace(searchManagerRms.TraceMessage))
                        AddToLog("ExecuteCaseSearch", "SearchManagerRMS Trace- " + searchManagerRms.TraceMessage,
                            TraceLevel.Verbose);
                    AddToLog("ExecuteCaseSearch", "RMS Return List Count- " + zalveroCases.Count.ToString(),
                        TraceLevel.Info);
                }
            }
            catch (Exception e)
            {
                AddToLog("ExecuteCaseSearch", e.ToString(), TraceLevel.Error);
            }
            finally
            {
                // Both managers are disposed in finally, so they are released even when a search
                // or a limit conversion throws.
                if (searchManagerFms != null)
                {
                    searchManagerFms.Dispose();
                    searchManagerFms = null;
                }

                if (searchManagerRms != null)
                {
                    searchManagerRms.Dispose();
                    searchManagerRms = null;
                }
            }
            return zalveroCases;
        }


        /// <summary>
        /// Execute a command from Melvato using data passed from mobile device interface. 
        /// </summary>
        /// <param name="commandRequest">All the details about the command, who is executing it, and other details.</param>
        /// <returns>Whether the command was successful or not</returns>
        internal ExecuteCommandResponseV1 ExecuteCommand(ExecuteCommandRequestV1 commandRequest)
        {
            var returnResponse = new ExecuteCommandResponseV1();

            try
            {
                string responderID = string.Empty;
                 string unitType = string.Empty;
                (string userID, string usrFailMsg) = ConvertFOUserExternalIdToZalveroUserId(commandRequest.UserExternalId);

                // For an NU- resource id, responderID stays empty and is found from the officer's
                // id further down. A missing resource id is answered by the check further down.
                if (!string.IsNullOrEmpty(commandRequest.EmergencyResourceExternalId) && !commandRequest.EmergencyResourceExternalId.StartsWith("NU-"))
                {
                    // A resource ID without a '-' is matched against the cached responder list;
                    // other IDs are reformatted by ConvertERExternalIDToZalveroResponder.
                    responderID = ConvertERExternalIDToZalveroResponder(commandRequest.EmergencyResourceExternalId);
                    // For fire users, the unit type is looked up from the unit's agency, and the
                    // officer ID is swapped for the matching police ID. The later steps then act
                    // on that police ID.
                    if (commandRequest.UserExternalId.StartsWith("F-"))
                    {
                        var agency = string.Empty;
                        using (
                            var caseNumberManager = new CaseNumberManager(_quasaLin))
                        {
                            agency = caseNumberManager.GetAgencyCodeForUnit(commandRequest.EmergencyResourceExternalId,
                                "F");
                        }

                        unitType = _lookupDataManager.GetLookupData(LookupTableType.CommonLookupData, "CR",
                            commandRequest.EmergencyResourceExternalId, "A1", agency);
                        userID = _lookupDataManager.GetPoliceIDForFireID(userID);
                    }
                }

                string callNumber = commandRequest.IncidentExternalId;
                // An unknown transition ID gives an empty status, which is rejected below as
                // InvalidTransition.
                string nextStatus = FindNextStatusFromTransition(commandRequest.TransitionExternalId);
                string commandFailureMessage = string.Empty;
                string responderFailureMessage = string.Empty;
                string resultInfoMessage = string.Empty;
                string eval = string.Empty;
                
                bool bSuccess = true;


                // The checks run in a fixed order: missing resource ID, then a bad user ID, then a
                // missing next status. Only the first failure found is reported, and none of these
                // paths touch _cadXBus.
                if (string.IsNullOrEmpty(commandRequest.EmergencyResourceExternalId))
                {
                    returnResponse.FailureMessage = "Missing ResponderID-Unable to Process Status Change";
                    returnResponse.ResponseType = ExecuteCommandResponseTypeV1.InvalidData;

                }
                else if (!string.IsNullOrEmpty(usrFailMsg))
                {
                    returnResponse.FailureMessage = usrFailMsg;
                    returnResponse.ResponseType = ExecuteCommandResponseTypeV1.InvalidUser;

                }
                else if (string.IsNullOrEmpty(nextStatus))
                {
                    returnResponse.FailureMessage = "Missing Next Status-Unable to Process Status Change";
                    returnResponse.ResponseType = ExecuteCommandResponseTypeV1.InvalidTransition;

                }
                else
                {
                    // Both tool sets must be set up before any RT or CT call below. They are
                    // disposed after the status action runs.
                    _cadXBus.RTSetUpResponderTools();
                    _cadXBus.CTSetUpCallTools();
                    
                    _cadXBus.RTUnitType = unitType;
                    _cadXBus.RTOfficerID = userID;

                    // An empty responder here means an NU- resource ID or a unit not found in the
                    // list. In both cases the responder is looked up from the officer ID.
                    if (string.IsNullOrEmpty(responderID))
                        responderID = _cadXBus.RTGetPoliceResponderByOfficerID(userID);

                    AddToLog("ExecuteCommand", "ResponderID-" + responderID + " userID-" + userID + " callNumber-" + callNumber + " nextStatus-" + nextStatus, TraceLevel.Verbose);

                    // The active responder and call must be set before the switch, because every
                    // Can/Do call acts on whatever is currently active.
                    _cadXBus.RTSetActiveResponder(responderID, true);
                    _cadXBus.CTSetActiveCall(callNumber, true, false, true);
                    // The next status code chooses the action. Each case first asks whether the
                    // action is allowed and, when it is not, stores RTReasonCannot as the failure
                    // text.
                    switch (nextStatus)
                    {
                        case "D": // Dispatch --
                            if (_cadXBus.RTCanDispatch())
                            {
                                // A dispatch with an empty call number performs no action and sets
                                // no failure message.
                                if(!string.IsNullOrEmpty(callNumber))
                                    _cadXBus.RTDispatch(callNumber);
                            }
                            else
                                commandFailureMessage = _cadXBus.RTReasonCannot;
                            break;
                        case "E": // Enroute --
                            if (_cadXBus.RTCanEnroute())
                                _cadXBus.RTEnroute();
                            else
                            {
                                // When enroute is refused with no reason given, nothing else is
                                // tried and no failure text is set. This path is reported as
                                // success unless the call tools report an error.
                                if (string.IsNullOrEmpty(_cadXBus.RTReasonCannot))
                                    break;


                                if (!string.IsNullOrEmpty(callNumber))
                                { 
                                    // The earlier reason is cleared so that any failure text read
                                    // afterwards comes only from the dispatch-then-enroute
                                    // attempt.
                                    _cadXBus.RTReasonCannot = "";
                                    if (_cadXBus.RTCanDispatch())
                                    {
                                        _cadXBus.RTDispatch(callNumber);
                                        // The responder is made active again after the dispatch,
                                        // before enroute is re-tested.
                                        _cadXBus.RTSetActiveResponder(responderID, true);
                                        if (_cadXBus.RTCanEnroute())
                                            _cadXBus.RTEnroute();
                                        else
                                        {
                                            commandFailureMessage = _cadXBus.RTReasonCannot;
                                        }
                                    }
                                    else
                                    {
                                        commandFailureMessage = _cadXBus.RTReasonCannot;

                                    }
                                }
                                else
                                    commandFailureMessage = "A call number must be supplied to dispatch and enroute.";

                            }
                            break;
                        case "A": // Arrive --
                            if (_cadXBus.RTCanArrive())
                                _cadXBus.RTArrive();
                            else
                            {
                                commandFailureMessage = _cadXBus.RTReasonCannot;
                                // Only this exact reason text triggers the fallback.
                                // RTResponderInitArrive is tried, and its RTReasonCannot, which
                                // may be empty, replaces the earlier message.
                                if(commandFailureMessage == "The responder cannot be arrived because it is not on a call.")
                                {
                                    _cadXBus.RTResponderInitArrive(userID, false);
                                    commandFailureMessage = _cadXBus.RTReasonCannot;
                                }
                                    
                            }
                            break;
                        case "C": // Clear --
                            if (_cadXBus.RTCanClear())
                                bSuccess = _cadXBus.RTClear();
                            else
                                commandFailureMessage = _cadXBus.RTReasonCannot;

                            break;
                        case "1": // Arrive Hospital --
                            if (_cadXBus.RTCanArriveAtHos())
                                _cadXBus.RTArriveAtHos();
                            else
                                commandFailureMessage = _cadXBus.RTReasonCannot;
                            break;
                        case "2": // Clear Hospital --
                            if (_cadXBus.RTCanClearHos())
                                _cadXBus.RTClearHos();
                            else
                                commandFailureMessage = _cadXBus.RTReasonCannot;
                            break;

                        case "3": // Quarters --
                            if (_cadXBus.RTCanPutInQuarters())
                                _cadXBus.RTPutInQuarters();
                            else
                                commandFailureMessage = _cadXBus.RTReasonCannot;
                            break;
                        case "4": // Service --
                            if (_cadXBus.RTCanPutInService())
                                _cadXBus.RTPutInService();
                            else
                                commandFailureMessage = _cadXBus.RTReasonCannot;
                            break;
                        case "P": // Canceled --
                        case "Y": // NOS --
                        case "S": // SIP --
                        case "X": // Out of Service --
                            // eval is empty at this point, so these four statuses clear the
                            // responder the same way as "C".
                            if (string.IsNullOrEmpty(eval))
                            {
                                if (_cadXBus.RTCanClear())
                                    bSuccess = _cadXBus.RTClear();
                                else
                                    commandFailureMessage = _cadXBus.RTReasonCannot;
                            }
                            break;
                        case "N": // Panic Alarm
                            // The command ID, not the status, chooses between clearing and
                            // sounding the panic alarm. Any ID containing "ClearPanic" clears it.
                            if (commandRequest.CommandExternalId.Contains("ClearPanic"))
                            {
                                if (_cadXBus.RTCanClearPanic())
                                    _cadXBus.RTClearPanic();
                                else
                                    commandFailureMessage = _cadXBus.RTReasonCannot;
                            }
                            else
                            {
                                if (_cadXBus.RTCanSoundPanic())
                                    _cadXBus.RTSoundPanic();
                                else
                                    commandFailureMessage = _cadXBus.RTReasonCannot;
                            }

                        break;
                        case "H": // Clear Hit & Stop 
                            if (_cadXBus.RTCanClearStateHit())
                                _cadXBus.RTClearStateHit();
                            else
                                commandFailureMessage = _cadXBus.RTReasonCannot;
                            break;
                        case "K": // Clear Alarm
                            if (_cadXBus.RTCanClearAlarm())
                                _cadXBus.RTClearAlarm();
                            else
                                commandFailureMessage = _cadXBus.RTReasonCannot;
                            break;
                        default:
                            // Any other status does nothing unless the command ID contains
                            // "AddGas". With no action taken and no messages set, the command is
                            // reported as successful.
                            if (commandRequest.CommandExternalId.Contains("AddGas"))
                            {
                                if (_cadXBus.RTCanRecordGas())
                                {
                                    // The odometer value comes from the field response named
                                    // "AddGas".
                                    string odometer =

                                            commandRequest.FieldResponses.Where(x => x.TransitionFieldName == "AddGas")
                                                .FirstOrDefault().Value.ToString();
                                    if (!_cadXBus.RTRecordGasOdometer(odometer, ""))
                                        commandFailureMessage = _cadXBus.RTReasonCannot;
                                }
                                else
                                {
                                    commandFailureMessage = _cadXBus.RTReasonCannot;
                                }
                            }

                            break;

                    }

                    // CTErrorMsg is the value that marks the command as failed; CTInfoMsg only
                    // adds text to the failure message.
                    resultInfoMessage = _cadXBus.CTErrorMsg;
                    responderFailureMessage = _cadXBus.CTInfoMsg;

                    // Failure occurs when a clear returned false, the call tools reported an
                    // error, or the action set failure text. The message joins the three parts in
                    // order; for example, "Cannot arrive." + "" + "Note." gives "Cannot
                    // arrive.Note."
                    if (!bSuccess || !string.IsNullOrEmpty(resultInfoMessage) ||
                        !string.IsNullOrEmpty(commandFailureMessage))
                    {
                        returnResponse.ResponseType = ExecuteCommandResponseTypeV1.InvalidTransition;
                        returnResponse.FailureMessage = commandFailureMessage + resultInfoMessage + responderFailureMessage;
                    }
                    else
                    {
                        returnResponse.ResponseType = ExecuteCommandResponseTypeV1.Success;
                    }
                    // The tools are disposed in the reverse order of their setup, after all
                    // messages have been read.
                    _cadXBus.CTDisposeCallTools();
                    _cadXBus.RTDisposeResponderTools();
                }
                // The field responses from the request are sent back on every path that does not
                // throw, including the early validation failures.
                returnResponse.OriginalTransitionFieldResponses = commandRequest.FieldResponses;
            }
            catch (Exception e)
            {
                // Any exception becomes UnknownError with a generic message; the details go only
                // to the log.
                returnResponse.ResponseType = ExecuteCommandResponseTypeV1.UnknownError;
                returnResponse.FailureMessage = "Exception encountered when trying to process command";
                AddToLog("ExecuteCommand", e.ToString(), TraceLevel.Error);

            }

            AddToLog("ExecuteCommand", "Result FailureMessage-" + returnResponse.FailureMessage + returnResponse.ResponseType.ToString(), TraceLevel.Verbose);
            return returnResponse;
        }


        /// <summary>
        /// Converts an external ID from Melvato to an ZALVERO responder ID for use with CadXBus
        /// When ID is NU-, this means that it is a one time incident Unit number.  It will return the Zalvero responder without the NU-.
        /// Otherwise it will try to find the proper ID in the list and return it
        /// </summary>
        /// <param name="emergencyResourceExternalID">ID Number to translate</param>
        /// <returns>New ZALVERO Responder ID</returns>
        private string ConvertERExternalIDToZalveroResponder(string emergencyResourceExternalID)
        {
            string retValue = string.Empty;
            try
            {
                // An ID with no '-' is treated as a unit code. Police responders are checked first
                // by trimmed Unit, then fire responders by trimmed UnitCode, and the first match's
                // key is returned.
                if (!emergencyResourceExternalID.Contains("-"))
                {
                    KeyValuePair<string, ResponderDTO> kv = _zalveroResponderList.Where(x =>
                        x.Value.PorF == "P" &&
                        x.Value.CurInfoRec.Unit.Trim() == emergencyResourceExternalID).FirstOrDefault();

                    // FirstOrDefault on no match gives a default KeyValuePair whose Value is null,
                    // so this test means no police unit matched.
                    if (kv.Value == null)
                    {
                        kv= _zalveroResponderList.Where(x =>
                            x.Value.PorF == "F" && x.Value.FireInfoRec.UnitCode.Trim() == emergencyResourceExternalID)
                            .FirstOrDefault();
                        if(kv.Value!=null)
                            retValue = kv.Key;
                    }
                    else
                    {
                        retValue = kv.Key;
                    }
                }
                else if (emergencyResourceExternalID.StartsWith("NU-"))
                    retValue = emergencyResourceExternalID.Substring(3);
                else
                    retValue = emergencyResourceExternalID.Replace("-", "");
            }
            catch (Exception e)
            {
                // A null ID or a responder record with a null unit field throws inside the try;
                // the error is logged and an empty string is returned.
                AddToLog("ConvertERExternalIDToZalveroUnit", e.ToString(), TraceLevel.Error);
            }

            return retValue;
        }


        /// <summary>
        /// Converts an external user ID to supplied by Melvato to the value needed by CadXBus
        /// </summary>
        /// <param name="userExternalID">ExternalUserID to Translate</param>
        /// <returns>Tuple of converted User ID and if missing or failure, a failure message.</returns>
        private (string, string) ConvertFOUserExternalIdToZalveroUserId(string userExternalID)
        {
            string retValue = string.Empty;
            string retMsg = string.Empty;
            try
            {
                int i = userExternalID.IndexOf('-');
                // The dash must come after at least one character. "P-1234" gives "1234",
                // "F-NP01-1" gives "NP01-1", and "-5" or "1234" gives "Unknown User ID".
                if (i > 0)
                    retValue = userExternalID.Substring(i + 1);
                else
                {
                    retMsg = "Unknown User ID";
                    AddToLog("ConvertFOUserExternalIdToZalveroUserId", "No External User ID-" + userExternalID,TraceLevel.Warning);
                }
            }
            catch (Exception e)
            {
                AddToLog("ConvertFOUserExternalIdToZalveroUserId", e.ToString(), TraceLevel.Error);
                // A null input ends here with an empty ID and this message. ExecuteCommand reports
                // that message as InvalidUser.
                retMsg = "Error Processing User";
            }

            return (retValue, retMsg);
        }


        /// <summary>
        /// Takes a UUID transition ID and finds ths next status ID in the list, this is used to find the CadXBus StatusCode.
        /// </summary>
        /// <param name="transitionID">UUID of the transition to identify the next status</param>
        /// <returns>ID of Next Status</returns>
        private string FindNextStatusFromTransition(string transitionID)
        {
            string retValue = string.Empty;
            try
            {
                // Looks for an exact, case-sensitive key match by scanning the cached transitions.
                KeyValuePair<string, TransitionV1> kv =
                    _transitionsList.Where(x => x.Key == transitionID).FirstOrDefault();

                // FirstOrDefault on no match leaves Value null. The warning is then logged, and an
                // empty status is returned.
                if (kv.Value != null)
                    retValue = kv.Value.NextStatusExternalId;
                else
                {
                    AddToLog("FindNextStatusFromTransition", "Missing Transition ID-" + transitionID, TraceLevel.Warning);
                }
            }
            catch (Exception e)
            {
                AddToLog("FindNextStatusFromTransition", e.ToString(), TraceLevel.Error);
            }

            return retValue;
        }

         #endregion
    }
}
