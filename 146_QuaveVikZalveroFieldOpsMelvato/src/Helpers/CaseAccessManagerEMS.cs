/*
 * Decides whether a user may add to an EMS patient care record (PCR) case, and returns a flag, a
 * denial reason and a user-facing message. The public check methods copy their arguments into
 * instance fields, open the PCRCTRL data file read-only and fetch the record whose PcrNum equals
 * the case number. They then pass its approved-by and sealed-by values to CheckPCRAccess, which
 * applies permission and state rules using the stored security string and narrative-only flag.
 * Failures become a false result with a message, and the details are logged by posting trace
 * events to the shared event board. The instance subscribes to that board on construction to
 * receive trace-on changes.
 */
using System;
using System.Diagnostics;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;

namespace QuaveVik.Zalvero.FieldOps.Melvato.Helpers
{
    /// <summary>
    /// Implements IEventBoardSubscriber so the board can deliver events through
    /// EventBoard_EventPosted; IDisposable only drops the held references.
    /// </summary>
    public class CaseAccessManagerEMS : IDisposable, IEventBoardSubscriber
    {
        /// <summary>
        /// Used only to resolve the PCRCTRL data file path for the requested system.
        /// </summary>
        private QuasaLin _quasaLin;
        /// <summary>
        /// AddToLog posts through this reference, and Dispose sets it to null.
        /// </summary>
        private EventBoard _eventBoard;
        private bool _disposed;
        /// <summary>
        /// Holds the latest value received in a TraceOnEventArgs.
        /// </summary>
        private bool _traceOn;

        /// <summary>
        /// These fields hold the arguments of the most recent check. CheckPCRAccess reads _secEMS
        /// and _editingNarrOnly from here rather than from parameters, so a check must assign them
        /// before it calls CheckPCRAccess.
        /// </summary>
        private string _personnelID = string.Empty;
        private string _caseNumber = string.Empty;
        private SecEmsString _secEMS;
        private ZalveroSystem _system;
        private bool _toEdit;
        private bool _toView;
        private bool _editingNarrOnly;
        private bool _editingImageOnly;
        private bool _editingAttachmentOnly;

        /// <summary>
        /// Registers with the board at once, so a null eventBoard throws here; a null quasaLin only
        /// fails later, when a PCR lookup builds the file path.
        /// </summary>
        public CaseAccessManagerEMS(QuasaLin quasaLin, EventBoard eventBoard)
        {
            _quasaLin = quasaLin;

            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);
        }

        #region EventBoard Subscribers

