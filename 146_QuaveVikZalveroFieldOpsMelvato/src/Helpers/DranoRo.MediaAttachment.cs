/*
 * Attaches a media file from a Melvato media request to a Zalvero case. ProcessMediaAttachment
 * gets the case number from the request's document ID and maps its suffix to a system and case
 * type. It then checks the case and maps the external user to a Zalvero user. Next it reads that
 * user's case and attachment rights and runs the system's access check. Only then does one
 * AttachmentFileManager copy the file and write the attachment record, the case link and the extra
 * record. A failing step ends the run with an Error result and a message; Success is set only
 * after the last save succeeds.
 */
using System;
using System.Data.SqlTypes;
using System.Diagnostics;
using System.Linq;
using QuaveVik.Zalvero.Business.Common;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.DataObjects;
using QuaveVik.Zalvero.FieldOps.Business;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using Melvato.Connector.DTO.Models;

namespace QuaveVik.Zalvero.FieldOps.Melvato.Helpers
{
    public partial class DranoRo : IEventBoardSubscriber, IDisposable
    {
        /// <summary>
        /// Private Method to Process Media Attachment in Melvato
        /// </summary>
        /// <param name="mediaRequest">The media Request</param>
        /// <param name="mediaFileName">The media file to be attached</param>
        /// <returns>The result of the process (Worked, failed as Duplicate or Failed), along with an error message if needed</returns>
        private (MediaProcessResultType result, string resultMessage) ProcessMediaAttachment(MediaProcessRequestV1 mediaRequest, string mediaFileName)
        {
            // The message stays empty unless a step fills it, so a successful run returns Success
            // with an empty message.
            string mpResultMessage = string.Empty;
            // Error is the starting result, so every exit that does not reach the final save
            // (early return, unsupported type, missing file, exception) reports Error without
            // setting it again.
            MediaProcessResultType mpResultType = MediaProcessResultType.Error;
            string caseNumber = string.Empty;
            string caseType = string.Empty;
            string stringRights = string.Empty;
            string attachmentRights = string.Empty;
            bool mediaAttachmentOverride = false;

            // Declared outside the try so the finally block can dispose it whatever the exit path,
            // including the early returns inside the save steps.
            AttachmentFileManager attachManager = null;

            try
            {
                AddToLog("ProcessMediaAttachment", "GetCaseNumberFromDocument", TraceLevel.Info);
                // Takes the text after the first slash of the document ID, or the whole ID when
                // there is no slash; a null ID yields an empty case number.
                caseNumber = GetCaseNumberFromDocumentID(mediaRequest.ExternalDocumentId);


                AddToLog("ProcessMediaAttachment", "GetSystemAndCaseType", TraceLevel.Info);
                // The suffix after the case number's last dash picks the system and case type;
                // typeString keeps that suffix for the download check below.
                var (system, caseTypeZalvero, typeString) = GetSystemAndCaseType(caseNumber);

                AddToLog("ProcessMediaAttachment", "CheckCaseIsValid", TraceLevel.Info);
                // An invalid case stops here with Error and the message from CheckCaseIsValid,
                // before any user or rights lookup.
                var (validResult, messageResult) = CheckCaseIsValid(system, caseTypeZalvero, caseNumber);
                if (!validResult)
                {
                    AddToLog("ProcessMediaAttachment", "Error Testing for a Valid Case-" + messageResult, TraceLevel.Warning);
                    mpResultMessage = messageResult;
                    return (mpResultType, mpResultMessage);
                }
                // The system's enum name in upper case is the key for rights lookups; for example
                // ZalveroSystem.Fms gives "FMS" and ZalveroSystem.Rms gives "RMS".
                caseType = system.ToString().ToUpper();

                AddToLog("ProcessMediaAttachment", "CheckCaseDownloaded", TraceLevel.Info);
                // When this check reports true, the attachment is refused and its message is
                // returned with the Error result.
                var (resultFound, resultMessage) = CheckCaseDownloaded(caseType, caseNumber, typeString);
                if (resultFound)
                {
                    AddToLog("ProcessMediaAttachment", resultMessage, TraceLevel.Warning);
                    mpResultMessage = resultMessage;
                    return (mpResultType, mpResultMessage);
                }

                AddToLog("ProcessMediaAttachment", "GetZalveroUserIDFromExternalUser", TraceLevel.Info);
                // A null or empty user ID ends the run, because the rights lookups, access checks
                // and created/modified IDs all need it.
                var userID = GetZalveroUserIDFromExternalUserID(mediaRequest.ExternalUserId);
                if (string.IsNullOrEmpty(userID))
                {
                    AddToLog("ProcessMediaAttachment", "Unable to find an ID for external ID-" + mediaRequest.ExternalUserId, TraceLevel.Warning);
                    mpResultMessage = "Unable to find an ID for external ID-" + mediaRequest.ExternalUserId;
                    return (mpResultType, mpResultMessage);
                }

                // Get an access to the security rights of the user
                SecurityManager secManager = null;
                AddToLog("ProcessMediaAttachment", "Accessing Security Manager", TraceLevel.Info);

                // Fire and EMS cases both read rights through an "FMS" SecurityManager, while
                // every other system uses one built with an empty string.
                if (caseType == "FMS" || caseType == "EMS")
                {
                    //all security for RMS/CAD in generated for FMS User string
                    if (mediaRequest.ExternalUserId.StartsWith("P-"))
                    {
                        // The mapped fire ID replaces userID for the rest of the method, so it is
                        // also used by the access check and is written as the attachment's created
                        // and modified ID; an empty result keeps the original ID.
                        var fireID = _lookupDataManager.GetFireIDForPoliceID(userID);
                        if (!string.IsNullOrEmpty(fireID))
                        {
                            userID = fireID;
                        }
                    }
                    secManager = new SecurityManager(_quasaLin, "FMS");
                }
                else
                {
                    // For non-FMS/EMS systems the user ID is used as it was mapped from the
                    // external ID, with no police-to-fire translation.
                    secManager = new SecurityManager(_quasaLin, String.Empty);
                }

                // Two rights strings are read: one for the case's system and one under "T", which
                // is parsed as attachment rights in every branch of the switch below.
                stringRights = secManager.GetSecurityRights(userID, caseType);
                attachmentRights = secManager.GetSecurityRights(userID, "T");

                // Release the security object
                if (secManager != null)
                {
                    // The security manager is released once both rights strings are read; only the
                    // strings are used after this point.
                    secManager.Dispose();
                    secManager = null;
                }

                // Each branch parses the rights strings into the system's typed views, reads the
                // file-size override flag and runs that system's attachment access check.
                switch (system)
                {
                    case ZalveroSystem.Rms:
                    case ZalveroSystem.Jms:
                    {
                        SecRmsString rms = new SecRmsString();
                        rms.tRecBuffer = stringRights;
                        SecAttString att = new SecAttString();
                        att.tRecBuffer = attachmentRights;
                        // An override flag of exactly "1" lets a file above the configured maximum
                        // size be saved further down; any other value leaves the override off.
                        mediaAttachmentOverride = (att.OverrideMaximumFileSize == "1");

                        AddToLog("ProcessMediaAttachment", "CaseAccessManagerRMS", TraceLevel.Info);
                        CaseAccessManagerRMS accessManager = new CaseAccessManagerRMS(_quasaLin, _eventBoard);                            
                        // On a failed check the explanation is returned, with " Error - " and the
                        // error text appended when an error text is present; for example "No
                        // access" and "timeout" give "No access Error - timeout".
                        var (accessCheckResult, accessCheckExplanation, errorMessage) = accessManager.CheckCaseAttachmentAccess(caseTypeZalvero, system, rms, att, userID, caseNumber, true, false, true, false, false);
                        // Disposed straight after the check, since the access manager is not used
                        // again.
                        accessManager.Dispose();

                        if (!accessCheckResult)
                        {
                            mpResultType = MediaProcessResultType.Error;
                            mpResultMessage = accessCheckExplanation;
                            if (!string.IsNullOrEmpty(errorMessage))
                            {
                                mpResultMessage = mpResultMessage + " Error - " + errorMessage;
                            }
                            AddToLog("ProcessMediaAttachment", mpResultMessage, TraceLevel.Info);
                            return (mpResultType, mpResultMessage);
                        }
                    }
                    break;

                    case ZalveroSystem.Fms:
                    {
                        SecFmsString fms = new SecFmsString();
                        fms.tRecBuffer = stringRights;
                        SecAttString att = new SecAttString();
                        att.tRecBuffer = attachmentRights;
                        mediaAttachmentOverride = (att.OverrideMaximumFileSize == "1");

                        AddToLog("ProcessMediaAttachment", "CaseAccessManagerFMS", TraceLevel.Info);
                        CaseAccessManagerFMS accessManager = new CaseAccessManagerFMS(_quasaLin, _eventBoard);

                        string fdidForAction = string.Empty;
                        // A single-agency install takes the FDID from the current department, so
                        // the case number is not parsed in that case.
                        if (_singleAgencyInstall)
                        {
                            fdidForAction = _quasaLin.FDepart.FDID;
                        }
                        else
                        {
                            //pull the agency ID from the case number                               
                            int lastDash = caseNumber.IndexOf('-');
                            // The agency value is the text from index 2 up to the first dash; for
                            // "ABC17-00042-IN" the dash is at 5, so Substring(2, 3) gives "C17". A
                            // missing dash, or one at index 0 or 1, gives a negative length;
                            // Substring then throws and the outer catch returns the generic
                            // exception message.
                            string agencyVal = caseNumber.Substring(2, lastDash - 2);
                            fdidForAction = GetFDIDForAgency(agencyVal);
                        }

                        // The FMS check takes the extra FDID argument, which the RMS/JMS and EMS
                        // checks do not receive.
                        var (accessCheckResult, accessCheckExplanation, errorMessage) = accessManager.CheckCaseAttachmentAccess(caseTypeZalvero, system, fms, att, userID, caseNumber, true, false, true, false, false, fdidForAction);
                        accessManager.Dispose();

                        if (!accessCheckResult)
                        {
                            mpResultType = MediaProcessResultType.Error;
                            mpResultMessage = accessCheckExplanation;
                            if (!string.IsNullOrEmpty(errorMessage))
                            {
                                mpResultMessage = mpResultMessage + " Error - " + errorMessage;
                            }
                            AddToLog("ProcessMediaAttachment", mpResultMessage, TraceLevel.Info);
                            return (mpResultType, mpResultMessage);
                        }
                    }
                    break;

                    case ZalveroSystem.Ems:
                    {
                        SecEmsString ems = new SecEmsString();
                        ems.tRecBuffer = stringRights;
                        SecAttString att = new SecAttString();
                        att.tRecBuffer = attachmentRights;
                        // Same override rule as the other systems: the flag must be exactly "1".
                        mediaAttachmentOverride = (att.OverrideMaximumFileSize == "1");

                        AddToLog("ProcessMediaAttachment", "CaseAccessManagerEMS", TraceLevel.Info);
                        CaseAccessManagerEMS accessManager = new CaseAccessManagerEMS(_quasaLin, _eventBoard);
                        var (accessCheckResult, accessCheckExplanation, errorMessage) = accessManager.CheckCaseAttachmentAccess(caseTypeZalvero, system, ems, att, userID, caseNumber, true, false, true, false, false);
                        accessManager.Dispose();

                        if (!accessCheckResult)
                        {
                            mpResultType = MediaProcessResultType.Error;
                            mpResultMessage = accessCheckExplanation;
                            if (!string.IsNullOrEmpty(errorMessage))
                            {
                                mpResultMessage = mpResultMessage + " Error - " + errorMessage;
                            }
                            AddToLog("ProcessMediaAttachment", mpResultMessage, TraceLevel.Info);
                            return (mpResultType, mpResultMessage);
                        }
                    }
                    break;

                    // CAD call cases skip both the rights parsing and the access check and go
                    // straight to saving, with the size override left off.
                    case ZalveroSystem.Mps:
                        break;

                    default:
                        // Reached for any system without a branch above, including
                        // ZalveroSystem.None from an unrecognised case-number suffix.
                        AddToLog("ProcessMediaAttachment", "Unsupported Case Type for Media Attachment Processing. Case Type = " + caseType, TraceLevel.Error);
                        return (MediaProcessResultType.Error, "Unsupported Case Type for Media Attachment Processing. Case Type = " + caseType);
                }

                //and now we can save the attachmenet
                if (mediaRequest.HasFile)
                {
                    //create an attachment file manager
                    attachManager = new AttachmentFileManager(_quasaLin, system);

                    // The file manager is bound to the case's system; an unsupported extension
                    // records an Error message and skips every save step.
                    if (attachManager.IsSupportedFileType(mediaRequest.FileExtension))
                    {
                        // The size limit applies to the incoming file: a file at or under the
                        // configured maximum is accepted, and a larger one only when the user's
                        // override flag is on.
                        bool blFileSizeOK = false;

                        //check if our file is to big to save - the original file (not the file one to the storage device folder
                        if (attachManager.DoesFileExceedMaximumConfigured(mediaFileName))
                        {
                            // User can override if allowed
                            if (mediaAttachmentOverride)
                            {
                                blFileSizeOK = true;
                            }
                        }
                        else
                        {
                            blFileSizeOK = true;
                        }

                        if (blFileSizeOK)
                        {
                            Attachment zalveroAttachment = new Attachment();
                            // The name is stored without its extension and the directory
                            // separately; FiledWithExtension and FileExtension carry the extension
                            // instead.
                            zalveroAttachment.OriginalFileName = System.IO.Path.GetFileNameWithoutExtension(mediaFileName);
                            zalveroAttachment.OriginalFilePath = System.IO.Path.GetDirectoryName(mediaFileName);
                            zalveroAttachment.FiledWithExtension = true;
                            zalveroAttachment.FileDescription = mediaRequest.Description;
                            zalveroAttachment.FileExtension = mediaRequest.FileExtension;

                            zalveroAttachment.CreatedID = userID;
                            zalveroAttachment.ModifiedID = userID;

                            //create the new GUID and make sure it doesn't have the dashes in it
                            string _GUID = mediaRequest.MediaId.ToString();
                            // Every dash is stripped from the media ID text before it becomes the
                            // attachment GUID used for the record, link and extra record.
                            _GUID = _GUID.Replace("-", "");
                            zalveroAttachment.AttachmentGUID = _GUID;
                            // The request's entry time is split into date and time strings; the
                            // created and modified stamps get the same values and the third part
                            // is not used.
                            var (dateString, timeString, unused) = GetZALVERODateTime(mediaRequest.TimeEntered);

                            zalveroAttachment.CreatedDate = dateString;
                            zalveroAttachment.CreatedTime = timeString;
                            zalveroAttachment.ModifiedDate = dateString;
                            zalveroAttachment.ModifiedTime = timeString;

                            //save the actual media out to disk and to portal reporting - make sure to empty out the file mode type and overwrite dup if it exists
                            if (attachManager.SaveAttachment(zalveroAttachment, string.Empty, AttachmentFileModeType.Copy, mediaFileName, false))
                            {
                                //now create an actual zalvero record - but don't have it try to save again!
                                zalveroAttachment.OriginalFilePath = String.Concat(@"\\", mediaRequest.DeviceName);
                                // Before the record is written, OriginalFilePath is swapped from
                                // the local directory to a UNC-style device path; for example
                                // device "CAM07" becomes \\CAM07.
                                Attachment newAttachment = attachManager.SaveAttachmentRecord(zalveroAttachment);
                                if (newAttachment != null)
                                {
                                    // The link stores the case type's numeric enum value as text,
                                    // not its name.
                                    int tempStrAttach = (int)caseTypeZalvero;
                                    string typeToSave = tempStrAttach.ToString();
                                    //make a link to this new attachment
                                    if (attachManager.SaveLinkToAttachment(newAttachment.AttachmentGUID, caseNumber, typeToSave))
                                    {
                                        // The comments from the request are saved with this extra
                                        // record, which is written only after the link record
                                        // succeeds.
                                        if (attachManager.SaveAttachExToAttachment(newAttachment.AttachmentGUID, caseNumber, typeToSave, mediaRequest.Comments))
                                        {

                                            // Success is set only here, after the file copy,
                                            // attachment record, link and extra record have all
                                            // succeeded.
                                            mpResultType = MediaProcessResultType.Success;
                                        }
                                        else
                                        {
                                            AddToLog("ProcessMediaAttachment", "Unable to save attachEX record for reason- " + attachManager.LastErrorDescription, TraceLevel.Error);
                                            return (MediaProcessResultType.Error, "Unable to save attachEX record for reason- " + attachManager.LastErrorDescription);
                                        }
                                    }
                                    else
                                    {
                                        AddToLog("ProcessMediaAttachment", "Unable to save attachment link record for reason- " + attachManager.LastErrorDescription, TraceLevel.Error);
                                        return (MediaProcessResultType.Error, "Unable to save attachment link record for reason- " + attachManager.LastErrorDescription);
                                    }

                                }
                                else
                                {
                                    AddToLog("ProcessMediaAttachment", "Unable to save attachment record for reason- " + attachManager.LastErrorDescription, TraceLevel.Error);
                                    return (MediaProcessResultType.Error, "Unable to save attachment record for reason- " + attachManager.LastErrorDescription);
                                }

                                // The saved record object is disposed only on the success path;
                                // the failure branches above return before reaching it.
                                newAttachment.Dispose();
                                newAttachment = null;

                            }
                            else
                            {
                                AddToLog("ProcessMediaAttachment", "Unable to save attachment for reason- " + attachManager.LastErrorDescription, TraceLevel.Error);
                                return (MediaProcessResultType.Error, "Unable to save attachment for reason- " + attachManager.LastErrorDescription);
                            }



                            zalveroAttachment.Dispose();
                            zalveroAttachment = null;

                        }
                        else
                        {
                            AddToLog("ProcessMediaAttachment", "Unable to save attachment because it was larger than the configured maximum file size.", TraceLevel.Error);
                            // Reached when the file exceeds the maximum and the user has no
                            // override right.
                            return (MediaProcessResultType.Error, "Unable to save attachment because it was larger than the configured maximum file size.");
                        }
                    }
                    else
                    {
                        // Unlike the save failures, this path does not return; it falls through so
                        // the manager is disposed and the Error result is returned at the end.
                        mpResultType = MediaProcessResultType.Error;
                        mpResultMessage = "Unsupported file type of " + mediaRequest.FileExtension;
                    }

                    // Nulling the manager after disposal keeps the finally block from disposing it
                    // a second time.
                    attachManager.Dispose();
                    attachManager = null;

                }
                else
                {
                    // A request without a file passes every case and access check and then ends
                    // here with Error.
                    mpResultType = MediaProcessResultType.Error;
                    mpResultMessage = "No File found in media request to process";
                }

            }
            catch (Exception ex)
            {
                // The full exception is written only to the log; the caller receives a fixed
                // message.
                AddToLog("ProcessMediaAttachment", "Error Processing - " + ex.ToString(), TraceLevel.Error);
                mpResultType = MediaProcessResultType.Error;
                mpResultMessage = "Exception encountered while processing attachment";

            }
            finally
            {
                //clean up if necessary
                if (attachManager != null)
                {
                    // Disposes the manager for the early returns and exceptions that leave it set.
                    attachManager.Dispose();
                    attachManager = null;
                }
            }

            // Reached after a full save (Success with empty message), an unsupported file type, a
            // missing file or a caught exception.
            return (mpResultType, mpResultMessage);
        }




