/*
 * Searches five kinds of fire case records (incidents, inspections, complaints, permits and
 * violations), each held in its own data file, and maps every record it finds into a CaseV1 with
 * text built from lookup descriptions. FindFMSCases routes a full case number to a keyed lookup, a
 * bare type code to a date-window walk of one file, and an empty number to a merged, date-ordered
 * walk of all files. Every search opens and closes its own files. Failures never reach the caller:
 * they land in ErrMessage and trace events, and partial results are returned. Access checks load
 * _secFMS before the private helpers read it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Melvato.Connector.DTO.Models;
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
    /// Keeps little state between calls: the public ErrMessage text, the trace flag and the last
    /// permission string. Each search builds its own record buffers and data-access objects and
    /// releases them before returning. An instance registers itself with the EventBoard when it is
    /// built. It must be disposed to release the LookupDataManager it creates.
    /// </summary>
    public class CaseSearchManagerFMS : IDisposable, IEventBoardSubscriber
    {
        #region Fields

        /// <summary>
        /// Supplies data file paths through DataFilePath(name, system). It also supplies the
        /// department defaults, FDepart.FDID and FDepart.State, used when no fdid is given. It
        /// comes from the caller, so Dispose only drops the reference and never releases it.
        /// </summary>
        private QuasaLin _quasaLin;

        /// <summary>
        /// Created by the constructor from _quasaLin and owned by this instance. Every Map method
        /// uses it to turn personnel IDs, site numbers and code values into display text. Dispose
        /// releases it.
        /// </summary>
        private LookupDataManager _lookupDataManager;

        /// <summary>
        /// The board this instance subscribes to in the constructor and posts trace messages to in
        /// AddToLog. It is shared with the caller and is not disposed here.
        /// </summary>
        private EventBoard _eventBoard;

        /// <summary>
        /// Copied from the latest TraceOnEventArgs seen on the board; it is false until such an
        /// event arrives.
        /// </summary>
        private bool _traceOn;

        /// <summary>
        /// Set by Dispose(bool) so a second Dispose call does nothing.
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// Permission string loaded by CheckCommonCaseAccess and read by CheckFireIncidentAccess
        /// and CheckInspectionAccess. It keeps the value from the most recent check until the next
        /// check replaces it.
        /// </summary>
        private SecFmsString _secFMS;

        /// <summary>
        /// Text of the most recent failure. Methods assign it on error and nothing in this class
        /// clears it. After a call it may therefore still hold a message from an earlier call.
        /// </summary>
        public string ErrMessage = string.Empty;

        #endregion Fields

        #region Methods

        /// <summary>
        /// Builds the LookupDataManager from the same QuasaLin the searches use. Registration with
        /// the board comes last, after every field that AddToLog and the event handler read has
        /// been assigned.
        /// </summary>
        public CaseSearchManagerFMS(QuasaLin quasaLin, EventBoard eventBoard)
        {
            _quasaLin = quasaLin;
            _lookupDataManager = new LookupDataManager(_quasaLin);
            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);
        }

        /// <summary>
        /// Called by the EventBoard for each posted event. Only TraceOnEventArgs is acted on. Every
        /// other type is ignored by this check, including the TraceWriteEventArgs that AddToLog
        /// posts.
        /// </summary>
        public void EventBoard_EventPosted(object sender, System.EventArgs e)
        {
            if (e is TraceOnEventArgs)
            {
                OnTraceOn(sender, (TraceOnEventArgs)e);
            }
        }

        /// <summary>
        /// Stores the flag carried by the event, so a later event with TraceOn false turns tracing
        /// back off.
        /// </summary>
        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }

        #region "FMSCases"

        /// <summary>
        /// Chooses one of three searches from caseNumber. With two or more dashes it is a full case
        /// number, and only that case is looked up; the dates and the limit are ignored. With fewer
        /// dashes the whole string is treated as a case-type code and passed as the type to the
        /// ascending date-window search. When caseNumber is empty, all five files are merged by
        /// date. personnelID and fdid are passed along on every path.
        /// </summary>
        public List<CaseV1> FindFMSCases(string caseNumber, DateTimeOffset startDate, DateTimeOffset endDate, string personnelID, int FMSListLimit, string fdid)
        {
            List<CaseV1> casesFound = new List<CaseV1>();

            if (!string.IsNullOrEmpty(caseNumber))
            {
                // Upper-casing lets a type code typed in lower case, such as in, reach the IN
                // branch of the type search. It also lets the IN suffix of a full number match the
                // switch in FindFMSCase.
                caseNumber = caseNumber.ToUpper();

                // Dashes decide the route. For example, AB-12-IN has two dashes and is looked up
                // directly, while IN has none and becomes a type code.
                var numOfDashes = caseNumber.Count(c => c == '-');

                //Single Case Search
                if (numOfDashes >= 2)
                {
                    // FMSListLimit and the date window play no part in this path; the list
                    // receives the single value FindFMSCase returns.
                    CaseV1 foundCase = FindFMSCase(caseNumber, personnelID, fdid);
                    casesFound.Add(foundCase);
                }
                else  //Multi-Case Search
                {
                    // caseNumber now stands for a type code. Anything other than IN, IS, CC, PM or
                    // VN falls to the default branch of the switch and yields an empty list.
                    casesFound = FindFMSCasesAscending(caseNumber, personnelID, FMSListLimit, startDate, endDate, fdid);
                }
            }
            else
            {
                // With no number given, every file contributes cases in date order until the
                // window ends or the limit is passed.
                casesFound = FindAllFMSCasesAscending(personnelID, FMSListLimit, startDate, endDate, fdid);
            }

            return casesFound;

        }

        /// <summary>
        /// Lists cases of one type newest first. It starts from the current date and steps
        /// backwards through the file's date key until FMSListLimit is passed or reads stop
        /// succeeding. Unlike the ascending search, it has no lower date bound. Failures inside a
        /// branch are caught there, so the method still returns the cases collected before the
        /// error.
        /// </summary>
        private List<CaseV1> FindFMSCasesDescending(string caseType, string personnelID, int fMSListLimit, string fdid)
        {
            List<CaseV1> casesFound = new List<CaseV1>();
            // Counts only cases actually added to the list; records skipped by the department
            // filter do not count.
            int totalRecords = 0;

            try
            {
                // Defaults to the user's department. The value is trimmed so padding on the stored
                // FDID cannot make the later == comparison against each record's DeptFDID fail.
                if (string.IsNullOrEmpty(fdid))
                {
                    fdid = _quasaLin.FDepart.FDID.Trim();
                }

                // The type code picks the single file that is read. An unrecognised code matches
                // no branch, and the empty list is returned.
                switch (caseType)
                {
                    case "IN":

                        #region "Fire Incident"

                        N5_1a rN5_1a = null;
                        N5_1aDALC n5_1aDalc = null;
                        // Becomes true as soon as the incident file yields any record at all,
                        // whatever its department. Below, it decides whether the fctrl file is
                        // read as a fallback.
                        bool isInfire = false;
                        try
                        {
                            rN5_1a = new N5_1a();
                            rN5_1a.AutoTrimFields = true;
                            n5_1aDalc = new N5_1aDALC(_quasaLin.DataFilePath("N5_1A", "FMS"), string.Empty);
                            if (n5_1aDalc != null)
                            {
                                rN5_1a.tClearRec();
                                // Seeding the key with today's date makes the backward walk begin
                                // with the newest incidents rather than the oldest.
                                rN5_1a.IncidentDate = DateTimeHelper.ConvertToZalveroDate(DateTime.Now);

                                n5_1aDalc.GetLessOrEqual(ref rN5_1a, (short)N5_1a.KeyIndex.Year_Type_Num);

                                // The limit test is inclusive. With FMSListLimit 2 the loop still
                                // runs when totalRecords is 2, so up to three cases can be added.
                                // The same inclusive test appears in every walk in this class.
                                while (n5_1aDalc.LastStatus == BtrStatus.Success && totalRecords <= fMSListLimit)
                                {
                                    isInfire = true;
                                    // Records of other departments are stepped over without being
                                    // mapped or counted. The walk may therefore read many records
                                    // to collect only a few cases.
                                    if (rN5_1a.DeptFDID == fdid)
                                    {
                                        CaseV1 ncase = MapIncidentCase(rN5_1a);
                                        casesFound.Add(ncase);
                                        totalRecords++;
                                    }
                                    // GetPrevious refreshes both rN5_1a and LastStatus, and the
                                    // loop test reads both.
                                    n5_1aDalc.GetPrevious(ref rN5_1a, (short)N5_1a.KeyIndex.Year_Type_Num);
                                }
                            }
                            else
                            {
                                ErrMessage = "FindFMSCaseDescending - Currently unable to access the Fire Incident database.";
                                AddToLog("FindFMSCasesDescending", "N5_1aDalc is null", TraceLevel.Error);
                            }
                        }
                        catch (Exception caseEx)
                        {
                            // The exception is swallowed here; cases added before it stay in the
                            // list and are returned.
                            ErrMessage = "FindFMSCaseDescending - An error occured while accessing the Fire Incident Database";

                            AddToLog("FindFMSCasesDescending", "N5_1a Error- " + caseEx.ToString(), TraceLevel.Error);
                        }
                        finally
                        {
                            // Runs whether the walk ended normally, hit the limit or threw, so no
                            // file stays open after the branch. CloseFile is skipped when
                            // FileIsOpen is false, but Dispose always follows for any object that
                            // was created.
                            if (n5_1aDalc != null)
                            {
                                if (n5_1aDalc.FileIsOpen)
                                    n5_1aDalc.CloseFile();
                                n5_1aDalc.Dispose();
                                n5_1aDalc = null;
                            }
                            if (rN5_1a != null)
                            {
                                rN5_1a.Dispose();
                                rN5_1a = null;
                            }
                        }

                        #region "fCtrl"

                        // The fctrl file is read only when the incident file produced nothing, so
                        // cases are never drawn from both files. An exception raised before any
                        // incident record was read also leaves isInfire false, so fctrl is tried
                        // in that case too.
                        if (isInfire == false)
                        {
                            fctrl rFctrl = null;
                            fctrlDALC fctrlDalc = null;
                            try
                            {
                                rFctrl = new fctrl();
                                rFctrl.AutoTrimFields = true;
                                fctrlDalc = new fctrlDALC(_quasaLin.DataFilePath("FCTRL", "FMS"), string.Empty);
                                if (fctrlDalc != null)
                                {
                                    rFctrl.tClearRec();
                                    // fctrl records carry AlarmDate instead of IncidentDate and
                                    // get no department test here. Every record walked is mapped
                                    // and counted.
                                    rFctrl.AlarmDate = DateTimeHelper.ConvertToZalveroDate(DateTime.Now);
                                    fctrlDalc.GetLessOrEqual(ref rFctrl, (short)fctrl.KeyIndex.Year_Type_Num);
                                    while (fctrlDalc.LastStatus == BtrStatus.Success && totalRecords <= fMSListLimit)
                                    {
                                        CaseV1 ncase = MapIncidentCase(rFctrl);
                                        casesFound.Add(ncase);
                                        totalRecords++;
                                        fctrlDalc.GetPrevious(ref rFctrl, (short)fctrl.KeyIndex.Year_Type_Num);
                                    }
                                }
                                else
                                {
                                    ErrMessage = "FindFMSCaseDescending - Currently unable to access the Fire Incident database.";
                                    AddToLog("FindFMSCasesDescending", "FCtrlDalc is null", TraceLevel.Error);
                                }
                            }
                            catch (Exception caseEx)
                            {
                                ErrMessage = "FindFMSCaseDescending - An error occured while validating the Fire Incident Database";
                                AddToLog("FindFMSCasesDescending", "FCtrl error-" + caseEx.ToString(), TraceLevel.Error);
                            }
                            finally
                            {
                                if (fctrlDalc != null)
                                {
                                    if (fctrlDalc.FileIsOpen)
                                        fctrlDalc.CloseFile();
                                    fctrlDalc.Dispose();
                                    fctrlDalc = null;
                                }
                                if (rFctrl != null)
                                {
                                    rFctrl.Dispose();
                                    rFctrl = null;
                                }
                            }
                        }

                        #endregion "fCtrl"

                        #endregion "Fire Incident"

                        break;

                    case "IS":

                        #region "Inspection"

                        InspCtrl rInspCtrl = null;
                        InspCtrlDALC inspCtrlDalc = null;

                        try
                        {
                            rInspCtrl = new InspCtrl();
                            rInspCtrl.AutoTrimFields = true;
                            inspCtrlDalc = new InspCtrlDALC(_quasaLin.DataFilePath("INSPCTRL", "FMS"), string.Empty);
                            if (inspCtrlDalc != null)
                            {
                                rInspCtrl.tClearRec();
                                // This key joins completion date and start time, so both parts are
                                // seeded with the current moment before the backward seek.
                                rInspCtrl.CompletedDate = DateTimeHelper.ConvertToZalveroDate(DateTime.Now);//get max current date;
                                rInspCtrl.StartedTime = DateTimeHelper.ConvertToZalveroTime(DateTime.Now);
                                inspCtrlDalc.GetLessOrEqual(ref rInspCtrl, (short)InspCtrl.KeyIndex.Completed_Date_Start_Time);

                                while (inspCtrlDalc.LastStatus == BtrStatus.Success && totalRecords <= fMSListLimit)
                                {
                                    CaseV1 ncase = MapInspectionCase(rInspCtrl);
                                    casesFound.Add(ncase);
                                    totalRecords++;
                                    inspCtrlDalc.GetPrevious(ref rInspCtrl, (short)InspCtrl.KeyIndex.Completed_Date_Start_Time);
                                }
                            }
                            else
                            {
                                ErrMessage = "FindFMSCaseDescending - Currently unable to access the Inspection database.";
                                AddToLog("FindFMSCasesDescending", "InspCtrlDalc is null", TraceLevel.Error);
                            }
                        }
                        catch (Exception caseEx)
                        {
                            ErrMessage = "FindFMSCaseDescending - An error occured while validating the Inspection database";

                            AddToLog("FindFMSCasesDescending", "InspCtrl Error-" + caseEx.ToString(), TraceLevel.Error);
                        }
                        finally
                        {
                            if (inspCtrlDalc != null)
                            {
                                if (inspCtrlDalc.FileIsOpen)
                                    inspCtrlDalc.CloseFile();
                                inspCtrlDalc.Dispose();
                                inspCtrlDalc = null;
                            }
                            if (rInspCtrl != null)
                            {
                                rInspCtrl.Dispose();
                                rInspCtrl = null;
                            }
                        }

                        #endregion "Inspection"

                        break;

                    case "CC":

                        #region "Complaint"

                        Cmplaint rComplaint = null;
                        CmplaintDALC complaintDalc = null;

                        try
                        {
                            rComplaint = new Cmplaint();
                            rComplaint.AutoTrimFields = true;
                            complaintDalc = new CmplaintDALC(_quasaLin.DataFilePath("CMPLAINT", "FMS"), string.Empty);
                            if (complaintDalc != null)
                            {
                                rComplaint.tClearRec();
                                // Complaints are keyed by report date and time together, seeded
                                // the same way as inspections.
                                rComplaint.DateReported = DateTimeHelper.ConvertToZalveroDate(DateTime.Now);//get max current date;
                                rComplaint.TimeReported = DateTimeHelper.ConvertToZalveroTime(DateTime.Now);

                                complaintDalc.GetLessOrEqual(ref rComplaint, (short)Cmplaint.KeyIndex.Dt_Reported_Time);

                                while (complaintDalc.LastStatus == BtrStatus.Success && totalRecords <= fMSListLimit)
                                {
                                    CaseV1 ncase = MapComplaintCase(rComplaint);
                                    casesFound.Add(ncase);
                                    totalRecords++;
                                    complaintDalc.GetPrevious(ref rComplaint, (short)Cmplaint.KeyIndex.Dt_Reported_Time);
                                }
                            }
                            else
                            {
                                ErrMessage = "FindFMSCaseDescending - Currently unable to access the Complaint database.";
                                AddToLog("FindFMSCasesDescending", "CmplaintDalc is null", TraceLevel.Error);
                            }
                        }
                        catch (Exception caseEx)
                        {
                            ErrMessage = "FindFMSCaseDescending - An error occured while accessing the Complaint database";

                            AddToLog("FindFMSCasesDescending", "Cmplaint Error-" + caseEx.ToString(), TraceLevel.Error);
                        }
                        finally
                        {
                            if (complaintDalc != null)
                            {
                                if (complaintDalc.FileIsOpen)
                                    complaintDalc.CloseFile();
                                complaintDalc.Dispose();
                                complaintDalc = null;
                            }
                            if (rComplaint != null)
                            {
                                rComplaint.Dispose();
                                rComplaint = null;
                            }
                        }

                        #endregion  "Complaint"

                        break;

                    case "PM":

                        #region "Permit"

                        PrmtCtrl rPermitCtrl = null;
                        PrmtCtrlDALC prmtCtrlDalc = null;

                        try
                        {
                            rPermitCtrl = new PrmtCtrl();
                            rPermitCtrl.AutoTrimFields = true;
                            prmtCtrlDalc = new PrmtCtrlDALC(_quasaLin.DataFilePath("PRMTCTRL", "FMS"), string.Empty);
                            if (prmtCtrlDalc != null)
                            {
                                rPermitCtrl.tClearRec();
                                // Permits are keyed by applied date only; no time part is set.
                                rPermitCtrl.AppliedDate = DateTimeHelper.ConvertToZalveroDate(DateTime.Now);//get max current date;
                                prmtCtrlDalc.GetLessOrEqual(ref rPermitCtrl, (short)PrmtCtrl.KeyIndex.Applied_Date);

                                while (prmtCtrlDalc.LastStatus == BtrStatus.Success && totalRecords <= fMSListLimit)
                                {
                                    CaseV1 ncase = MapPermitCase(rPermitCtrl);
                                    totalRecords++;
                                    casesFound.Add(ncase);
                                    prmtCtrlDalc.GetPrevious(ref rPermitCtrl, (short)PrmtCtrl.KeyIndex.Applied_Date);
                                }
                            }
                            else
                            {
                                ErrMessage = "FindFMSCaseDescending - Currently unable to access the Permit database.";
                                AddToLog("FindFMSCasesDescending", "PrmtCtrlDalc is null", TraceLevel.Error);
                            }
                        }
                        catch (Exception caseEx)
                        {
                            ErrMessage = "FindFMSCaseDescending - An error occured while accessing the Permit Database";

                            AddToLog("FindFMSCasesDescending", "PrmtCtrl Error-" + caseEx.ToString(), TraceLevel.Error);
                        }
                        finally
                        {
                            if (prmtCtrlDalc != null)
                            {
                                if (prmtCtrlDalc.FileIsOpen)
                                    prmtCtrlDalc.CloseFile();
                                prmtCtrlDalc.Dispose();
                                prmtCtrlDalc = null;
                            }
                            if (rPermitCtrl != null)
                            {
                                rPermitCtrl.Dispose();
                                rPermitCtrl = null;
                            }
                        }

                        #endregion  "Permit"

                        break;

                    case "VN":

                        #region "Violation"

                        VioCtrl rViolationCtrl = null;
                        VioCtrlDALC violationCtrlDalc = null;

                        try
                        {
                            rViolationCtrl = new VioCtrl();
                            rViolationCtrl.AutoTrimFields = true;
                            violationCtrlDalc = new VioCtrlDALC(_quasaLin.DataFilePath("VIOCTRL", "FMS"), string.Empty);
                            if (violationCtrlDalc != null)
                            {
                                rViolationCtrl.tClearRec();
                                // Violations are keyed by discovered date only.
                                rViolationCtrl.DiscoveredDate = DateTimeHelper.ConvertToZalveroDate(DateTime.Now);//get max current date;
                                violationCtrlDalc.GetLessOrEqual(ref rViolationCtrl, (short)VioCtrl.KeyIndex.Discovered_Date);

                                while (violationCtrlDalc.LastStatus == BtrStatus.Success && totalRecords <= fMSListLimit)
                                {
                                    CaseV1 ncase = MapViolationCase(rViolationCtrl);
                                    totalRecords++;
                                    casesFound.Add(ncase);
                                    violationCtrlDalc.GetPrevious(ref rViolationCtrl, (short)VioCtrl.KeyIndex.Discovered_Date);
                                }
                            }
                            else
                            {
                                ErrMessage = "FindFMSCaseDescending - Currently unable to access the Violation database.";
                                AddToLog("FindFMSCasesDescending", "VioCtrlDalc is null", TraceLevel.Error);
                            }
                        }
                        catch (Exception caseEx)
                        {
                            ErrMessage = "FindFMSCaseDescending - An error occured while accessing the Violation Database";

                            AddToLog("FindFMSCasesDescending", "VioCtrl Error-" + caseEx.ToString(), TraceLevel.Error);
                        }
                        finally
                        {
                            if (violationCtrlDalc != null)
                            {
                                if (violationCtrlDalc.FileIsOpen)
                                    violationCtrlDalc.CloseFile();
                                violationCtrlDalc.Dispose();
                                violationCtrlDalc = null;
                            }
                            if (rViolationCtrl != null)
                            {
                                rViolationCtrl.Dispose();
                                rViolationCtrl = null;
                            }
                        }

                        #endregion  "Violation"

                        break;

                    default:
                        break;
                }
            }
            catch (Exception caseEx)
            {
                // Catches anything raised outside the branch handlers, such as a failure while
                // reading FDepart when no fdid was given. The cases gathered so far are kept.
                ErrMessage = "FindFMSCaseDescending - Exception Error ";
                AddToLog("FindFMSCasesDescending", "Error-" + caseEx.ToString(), TraceLevel.Error);
            }
            // The result is always a list, possibly empty.
            return casesFound;
        }

        /// <summary>
        /// Lists cases of one type oldest first inside the window from startDate to endDate, both
        /// days inclusive, and also stops at the inclusive FMSListLimit. Each branch seeks from
        /// startDate and steps forward with GetNext until a record dated after endDate appears. The
        /// walk therefore relies on the file's key being ordered by the same date it tests.
        /// </summary>
        private List<CaseV1> FindFMSCasesAscending(string caseType, string personnelID, int fMSListLimit, DateTimeOffset startDateOffset, DateTimeOffset endDateOffset, string fdid)
        {
            List<CaseV1> casesFound = new List<CaseV1>();
            int totalRecords = 0;
            // DateTimeOffset.DateTime gives the clock time as stated in the offset, not converted
            // to local time or UTC. The window therefore uses the calendar dates the caller
            // supplied.
            string startDate = DateTimeHelper.ConvertToZalveroDate(startDateOffset.DateTime);
            // These time bounds are used only where the key also holds a time, namely inspections
            // and complaints. The values 0000 and 2359 make the window cover whole days.
            string startTime = "0000";
            string endDate = DateTimeHelper.ConvertToZalveroDate(endDateOffset.DateTime);
            string endTime = "2359";


            try
            {
                if (string.IsNullOrEmpty(fdid))
                {
                    fdid = _quasaLin.FDepart.FDID.Trim();
                }
                switch (caseType)
                {
                    case "IN":

                        #region "Fire Incident"

                        N5_1a rN5_1a = null;
                        N5_1aDALC n5_1aDalc = null;
                        bool isInfire = false;
                        try
                        {
                            rN5_1a = new N5_1a();
                            rN5_1a.AutoTrimFields = true;
                            n5_1aDalc = new N5_1aDALC(_quasaLin.DataFilePath("N5_1A", "FMS"), string.Empty);
                            if (n5_1aDalc != null)
                            {
                                rN5_1a.tClearRec();
                                // Only the date part of the key is set before the seek, so the
                                // walk starts from startDate regardless of the other key parts.
                                rN5_1a.IncidentDate = startDate;
                                n5_1aDalc.GetGreaterOrEqual(ref rN5_1a, (short)N5_1a.KeyIndex.Year_Type_Num);
                                // The end test compares date strings, so it relies on
                                // ConvertToZalveroDate producing text whose order follows date
                                // order. If endDate precedes startDate, the first record found
                                // already fails the test and the list stays empty.
                                while (n5_1aDalc.LastStatus == BtrStatus.Success && totalRecords <= fMSListLimit && string.Compare(rN5_1a.IncidentDate, endDate) <= 0)
                                {
                                    // Set for any record in the window, even one from another
                                    // department, and that alone is enough to skip the fctrl
                                    // fallback.
                                    isInfire = true;
                                    if (rN5_1a.DeptFDID == fdid)
                                    {
                                        CaseV1 ncase = MapIncidentCase(rN5_1a);
                                        casesFound.Add(ncase);
                                        totalRecords++;
                                    }
                                    n5_1aDalc.GetNext(ref rN5_1a, (short)N5_1a.KeyIndex.Year_Type_Num);
                                }
                            }
                            else
                            {
                                ErrMessage = "FindFMSCaseAscending - Currently unable to access the Fire Incident database.";
                                AddToLog("FindFMSCasesAscending", "N5_1aDalc is null", TraceLevel.Error);
                            }
                        }
                        catch (Exception caseEx)
                        {
                            ErrMessage = "FindFMSCaseAscending - An error occured while accessing the Fire Incident Database";

                            AddToLog("FindFMSCasesAscending", "N5_1a Error-" + caseEx.ToString(), TraceLevel.Error);
                        }
                        finally
                        {
                            if (n5_1aDalc != null)
                            {
                                if (n5_1aDalc.FileIsOpen)
                                    n5_1aDalc.CloseFile();
                                n5_1aDalc.Dispose();
                                n5_1aDalc = null;
                            }
                            if (rN5_1a != null)
                            {
                                rN5_1a.Dispose();
                                rN5_1a = null;
                            }
                        }

                        #region "fctrl"

                        // Fallback used only when the incident file had no record in the window at
                        // all.
                        if (isInfire == false)
                        {
                            fctrl rFctrl = null;
                            fctrlDALC fctrlDalc = null;

                            try
                            {
                                rFctrl = new fctrl();
                                rFctrl.AutoTrimFields = true;
                                fctrlDalc = new fctrlDALC(_quasaLin.DataFilePath("FCTRL", "FMS"), string.Empty);
                                if (fctrlDalc != null)
                                {
                                    rFctrl.tClearRec();
                                    rFctrl.AlarmDate = startDate;
                                    fctrlDalc.GetGreaterOrEqual(ref rFctrl, (short)fctrl.KeyIndex.Year_Type_Num);
                                    // Same inclusive end-date test, applied to AlarmDate, with no
                                    // department filter.
                                    while (fctrlDalc.LastStatus == BtrStatus.Success && totalRecords <= fMSListLimit && string.Compare(rFctrl.AlarmDate, endDate) <= 0)
                                    {
                                        CaseV1 ncase = MapIncidentCase(rFctrl);
                                        casesFound.Add(ncase);
                                        totalRecords++;
                                        fctrlDalc.GetNext(ref rFctrl, (short)fctrl.KeyIndex.Year_Type_Num);
                                    }
                                }
                                else
                                {
                                    ErrMessage = "FindFMSCaseAscending - Currently unable to access the Fire Incident database.";
                                    AddToLog("FindFMSCasesAscending", "FctrlDalc is null", TraceLevel.Error);
                                }
                            }
                            catch (Exception caseEx)
                            {
                                ErrMessage = "FindFMSCaseAscending - An error occured while validating the Fire Incident Database";

                                AddToLog("FindFMSCasesAscending", "Fctrl Error-" + caseEx.ToString(), TraceLevel.Error);
                            }
                            finally
                            {
                                if (fctrlDalc != null)
                                {
                                    if (fctrlDalc.FileIsOpen)
                                        fctrlDalc.CloseFile();
                                    fctrlDalc.Dispose();
                                    fctrlDalc = null;
                                }
                                if (rFctrl != null)
                                {
                                    rFctrl.Dispose();
                                    rFctrl = null;
                                }
                            }
                        }

                        #endregion "fctrl"

                        #endregion "Fire Incident"

                        break;

                    case "IS":

                        #region "Inspection"

                        InspCtrl rInspCtrl = null;
                        InspCtrlDALC inspCtrlDalc = null;

                        try
                        {
                            rInspCtrl = new InspCtrl();
                            rInspCtrl.AutoTrimFields = true;
                            inspCtrlDalc = new InspCtrlDALC(_quasaLin.DataFilePath("INSPCTRL", "FMS"), string.Empty);
                            if (inspCtrlDalc != null)
                            {
                                rInspCtrl.tClearRec();
                                rInspCtrl.CompletedDate = startDate;
                                // Starting at 0000 includes inspections from the first minute of
                                // startDate.
                                rInspCtrl.StartedTime = startTime;
                                inspCtrlDalc.GetGreaterOrEqual(ref rInspCtrl, (short)InspCtrl.KeyIndex.Completed_Date_Start_Time);
                                // Date and time are joined before comparing. For an endDate D, a
                                // record dated D at 1430 gives D1430, which does not sort after
                                // D2359, so it is included. The first record dated the day after D
                                // ends the loop.
                                while (inspCtrlDalc.LastStatus == BtrStatus.Success && totalRecords <= fMSListLimit && string.Compare(rInspCtrl.CompletedDate + rInspCtrl.StartedTime, endDate + endTime) <= 0)
                                {
                                    CaseV1 ncase = MapInspectionCase(rInspCtrl);
                                    casesFound.Add(ncase);
                                    totalRecords++;
                                    inspCtrlDalc.GetNext(ref rInspCtrl, (short)InspCtrl.KeyIndex.Completed_Date_Start_Time);
                                }
                            }
                            else
                            {
                                ErrMessage = "FindFMSCaseAscending - Currently unable to access the Inspection database.";
                                AddToLog("FindFMSCasesAscending", "InspCtrlDalc is null", TraceLevel.Error);
                            }
                        }
                        catch (Exception caseEx)
                        {
                            ErrMessage = "FindFMSCaseAscending - An error occured while validating the Inspection database";

                            AddToLog("FindFMSCasesAscending", "InspCtrl Error-" + caseEx.ToString(), TraceLevel.Error);
                        }
                        finally
                        {
                            if (inspCtrlDalc != null)
                            {
                                if (inspCtrlDalc.FileIsOpen)
                                    inspCtrlDalc.CloseFile();
                                inspCtrlDalc.Dispose();
                                inspCtrlDalc = null;
                            }
                            if (rInspCtrl != null)
                            {
                                rInspCtrl.Dispose();
                                rInspCtrl = null;
                            }
                        }

                        #endregion "Inspection"

                        break;

                    case "CC":

                        #region "Complaint"

                        Cmplaint rComplaint = null;
                        CmplaintDALC complaintDalc = null;

                        try
                        {
                            rComplaint = new Cmplaint();
                            rComplaint.AutoTrimFields = true;
                            complaintDalc = new CmplaintDALC(_quasaLin.DataFilePath("CMPLAINT", "FMS"), string.Empty);
                            if (complaintDalc != null)
                            {
                                rComplaint.tClearRec();
                                rComplaint.DateReported = startDate;
                                rComplaint.TimeReported = startTime;
                                complaintDalc.GetGreaterOrEqual(ref rComplaint, (short)Cmplaint.KeyIndex.Dt_Reported_Time);
                                // Same joined date-and-time bound as for inspections, applied to
                                // DateReported and TimeReported.
                                while (complaintDalc.LastStatus == BtrStatus.Success && totalRecords <= fMSListLimit && string.Compare(rComplaint.DateReported + rComplaint.TimeReported, endDate + endTime) <= 0)
                                {
                                    CaseV1 ncase = MapComplaintCase(rComplaint);
                                    casesFound.Add(ncase);
                                    totalRecords++;
                                    complaintDalc.GetNext(ref rComplaint, (short)Cmplaint.KeyIndex.Dt_Reported_Time);
                                }
                            }
                            else
                            {
                                ErrMessage = "FindFMSCaseAscending - Currently unable to access the Complaint database.";
                                AddToLog("FindFMSCasesAscending", "CmplaintDalc is null", TraceLevel.Error);
                            }
                        }
                        catch (Exception caseEx)
                        {
                            ErrMessage = "FindFMSCaseAscending - An error occured while accessing the Complaint database";

                            AddToLog("FindFMSCasesAscending", "Cmplaint Error-" + caseEx.ToString(), TraceLevel.Error);
                        }
                        finally
                        {
                            if (complaintDalc != null)
                            {
                                if (complaintDalc.FileIsOpen)
                                    complaintDalc.CloseFile();
                                complaintDalc.Dispose();
                                complaintDalc = null;
                            }
                            if (rComplaint != null)
                            {
                                rComplaint.Dispose();
                                rComplaint = null;
                            }
                        }

                        #endregion "Complaint"

                        break;

                    case "PM":

                        #region "Permit"

                        PrmtCtrl rPermitCtrl = null;
                        PrmtCtrlDALC prmtCtrlDalc = null;

                        try
                        {
                            rPermitCtrl = new PrmtCtrl();
                            rPermitCtrl.AutoTrimFields = true;
                            prmtCtrlDalc = new PrmtCtrlDALC(_quasaLin.DataFilePath("PRMTCTRL", "FMS"), string.Empty);
                            if (prmtCtrlDalc != null)
                            {
                                rPermitCtrl.tClearRec();
                                rPermitCtrl.AppliedDate = startDate;
                                prmtCtrlDalc.GetGreaterOrEqual(ref rPermitCtrl, (short)PrmtCtrl.KeyIndex.Applied_Date);
                                // Permits are bounded on AppliedDate alone, so every permit
                                // applied on endDate is included.
                                while (prmtCtrlDalc.LastStatus == BtrStatus.Success && totalRecords <= fMSListLimit && string.Compare(rPermitCtrl.AppliedDate, endDate) <= 0)
                                {
                                    CaseV1 ncase = MapPermitCase(rPermitCtrl);
                                    totalRecords++;
                                    casesFound.Add(ncase);
                                    prmtCtrlDalc.GetNext(ref rPermitCtrl, (short)PrmtCtrl.KeyIndex.Applied_Date);
                                }
                            }
                            else
                            {
                                ErrMessage = "FindFMSCaseAscending - Currently unable to access the Permit database.";
                                AddToLog("FindFMSCasesAscending", "PrmtCtrlDalc is null", TraceLevel.Error);
                            }
                        }
                        catch (Exception caseEx)
                        {
                            ErrMessage = "FindFMSCaseAscending - An error occured while accessing the Permit Database";

                            AddToLog("FindFMSCasesAscending", "PrmtCtrl Error-" + caseEx.ToString(), TraceLevel.Error);
                        }
                        finally
                        {
                            if (prmtCtrlDalc != null)
                            {
                                if (prmtCtrlDalc.FileIsOpen)
                                    prmtCtrlDalc.CloseFile();
                                prmtCtrlDalc.Dispose();
                                prmtCtrlDalc = null;
                            }
                            if (rPermitCtrl != null)
                            {
                                rPermitCtrl.Dispose();
                                rPermitCtrl = null;
                            }
                        }

                        #endregion "Permit"

                        break;

                    case "VN":

                        #region "Violation"

                        VioCtrl rViolationCtrl = null;
                        VioCtrlDALC violationCtrlDalc = null;

                        try
                        {
                            rViolationCtrl = new VioCtrl();
                            rViolationCtrl.AutoTrimFields = true;
                            violationCtrlDalc = new VioCtrlDALC(_quasaLin.DataFilePath("VIOCTRL", "FMS"), string.Empty);
                            if (violationCtrlDalc != null)
                            {
                                rViolationCtrl.tClearRec();
                                rViolationCtrl.DiscoveredDate = startDate;
                                violationCtrlDalc.GetGreaterOrEqual(ref rViolationCtrl, (short)VioCtrl.KeyIndex.Discovered_Date);
                                // Violations are bounded on DiscoveredDate alone, like permits.
                                while (violationCtrlDalc.LastStatus == BtrStatus.Success && totalRecords <= fMSListLimit && string.Compare(rViolationCtrl.DiscoveredDate, endDate) <= 0)
                                {
                                    CaseV1 ncase = MapViolationCase(rViolationCtrl);
                                    casesFound.Add(ncase);
                                    totalRecords++;
                                    violationCtrlDalc.GetNext(ref rViolationCtrl, (short)VioCtrl.KeyIndex.Discovered_Date);
                                }
                            }
                            else
                            {
                                ErrMessage = "FindFMSCaseAscending - Currently unable to access the Violation database.";
                                AddToLog("FindFMSCasesAscending", "VioCtrlDalc is null", TraceLevel.Error);
                            }
                        }
                        catch (Exception caseEx)
                        {
                            ErrMessage = "FindFMSCaseAscending - An error occured while accessing the Violation Database- " + caseEx.ToString();

                            AddToLog("FindFMSCasesAscending", "VioCtrl Error-" + caseEx.ToString(), TraceLevel.Error);
                        }
                        finally
                        {
                            if (violationCtrlDalc != null)
                            {
                                if (violationCtrlDalc.FileIsOpen)
                                    violationCtrlDalc.CloseFile();
                                violationCtrlDalc.Dispose();
                                violationCtrlDalc = null;
                            }
                            if (rViolationCtrl != null)
                            {
                                rViolationCtrl.Dispose();
                                rViolationCtrl = null;
                            }
                        }

                        #endregion "Violation"

                        break;
                    default:
                        break;
                }
            }
            catch (Exception caseEx)
            {
                // Reached only for failures outside the branch handlers; the collected list is
                // still returned.
                ErrMessage = "FindFMSCaseAscending - Exception Error";
                AddToLog("FindFMSCasesAscending", "Error - " + caseEx.ToString(), TraceLevel.Error);
            }
            return casesFound;
        }

        /// <summary>
        /// Returns cases of all five kinds in date order between startDate and endDate by merging
        /// the files, which are all held open at once. Each file's earliest pending date sits in
        /// list. The file with the smallest date is read up to the next date any other file holds
        /// (fireMSValue). Its own next date is then queued again and the smallest is chosen afresh.
        /// Reading stops after endDate, when the limit is passed, or when an exception ends the
        /// try.
        /// </summary>
        private List<CaseV1> FindAllFMSCasesAscending(string personnelID, int fMSListLimit, DateTimeOffset startDateOffset, DateTimeOffset endDateOffset, string fdid)
        {
            // Holds one entry per file with a pending record: the record's date as an int, and the
            // file's type code. Key 0 marks the default value FirstOrDefault returns on an empty
            // list.
            List<KeyValuePair<int, string>> list = new List<KeyValuePair<int, string>>(); //AlarmDate, CaseType
            List<CaseV1> casesFound = new List<CaseV1>();
            int totalRecords = 0;
            string startDate = DateTimeHelper.ConvertToZalveroDate(startDateOffset.DateTime);
            string startTime = "0000";
            string endDate = DateTimeHelper.ConvertToZalveroDate(endDateOffset.DateTime);
            // Starts at a value that real date strings compare below, so the first file found
            // replaces it. From then on it holds the date the current file is read from, not a
            // time.
            string endTime = "99999999";
            // Inclusive upper date bound for the current file's read. It is the next date held by
            // another file, capped at endDate.
            string fireMSValue = string.Empty;
            // The current file's next pending date after its read, or empty when none could be
            // read.
            string tempTime = string.Empty;
            // Type code of the file currently being read, which picks the branch of the switch
            // inside the loop.
            string caseT = string.Empty;

            if (string.IsNullOrEmpty(fdid))
            {
                fdid = _quasaLin.FDepart.FDID.Trim();
            }

            // Declared outside the try so the finally can close every file that was opened,
            // however far the method got.
            N5_1a rN5_1a = null;
            N5_1aDALC n5_1aDalc = null;
            fctrl rFctrl = null;
            fctrlDALC fctrlDalc = null;
            bool isInfire = false;
            InspCtrl rInspCtrl = null;
            InspCtrlDALC inspCtrlDalc = null;
            Cmplaint rComplaint = null;
            CmplaintDALC complaintDalc = null;
            PrmtCtrl rPermitCtrl = null;
            PrmtCtrlDALC prmtCtrlDalc = null;
            VioCtrl rViolationCtrl = null;
            VioCtrlDALC violationCtrlDalc = null;
            try
            {
                //We need to return only one record from all searches
                //First Fire Incident
                rN5_1a = new N5_1a();
                rN5_1a.AutoTrimFields = true;
                n5_1aDalc = new N5_1aDALC(_quasaLin.DataFilePath("N5_1A", "FMS"), string.Empty);
                if (n5_1aDalc == null)
                {
                    ErrMessage = "FindAllFMSCaseAscending - Unable to open Fire Incident Database.";
                    AddToLog("FindAllFMSCasesAscending", "N5_1aDalc is null", TraceLevel.Error);
                }
                else
                {
                    #region "FireIncident"

                    rN5_1a.tClearRec();
                    rN5_1a.IncidentDate = startDate;
                    // Each file contributes only the date of its first record from startDate on.
                    // This first incident is taken without the department filter. It may therefore
                    // set the starting point even when it belongs to another department.
                    if (n5_1aDalc.GetGreaterOrEqual(ref rN5_1a, (short)N5_1a.KeyIndex.Year_Type_Num) == BtrStatus.Success)
                    {
                        isInfire = true;
                        // Convert.ToInt32 requires the date string to be all digits. Anything else
                        // throws before any case is read, and the outer catch then ends the merge
                        // with an empty list.
                        list.Add(new KeyValuePair<int, string>(Convert.ToInt32(rN5_1a.IncidentDate), "IN"));
                        // Incidents are checked first, so their date is taken without comparison.
                        endTime = rN5_1a.IncidentDate;
                        caseT = "IN";
                    }

                    #endregion "FireIncident"
                }

                // The fctrl file stands in for incidents only when the incident file has nothing
                // from startDate on. Either way, the merge holds at most one IN entry.
                if (isInfire == false)
                {
                    #region "fCtrl"
                    rFctrl = new fctrl();
                    rFctrl.AutoTrimFields = true;
                    fctrlDalc = new fctrlDALC(_quasaLin.DataFilePath("FCTRL", "FMS"), string.Empty);
                    if (fctrlDalc == null)
                    {
                        ErrMessage = "FindAllFMSCaseAscending - Unable to open FCTRL Incident Database.";
                        AddToLog("FindAllFMSCasesAscending", "FCtrlDalc is null", TraceLevel.Error);
                    }
                    else
                    {
                        rFctrl.tClearRec();
                        rFctrl.AlarmDate = startDate;
                        if (fctrlDalc.GetGreaterOrEqual(ref rFctrl, (short)fctrl.KeyIndex.Year_Type_Num) == BtrStatus.Success)
                        {
                            // Reached only when no incident was found, so endTime still holds its
                            // start value and is replaced directly.
                            list.Add(new KeyValuePair<int, string>(Convert.ToInt32(rFctrl.AlarmDate), "IN"));
                            endTime = rFctrl.AlarmDate;
                            caseT = "IN";
                        }

                    }
                    #endregion "fCtrl"

                }

                //Second Inspection
                rInspCtrl = new InspCtrl();
                rInspCtrl.AutoTrimFields = true;
                inspCtrlDalc = new InspCtrlDALC(_quasaLin.DataFilePath("INSPCTRL", "FMS"), string.Empty);
                if (inspCtrlDalc == null)
                {
                    ErrMessage = "FindAllFMSCaseAscending - Unable to open Fire Inspection Database.";
                    AddToLog("FindAllFMSCasesAscending", "InspCtrlDalc is null", TraceLevel.Error);
                }
                else
                {
                    #region "Inspection"

                    rInspCtrl.tClearRec();
                    rInspCtrl.CompletedDate = startDate;
                    rInspCtrl.StartedTime = startTime;
                    if (inspCtrlDalc.GetGreaterOrEqual(ref rInspCtrl, (short)InspCtrl.KeyIndex.Completed_Date_Start_Time) == BtrStatus.Success)
                    {
                        // Every file that has a record gets a list entry, whether or not it
                        // becomes the starting file.
                        list.Add(new KeyValuePair<int, string>(Convert.ToInt32(rInspCtrl.CompletedDate), "IS"));
                        // "< 0" keeps the earlier file on a tie. If IN and IS both start at date 100,
                        // reading starts with IN.
                        if (string.Compare(rInspCtrl.CompletedDate, endTime) < 0)
                        {
                            endTime = rInspCtrl.CompletedDate;
                            caseT = "IS";
                        }

                    }

                    #endregion "Inspection"
                }

                //Third Complaint

                rComplaint = new Cmplaint();
                rComplaint.AutoTrimFields = true;
                complaintDalc = new CmplaintDALC(_quasaLin.DataFilePath("CMPLAINT", "FMS"), string.Empty);
                if (complaintDalc == null)
                {
                    ErrMessage = "FindAllFMSCaseAscending - Unable to open Fire Complaint Database.";
                    AddToLog("FindAllFMSCasesAscending", "CmplaintDalc is null", TraceLevel.Error);
                }
                else
                {
                    #region "Complaint"

                    rComplaint.tClearRec();
                    rComplaint.DateReported = startDate;
                    rComplaint.TimeReported = startTime;
                    if (complaintDalc.GetGreaterOrEqual(ref rComplaint, (short)Cmplaint.KeyIndex.Dt_Reported_Time) == BtrStatus.Success)
                    {
                        // Complaints are seeded with both date and time, but only the date is
                        // compared when choosing the starting file.
                        list.Add(new KeyValuePair<int, string>(Convert.ToInt32(rComplaint.DateReported), "CC"));
                        if (string.Compare(rComplaint.DateReported, endTime) < 0)
                        {
                            endTime = rComplaint.DateReported;
                            caseT = "CC";
                        }

                    }

                    #endregion "Complaint"

                }

                //Fourth Permit

                rPermitCtrl = new PrmtCtrl();
                rPermitCtrl.AutoTrimFields = true;
                prmtCtrlDalc = new PrmtCtrlDALC(_quasaLin.DataFilePath("PRMTCTRL", "FMS"), string.Empty);
                if (prmtCtrlDalc == null)
                {
                    ErrMessage = "FindAllFMSCaseAscending - Unable to open Fire Permit Database.";
                    AddToLog("FindAllFMSCasesAscending", "PrmtCtrlDalc is null", TraceLevel.Error);
                }
                else
                {
                    #region "Permit"

                    rPermitCtrl.tClearRec();
                    rPermitCtrl.AppliedDate = startDate;
                    if (prmtCtrlDalc.GetGreaterOrEqual(ref rPermitCtrl, (short)PrmtCtrl.KeyIndex.Applied_Date) == BtrStatus.Success)
                    {
                        // Same rule for permits: only a strictly earlier date takes over endTime
                        // and caseT.
                        list.Add(new KeyValuePair<int, string>(Convert.ToInt32(rPermitCtrl.AppliedDate), "PM"));
                        if (string.Compare(rPermitCtrl.AppliedDate, endTime) < 0)
                        {
                            endTime = rPermitCtrl.AppliedDate;
                            caseT = "PM";
                        }

                    }

                    #endregion "Permit"

                }

                //Fifth Violation

                rViolationCtrl = new VioCtrl();
                rViolationCtrl.AutoTrimFields = true;
                violationCtrlDalc = new VioCtrlDALC(_quasaLin.DataFilePath("VIOCTRL", "FMS"), string.Empty);
                if (violationCtrlDalc == null)
                {
                    ErrMessage = "FindAllFMSCaseAscending - Unable to open Fire Violation Database.";
                    AddToLog("FindAllFMSCasesAscending", "VioCtrlDalc is null", TraceLevel.Error);
                }
                else
                {
                    #region "Violation"

                    rViolationCtrl.tClearRec();
                    rViolationCtrl.DiscoveredDate = startDate;
                    if (violationCtrlDalc.GetGreaterOrEqual(ref rViolationCtrl, (short)VioCtrl.KeyIndex.Discovered_Date) == BtrStatus.Success)
                    {
                        // Last candidate. When nothing at all was found, list is empty and endTime
                        // keeps its start value.
                        list.Add(new KeyValuePair<int, string>(Convert.ToInt32(rViolationCtrl.DiscoveredDate), "VN"));
                        if (string.Compare(rViolationCtrl.DiscoveredDate, endTime) < 0)
                        {
                            endTime = rViolationCtrl.DiscoveredDate;
                            caseT = "VN";
                        }

                    }

                    #endregion "Violation"

                }

                // The entry the loop reads first. OrderBy is stable, so among equal dates the
                // entry added first wins, which matches the choice of caseT above.
                KeyValuePair<int, string> smallest = list.OrderBy(n => n.Key).FirstOrDefault();
                // The nearest strictly later date becomes the read bound. Example: with IN at 100,
                // IS at 103 and PM at 101, smallest is IN at 100 and the bound entry is PM at 101.
                var firstDateInList = list.OrderBy(n => n.Key).Where(a => a.Key > smallest.Key).FirstOrDefault();

                // No later date exists, either because only one file has records or because all
                // pending dates are equal. The current file may then read up to endDate. XX labels
                // this endDate placeholder.
                if (firstDateInList.Key == 0)
                {
                    firstDateInList = new KeyValuePair<int, string>(Convert.ToInt32(endDate), "XX");
                    fireMSValue = endDate;
                }
                else
                {
                    fireMSValue = Convert.ToString(firstDateInList.Key);
                    // A later date that lies past the window is cut back to endDate, so no read
                    // runs beyond it.
                    if (string.Compare(fireMSValue, endDate, StringComparison.Ordinal) > 0) fireMSValue = endDate;
                }

                //time to get the cases.
                while (string.Compare(endTime, endDate) <= 0 && totalRecords <= fMSListLimit)
                {
                    // The loop runs while the current date is within the window and the limit is
                    // not passed. tempTime is cleared on each pass so a stale date is never
                    // requeued for a file that has nothing left.
                    tempTime = string.Empty;
                    // Continuing the example: IN reads 100 through 101 inclusive and requeues its
                    // next date, say 104. PM at 101 then becomes current and its bound moves to IS
                    // at 103, and so on until the current date passes endDate. Records from
                    // different files that share a date come out file by file, not interleaved.
                    switch (caseT)
                    {
                        case "IN":
                            {
                                rN5_1a.tClearRec();
                                // Each turn starts with a fresh seek at the queued date instead of
                                // continuing from the record last read.
                                rN5_1a.IncidentDate = endTime;
                                n5_1aDalc.GetGreaterOrEqual(ref rN5_1a, (short)N5_1a.KeyIndex.Year_Type_Num);
                                // The bound is inclusive, so records dated fireMSValue are read in
                                // this turn. The file that owns that date reads its own records
                                // for the same date on its later turn.
                                while (n5_1aDalc.LastStatus == BtrStatus.Success && totalRecords <= fMSListLimit && string.Compare(rN5_1a.IncidentDate, fireMSValue) <= 0)
                                {
                                    isInfire = true;
                                    // The department filter applies here just as in the
                                    // single-type walk; records of other departments are skipped
                                    // without counting.
                                    if (rN5_1a.DeptFDID == fdid)
                                    {
                                        CaseV1 ncase = MapIncidentCase(rN5_1a);
                                        casesFound.Add(ncase);
                                        totalRecords++;
                                    }
                                    n5_1aDalc.GetNext(ref rN5_1a, (short)N5_1a.KeyIndex.Year_Type_Num);
                                }
                                // tempTime changes only on a successful read. After a failed read
                                // it stays empty for this pass.
                                if (isInfire)
                                {
                                    // When the walk stopped on the date bound, the last GetNext
                                    // left the first record past that bound in rN5_1a. Seeking on
                                    // that record again reads it once more, so its date can be
                                    // queued as this file's next date.
                                    if (n5_1aDalc.LastStatus == BtrStatus.Success)
                                        n5_1aDalc.GetGreaterOrEqual(ref rN5_1a, (short)N5_1a.KeyIndex.Year_Type_Num);
                                    if (n5_1aDalc.LastStatus == BtrStatus.Success)
                                    {
                                        tempTime = rN5_1a.IncidentDate;
                                    }
                                }

                                // Taken when the IN entry came from fctrl, because isInfire is
                                // still false in that case.
                                if (isInfire == false)
                                {
                                    #region "fCtrl"
                                    rFctrl.tClearRec();
                                    rFctrl.AlarmDate = endTime;
                                    fctrlDalc.GetGreaterOrEqual(ref rFctrl, (short)fctrl.KeyIndex.Year_Type_Num);
                                    while (fctrlDalc.LastStatus == BtrStatus.Success && totalRecords <= fMSListLimit && string.Compare(rFctrl.AlarmDate, fireMSValue) <= 0)
                                    {
                                        CaseV1 ncase = MapIncidentCase(rFctrl);
                                        casesFound.Add(ncase);
                                        totalRecords++;
                                        fctrlDalc.GetNext(ref rFctrl, (short)fctrl.KeyIndex.Year_Type_Num);
                                    }
                                    // Unlike the other files, this re-seek runs even after a
                                    // failed read; tempTime is taken only if the re-seek succeeds.
                                    fctrlDalc.GetGreaterOrEqual(ref rFctrl, (short)fctrl.KeyIndex.Year_Type_Num);
                                    if (fctrlDalc.LastStatus == BtrStatus.Success)
                                    {
                                        tempTime = rFctrl.AlarmDate;
                                    }
                                    #endregion "fCtrl"
                                }

                                break;
                            }
                        case "IS":

                            {
                                #region "InspectionCase"

                                rInspCtrl.tClearRec();
                                rInspCtrl.CompletedDate = endTime;
                                // The seek starts at the first minute of the current date.
                                rInspCtrl.StartedTime = "0000";
                                inspCtrlDalc.GetGreaterOrEqual(ref rInspCtrl, (short)InspCtrl.KeyIndex.Completed_Date_Start_Time);
                                // fireMSValue holds a date only, so 2359 is appended to cover the
                                // whole bound day in the joined date-and-time test.
                                while (inspCtrlDalc.LastStatus == BtrStatus.Success && totalRecords <= fMSListLimit && string.Compare(rInspCtrl.CompletedDate + rInspCtrl.StartedTime, fireMSValue + "2359") <= 0)
                                {
                                    CaseV1 ncase = MapInspectionCase(rInspCtrl);
                                    casesFound.Add(ncase);
                                    totalRecords++;
                                    inspCtrlDalc.GetNext(ref rInspCtrl, (short)InspCtrl.KeyIndex.Completed_Date_Start_Time);
                                }
                                // Inspections also re-seek unconditionally, keeping CompletedDate
                                // as the next date only on success.
                                inspCtrlDalc.GetGreaterOrEqual(ref rInspCtrl, (short)InspCtrl.KeyIndex.Completed_Date_Start_Time);
                                if (inspCtrlDalc.LastStatus == BtrStatus.Success)
                                {
                                    tempTime = rInspCtrl.CompletedDate;
                                }

                                #endregion "InspectionCase"


                                break;
                            }

                        case "CC":

                            {
                                #region "ComplaintCase"

                                rComplaint.tClearRec();
                                rComplaint.DateReported = endTime;
                                // Uses the same whole-day framing as inspections, from 0000 on the
                                // current date to 2359 on the bound date.
                                rComplaint.TimeReported = "0000";
                                complaintDalc.GetGreaterOrEqual(ref rComplaint, (short)Cmplaint.KeyIndex.Dt_Reported_Time);
                                while (complaintDalc.LastStatus == BtrStatus.Success && totalRecords <= fMSListLimit && string.Compare(rComplaint.DateReported + rComplaint.TimeReported, fireMSValue + "2359") <= 0)
                                {
                                    CaseV1 ncase = MapComplaintCase(rComplaint);
                                    casesFound.Add(ncase);
                                    totalRecords++;
                                    complaintDalc.GetNext(ref rComplaint, (short)Cmplaint.KeyIndex.Dt_Reported_Time);
                                }
                                // Gated on the last read having succeeded, as for incidents.
                                if (complaintDalc.LastStatus == BtrStatus.Success)
                                    complaintDalc.GetGreaterOrEqual(ref rComplaint, (short)Cmplaint.KeyIndex.Dt_Reported_Time);
                                if (complaintDalc.LastStatus == BtrStatus.Success)
                                {
                                    tempTime = rComplaint.DateReported;
                                }

                                #endregion "ComplaintCase"


                                break;
                            }

                        case "PM":

                            {
                                #region "PermitCase"

                                rPermitCtrl.tClearRec();
                                rPermitCtrl.AppliedDate = endTime;
                                // Permits and violations use a date-only key and a date-only
                                // bound.
                                prmtCtrlDalc.GetGreaterOrEqual(ref rPermitCtrl, (short)PrmtCtrl.KeyIndex.Applied_Date);
                                while (prmtCtrlDalc.LastStatus == BtrStatus.Success && totalRecords <= fMSListLimit && string.Compare(rPermitCtrl.AppliedDate, fireMSValue) <= 0)
                                {
                                    CaseV1 ncase = MapPermitCase(rPermitCtrl);
                                    totalRecords++;
                                    casesFound.Add(ncase);
                                    prmtCtrlDalc.GetNext(ref rPermitCtrl, (short)PrmtCtrl.KeyIndex.Applied_Date);
                                }
                                if (prmtCtrlDalc.LastStatus == BtrStatus.Success)
                                    prmtCtrlDalc.GetGreaterOrEqual(ref rPermitCtrl, (short)PrmtCtrl.KeyIndex.Applied_Date);
                                if (prmtCtrlDalc.LastStatus == BtrStatus.Success)
                                {
                                    tempTime = rPermitCtrl.AppliedDate;
                                }

                                #endregion "PermitCase"


                                break;
                            }

                        case "VN":

                            {
                                #region "ViolationCase"

                                rViolationCtrl.tClearRec();
                                rViolationCtrl.DiscoveredDate = endTime;
                                violationCtrlDalc.GetGreaterOrEqual(ref rViolationCtrl, (short)VioCtrl.KeyIndex.Discovered_Date);
                                while (violationCtrlDalc.LastStatus == BtrStatus.Success && totalRecords <= fMSListLimit && string.Compare(rViolationCtrl.DiscoveredDate, fireMSValue) <= 0)
                                {
                                    CaseV1 ncase = MapViolationCase(rViolationCtrl);
                                    casesFound.Add(ncase);
                                    totalRecords++;
                                    violationCtrlDalc.GetNext(ref rViolationCtrl, (short)VioCtrl.KeyIndex.Discovered_Date);
                                }
                                if (violationCtrlDalc.LastStatus == BtrStatus.Success)
                                    violationCtrlDalc.GetGreaterOrEqual(ref rViolationCtrl, (short)VioCtrl.KeyIndex.Discovered_Date);
                                if (violationCtrlDalc.LastStatus == BtrStatus.Success)
                                {
                                    tempTime = rViolationCtrl.DiscoveredDate;
                                }

                                #endregion "ViolationCase"


                                break;
                            }
                        default:
                            break;
                    }

                    // Drops the entry that was just read, matched on both date and type code.
                    list.Remove(smallest);
                    // An empty tempTime means the file yielded no next record in this turn.
                    bool noNextDate = string.IsNullOrEmpty(tempTime);
                    if (noNextDate)
                    {
                        tempTime = endDate;
                    }

                    // Such a file is moved to the following day. Example:
                    // endDate D is requeued as D plus one day. That entry sorts after every
                    // in-range date, so the end-of-range check below stops the loop once it
                    // becomes the earliest.
                    if (noNextDate)
                    {
                        var tempdate = DateTimeHelper.ConvertZalveroDate(tempTime);
                        var tempendDate = DateTimeHelper.ConvertToZalveroDate(tempdate.AddDays(1));
                        // The date is parsed with ConvertZalveroDate, moved forward one day, and
                        // turned back into the same string form before being queued.
                        list.Add(new KeyValuePair<int, string>(Convert.ToInt32(tempendDate), caseT));
                    }
                    else
                    {
                        // The file's next real date goes back into the queue. If it is still the
                        // smallest, the same file reads again on the next pass.
                        list.Add(new KeyValuePair<int, string>(Convert.ToInt32(tempTime), caseT));
                    }

                    // Picks the file to read next from the refreshed queue.
                    smallest = list.OrderBy(n => n.Key).FirstOrDefault();

                    // Key 0 comes only from FirstOrDefault on an empty list.
                    if (smallest.Key == 0)
                    {
                        break;
                    }

                    // The int key is turned back into the date string that seeds the next seek.
                    endTime = Convert.ToString(smallest.Key);
                    caseT = smallest.Value;
                    // When the file that set the bound becomes current, the bound moves on to the
                    // next strictly later date; in the example, from PM at 101 to IS at 103.
                    // Otherwise fireMSValue keeps its value.
                    if (smallest.Value == firstDateInList.Value)
                    {
                        firstDateInList = list.OrderBy(n => n.Key).Where(r => r.Key > smallest.Key).FirstOrDefault();
                        if (firstDateInList.Key == 0)
                        {
                            firstDateInList = new KeyValuePair<int, string>(Convert.ToInt32(endDate), "XX");
                            fireMSValue = endDate;
                        }
                        else
                        {
                            fireMSValue = Convert.ToString(firstDateInList.Key);
                            if (string.Compare(fireMSValue, endDate, StringComparison.Ordinal) > 0) fireMSValue = endDate;
                        }
                    }

                    // Stops once the smallest pending date lies after endDate, for example when
                    // every file has been pushed past the window.
                    if (string.Compare(Convert.ToString(smallest.Key), endDate) > 0 || smallest.Value == "XX")
                    {
                        break;
                    }
                }
            }
            catch (Exception caseEx)
            {
                // An exception ends the merge early. Cases already collected are still returned,
                // and the finally still closes every file.
                ErrMessage = "FindAllFMSCaseAscending - Exception Error";
                AddToLog("FindAllFMSCasesAscending", "Error - " + caseEx.ToString(), TraceLevel.Error);
            }
            finally
            {
                // Closes and disposes each file and buffer in turn. The null checks cover the
                // fctrl pair, which stays null when incidents were found, and anything not reached
                // before an exception.
                if (n5_1aDalc != null)
                {
                    if (n5_1aDalc.FileIsOpen)
                        n5_1aDalc.CloseFile();
                    n5_1aDalc.Dispose();
                    n5_1aDalc = null;
                }
                if (rN5_1a != null)
                {
                    rN5_1a.Dispose();
                    rN5_1a = null;
                }
                if (fctrlDalc != null)
                {
                    if (fctrlDalc.FileIsOpen)
                        fctrlDalc.CloseFile();
                    fctrlDalc.Dispose();
                    fctrlDalc = null;
                }
                if (rFctrl != null)
                {
                    rFctrl.Dispose();
                    rFctrl = null;
                }
                if (inspCtrlDalc != null)
                {
                    if (inspCtrlDalc.FileIsOpen)
                        inspCtrlDalc.CloseFile();
                    inspCtrlDalc.Dispose();
                    inspCtrlDalc = null;
                }
                if (rInspCtrl != null)
                {
                    rInspCtrl.Dispose();
                    rInspCtrl = null;
                }
                if (complaintDalc != null)
                {
                    if (complaintDalc.FileIsOpen)
                        complaintDalc.CloseFile();
                    complaintDalc.Dispose();
                    complaintDalc = null;
                }
                if (rComplaint != null)
                {
                    rComplaint.Dispose();
                    rComplaint = null;
                }
                if (prmtCtrlDalc != null)
                {
                    if (prmtCtrlDalc.FileIsOpen)
                        prmtCtrlDalc.CloseFile();
                    prmtCtrlDalc.Dispose();
                    prmtCtrlDalc = null;
                }
                if (rPermitCtrl != null)
                {
                    rPermitCtrl.Dispose();
                    rPermitCtrl = null;
                }
                if (violationCtrlDalc != null)
                {
                    if (violationCtrlDalc.FileIsOpen)
                        violationCtrlDalc.CloseFile();
                    violationCtrlDalc.Dispose();
                    violationCtrlDalc = null;
                }
                if (rViolationCtrl != null)
                {
                    rViolationCtrl.Dispose();
                    rViolationCtrl = null;
                }
            }
            // The list can exceed FMSListLimit by one, since the inclusive limit test is checked
            // before each read.
            return casesFound;
        }

        /// <summary>
        /// Looks up one case by its full number. The text after the last dash picks the file, and
        /// within that file an exact keyed match is used. Returns null when the suffix is unknown,
        /// the record is missing, or an error occurs; ErrMessage is set for most of those outcomes.
        /// </summary>
        private CaseV1 FindFMSCase(string caseNumber, string personnelID, string fdid)
        {
            CaseV1 fireCase = null;

            try
            {
                if (string.IsNullOrEmpty(fdid))
                {
                    fdid = _quasaLin.FDepart.FDID.Trim();
                }
                // For AB-12-IN the last dash is at index 5, so Substring gives IN. A last dash at
                // index 2 or earlier, or no dash at all (giving -1), is treated as an unknown
                // case.
                int length = caseNumber.LastIndexOf("-");
                if (length > 2)
                {
                    string type = caseNumber.Substring(length + 1);

                    switch (type)
                    {
                        case "IN":

                            #region "Fire Incident"

                            N5_1a rN5_1a = null;
                            N5_1aDALC n5_1aDalc = null;
                            bool isInFire = false;
                            try
                            {
                                rN5_1a = new N5_1a();
                                rN5_1a.AutoTrimFields = true;
                                n5_1aDalc = new N5_1aDALC(_quasaLin.DataFilePath("N5_1A", "FMS"), string.Empty);
                                if (n5_1aDalc != null)
                                {
                                    rN5_1a.tClearRec();
                                    // The incident key is filled from the department's state, the
                                    // fdid, the full case number and an exposure of 0. All of
                                    // these must match for GetEqual to succeed.
                                    rN5_1a.DeptState = _quasaLin.FDepart.State;
                                    rN5_1a.DeptFDID = fdid;
                                    rN5_1a.IncidentNum = caseNumber;
                                    rN5_1a.Exposure = "0";
                                    // GetEqual's returned status is tested directly; on success
                                    // the buffer holds the record that gets mapped.
                                    if (n5_1aDalc.GetEqual(ref rN5_1a, (short)N5_1a.KeyIndex.State_Year_DeptID_Type_Num_Exp) == BtrStatus.Success)
                                    {
                                        isInFire = true;
                                        fireCase = MapIncidentCase(rN5_1a);

                                    }
                                    else
                                    {
                                        // No log entry is written here, since the fctrl fallback
                                        // below may still find the case.
                                        ErrMessage = "FindFMSCase - Unable to find Fire Incident in N5_1A DB: " + caseNumber;
                                    }
                                }
                                else
                                {
                                    ErrMessage = "FindFMSCase - Currently unable to access the Fire Incident database.";
                                    AddToLog("FindFMSCase", "N5_1aDalc is null for " + caseNumber, TraceLevel.Error);
                                }
                            }
                            catch (Exception caseEx)
                            {
                                ErrMessage = "FindFMSCase - An error occured while validating this Fire Incident: " + caseNumber;

                                AddToLog("FindFMSCase", "N5_1a Error for " + caseNumber + " Ex-" + caseEx.ToString(), TraceLevel.Error);
                            }
                            finally
                            {
                                if (n5_1aDalc != null)
                                {
                                    if (n5_1aDalc.FileIsOpen)
                                        n5_1aDalc.CloseFile();
                                    n5_1aDalc.Dispose();
                                    n5_1aDalc = null;
                                }
                                if (rN5_1a != null)
                                {
                                    rN5_1a.Dispose();
                                    rN5_1a = null;
                                }
                            }

                            #region "fCtrl"

                            // The fctrl file is searched whenever the incident lookup did not
                            // succeed, including when it threw.
                            if (isInFire == false)
                            {
                                fctrl rFctrl = null;
                                fctrlDALC fctrlDalc = null;
                                try
                                {
                                    rFctrl = new fctrl();
                                    rFctrl.AutoTrimFields = true;
                                    fctrlDalc = new fctrlDALC(_quasaLin.DataFilePath("FCTRL", "FMS"), string.Empty);
                                    if (fctrlDalc != null)
                                    {
                                        rFctrl.tClearRec();
                                        rFctrl.IncidentNum = caseNumber;
                                        rFctrl.ExposureNum = "0";
                                        // fctrl is keyed on incident number and exposure alone,
                                        // with no department or state part.
                                        if (fctrlDalc.GetEqual(ref rFctrl, (short)fctrl.KeyIndex.Key0) == BtrStatus.Success)
                                        {
                                            fireCase = MapIncidentCase(rFctrl);
                                        }
                                        else
                                        {
                                            ErrMessage = "FindFMSCase - Unable to find Fire Incident in Fctrl DB: " + caseNumber;
                                            AddToLog("FindFMSCase", "fCtrl record not found for " + caseNumber, TraceLevel.Error);
                                        }
                                    }
                                    else
                                    {
                                        ErrMessage = "FindFMSCase - Currently unable to access the Fire Fctrl database.";
                                        AddToLog("FindFMSCase", "FCtrlDalc is null for " + caseNumber, TraceLevel.Error);
                                    }
                                }
                                catch (Exception caseEx)
                                {
                                    ErrMessage = "FindFMSCase - An error occured while validating this Fire Incident: " + caseNumber;

                                    AddToLog("FindFMSCase", "FCtrl Error for " + caseNumber + " Ex-" + caseEx.ToString(), TraceLevel.Error);
                                }
                                finally
                                {
                                    if (fctrlDalc != null)
                                    {
                                        if (fctrlDalc.FileIsOpen)
                                            fctrlDalc.CloseFile();
                                        fctrlDalc.Dispose();
                                        fctrlDalc = null;
                                    }
                                    if (rFctrl != null)
                                    {
                                        rFctrl.Dispose();
                                        rFctrl = null;
                                    }
                                }
                            }

                            #endregion "fCtrl"

                            #endregion "Fire Incident"

                            break;

                        case "IS":

                            #region "Inspection"

                            InspCtrl rInspCtrl = null;
                            InspCtrlDALC inspCtrlDalc = null;

                            try
                            {
                                rInspCtrl = new InspCtrl();
                                rInspCtrl.AutoTrimFields = true;
                                inspCtrlDalc = new InspCtrlDALC(_quasaLin.DataFilePath("INSPCTRL", "FMS"), string.Empty);
                                if (inspCtrlDalc != null)
                                {
                                    rInspCtrl.tClearRec();
                                    rInspCtrl.InspectionNum = caseNumber;
                                    // Inspections, complaints, permits and violations are each
                                    // matched on their own number field alone, using the full case
                                    // number.
                                    if (inspCtrlDalc.GetEqual(ref rInspCtrl, (short)InspCtrl.KeyIndex.InspectionNum) == BtrStatus.Success)
                                    {
                                        fireCase = MapInspectionCase(rInspCtrl);
                                    }
                                    else
                                    {
                                        ErrMessage = "FindFMSCase - Unable to find Inspection: " + caseNumber;
                                        AddToLog("FindFMSCase", "InspCtrl record not found for " + caseNumber, TraceLevel.Error);
                                    }
                                }
                                else
                                {
                                    ErrMessage = "FindFMSCase - Currently unable to access the Inspection database.";
                                    AddToLog("FindFMSCase", "InspCtrlDalc is null for " + caseNumber, TraceLevel.Error);
                                }

                            }
                            catch (Exception caseEx)
                            {
                                ErrMessage = "FindFMSCase - An error occured while validating this Inspection: " + caseNumber;

                                AddToLog("FindFMSCase", "InspCtrl Error for " + caseNumber + " Ex-" + caseEx.ToString(), TraceLevel.Error);
                            }
                            finally
                            {
                                if (inspCtrlDalc != null)
                                {
                                    if (inspCtrlDalc.FileIsOpen)
                                        inspCtrlDalc.CloseFile();
                                    inspCtrlDalc.Dispose();
                                    inspCtrlDalc = null;
                                }
                                if (rInspCtrl != null)
                                {
                                    rInspCtrl.Dispose();
                                    rInspCtrl = null;
                                }
                            }

                            #endregion "Inspection"

                            break;

                        case "CC":

                            #region "Complaint"

                            Cmplaint rComplaint = null;
                            CmplaintDALC complaintDalc = null;

                            try
                            {
                                rComplaint = new Cmplaint();
                                rComplaint.AutoTrimFields = true;
                                complaintDalc = new CmplaintDALC(_quasaLin.DataFilePath("CMPLAINT", "FMS"), string.Empty);
                                if (complaintDalc != null)
                                {
                                    rComplaint.tClearRec();
                                    rComplaint.ComplaintNum = caseNumber;
                                    if (complaintDalc.GetEqual(ref rComplaint, (short)Cmplaint.KeyIndex.ComplaintNum) == BtrStatus.Success)
                                    {
                                        fireCase = MapComplaintCase(rComplaint);
                                    }
                                    else
                                    {
                                        ErrMessage = "FindFMSCase - Unable to find Complaint: " + caseNumber;
                                        AddToLog("FindFMSCase", "Cmplaint record not found for " + caseNumber, TraceLevel.Error);
                                    }
                                }
                                else
                                {
                                    ErrMessage = "FindFMSCase - Currently unable to access the Complaint database.";
                                    AddToLog("FindFMSCase", "CmplaintDalc is null for " + caseNumber, TraceLevel.Error);
                                }
                            }
                            catch (Exception caseEx)
                            {
                                ErrMessage = "An error occured while accessing this Complaint: " + caseNumber;

                                AddToLog("FindFMSCase", "Cmplaint Error for " + caseNumber + " Ex-" + caseEx.ToString(), TraceLevel.Error);
                            }
                            finally
                            {
                                if (complaintDalc != null)
                                {
                                    if (complaintDalc.FileIsOpen)
                                        complaintDalc.CloseFile();
                                    complaintDalc.Dispose();
                                    complaintDalc = null;
                                }
                                if (rComplaint != null)
                                {
                                    rComplaint.Dispose();
                                    rComplaint = null;
                                }
                            }


                            #endregion "Complaint"

                            break;

                        case "PM":

                            #region "Permit"

                            PrmtCtrl rPermitCtrl = null;
                            PrmtCtrlDALC prmtCtrlDalc = null;

                            try
                            {
                                rPermitCtrl = new PrmtCtrl();
                                rPermitCtrl.AutoTrimFields = true;
                                prmtCtrlDalc = new PrmtCtrlDALC(_quasaLin.DataFilePath("PRMTCTRL", "FMS"), string.Empty);
                                if (prmtCtrlDalc != null)
                                {
                                    rPermitCtrl.tClearRec();
                                    rPermitCtrl.PermitNum = caseNumber;
                                    if (prmtCtrlDalc.GetEqual(ref rPermitCtrl, (short)PrmtCtrl.KeyIndex.Permit_Num) == BtrStatus.Success)
                                    {
                                        fireCase = MapPermitCase(rPermitCtrl);
                                    }
                                    else
                                    {
                                        ErrMessage = "FindFMSCase - Unable to find Permit: " + caseNumber;
                                        AddToLog("FindFMSCase", "PrmtCtrl record not found for " + caseNumber, TraceLevel.Error);
                                    }
                                }
                                else
                                {
                                    ErrMessage = "FindFMSCase - Currently unable to access the Permit database.";
                                    AddToLog("FindFMSCase", "PrmtCtrlDalc is null for " + caseNumber, TraceLevel.Error);
                                }
                            }
                            catch (Exception caseEx)
                            {
                                ErrMessage = "FindFMSCase - An error occured while accessing this Permit: " + caseNumber;

                                AddToLog("FindFMSCase", "PrmtCtrl Error for " + caseNumber + " Ex-" + caseEx.ToString(), TraceLevel.Error);
                            }
                            finally
                            {
                                if (prmtCtrlDalc != null)
                                {
                                    if (prmtCtrlDalc.FileIsOpen)
                                        prmtCtrlDalc.CloseFile();
                                    prmtCtrlDalc.Dispose();
                                    prmtCtrlDalc = null;
                                }
                                if (rPermitCtrl != null)
                                {
                                    rPermitCtrl.Dispose();
                                    rPermitCtrl = null;
                                }
                            }

                            #endregion "Permit"

                            break;

                        case "VN":

                            #region "Violation"

                            VioCtrl rViolationCtrl = null;
                            VioCtrlDALC violationCtrlDalc = null;

                            try
                            {
                                rViolationCtrl = new VioCtrl();
                                rViolationCtrl.AutoTrimFields = true;
                                violationCtrlDalc = new VioCtrlDALC(_quasaLin.DataFilePath("VIOCTRL", "FMS"), string.Empty);
                                if (violationCtrlDalc != null)
                                {
                                    rViolationCtrl.tClearRec();
                                    rViolationCtrl.ViolationNum = caseNumber;
                                    if (violationCtrlDalc.GetEqual(ref rViolationCtrl, (short)VioCtrl.KeyIndex.Violation_num) == BtrStatus.Success)
                                    {
                                        fireCase = MapViolationCase(rViolationCtrl);
                                    }
                                    else
                                    {
                                        ErrMessage = "FindFMSCase - Unable to find Violation: " + caseNumber;
                                        AddToLog("FindFMSCase", "VioCtrl record not found for " + caseNumber, TraceLevel.Error);
                                    }
                                }
                                else
                                {
                                    ErrMessage = "FindFMSCase - Currently unable to access the Violation database.";
                                    AddToLog("FindFMSCase", "VioCtrlDalc is null for " + caseNumber, TraceLevel.Error);
                                }
                            }
                            catch (Exception caseEx)
                            {
                                ErrMessage = "FindFMSCase - An error occured while accessing this Violation: ";

                                AddToLog("FindFMSCase", "VioCtrl Error for " + caseNumber + " Ex-" + caseEx.ToString(), TraceLevel.Error);
                            }
                            finally
                            {
                                if (violationCtrlDalc != null)
                                {
                                    if (violationCtrlDalc.FileIsOpen)
                                        violationCtrlDalc.CloseFile();
                                    violationCtrlDalc.Dispose();
                                    violationCtrlDalc = null;
                                }
                                if (rViolationCtrl != null)
                                {
                                    rViolationCtrl.Dispose();
                                    rViolationCtrl = null;
                                }
                            }

                            #endregion "Violation"

                            break;

                        default:
                            // An unrecognised suffix returns null without setting ErrMessage or
                            // writing a log entry.
                            break;
                    }
                }
                else
                {
                    // Reached when the last dash sits at index 2 or earlier.
                    ErrMessage = "FindFMSCase - Unknown Case for FMS - " + caseNumber;
                    AddToLog("FindFMSCase", "Unknown case type for " + caseNumber, TraceLevel.Error);
                }
            }
            catch (Exception caseEx)
            {
                ErrMessage = "FindFMSCase - Error";
                AddToLog("FindFMSCase", "Error for " + caseNumber + " Ex-" + caseEx.ToString(), TraceLevel.Error);
            }

            // Null unless both a lookup and its mapping succeeded.
            return fireCase;
        }

        /// <summary>
        /// Builds a permit case. The officer is the person who entered it, and the address comes
        /// from the site record when SiteNum is set. The other text starts with the type code and
        /// its description, then adds occupant, applicant, applicant site and applicant street
        /// address lines, each only when its leading field is filled. Any exception leaves the
        /// result null.
        /// </summary>
        private CaseV1 MapPermitCase(PrmtCtrl rPermitCtrl)
        {
            CaseV1 pCase = null;
            try
            {
                string officer = string.Empty;
                officer = _lookupDataManager.LookupFirePersonnelNameByID(rPermitCtrl.EnteredByID);
                string address = string.Empty;
                if (!string.IsNullOrEmpty(rPermitCtrl.SiteNum))
                {
                    address = _lookupDataManager.GetSiteDescription(rPermitCtrl.Jur, rPermitCtrl.SiteNum);
                }

                string other = string.Empty;
                // This line is always present, even when both parts are blank, in which case it
                // contains just the separator.
                other = rPermitCtrl.PermitType + " - " + rPermitCtrl.PermitTypeDesc;
                if (!string.IsNullOrEmpty(rPermitCtrl.OccLastName))
                {
                    other = other + Environment.NewLine + " Occupant: " + StringHelper.GetPersonFullNameString(rPermitCtrl.OccLastName, rPermitCtrl.OccFirstName, rPermitCtrl.OccMiddleName, rPermitCtrl.OccNameSuf);
                }
                if (!string.IsNullOrEmpty(rPermitCtrl.ApplicantLastName))
                {
                    other = other + Environment.NewLine + " Applicant: " + StringHelper.GetPersonFullNameString(rPermitCtrl.ApplicantLastName, rPermitCtrl.ApplicantFirstName, rPermitCtrl.ApplicantMiddleName, rPermitCtrl.ApplicantNameSuf);
                }
                if (!string.IsNullOrEmpty(rPermitCtrl.ApplicantSiteNum))
                {
                    other = other + Environment.NewLine + " Applicant Site: " + _lookupDataManager.GetSiteDescription(rPermitCtrl.ApplicantJur, rPermitCtrl.ApplicantSiteNum);
                }

                if (!string.IsNullOrEmpty(rPermitCtrl.ApplicantStreetName))
                {
                    // Street parts are joined by GetFullAddressString, then city, state and zip
                    // are appended on the same line.
                    other = other + Environment.NewLine + " Applicant Address: " + StringHelper.GetFullAddressString(rPermitCtrl.ApplicantStreetNum, rPermitCtrl.ApplicantStreetPreDir, rPermitCtrl.ApplicantStreetName, rPermitCtrl.ApplicantStreetSuf, rPermitCtrl.ApplicantStreetPostDir, rPermitCtrl.ApplicantStreetApt);
                    other = other + " " + rPermitCtrl.ApplicantCity + ", " + rPermitCtrl.ApplicantState + " " + rPermitCtrl.ApplicantZip;
                }

                // ZalveroMapper receives the built strings alongside the raw record.
                pCase = ZalveroMapper.MapFirePermit(rPermitCtrl, address, officer, other);
            }
            catch (Exception ex)
            {
                ErrMessage = "MapPermitCase - Exception Error";
                AddToLog("MapPermitCase", "Error - " + ex.ToString(), TraceLevel.Error);
            }
            return pCase;

        }

        /// <summary>
        /// Builds a complaint case from the entering officer, the violation site as the address, a
        /// complaint type description, and optional status, location, complainant and complainant
        /// address lines. The agency code derived from the complaint number scopes the code
        /// lookups.
        /// </summary>
        private CaseV1 MapComplaintCase(Cmplaint rComplaint)
        {
            string officer = string.Empty;
            CaseV1 cCase = null;

            try
            {
                officer = _lookupDataManager.LookupFirePersonnelNameByID(rComplaint.EnteredBy);
                string address = string.Empty;
                if (!string.IsNullOrEmpty(rComplaint.VioSiteNum))
                {
                    address = _lookupDataManager.GetSiteDescription(rComplaint.VioJur, rComplaint.VioSiteNum);
                }

                string agencyCode = string.Empty;
                // The CaseNumberManager is created per call and disposed by the using block once
                // the agency code has been read.
                using (CaseNumberManager caseNumberManager = new CaseNumberManager(_quasaLin))
                { 
                    if (!string.IsNullOrWhiteSpace(rComplaint.ComplaintNum))
                    {
                        // When ComplaintNum is blank, agencyCode stays as initialised and the
                        // lookups below still run.
                        agencyCode = caseNumberManager.GetAgencyCodeFromCaseNumber(rComplaint.ComplaintNum);
                    }
                    else
                    {
                        ErrMessage = "MapComplaintCase - Error- Unable to get agencyCode for Complaint Number-" + rComplaint.ComplaintNum;
                        AddToLog("MapComplaintCase", "ComplaintNum is blank", TraceLevel.Error);
                    }
                }


                // get description for complaint type
                string other = string.Empty;
                // The type description starts the text; every later part is added on a new line.
                other = _lookupDataManager.GetDescriptionFromCode(LookupTableType.FireTable, "5900", rComplaint.ComplaintType, agencyCode);
                // get description for status
                if (!string.IsNullOrEmpty(rComplaint.Status))
                {
                    other = other + Environment.NewLine + " Status: " + _lookupDataManager.GetComplaintStatusDescription(rComplaint.Status);
                }
                if (!string.IsNullOrEmpty(rComplaint.VioLocation))
                {
                    other = other + Environment.NewLine + " Location: " + rComplaint.VioLocation;
                }
                // The complainant line takes one of three forms: the personnel name when
                // ComplOfficerID is set, an anonymous note when AnonymousYN is Y, or otherwise the
                // complainant's full name.
                if (!string.IsNullOrEmpty(rComplaint.ComplOfficerID))
                {
                    other = other + Environment.NewLine + " Complaint Personnel: " + _lookupDataManager.LookupFirePersonnelNameByID(rComplaint.ComplOfficerID);
                }
                else
                {
                    if (rComplaint.AnonymousYN == "Y")
                    {
                        other = other + Environment.NewLine + " Complainant is Anonymous";
                    }
                    else
                    {
                        other = other + Environment.NewLine + " Complainant: " + StringHelper.GetPersonFullNameString(rComplaint.ComplLastName, rComplaint.ComplFirstName, rComplaint.ComplMiddleName, rComplaint.ComplNameSuf);
                    }
                }
                if (!string.IsNullOrEmpty(rComplaint.ComplSiteNum))
                {
                    other = other + Environment.NewLine + " Complainant Site: " + _lookupDataManager.GetSiteDescription(rComplaint.ComplJur, rComplaint.ComplSiteNum);
                }

                if (!string.IsNullOrEmpty(rComplaint.ComplStreetName))
                {
                    other = other + Environment.NewLine + " Complainant Address: " + StringHelper.GetFullAddressString(rComplaint.ComplStreetNum, rComplaint.ComplStreetPreDir, rComplaint.ComplStreetName, rComplaint.ComplStreetSuf, rComplaint.ComplStreetPostDir, rComplaint.ComplStreetApt);
                    other = other + " " + rComplaint.ComplCity + ", " + rComplaint.ComplState + " " + rComplaint.ComplZip;
                }

                cCase = ZalveroMapper.MapFireComplaint(rComplaint, address, officer, other);
            }
            catch (Exception ex)
            {
                ErrMessage = "MapComplaintCase - Exception Error";
                AddToLog("MapComplaintCase", "Error - " + ex.ToString(), TraceLevel.Error);
            }
            return cCase;

        }

        /// <summary>
        /// Builds a violation case from the entering officer, the site address, a violation type
        /// description, and optional priority, description, discoverer and discovery date lines.
        /// </summary>
        private CaseV1 MapViolationCase(VioCtrl rViolationCtrl)
        {
            string officer = string.Empty;
            CaseV1 vCase = null;

            try
            {
                officer = _lookupDataManager.LookupFirePersonnelNameByID(rViolationCtrl.EnteredID);
                string address = string.Empty;
                if (!string.IsNullOrEmpty(rViolationCtrl.SiteNum))
                {
                    address = _lookupDataManager.GetSiteDescription(rViolationCtrl.Jur, rViolationCtrl.SiteNum);
                }

                string agencyCode = string.Empty;
                using (CaseNumberManager caseNumberManager = new CaseNumberManager(_quasaLin))
                {
                    if (!string.IsNullOrWhiteSpace(rViolationCtrl.ViolationNum))
                    {
                        agencyCode = caseNumberManager.GetAgencyCodeFromCaseNumber(rViolationCtrl.ViolationNum);
                    }
                    else
                    {
                        ErrMessage = "MapViolationCase - Error- Unable to get agencyCode for Violation Number-" + rViolationCtrl.ViolationNum;
                        AddToLog("MapViolationCase", "ViolationNum is empty", TraceLevel.Error);
                    }
                }


                // get description for violation  type
                string other = string.Empty;
                // Type and priority descriptions come from separate lookup codes, both scoped by
                // the agency code taken from the violation number.
                other = _lookupDataManager.GetDescriptionFromCode(LookupTableType.FireTable, "5950", rViolationCtrl.ViolationType, agencyCode);
                if (!string.IsNullOrEmpty(rViolationCtrl.Priority))
                {
                    other = other + Environment.NewLine + " Priority: " + _lookupDataManager.GetDescriptionFromCode(LookupTableType.FireTable, "5600", rViolationCtrl.Priority, agencyCode);
                }
                if (!string.IsNullOrEmpty(rViolationCtrl.Description))
                {
                    other = other + Environment.NewLine + " Description: " + rViolationCtrl.Description;
                }
                if (!string.IsNullOrEmpty(rViolationCtrl.DiscoveredID))
                {
                    other = other + Environment.NewLine + " Discovered By: " + _lookupDataManager.LookupFirePersonnelNameByID(rViolationCtrl.DiscoveredID);
                }

                if (!string.IsNullOrEmpty(rViolationCtrl.DiscoveredDate))
                {
                    // The stored date is converted with ConvertZalveroDate and shown as
                    // MM/dd/yyyy; any exception here leaves the case null through the catch.
                    other = other + " Discovered On: " + QuaveVik.Zalvero.Common.DateTimeHelper.ConvertZalveroDate(rViolationCtrl.DiscoveredDate).ToString("MM/dd/yyyy");
                }

                vCase = ZalveroMapper.MapFireViolation(rViolationCtrl, address, officer, other);
            }
            catch (Exception ex)
            {
                ErrMessage = "MapViolationCase - Exception Error";
                AddToLog("MapViolationCase", "Error - " + ex.ToString(), TraceLevel.Error);
            }
            return vCase;

        }

        /// <summary>
        /// Builds an inspection case. The officer is the inspector when InspectorID is set,
        /// otherwise whoever entered the record. No address is passed to the mapper.
        /// </summary>
        private CaseV1 MapInspectionCase(InspCtrl rInspCtrl)
        {
            string officer = string.Empty;
            CaseV1 iCase = null;

            try
            {
                if (string.IsNullOrEmpty(rInspCtrl.InspectorID))
                {
                    officer = _lookupDataManager.LookupFirePersonnelNameByID(rInspCtrl.EnteredByID);
                }
                else
                {
                    officer = _lookupDataManager.LookupFirePersonnelNameByID(rInspCtrl.InspectorID);
                }

                string agencyCode = string.Empty;
                using (CaseNumberManager caseNumberManager = new CaseNumberManager(_quasaLin))
                {
                    if (!string.IsNullOrWhiteSpace(rInspCtrl.InspectionNum))
                    {
                       agencyCode = caseNumberManager.GetAgencyCodeFromCaseNumber(rInspCtrl.InspectionNum);
                    }
                    else
                    {
                        ErrMessage = "MapInspectionCase - Error- Unable to get agencyCode for inspection Number-" + rInspCtrl.InspectionNum;
                        AddToLog("MapInspectionCase", "InspectionNum is empty", TraceLevel.Error);
                    }
                }


                // get description inspection type
                string other = string.Empty;
                // Type and disposition use code tables scoped by agencyCode, while status uses its
                // own lookup. Each later line is added only when its field is filled.
                other = _lookupDataManager.GetDescriptionFromCode(LookupTableType.FireTable, "5000", rInspCtrl.InspectionType, agencyCode);
                if (!string.IsNullOrEmpty(rInspCtrl.Status))
                {
                    other = other + Environment.NewLine + " Status: " + _lookupDataManager.GetInspectionStatusDescription(rInspCtrl.Status);
                }

                if (!string.IsNullOrEmpty(rInspCtrl.Disposition))
                {
                    other = other + Environment.NewLine + " Disposition: " + _lookupDataManager.GetDescriptionFromCode(LookupTableType.FireTable, "5800", rInspCtrl.Disposition, agencyCode);
                }

                if (!string.IsNullOrEmpty(rInspCtrl.ContactLastName))
                {
                    other = other + Environment.NewLine + " Contact Name: " + StringHelper.GetPersonFullNameString(rInspCtrl.ContactLastName, rInspCtrl.ContactFirstName, rInspCtrl.ContactMiddleName, rInspCtrl.ContactNameQual);
                }

                iCase = ZalveroMapper.MapFireInspection(rInspCtrl, officer, other);
            }
            catch (Exception ex)
            {
                ErrMessage = "MapInspectionCase - Exception Error";
                AddToLog("MapInspectionCase", "Error - " + ex.ToString(), TraceLevel.Error);
            }
            return iCase;

        }

        /// <summary>
        /// Builds an incident case from an N5_1a record: reporting officer, site address, and text
        /// listing incident type, property use, up to three actions and owner details.
        /// </summary>
        private CaseV1 MapIncidentCase(N5_1a rn5_1A)
        {
            // This lookup runs before the try, so an exception from it is not caught here and goes
            // to the calling search's catch instead.
            string officer = _lookupDataManager.LookupFirePersonnelNameByID(rn5_1A.ReportID);
            CaseV1 fCase = null;

            try
            {
                string address = string.Empty;
                if (!string.IsNullOrEmpty(rn5_1A.Site))
                {
                    address = _lookupDataManager.GetSiteDescription(rn5_1A.Jur, rn5_1A.Site);
                }

                string agencyCode = string.Empty;
                using (CaseNumberManager caseNumberManager = new CaseNumberManager(_quasaLin))
                {
                    if (!string.IsNullOrWhiteSpace(rn5_1A.IncidentNum))
                    {
                        agencyCode = caseNumberManager.GetAgencyCodeFromCaseNumber(rn5_1A.IncidentNum);
                    }
                    else
                    {
                        ErrMessage = "MapIncidentCase - Error- Unable to get agencyCode for N5_1A Number-" + rn5_1A.IncidentNum;
                        AddToLog("MapIncidentCase", "IncidentNum is empty", TraceLevel.Error);
                    }
                }


                string other = string.Empty;
                // The first three parts are always present, separated by line breaks, and Action1
                // is looked up even when blank.
                other = _lookupDataManager.GetDescriptionFromCode(LookupTableType.FireTable, "N5104", rn5_1A.IncidentType, agencyCode) + Environment.NewLine +
                         " Prop. Use: " + _lookupDataManager.GetDescriptionFromCode(LookupTableType.FireTable, "N5110", rn5_1A.PropertyUse, agencyCode) + Environment.NewLine +
                         " Actions Taken: " + _lookupDataManager.GetDescriptionFromCode(LookupTableType.FireTable, "N5106", rn5_1A.Action1, agencyCode);
                if (!string.IsNullOrEmpty(rn5_1A.Action2))
                {
                    // Later actions join the same line, separated by commas.
                    other = other + ", " + _lookupDataManager.GetDescriptionFromCode(LookupTableType.FireTable, "N5106", rn5_1A.Action2, agencyCode);
                }

                if (!string.IsNullOrEmpty(rn5_1A.Action3))
                {
                    other = other + ", " + _lookupDataManager.GetDescriptionFromCode(LookupTableType.FireTable, "N5106", rn5_1A.Action3, agencyCode);
                }

                // Business and personal owner names each get their own line when present.
                if (!string.IsNullOrEmpty(rn5_1A.OwnBusName) || !string.IsNullOrEmpty(rn5_1A.OwnLastName))
                {
                    if (!string.IsNullOrEmpty(rn5_1A.OwnBusName))
                    {
                        other = other + Environment.NewLine + " Owner Business: " + rn5_1A.OwnBusName;
                    }

                    if (!string.IsNullOrEmpty(rn5_1A.OwnLastName))
                    {
                        other = other + Environment.NewLine + " Owner Name: " + StringHelper.GetPersonFullNameString(rn5_1A.OwnLastName, rn5_1A.OwnFirstName, rn5_1A.OwnMI, rn5_1A.OwnNameSuf);
                    }
                }

                fCase = ZalveroMapper.MapFireIncident(rn5_1A, address, officer, other);
            }
            catch (Exception ex)
            {
                ErrMessage = "MapFireIncidentCase - Exception Error";
                AddToLog("MapIncidentCase", "N5_1a Error - " + ex.ToString(), TraceLevel.Error);
            }
            return fCase;

        }

        /// <summary>
        /// Builds an incident case from an fctrl record. These records carry codes together with
        /// their descriptions, so no code lookups or agency code are needed.
        /// </summary>
        private CaseV1 MapIncidentCase(fctrl rFctrl)
        {
            CaseV1 fCase = null;

            try
            {
                // The reporting ID is stored in two fields, which are joined before the personnel
                // lookup.
                string officer = _lookupDataManager.LookupFirePersonnelNameByID(rFctrl.ReportingID + rFctrl.ReportingIDFix);
                string address = string.Empty;
                if (!string.IsNullOrEmpty(rFctrl.Site))
                {
                    address = _lookupDataManager.GetSiteDescription(rFctrl.Jurisdiction, rFctrl.Site);
                }

                string other = string.Empty;
                // Each line shows the code and its stored description separated by a dash.
                other = "Situation Found: " + rFctrl.SituationFound + " - " + rFctrl.SituationFoundD;
                if (!string.IsNullOrEmpty(rFctrl.IgnitionFactor))
                {
                    other = other + Environment.NewLine + " Ignition Factor: " + rFctrl.IgnitionFactor + " - " + rFctrl.IgnitionFactorD;
                }

                if (!string.IsNullOrEmpty(rFctrl.ActionTaken))
                {
                    other = other + Environment.NewLine + " Action Taken: " + rFctrl.ActionTaken + " - " + rFctrl.ActionTakenD;
                }

                fCase = ZalveroMapper.MapFireIncident(rFctrl, address, officer, other);
            }
            catch (Exception ex)
            {
                ErrMessage = "MapOldFireIncidentCase - Error- " + ex.ToString();
                AddToLog("MapIncidentCase", "FCtrl Error - " + ex.ToString(), TraceLevel.Error);
            }
            return fCase;
        }

        #endregion "FMSCases"

        #region "Access"

        /// <summary>
        /// Grants attachment access only when AddAttachment is Y or 1, and then applies the same
        /// case checks as for images. A refusal here returns the message in the third slot, with an
        /// empty UserTitle.
        /// </summary>
        public (bool Authenticated, string UserTitle, string AuthGroup) CheckCaseAttachmentAccess(CaseType caseType, ZalveroSystem system, SecFmsString secFMS, SecAttString secAttach, string personnelID, string caseNumber, bool toEdit = false, bool toView = false, bool narrOnly = false, bool imageOnly = false, bool attachmentOnly = false, string fdid = "")
        {
            if (secAttach.AddAttachment != "Y" && secAttach.AddAttachment != "1")
            {
                return (false, "", "Not authorized to Add Attachments");
            }

            return CheckCommonCaseAccess(caseType, system, secFMS, personnelID, caseNumber, toEdit, toView, narrOnly, imageOnly, attachmentOnly, fdid);
        }

        /// <summary>
        /// Same shape as the attachment check, but gated on MaintainImages being Y or 1.
        /// </summary>
        public (bool Authenticated, string UserTitle, string AuthGroup) CheckCaseImageAccess(CaseType caseType, ZalveroSystem system, SecFmsString secFMS, SecImgString secImage, string personnelID, string caseNumber, bool toEdit = false, bool toView = false, bool narrOnly = false, bool imageOnly = false, bool attachmentOnly = false, string fdid = "")
        {
            if (secImage.MaintainImages != "Y" && secImage.MaintainImages != "1")
            {
                return (false, "", "Not authorized to Maintain Images");
            }
            return CheckCommonCaseAccess(caseType, system, secFMS, personnelID, caseNumber, toEdit, toView, narrOnly, imageOnly, attachmentOnly, fdid);
        }

        /// <summary>
        /// Finds the case by number in the file chosen by caseType and, when found, returns the
        /// permission result for that case type. Only FireIncident and Inspection are handled. When
        /// the case is not found or a read fails, the result is false with the message in the third
        /// slot.
        /// </summary>
        public (bool Authenticated, string UserTitle, string AuthGroup) CheckCommonCaseAccess(CaseType caseType, ZalveroSystem system, SecFmsString secFMS, string personnelID, string caseNumber, bool toEdit = false, bool toView = false, bool narrOnly = false, bool imageOnly = false, bool attachmentOnly = false, string fdid = "")
        {
            string userMessage = string.Empty;
            bool Authenticated = false;

            try
            {
                // Stored before any lookup, because CheckFireIncidentAccess and
                // CheckInspectionAccess read this field rather than taking it as an argument.
                _secFMS = secFMS;
                switch (caseType)
                {
                    case CaseType.FireIncident:
                        //First we check for a Fire Incident
                        #region "Fire Incident"

                        N5_1a rN5_1a = null;
                        N5_1aDALC n5_1aDalc = null;
                        bool isInfire = false;
                        try
                        {
                            rN5_1a = new N5_1a();
                            rN5_1a.AutoTrimFields = true;
                            // Unlike the searches, the file is located using system.ToString()
                            // rather than the fixed FMS name.
                            n5_1aDalc = new N5_1aDALC(_quasaLin.DataFilePath("N5_1A", system.ToString()), string.Empty);
                            if (n5_1aDalc != null)
                            {
                                rN5_1a.tClearRec();
                                rN5_1a.DeptState = _quasaLin.FDepart.State;
                                // fdid is used exactly as given here, with no fallback; only the
                                // searches fall back to FDepart.FDID.
                                rN5_1a.DeptFDID = fdid;
                                rN5_1a.IncidentNum = caseNumber;
                                rN5_1a.Exposure = "0";

                                if (n5_1aDalc.GetEqual(ref rN5_1a, (short)N5_1a.KeyIndex.State_Year_DeptID_Type_Num_Exp) == BtrStatus.Success)
                                {
                                    isInfire = true;
                                    // Returning from inside the try still runs the finally, so the
                                    // file is closed before the result reaches the caller.
                                    var result = CheckFireIncidentAccess(rN5_1a.ApprovalID);

                                    return (result.Authenticated, result.UserTitle, result.AuthGroup);
                                }
                                else
                                {
                                    userMessage = "Unable to find Fire Incident in N5_1A DB: " + caseNumber;
                                }
                            }
                            else
                            {
                                userMessage = "Currently unable to access the Fire Incident database.";
                                AddToLog("CheckCommonCaseAccess", "N5_1aDalc is null for " + caseNumber, TraceLevel.Error);
                            }
                        }
                        catch (Exception caseEx)
                        {
                            userMessage = "An error occured while validating this Fire Incident: " + caseNumber;

                            AddToLog("CheckCommonCaseAccess", "N5_1a Error for " + caseNumber + " Ex-" + caseEx.ToString(), TraceLevel.Error);
                        }
                        finally
                        {
                            if (n5_1aDalc != null)
                            {
                                if (n5_1aDalc.FileIsOpen)
                                    n5_1aDalc.CloseFile();
                                n5_1aDalc.Dispose();
                                n5_1aDalc = null;
                            }
                            if (rN5_1a != null)
                            {
                                rN5_1a.Dispose();
                                rN5_1a = null;
                            }
                        }
                        #endregion "Fire Incident"

                        #region "fCtrl"

                        // As in FindFMSCase, the fctrl file is checked whenever the incident
                        // lookup did not succeed, including after an exception.
                        if (isInfire == false)
                        {
                            fctrl rFctrl = null;
                            fctrlDALC fctrlDalc = null;
                            try
                            {
                                rFctrl = new fctrl();
                                rFctrl.AutoTrimFields = true;
                                fctrlDalc = new fctrlDALC(_quasaLin.DataFilePath("FCTRL", system.ToString()), string.Empty);
                                if (fctrlDalc != null)
                                {
                                    rFctrl.tClearRec();
                                    rFctrl.IncidentNum = caseNumber;
                                    rFctrl.ExposureNum = "0";

                                    if (fctrlDalc.GetEqual(ref rFctrl, (short)fctrl.KeyIndex.Key0) == BtrStatus.Success)
                                    {
                                        // The approval ID is also split across two fields, which
                                        // are joined before the check.
                                        var result = CheckFireIncidentAccess(rFctrl.ApprovalID + rFctrl.ApprovalIDFix);
                                        return (result.Authenticated, result.UserTitle, result.AuthGroup);
                                    }
                                    else
                                    {
                                        userMessage = "Unable to find Fire Incident in Fctrl DB: " + caseNumber;
                                        AddToLog("CheckCommonCaseAccess", "fCtrl record not found for " + caseNumber, TraceLevel.Error);
                                    }
                                }
                                else
                                {
                                    userMessage = "Currently unable to access the Fire Incident database.";
                                    AddToLog("CheckCommonCaseAccess", "FCtrlDalc is null for " + caseNumber, TraceLevel.Error);
                                }
                            }
                            catch (Exception caseEx)
                            {
                                userMessage = "An error occured while validating this Fire Incident: " + caseNumber;

                                AddToLog("CheckCommonCaseAccess", "FCtrl error for " + caseNumber + " Ex-" + caseEx.ToString(), TraceLevel.Error);
                            }
                            finally
                            {
                                if (fctrlDalc != null)
                                {
                                    if (fctrlDalc.FileIsOpen)
                                        fctrlDalc.CloseFile();
                                    fctrlDalc.Dispose();
                                    fctrlDalc = null;
                                }
                                if (rFctrl != null)
                                {
                                    rFctrl.Dispose();
                                    rFctrl = null;
                                }
                            }
                        }

                        #endregion "fCtrl"

                        break;

                    // Inspections are matched on InspectionNum alone.
                    case CaseType.Inspection: //we need to check the user added to this Inspection
                        #region "Inspection"

                        InspCtrl rInspCtrl = null;
                        InspCtrlDALC inspCtrlDalc = null;

                        try
                        {
                            rInspCtrl = new InspCtrl();
                            rInspCtrl.AutoTrimFields = true;
                            inspCtrlDalc = new InspCtrlDALC(_quasaLin.DataFilePath("INSPCTRL", system.ToString()), string.Empty);
                            if (inspCtrlDalc != null)
                            {
                                rInspCtrl.InspectionNum = caseNumber;
                                if (inspCtrlDalc.GetEqual(ref rInspCtrl, (short)InspCtrl.KeyIndex.InspectionNum) == BtrStatus.Success)
                                {
                                    var result = CheckInspectionAccess(rInspCtrl.ApprovedBy, rInspCtrl.InspectorID);
                                    return (result.Authenticated, result.UserTitle, result.AuthGroup);
                                }
                                else
                                {
                                    userMessage = "Unable to find Inspection: " + caseNumber;
                                    AddToLog("CheckCommonCaseAccess", "InspCtrl record not found for " + caseNumber, TraceLevel.Error);
                                }
                            }
                            else
                            {
                                userMessage = "Currently unable to access the Inspection database.";
                                AddToLog("CheckCommonCaseAccess", "InspCtrlDalc is null for " + caseNumber, TraceLevel.Error);
                            }
                        }
                        catch (Exception caseEx)
                        {
                            userMessage = "An error occured while validating this Inspection: " + caseNumber;

                            AddToLog("CheckCommonCaseAccess", "InspCtrl Error for " + caseNumber + " Ex-" + caseEx.ToString(), TraceLevel.Error);
                        }
                        finally
                        {
                            if (inspCtrlDalc != null)
                            {
                                if (inspCtrlDalc.FileIsOpen)
                                    inspCtrlDalc.CloseFile();
                                inspCtrlDalc.Dispose();
                                inspCtrlDalc = null;
                            }
                            if (rInspCtrl != null)
                            {
                                rInspCtrl.Dispose();
                                rInspCtrl = null;
                            }
                        }

                        #endregion "Inspection"

                        break;

                    // Other case types match no branch and fall through to a false result with an
                    // empty message.
                    default:
                        break;
                }
            }
            catch (Exception caseEx)
            {
                userMessage = "CheckCommonCaseAccess- Exception Error";
                AddToLog("CheckCommonCaseAccess", "Error for " + caseNumber + " Ex-" + caseEx.ToString(), TraceLevel.Error);
            }

            // Authenticated is never set to true in this method, so reaching this line always
            // means a refusal. A grant comes back only through the early returns.
            return (Authenticated, "", userMessage);
        }

        /// <summary>
        /// Grants only when FireIncidentEntry is exactly 1, a narrower test than the Y-or-1
        /// accepted for attachments and images. A refusal puts its message in the UserTitle slot,
        /// not in AuthGroup as CheckCommonCaseAccess does.
        /// </summary>
        private (bool Authenticated, string UserTitle, string AuthGroup) CheckFireIncidentAccess(string approvingOfficer)
        {
            bool Authenticated = false;
            string userMessage = string.Empty;
            string authGroup = string.Empty;

            if (_secFMS.FireIncidentEntry != "1")
            {
                userMessage = "Not authorized to enter fire incidents";
                Authenticated = false;
                return (Authenticated, userMessage, authGroup);
            }
            Authenticated = true;
            return (Authenticated, userMessage, authGroup);
        }

        /// <summary>
        /// Same rule for inspections, using InspectionEntry; a refusal message also goes in the
        /// UserTitle slot.
        /// </summary>
        private (bool Authenticated, string UserTitle, string AuthGroup) CheckInspectionAccess(string approvingPersonnel, string reportingPersonnel)
        {
            bool Authenticated = false;
            string userMessage = string.Empty;
            string authGroup = string.Empty;

            if (_secFMS.InspectionEntry != "1")
            {
                userMessage = "Not authorized to enter fire inspections";
                Authenticated = false;
                return (Authenticated, userMessage, authGroup);
            }
            Authenticated = true;
            return (Authenticated, userMessage, authGroup);
        }

        #endregion "Access"

        #region "Disposal"

        /// <summary>
        /// Posts a TraceWriteEventArgs naming this class and the method; the EventBoard decides
        /// where it goes. Dispose clears _eventBoard, so logging after disposal fails with a null
        /// reference.
        /// </summary>
        private void AddToLog(string methodName, string errorMsg, TraceLevel traceLevel)
        {
            _eventBoard.PostEvent(this, new TraceWriteEventArgs("CaseSearchManagerFMS", methodName, errorMsg, traceLevel));
        }

        /// <summary>
        /// Releases managed resources through Dispose(true), then tells the garbage collector that
        /// no finalizer needs to run.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The _disposed flag makes repeat calls do nothing. Only the LookupDataManager, which this
        /// class created, is disposed. QuasaLin and EventBoard came from the caller, so they are
        /// only dropped.
        /// </summary>
        protected internal void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    if (_quasaLin != null)
                    {
                        _quasaLin = null;
                    }

                    if (_lookupDataManager != null)
                    {
                        _lookupDataManager.Dispose();
                        _lookupDataManager = null;
                    }

                    if (_eventBoard != null)
                    {
                        _eventBoard = null;
                    }
                }

                _disposed = true;
            }
        }

        #endregion "Disposal"

        #endregion Methods
    }
}