        /// <summary>
        /// Method, that's called when another object posts an event to the Event board
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void EventBoard_EventPosted(object sender, EventArgs e)
        {
            // Only TraceOnEventArgs is handled; every other event type posted to the board is
            // ignored.
            if (e is TraceOnEventArgs)
                OnTraceOn(sender, (TraceOnEventArgs)e);
        }

        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }

        #endregion

        /// <summary>
        /// According to the case type, launch the appropriate validation:
        /// PCRs
        /// </summary>
        /// <param name="caseType"></param>
        /// <param name="secEMS"></param>
        /// <param name="personnelID"></param>
        /// <param name="caseNumber"></param>
        /// <param name="toEdit"></param>
        /// <param name="toView"></param>
        /// <param name="narrOnly"></param>
        /// <param name="imageOnly"></param>
        /// <param name="attachmentOnly"></param>
        /// <returns></returns>
        public (bool canAccessCase, string reason, string message) CheckCaseNarrAccess(CaseType caseType, ZalveroSystem system, SecEmsString secEMS,
                                                                             string personnelID, string caseNumber, bool toEdit,
                                                                             bool toView, bool narrOnly, bool imageOnly,
                                                                             bool attachmentOnly)
        {
            // Result paths: a non-EMSPatient case type skips the lookup and returns (false, "",
            // ""); a found record returns whatever CheckPCRAccess decides; a missing record or an
            // exception returns false with an empty reason and a message naming the case.
            string strMessage = string.Empty;
            bool canAccess = false;

            try
            {
                // Assigned before the lookup because CheckPCRAccess depends on these fields being
                // current for this call.
                _secEMS = secEMS;
                _personnelID = personnelID;
                _caseNumber = caseNumber;
                _system = system;
                _toEdit = toEdit;
                _toView = toView;
                _editingNarrOnly = narrOnly;
                _editingImageOnly = imageOnly;
                _editingAttachmentOnly = attachmentOnly;

                // Only EMS patient cases are looked up; any other case type falls through to the
                // default denial with an empty message.
                if (caseType == CaseType.EMSPatient)
                {
                    PcrCtrl pcrCtrl = null;
                    PcrCtrlDALC pcrCtrlDalc = null;
                    try
                    {
                        pcrCtrl = new PcrCtrl();
                        // CheckPCRAccess tests the officer fields with string.IsNullOrEmpty, so a
                        // whitespace-only value would count as present unless trimming removes it.
                        pcrCtrl.AutoTrimFields = true;

                        // The file is opened read-only and its path is built from the "PCRCTRL"
                        // name and the system's ToString value.
                        pcrCtrlDalc = new PcrCtrlDALC(_quasaLin.DataFilePath("PCRCTRL", system.ToString()), string.Empty, true, BtrFileMode.ReadOnly, -1, " ");

                        if (pcrCtrlDalc != null)
                        {
                            // PcrNum is set as the search value before GetEqual, which is called
                            // with key number 0.
                            pcrCtrl.PcrNum = caseNumber;

                            // Any status other than Success is reported as the PCR not being
                            // found, including errors that are not a missing key.
                            if (pcrCtrlDalc.GetEqual(ref pcrCtrl, 0) == BtrStatus.Success)
                            {
                                var pcrReason = CheckPCRAccess(pcrCtrl.QaApprovedBy, pcrCtrl.SealedBy);
                                // Returning inside the try still runs the finally block, so the
                                // file is closed and the record disposed before the caller
                                // receives the result.
                                return (pcrReason.canAccess, pcrReason.reason, pcrReason.message);
                            }
                            else
                            {
                                strMessage = string.Format("Unable to find PCR for : {0}", caseNumber);
                                AddToLog("CheckCaseNarrAccess", $"PcrCtrl record not found for {caseNumber}", TraceLevel.Error);
                            }
                        }
                        else
                        {
                            strMessage = "Currently unable to access the PCR database.";
                            AddToLog("CheckCaseNarrAccess", $"PcrCtrlDalc is null for {caseNumber}", TraceLevel.Error);
                           }
                    }
                    catch (Exception e)
                    {
                        // The user sees only the case number; the full exception text goes to the
                        // log.
                        strMessage = string.Format("An error occured while validating this PCR: {0}", caseNumber);
                        AddToLog("CheckCaseNarrAccess", $"PcrCtrl error for {caseNumber} Ex-{e.ToString()}", TraceLevel.Error);
                    }
                    finally
                    {
                        // Cleanup checks for null and for an open file because the constructor or
                        // the lookup may have thrown before either was ready; the file is closed
                        // before it is disposed.
                        if (pcrCtrlDalc != null)
                        {
                            if (pcrCtrlDalc.FileIsOpen)
                            {
                                pcrCtrlDalc.CloseFile();
                            }
                            pcrCtrlDalc.Dispose();
                            pcrCtrlDalc = null;
                        }

                        if (pcrCtrl != null)
                        {
                            pcrCtrl.Dispose();
                            pcrCtrl = null;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches failures outside the inner try, such as an exception thrown during
                // cleanup; the message is then empty, or holds the text from an earlier inner
                // failure.
                AddToLog("CheckCaseNarrAccess", $"Error for {caseNumber} Ex-{ex.ToString()}", TraceLevel.Error);
            }

            // Reached only when no access decision was made, so canAccess is still false here; for
            // example, an unknown case number returns (false, "", "Unable to find PCR for : 123").
            return (canAccess, "", strMessage);
        }

        /// <summary>
        /// According to the case type, launch the appropriate validation:
        /// PCRs
        /// </summary>
        /// <param name="caseType"></param>
        /// <param name="secEMS"></param>
        /// <param name="secAttach"></param>
        /// <param name="personnelID"></param>
        /// <param name="caseNumber"></param>
        /// <param name="toEdit"></param>
        /// <param name="toView"></param>
        /// <param name="narrOnly"></param>
        /// <param name="imageOnly"></param>
        /// <param name="attachmentOnly"></param>
        /// <returns></returns>
        public (bool canAccessCase, string reason, string message) CheckCaseAttachmentAccess(CaseType caseType, ZalveroSystem system, SecEmsString secEMS,
                                                                                        SecAttString secAttach, string personnelID, string caseNumber,
                                                                                        bool toEdit, bool toView, bool narrOnly, bool imageOnly,
                                                                                        bool attachmentOnly)
        {
            // security check
            if (secAttach.AddAttachment != "Y" && secAttach.AddAttachment != "1")
            {
                // The attachment right is checked before any file is opened. Only "Y" or "1" pass,
                // so "N", "y" or an empty value are denied, and the text is returned as the
                // message, not as the reason.
                return (false, "", "Not authorized to Add Attachments");
            }

            // Once the attachment right is granted, the decision rests entirely on the shared PCR
            // rules.
            return CheckCommonCaseAccess(caseType, system, secEMS, personnelID, caseNumber, toEdit, toView, narrOnly, imageOnly, attachmentOnly);
        }

        /// <summary>
        /// According to the case type, launch the appropriate validation:
        /// PCRs
        /// </summary>
        /// <param name="caseType"></param>
        /// <param name="secEMS"></param>
        /// <param name="personnelID"></param>
        /// <param name="caseNumber"></param>
        /// <param name="toEdit"></param>
        /// <param name="toView"></param>
        /// <param name="narrOnly"></param>
        /// <param name="imageOnly"></param>
        /// <param name="attachmentOnly"></param>
        /// <returns></returns>
        public (bool canAccessCase, string reason, string message) CheckCaseImageAccess(CaseType caseType, ZalveroSystem system, SecEmsString secEMS,
                                                                                        string personnelID, string caseNumber,
                                                                                        bool toEdit, bool toView, bool narrOnly, bool imageOnly,
                                                                                        bool attachmentOnly)
        {
            // Every call is denied, whatever the arguments, and no record is read.
            return (false, "", "Imaging not supported in EMS");
        }

        /// <summary>
        /// According to the case type, launch the appropriate validation:
        /// PCRs
        /// </summary>
        /// <param name="caseType"></param>
        /// <param name="secEMS"></param>
        /// <param name="personnelID"></param>
        /// <param name="caseNumber"></param>
        /// <param name="toEdit"></param>
        /// <param name="toView"></param>
        /// <param name="narrOnly"></param>
        /// <param name="imageOnly"></param>
        /// <param name="attachmentOnly"></param>
        /// <returns></returns>
        public (bool canAccessCase, string reason, string message) CheckCommonCaseAccess(CaseType caseType, ZalveroSystem system, SecEmsString secEMS,
                                                                                        string personnelID, string caseNumber,
                                                                                        bool toEdit, bool toView, bool narrOnly, bool imageOnly,
                                                                                        bool attachmentOnly)
        {
            // Follows the same lookup and result paths as CheckCaseNarrAccess, logging under its
            // own method name.
            string strMessage = string.Empty;
            bool canAccess = false;

            try
            {
                // Set before the lookup so that CheckPCRAccess sees this call's security string
                // and narrative-only flag.
                _secEMS = secEMS;
                _personnelID = personnelID;
                _caseNumber = caseNumber;
                _system = system;
                _toEdit = toEdit;
                _toView = toView;
                _editingNarrOnly = narrOnly;
                _editingImageOnly = imageOnly;
                _editingAttachmentOnly = attachmentOnly;

                if (caseType == CaseType.EMSPatient)
                {
                    PcrCtrl pcrCtrl = null;
                    PcrCtrlDALC pcrCtrlDalc = null;
                    try
                    {
                        pcrCtrl = new PcrCtrl();
                        pcrCtrl.AutoTrimFields = true;

                        pcrCtrlDalc = new PcrCtrlDALC(_quasaLin.DataFilePath("PCRCTRL", system.ToString()), string.Empty, true, BtrFileMode.ReadOnly, -1, " ");

                        if (pcrCtrlDalc != null)
                        {
                            pcrCtrl.PcrNum = caseNumber;

                            // Only Success leads on to the rule checks; any other status is
                            // reported as a missing PCR.
                            if (pcrCtrlDalc.GetEqual(ref pcrCtrl, 0) == BtrStatus.Success)
                            {
                                var pcrReason = CheckPCRAccess(pcrCtrl.QaApprovedBy, pcrCtrl.SealedBy);
                                return (pcrReason.canAccess, pcrReason.reason, pcrReason.message);
                            }
                            else
                            {
                                strMessage = string.Format("Unable to find PCR for : {0}", caseNumber);
                                AddToLog("CheckCommonCaseAccess", $"PcrCtrl record not found for {caseNumber}", TraceLevel.Error);
                            }
                        }
                        else
                        {
                            strMessage = "Currently unable to access the PCR database.";
                            AddToLog("CheckCommonCaseAccess", $"PcrCtrlDalc is null for {caseNumber}", TraceLevel.Error);
                        }
                    }
                    catch (Exception e)
                    {
                        strMessage = string.Format("An error occured while validating this PCR: {0}", caseNumber);
                        AddToLog("CheckCommonCaseAccess", $"PcrCtrl error for {caseNumber} Ex-{e.ToString()}", TraceLevel.Error);
                    }
                    finally
                    {
                        // The file is closed only if it is open and is disposed before the record,
                        // whichever path left the try.
                        if (pcrCtrlDalc != null)
                        {
                            if (pcrCtrlDalc.FileIsOpen)
                            {
                                pcrCtrlDalc.CloseFile();
                            }
                            pcrCtrlDalc.Dispose();
                            pcrCtrlDalc = null;
                        }

                        if (pcrCtrl != null)
                        {
                            pcrCtrl.Dispose();
                            pcrCtrl = null;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Reached for failures outside the inner try; the message then keeps any text set
                // before the failure.
                AddToLog("CheckCommonCaseAccess", $"PcrCtrl error for {caseNumber} Ex-{ex.ToString()}", TraceLevel.Error);
            }

            // Only the default outcomes reach here, so access is always false at this point.
            return (canAccess, "", strMessage);
        }

        /// <summary>
        /// Checks the security for the PCRs.
        /// PCRs can only be modified if:
        /// The person has the rights to enter PCRs.
        /// The PCR is not sealed.
        /// The PCR is not approved.
        /// When editing the narrative only, the person has the right to edit unsealed narratives.
        /// </summary>
        /// <param name="approvingOfficer"></param>
        /// <param name="sealingOfficer"></param>
        /// <returns></returns>
        private (bool canAccess, string reason, string message) CheckPCRAccess(string approvingOfficer, string sealingOfficer)
        {
            // The rules are applied in order and the first failure returns. For example, a PCR
            // that is both sealed and approved is denied with the sealed reason. The message is
            // always empty here; denials are carried in reason.
            bool canAccess = false;
            string strReason = string.Empty;
            string strMessage = string.Empty;

            // 1. The officer has to be alowed to enter PCRs.
            if (_secEMS.accessPcrEntry != "1")
            {
                // Only the exact value "1" grants entry rights; unlike the attachment flag, "Y" is
                // not accepted.
                strReason = "Not authorized to enter PCR cases";
                canAccess = false;
                return (canAccess, strReason, strMessage);
            }
            else
            {
                canAccess = true;
            }

            // 2. The PCR can not be sealed.
            if (!string.IsNullOrEmpty(sealingOfficer))
            {
                // Any non-empty sealing officer blocks access, whoever the current user is.
                strReason = "Not authorized to add to sealed PCRs";
                canAccess = false;
                return (canAccess, strReason, strMessage);
            }
            else
            {
                canAccess = true;
            }

            // 3. The PCR can not be approved.
            if (!string.IsNullOrEmpty(approvingOfficer))
            {
                // Only reached when the record is unsealed, so a sealed record never gets this
                // reason.
                strReason = "Not authorized to add to approved PCRs";
                canAccess = false;
                return (canAccess, strReason, strMessage);
            }
            else
            {
                canAccess = true;
            }

            // An unsealed, unapproved PCR is granted at this point unless the call is
            // narrative-only, which also requires the right to edit everyone's unsealed
            // narratives.
            if (_editingNarrOnly)
            {
                if (_secEMS.editEveryonesUnsealedNarratives != "1")
                {
                    // For example, with accessPcrEntry "1" and editEveryonesUnsealedNarratives
                    // "0", a narrative-only edit is denied while any other edit is allowed.
                    canAccess = false;
                    strReason = "Not Authorized to edit unsealed narratives.";
                }
                return (canAccess, strReason, strMessage);
            }
            else
            {
                return (canAccess, strReason, strMessage);
            }
        }

        /// <summary>
        /// Add a trace message to the log
        /// </summary>
        /// <param name="methodName"></param>
        /// <param name="errorMsg"></param>
        /// <param name="traceLevel"></param>
        private void AddToLog(string methodName, string errorMsg, TraceLevel traceLevel)
        {
            // Posts a trace event tagged with the class name and the calling method; every call in
            // this class passes TraceLevel.Error.
            _eventBoard.PostEvent(this, new TraceWriteEventArgs("CaseAccessManagerEMS", methodName, errorMsg, traceLevel));
        }

        /// <summary>
        /// Dispose out CaseAccessManagerEMS
        /// </summary>
        public void Dispose()
        {
            // Call Dispose(true) with disposing parameter true
            Dispose(true);
            // Call SuppressFinalize here in order to take the CaseAccessManagerEMS out of the finalization chain
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose our stuff :)
        /// </summary>
        /// <param name="disposing"></param>
        protected internal void Dispose(bool disposing)
        {
            // The flag makes repeated Dispose calls do nothing after the first.
            if (!_disposed)
            {
                if (disposing)
                {
                    if (_quasaLin != null)
                    {
                        // Only references are cleared; each check opens and closes its own data
                        // file, so nothing stays open here.
                        _quasaLin = null;
                    }
                    if (_eventBoard != null)
                    {
                        _eventBoard = null;
                    }
                }

                // Set whether or not disposing is true, so a later call skips the cleanup.
                _disposed = true;
            }
        }
    }
}
