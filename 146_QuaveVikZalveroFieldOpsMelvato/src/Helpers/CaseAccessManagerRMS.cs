/*
 * Decides whether an officer may open, edit or view one case record of seven case types, and
 * returns a tuple of an allowed flag, a refusal message and a detail text. A public entry point
 * first copies the request into fields: rights, personnel ID, case number, system, and the edit,
 * view and narrative flags. It then reads the case record read-only through that type's
 * data-access class and passes the record to a per-type check. Each check runs an optional
 * cross-agency step, the case lock, a narrative-only shortcut, the module right, then ownership,
 * sensitive-content and edit/view rights, returning at the first refusal. Failures are posted as
 * trace events on the shared EventBoard, which also delivers the trace flag back.
 */
using System;
using System.Diagnostics;
using System.IO;

using QuaveVik.Zalvero.Business.Common;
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
    /// The instance subscribes to the EventBoard when it is constructed. Its fields hold the
    /// context of the request being checked, so the private checks read them instead of taking
    /// parameters. Each public call overwrites whatever the previous call stored there.
    /// </summary>
    public class CaseAccessManagerRMS : IDisposable, IEventBoardSubscriber
    {
        #region variables
        
        /// <summary>
        /// Supplies data file paths, disk prefixes and installation settings to every lookup in the
        /// class. The settings read here are CentralPoliceDB, StatePolice, LapPakInstalled and
        /// Depart.State.
        /// </summary>
        private QuasaLin _quasaLin;
        /// <summary>
        /// Posts are sent here through AddToLog, and board events come back through
        /// EventBoard_EventPosted.
        /// </summary>
        private EventBoard _eventBoard;
        /// <summary>
        /// Written by OnTraceOn; AddToLog posts its events without reading this flag.
        /// </summary>
        private bool _traceOn;
        
        private bool _disposed;
        
        /// <summary>
        /// Compared with officer IDs on each record, and wrapped in commas when it is searched for
        /// inside the assisting-officer ID strings returned by OfficerManager.
        /// </summary>
        private string _personnelID = string.Empty;
        /// <summary>
        /// Used as the key for lock, officer, offense and drug lookups.
        /// CheckMultiAgencyAccessToRecord also compares it with the literal "NEW".
        /// </summary>
        private string _caseNumber = string.Empty;
        /// <summary>
        /// Every RMS right is tested against the string "1". Any other value, including empty,
        /// counts as not granted.
        /// </summary>
        private SecRmsString _secRMS;
        /// <summary>
        /// Chooses the data file set that DataFilePath resolves. ZalveroSystem.None makes the
        /// offense and drug lookups use a fixed file name on disk 4 instead.
        /// </summary>
        private ZalveroSystem _system;
        /// <summary>
        /// Both _toEdit and _toView may be true together. The edit block of a check then has to
        /// pass before its view block runs, and with neither flag set only the earlier steps
        /// decide.
        /// </summary>
        private bool _toEdit;
        private bool _toView;
        /// <summary>
        /// When true, each per-type check returns right after the lock step. The module, ownership
        /// and sensitive-content rights are skipped; some types still apply an approval test first.
        /// </summary>
        private bool _editingNarrOnly;
        private bool _editingImageOnly;
        private bool _editingAttachmentOnly;

        #endregion
        
        #region Constructor

        /// <summary>
        /// Registers with the board at once, so events can arrive before any check runs. The
        /// arguments are not checked, so a null eventBoard throws a NullReferenceException on the
        /// AddSubscriber call.
        /// </summary>
        public CaseAccessManagerRMS(QuasaLin quasaLin, EventBoard eventBoard)
        {
            _quasaLin = quasaLin;
            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);
        }

        /// <summary>
        /// Called by the EventBoard for every posted event. Only TraceOnEventArgs changes state
        /// here; every other event type is ignored.
        /// </summary>
        public void EventBoard_EventPosted(object sender, EventArgs e)
        {
            if (e is TraceOnEventArgs) OnTraceOn(sender, (TraceOnEventArgs)e);
        }
        
        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }

        #endregion
        
        #region Public Methods

        // CheckCaseNarrAccess returns 3 elements:  validCase, lockedCaseMessage, nonLockedCaseMessage
        public (bool, string, string) CheckCaseNarrAccess(CaseType caseType, ZalveroSystem system, SecRmsString secRMS, string personnelID, string caseNumber, bool toEdit, bool toView, bool narrOnly, bool imageOnly, bool attachmentOnly)
        {
            // mes collects the user-facing failure text. ok is never set to true, so every path
            // that reaches the final return reports failure, and only a per-type check returning
            // from inside a branch can report success.
            string mes = string.Empty;
            bool ok = false;

            try
            {
                // These fields must be set before the switch, because the per-type checks and
                // their helpers (lock, officer, drug and agency lookups) read them rather than
                // taking parameters.
                _secRMS = secRMS;
                _personnelID = personnelID;
                _caseNumber = caseNumber;
                _system = system;
                _toEdit = toEdit;
                _toView = toView;
                _editingNarrOnly = narrOnly;
                _editingImageOnly = imageOnly;
                _editingAttachmentOnly = attachmentOnly;

                // Each branch opens its own data file read-only and loads the record whose key
                // equals caseNumber. On success it returns the per-type check's tuple unchanged. A
                // missing record or an exception sets mes and breaks to the final return. A
                // caseType outside the seven handled values matches no branch and returns (false,
                // "", "").
                switch (caseType)
                {
                        case CaseType.Accident:
                            #region Accident
                            // Accident records come from one of two files: the ACTRL control file
                            // when StateUsesACtrl is true for the department's state code,
                            // otherwise the CRASH file.
                            ACtrl ctrl = null;
                            ACtrlDALC ctrlDalc = null;
                            Crash crash = null;
                            CrashDALC crashDalc = null;

                            if (StateUsesACtrl())
                            {
                                try
                                {
                                    ctrl = new ACtrl();
                                    ctrl.AutoTrimFields = true;
                                    ctrl.AccidentNum = caseNumber;
                                    ctrlDalc = new ACtrlDALC(_quasaLin.DataFilePath("ACTRL", _system.ToString().ToUpper()), string.Empty, true, BtrFileMode.AccessReadOnly, -1, " ");
                                    if (ctrlDalc != null)
                                    {
                                        // A found ACtrl record supplies the officer, assisting and
                                        // approving IDs itself, and its HasBeenSaved value of "Y"
                                        // becomes the hasBeenSaved flag. Passing usingActrl true
                                        // tells CheckAccidentAccess not to look the officers up
                                        // again through OfficerManager.
                                        if (ctrlDalc.GetEqual(ref ctrl) == BtrStatus.Success) return CheckAccidentAccess(ctrl.OfficerID, ctrl.AssistingID, ctrl.ApprovingID, ctrl.Troop, ctrl.Barracks, ctrl.HasBeenSaved == "Y", true);
                                        // Any GetEqual status other than Success is reported as
                                        // not found, whatever status code the data layer gave.
                                        mes = "Unable to find Crash: " + caseNumber;
                                        AddToLog("CheckCaseNarrAccess-Crashes", "No Actrl record found for " + caseNumber, TraceLevel.Error);
                                    }
                                    else
                                    {
                                        mes = "Currently unable to access the Crash database.";
                                        AddToLog("CheckCaseNarrAccess-Crashes", "ActrlDalc is null", TraceLevel.Error);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    mes = "An error occured while accessing this crash: " + caseNumber;
                                    AddToLog("CheckCaseNarrAccess-Crashes", "Actrl Error-" + ex, TraceLevel.Error);
                                }
                                finally
                                {
                                    // A finally block runs after the return expression inside try
                                    // has been evaluated. The ACTRL file is therefore closed and
                                    // disposed only after CheckAccidentAccess has produced its
                                    // tuple, and also on the not-found and exception paths.
                                    if (ctrlDalc != null)
                                    {
                                        // CloseFile is called only when the file reports open;
                                        // Dispose runs in either case.
                                        if (ctrlDalc.FileIsOpen) ctrlDalc.CloseFile();
                                        ctrlDalc.Dispose();
                                        ctrlDalc = null;
                                    }

                                    if (ctrl != null)
                                    {
                                        ctrl.Dispose();
                                        ctrl = null;
                                    }
                                }
                                // Leaves the switch so that ACtrl states never fall through to the
                                // CRASH lookup below, even when the ACTRL lookup failed.
                                break;
                            }

                            try
                            {
                                crash = new Crash();
                                crash.AutoTrimFields = true;
                                crash.CaseNum = caseNumber;
                                crashDalc = new CrashDALC(_quasaLin.DataFilePath("CRASH",
                                    _system.ToString().ToUpper()), string.Empty, true,
                                    BtrFileMode.AccessReadOnly, -1, " ");
                                if (crashDalc != null)
                                {
                                    if (crashDalc.GetEqual(ref crash) == BtrStatus.Success)
                                    {
                                        // A CRASH record carries only troop and barracks, so empty
                                        // officer IDs are passed with hasBeenSaved true and
                                        // usingActrl false. CheckAccidentAccess then fills in the
                                        // reporting, assisting and approving officers from
                                        // OfficerManager.
                                        return CheckAccidentAccess("", "", "", crash.Troop, crash.Barracks, true, false);
                                    }
                                    else
                                    {
                                        mes = "Unable to find Crash: " + caseNumber;
                                        AddToLog("CheckCaseNarrAccess-Crashes", "Crash record not found for " + caseNumber, TraceLevel.Error);
                                    }
                                }
                                else
                                {
                                    mes = "Currently unable to access the Crash database.";
                                    AddToLog("CheckCaseNarrAccess-Crashes", "CrashDalc is null", TraceLevel.Error);
                                }
                            }
                            catch (Exception ex)
                            {
                                mes = "An error occured while accessing this crash: " + caseNumber;
                                AddToLog("CheckCaseNarrAccess-Crashes", "CrashDalc error for " + caseNumber + " Ex-" + ex,
                                    TraceLevel.Error);
                            }
                            finally
                            {
                                if (crashDalc != null)
                                {
                                    if (crashDalc.FileIsOpen) crashDalc.CloseFile();
                                    crashDalc.Dispose();
                                    crashDalc = null;
                                }

                                if (crash != null)
                                {
                                    crash.Dispose();
                                    crash = null;
                                }
                            }
                            break;

                            #endregion
                        case CaseType.Incident:
                            #region Incident
                            Incident pi = null;
                            IncidentDALC piDALC = null;

                            try
                            {
                                pi = new Incident();
                                pi.AutoTrimFields = true;
                                // Uses the system parameter, not _system; both hold the same value
                                // after the assignments above.
                                piDALC = new IncidentDALC(_quasaLin.DataFilePath("INCIDENT", system.ToString().ToUpper()), string.Empty, true, BtrFileMode.AccessReadOnly, -1, " ");

                                if (piDALC != null)
                                {
                                    pi.IncidentNum = caseNumber;
                                    if (piDALC.GetEqual(ref pi) == BtrStatus.Success)
                                    {
                                        // A voided incident (VoidedYN "Y") is refused here before
                                        // CheckIncidentAccess is called. Other incidents go to the
                                        // full check.
                                        if (pi.VoidedYN != "Y") return CheckIncidentAccess(pi);
                                        mes = "Incident has been voided. No updates allowed.";
                                    }
                                    else
                                    {
                                        mes = "Unable to find incident: " + caseNumber;
                                        AddToLog("CheckCaseNarrAccess", "Incident not found for " + caseNumber, TraceLevel.Error);
                                    }
                                }
                                else
                                {
                                    mes = "Currently unable to access the Incident database.";
                                    AddToLog("CheckCaseNarrAccess", "IncidentDalc is null", TraceLevel.Error);
                                }
                            }
                            catch (Exception ex)
                            {
                                mes = "An error occured while validating this incident: " + caseNumber;
                                AddToLog("CheckCaseNarrAccess", "Incident error for " + caseNumber + " Ex-" + ex, TraceLevel.Error);
                            }
                            finally
                            {
                                if (piDALC != null)
                                {
                                    if (piDALC.FileIsOpen) piDALC.CloseFile();
                                    piDALC.Dispose();
                                    piDALC = null;
                                }

                                if (pi != null)
                                {
                                    pi.Dispose();
                                    pi = null;
                                }
                            }
                            break;

                            #endregion
                        case CaseType.Arrest:
                            #region Arrest
                            Arrest a = null;
                            ArrestDALC arrestDALC = null;

                            try
                            {
                                a = new Arrest();
                                a.AutoTrimFields = true;
                                // This path keeps the system name's original casing, while the
                                // accident and incident paths upper-case it.
                                arrestDALC = new ArrestDALC(_quasaLin.DataFilePath("ARREST", system.ToString()), string.Empty, true, BtrFileMode.AccessReadOnly, -1, " ");

                                if (arrestDALC != null)
                                {
                                    a.ArrestNum = caseNumber;
                                    if (arrestDALC.GetEqual(ref a) == BtrStatus.Success)
                                    {
                                        // Voided arrests are refused here with a fixed message;
                                        // other arrests go to CheckArrestAccess, which includes
                                        // the expunged-offense test.
                                        if (a.VoidedYN != "Y") return CheckArrestAccess(a);
                                        mes = "Arrest has been voided. No updates allowed.";
                                    }
                                    else
                                    {
                                        mes = "Unable to find Arrest: " + caseNumber;
                                        AddToLog("CheckCaseNarrAccess", "Arrest not found for " + caseNumber, TraceLevel.Error);
                                    }
                                }
                                else
                                {
                                    mes = "Currently unable to access the Arrest database.";
                                    AddToLog("CheckCaseNarrAccess", "ArrestDalc is null for " + caseNumber, TraceLevel.Error);
                                }
                            }
                            catch (Exception ex)
                            {
                                mes = "An error occured while validating this Arrest: " + caseNumber;
                                AddToLog("CheckCaseNarrAccess", "Arrest error for " + caseNumber + " Ex-" + ex, TraceLevel.Error);
                            }
                            finally
                            {
                                if (arrestDALC != null)
                                {
                                    if (arrestDALC.FileIsOpen) arrestDALC.CloseFile();
                                    arrestDALC.Dispose();
                                    arrestDALC = null;
                                }

                                if (a != null)
                                {
                                    a.Dispose();
                                    a = null;
                                }
                            }
                            break;

                            #endregion
                        case CaseType.FieldInterview:
                            #region Field Interview
                            FI fi = null;
                            FIDALC fiDALC = null;

                            try
                            {
                                fi = new FI();
                                fi.AutoTrimFields = true;
                                fiDALC = new FIDALC(_quasaLin.DataFilePath("FI", system.ToString()), string.Empty, true, BtrFileMode.AccessReadOnly, -1, " ");

                                if (fiDALC != null)
                                {
                                    fi.FieldNum = caseNumber;
                                    // The field interview branch has no void test; any record
                                    // found goes straight to CheckFieldInterviewAccess.
                                    if (fiDALC.GetEqual(ref fi) == BtrStatus.Success) return CheckFieldInterviewAccess(fi);
                                    mes = "Unable to find Field Interview: " + caseNumber;
                                    AddToLog("CheckCaseNarrAccess", "Field Interview not found for " + caseNumber, TraceLevel.Error);
                                }
                                else
                                {
                                    mes = "Currently unable to access the Field Interview database.";
                                    AddToLog("CheckCaseNarrAccess", "FIDalc is null for " + caseNumber, TraceLevel.Error);
                                }
                            }
                            catch (Exception ex)
                            {
                                mes = "An error occured while validating this Field Interview: " + caseNumber;
                                AddToLog("CheckCaseNarrAccess", "Field Interview error for " + caseNumber + " Ex-" + ex, TraceLevel.Error);
                            }
                            finally
                            {
                                if (fiDALC != null)
                                {
                                    if (fiDALC.FileIsOpen) fiDALC.CloseFile();
                                    fiDALC.Dispose();
                                    fiDALC = null;
                                }

                                if (fi != null)
                                {
                                    fi.Dispose();
                                    fi = null;
                                }
                            }
                            break;

                            #endregion
                        case CaseType.Citation:
                            #region Citation
                            // Citations are keyed by CitationNum. A CitationAction of "V" refuses
                            // the citation as voided. Other citations also need the CITHDEXT
                            // extension record, because CheckCitHeadAccess takes its approval ID
                            // from there.
                            Cithead citation = null;
                            CitheadDALC citationDALC = null;

                            try
                            {
                                citation = new Cithead();
                                citation.AutoTrimFields = true;
                                citationDALC = new CitheadDALC(_quasaLin.DataFilePath("CITHEAD", system.ToString()), string.Empty, true, BtrFileMode.AccessReadOnly, -1, " ");
                                if (citationDALC != null)
                                {
                                    citation.CitationNum = caseNumber;
                                    if (citationDALC.GetEqual(ref citation) == BtrStatus.Success)
                                    {
                                        if (citation.CitationAction != "V")
                                        {
                                            CitHdExt ext = null;
                                            CitHdExtDALC extDALC = null;

                                            try
                                            {
                                                ext = new CitHdExt();
                                                ext.AutoTrimFields = true;
                                                // The extension path is built from _system
                                                // upper-cased, while the header path above uses
                                                // system as given.
                                                extDALC = new CitHdExtDALC(_quasaLin.DataFilePath("CITHDEXT", _system.ToString().ToUpper()), string.Empty, true, BtrFileMode.AccessReadOnly, -1, " ");
                                                if (extDALC != null)
                                                {
                                                    ext.CitationNum = caseNumber;
                                                    // A missing extension record does not stop the
                                                    // check. The record has tClearRec called on it and
                                                    // is passed on anyway.
                                                    if (extDALC.GetEqual(ref ext) != BtrStatus.Success) ext.tClearRec();
                                                    return CheckCitHeadAccess(citation, ext);
                                                }
                                            }
                                            catch (Exception ex)
                                            {
                                                mes = "CitHdExt DB Access Error";
                                                AddToLog("CheckCaseNarrAccess", "CitHdExt error for " + caseNumber + " Ex-" + ex, TraceLevel.Error);
                                            }
                                            finally
                                            {
                                                // This inner finally closes the extension file
                                                // before the outer finally closes the citation
                                                // header file. Both run after CheckCitHeadAccess has
                                                // returned its tuple.
                                                if (extDALC != null)
                                                {
                                                    if (extDALC.FileIsOpen) extDALC.CloseFile();
                                                    extDALC.Dispose();
                                                    extDALC = null;
                                                }

                                                if (ext != null)
                                                {
                                                    ext.Dispose();
                                                    ext = null;
                                                }
                                            }
                                        }
                                        else mes = "Citation has been voided. No updates allowed.";
                                    }
                                    else
                                    {
                                        mes = "Unable to find Citation: " + caseNumber;
                                        AddToLog("CheckCaseNarrAccess", "Citation not found for " + caseNumber, TraceLevel.Error);
                                    }
                                }
                                else
                                {
                                    mes = "Currently unable to access the Citation database.";
                                    AddToLog("CheckCaseNarrAccess", "CitHeadDalc is null for " + caseNumber, TraceLevel.Error);
                                }
                            }
                            catch (Exception ex)
                            {
                                mes = "An error occured while validating this Citation: " + caseNumber;
                                AddToLog("CheckCaseNarrAccess", "Citation error for " + caseNumber + " Ex-" + ex, TraceLevel.Error);
                            }
                            finally
                            {
                                if (citationDALC != null)
                                {
                                    if (citationDALC.FileIsOpen) citationDALC.CloseFile();
                                    citationDALC.Dispose();
                                    citationDALC = null;
                                }

                                if (citation != null)
                                {
                                    citation.Dispose();
                                    citation = null;
                                }
                            }
                            break;

                            #endregion
                        case CaseType.Warrant:
                            #region Warrant
                            Warrant w = null;
                            WarrantDALC warrantDALC = null;

                            try
                            {
                                w = new Warrant();
                                w.AutoTrimFields = true;
                                // Warrant and restraint paths are resolved from a file name alone,
                                // without a system argument.
                                warrantDALC = new WarrantDALC(_quasaLin.DataFilePath("WARRANT"), string.Empty, true, BtrFileMode.AccessReadOnly, -1, " ");

                                if (warrantDALC != null)
                                {
                                    w.WarrantNum = caseNumber;
                                    // Warrants have no void test in this branch; a found record
                                    // goes directly to CheckWarrantAccess.
                                    if (warrantDALC.GetEqual(ref w) == BtrStatus.Success) return CheckWarrantAccess(w);
                                    mes = "Unable to find Warrant: " + caseNumber;
                                    AddToLog("CheckCaseNarrAccess", "Warrant not found for " + caseNumber, TraceLevel.Error);
                                }
                                else
                                {
                                    mes = "Currently unable to access the Warrant database.";
                                    AddToLog("CheckCaseNarrAccess", "WarrantDalc is null for " + caseNumber, TraceLevel.Error);
                                }
                            }
                            catch (Exception ex)
                            {
                                mes = "An error occured while validating this Warrant: " + caseNumber;
                                AddToLog("CheckCaseNarrAccess", "Warrant error for " + caseNumber + " Ex-" + ex, TraceLevel.Error);
                            }
                            finally
                            {
                                if (warrantDALC != null)
                                {
                                    if (warrantDALC.FileIsOpen) warrantDALC.CloseFile();
                                    warrantDALC.Dispose();
                                    warrantDALC = null;
                                }

                                if (w != null)
                                {
                                    w.Dispose();
                                    w = null;
                                }
                            }
                            break;

                            #endregion
                        case CaseType.Restraint:
                            #region Restrain
                            Restrain r = null;
                            RestrainDALC restrainDALC = null;

                            try
                            {
                                r = new Restrain();
                                r.AutoTrimFields = true;
                                restrainDALC = new RestrainDALC(_quasaLin.DataFilePath("RESTRAIN"), string.Empty, true, BtrFileMode.AccessReadOnly, -1, " ");

                                if (restrainDALC != null)
                                {
                                    r.RestraintNum = caseNumber;
                                    // Restraint orders are keyed by RestraintNum, and a found
                                    // record goes directly to CheckRestrainAccess with no void
                                    // test.
                                    if (restrainDALC.GetEqual(ref r) == BtrStatus.Success) return CheckRestrainAccess(r);
                                    mes = "Unable to find Restraint Order: " + caseNumber;
                                    AddToLog("CheckCaseNarrAccess", "Restrain not found for " + caseNumber, TraceLevel.Error);
                                }
                                else
                                {
                                    mes = "Currently unable to access the Restrain database.";
                                    AddToLog("CheckCaseNarrAccess", "RestrainDalc is null for " + caseNumber, TraceLevel.Error);
                                }
                            }
                            catch (Exception ex)
                            {
                                mes = "An error occured while validating this Restrain: " + caseNumber;
                                AddToLog("CheckCaseNarrAccess", "Restrain error for " + caseNumber + " Ex-" + ex, TraceLevel.Error);
                            }
                            finally
                            {
                                if (restrainDALC != null)
                                {
                                    if (restrainDALC.FileIsOpen) restrainDALC.CloseFile();
                                    restrainDALC.Dispose();
                                    restrainDALC = null;
                                }

                                if (r != null)
                                {
                                    r.Dispose();
                                    r = null;
                                }
                            }
                            break;
                        #endregion
                }
            }
            catch (Exception ex)
            {
                // Catches exceptions that escape a branch's own handlers, such as one thrown while
                // closing or disposing a file inside a finally block. mes keeps whatever the
                // branch had already set.
                AddToLog("CheckCaseNarrAccess", "Error for " + caseNumber + " Ex-" + ex, TraceLevel.Error);
            }
            // Reached only when no per-type check returned. The middle element is always empty on
            // this path, so the reason is carried in the third element.
            return (ok, "", mes);
        }

        // CheckCaseAccess returns 3 elements:  validCase, lockedCaseMessage, nonLockedCaseMessage
        public (bool, string, string) CheckCaseAttachmentAccess(CaseType caseType, ZalveroSystem system, SecRmsString secRMS, SecAttString secAttach, string personnelID, string caseNumber, bool toEdit, bool toView, bool narrOnly, bool imageOnly, bool attachmentOnly)
        {
            // The attachment right counts either "Y" or "1" as granted, unlike the RMS rights,
            // which accept only "1". A refusal returns before any field is stored or any file is
            // opened.
            if ((secAttach.AddAttachment != "Y") && (secAttach.AddAttachment != "1"))
            {
                return (false, "", "Not authorized to Add Attachments");
            }

            // Once the attachment right passes, the case decision is the same one the image check
            // uses, through CheckCommonCaseAccess.
            return CheckCommonCaseAccess(caseType, system, secRMS, personnelID, caseNumber, toEdit, toView, narrOnly, imageOnly, attachmentOnly);
        }

        // CheckCaseAccess returns 3 elements:  validCase, lockedCaseMessage, nonLockedCaseMessage
        public (bool, string, string) CheckCaseImageAccess(CaseType caseType, ZalveroSystem system, SecRmsString secRMS, SecImgString secImage, string personnelID, string caseNumber, bool toEdit, bool toView, bool narrOnly, bool imageOnly, bool attachmentOnly)
        {
            // A refusal fills both message slots here, while the attachment refusal leaves the
            // middle one empty.
            if ((secImage.MaintainImages != "Y") && (secImage.MaintainImages != "1"))
            {
                return (false, "Missing Maintain Images Security Right", "Not authorized to Maintain Images");
            }

            return CheckCommonCaseAccess(caseType, system, secRMS, personnelID, caseNumber, toEdit, toView, narrOnly, imageOnly, attachmentOnly);
        }

        // CheckCaseAccess returns 3 elements:  validCase, lockedCaseMessage, nonLockedCaseMessage
        private (bool, string, string) CheckCommonCaseAccess(CaseType caseType, ZalveroSystem system, SecRmsString secRMS, string personnelID, string caseNumber, bool toEdit, bool toView, bool narrOnly, bool imageOnly, bool attachmentOnly)
        {
            // Mirrors CheckCaseNarrAccess branch for branch. The two differ only in log method
            // names and a few message texts, so a rule change made in one generally needs the same
            // change in the other.
            string mes = string.Empty;
            bool ok = false;

            try
            {
                _secRMS = secRMS;
                _personnelID = personnelID;
                _caseNumber = caseNumber;
                _system = system;
                _toEdit = toEdit;
                _toView = toView;
                _editingNarrOnly = narrOnly;
                _editingImageOnly = imageOnly;
                _editingAttachmentOnly = attachmentOnly;

                // The dispatch is the same as in CheckCaseNarrAccess. Whether the narrative-only,
                // image or attachment path applies depends only on the flags stored above, not on
                // which public method was called.
                switch (caseType)
                {
                    case CaseType.Accident:
                        #region Accident
                        ACtrl ctrl = null;
                        ACtrlDALC ctrlDalc = null;
                        Crash crash = null;
                        CrashDALC crashDalc = null;

                        // For the listed state codes, only the ACTRL control file is consulted; a
                        // failed lookup there breaks without trying CRASH.
                        if (StateUsesACtrl())
                        {
                            try
                            {
                                ctrl = new ACtrl();
                                ctrl.AutoTrimFields = true;
                                ctrl.AccidentNum = caseNumber;
                                ctrlDalc = new ACtrlDALC(_quasaLin.DataFilePath("ACTRL", _system.ToString().ToUpper()), string.Empty, true, BtrFileMode.AccessReadOnly, -1, " ");
                                if (ctrlDalc != null)
                                {
                                    // ACtrl supplies the officer IDs itself, so usingActrl is true
                                    // and OfficerManager is not asked again.
                                    if (ctrlDalc.GetEqual(ref ctrl) == BtrStatus.Success) return CheckAccidentAccess(ctrl.OfficerID, ctrl.AssistingID, ctrl.ApprovingID, ctrl.Troop, ctrl.Barracks, ctrl.HasBeenSaved == "Y", true);
                                    mes = "Unable to find Crash: " + caseNumber;
                                    AddToLog("CheckCommonCaseAccess", "Actrl record not found for " + caseNumber, TraceLevel.Error);
                                }
                                else
                                {
                                    mes = "Currently unable to access the Crash database.";
                                    AddToLog("CheckCommonCaseAccess", "ActrlDalc is null for " + caseNumber, TraceLevel.Error);
                                }
                            }
                            catch (Exception ex)
                            {
                                mes = "An error occured while accessing this crash: " + caseNumber;
                                AddToLog("CheckCommonCaseAccess", "Actrl error for " + caseNumber + "Ex-" + ex, TraceLevel.Error);
                            }
                            finally
                            {
                                if (ctrlDalc != null)
                                {
                                    if (ctrlDalc.FileIsOpen) ctrlDalc.CloseFile();
                                    ctrlDalc.Dispose();
                                    ctrlDalc = null;
                                }

                                if (ctrl != null)
                                {
                                    ctrl.Dispose();
                                    ctrl = null;
                                }
                            }
                            break;
                        }

                        try
                        {
                            crash = new Crash();
                            crash.AutoTrimFields = true;
                            crash.CaseNum = caseNumber;
                            crashDalc = new CrashDALC(_quasaLin.DataFilePath("CRASH",
                                _system.ToString().ToUpper()), string.Empty, true,
                                BtrFileMode.AccessReadOnly, -1, " ");
                            if (crashDalc != null)
                            {
                                if (crashDalc.GetEqual(ref crash) == BtrStatus.Success)
                                {
                                    // The CRASH path treats the accident as already saved and lets
                                    // CheckAccidentAccess fetch the officer IDs itself.
                                    return CheckAccidentAccess("", "", "", crash.Troop, crash.Barracks, true, false);
                                }
                                else
                                {
                                    mes = "Unable to find Crash: " + caseNumber;
                                    AddToLog("CheckCommonCaseAccess", "Crash record not found for " + caseNumber, TraceLevel.Error);
                                }
                            }
                            else
                            {
                                mes = "Currently unable to access the Crash database.";
                                AddToLog("CheckCommonCaseAccess", "CrashDalc is null for " + caseNumber, TraceLevel.Error);
                            }
                        }
                        catch (Exception ex)
                        {
                            mes = "An error occured while accessing this crash: " + caseNumber;
                            AddToLog("CheckCommonCaseAccess", "Crash error for " + caseNumber + " Ex-" + ex,
                                TraceLevel.Error);
                        }
                        finally
                        {
                            if (crashDalc != null)
                            {
                                if (crashDalc.FileIsOpen) crashDalc.CloseFile();
                                crashDalc.Dispose();
                                crashDalc = null;
                            }

                            if (crash != null)
                            {
                                crash.Dispose();
                                crash = null;
                            }
                        }
                        break;

                        #endregion
                    case CaseType.Incident:
                        #region Incident
                        Incident pi = null;
                        IncidentDALC piDALC = null;

                        try
                        {
                            pi = new Incident();
                            pi.AutoTrimFields = true;
                            piDALC = new IncidentDALC(_quasaLin.DataFilePath("INCIDENT", system.ToString().ToUpper()), string.Empty, true, BtrFileMode.AccessReadOnly, -1, " ");

                            if (piDALC != null)
                            {
                                pi.IncidentNum = caseNumber;
                                if (piDALC.GetEqual(ref pi) == BtrStatus.Success)
                                {
                                    // A voided incident is refused before its rights are examined;
                                    // the message is the same one the narrative method returns.
                                    if (pi.VoidedYN != "Y") return CheckIncidentAccess(pi);
                                    mes = "Incident has been voided. No updates allowed.";
                                }
                                else
                                {
                                    mes = "Unable to find incident: " + caseNumber;
                                    AddToLog("CheckCommonCaseAccess", "Incident record not found for " + caseNumber, TraceLevel.Error);
                                }
                            }
                            else
                            {
                                mes = "Currently unable to access the Incident database.";
                                AddToLog("CheckCommonCaseAccess", "IncidentDalc is null for " + caseNumber, TraceLevel.Error);
                            }
                        }
                        catch (Exception ex)
                        {
                            mes = "An error occured while validating this incident: " + caseNumber;
                            AddToLog("CheckCommonCaseAccess", "Incident Error for " + caseNumber + " Ex-" + ex, TraceLevel.Error);
                        }
                        finally
                        {
                            if (piDALC != null)
                            {
                                if (piDALC.FileIsOpen) piDALC.CloseFile();
                                piDALC.Dispose();
                                piDALC = null;
                            }

                            if (pi != null)
                            {
                                pi.Dispose();
                                pi = null;
                            }
                        }
                        break;

                        #endregion
                    case CaseType.Arrest:
                        #region Arrest
                        Arrest a = null;
                        ArrestDALC arrestDALC = null;

                        try
                        {
                            a = new Arrest();
                            a.AutoTrimFields = true;
                            arrestDALC = new ArrestDALC(_quasaLin.DataFilePath("ARREST", system.ToString()), string.Empty, true, BtrFileMode.AccessReadOnly, -1, " ");

                            if (arrestDALC != null)
                            {
                                a.ArrestNum = caseNumber;
                                if (arrestDALC.GetEqual(ref a) == BtrStatus.Success)
                                {
                                    // A voided arrest is refused here; otherwise expunged
                                    // offenses, the lock and the arrest rights decide.
                                    if (a.VoidedYN != "Y") return CheckArrestAccess(a);
                                    mes = "Arrest has been voided. No updates allowed.";
                                }
                                else
                                {
                                    mes = "Unable to find Arrest: " + caseNumber;
                                    AddToLog("CheckCommonCaseAccess", "Arrest record not found for " + caseNumber, TraceLevel.Error);
                                }
                            }
                            else
                            {
                                mes = "Currently unable to access the Arrest database.";
                                AddToLog("CheckCommonCaseAccess", "ArrestDalc is null for " + caseNumber, TraceLevel.Error);
                            }
                        }
                        catch (Exception ex)
                        {
                            mes = "An error occured while validating this Arrest: " + caseNumber;
                            AddToLog("CheckCommonCaseAccess", "Arrest error for " + caseNumber + " Ex-" + ex, TraceLevel.Error);
                        }
                        finally
                        {
                            if (arrestDALC != null)
                            {
                                if (arrestDALC.FileIsOpen) arrestDALC.CloseFile();
                                arrestDALC.Dispose();
                                arrestDALC = null;
                            }

                            if (a != null)
                            {
                                a.Dispose();
                                a = null;
                            }
                        }
                        break;

                        #endregion
                    case CaseType.FieldInterview:
                        #region Field Interview
                        FI fi = null;
                        FIDALC fiDALC = null;

                        try
                        {
                            fi = new FI();
                            fi.AutoTrimFields = true;
                            fiDALC = new FIDALC(_quasaLin.DataFilePath("FI", system.ToString()), string.Empty, true, BtrFileMode.AccessReadOnly, -1, " ");

                            if (fiDALC != null)
                            {
                                fi.FieldNum = caseNumber;
                                // Any found field interview record is checked; there is no void
                                // flag test in this branch.
                                if (fiDALC.GetEqual(ref fi) == BtrStatus.Success) return CheckFieldInterviewAccess(fi);
                                mes = "Unable to find Field Interview: " + caseNumber;
                                AddToLog("CheckCommonCaseAccess", "Field Interview record not found for " + caseNumber, TraceLevel.Error);
                            }
                            else
                            {
                                mes = "Currently unable to access the Field Interview database.";
                                AddToLog("CheckCommonCaseAccess", "FIDalc is null for " + caseNumber, TraceLevel.Error);
                            }
                        }
                        catch (Exception ex)
                        {
                            mes = "An error occured while validating this Field Interview: " + caseNumber;
                            AddToLog("CheckCommonCaseAccess", "Field Interview error for " + caseNumber + " Ex-" + ex, TraceLevel.Error);
                        }
                        finally
                        {
                            if (fiDALC != null)
                            {
                                if (fiDALC.FileIsOpen) fiDALC.CloseFile();
                                fiDALC.Dispose();
                                fiDALC = null;
                            }

                            if (fi != null)
                            {
                                fi.Dispose();
                                fi = null;
                            }
                        }
                        break;

                        #endregion
                    case CaseType.Citation:
                        #region Citation
                        Cithead citation = null;
                        CitheadDALC citationDALC = null;

                        try
                        {
                            citation = new Cithead();
                            citation.AutoTrimFields = true;
                            citationDALC = new CitheadDALC(_quasaLin.DataFilePath("CITHEAD", system.ToString()), string.Empty, true, BtrFileMode.AccessReadOnly, -1, " ");
                            if (citationDALC != null)
                            {
                                citation.CitationNum = caseNumber;
                                if (citationDALC.GetEqual(ref citation) == BtrStatus.Success)
                                {
                                    // A CitationAction of "V" marks the citation voided and skips
                                    // the extension lookup entirely.
                                    if (citation.CitationAction != "V")
                                    {
                                        CitHdExt ext = null;
                                        CitHdExtDALC extDALC = null;

                                        try
                                        {
                                            ext = new CitHdExt();
                                            ext.AutoTrimFields = true;
                                            extDALC = new CitHdExtDALC(_quasaLin.DataFilePath("CITHDEXT", _system.ToString().ToUpper()), string.Empty, true, BtrFileMode.AccessReadOnly, -1, " ");
                                            if (extDALC != null)
                                            {
                                                ext.CitationNum = caseNumber;
                                                // If the extension record is not found, it is
                                                // cleared with tClearRec and still passed to
                                                // CheckCitHeadAccess, so a missing extension never
                                                // blocks the check by itself.
                                                if (extDALC.GetEqual(ref ext) != BtrStatus.Success) ext.tClearRec();
                                                return CheckCitHeadAccess(citation, ext);
                                            }
                                        }
                                        catch(Exception ex)
                                        {
                                            mes = "CitHdExt DB Error";
                                            AddToLog("CheckCommonCaseAccess", "CitHdExt DB error for " + caseNumber + " Ex-" + ex, TraceLevel.Error);
                                        }
                                        finally
                                        {
                                            if (extDALC != null)
                                            {
                                                if (extDALC.FileIsOpen) extDALC.CloseFile();
                                                extDALC.Dispose();
                                                extDALC = null;
                                            }

                                            if (ext != null)
                                            {
                                                ext.Dispose();
                                                ext = null;
                                            }
                                        }
                                    }
                                    else mes = "Citation has been voided. No updates allowed.";
                                }
                                else
                                {
                                    mes = "Unable to find Citation: " + caseNumber;
                                    AddToLog("CheckCommonCaseAccess", "Citation record not found for " + caseNumber, TraceLevel.Error);
                                }
                            }
                            else
                            {
                                mes = "Currently unable to access the Citation database.";
                                AddToLog("CheckCommonCaseAccess", "CitHeadDalc is null for " + caseNumber, TraceLevel.Error);
                            }
                        }
                        catch (Exception ex)
                        {
                            mes = "An error occured while validating this Citation: " + caseNumber;
                            AddToLog("CheckCommonCaseAccess", "CitHead error for " + caseNumber + " Ex-" + ex, TraceLevel.Error);
                        }
                        finally
                        {
                            if (citationDALC != null)
                            {
                                if (citationDALC.FileIsOpen) citationDALC.CloseFile();
                                citationDALC.Dispose();
                                citationDALC = null;
                            }

                            if (citation != null)
                            {
                                citation.Dispose();
                                citation = null;
                            }
                        }
                        break;

                        #endregion
                    case CaseType.Warrant:
                        #region Warrant
                        Warrant w = null;
                        WarrantDALC warrantDALC = null;

                        try
                        {
                            w = new Warrant();
                            w.AutoTrimFields = true;
                            warrantDALC = new WarrantDALC(_quasaLin.DataFilePath("WARRANT"), string.Empty, true, BtrFileMode.AccessReadOnly, -1, " ");

                            if (warrantDALC != null)
                            {
                                w.WarrantNum = caseNumber;
                                // A found warrant goes straight to CheckWarrantAccess, with no
                                // void or status test here.
                                if (warrantDALC.GetEqual(ref w) == BtrStatus.Success) return CheckWarrantAccess(w);
                                mes = "Unable to find Warrant: " + caseNumber;
                                AddToLog("CheckCommonCaseAccess", "Warrant record not found for " + caseNumber, TraceLevel.Error);
                            }
                            else
                            {
                                mes = "Currently unable to access the Warrant database.";
                                AddToLog("CheckCommonCaseAccess", "WarrantDalc is null for " + caseNumber, TraceLevel.Error);
                            }
                        }
                        catch (Exception ex)
                        {
                            mes = "An error occured while validating this Warrant: " + caseNumber;
                            AddToLog("CheckCommonCaseAccess", "Warrant error for " + caseNumber + " Ex-" + ex, TraceLevel.Error);
                        }
                        finally
                        {
                            if (warrantDALC != null)
                            {
                                if (warrantDALC.FileIsOpen) warrantDALC.CloseFile();
                                warrantDALC.Dispose();
                                warrantDALC = null;
                            }

                            if (w != null)
                            {
                                w.Dispose();
                                w = null;
                            }
                        }
                        break;

                        #endregion
                    case CaseType.Restraint:
                        #region Restrain
                        Restrain r = null;
                        RestrainDALC restrainDALC = null;

                        try
                        {
                            r = new Restrain();
                            r.AutoTrimFields = true;
                            restrainDALC = new RestrainDALC(_quasaLin.DataFilePath("RESTRAIN"), string.Empty, true, BtrFileMode.AccessReadOnly, -1, " ");

                            if (restrainDALC != null)
                            {
                                r.RestraintNum = caseNumber;
                                // A found restraint order goes straight to CheckRestrainAccess.
                                if (restrainDALC.GetEqual(ref r) == BtrStatus.Success) return CheckRestrainAccess(r);
                                mes = "Unable to find Restraint Order: " + caseNumber;
                                AddToLog("CheckCommonCaseAccess", "Restrain record not found for " + caseNumber, TraceLevel.Error);
                            }
                            else
                            {
                                mes = "Currently unable to access the Restrain database.";
                                AddToLog("CheckCommonCaseAccess", "RestrainDalc is null for " + caseNumber, TraceLevel.Error);
                            }
                        }
                        catch (Exception ex)
                        {
                            mes = "An error occured while validating this Restrain: " + caseNumber;
                            AddToLog("CheckCommonCaseAccess", "Restrain error for " + caseNumber + " Ex-" + ex, TraceLevel.Error);
                        }
                        finally
                        {
                            if (restrainDALC != null)
                            {
                                if (restrainDALC.FileIsOpen) restrainDALC.CloseFile();
                                restrainDALC.Dispose();
                                restrainDALC = null;
                            }

                            if (r != null)
                            {
                                r.Dispose();
                                r = null;
                            }
                        }
                        break;
                        #endregion
                }
            }
            catch (Exception ex)
            {
                // Logs exceptions that escaped the branch handlers, for example from CloseFile or
                // Dispose inside a finally; the caller still gets a failure tuple below.
                AddToLog("CheckCommonCaseAccess", "Error for " + caseNumber + " Ex-" + ex, TraceLevel.Error);
            }
            // As in the narrative method, this fallthrough always reports failure, with the
            // reason, if any, in the third element.
            return (ok, "", mes);
        }

        #endregion
        
        #region private methods

        // Check access for Arrest Module - Note Melvato-RMS ignores RMS security checks with Case Management
        private (bool, string, string) CheckArrestAccess(Arrest rArrest)
        {
            // Runs the arrest steps in this order: cross-agency, expunged offenses, lock,
            // narrative-only, Arrest right, juvenile and sex-crime flags, void, then edit and view
            // rights. The first failing step returns, and accessAllowed is whatever the last step
            // that ran left behind.
            bool accessAllowed = false;
            string noAccessMessage = string.Empty;
            string moreInfo = string.Empty;


            // below method returns: allOk, noAccessMessage
            if (CheckCentralAccess())
            {
                // ArrestingID goes in as the reporting officer, AssistingID in the detective slot
                // and BookingId in the assisting slot. The cross-agency exemptions for those two
                // slots therefore apply to the assisting and booking officers of the arrest.
                var (allOk, message, info) = CheckMultiAgencyAccessToRecord(rArrest.Troop, rArrest.Barracks, rArrest.ArrestingID, rArrest.AssistingID, rArrest.BookingId);
                if (!allOk) return (allOk, message, info);
            }

            #region Expunged Access

            // Users without ViewEditExpunged "1" may open the arrest only if at least one of its
            // offense records is not expunged, or if it has no offense records at all.
            if (_secRMS.ViewEditExpunged != "1")
            {
                // cantView starts true and only the loop below clears it. If the lookup throws, it
                // stays true, so the user is refused and moreInfo names the offense file error.
                bool cantView = true;
                Offense o = null;
                OffenseDALC oDalc = null;

                try
                {
                    o = new Offense();
                    o.AutoTrimFields = true;
                    // With no system selected, the offense file path is disk 4 plus a fixed file
                    // name instead of a DataFilePath lookup.
                    if (_system == ZalveroSystem.None) oDalc = new OffenseDALC(_quasaLin.Disk(4) + "OFFENSE.ZUR", string.Empty, true, BtrFileMode.AccessReadOnly, -1, " ");
                    else oDalc = new OffenseDALC(_quasaLin.DataFilePath("OFFENSE", _system.ToString().ToUpper()), string.Empty, true, BtrFileMode.AccessReadOnly, -1, " ");

                    if (oDalc != null)
                    {
                        // Offense records are keyed by case number plus sequence 1 to 999. The
                        // loop stops at the first missing sequence or the first offense that is
                        // not expunged. Sequences 1 and 2 expunged with 3 missing gives cantView
                        // true; sequence 1 missing gives false; sequence 1 expunged and 2 not
                        // expunged gives false.
                        for (int i = 1; i < 1000; i++)
                        {
                            o.Casenum = rArrest.ArrestNum;
                            o.Seq = i.ToString().Trim();
                            if (oDalc.GetEqual(ref o) != BtrStatus.Success)
                            {
                                if (i == 1) cantView = false;
                                break;
                            }
                            if (o.ExpungedYN != "Y")
                            {
                                cantView = false;
                                break;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    moreInfo = "Arrest Offense DB Error";
                    AddToLog("CheckArrestAccess", "Error- " + ex, TraceLevel.Error);
                }
                finally
                {
                    if (oDalc != null)
                    {
                        if (oDalc.FileIsOpen) oDalc.CloseFile();
                        oDalc.Dispose();
                        oDalc = null;
                    }

                    if (o != null)
                    {
                        o.Dispose();
                        o = null;
                    }
                }

                // A refusal here also carries moreInfo, which holds the offense file error text
                // when the lookup failed.
                if (cantView)
                {
                    noAccessMessage = "Not authorized to access expunged cases";
                    accessAllowed = false;
                    return (accessAllowed, noAccessMessage, moreInfo);
                }
            }
            #endregion

            #region Case Lockout Check

            // unlocked stays true when the case has no lock. For a locked case, only an officer
            // that IsOfficerAuthorized accepts may go on; otherwise the lock manager's last error
            // text, if any, becomes moreInfo.
            bool unlocked = true;
            CaseLockManager lockMan = new CaseLockManager(_quasaLin);
            if (lockMan.IsCaseLocked(CaseType.Arrest, _caseNumber))
            {
                unlocked = lockMan.IsOfficerAuthorized(CaseType.Arrest, _caseNumber, _personnelID);
                if (!unlocked)
                {
                    accessAllowed = false;
                    noAccessMessage = "Case is Locked.";
                    if (!string.IsNullOrEmpty(lockMan.LastErrorDescription)) moreInfo = lockMan.LastErrorDescription;
                }
            }
            // The manager is released before the result is acted on, so it is disposed whether or
            // not the case was locked.
            lockMan.Dispose();
            lockMan = null;

            if (!unlocked) return (accessAllowed, noAccessMessage, moreInfo);

            #endregion
            
            #region Ok for "Narr's only" for Case Management
            
            // A narrative-only request returns inside this block, before the module, ownership,
            // juvenile, sex-crime, void and drug rights are tested. It is refused only for
            // approval without the narrative rights, or for a closed case.
            if (_editingNarrOnly)
            {
                // RMS - if approved flag is on and no rights, /OR/ if supplement rights - don't allow edit/view
                if (!string.IsNullOrEmpty(rArrest.ApprovalID) && _secRMS.EditApprovedNarr != "1" && _secRMS.AddSuppNarrtoApprovedCase != "1")
                {
                    accessAllowed = false;
                    noAccessMessage = "Not Authorized to edit approved narratives or add supplemental narratives to approved cases.";
                    return (accessAllowed, noAccessMessage, moreInfo);
                }

                // A closed arrest (Status "C") still accepts narratives from users with
                // AddSuppNarrtoApprovedCase "1". EditApprovedNarr alone passes the approval test
                // above but not this one.
                if ((rArrest.Status == "C") && (_secRMS.AddSuppNarrtoApprovedCase != "1"))
                {
                    accessAllowed = false;
                    noAccessMessage = "Case has been closed.";
                    return (accessAllowed, noAccessMessage, moreInfo);
                }

                accessAllowed = true;
                return (accessAllowed, noAccessMessage, moreInfo);
            }

            #endregion

            #region Arrest Module Rights - Note Melvato-RMS ignores RMS security checks with Case Management
            
            // The Arrest module right gates every request that is not narrative-only.
            if (_secRMS.Arrest != "1")
            {
                noAccessMessage = "Not authorized to enter arrests";
                accessAllowed = false;
                return (accessAllowed, noAccessMessage, moreInfo);
            }

            accessAllowed = true;

            #endregion

            #region Edit or View Rights

            // if you're the reporting, assisting or booking for this case
            OfficerManager o1Man = new OfficerManager(_quasaLin);
            // GetIdString returns the case's assisting-officer IDs as one string, and membership
            // is tested by wrapping the personnel ID in commas. A string like ",101,205,"
            // therefore matches 205 but not 20 or 10.
            string detectiveAssigned = o1Man.GetIdString(_caseNumber, CaseType.Arrest, OfficerType.Assisting);
            o1Man.Dispose();

            // RMS - if not ok to edit/view, 1-check edit/view rights, 2- is not assigned officer in the arrest, 3- detective is assigned, 4 - is first supplement record
            bool reportingOK = string.IsNullOrEmpty(rArrest.ArrestingID + rArrest.AssistingID + rArrest.BookingId) || string.IsNullOrEmpty(rArrest.TypeOfArrest) || rArrest.ArrestingID == _personnelID || rArrest.AssistingID == _personnelID || rArrest.BookingId == _personnelID || detectiveAssigned.Contains("," + _personnelID + ",");

            // RMS - if not ok to edit/view, and reporting - see if edit own juvenile cases, if not edit then teh overall case juvenile flag, if that's on check for rights
            bool notOk = ((rArrest.JuvenilesYN == "Y") && (_secRMS.JuvenileInfo != "1"));
            // reportingOK is true when the arrest names no arresting, assisting or booking
            // officer, has an empty TypeOfArrest, or names the user in one of those roles or in
            // the assisting list. Such an owner with EditOwnJuvenileCase "1" passes the juvenile
            // test even without JuvenileInfo.
            if (reportingOK && (_secRMS.EditOwnJuvenileCase == "1")) notOk = false;
            if (notOk)
            {
                noAccessMessage = "Not authorized to access cases involving juveniles...";
                accessAllowed = false;
                return (accessAllowed, noAccessMessage, moreInfo);
            }

            // The sex-crime flag follows the same pattern. It is refused without SexCrime "1"
            // unless the user is an owner and holds EditOwnSexCrimeCase.
            notOk = ((rArrest.SexCrimesYN == "Y") && (_secRMS.SexCrime != "1"));
            if (reportingOK && (_secRMS.EditOwnSexCrimeCase == "1")) notOk = false;
            if (notOk)
            {
                noAccessMessage = "Not authorized to access cases involving Sex Crimes...";
                accessAllowed = false;
                return (accessAllowed, noAccessMessage, moreInfo);
            }

            accessAllowed = true;
            // Voided arrests need the ViewIncidentVoid right; the same right governs voided
            // incidents in CheckIncidentAccess.
            notOk = ((rArrest.VoidedYN == "Y") && (_secRMS.ViewIncidentVoid != "1"));
            if (notOk)
            {
                noAccessMessage = "Not authorized to access Voided Incidents...";
                accessAllowed = false;
                return (accessAllowed, noAccessMessage, moreInfo);
            }

            // From here the edit and view blocks are independent. With both flags set the edit
            // block must pass before the view block runs, and with neither set the method returns
            // true at this point.
            accessAllowed = true;
            // check for edit rights
            if (_toEdit)
            {
                // RMS - Also we check if it's someone else's arrest
                if (_secRMS.EditOthersArrests != "1")
                {
                    // Without EditOthersArrests, only an owner as defined by reportingOK may edit.
                    if (!reportingOK)
                    {
                        noAccessMessage = "Not authorized to edit other officer's arrest cases";
                        accessAllowed = false;
                        return (accessAllowed, noAccessMessage, moreInfo);
                    }
                    accessAllowed = true;
                }
                else accessAllowed = true;

                // RMS - If approved we check rights
                if (_secRMS.EditApprovedCases != "1")
                {
                    // An approval recorded under the user's own ID does not block editing. Another
                    // approver blocks it unless the user is an owner holding EditOwnApprovedCase.
                    notOk = (!string.IsNullOrEmpty(rArrest.ApprovalID) && (rArrest.ApprovalID != _personnelID));
                    if (reportingOK && _secRMS.EditOwnApprovedCase == "1") notOk = false;
                    if (notOk)
                    {
                        noAccessMessage = "Not authorized to edit approved cases...";
                        accessAllowed = false;
                        return (accessAllowed, noAccessMessage, moreInfo);
                    }
                }
                else accessAllowed = true;

                // For the drug test, owners with EditOwnDrugCase skip it and holders of
                // ViewSearchInvDrugs pass. Everyone else is refused when CheckDrugCaseAccess finds
                // a drug record for the case.
                if (reportingOK && (_secRMS.EditOwnDrugCase == "1")) accessAllowed = true;
                else if (_secRMS.ViewSearchInvDrugs != "1")
                {
                    // A true first element means a drug record exists, so it leads to refusal. The
                    // drug text goes to moreInfo while noAccessMessage stays empty. If the lookup
                    // threw, the flag is false and editing continues.
                    var (isDrugAllowed, drugMessage) = CheckDrugCaseAccess();
                    if (isDrugAllowed)
                    {
                        accessAllowed = false;
                        moreInfo += drugMessage;
                        return (accessAllowed, noAccessMessage, moreInfo);
                    }
                }
                else accessAllowed = true;
            }

            // check for view rights
            if (_toView)
            {
                // Viewing needs ViewArrestReport even when the edit block has already passed.
                if (_secRMS.ViewArrestReport != "1")
                {
                    noAccessMessage = "Not Allowed to View Arrest reports.";
                    accessAllowed = false;
                    return (accessAllowed, noAccessMessage, moreInfo);
                }
                accessAllowed = true;

                if (reportingOK && (_secRMS.EditOwnDrugCase == "1")) accessAllowed = true;
                else if (_secRMS.ViewSearchInvDrugs != "1")
                {
                    // Only the flag is used on the view path, so a drug refusal here returns with
                    // both message elements empty.
                    if (CheckDrugCaseAccess().Item1)
                    {
                        accessAllowed = false;
                        return (accessAllowed, noAccessMessage, moreInfo);
                    }
                }
                else accessAllowed = true;
            }

            #endregion
            
            return (accessAllowed, noAccessMessage, moreInfo);
        }

        // Check access for Incident Module - Note Melvato-RMS ignores RMS security checks with Case Management
        private (bool, string, string) CheckIncidentAccess(Incident rIncident)
        {
            // Follows the arrest order without the expunged step. Its narrative path has no
            // closed-status test, and its edit rules also look at the record's DetectiveID.
            bool accessAllowed = false;
            string noAccessMessage = string.Empty;
            string moreInfo = string.Empty;
            
            // below method returns: allOk, noAccessMessage
            if (CheckCentralAccess())
            {
                // Reporting, detective and assisting IDs go to their matching parameters. The user
                // being the detective, or the assisting officer when a detective is named, exempts
                // the record from the cross-agency test.
                var (allOk, message, info) = CheckMultiAgencyAccessToRecord(rIncident.Troop, rIncident.Barracks, rIncident.ReportingID, rIncident.DetectiveID, rIncident.AssistingID);
                if (!allOk) return (allOk, message, info);
            }
            
            #region Case Lockout Check

            bool unlocked = true;
            CaseLockManager lockMan = new CaseLockManager(_quasaLin);
            if (lockMan.IsCaseLocked(CaseType.Incident, _caseNumber))
            {
                unlocked = lockMan.IsOfficerAuthorized(CaseType.Incident, _caseNumber, _personnelID);
                if (!unlocked)
                {
                    accessAllowed = false;
                    noAccessMessage = "Case is Locked.";
                    if (!string.IsNullOrEmpty(lockMan.LastErrorDescription)) moreInfo = lockMan.LastErrorDescription;
                }
            }
            lockMan.Dispose();
            lockMan = null;

            if (!unlocked) return (accessAllowed, noAccessMessage, moreInfo);

            #endregion
            
            #region Ok for "Narr's only" for Case Management
            
            // Narrative-only requests are refused only when the incident is approved and the user
            // holds neither EditApprovedNarr nor AddSuppNarrtoApprovedCase.
            if (_editingNarrOnly)
            {
                // RMS - if approved flag is on and no rights, /OR/ if supplement rights - don't allow edit/view
                if (!string.IsNullOrEmpty(rIncident.ApprovingID) && _secRMS.EditApprovedNarr != "1" && _secRMS.AddSuppNarrtoApprovedCase != "1")
                {
                    accessAllowed = false;
                    noAccessMessage = "Not Authorized to edit approved narratives or add supplemental narratives to approved cases.";
                    return (accessAllowed, noAccessMessage, moreInfo);
                }

                accessAllowed = true;
                return (accessAllowed, noAccessMessage, moreInfo);
            }

            #endregion

            #region Incident Module Rights - Note Melvato-RMS ignores RMS security checks with Case Management
            
            // The Incident module right gates every request that is not narrative-only.
            if (_secRMS.Incident != "1")
            {
                noAccessMessage = "Not authorized to enter incidents";
                accessAllowed = false;
                return (accessAllowed, noAccessMessage, moreInfo);
            }
            accessAllowed = true;

            #endregion

            #region Edit or View Rights

            // if you're the reporting, assisting or detective assigned for this case
            OfficerManager oMan = new OfficerManager(_quasaLin);
            // Fetched on every non-narrative request, because both reportingOK and the edit test
            // below search this comma-delimited list.
            string detectiveAssigned = oMan.GetIdString(_caseNumber, CaseType.Incident, OfficerType.Assisting);
            oMan.Dispose();

            // RMS - if not ok to edit/view, 1-check edit/view rights, 2- is not assigned officer in the incident, 3- detective is assigned, 4 - is first supplement record
            bool reportingOK = string.IsNullOrEmpty(rIncident.ReportingID + rIncident.AssistingID) || string.IsNullOrEmpty(rIncident.Status) || rIncident.ReportingID == _personnelID || rIncident.AssistingID == _personnelID || detectiveAssigned.Contains("," + _personnelID + ",");

            // RMS - if not ok to edit/view, and reporting - see if edit own juvenile cases, if not edit then the overall case juvenile flag, if that's on check for rights
            bool notOk = ((rIncident.JuvenilesYN == "Y") && (_secRMS.JuvenileInfo != "1"));
            // Here reportingOK is true when the reporting and assisting IDs are both empty, Status
            // is empty, or the user is reporting, assisting or in the assisting list. DetectiveID
            // is not part of it. An owner holding EditOwnJuvenileCase passes the juvenile test.
            if (reportingOK && (_secRMS.EditOwnJuvenileCase == "1")) notOk = false;
            if (notOk)
            {
                noAccessMessage = "Not authorized to view cases involving juveniles...";
                accessAllowed = false;
                return (accessAllowed, noAccessMessage, moreInfo);
            }

            // Sex-crime cases need SexCrime "1" unless the user is an owner holding
            // EditOwnSexCrimeCase.
            notOk = ((rIncident.SexCrimesYN == "Y") && (_secRMS.SexCrime != "1"));
            if (reportingOK && (_secRMS.EditOwnSexCrimeCase == "1")) notOk = false;
            if (notOk)
            {
                noAccessMessage = "Not authorized to view cases involving Sex Crimes...";
                accessAllowed = false;
                return (accessAllowed, noAccessMessage, moreInfo);
            }

            accessAllowed = true;
            // With void already refused by the callers, this test only matters for VoidedYN values
            // they let through.
            notOk = ((rIncident.VoidedYN == "Y") && (_secRMS.ViewIncidentVoid != "1"));
            if (notOk)
            {
                noAccessMessage = "Not authorized to view Voided Incidents...";
                accessAllowed = false;
                return (accessAllowed, noAccessMessage, moreInfo);
            }

            accessAllowed = true;
            // check for edit rights
            if (_toEdit)
            {
                // Without EditOtherOffRpts, a case assigned to a different detective is refused
                // outright. Otherwise a user with no role on a case that has officers and a status
                // must appear in the assisting list.
                if (_secRMS.EditOtherOffRpts != "1")
                {
                    // Detective is assigned
                    if (!string.IsNullOrEmpty(rIncident.DetectiveID) && (rIncident.DetectiveID != _personnelID))
                    {
                        noAccessMessage = "Not authorized to edit a case assigned to a detective...";
                        accessAllowed = false;
                        return (accessAllowed, noAccessMessage, moreInfo);
                    }
                    // Another officer on the case
                    if (!string.IsNullOrEmpty(rIncident.ReportingID + rIncident.AssistingID + detectiveAssigned) &&
                        !string.IsNullOrEmpty(rIncident.Status) && rIncident.ReportingID != _personnelID && rIncident.DetectiveID != _personnelID &&
                        rIncident.AssistingID != _personnelID)
                    {
                        // Membership in the assisting-officer list is the last exemption before
                        // the edit is refused.
                        if (!detectiveAssigned.Contains("," + _personnelID + ","))
                        {
                            noAccessMessage = "Not authorized to edit other officer's incidents cases...";
                            accessAllowed = false;
                            return (accessAllowed, noAccessMessage, moreInfo);
                        }
                    }
                    else accessAllowed = true;
                }
                else accessAllowed = true;

                // RMS - If approved we check rights
                if (_secRMS.EditApprovedCases != "1")
                {
                    // Unlike the arrest check, any approving ID blocks editing here, including the
                    // user's own, unless EditApprovedCases is held or the owner exception applies.
                    notOk = (!string.IsNullOrEmpty(rIncident.ApprovingID));
                    if (reportingOK && (_secRMS.EditOwnApprovedCase == "1")) notOk = false;
                    if (notOk)
                    {
                        noAccessMessage = "Not authorized to edit approved cases...";
                        accessAllowed = false;
                        return (accessAllowed, noAccessMessage, moreInfo);
                    }
                }
                else accessAllowed = true;

                // So if all the above fail and you're allowed to insert drug info then we have to make sure its not a drug case
                if (reportingOK && (_secRMS.EditOwnDrugCase == "1")) accessAllowed = true;
                else if (_secRMS.ViewSearchInvDrugs != "1")
                {
                    // A true result means a drug record exists for the case; the drug text goes to
                    // moreInfo and noAccessMessage stays empty.
                    var (isDrugAllowed, drugMessage) = CheckDrugCaseAccess();
                    if (isDrugAllowed)
                    {
                        accessAllowed = false;
                        moreInfo += drugMessage;
                        return (accessAllowed, noAccessMessage, moreInfo);
                    }
                }
                else accessAllowed = true;
            }

            // check for view rights
            if (_toView)
            {
                // Incident viewing is governed by the ViewIARWFrpts right.
                if (_secRMS.ViewIARWFrpts != "1")
                {
                    noAccessMessage = "Not Allowed to View Incident reports.";
                    accessAllowed = false;
                    return (accessAllowed, noAccessMessage, moreInfo);
                }

                accessAllowed = true;

                // By De Morgan, the drug test runs unless the user is both an owner and holds
                // EditOwnDrugCase. This gives the same outcome as the if/else form in the arrest
                // view path.
                if ((!reportingOK) || (_secRMS.EditOwnDrugCase != "1"))
                {
                    // Then check if it's a drug case
                    if (_secRMS.ViewSearchInvDrugs != "1")
                    {
                        if (CheckDrugCaseAccess().Item1)
                        {
                            accessAllowed = false;
                            return (accessAllowed, noAccessMessage, moreInfo);
                        }
                    }
                    else accessAllowed = true;
                }
            }

            #endregion
            
            return (accessAllowed, noAccessMessage, moreInfo);
        }
        
        // Check access for Field Interview Module - Note Melvato-RMS ignores RMS security checks with Case Management
        private (bool, string, string) CheckFieldInterviewAccess(FI rFI)
        {
            // Field interview rules are the shortest. There are no approval, juvenile, sex-crime
            // or drug tests, and narrative-only requests pass as soon as the lock step does.
            bool accessAllowed = false;
            string noAccessMessage = string.Empty;
            string moreInfo = string.Empty;

            // below method returns: allOk, noAccessMessage
            if (CheckCentralAccess())
            {
                // Only the interviewing officer is passed, so no detective or assisting exemption
                // applies in the cross-agency test.
                var (allOk, message, info) = CheckMultiAgencyAccessToRecord(rFI.Troop, rFI.Barracks, rFI.InterviewingId);
                if (!allOk) return (allOk, message, info);
            }
            
            #region Case Lockout Check

            bool unlocked = true;
            CaseLockManager lockMan = new CaseLockManager(_quasaLin);
            if (lockMan.IsCaseLocked(CaseType.FieldInterview, _caseNumber))
            {
                unlocked = lockMan.IsOfficerAuthorized(CaseType.FieldInterview, _caseNumber, _personnelID);
                if (!unlocked)
                {
                    accessAllowed = false;
                    noAccessMessage = "Case is Locked.";
                    if (!string.IsNullOrEmpty(lockMan.LastErrorDescription)) moreInfo = lockMan.LastErrorDescription;
                }
            }
            lockMan.Dispose();
            lockMan = null;

            if (!unlocked) return (accessAllowed, noAccessMessage, moreInfo);

            #endregion
            
            #region Ok for "Narr's only" for Case Management
            
            // Narrative requests on field interviews need no module or approval right once the
            // case lock allows the user.
            if (_editingNarrOnly)
            {
                accessAllowed = true;
                return (accessAllowed, noAccessMessage, moreInfo);
            }

            #endregion

            #region Field Interview Module Rights - Note Melvato-RMS ignores RMS security checks with Case Management
            
            // The FIEntry right gates every request that is not narrative-only.
            if (_secRMS.FIEntry != "1")
            {
                noAccessMessage = "Not authorized to enter field interviews";
                accessAllowed = false;
                return (accessAllowed, noAccessMessage, moreInfo);
            }

            accessAllowed = true;

            #endregion

            #region Edit or View Rights
            
            if (_toEdit)
            {
                // Without EditOthersFieldInterviews, a record whose interviewing and assisting IDs
                // both differ from the user requires the user in the assisting list. A record with
                // both IDs empty passes, and so does one the user is named on.
                if (_secRMS.EditOthersFieldInterviews != "1")
                {
                    // make sure it's not someone else's
                    if (!string.IsNullOrEmpty(rFI.InterviewingId + rFI.AssistingID) && (rFI.InterviewingId != _personnelID))
                    {
                        if (rFI.AssistingID != _personnelID)
                        {
                            // The assisting list is fetched only when the other tests fail, unlike
                            // the arrest, incident and citation checks, which always fetch it.
                            OfficerManager oMan = new OfficerManager(_quasaLin);
                            string detectiveAssigned = oMan.GetIdString(_caseNumber, CaseType.FieldInterview, OfficerType.Assisting);
                            oMan.Dispose();

                            if (!detectiveAssigned.Contains("," + _personnelID + ","))
                            {
                                noAccessMessage = "Not authorized to edit other officer's field interview cases...";
                                accessAllowed = false;
                                return (accessAllowed, noAccessMessage, moreInfo);
                            }
                        }
                        else accessAllowed = true;
                    }
                }
                else accessAllowed = true;
            }

            // check for view rights
            if (_toView)
            {
                // Viewing needs ViewFieldInterviewReport regardless of ownership.
                if (_secRMS.ViewFieldInterviewReport != "1")
                {
                    noAccessMessage = "Not Allowed to View Field Interview reports.";
                    accessAllowed = false;
                    return (accessAllowed, noAccessMessage, moreInfo);
                }
                accessAllowed = true;
            }

            #endregion
            
            return (accessAllowed, noAccessMessage, moreInfo);
        }

        // Check access for Warrant Module - Note Melvato-RMS ignores RMS security checks with Case Management
        private (bool, string, string) CheckWarrantAccess(Warrant rWarrant)
        {
            // Warrant decisions have no approval or sensitive-content tests. Ownership is judged
            // only from the requesting officer and the assisting list.
            bool accessAllowed = false;
            string noAccessMessage = string.Empty;
            string moreInfo = string.Empty;

            // below method returns: allOk, noAccessMessage
            if (CheckCentralAccess())
            {
                // Only the requesting officer is passed, so only that officer is exempt from the
                // cross-agency test.
                var (allOk, message, info) = CheckMultiAgencyAccessToRecord(rWarrant.Troop, rWarrant.Barracks, rWarrant.RequestingID);
                if (!allOk) return (allOk, message, info);
            }
            
            #region Case Lockout Check

            bool unlocked = true;
            CaseLockManager lockMan = new CaseLockManager(_quasaLin);
            if (lockMan.IsCaseLocked(CaseType.Warrant, _caseNumber))
            {
                unlocked = lockMan.IsOfficerAuthorized(CaseType.Warrant, _caseNumber, _personnelID);
                if (!unlocked)
                {
                    accessAllowed = false;
                    noAccessMessage = "Case is Locked.";
                    if (!string.IsNullOrEmpty(lockMan.LastErrorDescription)) moreInfo = lockMan.LastErrorDescription;
                }
            }
            lockMan.Dispose();
            lockMan = null;

            if (!unlocked) return (accessAllowed, noAccessMessage, moreInfo);

            #endregion
            
            #region Ok for "Narr's only" for Case Management
            
            // Narrative requests on warrants are allowed once the lock step passes.
            if (_editingNarrOnly)
            {
                accessAllowed = true;
                return (accessAllowed, noAccessMessage, moreInfo);
            }

            #endregion

            #region Warrant Module Rights - Note Melvato-RMS ignores RMS security checks with Case Management
            
            // The Warrant module right gates every request that is not narrative-only.
            if (_secRMS.Warrant != "1")
            {
                noAccessMessage = "Not authorized to enter Warrants";
                accessAllowed = false;
                return (accessAllowed, noAccessMessage, moreInfo);
            }

            accessAllowed = true;

            #endregion

            #region Edit or View Rights
            
            // Editing is allowed for the requesting officer or a member of the assisting list. No
            // right overrides this, unlike the other case types, which each have an edit-others
            // right.
            if (_toEdit)
            {
                // Need to make sure it's not someone else's unless an assisting officer
                if (rWarrant.RequestingID != _personnelID)
                {
                    OfficerManager oMan = new OfficerManager(_quasaLin);
                    string detectiveAssigned = oMan.GetIdString(_caseNumber, CaseType.Warrant, OfficerType.Assisting);
                    oMan.Dispose();

                    if (!detectiveAssigned.Contains("," + _personnelID + ","))
                    {
                        noAccessMessage = "Not authorized to edit other officer's Warrant cases...";
                        accessAllowed = false;
                        return (accessAllowed, noAccessMessage, moreInfo);
                    }
                }
                else accessAllowed = true;
            }

            // check for view rights
            if (_toView)
            {
                // Viewing needs ViewWarrantReport even for the requesting officer.
                if (_secRMS.ViewWarrantReport != "1")
                {
                    noAccessMessage = "Not Allowed to View Warrant reports.";
                    accessAllowed = false;
                    return (accessAllowed, noAccessMessage, moreInfo);
                }
                accessAllowed = true;
            }

            #endregion
            
            return (accessAllowed, noAccessMessage, moreInfo);
        }

        // Check access for Restraint Module - Note Melvato-RMS ignores RMS security checks with Case Management
        private (bool, string, string) CheckRestrainAccess(Restrain rRestrain)
        {
            // Has the same structure as the warrant check. The Restraint right gates entry, and
            // EditOthersRestraintOrders lets a user edit orders owned by other officers.
            bool accessAllowed = false;
            string noAccessMessage = string.Empty;
            string moreInfo = string.Empty;

            // below method returns: allOk, noAccessMessage
            if (CheckCentralAccess())
            {
                // OfficerID is the only officer passed, so only that officer is exempt from the
                // cross-agency test.
                var (allOk, message, info) = CheckMultiAgencyAccessToRecord(rRestrain.Troop, rRestrain.Barracks, rRestrain.OfficerID);
                if (!allOk) return (allOk, message, info);
            }
            
            #region Case Lockout Check

            bool unlocked = true;
            CaseLockManager lockMan = new CaseLockManager(_quasaLin);
            if (lockMan.IsCaseLocked(CaseType.Restraint, _caseNumber))
            {
                unlocked = lockMan.IsOfficerAuthorized(CaseType.Restraint, _caseNumber, _personnelID);
                if (!unlocked)
                {
                    accessAllowed = false;
                    noAccessMessage = "Case is Locked.";
                    if (!string.IsNullOrEmpty(lockMan.LastErrorDescription)) moreInfo = lockMan.LastErrorDescription;
                }
            }
            lockMan.Dispose();
            lockMan = null;

            if (!unlocked) return (accessAllowed, noAccessMessage, moreInfo);

            #endregion
            
            #region Ok for "Narr's only" for Case Management
            
            // Narrative requests on restraint orders are allowed once the lock step passes.
            if (_editingNarrOnly)
            {
                accessAllowed = true;
                return (accessAllowed, noAccessMessage, moreInfo);
            }

            #endregion

            #region Restraint Module Rights - Note Melvato-RMS ignores RMS security checks with Case Management
            
            // The Restraint module right gates every request that is not narrative-only.
            if (_secRMS.Restraint != "1")
            {
                noAccessMessage = "Not authorized to enter Orders";
                accessAllowed = false;
                return (accessAllowed, noAccessMessage, moreInfo);
            }

            accessAllowed = true;

            #endregion

            #region Edit or View Rights
            
            if (_toEdit)
            {
                // Without EditOthersRestraintOrders, a user who is not the order's officer must
                // appear in the assisting list to edit.
                if (_secRMS.EditOthersRestraintOrders != "1")
                {
                    // Make sure it's not someone else's
                    if (rRestrain.OfficerID != _personnelID)
                    {
                        OfficerManager oMan = new OfficerManager(_quasaLin);
                        string detectiveAssigned = oMan.GetIdString(_caseNumber, CaseType.Restraint, OfficerType.Assisting);
                        oMan.Dispose();

                        if (!detectiveAssigned.Contains("," + _personnelID + ","))
                        {
                            noAccessMessage = "Not authorized to edit other officer's Restraining Order cases...";
                            accessAllowed = false;
                            return (accessAllowed, noAccessMessage, moreInfo);
                        }
                    }
                    else accessAllowed = true;
                }
                else accessAllowed = true;
            }

            // check for view rights
            if (_toView)
            {
                // Viewing needs ViewRestraintReport regardless of ownership.
                if (_secRMS.ViewRestraintReport != "1")
                {
                    noAccessMessage = "Not Allowed to View Restraint reports.";
                    accessAllowed = false;
                    return (accessAllowed, noAccessMessage, moreInfo);
                }
                accessAllowed = true;
            }

            #endregion
            
            return (accessAllowed, noAccessMessage, moreInfo);
        }

        // Check access for Accident Module - Note Melvato-RMS ignores RMS security checks with Case Management
        private (bool, string, string) CheckAccidentAccess(string reportingOfficer, string assistingOfficer, string approvingOfficer, string troop, string barracks, bool hasBeenSaved, bool usingActrl)
        {
            // Accident rules work from officer IDs passed in, or fetched for CRASH records, plus a
            // saved flag. Not-yet-saved accidents can be edited by anyone holding the Accident
            // right.
            bool accessAllowed = false;
            string noAccessMessage = string.Empty;
            string moreInfo = string.Empty;

            // For CRASH-based accidents the reporting, assisting and approving officers come from
            // OfficerManager, each asked with "1" as the last argument. ACtrl callers already
            // supplied these values, which are kept.
            if (!usingActrl)
            {
                OfficerManager oMan = new OfficerManager(_quasaLin);
                reportingOfficer = oMan.ReturnOfficer(_caseNumber, CaseType.Accident, OfficerType.Reporting, "1");
                assistingOfficer = oMan.ReturnOfficer(_caseNumber, CaseType.Accident, OfficerType.Assisting, "1");
                approvingOfficer = oMan.ReturnOfficer(_caseNumber, CaseType.Accident, OfficerType.Approving, "1");
                oMan.Dispose();
            }

            // below method returns: allOk, noAccessMessage
            if (CheckCentralAccess())
            {
                // Only the reporting officer is passed, so neither the assisting nor the approving
                // officer is exempt from the cross-agency test.
                var (allOk, message, info) = CheckMultiAgencyAccessToRecord(troop, barracks, reportingOfficer);
                if (!allOk) return (allOk, message, info);
            }
            
            #region Case Lockout Check

            bool unlocked = true;
            CaseLockManager lockMan = new CaseLockManager(_quasaLin);
            if (lockMan.IsCaseLocked(CaseType.Accident, _caseNumber))
            {
                unlocked = lockMan.IsOfficerAuthorized(CaseType.Accident, _caseNumber, _personnelID);
                if (!unlocked)
                {
                    accessAllowed = false;
                    noAccessMessage = "Case is Locked.";
                    if (!string.IsNullOrEmpty(lockMan.LastErrorDescription)) moreInfo = lockMan.LastErrorDescription;
                }
            }
            lockMan.Dispose();
            lockMan = null;

            if (!unlocked) return (accessAllowed, noAccessMessage, moreInfo);

            #endregion
            
            #region Ok for "Narr's only" for Case Management
            
            // Narrative requests are refused only when an approving officer exists and the user
            // holds neither narrative right.
            if (_editingNarrOnly)
            {
                // RMS - if approved flag is on and no rights, /OR/ if supplement rights - don't allow edit/view
                if (!string.IsNullOrEmpty(approvingOfficer) && _secRMS.EditApprovedNarr != "1" && _secRMS.AddSuppNarrtoApprovedCase != "1")
                {
                    accessAllowed = false;
                    noAccessMessage = "Not Authorized to edit approved narratives or add supplemental narratives to approved cases.";
                    return (accessAllowed, noAccessMessage, moreInfo);
                }

                accessAllowed = true;
                return (accessAllowed, noAccessMessage, moreInfo);
            }

            #endregion

            #region Accident Module Rights - Note Melvato-RMS ignores RMS security checks with Case Management
            
            // The Accident module right gates every request that is not narrative-only.
            if (_secRMS.Accident != "1")
            {
                noAccessMessage = "Not authorized to enter accidents";
                accessAllowed = false;
                return (accessAllowed, noAccessMessage, moreInfo);
            }

            accessAllowed = true;

            #endregion

            #region Edit or View Rights
            
            if (_toEdit)
            {
                // Without EditOthersAccidents, a saved accident naming only other officers is
                // refused. With reporting "101", assisting "" and user "205", a saved accident is
                // refused, while the same accident with hasBeenSaved false is allowed. CRASH
                // records always arrive as saved.
                if (_secRMS.EditOthersAccidents != "1")
                {
                    if (!string.IsNullOrEmpty(reportingOfficer + assistingOfficer))
                    {
                        if (hasBeenSaved && (reportingOfficer != _personnelID) && (assistingOfficer != _personnelID))
                        {
                            noAccessMessage = "Not authorized to access other officer's accidents";
                            accessAllowed = false;
                            return (accessAllowed, noAccessMessage, moreInfo);
                        }
                    }
                    accessAllowed = true;
                }
                else accessAllowed = true;

                // RMS - if not ok to edit/view, 1-check edit/view rights, 2- is not assigned officer in the accident at all, 3 - it's the first save
                bool reportingOK = (string.IsNullOrEmpty(reportingOfficer + assistingOfficer) || (reportingOfficer == _personnelID) || (assistingOfficer == _personnelID));

                // RMS - If approved we check rights
                bool notOk = false;
                // reportingOK is computed only inside the edit block. An owner is the reporting or
                // assisting officer, or anyone when both are empty. Any approving officer blocks
                // editing unless EditApprovedCases is held or the owner exception applies.
                if (_secRMS.EditApprovedCases != "1")
                {
                    notOk = (!string.IsNullOrEmpty(approvingOfficer));
                    if (reportingOK && (_secRMS.EditOwnApprovedCase == "1")) notOk = false;
                    if (notOk)
                    {
                        noAccessMessage = "Not authorized to edit accidents that have been approved";
                        accessAllowed = false;
                        return (accessAllowed, noAccessMessage, moreInfo);
                    }
                }
                else accessAllowed = true;
            }

            // check for view rights
            if (_toView)
            {
                if (_secRMS.ViewFieldInterviewReport != "1")
                {
                    noAccessMessage = "Not Allowed to View Field Interview reports.";
                    accessAllowed = false;
                    return (accessAllowed, noAccessMessage, moreInfo);
                }

                accessAllowed = true;
            }

            #endregion
            
            return (accessAllowed, noAccessMessage, moreInfo);
        }

        // below method returns: allOk, noAccessMessage, moreInfo
        // Check access for Citation Module - Note Melvato-RMS ignores RMS security checks with Case Management
        private (bool, string, string) CheckCitHeadAccess(Cithead rCithead, CitHdExt rCitHdExt)
        {
            // Citation decisions take the officer and e-citation flags from the header and the
            // approval from the extension record. There is no separate view step: the ownership
            // and approval tests below apply to every request that is not narrative-only.
            bool accessAllowed = false;
            string noAccessMessage = string.Empty;
            string moreInfo = string.Empty;
            
            if (CheckCentralAccess())
            {
                // Only the citing officer is passed, so only that officer is exempt from the
                // cross-agency test.
                var (allOk, message, info) = CheckMultiAgencyAccessToRecord(rCithead.Troop, rCithead.Barracks, rCithead.OfficerID);
                if (!allOk) return (allOk, message, info);
            }
            
            #region Case Lockout Check

            bool unlocked = true;
            CaseLockManager lockMan = new CaseLockManager(_quasaLin);
            if (lockMan.IsCaseLocked(CaseType.Citation, _caseNumber))
            {
                unlocked = lockMan.IsOfficerAuthorized(CaseType.Citation, _caseNumber, _personnelID);
                if (!unlocked)
                {
                    accessAllowed = false;
                    noAccessMessage = "Case is Locked.";
                    if (!string.IsNullOrEmpty(lockMan.LastErrorDescription)) moreInfo = lockMan.LastErrorDescription;
                }
            }
            lockMan.Dispose();
            lockMan = null;

            if (!unlocked) return (accessAllowed, noAccessMessage, moreInfo);

            #endregion
            
            #region Ok for "Narr's only" for Case Management
            
            // The approval used for narrative requests is read from the extension record supplied
            // by the caller.
            if (_editingNarrOnly)
            {
                // RMS - if approved flag is on and no rights, /OR/ if supplement rights - don't allow edit/view
                if (!string.IsNullOrEmpty(rCitHdExt.ApprovalID) && _secRMS.EditApprovedNarr != "1" && _secRMS.AddSuppNarrtoApprovedCase != "1")
                {
                    accessAllowed = false;
                    noAccessMessage = "Not Authorized to edit approved narratives or add supplemental narratives to approved cases.";
                    return (accessAllowed, noAccessMessage, moreInfo);
                }

                accessAllowed = true;
                return (accessAllowed, noAccessMessage, moreInfo);
            }

            #endregion

            #region Citation Module Rights - Note Melvato-RMS ignores RMS security checks with Case Management
            
            // The Citation module right gates every request that is not narrative-only.
            if (_secRMS.Citation != "1")
            {
                noAccessMessage = "Not authorized to enter citations";
                accessAllowed = false;
                return (accessAllowed, noAccessMessage, moreInfo);
            }

            accessAllowed = true;

            #endregion

            #region Edit or View (Void) Rights
            
            OfficerManager o2Man = new OfficerManager(_quasaLin);
            // The comma-delimited assisting list feeds reportingOK, which matters only for the
            // approval exception below.
            string detectiveAssigned = o2Man.GetIdString(_caseNumber, CaseType.Citation, OfficerType.Assisting);
            o2Man.Dispose();

            // RMS - if not ok to edit/view, 1-check edit/view rights, 2- is not assigned officer in the citation, 3- detective is assigned, 4 - is first supplement record
            bool reportingOK = (string.IsNullOrEmpty(rCithead.OfficerID + rCithead.AssistingID) || (rCithead.OfficerID == _personnelID) || (rCithead.AssistingID == _personnelID) || detectiveAssigned.Contains("," + _personnelID + ","));
            
            // A citation flagged ECitInvalidYN "Y" is refused to users without ECitationInvalidate
            // before any ownership test runs.
            if ((_secRMS.ECitationInvalidate != "1") && (rCithead.ECitInvalidYN == "Y"))
            {
                noAccessMessage = "Not authorized to void citations";
                accessAllowed = false;
                return (accessAllowed, noAccessMessage, moreInfo);
            }

            accessAllowed = true;
            // Without EditOtherOffCits, another officer's citation is refused and the approval
            // test follows. With it, the else-if below refuses an e-citation (ECitationYN "Y")
            // flagged invalid, even though a user reaching that branch with the flag set must hold
            // ECitationInvalidate.
            if (_secRMS.EditOtherOffCits != "1")
            {
                // RMS - also we check if it's someone else's citation
                if (!string.IsNullOrEmpty(rCithead.OfficerID) && rCithead.OfficerID != _personnelID)
                {
                    noAccessMessage = "Not authorized to edit other ID's citations";
                    accessAllowed = false;
                    return (accessAllowed, noAccessMessage, moreInfo);
                }
                
                // RMS - If approved we check rights since we are editing at this point
                bool notOk = false;
                // Only users without EditOtherOffCits reach this approval test. Holders of that
                // right skip it, whatever the extension's approval ID.
                if (_secRMS.EditApprovedCases != "1")
                {
                    notOk = (!string.IsNullOrEmpty(rCitHdExt.ApprovalID));
                    if (reportingOK && _secRMS.EditOwnApprovedCase == "1") notOk = false;
                    if (notOk)
                    {
                        noAccessMessage = "Not authorized to edit approved cases...";
                        accessAllowed = false;
                        return (accessAllowed, noAccessMessage, moreInfo);
                    }
                }
                else accessAllowed = true;
            }
            else if (rCithead.ECitationYN == "Y" && rCithead.ECitInvalidYN == "Y")
            {
                noAccessMessage = "This E-Citation has been Voided";
                accessAllowed = false;
                return (accessAllowed, noAccessMessage, moreInfo);
            }

            #endregion
                    
            return (accessAllowed, noAccessMessage, moreInfo);
        }

        // below method returns: allOk, moreInfo
        // Check access for Drug Check - Note Melvato-RMS ignores RMS security checks with Case Management
        private (bool, string) CheckDrugCaseAccess()
        {
            // Returns true, with a refusal text, when a drug record exists for the case number
            // with sequence "1". Callers treat true as a reason to refuse.
            Drug d = null;
            DrugDALC dDalc = null;

            bool isOk = false;
            string moreInfo = string.Empty;
            
            try
            {
                d = new Drug();
                dDalc = new DrugDALC();
                // With no system selected the drug file path is disk 4 plus a fixed file name;
                // otherwise it comes from DataFilePath.
                if (_system == ZalveroSystem.None) dDalc = new DrugDALC(_quasaLin.Disk(4) + "DRUG.ZUR", string.Empty, true,BtrFileMode.AccessReadOnly, -1, " ");
                else dDalc = new DrugDALC(_quasaLin.DataFilePath("DRUG", _system.ToString()), string.Empty, true, BtrFileMode.AccessReadOnly, -1, " ");
                if (dDalc != null)
                {
                    d.Casenum = _caseNumber;
                    d.Seq = "1";
                    // Only sequence "1" is probed, so a case counts as a drug case exactly when
                    // its first drug record exists.
                    if (dDalc.Exists(ref d))
                    {
                        isOk = true;
                        moreInfo = "Not authorized to view cases involving drugs.";
                    }
                }
            }
            catch(Exception ex)
            {
                // On an exception the flag stays false, so callers carry on as if the case had no
                // drugs. The exception text is returned as the second element.
                moreInfo = "CheckDrugCaseAccess Error-" + ex;
            }
            finally
            {
                if (dDalc != null)
                {
                    if (dDalc.FileIsOpen) dDalc.CloseFile();
                    dDalc.Dispose();
                    dDalc = null;
                }

                if (d != null)
                {
                    d.Dispose();
                    d = null;
                }
            }

            return (isOk, moreInfo);
        }

        /// <summary>
        /// Returns true when the cross-agency test must run. On a central police DB it runs for
        /// every installation that is not state police, and for state police only when the user
        /// lacks RptsOnOtherTroopBrks. Without a central DB it returns false, and no check calls
        /// CheckMultiAgencyAccessToRecord.
        /// </summary>
        private bool CheckCentralAccess()
        {
            bool checkAccess = false; 
            if (_quasaLin.CentralPoliceDB) 
            {
                if (!_quasaLin.StatePolice) checkAccess = true; // If it's not SP the agency must have access 
                else 
                { 
                    if (_secRMS.RptsOnOtherTroopBrks != "1") checkAccess = true; // If the officer doesn't see records on other brks
                } 
            }
            return checkAccess;
        }

        /// <summary>
        /// Returns (allowed, display message, detail) for opening a record that may belong to
        /// another troop or barracks. laptopDownloadValidating is only forwarded to
        /// RecordsClosedAccess, and every call in this class leaves it false.
        /// </summary>
        private (bool, string, string) CheckMultiAgencyAccessToRecord(string troop, string barracks, string reportingID, string detectiveID = "", string assistingID = "", bool laptopDownloadValidating = false)
        {
            bool allOk = false;
            string messageDisplay = string.Empty;
            string messageDetailed = string.Empty;

            // A lappak install that is not state police allows every record without reading any
            // officer data.
            if (_quasaLin.LapPakInstalled && !_quasaLin.StatePolice) allOk = true; // If lappak is installed and it's not SP - all agencies: RMS/MDB must have access to this record
            else 
            {
                FFCodes f = null;
                FFCodesDALC fDALC = null;

                try 
                {
                    f = new FFCodes();
                    f.tClearRec();
                    f.AutoTrimFields = true;
                    fDALC = new FFCodesDALC(_quasaLin.DataFilePath("FFCODES", _system.ToString().ToUpper()), " ", true, 0, -1, " ");
                    if (fDALC != null)
                    {
                        //look up the reporting officer
                        f.ID = _personnelID;
                        // The user's own FFCodes record supplies their troop and barracks. If it
                        // is not found, the record is refused unless the case number is "NEW". If
                        // it matches the record's troop and barracks, the record is allowed.
                        bool officerFound = (fDALC.GetEqual(ref f) == BtrStatus.Success);
                        // Troop and barracks are compared as concatenated strings. User "B" and
                        // "3" gives "B3"; a record from "C" and "1" gives "C1", which differs, so
                        // the role tests below run. A record from "B" and "3" is allowed by the
                        // else-if further down.
                        if ( officerFound && ((f.Troop + f.Barracks) != (troop + barracks)) && (_caseNumber != "NEW")) // so: if the officer logged in is not assigned to the reporting officers troop/brk (and likewise the brk being worked on) and it's not a new case
                        {
                            bool checkAccess = false;
                            // checkAccess ends true when the record has no reporting officer, or
                            // when the user is not the reporting officer and is not the detective.
                            // The assisting officer is looked at only when a detective ID is
                            // given, so for callers passing only a reporting ID, any user who is
                            // not that officer is checked.
                            if (reportingID == string.Empty) checkAccess = true; // if the reporting officer is null
                            else if (_personnelID != reportingID) // otherwise if the person logged in isn't the reporting officer (just following logic everywhere else in the check access methods above in teh rms case access manager)
                            {
                                checkAccess = true;
                                if (detectiveID != string.Empty)
                                {
                                    if (_personnelID == detectiveID) checkAccess = false;
                                    if (assistingID != string.Empty)
                                    {
                                        if (checkAccess && _personnelID == assistingID) checkAccess = false;
                                    }
                                }
                            }

                            if (checkAccess) // so: either reporting officer is null or we missed one of the 3 above checks on this record - do the next (lock record check)
                            {
                                (bool isCheckOff, string checkMoreInfo) = RecordsClosedAccess(troop, barracks, laptopDownloadValidating);
                                // The detail from RecordsClosedAccess is always appended, whatever
                                // its flag. A true flag refuses the record unless the override
                                // marker file exists.
                                messageDetailed += checkMoreInfo;
                                if (isCheckOff)
                                {
                                    // The override is a marker file named ALLCASEA.ON on disk 1;
                                    // its existence alone allows the record.
                                    if (File.Exists(_quasaLin.Disk(1) + "ALLCASEA.ON")) allOk = true; // allow acces to records maintained on other troops/barracks if override exists
                                    else
                                    {
                                        // The display text depends on StatePolice: barrack wording
                                        // for state police, agency wording otherwise.
                                        if (_quasaLin.StatePolice) messageDisplay = "Not authorized to access other Barrack's cases...";
                                        else messageDisplay = "Not authorized to access other Agency's cases...";
                                    }
                                }
                            }
                            else allOk = true;
                        }
                        else if (officerFound || _caseNumber == "NEW") allOk = true;
                    }
                }
                catch(Exception ex)
                {
                    // An exception leaves allOk false, so the calling check returns a refusal
                    // whose detail is this text.
                    messageDetailed = "Error in CheckMultiAgencyAccess to Record";
                    AddToLog("CheckMultiAgencyAccessToRecord", "Error- " + ex, TraceLevel.Error);
                }
                finally
                {
                    if (fDALC != null)
                    {
                        if (fDALC.FileIsOpen) fDALC.CloseFile();
                        fDALC.Dispose();
                        fDALC = null;
                    }

                    if (f != null)
                    {
                        f.Dispose();
                        f = null;
                    }
                }
            }
            
            return (allOk, messageDisplay, messageDetailed);
        }

        // below method returns: allOk, moreInfo
        private (bool, string) RecordsClosedAccess(string forTroop, string forBarracks, bool laptopDownloadValidating)
        {
            // Returns true in each of these cases: an edit request outside laptop validation, a
            // missing agency entry or blank path, a missing DEPART.ZUR, an outer exception, or a
            // file whose AllCanViewYN is not "Y". It returns false only when the file reads "Y",
            // or when reading it throws inside the inner try.
            bool allOk = false;
            string messageDetailed = string.Empty;
            
            if (_toEdit && !laptopDownloadValidating) // RMS logic says we can always edit the COPS checkoff record - third check is from Business "validateOffServer" used by Laptop to download cases to server
            {
                allOk = true;
                messageDetailed = "No access to case to edit was found";
                return (allOk, messageDetailed);
            }
            
            Agency a = null;
            AgencyDALC aDalc = null;

            try
            {
                // get dpartment data file location to check if other agencies can view it (contained in DEPART.ZUR file in the agency locator's data files location)
                a = new Agency();
                a.AutoTrimFields = true;
                aDalc = new AgencyDALC(_quasaLin.DataFilePath("AGENCY"), string.Empty, false, BtrFileMode.AccessReadOnly, -1, " ");
                if (aDalc != null)
                {
                    // The agency entry is keyed by troop and barracks concatenated plus PorF "P";
                    // troop "C" with barracks "1" looks up AgencyCode "C1".
                    a.AgencyCode = forTroop + forBarracks;
                    a.PorF = "P";
                    string departFilePath;
                    if (aDalc.GetEqual(ref a) == BtrStatus.Success) departFilePath = a.DepartFilePath;
                    else departFilePath = string.Empty;

                    // A missing agency entry and a blank DepartFilePath both yield true, with a
                    // detail naming the agency code that was looked up.
                    if (string.IsNullOrWhiteSpace(departFilePath))
                    {
                        allOk = true;
                        messageDetailed = "Unable to check setting in Agency Department File for agencyCode - " + a.AgencyCode;
                    }
                    else
                    {
                        // DepartFilePath is used as a plain prefix, so it must end with a path
                        // separator for DEPART.ZUR to be found inside that folder.
                        if (File.Exists(departFilePath + "DEPART.ZUR"))
                        {
                            DepartString da = new DepartString();
                            using (FileHelper fr = new FileHelper())
                            {
                                try
                                {
                                    // The whole file is read into the DepartString buffer and
                                    // AllCanViewYN is taken from it. Any value other than exactly
                                    // "Y" gives true.
                                    da.tRecBuffer = fr.ReadFile(departFilePath + "DEPART.ZUR");
                                    allOk = (da.AllCanViewYN != "Y");
                                    if (allOk) messageDetailed = "This agency does not allow other agencies to view cases.";
                                }
                                catch
                                {
                                    // A read failure here leaves allOk false with a detail naming
                                    // the path, so the caller does not take its true-flag branch.
                                    messageDetailed = "Unable to access Depart File at " + departFilePath; 
                                }
                            }
                        }
                        else
                        {
                            allOk = true;
                            messageDetailed = "Unable to find department file to check case access at " + departFilePath;
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                messageDetailed = "Error in RecordsClosedAccess";
                AddToLog("RecordsClosedAccess", "Error- " + ex, TraceLevel.Error);
                // Exceptions outside the inner read, such as from opening the agency file, yield
                // true.
                allOk = true;
            }
            finally
            {
                if (aDalc != null)
                {
                    if (aDalc.FileIsOpen) aDalc.CloseFile();
                    aDalc.Dispose();
                    aDalc = null;
                }

                if (a!= null)
                {
                    a.Dispose();
                    a = null;
                }
            }
            
            return (allOk, messageDetailed);
        }

        /// <summary>
        /// Posts a TraceWriteEventArgs with this class name as its source. Every logging call in
        /// the class passes TraceLevel.Error.
        /// </summary>
        private void AddToLog(string methodName, string errorMsg, TraceLevel traceLevel)
        {
            _eventBoard.PostEvent(this, new TraceWriteEventArgs("CaseAccessManagerRMS", methodName, errorMsg, traceLevel));
        }

        /// <summary>
        /// Returns true for the eight listed Depart.State codes, and both accident branches then
        /// read ACTRL instead of CRASH. Any other code, including an empty one, returns false.
        /// </summary>
        private bool StateUsesACtrl()
        {
            // RMS form of states using ACtrl
            switch (_quasaLin.Depart.State) 
            {
                case "CT":
                case "MA":
                case "MT":
                case "NJ":
                case "NY":
                case "OK":
                case "RI":
                case "VT":
                    return true;
                default:
                    return false;
            }
        }

        #endregion
        
        #region Dispose

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Guarded by _disposed, so repeated calls do nothing. It only drops the two references; no
        /// file is held here, because every check opens and closes its own files.
        /// </summary>
        protected internal void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    if (_quasaLin != null) _quasaLin = null;
                    if (_eventBoard != null) _eventBoard = null;
                }

                _disposed = true;
            }
        }

        #endregion
    }
}