        #region helpers

        /// <summary>
        /// Private method to find out the case number from the document ID or return the control number
        /// </summary>
        /// <param name="externalDocumentId">The Melvato controll number formatted as SO12344-BC2023/2022-123456 - or an external control number</param>
        private string GetCaseNumberFromDocumentID(string externalDocumentId)
        {
            // Stays empty when the lookup throws, so callers then receive an empty case number.
            string caseNumber = string.Empty;
            try
            {
                // Only the first slash counts: "SO12344-BC2023/2022-123456" has its slash at 14,
                // giving "2022-123456".
                int idxOfSlash = externalDocumentId.IndexOf("/");
                if (idxOfSlash > 0)
                {
                    // Everything after the first slash is kept, so any later slashes remain part
                    // of the case number.
                    caseNumber = externalDocumentId.Substring(idxOfSlash + 1);
                }
                else
                {
                    // An ID with no slash, or with a slash only at index 0, is used unchanged as
                    // the case number.
                    caseNumber = externalDocumentId;
                }
            }
            catch (Exception ex)
            {
                // A null ID makes IndexOf throw; the error is logged and the empty case number is
                // returned.
                AddToLog("GetCaseNumberFromDocumentID", ex.ToString(), TraceLevel.Error);
            }
            return caseNumber;
        }

