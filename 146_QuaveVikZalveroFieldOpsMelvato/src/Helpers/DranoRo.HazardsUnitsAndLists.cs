/*
 * Builds the data this connector sends out: alerts for a call location, external agency references
 * for units and users, the set of users holding field-ops rights, and change lists of priorities,
 * jurisdictions, zones, districts, filters, resource types and responders. Hazard and caution
 * alerts come from HazardCheck and SiteCautions reads for one address. Agency references are
 * resolved by matching a trimmed troop-plus-barracks code and a P/F/E kind against the shared
 * _zalveroAgencyList, never returning _defaultAgencyID. The list getters share class state:
 * _resendInterval with the _last*Update timestamps, the one-shot _initialize* flags, and the
 * responder, remove and exclude dictionaries. Most methods catch exceptions, log them through
 * AddToLog and return whatever they had collected, so callers may get empty or partial results.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;


using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Business.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.FieldOps.Business.ZALVERO.Helpers;
using QuaveVik.Zalvero.Mps.MDBPoller;
using QuaveVik.Zalvero.Mps.Tools;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Events;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;

using Melvato.Connector.DTO.Models;

namespace QuaveVik.Zalvero.FieldOps.Melvato.Helpers
{
    public partial class DranoRo : IEventBoardSubscriber, IDisposable
    {

        #region public methods

        #region Events and Alerts

        /// <summary>
        /// Fills a HazardCheck with the address parts and maps each hazard entry to an alert. If a
        /// site number is given, it then appends site caution alerts in the fixed order P, F, E, D,
        /// G. Each hazard entry yields exactly one alert. Each caution yields an alert only when
        /// its text is non-empty, so at most five caution alerts are added.
        /// </summary>
        internal List<AlertV1> GetHazardsForCall(string streetJur, string streetNumber
            , string streetPreDir, string streetName, string streetType, string streetPostDir
            , string aptNumber, string siteNumber, Dictionary<string, string> personSSNList)
        {
            // Returned even after an exception, so it may hold only the alerts mapped before the
            // failure.
            List<AlertV1> returnList = new List<AlertV1>();

            // Declared outside the try so the finally block can reach them.
            HazardCheck hazardCheck = null;
            SiteCautions siteCautions = null;
            try
            {
                // The check is built on the shared _quasaLin object, like every other reader in
                // this class.
                hazardCheck = new HazardCheck(this._quasaLin);
                hazardCheck.TxtJur = streetJur;
                hazardCheck.TxtStreetAptNumber = aptNumber;
                hazardCheck.TxtStreetName = streetName;
                hazardCheck.TxtStreetNum = streetNumber;
                hazardCheck.TxtStreetPostDir = streetPostDir;
                hazardCheck.TxtStreetPreDir = streetPreDir;
                hazardCheck.TxtStreetSuf = streetType;

                (string hazardTitle, Dictionary<string, ZalveroHazardData> hazardList) hazardListData
                    = hazardCheck.CreateList(100);
                // The result replaces the tuple from CreateList, so the title and dictionary
                // mapped below are the ones returned by this second call. Both calls pass the same
                // limit of 100.
                hazardListData = hazardCheck.AddPersonHazardsToList(personSSNList, 100);
                foreach (KeyValuePair<string, ZalveroHazardData> kvp in hazardListData.hazardList)
                {
                    // An entry without its own alternate title is grouped under the list-wide
                    // title. The else branch tests the exact opposite, so no entry is dropped.
                    if (string.IsNullOrEmpty(kvp.Value.AlternateListTitle))
                    {
                        AlertV1 alert = ZalveroMapper.MapHazardAlerts(hazardListData.hazardTitle, kvp.Value);
                        returnList.Add(alert);
                        alert = null;
                    }
                    else if (!string.IsNullOrEmpty(kvp.Value.AlternateListTitle))
                    {
                        AlertV1 alert = ZalveroMapper.MapHazardAlerts(kvp.Value.AlternateListTitle, kvp.Value);
                        returnList.Add(alert);
                        alert = null;
                    }
                }

                // A null or empty site number skips every site caution.
                if (!string.IsNullOrEmpty(siteNumber))
                {
                    siteCautions = new SiteCautions(this._quasaLin);
                    siteCautions.ReadFromDB(streetJur, siteNumber, "");
                    // Codes P, F, E and D are read only when the caution count is positive. G is
                    // gated separately on the comment count below, so a site with comments but no
                    // cautions still yields a G alert.
                    if (siteCautions.GetCountOfCautions() > 0)
                    {
                        //get P caution
                        string cautionP = siteCautions.GetCaution("P");
                        if (!string.IsNullOrEmpty(cautionP))
                        {
                            AlertV1 alert = ZalveroMapper.MapCautionAlerts(streetJur, siteNumber, cautionP, "P");
                            returnList.Add(alert);
                        }
                        //get F caution
                        string cautionF = siteCautions.GetCaution("F");
                        if (!string.IsNullOrEmpty(cautionF))
                        {
                            AlertV1 alert = ZalveroMapper.MapCautionAlerts(streetJur, siteNumber, cautionF, "F");
                            returnList.Add(alert);
                        }
                        //get E caution
                        string cautionE = siteCautions.GetCaution("E");
                        if (!string.IsNullOrEmpty(cautionE))
                        {
                            AlertV1 alert = ZalveroMapper.MapCautionAlerts(streetJur, siteNumber, cautionE, "E");
                            returnList.Add(alert);
                        }
                        //get D caution
                        string cautionD = siteCautions.GetCaution("D");
                        if (!string.IsNullOrEmpty(cautionD))
                        {
                            AlertV1 alert = ZalveroMapper.MapCautionAlerts(streetJur, siteNumber, cautionD, "D");
                            returnList.Add(alert);
                        }
                    }
                    if (siteCautions.GetCountOfComments() > 0)
                    {
                        // The G text is fetched with the same GetCaution call as the other codes;
                        // only its gate differs.
                        string cautionG = siteCautions.GetCaution("G");
                        if (!string.IsNullOrEmpty(cautionG))
                        {
                            AlertV1 alert = ZalveroMapper.MapCautionAlerts(streetJur, siteNumber, cautionG, "G");
                            returnList.Add(alert);
                        }

                    }
                }

            }
            catch (Exception e)
            {
                // After logging, control falls through to return the partial list rather than
                // rethrowing.
                AddToLog("GetHazardsForCall", e.ToString(), TraceLevel.Error);
            }
            finally
            {
                // Runs on success and failure alike, so the HazardCheck is released before the
                // list is returned.
                hazardCheck.Dispose();
                hazardCheck = null;
            }
            return returnList;
        }
        #endregion

        #region Unit Management

        /// <summary>
        /// Resolves a unit to an agency reference in three steps. It gets the unit's agency code
        /// through CaseNumberManager, reads the MPSCodes "CR" record keyed by unit and agency code,
        /// and derives a unit kind from that record. An A1 of "E" wins outright; otherwise C1 is
        /// used if non-empty, else A1. For example, A1 "P" with C1 "F" gives "F", and A1 "F" with
        /// an empty C1 also gives "F". Returns empty on any error.
        /// </summary>
        private string GetExtAgencyRefForUnit(string unitID)
        {
            string returnValue = string.Empty;
            string unitType = string.Empty;
            Mpscodes aMPScode = null;
            try
            {

                string agcyCode = string.Empty; ;
                using (CaseNumberManager caseNumberManager = new CaseNumberManager(this._quasaLin))
                {
                    // The CaseNumberManager is disposed by the using block as soon as the agency
                    // code is read.
                    agcyCode = caseNumberManager.GetAgencyCodeForUnit(unitID, "A");
                }
                object mpscodesRecord = _lookupDataManager.GetLookupRecord(LookupTableType.MPSCodes, "CR", unitID, agcyCode);
                if (mpscodesRecord != null)
                {
                    // GetLookupRecord returns object, so the record is cast before its fields are
                    // read.
                    aMPScode = (Mpscodes)mpscodesRecord;
                    if (aMPScode.A1 == "E")
                    {
                        unitType = "E";
                    }
                    else if (string.IsNullOrEmpty(aMPScode.C1))
                    {
                        unitType = aMPScode.A1;
                    }
                    else
                    {
                        unitType = aMPScode.C1;
                    }
                }

                // Only "E" and "F" map to their own kinds; every other value, including an empty
                // one, is resolved as "P". The record's Jur is passed as the troop with an empty
                // barracks.
                if (unitType == "E")
                {
                    returnValue = GetUserOwnerExtAgencyRef(aMPScode.Jur, "", "E");
                }
                else if (unitType == "F")
                {
                    returnValue = GetUserOwnerExtAgencyRef(aMPScode.Jur, "", "F");
                }
                else
                {
                    returnValue = GetUserOwnerExtAgencyRef(aMPScode.Jur, "", "P");
                }
            }
            catch (Exception e)
            {
                AddToLog("GetExtAgencyRefForUnit", e.ToString(), TraceLevel.Error);
            }
            finally
            {
                // The looked-up record is disposed here, whether or not the lookup succeeded.
                if (aMPScode != null)
                {
                    aMPScode.Dispose();
                    aMPScode = null;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Looks up a person by ID, as an officer for "P" (the default) or as fire personnel for
        /// "F". It then resolves that person's Troop and Barracks to an agency reference of the
        /// same kind. Any other porf value, or a missing record, returns an empty string. There is
        /// no try/catch, so lookup exceptions reach the caller.
        /// </summary>
        private string GetExtAgencyRefForUserID(string personnelID, string porf = "P")
        {
            string returnValue = string.Empty;

            FFCodes ffCode = null;
            if (porf == "P")
            {
                ffCode = _lookupDataManager.GetOfficerRecordByID(personnelID);
            }
            else if (porf == "F")
            {
                ffCode = _lookupDataManager.GetFirePersonnelRecordByID(personnelID);
            }
            if (ffCode != null)
            {
                ffCode.AutoTrimFields = true;

                returnValue = GetUserOwnerExtAgencyRef(ffCode.Troop, ffCode.Barracks, porf);
            }

            return returnValue;
        }

        /// <summary>
        /// Concatenates troop and barracks, trims the result, and returns the key of the first
        /// agency entry that matches it and the kind pForE. For example, troop "T1 " and barracks
        /// "" give "T1". Which entry wins depends on the enumeration order of _zalveroAgencyList.
        /// An empty string means no match, and that case is logged.
        /// </summary>
        private string GetUserOwnerExtAgencyRef(string troop, string barracks, string pForE)
        {
            string returnValue = string.Empty;
            string staff = string.Empty;

            staff = troop + barracks;
            staff = staff.Trim();

            #region try

            try
            {

                foreach (KeyValuePair<string, ZalveroAgencyData> kvp in _zalveroAgencyList)
                {
                    #region Compare the agency objects to find the agency
                    // Entries with a ZalveroAgency must match both code and kind. Entries without
                    // one match on kind alone, so the first such entry of the right kind is taken
                    // whatever staff holds.
                    if (kvp.Value.ZalveroAgency != null)
                    {

                        // AgencyCode is trimmed before an exact, case-sensitive comparison. The
                        // default agency key is excluded even when it matches.
                        if (kvp.Value.ZalveroAgency.AgencyCode.Trim() == staff && kvp.Value.ZalveroAgency.PorF == pForE && kvp.Key != _defaultAgencyID)
                        {
                            // A matched entry with a null key is logged as an error. The break
                            // below still ends the search, so later entries are not tried.
                            if (kvp.Key != null)
                            {
                                returnValue = kvp.Key;
                                AddToLog("GetUserOwnerExtAgencyRef", "Agency Found - " + kvp.Key, TraceLevel.Warning);
                            }
                            else
                            {
                                AddToLog("GetUserOwnerExtAgencyRef", "No key value found for multi-agency agency: " + staff + " PorF - " + pForE, TraceLevel.Error);
                            }
                            // Stops at the first code-and-kind match.
                            break;
                        }
                    }
                    else
                    {
                        // For entries without an agency object, a null key is logged and the loop
                        // moves on to the next entry.
                        if (kvp.Key != null)
                        {
                            if (kvp.Key != _defaultAgencyID && kvp.Value.PForE == pForE)
                            {
                                returnValue = kvp.Key;
                                break;
                            }
                        }
                        else
                        {
                            AddToLog("GetUserOwnerExtAgencyRef", "No key value found for single-agency agency: " + staff + " PorF - " + pForE, TraceLevel.Error);
                        }
                    }

                    #endregion

                }
                // Logged at error level so an unmatched troop, barracks and kind can be traced.
                if (returnValue == string.Empty)
                {
                    AddToLog("GetUserOwnerExtAgencyRef", "No Agency Found for ffcodes agency: " + staff + " PorF - " + pForE, TraceLevel.Error);
                }
            }

            #endregion

            #region catch

            catch (Exception e)
            {

                AddToLog("GetUserOwnerExtAgencyRef", e.ToString(), TraceLevel.Error);
            }
            #endregion

            return returnValue;
        }

        /// <summary>
        /// Collects users with field-ops rights into a dictionary keyed by trimmed ID, using two
        /// passes. The first pass walks security records at or after the start date and time, and
        /// expands group entries through USR2GRP. The second pass walks USR2GRP records modified
        /// since the same point. Personnel marked deleted, and IDs already collected, are skipped.
        /// The MPSFMS system reads the fire personnel file and tags users "F"; any other system
        /// reads FFCodes and tags them "P".
        /// </summary>
        private Dictionary<string, ZalveroUserData> GetUsersWithPermissions(string forSystem, string zalveroStartDate, string zalveroStartTime)
        {
            Dictionary<string, ZalveroUserData> validUsers = new Dictionary<string, ZalveroUserData>();


            FFCodes ffCodes = null;
            FFCodes ffCodesTemp = null;
            FFCodesDALC ffCodesDALC = null;
            string ffCodeFileName = string.Empty;
            SecurityDALC securityDALC = null;
            Security security = null;
            USR2GRP usr2Grp = null;
            USR2GRPDALC usr2GrpDALC = null;


            try
            {
                if (forSystem == CommonStrings.NetworkSystemMPSFMS)
                {
                    ffCodeFileName = CommonStrings.DataFileFirePersonnel;
                }
                else
                {
                    ffCodeFileName = CommonStrings.DataFileFFCodes;
                }

                ffCodes = new FFCodes();
                ffCodes.AutoTrimFields = true;
                // Each data file path is resolved per system, so all three readers work against
                // the same system's files.
                ffCodesDALC = new FFCodesDALC(_quasaLin.DataFilePath(ffCodeFileName, forSystem), string.Empty
            , true, BtrFileMode.Normal, -1, forSystem);

                if (ffCodesDALC != null)
                {
                    usr2Grp = new USR2GRP();
                    usr2GrpDALC = new USR2GRPDALC(_quasaLin.DataFilePath(CommonStrings.DataFileUSR2GRP, forSystem), string.Empty
                        , true, BtrFileMode.Normal, -1, forSystem);

                    securityDALC = new SecurityDALC(
                        this._quasaLin.DataFilePath(CommonStrings.DataFileSecurity, forSystem), string.Empty
                        , true, BtrFileMode.Normal, -1, forSystem);
                    security = new Security();
                    security.ModifiedDate = zalveroStartDate;
                    security.ModifiedTime = zalveroStartTime;


                    if (securityDALC != null)
                    {
                        // Positions on key 1 at the first record not before the start date and
                        // time. The loop then reads forward until the status is no longer NoError,
                        // typically at end of file.
                        securityDALC.GetGreaterOrEqual(ref security, 1);
                        while (securityDALC.LastStatus == BtrStatus.NoError)
                        {
                            // A user record qualifies if its security string holds a "1" anywhere
                            // in it.
                            if (security.SysType == "U" && security.SecString.Contains("1"))
                            {
                                if (security.ID.StartsWith("*"))
                                {
                                    //if an asterisk is present in front of the user id then it's actually a user
                                    //group, so the group needs to be unpacked to get the users

                                    usr2Grp.tClearRec();
                                    // Drops the leading asterisk, so "*DISP" becomes group "DISP".
                                    string groupID = security.ID.Substring(1);
                                    usr2Grp.GroupID = groupID;
                                    usr2GrpDALC.GetGreaterOrEqual(ref usr2Grp, 1);
                                    // Reads membership rows forward and stops at the first row of
                                    // a different group or at end of file.
                                    while (usr2GrpDALC.LastStatus == BtrStatus.NoError && usr2Grp.GroupID == groupID)
                                    {
                                        ffCodes.tClearRec();
                                        ffCodes.ID = usr2Grp.ID;
                                        // A user is taken only if the personnel read succeeds, the
                                        // record is not marked deleted, and the trimmed ID has not
                                        // been collected already.
                                        if (ffCodesDALC.GetEqual(ref ffCodes) == BtrStatus.NoError
                                            && ffCodes.WorkStatus != CommonStrings.FFCodesStatusToDeleteOrDeleted
                                            && !validUsers.ContainsKey(ffCodes.ID.Trim())
                                            )
                                        {
                                            // Cloned into a fresh record because ffCodes is
                                            // cleared and reloaded for every lookup, while the
                                            // user entry must keep its own copy.
                                            ffCodesTemp = new FFCodes();
                                            ffCodesTemp.AutoTrimFields = true;
                                            ffCodesTemp.tClearRec();
                                            ffCodesTemp.tClone(ffCodes);

                                            ZalveroUserData aUser = new ZalveroUserData();
                                            if (forSystem == CommonStrings.NetworkSystemMPSFMS)
                                            {
                                                aUser.PorF = "F";
                                            }
                                            else
                                            {
                                                aUser.PorF = "P";
                                            }

                                            aUser.FFCodesRec = ffCodesTemp;
                                            aUser.SecFieldOps = new SecFieldOpsString();
                                            string GroupUserSecurityRights = string.Empty;
                                            // A new SecurityManager is opened per user. The rights
                                            // string is stored only if non-empty; in this pass it
                                            // is not checked for a "1".
                                            using (SecurityManager securityManager = new SecurityManager(this._quasaLin, forSystem))
                                            {
                                                GroupUserSecurityRights = securityManager.GetSecurityRights(ffCodes.ID.Trim(), "U");
                                            }
                                            if (!string.IsNullOrEmpty(GroupUserSecurityRights))
                                            {
                                                aUser.SecFieldOps.tRecBuffer = GroupUserSecurityRights;
                                            }

                                            validUsers.Add(ffCodesTemp.ID.Trim(), aUser);
                                            // Cleared after the user entry takes ownership, so the
                                            // finally block does not dispose a record that is now
                                            // stored in the result.
                                            ffCodesTemp = null;
                                        }

                                        usr2GrpDALC.GetNext(ref usr2Grp, 1);
                                    }

                                }
                                else
                                {
                                    // A record without an asterisk names a single user directly.
                                    ffCodes.tClearRec();
                                    ffCodes.ID = security.ID;
                                    if (ffCodesDALC.GetEqual(ref ffCodes) == BtrStatus.NoError
                                            && ffCodes.WorkStatus != CommonStrings.FFCodesStatusToDeleteOrDeleted
                                            && !validUsers.ContainsKey(ffCodes.ID.Trim())
                                            )
                                    {
                                        ffCodesTemp = new FFCodes();
                                        ffCodesTemp.AutoTrimFields = true;
                                        ffCodesTemp.tClearRec();
                                        ffCodesTemp.tClone(ffCodes);

                                        ZalveroUserData aUser = new ZalveroUserData();
                                        if (forSystem == CommonStrings.NetworkSystemMPSFMS)
                                        {
                                            aUser.PorF = "F";
                                        }
                                        else
                                        {
                                            aUser.PorF = "P";
                                        }

                                        aUser.FFCodesRec = ffCodesTemp;
                                        aUser.SecFieldOps = new SecFieldOpsString();
                                        string UserSecurityRights = string.Empty;
                                        using (SecurityManager securityManager = new SecurityManager(this._quasaLin, forSystem))
                                        {
                                            UserSecurityRights = securityManager.GetSecurityRights(ffCodes.ID.Trim(), "U");
                                        }
                                        if (!string.IsNullOrEmpty(UserSecurityRights))
                                        {
                                            aUser.SecFieldOps.tRecBuffer = UserSecurityRights;
                                        }

                                        validUsers.Add(ffCodesTemp.ID.Trim(), aUser);
                                        ffCodesTemp = null;
                                    }
                                }
                            }
                            securityDALC.GetNext(ref security, 1);

                        }
                    }


                    // The second pass walks membership rows by modification time on key 3. It adds
                    // only IDs the first pass did not collect.
                    usr2Grp.tClearRec();
                    usr2Grp.ModifiedDate = zalveroStartDate;
                    usr2Grp.ModifiedTime = zalveroStartTime;
                    usr2GrpDALC.GetGreaterOrEqual(ref usr2Grp, 3);
                    while (usr2GrpDALC.LastStatus == BtrStatus.NoError)
                    {
                        if (!validUsers.ContainsKey(usr2Grp.ID.Trim()))
                        {
                            ffCodes.tClearRec();
                            ffCodes.ID = usr2Grp.ID;
                            if (ffCodesDALC.GetEqual(ref ffCodes) == BtrStatus.NoError
                                && ffCodes.WorkStatus != CommonStrings.FFCodesStatusToDeleteOrDeleted)
                            {
                                string UserSecurityRights = string.Empty;
                                using (SecurityManager securityManager = new SecurityManager(this._quasaLin, forSystem))
                                {
                                    UserSecurityRights = securityManager.GetSecurityRights(ffCodes.ID.Trim(), "U");
                                }
                                // Here the user's own rights must contain a "1". The first pass
                                // checked the security record's string instead.
                                if (!string.IsNullOrEmpty(UserSecurityRights) && UserSecurityRights.Contains("1"))
                                {
                                    ffCodesTemp = new FFCodes();
                                    ffCodesTemp.AutoTrimFields = true;
                                    ffCodesTemp.tClearRec();
                                    ffCodesTemp.tClone(ffCodes);

                                    ZalveroUserData aUser = new ZalveroUserData();
                                    if (forSystem == CommonStrings.NetworkSystemMPSFMS)
                                    {
                                        aUser.PorF = "F";
                                    }
                                    else
                                    {
                                        aUser.PorF = "P";
                                    }

                                    aUser.FFCodesRec = ffCodesTemp;
                                    aUser.SecFieldOps = new SecFieldOpsString();
                                    aUser.SecFieldOps.tRecBuffer = UserSecurityRights;


                                    validUsers.Add(ffCodesTemp.ID.Trim(), aUser);
                                    ffCodesTemp = null;
                                }
                            }
                        }
                        // Advances on the same key 3 used for positioning, so the scan stays in
                        // modification order.
                        usr2GrpDALC.GetNext(ref usr2Grp, 3);
                    }
                }

            }
            catch (Exception e)
            {
                AddToLog("GetUsersWithPermissions", e.ToString(), TraceLevel.Error);
            }
            finally
            {
                // Files still open are closed before the readers and record buffers are released.
                // This runs even when an exception cut the passes short.
                if (ffCodesDALC != null)
                {
                    if (ffCodesDALC.FileIsOpen)
                    {
                        ffCodesDALC.CloseFile();
                    }
                    ffCodesDALC.Dispose();
                    ffCodesDALC = null;
                }
                if (ffCodes != null)
                {
                    ffCodes.Dispose();
                    ffCodes = null;
                }
                if (ffCodesTemp != null)
                {
                    ffCodesTemp.Dispose();
                    ffCodesTemp = null;
                }


                if (securityDALC != null)
                {
                    if (securityDALC.FileIsOpen)
                    {
                        securityDALC.CloseFile();
                    }
                    securityDALC = null;
                }
                if (security != null)
                {
                    security.Dispose();
                    security = null;
                }
                if (usr2GrpDALC != null)
                {
                    if (usr2GrpDALC.FileIsOpen)
                    {
                        usr2GrpDALC.CloseFile();
                    }
                    usr2GrpDALC = null;
                }
                if (usr2Grp != null)
                {
                    usr2Grp.Dispose();
                    usr2Grp = null;
                }
            }
            return validUsers;
        }

        #endregion

        #region General DB Access

        /// <summary>
        /// Returns the whole cached priority list, or an empty list. The list is sent when now is
        /// past lastRunDateTime plus _resendInterval minutes, or past _lastPriorityUpdate plus the
        /// same interval. For example, with a 10-minute interval, a last run at 10:00, a last
        /// update at 10:05 and now at 10:08, both checks fail and the list is empty.
        /// </summary>
        internal List<PriorityV1> GetPriorityList(DateTimeOffset lastRunDateTime)
        {
            List<PriorityV1> returnList = new List<PriorityV1>();


            try
            {
                // DateTimeOffset.Compare returns a positive value only when the first time is
                // later, so a time exactly at the boundary does not trigger a resend.
                int lastRun = DateTimeOffset.Compare(DateTimeOffset.Now, lastRunDateTime.AddMinutes(_resendInterval));
                int lastUpdate = DateTimeOffset.Compare(DateTimeOffset.Now, _lastPriorityUpdate.AddMinutes(_resendInterval));

                if (lastRun > 0 || lastUpdate > 0)
                {
                    foreach (KeyValuePair<string, PriorityV1> kvpName in this._zalveroPriorityList)
                    {
                        returnList.Add(kvpName.Value);
                    }
                }
                // Updated on every call, including calls that returned nothing. The second check
                // therefore fires only when calls are spaced more than the interval apart.
                _lastPriorityUpdate = DateTimeOffset.Now;
            }
            catch (Exception e)
            {
                AddToLog("GetPriorityList", e.ToString(), TraceLevel.Error);
            }

            return returnList;
        }

        /// <summary>
        /// Returns jurisdiction ("JR") code records changed since the given time, mapped in read
        /// order. On the very first call the time is replaced by _startCodeUpdate.
        /// </summary>
        internal List<Jurisdiction1V1> GetJurList(DateTimeOffset lastRunDateTime)
        {
            List<Jurisdiction1V1> jurList = new List<Jurisdiction1V1>();


            try
            {
                if (_initializeJurList)
                {
                    _initializeJurList = false;
                    // The flag is cleared before the read. If this first load throws, the next
                    // call uses the caller's time rather than _startCodeUpdate.
                    lastRunDateTime = _startCodeUpdate;
                }

                (string dateString, string timeString, string intDateTimeString) timeStamp =
                    GetZALVERODateTime(lastRunDateTime);
                // Only the date and time strings of the converted timestamp are passed to the
                // table read.
                List<Mpscodes> lstJurRecords = GetMPSCodesTable("JR"
                    , true, timeStamp.dateString, timeStamp.timeString);
                Jurisdiction1V1 jur1Record = null;
                // Order numbers are 1-based and follow the order in which GetMPSCodesTable
                // returned the records.
                int orderNumber = 1;
                foreach (Mpscodes aJur in lstJurRecords)
                {
                    aJur.AutoTrimFields = true;
                    jur1Record = ZalveroMapper.MapJur1Record(aJur, orderNumber);
                    orderNumber++;
                    jurList.Add(jur1Record);
                    jur1Record = null;
                }
            }
            catch (Exception e)
            {
                AddToLog("GetJurList", e.ToString(), TraceLevel.Error);
            }

            return jurList;
        }
        /// <summary>
        /// Runs a certificate renewal using the shared objects, the module ID as a string and the
        /// server ID. ConfigureAwait(false) lets the continuation run without returning to the
        /// caller's context. Exceptions are not caught here, so they surface to whoever awaits this
        /// task.
        /// </summary>
        async Task<bool> RenewFOCertificate()
        {
            CertificateRenewal certRenewal = new CertificateRenewal(this._quasaLin, this._eventBoard, this._traceOn);

            return await certRenewal.ProcessRenewalAsync(this._zalveroInterfaceSettingsStruct.ModuleID.ToString(),
                this._zalveroInterfaceSettingsStruct.MsgIntWKSServerID, false).ConfigureAwait(false);
        }

        /// <summary>
        /// Same pattern as GetJurList, but for "ZO" records with its own one-shot flag. The first
        /// call reads from _startCodeUpdate; later calls read from the caller's time.
        /// </summary>
        internal List<Jurisdiction2V1> GetZoneList(DateTimeOffset lastRunDateTime)
        {
            List<Jurisdiction2V1> zoneList = new List<Jurisdiction2V1>();
            try
            {
                if (_initializeZoneList)
                {
                    // Cleared before the read, so a failed first load is not retried from
                    // _startCodeUpdate.
                    _initializeZoneList = false;
                    lastRunDateTime = _startCodeUpdate;
                }

                (string dateString, string timeString, string intDateTimeString) timeStamp =
                    GetZALVERODateTime(lastRunDateTime);
                List<Mpscodes> lstZoneRecords = GetMPSCodesTable("ZO"
                    , true, timeStamp.dateString, timeStamp.timeString);
                Jurisdiction2V1 jur2Record = null;
                int orderNumber = 1;
                foreach (Mpscodes aZone in lstZoneRecords)
                {
                    aZone.AutoTrimFields = true;
                    jur2Record = ZalveroMapper.MapJur2Record(aZone, orderNumber);
                    orderNumber++;
                    zoneList.Add(jur2Record);
                    jur2Record = null;
                }
            }
            catch (Exception e)
            {
                AddToLog("GetZoneList", e.ToString(), TraceLevel.Error);
            }

            return zoneList;
        }

        /// <summary>
        /// Same pattern as GetJurList, applied to "FD" records with its own one-shot flag.
        /// </summary>
        internal List<Jurisdiction3V1> GetDistrictList(DateTimeOffset lastRunDateTime)
        {
            List<Jurisdiction3V1> districtList = new List<Jurisdiction3V1>();


            try
            {
                if (_initializeDistrictList)
                {
                    _initializeDistrictList = false;
                    lastRunDateTime = _startCodeUpdate;
                }

                (string dateString, string timeString, string intDateTimeString) timeStamp =
                    GetZALVERODateTime(lastRunDateTime);
                List<Mpscodes> lstFireDistrictRecords = GetMPSCodesTable("FD"
                    , true, timeStamp.dateString, timeStamp.timeString);
                Jurisdiction3V1 jur3Record = null;
                int orderNumber = 1;
                foreach (Mpscodes aFireDistrict in lstFireDistrictRecords)
                {
                    aFireDistrict.AutoTrimFields = true;
                    jur3Record = ZalveroMapper.MapJur3Record(aFireDistrict, orderNumber);
                    orderNumber++;
                    districtList.Add(jur3Record);
                    jur3Record = null;
                }
            }
            catch (Exception e)
            {
                AddToLog("GetZoneList", e.ToString(), TraceLevel.Error);
            }

            return districtList;
        }

        /// <summary>
        /// Same resend rule as GetPriorityList, applied to the cached filters and their own
        /// _lastFilterUpdate stamp.
        /// </summary>
        internal List<FilterConfigurationV1> GetFiltersList(DateTimeOffset lastRunDateTime)
        {
            List<FilterConfigurationV1> returnList = new List<FilterConfigurationV1>();


            try
            {
                int lastRun = DateTimeOffset.Compare(DateTimeOffset.Now, lastRunDateTime.AddMinutes(_resendInterval));
                int lastUpdate = DateTimeOffset.Compare(DateTimeOffset.Now, _lastFilterUpdate.AddMinutes(_resendInterval));

                if (lastRun > 0 || lastUpdate > 0)
                {
                    foreach (KeyValuePair<string, FilterConfigurationV1> kvpName in this._zalveroFiltersList)
                    {
                        returnList.Add(kvpName.Value);
                    }
                }
                // Reset on every call, so the interval counts from the latest call, not from the
                // latest send.
                _lastFilterUpdate = DateTimeOffset.Now;
            }
            catch (Exception e)
            {
                AddToLog("GetFiltersList", e.ToString(), TraceLevel.Error);
            }

            return returnList;
        }

        /// <summary>
        /// Same resend rule as GetPriorityList, applied to the cached resource types and their own
        /// _lastERTypeUpdate stamp.
        /// </summary>
        internal List<EmergencyResourceTypeV1> GetEmergencyResourceTypeList(DateTimeOffset lastRunDateTime)
        {
            List<EmergencyResourceTypeV1> returnList = new List<EmergencyResourceTypeV1>();


            try
            {
                int lastRun = DateTimeOffset.Compare(DateTimeOffset.Now, lastRunDateTime.AddMinutes(_resendInterval));
                int lastUpdate = DateTimeOffset.Compare(DateTimeOffset.Now, _lastERTypeUpdate.AddMinutes(_resendInterval));

                if (lastRun > 0 || lastUpdate > 0)
                {
                    foreach (KeyValuePair<string, EmergencyResourceTypeV1> kvpName in this._zalveroERTypeList)
                    {
                        returnList.Add(kvpName.Value);
                    }
                }
                _lastERTypeUpdate = DateTimeOffset.Now;
            }
            catch (Exception e)
            {
                AddToLog("GetEmergencyResourceTypeList", e.ToString(), TraceLevel.Error);
            }

            return returnList;
        }

        /// <summary>
        /// Builds updates keyed by ExternalId in two phases. First, cached responders modified
        /// since the given time become active records, sent only if they carry an owner agency.
        /// Second, the remove list is drained into inactive records, sent without that check. A
        /// later record with the same ExternalId overwrites an earlier one, so a removal replaces
        /// an update for the same resource.
        /// </summary>
        internal Dictionary<string, EmergencyResourceV1> GetUnitUpdateList(DateTimeOffset lastRunDateTime)
        {
            Dictionary<string, EmergencyResourceV1> returnDictionary = new Dictionary<string, EmergencyResourceV1>();
            if (_initializeResponderList)
            {
                // On the first call every responder qualifies. The string reads as 1 January
                // whether the culture puts month or day first, and the offset is the local one.
                lastRunDateTime = DateTimeOffset.Parse("01/01/2000");
                // Cleared outside the try, so even a failed first pass is not repeated from 2000.
                _initializeResponderList = false;
            }

            try{
                // The filter is strict, so a responder modified exactly at lastRunDateTime is not
                // picked up.
                var myEnumerable = _zalveroResponderList.Where(x => x.Value.ModifiedDateTime > lastRunDateTime);
                if (myEnumerable != null)
                {
                    foreach (KeyValuePair<string, ResponderDTO> kvpName in myEnumerable)
                    {
                        if (kvpName.Value != null)
                        {
                            AddToLog("Processing Responder", kvpName.Key, TraceLevel.Info);

                            if (kvpName.Value.PorF == "P")
                            {
                                EmergencyResourceV1 emergencyResource = ProcessPoliceResponder(kvpName.Value.CurInfoRec, true);
                                // Results that are null or lack an owner agency are not sent;
                                // their keys go to the exclude list instead.
                                if (emergencyResource != null && !string.IsNullOrEmpty(emergencyResource.OwnerAgencyExternalId))
                                {
                                    // Adding or assigning has the same effect as a single indexer
                                    // assignment: the last result for an ExternalId wins.
                                    if (!returnDictionary.ContainsKey(emergencyResource.ExternalId))
                                    {
                                        returnDictionary.Add(emergencyResource.ExternalId, emergencyResource);
                                    }
                                    else
                                    {
                                        returnDictionary[emergencyResource.ExternalId] = emergencyResource;
                                    }
                                }
                                else
                                {
                                    // The key is stored as both key and value.
                                    // GetUnitExistenceCheck then leaves this responder out.
                                    _zalveroResponderExcludeList.TryAdd(kvpName.Key, kvpName.Key);
                                }
                            }
                            else if (kvpName.Value.PorF == "F")
                            {
                                // Fire responders follow the same rule, built from their fire
                                // record instead of the current-info record.
                                EmergencyResourceV1 emergencyResource = ProcessFireResponder(kvpName.Value.FireInfoRec, true);
                                if (emergencyResource != null && !string.IsNullOrEmpty(emergencyResource.OwnerAgencyExternalId))
                                {
                                    if (!returnDictionary.ContainsKey(emergencyResource.ExternalId))
                                    {
                                        returnDictionary.Add(emergencyResource.ExternalId, emergencyResource);
                                    }
                                    else
                                    {
                                        returnDictionary[emergencyResource.ExternalId] = emergencyResource;
                                    }
                                }
                                else
                                {
                                    _zalveroResponderExcludeList.TryAdd(kvpName.Key, kvpName.Key);
                                }
                            }
                            else
                            {
                                AddToLog("GetUnitUpdates", "Responder with no PorF value found", TraceLevel.Warning);
                            }
                        }
                    }
                }

                // This refers to the same collection, not a snapshot. Each entry is taken out with
                // TryRemove as it is visited, so a removal is sent at most once.
                var myRemoveEnumerable = _zalveroResponderRemoveList;
                foreach (KeyValuePair<string, ResponderDTO> kvpName in myRemoveEnumerable)
                {
                    ResponderDTO aResponder = null;
                    // If the entry is already gone when TryRemove runs, aResponder stays null and
                    // nothing is sent for it.
                    _zalveroResponderRemoveList.TryRemove(kvpName.Key, out aResponder);
                    if (aResponder != null)
                    {
                        AddToLog("Processing Responder Remove", kvpName.Key, TraceLevel.Info);
                        if (aResponder.PorF == "P")
                        {
                            // Passing false builds an inactive record. No owner-agency check is
                            // made, so removals are sent even without one.
                            EmergencyResourceV1 emergencyResource = ProcessPoliceResponder(aResponder.CurInfoRec, false);
                            if (emergencyResource != null)
                            {
                                if (!returnDictionary.ContainsKey(emergencyResource.ExternalId))
                                {
                                    returnDictionary.Add(emergencyResource.ExternalId, emergencyResource);
                                }
                                else
                                {
                                    returnDictionary[emergencyResource.ExternalId] = emergencyResource;
                                }
                            }
                        }
                        else if (aResponder.PorF == "F")
                        {
                            EmergencyResourceV1 emergencyResource = ProcessFireResponder(aResponder.FireInfoRec, false);
                            if (emergencyResource != null)
                            {
                                if (!returnDictionary.ContainsKey(emergencyResource.ExternalId))
                                {
                                    returnDictionary.Add(emergencyResource.ExternalId, emergencyResource);
                                }
                                else
                                {
                                    returnDictionary[emergencyResource.ExternalId] = emergencyResource;
                                }
                            }
                        }
                        else
                        {
                            AddToLog("GetUnitUpdates", "Responder with no PorF value found", TraceLevel.Warning);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                AddToLog("GetUnitUpdateList", e.ToString(), TraceLevel.Error);
            }

            return returnDictionary;
        }

        /// <summary>
        /// Lists the unit identifiers of every cached responder not in the exclude list. Police
        /// responders use Unit, or when it is empty a composed "NU-" code; for example CODETYPE
        /// "A", KeyCode "12" and Shift "D" give "NU-A12D". Fire responders use UnitCode. Responders
        /// with any other PorF value are skipped, and every value is trimmed.
        /// </summary>
        internal List<string> GetUnitExistenceCheck(DateTimeOffset lastDateTime)
        {
            List<string> returnList = new List<string>();
            try
            {
                foreach (var aResponder in _zalveroResponderList)
                {
                    if (!_zalveroResponderExcludeList.ContainsKey(aResponder.Key))
                    {
                        if (aResponder.Value.PorF == "P")
                        {
                            string unit = string.Empty;
                            if (!string.IsNullOrEmpty(aResponder.Value.CurInfoRec.Unit))
                            {
                                unit = aResponder.Value.CurInfoRec.Unit;
                            }
                            else
                            {
                                // The composed code is built from the raw fields and trimmed only
                                // when added below.
                                unit = "NU-" + aResponder.Value.CurInfoRec.CODETYPE + aResponder.Value.CurInfoRec.KeyCode + aResponder.Value.CurInfoRec.Shift;
                            }
                            returnList.Add(unit.Trim());
                        }
                        else if (aResponder.Value.PorF == "F")
                        {
                            returnList.Add(aResponder.Value.FireInfoRec.UnitCode.Trim());
                        }
                    }

                }
            }
            catch (Exception e)
            {
                AddToLog("GetUnitExistenceCheckList", e.ToString(), TraceLevel.Error);
            }

            return returnList;
        }

        #endregion

        #endregion
    }
}
