/*
 * Decides whether a user may work on a fire incident, inspection, complaint, permit or violation
 * case, given the user's security strings and the kind of edit requested. CheckCaseNarrAccess and
 * CheckCommonCaseAccess first copy their arguments into instance fields. They then look up the
 * case record by its number through the matching DALC, read the approver and related IDs from the
 * found record, and hand them to a private Check...Access method that reads those same fields. The
 * attachment and image entry points test their own permission string and then delegate to
 * CheckCommonCaseAccess; the image entry also stores the image security for later use. Each lookup
 * closes its file if still open and disposes its DALC and record in a finally block. Failures come
 * back as messages and are posted as error trace events on the EventBoard, which also delivers
 * trace-on events to this class.
 */
using System;
using System.Data.SqlTypes;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using QuaveVik.Zalvero.Business.Common;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using Helpers = QuaveVik.Zalvero.FieldOps.Melvato.Helpers;

namespace QuaveVik.Zalvero.FieldOps.Melvato.Helpers
{
    /// <summary>
    /// Implements IEventBoardSubscriber so the board can deliver events through
    /// EventBoard_EventPosted, and IDisposable so Dispose can drop the held reference. Request
    /// state lives in fields, so the result of a private check depends on which public check most
    /// recently ran on the same instance.
    /// </summary>
    public class CaseAccessManagerFMS : IDisposable, IEventBoardSubscriber
    {
        /// <summary>
        /// Read by every lookup for data file paths and by the fire incident lookup for the
        /// department state; Dispose(true) sets it to null.
        /// </summary>
        private QuasaLin _quasaLin; //HH Scope Objects
        /// <summary>
        /// Used to subscribe in the constructor and to post trace events from AddToLog; it is not
        /// reassigned after construction.
        /// </summary>
        private EventBoard _eventBoard;
        /// <summary>
        /// Mirrors the TraceOn value of the latest TraceOnEventArgs posted on the board; it starts
        /// false until such an event arrives.
        /// </summary>
        private bool _traceOn;
        /// <summary>
        /// Guards Dispose(bool) so its body runs once; later calls see true and do nothing.
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// Security settings for the current check; the private Check...Access methods read entry,
        /// narrative and approval flags from it, each compared against the exact string "1".
        /// </summary>
        private SecFmsString _secFMS; 
        /// <summary>
        /// Image security settings, assigned only by CheckCaseImageAccess and kept between calls;
        /// CheckFireIncidentAccess reads AttachImages from it when image-only editing is requested.
        /// </summary>
        private SecImgString _secImage; 
        /// <summary>
        /// Personnel ID and case number of the latest check; each call to CheckCaseNarrAccess or
        /// CheckCommonCaseAccess overwrites them together with the other request fields.
        /// </summary>
        private string _personnelID = string.Empty;
        private string _caseNumber = string.Empty;

        /// <summary>
        /// System of the latest check; the lookups use the system argument directly, not this
        /// field, when building data file paths.
        /// </summary>
        private ZalveroSystem _system;
        /// <summary>
        /// Edit and view request flags from the latest check, stored alongside the other request
        /// fields.
        /// </summary>
        private bool _toEdit;
        private bool _toView;
        /// <summary>
        /// Editing-mode flags from the latest check. The private checks branch on _editingImageOnly
        /// (fire incidents only) and _editingNarrOnly, so these must be assigned before any of
        /// those checks runs.
        /// </summary>
        private bool _editingNarrOnly;
        private bool _editingImageOnly;
        private bool _editingAttachmentOnly;

        /// <summary>
        /// Stores the collaborators and registers the new instance with the event board at once, so
        /// trace-on events can reach it from construction onward. A null eventBoard makes the
        /// AddSubscriber call throw NullReferenceException.
        /// </summary>
        public CaseAccessManagerFMS(QuasaLin quasaLin, EventBoard eventBoard)
        {
            _quasaLin = quasaLin;
            _eventBoard = eventBoard;

            _eventBoard.AddSubscriber(this);
        }

        /// <summary>
        /// Board callback for every posted event; only TraceOnEventArgs is acted on, and any other
        /// event type is ignored without error.
        /// </summary>
        public void EventBoard_EventPosted(object sender, System.EventArgs e)
        {
            if (e is TraceOnEventArgs)
            {
                OnTraceOn(sender, (TraceOnEventArgs)e);
            }
        }

        /// <summary>
        /// Copies the event's TraceOn value, so the latest event wins: a true followed by a false
        /// leaves _traceOn false.
        /// </summary>
        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }



