/*
 * Takes one text-only media note and stores it against a case. It finds the case from the external
 * document id and gets the system and case type. It checks that the case is valid and not
 * downloaded, maps the external user to an internal user, and checks that user's narrative access
 * for the system. For RMS, FMS and Mps it reads the note file and inserts a NarrHead header record
 * and then a Narr body record under the same key. For EMS it appends the request comments to the
 * PCR control record. Data access objects and records are released in the finally block on every
 * path.
 */
using System;
using System.Diagnostics;
using QuaveVik.Zalvero.Mps;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Enumerations;
using System.ComponentModel.DataAnnotations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Common.DataAccess;
using Melvato.Connector.DTO.Models;
using QuaveVik.Zalvero.Business.Common;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using System.Net.NetworkInformation;
using System.IO;
using Melvato.Connector;
using NConnectorApi = Melvato.Connector;
using Serilog;

namespace QuaveVik.Zalvero.FieldOps.Melvato.Helpers
{
    public partial class DranoRo : IEventBoardSubscriber, IDisposable
    {
        #region Process Media Note method
        /// <summary>
        /// Process a Media Note (Text Only)
        /// </summary>
        private (MediaProcessResultType result, string errorMsg) ProcessMediaNote(MediaProcessRequestV1 mediaRequest, string mediaFileName)
        {
            // ret starts as Error, so every early return, and every path that never reaches a
            // success assignment, reports Error together with whatever errorMsg holds.
            string errorMsg = string.Empty;
            MediaProcessResultType ret = MediaProcessResultType.Error;
            string narrFormNumber = string.Empty;
            string caseNum = string.Empty;
            string narrID = string.Empty;
            string fileData = string.Empty;
            ZalveroSystem zalveroSystem;
            CaseType type;
            string caseNumMsg;

            NarrHeadDALC narrHeadDALC = null;
            NarrDALC narrDALC = null;
            NarrHead narrHead = null;
            Narr narr = null;
            try
            {
                AddToLog("ProcessMediaNote", "GetCaseNumberFromDocument", System.Diagnostics.TraceLevel.Info);
                // The document id gives the case number. Every later check, lookup and record key
                // uses this number.
                caseNum = GetCaseNumberFromDocumentID(mediaRequest.ExternalDocumentId);
                AddToLog("ProcessMediaNote", "GetSystemAndCaseType", System.Diagnostics.TraceLevel.Info);
                (zalveroSystem, type, caseNumMsg) = GetSystemAndCaseType(caseNum);

                // An invalid case stops processing here, and the validator's message is returned
                // unchanged.
                AddToLog("ProcessMediaNote", "CheckCaseIsValid", System.Diagnostics.TraceLevel.Info);
                (bool validCase, string validMsg) = CheckCaseIsValid(zalveroSystem, type, caseNum);
                if (!validCase)
                {
                    AddToLog("ProcessMediaNote", "Error Testing for a Valid Case-" + validMsg, System.Diagnostics.TraceLevel.Warning);
                    errorMsg = validMsg;
                    return (ret, errorMsg);
                }
                // The upper-cased system name, for example ZalveroSystem.Mps giving "MPS", chooses
                // the data files below, the security rights lookup and the FMS or EMS security
                // context.
                narrFormNumber = zalveroSystem.ToString().ToUpper();
                AddToLog("ProcessMediaNote", "CheckCaseDownloaded", System.Diagnostics.TraceLevel.Info);
                (bool caseDownloaded, string downloadMsg) = CheckCaseDownloaded(narrFormNumber, caseNum, caseNumMsg);
                // A true result from CheckCaseDownloaded rejects the note, and downloadMsg becomes
                // the returned error.
                if (caseDownloaded)
                {
                    AddToLog("ProcessMediaNote", downloadMsg, System.Diagnostics.TraceLevel.Warning);
                    errorMsg = downloadMsg;
                    return (ret, errorMsg);
                }
                AddToLog("ProcessMediaNote", "GetZalveroUserIDFromExternalUser", System.Diagnostics.TraceLevel.Info);
                // An external user with no internal id cannot own the narrative, so the request
                // fails before any security or database work.
                string userID = GetZalveroUserIDFromExternalUserID(mediaRequest.ExternalUserId);
                if (string.IsNullOrEmpty(userID))
                {
                    AddToLog("ProcessMediaNote", "Unable to find an ID for external ID-" + mediaRequest.ExternalUserId, System.Diagnostics.TraceLevel.Warning);
                    errorMsg = "Unable to find an ID for external ID-" + mediaRequest.ExternalUserId;
                    return (ret, errorMsg);
                }
                #region Check for security 
                AddToLog("ProcessMediaNote", "Accessing Security Manager", System.Diagnostics.TraceLevel.Info);
                SecurityManager securityManager = null;


                // FMS and EMS use the "FMS" security context. An external id starting with "P-" is
                // swapped for its fire id when one exists. The swapped userID is then used for the
                // rights lookup, the access check and the created, modified and personnel fields
                // of the records.
                if (narrFormNumber == "FMS" || narrFormNumber == "EMS")
                {
                    if (mediaRequest.ExternalUserId.StartsWith("P-"))
                    {
                        string fireID = _lookupDataManager.GetFireIDForPoliceID(userID);
                        if (!string.IsNullOrEmpty(fireID))
                        {
                            userID = fireID;
                        }
                    }
                    securityManager = new SecurityManager(_quasaLin, "FMS");
                }
                else
                {
                    securityManager = new SecurityManager(_quasaLin, "");
                }

                // The rights string is read once and the manager is disposed right away. Only the
                // string is passed on to the system-specific access checks.
                string secRightsString = securityManager.GetSecurityRights(userID, narrFormNumber);
                if (securityManager != null) { securityManager.Dispose(); securityManager = null; }
                // Each supported system loads the rights string into its own security buffer and
                // calls CheckCaseNarrAccess with the same flag set. The manager is disposed before
                // the result is examined. On failure the returned message is the condition,
                // followed by " Error - " and the error text when one is present. For example,
                // condition "No access" with error "Locked" gives "No access Error - Locked".
                switch (zalveroSystem)
                {
                    case ZalveroSystem.RMS:
                    case ZalveroSystem.Mps:
                        {

                            // The rights string goes into tRecBuffer so the RMS or Mps access
                            // manager can read the user's rights from it.
                            SecRmsString secRms = new SecRmsString();
                            secRms.tRecBuffer = secRightsString;
                            AddToLog("ProcessMediaNote", "CaseAccessManagerRMS", System.Diagnostics.TraceLevel.Info);
                            CaseAccessManagerRMS caseMgr = new CaseAccessManagerRMS(_quasaLin, _eventBoard);
                            (var success, var condition, var error) = caseMgr.CheckCaseNarrAccess(type, zalveroSystem, secRms, userID, caseNum, true, false, true, false, false);
                            caseMgr.Dispose();
                            if (!success)
                            {

                                ret = MediaProcessResultType.Error;
                                errorMsg = condition;
                                if (!string.IsNullOrEmpty(error))
                                {
                                    errorMsg += " Error - " + error;
                                }
                                AddToLog("ProcessMediaNote", errorMsg, System.Diagnostics.TraceLevel.Info);
                                return (ret, errorMsg);
                            }
                            break;
                        }
                    case ZalveroSystem.FMS:
                        {
                            SecFmsString secFms = new SecFmsString();
                            secFms.tRecBuffer = secRightsString;
                            AddToLog("ProcessMediaNote", "CaseAccessManagerFMS", System.Diagnostics.TraceLevel.Info);
                            CaseAccessManagerFMS caseMgr = new CaseAccessManagerFMS(_quasaLin, _eventBoard);
                            string fdid = string.Empty;
                            // A single-agency install takes the FDID from the installation's
                            // department. Otherwise the agency code comes from the case number.
                            if (_singleAgencyInstall)
                            {
                                fdid = _quasaLin.FDepart.FDID;
                            }
                            else
                            {
                                // The agency code is the text from index 2 up to the first '-'.
                                // For example, "XYAGC-00123" has '-' at index 5, so Substring(2,
                                // 3) gives "AGC". A case number with no '-' gives idx -1 and a
                                // negative length, which throws and is handled by the outer catch.
                                int idx = caseNum.IndexOf('-');
                                string agencyCode = caseNum.Substring(2, idx - 2);
                                fdid = GetFDIDForAgency(agencyCode);
                            }
                            (var success, var condition, var error) = caseMgr.CheckCaseNarrAccess(type, zalveroSystem, secFms, userID, caseNum, true, false, true, false, false, fdid);
                            caseMgr.Dispose();
                            if (!success)
                            {
                                ret = MediaProcessResultType.Error;
                                errorMsg = condition;
                                if (!string.IsNullOrEmpty(error))
                                {
                                    errorMsg += " Error - " + error;
                                }
                                AddToLog("ProcessMediaNote", errorMsg, System.Diagnostics.TraceLevel.Info);
                                return (ret, errorMsg);
                            }
                            break;
                        }
                    case ZalveroSystem.EMS:
                        {

                            SecEmsString secEms = new SecEmsString();
                            secEms.tRecBuffer = secRightsString;
                            AddToLog("ProcessMediaNote", "CaseAccessManagerEMS", System.Diagnostics.TraceLevel.Info);
                            CaseAccessManagerEMS caseMgr = new CaseAccessManagerEMS(_quasaLin, _eventBoard);
                            (var success, var condition, var error) = caseMgr.CheckCaseNarrAccess(type, zalveroSystem, secEms, userID, caseNum, true, false, true, false, false);
                            caseMgr.Dispose();
                            if (!success)
                            {
                                ret = MediaProcessResultType.Error;
                                errorMsg = condition;
                                if (!string.IsNullOrEmpty(error))
                                {
                                    errorMsg += " Error - " + error;
                                }
                                AddToLog("ProcessMediaNote", errorMsg, System.Diagnostics.TraceLevel.Info);
                                return (ret, errorMsg);
                            }
                            break;
                        }
                    // Jms skips the access check, but it still fails below because it matches
                    // neither storage branch.
                    case ZalveroSystem.Jms:
                        break;
                    default:
                        {
                            // An unknown system is only logged here. The storage branches below
                            // then reject it.
                            AddToLog("ProcessMediaNote", "Unsupported Case Type for Note Processing. Case Type = " + narrFormNumber, System.Diagnostics.TraceLevel.Error);

                            break;
                        }
                }
                #endregion
                // RMS, FMS and Mps store the note as a narrative: a NarrHead header followed by a
                // Narr body, both keyed by case number, narrative id and sequence "1".
                if (zalveroSystem == ZalveroSystem.RMS || zalveroSystem == ZalveroSystem.FMS || zalveroSystem == ZalveroSystem.Mps)
                {
                    // Without a file, fileData stays empty and the Narr body gets only the RTF
                    // formatting of an empty string. A missing file makes FileMode.Open throw into
                    // the outer catch.
                    if (mediaRequest.HasFile)
                    {


                        using (FileStream fileStream = new FileStream(mediaFileName, FileMode.Open))
                        {

                            using (StreamReader sr = new StreamReader(fileStream))
                            {
                                fileData = sr.ReadToEnd();
                                AddToLog("ProcessMediaNote", "Successfully read note file - " + mediaFileName, TraceLevel.Info);
                            }
                        }
                    }
                    AddToLog("Saving NarrHead Record", "Desc-" + mediaRequest.Description + " Comment-" + mediaRequest.Comments, System.Diagnostics.TraceLevel.Info);
                    #region Create NarrHead Record
                    narrHead = new NarrHead();
                    narrHead.AutoTrimFields = true;
                    // The NarrHead table path comes from the system's form number, so each system
                    // writes to its own narrative files.
                    narrHeadDALC = new NarrHeadDALC(_quasaLin.DataFilePath("NARRHEAD", narrFormNumber), string.Empty, true, BtrFileMode.AccessNormal, -1, " ");
                    if (narrHeadDALC != null)
                    {
                        string addChar = string.Empty;
                        // The created and modified fields are set below from the request's entry
                        // time.
                        narrHeadDALC.TimeStampingEnabled = false;

                        // This probes for an existing primary narrative by this user (case,
                        // userID, sequence "1"). If there is none, the user id becomes the
                        // narrative id. Otherwise "@" marks a supplemental narrative, and
                        // GetNewNarrFormNumber supplies a new id.
                        narrHead.CaseNum = caseNum;
                        narrHead.ID = userID;
                        narrHead.Seq = "1";
                        if (!narrHeadDALC.Exists(ref narrHead, 0))
                        {
                            narrID = userID;
                        }
                        else
                        {
                            addChar = "@";
                            narrID = GetNewNarrFormNumber(addChar, caseNum, narrFormNumber);
                        }
                        //Augument props
                        narrHead.CaseNum = caseNum;
                        // The key fields are assigned again after the ref Exists probe. ID now
                        // holds narrID, which is the user id or the generated supplemental id.
                        narrHead.ID = narrID;
                        narrHead.Seq = "1";
                        (string date, string time, _) = GetZALVERODateTime(mediaRequest.TimeEntered);

                        narrHead.CreatedDate = date;
                        narrHead.CreatedTime = time;
                        narrHead.CreatedID = userID;
                        narrHead.ModifiedDate = date;
                        narrHead.ModifiedTime = time;
                        narrHead.ModifiedID = userID;
                        string caseType = string.Empty;
                        // A description starting with "TXT" is replaced by generated text using
                        // the officer's name and rank. Any other description is stored as given.
                        // In both cases the primary or supplemental outcome sets CaseType to "P"
                        // or "S".
                        if (mediaRequest.Description.StartsWith("TXT"))
                        {
                            //Validate ID and rank
                            PersonnelManager psnMgr = new PersonnelManager(_quasaLin, zalveroSystem);
                            string nameRank = psnMgr.LookupOfficerNameAndRankByID(userID, date, false);
                            if (string.IsNullOrEmpty(nameRank))
                            {
                                AddToLog("No ID or Rank Found", "Personnel ID-" + userID + " System-" + zalveroSystem.ToString(), System.Diagnostics.TraceLevel.Info);
                                // A missing name and rank does not stop the save. The description
                                // falls back to "Unknown ID - " plus the user id.
                                nameRank = "Unknown ID - " + userID;
                            }
                            psnMgr.Dispose();
                            // A primary narrative reads "Narrative for" on FMS and "Personnel
                            // Narrative for" on RMS and Mps.
                            if (addChar == string.Empty)
                            {
                                if (zalveroSystem == ZalveroSystem.FMS || zalveroSystem == ZalveroSystem.EMS)
                                {
                                    narrHead.Desc = "Narrative for " + nameRank;
                                }
                                else
                                {
                                    narrHead.Desc = "Personnel Narrative for " + nameRank;
                                }
                                caseType = "P";
                            }
                            else if (addChar == "@")
                            {
                                // A supplemental narrative keeps "Narrative for" on FMS and uses
                                // "Supplemental Narrative for" on RMS and Mps.
                                if (zalveroSystem == ZalveroSystem.FMS || zalveroSystem == ZalveroSystem.EMS)
                                {
                                    narrHead.Desc = "Narrative for " + nameRank;
                                }
                                else
                                {
                                    narrHead.Desc = "Supplemental Narrative for " + nameRank;
                                }
                                caseType = "S";
                            }
                        }
                        else
                        {
                            narrHead.Desc = mediaRequest.Description;
                            if (addChar == "@")
                            {
                                caseType = "S";
                            }
                            else
                            {
                                caseType = "P";
                            }
                        }
                        narrHead.CaseType = caseType;
                        narrHead.HoldBack = "N";
                        narrHead.EditByCreatorOnly = "N";
                        narrHead.ExcludeFromDataShare = "N";
                        // NarrHeadID is the media id as text with every hyphen removed. For
                        // example, "1a2b-3c4d" becomes "1a2b3c4d".
                        string zalveroAlert = mediaRequest.MediaId.ToString();
                        zalveroAlert = zalveroAlert.Replace("-", "");
                        narrHead.NarrHeadID = zalveroAlert;
                        narrHead.PersonnelID = userID;

                        // The Narr body is written only after the header insert succeeds. A failed
                        // header insert returns its database status description as the error.
                        if (narrHeadDALC.Insert(ref narrHead) == BtrStatus.Success)
                        {
                            AddToLog("ProcessMediaNote", "Successfully saved narrhead record", TraceLevel.Info);
                            #endregion
                            #region Create Narr Record
                            narr = new Narr();
                            narr.AutoTrimFields = true;
                            // The Narr record uses the same case number, narrative id and sequence
                            // as the header it belongs to.
                            narrDALC = new NarrDALC(_quasaLin.DataFilePath("NARR", narrFormNumber), string.Empty, true, BtrFileMode.AccessNormal, -1, " ");
                            if (narrDALC != null)
                            {

                                narrDALC.TimeStampingEnabled = false;

                                narr.CaseNum = caseNum;
                                narr.ID = narrID;
                                narr.Seq = "1";
                                // The note text read from the file is wrapped with RTF formatting
                                // before it is stored as the narrative body.
                                narr.Variable = StringHelper.AddRTFFormatting(fileData);

                                if (narrDALC.Insert(ref narr) == BtrStatus.Success)
                                {
                                    AddToLog("ProcessMediaNote", "Successfully Saved narrative", TraceLevel.Info);
                                    // This is the only success point for the narrative path. Both
                                    // inserts must have returned Success.
                                    ret = MediaProcessResultType.Success;
                                }
                                else
                                {
                                    ret = MediaProcessResultType.Error;
                                    // The error text comes from the table's last status
                                    // description, so the caller sees the database reason.
                                    errorMsg = "Database error-" + narrDALC.LastStatus.ToDescription();
                                    AddToLog("ProcessMediaNote", "Error Accessing Narr - " + errorMsg, System.Diagnostics.TraceLevel.Error);
                                }
                            }
                            else
                            {
                                AddToLog("ProcessMediaNote", "Unable to open Narr Data Table", TraceLevel.Error);
                                ret = MediaProcessResultType.Error;
                                errorMsg = "Database error - Unable to open Narr Data Table";
                            }
                            #endregion
                        }
                        else
                        {
                            ret = MediaProcessResultType.Error;
                            errorMsg = "Database error-" + narrHeadDALC.LastStatus.ToDescription();
                            AddToLog("ProcessMediaNote", "Error Accessing NarrHead - " + errorMsg, System.Diagnostics.TraceLevel.Error);
                        }
                    }
                    else
                    {
                        AddToLog("ProcessMediaNote", "Unable to open NarrHead Data Table", TraceLevel.Error);
                        ret = MediaProcessResultType.Error;
                        errorMsg = "Database error - Unable to open NarrHead Data Table";
                    }
                }
                else if (zalveroSystem == ZalveroSystem.EMS)
                {
                    // EMS does not create narrative records. It appends the request comments to
                    // the variable portion of the PCR control record for this case.
                    PcrCtrl pcrCtrl = null;
                    PcrCtrlDALC dalc = null;
                    try
                    {
                        pcrCtrl = new PcrCtrl();
                        pcrCtrl.AutoTrimFields = true;
                        dalc = new PcrCtrlDALC(_quasaLin.DataFilePath("PCRCTRL", narrFormNumber), string.Empty, true, BtrFileMode.AccessNormal, -1, " ");
                        if (dalc != null)
                        {
                            pcrCtrl.PcrNum = caseNum;
                            // The PCR is looked up on key 0 with PcrNum set to the case number. If
                            // no record is found, the request fails with "Unable to find PCR for"
                            // and the case number.
                            if (dalc.GetEqual(ref pcrCtrl, 0) == BtrStatus.Success)
                            {
                                // The stored text is capped at 4000 characters. For example, 3900
                                // existing plus 250 new gives 4150, so only the first 4000 are
                                // kept and the last 150 comment characters are dropped. A total of
                                // exactly 4000 is not truncated. After truncation the update can
                                // still succeed and return Success together with the truncation
                                // message.
                                if (pcrCtrl.VarPortion.Length + mediaRequest.Comments.Length > 4000)
                                {
                                    string saveText = pcrCtrl.VarPortion + mediaRequest.Comments;
                                    pcrCtrl.VarPortion = saveText.Substring(0, 4000);
                                    errorMsg = "Narrative data was truncated.";
                                }
                                else
                                {
                                    pcrCtrl.VarPortion += mediaRequest.Comments;
                                }
                                // The update result is read from LastStatus.
                                dalc.Update(ref pcrCtrl);
                                if (dalc.LastStatus == BtrStatus.Success)
                                {
                                    ret = MediaProcessResultType.Success;
                                }
                                else
                                {
                                    ret = MediaProcessResultType.Error;
                                    // Appending keeps any earlier truncation note in front of the
                                    // save error.
                                    errorMsg += "Error saving narrative.";
                                    AddToLog("ProcessMediaNote", "Error saving PCR Narrative. Status - " + dalc.LastStatus.ToString(), System.Diagnostics.TraceLevel.Error);
                                }
                            }
                            else
                            {
                                string msg = "Unable to find PCR for : " + caseNum;
                                ret = MediaProcessResultType.Error;
                                errorMsg += msg;
                                AddToLog("ProcessMediaNote", msg, TraceLevel.Error);
                            }
                        }
                        else
                        {
                            string msg = "Currently unable to access the PCR database.";
                            ret = MediaProcessResultType.Error;
                            errorMsg += msg;
                            AddToLog("ProcessMediaNote", msg, TraceLevel.Error);
                        }
                    }
                    catch (Exception ex)
                    {
                        // EMS exceptions are handled here, so they return an error naming the
                        // case, and the PCR table is still closed in the inner finally.
                        string msg = "An error occured while adding narrative to this PCR: " + caseNum;
                        ret = MediaProcessResultType.Error;
                        errorMsg += msg;
                        AddToLog("ProcessMediaNote", msg + "Exception-" + ex.ToString(), TraceLevel.Error);
                    }
                    finally
                    {
                        if (dalc != null)
                        {
                            if (dalc.FileIsOpen) dalc.CloseFile();
                            dalc.Dispose();
                            dalc = null;
                        }
                        if (pcrCtrl != null) { pcrCtrl.Dispose(); pcrCtrl = null; }
                    }
                }
                else
                {
                    ret = MediaProcessResultType.Error;
                    // Jms, and any system that reaches the switch default, ends here with an error
                    // naming the form number.
                    errorMsg += "Unsupported System Type for processing notes: " + narrFormNumber;
                }
            }
            catch (Exception ex)
            {
                // Only the exception is logged here. ret and errorMsg keep whatever values they
                // had when the exception was thrown.
                AddToLog("ProcessMediaNote", "Error Processing - " + ex.ToString(), TraceLevel.Error);
            }
            finally
            {
                // The finally block also runs for every early return inside the try. Open
                // narrative tables are closed before they are disposed, then the records are
                // disposed.
                if (narrHeadDALC != null)
                {
                    if (narrHeadDALC.FileIsOpen) narrHeadDALC.CloseFile();
                    narrHeadDALC.Dispose();
                    narrHeadDALC = null;
                }
                if (narrHead != null) { narrHead.Dispose(); narrHead = null; }
                if (narrDALC != null)
                {
                    if (narrDALC.FileIsOpen) narrDALC.CloseFile();
                    narrDALC.Dispose();
                    narrDALC = null;
                }
                if (narr != null) { narr.Dispose(); narr = null; }
            }
            // The caller receives the result and any message built along the chosen path. A
            // Success result from the EMS path can still carry a truncation message.
            return (ret, errorMsg);
        }
        #endregion
    }
}