        /// <summary>
        /// Private function to derrive the zalvero system and case type from a case number.
        /// </summary>
        /// <param name="controlNumber">The control number.</param>
        /// <returns></returns>
        private (ZalveroSystem system, CaseType casetype, string typeString) GetSystemAndCaseType(string controlNumber)
        {
            // These None/empty defaults are only overwritten by a matching branch; an unmatched
            // suffix leaves system and case type at None.
            ZalveroSystem system = ZalveroSystem.None;
            CaseType caseType = CaseType.None;
            string typeString = string.Empty;

            // The last dash decides the case kind; a null control number throws here, and that
            // exception is not caught in this method.
            int lastDash = controlNumber.LastIndexOf("-");
            if (lastDash > 2)
            {
                // The suffix is kept even when no case below matches; for example "2022-123456-XX"
                // returns None, None and "XX".
                typeString = controlNumber.Substring(lastDash + 1);

                // The match is exact and case-sensitive; "OF" maps to an RMS incident, while "of"
                // falls through to the None defaults.
                switch (typeString)
                {
                    case "OF":
                        system = ZalveroSystem.Rms;
                        caseType = CaseType.Incident;
                        typeString = "OF";
                        break;

                    case "AR":
                        system = ZalveroSystem.Rms;
                        caseType = CaseType.Arrest;
                        typeString = "AR";
                        break;

                    case "FI":
                        system = ZalveroSystem.Rms;
                        caseType = CaseType.FieldInterview;
                        typeString = "FI";
                        break;

                    case "WA":
                        system = ZalveroSystem.Rms;
                        caseType = CaseType.Warrant;
                        typeString = "WA";
                        break;

                    case "RO":
                        system = ZalveroSystem.Rms;
                        caseType = CaseType.Restraint;
                        typeString = "RO";
                        break;

                    case "AC":
                        system = ZalveroSystem.Rms;
                        caseType = CaseType.Accident;
                        typeString = "AC";
                        break;

                    case "CN":
                        system = ZalveroSystem.Rms;
                        caseType = CaseType.CitizenContact;
                        typeString = "CN";
                        break;

                    case "EM":
                        system = ZalveroSystem.Ems;
                        caseType = CaseType.EMS;
                        typeString = "EM";
                        break;

                    case "IS":
                        system = ZalveroSystem.Fms;
                        caseType = CaseType.Inspection;
                        typeString = "IS";
                        break;

                    case "IN":
                        system = ZalveroSystem.Fms;
                        caseType = CaseType.FireIncident;
                        typeString = "IN";
                        break;

                    case "CC":
                        system = ZalveroSystem.Fms;
                        caseType = CaseType.CitizenComplaint;
                        typeString = "CC";
                        break;

                    case "PM":
                        system = ZalveroSystem.Fms;
                        caseType = CaseType.Permits;
                        typeString = "PM";
                        break;

                    case "VN":
                        system = ZalveroSystem.Fms;
                        caseType = CaseType.ViolationControl;
                        typeString = "VN";
                        break;
                }
            }
            else if (lastDash == 2) //parent of call number will default to CAD
            {
                // A last dash at index 2, as in "24-000123", marks a CAD call with no type suffix.
                system = ZalveroSystem.Mps;
                caseType = CaseType.Call;
                typeString = string.Empty;
            }
            else //otherwise we default to a contact
            {
                // No dash at all (LastIndexOf returns -1), or a last dash at index 0 or 1, is
                // treated as an RMS citizen contact with suffix "CN".
                system = ZalveroSystem.Rms;
                caseType = CaseType.CitizenContact;
                typeString = "CN";
            }


            // Callers treat ZalveroSystem.None as an unsupported case in the media switch.
            return (system, caseType, typeString);
        }
        #endregion
    }
}