        /// <summary>
        /// Looks up the case record for the given type and number, then returns the result of the
        /// matching private access check. When a record is found, the tuple comes straight from
        /// that check: access flag, message in the second element, third element empty. When no
        /// record is found, the lookup throws, or the case type has no branch, control reaches the
        /// end. It then returns false with an empty second element and the collected message,
        /// possibly empty, in the third.
        /// </summary>
        public (bool hasAccess, string errMsg, string Info) CheckCaseNarrAccess(CaseType caseType, ZalveroSystem system, SecFmsString secFMS,
                                          string personnelID, string caseNumber,
                                          bool toEdit, bool toView, bool narrOnly,
                                          bool imageOnly, bool attachmentOnly, string fdid)
        {
            // errMsg collects the message from whichever branch fails. hasAccess is not set to
            // true anywhere in this method, so true can only come from a private check's returned
            // tuple.
            var errMsg = string.Empty;
            var hasAccess = false;

            try
            {
                // These assignments must come before the switch because the private Check...Access
                // methods read the security and editing flags from fields, not from parameters.
                _secFMS = secFMS;
                _personnelID = personnelID;
                _caseNumber = caseNumber;
                _system = system;
                _toEdit = toEdit;
                _toView = toView;
                _editingNarrOnly = narrOnly;
                _editingImageOnly = imageOnly;
                _editingAttachmentOnly = attachmentOnly;


                // There is no default branch: a case type other than the five handled skips all
                // lookups and ends with false and an empty message.
                switch (caseType)
                {
                    // Fire incidents are tried in two stores: the N5_1A data first, then the FCTRL
                    // data if the first lookup finds nothing, cannot run or throws.
                    case CaseType.FireIncident:
                        N5_1a n5_1A = null;
                        N5_1aDALC n5_1aDALC = null;

                        fctrl fCtrl = null;
                        fctrlDALC fCtrlDALC = null;

                        var found = false;
                        try
                        {
                            n5_1A = new N5_1a();
                            n5_1A.AutoTrimFields = true;
                            // The data file location comes from _quasaLin.DataFilePath with the
                            // table name and the system's name. Fire incidents and inspections use
                            // the passed system, while complaints, permits and violations always
                            // use "FMS".
                            n5_1aDALC = new N5_1aDALC(_quasaLin.DataFilePath("N5_1A", system.ToString()));

                            if (n5_1aDALC != null)
                            {
                                n5_1A.tClearRec();
                                // The N5_1A key is the department state taken from
                                // _quasaLin.FDepart.State, the caller's fdid, the case number and
                                // exposure "0", so a record matches only for that department and
                                // exposure 0.
                                n5_1A.DeptState = _quasaLin.FDepart.State;
                                n5_1A.DeptFDID = fdid;
                                n5_1A.IncidentNum = caseNumber;
                                n5_1A.Exposure = "0";
                                // A match fills n5_1A through the ref argument. Only
                                // BtrStatus.OK counts as a match; any other status is treated
                                // as not found.
                                if (n5_1aDALC.GetEqual(ref n5_1A) == BtrStatus.OK)
                                {
                                    found = true;
                                    // Returning from inside the try still runs the finally block,
                                    // so the file is closed and both objects are disposed before
                                    // the caller receives the access result. ApprovalID is read
                                    // before that cleanup happens.
                                    return CheckFireIncidentAccess(n5_1A.ApprovalID);
                                }
                                else
                                    errMsg = "Unable to find Fire Incident in N5_1A DB: " + caseNumber;
                            }
                            else
                            {
                                errMsg = "Currently unable to access the Fire Incident database.";
                                AddToLog("CheckCaseNarrAccess", "N5_1aDalc is null for" + caseNumber, TraceLevel.Error);
                            }
                        }
                        catch (Exception ex)
                        {
                            // An exception from building the DALC or from the lookup is logged
                            // with full details, while the user-facing message carries only the
                            // case number; control then continues to the FCTRL attempt.
                            errMsg = "An error occured while validating this Fire Incident: " + caseNumber;
                            AddToLog("CheckCaseNarrAccess", "N5_1a Error for " + caseNumber + " Ex-" + ex.ToString(), TraceLevel.Error);
                        }
                        finally
                        {
                            // Cleanup runs on every path: the file is closed only if still open,
                            // then the DALC and the record are disposed and the locals nulled, so
                            // nothing from the first attempt carries into the fallback.
                            if (n5_1aDALC != null)
                            {
                                if (n5_1aDALC.FileIsOpen)
                                {
                                    n5_1aDALC.CloseFile();
                                }
                                n5_1aDALC.Dispose();
                                n5_1aDALC = null;
                            }

                            if (n5_1A != null)
                            {
                                n5_1A.Dispose();
                                n5_1A = null;
                            }
                        }
                        // When the first attempt did not return, execution continues to the FCTRL
                        // lookup. Every non-returning path there sets errMsg, so the message from
                        // the first attempt is always replaced.
                        if (found)
                            break;

                        // The fallback lookup in the FCTRL data is keyed only by incident number
                        // and exposure number "0", without the department fields used for N5_1A.
                        try
                        {
                            fCtrl = new fctrl();
                            fCtrl.AutoTrimFields = true;
                            fCtrlDALC = new fctrlDALC(_quasaLin.DataFilePath("FCTRL", system.ToString()));

                            if (fCtrlDALC != null)
                            {
                                fCtrl.tClearRec();
                                fCtrl.IncidentNum = caseNumber;
                                fCtrl.ExposureNum = "0";

                                if (fCtrlDALC.GetEqual(ref fCtrl) == BtrStatus.OK)
                                {
                                    // The approver passed on is the two approval parts joined:
                                    // ApprovalID "AB12" and ApprovalIDFix "7" give "AB127". The
                                    // case counts as approved when either part is non-empty.
                                    return CheckFireIncidentAccess(fCtrl.ApprovalID + fCtrl.ApprovalIDFix);
                                }
                                else
                                    errMsg = "Unable to find Fire Incident in Fctrl DB: " + caseNumber;
                            }
                            else
                            {
                                errMsg = "Currently unable to access the Fire Incident database.";
                                AddToLog("CheckCaseNarrAccess", "fCtrlDalc is null for " + caseNumber, TraceLevel.Error);
                            }
                        }
                        catch (Exception ex)
                        {
                            // If the fallback also throws, errMsg gets the generic fire incident
                            // message and the method later returns false with it.
                            errMsg = "An error occured while validating this Fire Incident: " + caseNumber;
                            AddToLog("CheckCaseNarrAccess", "fCtr error for " + caseNumber + " Ex-" + ex.ToString(), TraceLevel.Error);
                        }
                        finally
                        {
                            if (fCtrlDALC != null)
                            {
                                if (fCtrlDALC.FileIsOpen)
                                {
                                    fCtrlDALC.CloseFile();
                                }
                                fCtrlDALC.Dispose();
                                fCtrlDALC = null;
                            }

                            if (fCtrl != null)
                            {
                                fCtrl.Dispose();
                                fCtrl = null;
                            }
                        }
                        break;
                    // Inspections are looked up by number in the data file for the passed system;
                    // the approver and inspector IDs of the found record go to
                    // CheckInspectionAccess.
                    case CaseType.Inspection:
                        InspCtrl inspCtrl = null;
                        InspCtrlDALC inspCtrlDALC = null;
                        try
                        {
                            inspCtrl = new InspCtrl();
                            inspCtrl.AutoTrimFields = true;
                            inspCtrlDALC = new InspCtrlDALC(_quasaLin.DataFilePath("INSPCTRL", system.ToString()));

                            if (inspCtrlDALC != null)
                            {
                                // Unlike the other branches, no tClearRec call comes before the
                                // key; only InspectionNum is assigned before GetEqual.
                                inspCtrl.InspectionNum = caseNumber;

                                // Only BtrStatus.OK is a match. Any other status is logged and
                                // reported as not found.
                                if (inspCtrlDALC.GetEqual(ref inspCtrl) == BtrStatus.OK)
                                {
                                    // The record fields are read while inspCtrl is still alive;
                                    // the finally block below disposes it only after this
                                    // expression has produced the tuple.
                                    return CheckInspectionAccess(inspCtrl.ApprovedBy, inspCtrl.InspectorID);
                                }
                                else
                                {
                                    errMsg = "Unable to find Inspection: " + caseNumber;
                                    AddToLog("CheckCaseNarrAccess", "Inspection not found for " + caseNumber, TraceLevel.Error);
                                }
                            }
                            else
                            {
                                errMsg = "Currently unable to access the Inspection database.";
                                AddToLog("CheckCaseNarrAccess", "InspCtrlDalc is null for " + caseNumber, TraceLevel.Error);
                            }
                        }
                        catch (Exception ex)
                        {
                            errMsg = "An error occured while validating this Inspection: " + caseNumber;
                            AddToLog("CheckCaseNarrAccess", "Inspection Error for " + caseNumber + " Ex-" + ex.ToString(), TraceLevel.Error);
                        }
                        finally
                        {
                            // This is the same cleanup as the fire incident lookups: close if
                            // open, dispose the DALC, dispose the record. It runs on the return
                            // path above as well as after failures.
                            if (inspCtrlDALC != null)
                            {
                                if (inspCtrlDALC.FileIsOpen)
                                {
                                    inspCtrlDALC.CloseFile();
                                }
                                inspCtrlDALC.Dispose();
                                inspCtrlDALC = null;
                            }

                            if (inspCtrl != null)
                            {
                                inspCtrl.Dispose();
                                inspCtrl = null;
                            }
                        }
                        break;
                    // Complaints use the data file for the fixed "FMS" system regardless of the
                    // system argument; ApprovedBy and ComplOfficerID of the found complaint go to
                    // CheckComplaintAccess.
                    case CaseType.Complaint:
                        Cmplaint cmplaint = null;
                        CmplaintDALC cmplaintDALC = null;
                        try
                        {
                            cmplaint = new Cmplaint();
                            cmplaint.AutoTrimFields = true;
                            cmplaintDALC = new CmplaintDALC(_quasaLin.DataFilePath("CMPLAINT", "FMS"));

                            if (cmplaintDALC != null)
                            {
                                cmplaint.tClearRec();
                                cmplaint.ComplaintNum = caseNumber;

                                // Any status other than BtrStatus.OK is logged and reported as not
                                // found, with no separate message for other lookup outcomes.
                                var status = cmplaintDALC.GetEqual(ref cmplaint);
                                if (status == BtrStatus.OK)
                                {
                                    return CheckComplaintAccess(cmplaint.ApprovedBy, cmplaint.ComplOfficerID);
                                }
                                else
                                {
                                    errMsg = "CheckCommonCaseAccess - Unable to find Complaint: " + caseNumber;
                                    AddToLog("CheckCaseNarrAccess", "Complaint not found for " + caseNumber, TraceLevel.Error);
                                }
                            }
                            else
                            {
                                errMsg = "CheckCommonCaseAccess - Currently unable to access the Complaint database.";
                                AddToLog("CheckCaseNarrAccess", "ComplaintDalc is null for " + caseNumber, TraceLevel.Error);
                            }
                        }
                        catch (Exception ex)
                        {
                            errMsg = "An error occured while accessing this Complaint: " + caseNumber;
                            AddToLog("CheckCaseNarrAccess", "CitizenComplaint error for " + caseNumber + " Ex-" + ex.ToString(), TraceLevel.Error);
                        }
                        finally
                        {
                            if (cmplaintDALC != null)
                            {
                                if (cmplaintDALC.FileIsOpen)
                                {
                                    cmplaintDALC.CloseFile();
                                }
                                cmplaintDALC.Dispose();
                                cmplaintDALC = null;
                            }

                            if (cmplaint != null)
                            {
                                cmplaint.Dispose();
                                cmplaint = null;
                            }
                        }
                        break;
                    // Permits are found by PermitNum in the "FMS" data; ApprovedByID and
                    // EnteredByID of the record are passed to CheckPermitAccess.
                    case CaseType.Permits:
                        PrmtCtrl prmtCtrl = null;
                        PrmtCtrlDALC prmtCtrlDALC = null;
                        try
                        {
                            prmtCtrl = new PrmtCtrl();
                            prmtCtrl.AutoTrimFields = true;
                            prmtCtrlDALC = new PrmtCtrlDALC(_quasaLin.DataFilePath("PRMTCTRL", "FMS"));

                            if (prmtCtrlDALC != null)
                            {
                                prmtCtrl.tClearRec();
                                prmtCtrl.PermitNum = caseNumber;

                                if (prmtCtrlDALC.GetEqual(ref prmtCtrl) == BtrStatus.OK)
                                {
                                    return CheckPermitAccess(prmtCtrl.ApprovedByID, prmtCtrl.EnteredByID);
                                }
                                else
                                {
                                    errMsg = "CheckCommonCaseAccess - Unable to find Permit: " + caseNumber;
                                    AddToLog("CheckCaseNarrAccess", "Permit record not found for " + caseNumber, TraceLevel.Error);
                                }
                            }
                            else
                            {
                                errMsg = "CheckCommonCaseAccess - Currently unable to access the Permit database.";
                                AddToLog("CheckCaseNarrAccess", "PermitCtrlDalc is null for " + caseNumber, TraceLevel.Error);
                            }
                        }
                        catch (Exception ex)
                        {
                            errMsg = "CheckCommonCaseAccess - An error occured while accessing this Permit: " + caseNumber;
                            AddToLog("CheckCaseNarrAccess", "PermitCtrl error for " + caseNumber + " Ex-" + ex.ToString(), TraceLevel.Error);
                        }
                        finally
                        {
                            if (prmtCtrlDALC != null)
                            {
                                if (prmtCtrlDALC.FileIsOpen)
                                {
                                    prmtCtrlDALC.CloseFile();
                                }
                                prmtCtrlDALC.Dispose();
                                prmtCtrlDALC = null;
                            }

                            if (prmtCtrl != null)
                            {
                                prmtCtrl.Dispose();
                                prmtCtrl = null;
                            }
                        }
                        break;
                    // Violations are found by ViolationNum in the "FMS" data; ApprovedBy and
                    // EnteredID of the record are passed to CheckViolationAccess.
                    case CaseType.ViolationControl:
                        VioCtrl violCtrl = null;
                        VioCtrlDALC violCtrlDALC = null;
                        try
                        {
                            violCtrl = new VioCtrl();
                            violCtrl.AutoTrimFields = true;
                            violCtrlDALC = new VioCtrlDALC(_quasaLin.DataFilePath("VIOCTRL", "FMS"));

                            if (violCtrlDALC != null)
                            {
                                violCtrl.tClearRec();
                                violCtrl.ViolationNum = caseNumber;

                                if (violCtrlDALC.GetEqual(ref violCtrl) == BtrStatus.OK)
                                {
                                    return CheckViolationAccess(violCtrl.ApprovedBy, violCtrl.EnteredID);
                                }
                                else
                                {
                                    errMsg = "CheckCaseNarrAccess - Unable to find Violation: " + caseNumber;
                                    AddToLog("CheckCaseNarrAccess", "Violation not found for " + caseNumber, TraceLevel.Error);
                                }
                            }
                            else
                            {
                                errMsg = "CheckCaseNarrAccess - Currently unable to access the Violation database.";
                                AddToLog("CheckCaseNarrAccess", "ViolationCtrlDalc is null for " + caseNumber, TraceLevel.Error);
                            }
                        }
                        catch (Exception ex)
                        {
                            errMsg = "CheckCaseNarrAccess - An error occured while accessing this Violation: " + caseNumber;
                            AddToLog("CheckCaseNarrAccess", "ViolationCtrl error for " + caseNumber + " Ex-" + ex.ToString(), TraceLevel.Error);
                        }
                        finally
                        {
                            if (violCtrlDALC != null)
                            {
                                if (violCtrlDALC.FileIsOpen)
                                {
                                    violCtrlDALC.CloseFile();
                                }
                                violCtrlDALC.Dispose();
                                violCtrlDALC = null;
                            }

                            if (violCtrl != null)
                            {
                                violCtrl.Dispose();
                                violCtrl = null;
                            }
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // Catches what the per-branch handlers do not, such as an exception thrown while
                // closing or disposing inside a finally block. It only logs, leaving errMsg as the
                // branch left it.
                AddToLog("CheckCaseNarrAccess", "Error for " + caseNumber + " Ex-" + ex.ToString(), TraceLevel.Error);
            }

            // Reached only when no private check returned: access is false, the second element is
            // empty and errMsg sits in the third. For example, a missing inspection 42 gives
            // (false, "", "Unable to find Inspection: 42").
            return (hasAccess, "", errMsg);
        }

        /// <summary>
        /// Requires the add-attachment permission before any case lookup. Without it, the call
        /// returns false with the reason in the third element, and no fields are assigned and no
        /// files are opened. With it, the result is whatever CheckCommonCaseAccess returns for the
        /// same arguments.
        /// </summary>
        public (bool hasAccess, string errMsg, string Info) CheckCaseAttachmentAccess(CaseType caseType, ZalveroSystem system, SecFmsString secFMS, SecAttString secAttach,
                                          string personnelID, string caseNumber,
                                          bool toEdit, bool toView, bool narrOnly,
                                          bool imageOnly, bool attachmentOnly, string fdid)
        {
            // The flag counts as granted when it is either "Y" or "1"; any other value, including
            // lowercase "y" or an empty string, is a refusal.
            if (secAttach.AddAttachment != "Y" && secAttach.AddAttachment != "1")
            {
                return (false, "", "Not authorized to Add Attachments");
            }

            // secAttach is not kept in a field, so the shared checks see only the FMS security,
            // while _secImage keeps whatever the last image check stored.
            return CheckCommonCaseAccess(caseType, system, secFMS, personnelID, caseNumber,
                                          toEdit, toView, narrOnly, imageOnly, attachmentOnly, fdid);
        }
        /// <summary>
        /// Requires the maintain-images permission, stores the image security, then runs the common
        /// case check; a refusal returns false with the reason in the third element.
        /// </summary>
        public (bool hasAccess, string errMsg, string Info) CheckCaseImageAccess(CaseType caseType, ZalveroSystem system, SecFmsString secFMS, SecImgString secImage,
                                          string personnelID, string caseNumber,
                                          bool toEdit, bool toView, bool narrOnly,
                                          bool imageOnly, bool attachmentOnly, string fdid)
        {
            // As with attachments, either "Y" or "1" passes the gate, whereas the private checks
            // accept only "1" for their flags.
            if(secImage.MaintainImages != "Y" && secImage.MaintainImages != "1")
            {
                return (false, "", "Not authorized to Maintain Images");
            }

            // Assigned before delegating because CheckFireIncidentAccess reads AttachImages from
            // this field when imageOnly is true, and CheckCommonCaseAccess does not set it.
            _secImage = secImage;
            return CheckCommonCaseAccess(caseType, system, secFMS, personnelID, caseNumber,
                                          toEdit, toView, narrOnly, imageOnly, attachmentOnly, fdid);
        }

        /// <summary>
        /// Uses the same lookup sequence and result shape as CheckCaseNarrAccess, with log entries
        /// labelled with this method's name. The attachment and image checks also take this path
        /// once their permission tests pass.
        /// </summary>
        public (bool hasAccess, string errMsg, string Info) CheckCommonCaseAccess(CaseType caseType, ZalveroSystem system, SecFmsString secFMS,
                                                  string personnelID, string caseNumber,
                                                  bool toEdit, bool toView, bool narrOnly,
                                                  bool imageOnly, bool attachmentOnly, string fdid)
        {
            var errMsg = string.Empty;
            var hasAccess = false;

            try
            {
                // The fields are set here rather than passed down because the private checks take
                // only the record's personnel IDs as arguments.
                _secFMS = secFMS;
                _personnelID = personnelID;
                _caseNumber = caseNumber;
                _system = system;
                _toEdit = toEdit;
                _toView = toView;
                _editingNarrOnly = narrOnly;
                _editingImageOnly = imageOnly;
                _editingAttachmentOnly = attachmentOnly;
                
                // As in CheckCaseNarrAccess, an unmatched case type skips every branch and returns
                // false with an empty message.
                switch (caseType)
                {
                    case CaseType.FireIncident:
                        N5_1a n5_1a = null;
                        N5_1aDALC n5_1aDALC = null;
                        
                        fctrl fCtrl = null;
                        fctrlDALC fCtrlDALC = null;
                        
                        var found = false;
                        try
                        {
                            n5_1a = new N5_1a();
                            n5_1a.AutoTrimFields = true;
                            n5_1aDALC = new N5_1aDALC(_quasaLin.DataFilePath("N5_1A", system.ToString()));
                            
                            if (n5_1aDALC != null)
                            {
                                n5_1a.tClearRec();
                                // The key values match the narrative path: department state from
                                // _quasaLin, the caller's fdid, the case number and exposure "0".
                                n5_1a.DeptState = _quasaLin.FDepart.State;
                                n5_1a.DeptFDID = fdid;
                                n5_1a.IncidentNum = caseNumber;
                                n5_1a.Exposure = "0";
                                // On a match, GetEqual fills n5_1a through the ref argument, and
                                // ApprovalID is read from that filled record before the finally
                                // block disposes it.
                                if (n5_1aDALC.GetEqual(ref n5_1a) == BtrStatus.OK)
                                {
                                    found = true;
                                    return CheckFireIncidentAccess(n5_1a.ApprovalID);
                                }
                                else
                                    errMsg = "Unable to find Fire Incident in N5_1A DB: " + caseNumber;
                            }
                            else
                            {
                                errMsg = "Currently unable to access the Fire Incident database.";
                                AddToLog("CheckCommonCaseAccess", "N5_1ADalc is null for " + caseNumber, TraceLevel.Error);
                            }
                        }
                        catch (Exception ex)
                        {
                            errMsg = "An error occured while validating this Fire Incident: " + caseNumber;
                            AddToLog("CheckCommonCaseAccess", "N5_1A error for " + caseNumber + " Ex-" + ex.ToString(), TraceLevel.Error);
                        }
                        finally
                        {
                            if (n5_1aDALC != null)
                            {
                                if (n5_1aDALC.FileIsOpen)
                                {
                                    n5_1aDALC.CloseFile();
                                }
                                n5_1aDALC.Dispose();
                                n5_1aDALC = null;
                            }

                            if (n5_1a != null)
                            {
                                n5_1a.Dispose();
                                n5_1a = null;
                            }
                        }
                        if (found)
                            break;

                        // The FCTRL store is tried whenever the N5_1A attempt did not return, and
                        // the outcome of this second attempt replaces any earlier message.
                        try
                        {
                            fCtrl = new fctrl();
                            fCtrl.AutoTrimFields = true;
                            fCtrlDALC = new fctrlDALC(_quasaLin.DataFilePath("FCTRL", system.ToString()));

                            if (fCtrlDALC != null)
                            {
                                fCtrl.tClearRec();
                                fCtrl.IncidentNum = caseNumber;
                                fCtrl.ExposureNum = "0";

                                if (fCtrlDALC.GetEqual(ref fCtrl) == BtrStatus.OK)
                                {
                                    // This is the same joined approval value as the narrative
                                    // path; a non-empty result makes narrative-only edits require
                                    // approved-case rights.
                                    return CheckFireIncidentAccess(fCtrl.ApprovalID + fCtrl.ApprovalIDFix);
                                }
                                else
                                    errMsg = "Unable to find Fire Incident in Fctrl DB: " + caseNumber;
                            }
                            else
                            {
                                errMsg = "Currently unable to access the Fire Incident database.";
                                AddToLog("CheckCommonCaseAccess", "FctrlDalc is null for " + caseNumber, TraceLevel.Error);
                            }
                        }
                        catch (Exception ex)
                        {
                            errMsg = "An error occured while validating this Fire Incident: " + caseNumber;
                            AddToLog("CheckCommonCaseAccess", "Fctrl error for " + caseNumber + " Ex-" + ex.ToString(), TraceLevel.Error);
                        }
                        finally
                        {
                            if (fCtrlDALC != null)
                            {
                                if (fCtrlDALC.FileIsOpen)
                                {
                                    fCtrlDALC.CloseFile();
                                }
                                fCtrlDALC.Dispose();
                                fCtrlDALC = null;
                            }

                            if (fCtrl != null)
                            {
                                fCtrl.Dispose();
                                fCtrl = null;
                            }
                        }
                        break;
                    // Inspections are keyed only by number, in the data file for the passed
                    // system.
                    case CaseType.Inspection:
                        InspCtrl inspCtrl = null;
                        InspCtrlDALC inspCtrlDALC = null;
                        try
                        {
                            inspCtrl = new InspCtrl();
                            inspCtrl.AutoTrimFields = true;
                            inspCtrlDALC = new InspCtrlDALC(_quasaLin.DataFilePath("INSPCTRL", system.ToString()));

                            if (inspCtrlDALC != null)
                            {
                                // Only InspectionNum is assigned before the lookup here, with no
                                // tClearRec call as in the other branches.
                                inspCtrl.InspectionNum = caseNumber;

                                if (inspCtrlDALC.GetEqual(ref inspCtrl) == BtrStatus.OK)
                                {
                                    return CheckInspectionAccess(inspCtrl.ApprovedBy, inspCtrl.InspectorID);
                                }
                                else
                                {
                                    errMsg = "Unable to find Inspection: " + caseNumber;
                                    AddToLog("CheckCommonCaseAccess", "InspCtrl record not found for " + caseNumber, TraceLevel.Error);
                                }
                            }
                            else
                            {
                                errMsg = "Currently unable to access the Inspection database.";
                                AddToLog("CheckCommonCaseAccess", "InspCtrlDalc is null for " + caseNumber, TraceLevel.Error);
                            }
                        }
                        catch (Exception ex)
                        {
                            errMsg = "An error occured while validating this Inspection: " + caseNumber;
                            AddToLog("CheckCommonCaseAccess", "InspCtrl Error for " + caseNumber + " Ex-" + ex.ToString(), TraceLevel.Error);
                        }
                        finally
                        {
                            if (inspCtrlDALC != null)
                            {
                                if (inspCtrlDALC.FileIsOpen)
                                {
                                    inspCtrlDALC.CloseFile();
                                }
                                inspCtrlDALC.Dispose();
                                inspCtrlDALC = null;
                            }

                            if (inspCtrl != null)
                            {
                                inspCtrl.Dispose();
                                inspCtrl = null;
                            }
                        }
                        break;
                    case CaseType.Complaint:
                        Cmplaint cmplaint = null;
                        CmplaintDALC cmplaintDALC = null;
                        try
                        {
                            cmplaint = new Cmplaint();
                            cmplaint.AutoTrimFields = true;
                            // The fixed "FMS" system name is used for complaints whatever system
                            // was passed in.
                            cmplaintDALC = new CmplaintDALC(_quasaLin.DataFilePath("CMPLAINT", "FMS"));

                            if (cmplaintDALC != null)
                            {
                                cmplaint.tClearRec();
                                cmplaint.ComplaintNum = caseNumber;

                                if (cmplaintDALC.GetEqual(ref cmplaint) == BtrStatus.OK)
                                {
                                    return CheckComplaintAccess(cmplaint.ApprovedBy, cmplaint.ComplOfficerID);
                                }
                                else
                                {
                                    errMsg = "CheckCommonCaseAccess - Unable to find Complaint: " + caseNumber;
                                    AddToLog("CheckCommonCaseAccess", "Complaint record not found for " + caseNumber, TraceLevel.Error);
                                }
                            }
                            else
                            {
                                errMsg = "CheckCommonCaseAccess - Currently unable to access the Complaint database.";
                                AddToLog("CheckCommonCaseAccess", "CmlaintDalc is null for " + caseNumber, TraceLevel.Error);
                            }
                        }
                        catch (Exception ex)
                        {
                            errMsg = "An error occured while accessing this Complaint: " + caseNumber;
                            AddToLog("CheckCommonCaseAccess", "Complaint error for " + caseNumber + " Ex-" + ex.ToString(), TraceLevel.Error);
                        }
                        finally
                        {
                            if (cmplaintDALC != null)
                            {
                                if (cmplaintDALC.FileIsOpen)
                                {
                                    cmplaintDALC.CloseFile();
                                }
                                cmplaintDALC.Dispose();
                                cmplaintDALC = null;
                            }

                            if (cmplaint != null)
                            {
                                cmplaint.Dispose();
                                cmplaint = null;
                            }
                        }
                        break;
                    case CaseType.Permits:
                        PrmtCtrl prmtCtrl = null;
                        PrmtCtrlDALC prmtCtrlDALC = null;
                        try
                        {
                            prmtCtrl = new PrmtCtrl();
                            prmtCtrl.AutoTrimFields = true;
                            prmtCtrlDALC = new PrmtCtrlDALC(_quasaLin.DataFilePath("PRMTCTRL", "FMS"));

                            if (prmtCtrlDALC != null)
                            {
                                prmtCtrl.tClearRec();
                                prmtCtrl.PermitNum = caseNumber;

                                if (prmtCtrlDALC.GetEqual(ref prmtCtrl) == BtrStatus.OK)
                                {
                                    // EnteredByID is passed as the reporting personnel argument of
                                    // CheckPermitAccess.
                                    return CheckPermitAccess(prmtCtrl.ApprovedByID, prmtCtrl.EnteredByID);
                                }
                                else
                                {
                                    errMsg = "CheckCommonCaseAccess - Unable to find Permit: " + caseNumber;
                                    AddToLog("CheckCommonCaseAccess", "PermitCtrl record not found for " + caseNumber, TraceLevel.Error);
                                }
                            }
                            else
                            {
                                errMsg = "CheckCommonCaseAccess - Currently unable to access the Permit database.";
                                AddToLog("CheckCommonCaseAccess", "PrmtCtrlDalc is null for " + caseNumber, TraceLevel.Error);
                            }
                        }
                        catch (Exception ex)
                        {
                            errMsg = "CheckCommonCaseAccess - An error occured while accessing this Permit: " + caseNumber;
                            AddToLog("CheckCommonCaseAccess", "PrmtCtrl error for " + caseNumber + " Ex-" + ex.ToString(), TraceLevel.Error);
                        }
                        finally
                        {
                            if (prmtCtrlDALC != null)
                            {
                                if (prmtCtrlDALC.FileIsOpen)
                                {
                                    prmtCtrlDALC.CloseFile();
                                }
                                prmtCtrlDALC.Dispose();
                                prmtCtrlDALC = null;
                            }

                            if (prmtCtrl != null)
                            {
                                prmtCtrl.Dispose();
                                prmtCtrl = null;
                            }
                        }
                        break;
                    case CaseType.ViolationControl:
                        VioCtrl violCtrl = null;
                        VioCtrlDALC violCtrlDALC = null;
                        try
                        {
                            violCtrl = new VioCtrl();
                            violCtrl.AutoTrimFields = true;
                            // Violation data also comes from the fixed "FMS" file, keyed by
                            // ViolationNum.
                            violCtrlDALC = new VioCtrlDALC(_quasaLin.DataFilePath("VIOCTRL", "FMS"));

                            if (violCtrlDALC != null)
                            {
                                violCtrl.tClearRec();
                                violCtrl.ViolationNum = caseNumber;

                                if (violCtrlDALC.GetEqual(ref violCtrl) == BtrStatus.OK)
                                {
                                    return CheckViolationAccess(violCtrl.ApprovedBy, violCtrl.EnteredID);
                                }
                                else
                                {
                                    errMsg = "CheckCommonCaseAccess - Unable to find Violation: " + caseNumber;
                                    AddToLog("CheckCommonCaseAccess", "Violation record not found for " + caseNumber, TraceLevel.Error);
                                }
                            }
                            else
                            {
                                errMsg = "CheckCommonCaseAccess - Currently unable to access the Violation database.";
                                AddToLog("CheckCommonCaseAccess", "VioCtrlDalc is null for " + caseNumber, TraceLevel.Error);
                            }
                        }
                        catch (Exception ex)
                        {
                            errMsg = "CheckCommonCaseAccess - An error occured while accessing this Violation: " + caseNumber;
                            AddToLog("CheckCommonCaseAccess", "VioCtrl error for " + caseNumber + " Ex-" + ex.ToString(), TraceLevel.Error);
                        }
                        finally
                        {
                            if (violCtrlDALC != null)
                            {
                                if (violCtrlDALC.FileIsOpen)
                                {
                                    violCtrlDALC.CloseFile();
                                }
                                violCtrlDALC.Dispose();
                                violCtrlDALC = null;
                            }

                            if (violCtrl != null)
                            {
                                violCtrl.Dispose();
                                violCtrl = null;
                            }
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // Logs exceptions escaping the per-branch handlers, for example from cleanup in a
                // finally block, without changing errMsg.
                AddToLog("CheckCommonCaseAccess", "Error for " + caseNumber + " Ex-" + ex.ToString(), TraceLevel.Error);
            }

            // As in the narrative check, the message travels in the third element here, while the
            // private checks put theirs in the second.
            return (hasAccess, "", errMsg);
        }

        #region Shared Access Check methods

        /// <summary>
        /// Grants fire incident work when FireIncidentEntry is "1", then narrows it by the editing
        /// mode read from fields. Image-only editing is decided solely by AttachImages,
        /// narrative-only editing by NarrativeOnlyMaint plus approval rights, and any other mode
        /// keeps access. Info stays empty on every path.
        /// </summary>
        private (bool, string, string) CheckFireIncidentAccess(string approvingOfficer)
        {
            bool hasAccess = false;
            string errMsg = string.Empty;
            string Info = string.Empty;

            // The entry permission is checked first, so without it no other flag matters. Only the
            // exact string "1" passes, unlike the "Y" or "1" accepted by the attachment and image
            // gates.
            if (_secFMS.FireIncidentEntry != "1")
            {
                errMsg = "Not authorized to enter fire incidents";
                hasAccess = false;
                return (hasAccess, errMsg, Info);
            }

            // From here access starts true, and the branches below can only take it away.
            hasAccess = true;
            // Image-only is tested before narrative-only, so when both flags are set only the
            // image rule applies. _secImage holds what the latest CheckCaseImageAccess call stored
            // on this instance.
            if (_editingImageOnly)
            {
                if (_secImage.AttachImages != "1")
                {
                    errMsg = "Not authorized to attach images.";
                    hasAccess = false;
                }
                else
                    hasAccess = true;

                return (hasAccess, errMsg, Info);
            }

            // Narrative-only editing needs NarrativeOnlyMaint "1". For a case with a non-empty
            // approver, at least one of EditApprovedNarr or AddSuppNarrtoApprovedCase must also be
            // "1".
            if (_editingNarrOnly)
            {
                if (_secFMS.NarrativeOnlyMaint != "1")
                {
                    errMsg = "Not authorized to add narrative only";
                    hasAccess = false;
                }
                else
                {
                    // Worked case: approvingOfficer "AB127" with EditApprovedNarr "0" and
                    // AddSuppNarrtoApprovedCase "1" keeps access true. Setting both to "0" turns
                    // it false with the approved-narrative message. A null or empty approver skips
                    // this test.
                    if (!string.IsNullOrEmpty(approvingOfficer))
                    {
                        // only have access if given security to edit approved OR supplement approved
                        if (_secFMS.EditApprovedNarr != "1" && _secFMS.AddSuppNarrtoApprovedCase != "1")                            
                        {
                            hasAccess = false;
                            errMsg = "Not Authorized to edit approved narratives or add supplemental narratives to approved cases.";
                        }
                    }
                }

                return (hasAccess, errMsg, Info);
            }


            // Any editing mode other than image-only or narrative-only, including full edits and
            // views, is granted once the entry permission passes.
            return (hasAccess, errMsg, Info);
        }

        /// <summary>
        /// Follows the same structure as the fire incident check but is gated by InspectionEntry.
        /// With no image-only branch, an image-only request is granted once entry passes, unless
        /// narrative-only is also set.
        /// </summary>
        private (bool, string, string) CheckInspectionAccess(string approvingPersonnel, string reportingPersonnel)
        {
            bool hasAccess = false;
            string errMsg = string.Empty;
            string Info = string.Empty;

            // Without entry rights, the method returns at once with hasAccess false and the
            // message in the second element.
            if (_secFMS.InspectionEntry != "1")
            {
                errMsg = "Not authorized to enter fire inspections";
                hasAccess = false;
                return (hasAccess, errMsg, Info);
            }

            hasAccess = true;
            // The narrative-only rules match the fire incident check: NarrativeOnlyMaint must be
            // "1", and an approved inspection also needs one of the two approval rights.
            if (_editingNarrOnly)
            {
                if (_secFMS.NarrativeOnlyMaint != "1")
                {
                    errMsg = "Not authorized to add narrative only";
                    hasAccess = false;
                }
                else
                {
                    // A non-empty approvingPersonnel marks the inspection as approved for this
                    // rule; for example, ApprovedBy "P9" with neither approval right set yields
                    // false.
                    if (!string.IsNullOrEmpty(approvingPersonnel))
                    {
                        // only have access if given security to edit approved OR supplement approved
                        if (_secFMS.EditApprovedNarr != "1" && _secFMS.AddSuppNarrtoApprovedCase != "1")
                        {
                            hasAccess = false;
                            errMsg = "Not Authorized to edit approved narratives or add supplemental narratives to approved cases.";
                        }
                    }
                }

                return (hasAccess, errMsg, Info);
            }

            //if we are here then we have access
            return (hasAccess, errMsg, Info);
        }

        /// <summary>
        /// The permit check mirrors the inspection check, gated by PermitEntry; image-only requests
        /// are not tested separately.
        /// </summary>
        private (bool, string, string) CheckPermitAccess(string approvingPersonnel, string reportingPersonnel)
        {

            bool hasAccess = false;
            string errMsg = string.Empty;
            string Info = string.Empty;

            // Only "1" grants permit entry; any other value refuses with the permit message before
            // the editing mode is looked at.
            if (_secFMS.PermitEntry != "1")
            {
                errMsg = "Not authorized to enter Permits";
                hasAccess = false;
                return (hasAccess, errMsg, Info);
            }

            hasAccess = true;
            // Narrative-only permit edits follow the same NarrativeOnlyMaint and approved-case
            // rules as the other case types.
            if (_editingNarrOnly)
            {
                if (_secFMS.NarrativeOnlyMaint != "1")
                {
                    errMsg = "Not authorized to add narrative only";
                    hasAccess = false;
                }
                else
                {
                    if (!string.IsNullOrEmpty(approvingPersonnel))
                    {
                        // only have access if given security to edit approved OR supplement approved
                        if (_secFMS.EditApprovedNarr != "1" && _secFMS.AddSuppNarrtoApprovedCase != "1")
                        {
                            hasAccess = false;
                            errMsg = "Not Authorized to edit approved narratives or add supplemental narratives to approved cases.";
                        }
                    }
                }

                return (hasAccess, errMsg, Info);
            }

            //if we are here then we have access
            return (hasAccess, errMsg, Info);
        }

        /// <summary>
        /// The complaint check mirrors the inspection check, gated by ComplaintEntry, with
        /// ApprovedBy of the complaint as the approver.
        /// </summary>
        private (bool, string, string) CheckComplaintAccess(string approvingPersonnel, string reportingPersonnel)
        {
            bool hasAccess = false;
            string errMsg = string.Empty;
            string Info = string.Empty;

            // Only "1" grants complaint entry; any other value refuses at once.
            if (_secFMS.ComplaintEntry != "1")
            {
                errMsg = "Not authorized to enter Complaints";
                hasAccess = false;
                return (hasAccess, errMsg, Info);
            }

            hasAccess = true;
            // When narrative-only editing is requested, a complaint with a non-empty approver
            // needs EditApprovedNarr or AddSuppNarrtoApprovedCase besides NarrativeOnlyMaint.
            if (_editingNarrOnly)
            {
                if (_secFMS.NarrativeOnlyMaint != "1")
                {
                    errMsg = "Not authorized to add narrative only";
                    hasAccess = false;
                }
                else
                {
                    if (!string.IsNullOrEmpty(approvingPersonnel))
                    {
                        // only have access if given security to edit approved OR supplement approved
                        if (_secFMS.EditApprovedNarr != "1" && _secFMS.AddSuppNarrtoApprovedCase != "1")
                        {
                            hasAccess = false;
                            errMsg = "Not Authorized to edit approved narratives or add supplemental narratives to approved cases.";
                        }
                    }
                }

                return (hasAccess, errMsg, Info);
            }

            //if we are here then we have access
            return (hasAccess, errMsg, Info);
        }

        /// <summary>
        /// The violation check mirrors the inspection check, gated by ViolationEntry, with
        /// ApprovedBy of the violation record as the approver.
        /// </summary>
        private (bool, string, string) CheckViolationAccess(string approvingPersonnel, string reportingPersonnel)
        {
            bool hasAccess = false;
            string errMsg = string.Empty;
            string Info = string.Empty;

            // Only "1" grants violation entry; any other value refuses before the editing mode is
            // checked.
            if (_secFMS.ViolationEntry != "1")
            {
                errMsg = "Not authorized to enter Violations";
                hasAccess = false;
                return (hasAccess, errMsg, Info);
            }

            hasAccess = true;
            // For narrative-only edits, an unapproved violation needs only NarrativeOnlyMaint,
            // while an approved one also needs one of the two approval rights.
            if (_editingNarrOnly)
            {
                if (_secFMS.NarrativeOnlyMaint != "1")
                {
                    errMsg = "Not authorized to add narrative only";
                    hasAccess = false;
                }
                else
                {
                    if (!string.IsNullOrEmpty(approvingPersonnel))
                    {
                        // only have access if given security to edit approved OR supplement approved
                        if (_secFMS.EditApprovedNarr != "1" && _secFMS.AddSuppNarrtoApprovedCase != "1")
                        {
                            hasAccess = false;
                            errMsg = "Not Authorized to edit approved narratives or add supplemental narratives to approved cases.";
                        }
                    }
                }

                return (hasAccess, errMsg, Info);
            }

            //if we are here then we have access
            return (hasAccess, errMsg, Info);
        }
        #endregion 

        /// <summary>
        /// Sends a trace write event on the board, tagged with this class name, the calling method
        /// and the level; every call in this class passes TraceLevel.Error.
        /// </summary>
        private void AddToLog(string methodName, string errorMsg, TraceLevel traceLevel)
        {
            _eventBoard.PostEvent(this, new TraceWriteEventArgs("CaseAccessManagerFMS", methodName, errorMsg, traceLevel));
        }

        /// <summary>
        /// Runs the managed cleanup and suppresses finalization; calling it again has no further
        /// effect because of the _disposed guard.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Suppress finalization.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only the disposing path clears anything, dropping the _quasaLin reference. The flag is
        /// set even when disposing is false, so a later Dispose(true) does nothing.
        /// </summary>
        protected internal void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                if (disposing)
                {
                    if (_quasaLin != null)
                    {
                        _quasaLin = null;
                    }
                }
                _disposed = true;
            }
        }
    }
}
