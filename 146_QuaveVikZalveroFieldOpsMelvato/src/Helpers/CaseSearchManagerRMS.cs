/*
 * Searches the record files for cases and turns each hit into a CaseV1. FindRMSCases is the only
 * public entry point. A number with two or more hyphens goes to FindRMSCase for one keyed read. A
 * bare type code goes to FindRMSCasesAscending for a date-range scan of that one file, and an
 * empty input goes to FindAllRMSCasesAscending, which merges every file's records in date order.
 * Each record passes through a Map*Case method that gathers location, narrative and names by
 * helper reads and hands them to ZalveroMapper. Errors inside the reads are caught, posted as
 * trace events on the shared EventBoard through AddToLog, and usually noted in ErrMessage.
 */
using Melvato.Connector.DTO.Models;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using QuaveVik.Zalvero.Business.Common;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using EventArgs = System.EventArgs;

namespace QuaveVik.Zalvero.FieldOps.Melvato.Helpers
{
    /// <summary>
    /// This Class Handles RMS lookups
    /// </summary>
    public class CaseSearchManagerRMS : IDisposable, IEventBoardSubscriber
    {
        /// <summary>
        /// Service object passed in by the caller. It supplies data file paths, the multi-agency
        /// switch and the department state, and it is handed on to the lookup and case number
        /// managers. Dispose drops this reference without disposing it.
        /// </summary>
        private QuasaLin _quasaLin;
        /// <summary>
        /// Created in the constructor from _quasaLin and owned by this instance, which is why
        /// Dispose disposes it. Used for officer records and names, site descriptions and coded
        /// descriptions.
        /// </summary>
        private LookupDataManager _lookupDataManager;
        /// <summary>
        /// Shared board that this instance subscribes to in the constructor and that every log
        /// entry is posted to through AddToLog. It is null after Dispose, so no search may run on a
        /// disposed instance, because AddToLog dereferences it.
        /// </summary>
        private EventBoard _eventBoard;
        /// <summary>
        /// Set from the TraceOn flag of board events; the last such event wins.
        /// </summary>
        private bool _traceOn;
        /// <summary>
        /// Guards Dispose(bool) so its cleanup runs once.
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// Public field that collects user-facing error text. Most paths append with a leading
        /// space, but some handlers assign it and drop earlier text. Nothing in this class clears
        /// it, so messages from earlier searches on the same instance stay in front of new ones.
        /// </summary>
        public string ErrMessage = string.Empty;
        /// <summary>
        /// Collects diagnostic text: the troop and barracks used by a multi-agency type search and
        /// the first citation date found by the merged search. It is only appended to and never
        /// reset here.
        /// </summary>
        public string TraceMessage = string.Empty;

        #region << cTor >>
        /// <summary>
        /// Builds a LookupDataManager over the same QuasaLin and registers on the board, so the
        /// instance is subscribed as soon as it exists. eventBoard must not be null, since
        /// AddSubscriber is called on it straight away.
        /// </summary>
        public CaseSearchManagerRMS(QuasaLin quasaLin, EventBoard eventBoard)
        {
            _quasaLin = quasaLin;
            _lookupDataManager = new LookupDataManager(_quasaLin);
            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);
        }
        #endregion

        #region << Event Handlers >>
        /// <summary>
        /// Board callback for posted events. Only TraceOnEventArgs is acted on; any other type,
        /// including the TraceWriteEventArgs this class posts itself, is ignored.
        /// </summary>
        public void EventBoard_EventPosted(object sender, EventArgs e)
        {
            if (e is TraceOnEventArgs) OnTraceOn(sender, (TraceOnEventArgs)e);
        }
        #endregion

        #region << Common Routines >>
        /// <summary>
        /// Copies the event's TraceOn flag into _traceOn, replacing any earlier value.
        /// </summary>
        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }

        #endregion

        /// <summary>
        /// Routes a search by the shape of caseNumber and returns the resulting list. The dates
        /// bound the two range searches, personnelID selects troop and barracks when multi-agency
        /// is on, and RMSListLimit caps the range results. The single-number path ignores the dates
        /// and the limit. The returned list itself is never null, but it can hold a null entry from
        /// a failed single lookup or from a mapper that caught an error.
        /// </summary>
        public List<CaseV1> FindRMSCases(string caseNumber, DateTimeOffset startDate, DateTimeOffset endDate, string personnelID, int RMSListLimit)
        {
            List<CaseV1> cases = new List<CaseV1>();
            if (!string.IsNullOrEmpty(caseNumber))
            {
                // Upper-casing lets the suffix switch in FindRMSCase and the type switch in
                // FindRMSCasesAscending match input typed in lower case, so "of" becomes "OF".
                caseNumber = caseNumber.ToUpper();
                int hypenCount = caseNumber.Count(c => c == '-');
                // The hyphen count decides the path. "12-345-OF" has two hyphens and is read as
                // one full number. "OF" and "12-OF" have fewer and are treated as type codes, so
                // "12-OF" matches no case label and is scanned as a citation type.
                if (hypenCount >= 2)  //If it has 2 or more hypens, its a full casenumber
                {
                    CaseV1 rmsCase = FindRMSCase(caseNumber, personnelID);
                    // FindRMSCase returns null when the record is missing, voided or fails to map,
                    // and that null is still added, so the caller gets a one-item list holding
                    // null.
                    cases.Add(rmsCase);
                }
                else
                {
                    //Otherwise, its a case type, find cases of that type within the date range
                    cases = FindRMSCasesAscending(caseNumber, personnelID, RMSListLimit, startDate, endDate);
                }

            } else
            {
                //If caseNumber is empty, find all cases within the date range..
                cases = FindAllRMSCasesAscending(personnelID, RMSListLimit, startDate, endDate);
            }


            return cases;
        }


        /// <summary>
        /// Scans one record file for caseType between the two dates and maps each hit in file
        /// order. Each branch seeds a record with troop, barracks and the start date, seeks with
        /// GetGreaterOrEqual on a numbered key, then walks with GetNext until the status fails, the
        /// unit changes, the end bound is passed or the limit is exceeded. Each branch opens and
        /// closes its own file inside its own try, so a failure part way through keeps the cases
        /// already added.
        /// </summary>
        private List<CaseV1> FindRMSCasesAscending(string caseType, string personnelID, int rMSListLimit, DateTimeOffset startDateOffset, DateTimeOffset endDateOffset)
        {
            List<CaseV1> cases = new List<CaseV1>();
            // Counts the cases added. The checks use listCount > rMSListLimit, so a scan stops
            // only after limit + 1 cases; a limit of 10 returns up to 11. Skipped voided records
            // do not count.
            int listCount = 0; //We can't let this run forever, trust me.

            string troop = string.Empty;
            string barracks = string.Empty;
            // Only the DateTime part of each offset is converted, so the offset itself plays no
            // part. These conversions sit before the try, so an error from them reaches the
            // caller.
            string startDate = DateTimeHelper.ConvertToZalveroDate(startDateOffset.DateTime); 
            // The fixed times make the range whole days. The end bound is endDate + "2359", so any
            // record on the end date passes, while the start time is used only to seed the crash
            // seek.
            string startTime = "0000";
            string endDate = DateTimeHelper.ConvertToZalveroDate(endDateOffset.DateTime);
            string endTime = "2359"; 


            try
            {
                // Troop and barracks are filled only when multi-agency is on and an officer record
                // is found. Otherwise both stay empty, the seek starts at empty values, and every
                // loop check then requires the record's troop and barracks to equal the empty
                // string.
                if (_quasaLin.MultiAgencyIsActivated())
                {
                    FFCodes officerRecord = _lookupDataManager.GetOfficerRecordByID(personnelID);
                    if (officerRecord != null)
                    {
                        troop = officerRecord.Troop.Trim();
                        barracks = officerRecord.Barracks.Trim();
                    }
                    // Appended even when no officer record was found, in which case it shows empty
                    // troop and barracks.
                    TraceMessage = TraceMessage + " MultiAgency is true in FindRMSCasesAscending. Matching on troop- " + troop + " Barracks- " + barracks;
                }


                // Codes that match none of the labels fall to default, which shares the "CN"
                // citation branch, so an unknown type code produces a citation scan rather than an
                // empty result.
                switch (caseType)
                {
                    case "AC":
                        ACtrl rActrl = null;
                        ACtrlDALC actrlDalc = null;

                        Crash rCrash = null;
                        CrashDALC crashDalc = null;

                        // Departments whose state StateUsesACtrl accepts read crashes from the
                        // ACTRL file on key 2, and all others read the CRASH file on key 4. Both
                        // produce cases through an overload of MapCrashCase.
                        if (StateUsesACtrl())
                        {
                            try
                            {
                                rActrl = new ACtrl();
                                rActrl.AutoTrimFields = true;
                                // Files are opened read-only, and every DALC in this class is
                                // built with the same argument pattern and closed in the matching
                                // finally.
                                actrlDalc = new ACtrlDALC(_quasaLin.DataFilePath("ACTRL", "RMS"), string.Empty, true, BtrFileMode.ReadOnly, -1, " ");
                                if (actrlDalc != null)
                                {
                                    rActrl.tClearRec();
                                    rActrl.Troop = troop;
                                    rActrl.Barracks = barracks;
                                    rActrl.AccidentDate = startDate;
                                    // The seek positions on the first record at or after the
                                    // seeded values on key 2. Its outcome is read back through
                                    // LastStatus by the loop, not from the return value.
                                    actrlDalc.GetGreaterOrEqual(ref rActrl, 2);
                                    while (actrlDalc.LastStatus == BtrStatus.Success)
                                    {
                                        // Stops at the first record outside the officer's troop
                                        // and barracks, so the walk treats the unit's records as
                                        // one run in key order. A record of another unit ends the
                                        // scan even if later records belong to the unit again.
                                        if (listCount > rMSListLimit || (rActrl.Troop != troop || rActrl.Barracks != barracks)) break;
                                        // Date and time are joined and compared with endDate +
                                        // "2359" as strings, so the comparison follows time order
                                        // only while both parts keep a fixed width.
                                        if (string.Compare(rActrl.AccidentDate + rActrl.AccidentTime, endDate + endTime) > 0 || (rActrl.Troop != troop || rActrl.Barracks != barracks)) break;

                                        // Mapping happens inside the read loop, so each hit runs
                                        // the mapper's own lookups before the next record is read.
                                        CaseV1 rmsCase = MapCrashCase(rActrl);
                                        cases.Add(rmsCase);
                                        listCount++;
                                        // GetNext must use the same key number as the seek (2
                                        // here), because the loop's stop checks assume that order.
                                        actrlDalc.GetNext(ref rActrl, 2);
                                    }
                                }
                                else
                                {
                                    ErrMessage = ErrMessage + " Currently unable to access the Crash database.";
                                    AddToLog("FindRMSCasesAscending-Crashes", "Unable to Open Actrl", TraceLevel.Error);
                                }
                            }
                            catch (Exception ex)
                            {
                                // An exception ends only this branch; the cases already added stay
                                // in the list returned below.
                                ErrMessage = ErrMessage + " An error occured while accessing crashes";
                                AddToLog("FindRMSCasesAscending-ACTRL", ex.ToString(), TraceLevel.Error);
                            }
                            finally
                            {
                                // Closing before disposing, and nulling both, runs whether the
                                // scan succeeded, found nothing or threw. The same pattern closes
                                // every file opened in this class.
                                if (actrlDalc != null)
                                {
                                    if (actrlDalc.FileIsOpen) actrlDalc.CloseFile();
                                    actrlDalc.Dispose();
                                    actrlDalc = null;
                                }

                                if (rActrl != null)
                                {
                                    rActrl.Dispose();
                                    rActrl = null;
                                }
                            }
                        }
                        else
                        {
                            try
                            {
                                rCrash = new Crash();
                                rCrash.AutoTrimFields = true;
                                crashDalc = new CrashDALC(_quasaLin.DataFilePath("CRASH", "RMS"), string.Empty, true, BtrFileMode.ReadOnly, -1, " ");
                                if (crashDalc != null)
                                {
                                    rCrash.tClearRec();
                                    rCrash.Troop = troop;
                                    rCrash.Barracks = barracks;
                                    rCrash.ReportedDate = startDate;
                                    // This branch also seeds the start time "0000" and seeks on
                                    // key 4, while the ACTRL branch seeds only the date.
                                    rCrash.ReportedTime = startTime;
                                    crashDalc.GetGreaterOrEqual(ref rCrash, 4);

                                    while (crashDalc.LastStatus == BtrStatus.Success)
                                    {
                                        if (listCount > rMSListLimit || (rCrash.Troop != troop || rCrash.Barracks != barracks)) break;
                                        // Same end bound as the ACTRL branch, built from the
                                        // reported date and time.
                                        if (string.Compare(rCrash.ReportedDate + rCrash.ReportedTime, endDate + endTime) > 0 || (rCrash.Troop != troop || rCrash.Barracks != barracks)) break;

                                        CaseV1 rmsCase = MapCrashCase(rCrash);
                                        cases.Add(rmsCase);
                                        listCount++;
                                        // GetNext stays on key 4, matching the seek.
                                        crashDalc.GetNext(ref rCrash, 4);
                                    }
                                }
                                else
                                {
                                    ErrMessage = ErrMessage + " Currently unable to access the Crash database.";
                                    AddToLog("FindRMSCasesAscending-Crashes", "CrashDalc is null", TraceLevel.Error);
                                }

                            }
                            catch (Exception ex)
                            {
                                ErrMessage = ErrMessage + " An error occured while accessing this crash";
                                AddToLog("FindRMSCasesAscending-Crashes", ex.ToString(), TraceLevel.Error);
                            }
                            finally
                            {
                                if (crashDalc != null)
                                {
                                    if (crashDalc.FileIsOpen) crashDalc.CloseFile();
                                    crashDalc.Dispose();
                                    crashDalc = null;
                                }

                                if (rCrash != null)
                                {
                                    rCrash.Dispose();
                                    rCrash = null;
                                }
                            }
                        }
                        break;
                    case "OF":
                        Incident rIncident = null;
                        IncidentDALC incidentDalc = null;

                        try
                        {
                            rIncident = new Incident();
                            rIncident.AutoTrimFields = true;
                            incidentDalc = new IncidentDALC(_quasaLin.DataFilePath("INCIDENT", "RMS"), string.Empty, true, BtrFileMode.ReadOnly, -1, " ");
                            if (incidentDalc != null)
                            {
                                rIncident.tClearRec();
                                rIncident.Troop = troop;
                                rIncident.Barracks = barracks;
                                rIncident.IncidentDate = startDate;
                                // Incidents are sought on key 6 from the start date. The first
                                // stop check below tests only the limit, and the unit check sits
                                // in the date test.
                                incidentDalc.GetGreaterOrEqual(ref rIncident, 6);

                                while (incidentDalc.LastStatus == BtrStatus.Success)
                                {
                                    if (listCount > rMSListLimit) break;
                                    if (string.Compare(rIncident.IncidentDate + rIncident.IncidentTime, endDate + endTime) > 0 || (rIncident.Troop != troop || rIncident.Barracks != barracks)) break;

                                    // Voided incidents are skipped and not counted toward the
                                    // limit, but the walk continues past them.
                                    if (rIncident.VoidedYN != "Y")
                                    {
                                        CaseV1 rmsCase = MapIncidentCase(rIncident);
                                        cases.Add(rmsCase);
                                        listCount++;
                                    }
                                    else
                                    {
                                        // Appended once for each voided record in range, so three
                                        // voided incidents leave this message three times in
                                        // ErrMessage.
                                        ErrMessage = ErrMessage + " Incident has been voided. No updates allowed.";
                                    }
                                    // GetNext runs for voided and kept records alike, so the walk
                                    // moves past a voided one.
                                    incidentDalc.GetNext(ref rIncident, 6);
                                }
                            }
                            else
                            {
                                ErrMessage = ErrMessage + "Currently unable to access the Incident database.";
                                AddToLog("FindRMSCasesAscending-Incident", "IncidentDalc is null", TraceLevel.Error);
                            }
                        }
                        catch (Exception ex)
                        {
                            ErrMessage = ErrMessage + " An error occured while validating this incident";
                            AddToLog("FindRMSCasesAscending-Incident", ex.ToString(), TraceLevel.Error);
                        }
                        finally
                        {
                            if (incidentDalc != null)
                            {
                                if (incidentDalc.FileIsOpen) incidentDalc.CloseFile();
                                incidentDalc.Dispose();
                                incidentDalc = null;
                            }

                            if (rIncident != null)
                            {
                                rIncident.Dispose();
                                rIncident = null;
                            }
                        }

                        break;
                    case "AR":
                        Arrest rArrest = null;
                        ArrestDALC arrestDalc = null;
                        try
                        {
                            rArrest = new Arrest();
                            rArrest.AutoTrimFields = true;
                            arrestDalc = new ArrestDALC(_quasaLin.DataFilePath("ARREST", "RMS"), string.Empty, true, BtrFileMode.ReadOnly, -1, " ");
                            if (arrestDalc != null)
                            {
                                rArrest.tClearRec();
                                rArrest.Troop = troop;
                                rArrest.Barracks = barracks;
                                rArrest.ArrestDate = startDate;
                                // Arrests also use key 6, seeded with the arrest date.
                                arrestDalc.GetGreaterOrEqual(ref rArrest, 6);

                                while (arrestDalc.LastStatus == BtrStatus.Success)
                                {
                                    if (listCount > rMSListLimit || (rArrest.Troop != troop || rArrest.Barracks != barracks)) break;
                                    // This date test has no unit check; the line above already
                                    // ends the walk when the unit changes.
                                    if (string.Compare(rArrest.ArrestDate + rArrest.ArrestTime, endDate + endTime) > 0) break;

                                    // Voided arrests are skipped with no ErrMessage text, unlike
                                    // voided incidents in this method.
                                    if (rArrest.VoidedYN != "Y")
                                    {
                                        CaseV1 rmsCase = MapArrestCase(rArrest);
                                        cases.Add(rmsCase);
                                        listCount++;
                                    }
                                    arrestDalc.GetNext(ref rArrest, 6);
                                }
                            }
                            else
                            {
                                ErrMessage = ErrMessage + " Currently unable to access the Arrest database.";
                                AddToLog("FindRMSCasesAscending-Arrest", "ArrestDalc is null", TraceLevel.Error);
                            }
                        }
                        catch (Exception ex)
                        {
                            ErrMessage = ErrMessage + " An error occured while validating this Arrest";
                            AddToLog("FindRMSCasesAscending-Arrest", ex.ToString(), TraceLevel.Error);
                        }
                        finally
                        {
                            if (arrestDalc != null)
                            {
                                if (arrestDalc.FileIsOpen) arrestDalc.CloseFile();
                                arrestDalc.Dispose();
                                arrestDalc = null;
                            }

                            if (rArrest != null)
                            {
                                rArrest.Dispose();
                                rArrest = null;
                            }
                        }
                        break;
                    case "FI":
                        FI rFI = null;
                        FIDALC fiDalc = null;
                        try
                        {
                            rFI = new FI();
                            rFI.AutoTrimFields = true;
                            fiDalc = new FIDALC(_quasaLin.DataFilePath("FI", "RMS"), string.Empty, true, BtrFileMode.ReadOnly, -1, " ");
                            if (fiDalc != null)
                            {
                                rFI.tClearRec();
                                rFI.Troop = troop;
                                rFI.Barracks = barracks;
                                rFI.InterviewedDate = startDate;
                                // This file is sought on key 2 from the start date, using its
                                // InterviewedDate field.
                                fiDalc.GetGreaterOrEqual(ref rFI, 2);

                                while (fiDalc.LastStatus == BtrStatus.Success)
                                {
                                    if (listCount > rMSListLimit || (rFI.Troop != troop || rFI.Barracks != barracks)) break;
                                    if (string.Compare(rFI.InterviewedDate + rFI.InterviewedTime, endDate + endTime) > 0) break;

                                    CaseV1 rmsCase = MapFICase(rFI);
                                    cases.Add(rmsCase);
                                    listCount++;
                                    fiDalc.GetNext(ref rFI, 2);
                                }
                            }
                            else
                            {
                                ErrMessage = ErrMessage + " Currently unable to access the Field Interview database.";
                                AddToLog("FindRMSCasesAscending-FieldInterview", "FIDalc is null", TraceLevel.Error);
                            }

                        }
                        catch (Exception ex)
                        {
                            ErrMessage = ErrMessage + " An error occured while validating this Field Interview";
                            AddToLog("FindRMSCasesAscending-FieldInterview", ex.ToString(), TraceLevel.Error);
                        }
                        finally
                        {
                            if (fiDalc != null)
                            {
                                if (fiDalc.FileIsOpen) fiDalc.CloseFile();
                                fiDalc.Dispose();
                                fiDalc = null;
                            }

                            if (rFI != null)
                            {
                                rFI.Dispose();
                                rFI = null;
                            }
                        }
                        break;
                    case "WA":
                        Warrant rWarrant = null;
                        WarrantDALC warrantDalc = null;
                        try
                        {
                            rWarrant = new Warrant();
                            rWarrant.AutoTrimFields = true;
                            // WARRANT is located through the one-argument DataFilePath, while the
                            // single-number lookup opens it with "RMS" as the second argument.
                            warrantDalc = new WarrantDALC(_quasaLin.DataFilePath("WARRANT"), string.Empty, true, BtrFileMode.ReadOnly, -1, " ");
                            if (warrantDalc != null)
                            {
                                rWarrant.tClearRec();
                                rWarrant.Troop = troop;
                                rWarrant.Barracks = barracks;
                                rWarrant.ApplicationDate = startDate;
                                // Warrants use key 1 and seed only the application date.
                                warrantDalc.GetGreaterOrEqual(ref rWarrant, 1);

                                while (warrantDalc.LastStatus == BtrStatus.Success)
                                {
                                    if (listCount > rMSListLimit || (rWarrant.Troop != troop || rWarrant.Barracks != barracks)) break;
                                    // Only the application date is compared with endDate, with no
                                    // time part, so every warrant dated on the end date passes.
                                    if (string.Compare(rWarrant.ApplicationDate, endDate) > 0 || (rWarrant.Troop != troop || rWarrant.Barracks != barracks)) break;

                                    CaseV1 rmsCase = MapWarrantCase(rWarrant);
                                    cases.Add(rmsCase);
                                    listCount++;
                                    warrantDalc.GetNext(ref rWarrant, 1);
                                }
                            }
                            else
                            {
                                ErrMessage = ErrMessage + " Currently unable to access the Warrant database.";
                                AddToLog("FindRMSCasesAscending-Warrant", "WarrantDalc is null", TraceLevel.Error);
                            }
                        }
                        catch (Exception ex)
                        {
                            // Unlike the other branches, this message carries the full exception
                            // text.
                            ErrMessage = ErrMessage + " An error occured while validating this Warrant: - Error-" + ex;
                            AddToLog("FindRMSCasesAscending-Warrant", ex.ToString(), TraceLevel.Error);
                        }
                        finally
                        {
                            if (warrantDalc != null)
                            {
                                if (warrantDalc.FileIsOpen) warrantDalc.CloseFile();
                                warrantDalc.Dispose();
                                warrantDalc = null;
                            }

                            if (rWarrant != null)
                            {
                                rWarrant.Dispose();
                                rWarrant = null;
                            }
                        }
                        break;
                    case "RO":
                        Restrain rRestrain = null;
                        RestrainDALC restrainDalc = null;
                        try
                        {
                            rRestrain = new Restrain();
                            rRestrain.AutoTrimFields = true;
                            restrainDalc = new RestrainDALC(_quasaLin.DataFilePath("RESTRAIN"), string.Empty, true, BtrFileMode.ReadOnly, -1, " ");
                            if (restrainDalc != null)
                            {
                                rRestrain.tClearRec();
                                rRestrain.Troop = troop;
                                rRestrain.Barracks = barracks;
                                rRestrain.OrderEffectiveDate = startDate;
                                // RESTRAIN records use key 2, seeded with the order effective
                                // date.
                                restrainDalc.GetGreaterOrEqual(ref rRestrain, 2);

                                while (restrainDalc.LastStatus == BtrStatus.Success)
                                {
                                    if (listCount > rMSListLimit || (rRestrain.Troop != troop || rRestrain.Barracks != barracks)) break;
                                    if (string.Compare(rRestrain.OrderEffectiveDate + rRestrain.OrderEffectiveTime, endDate + endTime) > 0 || (rRestrain.Troop != troop || rRestrain.Barracks != barracks)) break;
                                    

                                    CaseV1 rmsCase = MapRestrainCase(rRestrain);
                                    cases.Add(rmsCase);
                                    listCount++;
                                    restrainDalc.GetNext(ref rRestrain, 2);
                                }
                            }
                            else
                            {
                                ErrMessage = ErrMessage + " Currently unable to access the Restrain database.";
                                AddToLog("FindRMSCasesAscending-Restrain", "RestrainDalc is null", TraceLevel.Error);
                            }
                        }
                        catch (Exception ex)
                        {
                            ErrMessage = ErrMessage + " An error occured while validating this Restraint";
                            AddToLog("FindRMSCasesAscending-Restrain", ex.ToString(), TraceLevel.Error);
                        }
                        finally
                        {
                            if (restrainDalc != null)
                            {
                                if (restrainDalc.FileIsOpen) restrainDalc.CloseFile();
                                restrainDalc.Dispose();
                                restrainDalc = null;
                            }

                            if (rRestrain != null)
                            {
                                rRestrain.Dispose();
                                rRestrain = null;
                            }
                        }

                        break;
                    // The default label shares this branch, so "CN" and any code that matches no
                    // other label end up here.
                    case "CN":
                    default:
                        Cithead rCithead = null;
                        CitheadDALC citheadDalc = null;

                        CitHdExt rCitHdExt = null;
                        CitHdExtDALC citHdExtDalc = null;
                        try
                        {
                            rCithead = new Cithead();
                            rCithead.AutoTrimFields = true;
                            citheadDalc = new CitheadDALC(_quasaLin.DataFilePath("CITHEAD", "RMS"), string.Empty, true, BtrFileMode.ReadOnly, -1, " ");
                            if (citheadDalc != null)
                            {
                                rCitHdExt = new CitHdExt();
                                rCitHdExt.AutoTrimFields = true;
                                // The extension file is opened only after the head file, and both
                                // are closed in the finally below whether or not the second one
                                // opened.
                                citHdExtDalc = new CitHdExtDALC(_quasaLin.DataFilePath("CITHDEXT", "RMS"), string.Empty, true, BtrFileMode.ReadOnly, -1, " ");
                                if (citHdExtDalc != null)
                                {
                                    rCithead.tClearRec();
                                    rCithead.Troop = troop;
                                    rCithead.Barracks = barracks;
                                    rCithead.CitationDate = startDate;
                                    citheadDalc.GetGreaterOrEqual(ref rCithead, 6);

                                    while (citheadDalc.LastStatus == BtrStatus.Success)
                                    {
                                        if (listCount > rMSListLimit || (rCithead.Troop != troop || rCithead.Barracks != barracks)) break;
                                        if (string.Compare(rCithead.CitationDate + rCithead.CitationTime, endDate + endTime) > 0) break;

                                        // Heads with CitationAction "V" are skipped without
                                        // counting.
                                        if (rCithead.CitationAction != "V")
                                        {

                                            try
                                            {
                                                rCitHdExt.tClearRec();
                                                rCitHdExt.CitationNum = rCithead.CitationNum;
                                                // A head is added only when its extension record is
                                                // found by an exact key-0 read on the citation
                                                // number; heads without one are left out of the
                                                // scan.
                                                if (citHdExtDalc.GetEqual(ref rCitHdExt, 0) == BtrStatus.Success)
                                                {
                                                    CaseV1 rmsCase = MapCitationCase(rCithead, rCitHdExt);
                                                    cases.Add(rmsCase);
                                                    listCount++;
                                                }
                                            }
                                            catch (Exception ex)
                                            {
                                                // An error on one extension read is recorded, and
                                                // the loop goes on to the next head, since the
                                                // GetNext below is outside this try.
                                                ErrMessage = ErrMessage + " Citation DB Error";
                                                AddToLog("FindRMSCasesAscending-CitHdExt", ex.ToString(), TraceLevel.Error);
                                            }
                                        }
                                        citheadDalc.GetNext(ref rCithead, 6);
                                    }
                                }
                                else
                                {
                                    ErrMessage = ErrMessage + " Currently unable to access the Citation database.";
                                    AddToLog("FindRMSCasesAscending-CitHdExt", "CitHdExt is null", TraceLevel.Error);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            ErrMessage = ErrMessage + " An error occured while validating this Citation";
                            AddToLog("FindRMSCasesAscending-Citation", ex.ToString(), TraceLevel.Error);
                        }
                        finally
                        {
                            // Both files and both buffers are released here, each guarded by its
                            // own null check, because the extension pair stays null if the head
                            // file never opened.
                            if (citheadDalc != null)
                            {
                                if (citheadDalc.FileIsOpen) citheadDalc.CloseFile();
                                citheadDalc.Dispose();
                                citheadDalc = null;
                            }

                            if (rCithead != null)
                            {
                                rCithead.Dispose();
                                rCithead = null;
                            }

                            if (citHdExtDalc != null)
                            {
                                if (citHdExtDalc.FileIsOpen) citHdExtDalc.CloseFile();
                                citHdExtDalc.Dispose();
                                citHdExtDalc = null;
                            }

                            if (rCitHdExt != null)
                            {
                                rCitHdExt.Dispose();
                                rCitHdExt = null;
                            }
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // Assigns rather than appends, so any branch messages gathered so far in
                // ErrMessage are replaced.
                ErrMessage = "FindRMSCaseAscending Error";
                AddToLog("FindRMSCasesAscending", ex.ToString(), TraceLevel.Error);
            }


            // Returns whatever was gathered, possibly an empty list; read errors inside the try do
            // not reach the caller.
            return cases;
        }
        /// <summary>
        /// Merges every case file into one list ordered by date within the officer's unit. It opens
        /// all files and probes each one for its first record on or after the start date. Then it
        /// repeatedly reads the file with the lowest pending date up to the next file's date,
        /// records where that file stopped, and picks the new lowest. The files stay open for the
        /// whole merge and are all closed in the single finally at the end.
        /// </summary>
        private List<CaseV1> FindAllRMSCasesAscending(string personnelID, int rMSListLimit, DateTimeOffset startDateOffset, DateTimeOffset endDateOffset)
        {
            // Holds one pending entry per file. The key is the date of that file's next unread
            // record as an integer, and the value is its type code. The merge relies on these
            // integers sorting the same way as the date strings do under ordinal comparison.
            List<KeyValuePair<int, string>> cases = new List<KeyValuePair<int, string>>();
            List<CaseV1> retunrList = new List<CaseV1>();
            // Counts cases across all files. The outer loop allows listCount <= rMSListLimit and
            // the inner loops break on >, so up to rMSListLimit + 1 cases are returned.
            int listCount = 0; //We can't let this run forever, trust me.
            string startDate = DateTimeHelper.ConvertToZalveroDate(startDateOffset.DateTime);
            string startTime = "0000";
            string endDate = DateTimeHelper.ConvertToZalveroDate(endDateOffset.DateTime);
            // Starts at a high sentinel so that the first probe that finds a record takes its
            // place.
            string lowestDate = "99999999";
            // Upper bound for the current file's read: the date of the next pending entry, capped
            // at endDate.
            string nextDate = string.Empty;
            // Date of the record where the current file's read stopped; it is reset to empty after
            // each pass.
            string foundDate = string.Empty;
            // Type code of the file read in the current pass.
            string suffix = string.Empty;

            // Each file's buffer and DALC are declared here rather than per block, because the
            // merge returns to the same open files many times and the finally closes them all.
            ACtrl rActrl = null;
            ACtrlDALC actrlDalc = null;

            Crash rCrash = null;
            CrashDALC crashDalc = null;

            Incident rIncident = null;
            IncidentDALC incidentDalc = null;

            Arrest rArrest = null;
            ArrestDALC arrestDalc = null;

            FI rFI = null;
            FIDALC fiDalc = null;

            Warrant rWarrant = null;
            WarrantDALC warrantDalc = null;

            Restrain rRestrain = null;
            RestrainDALC restrainDalc = null;

            Cithead rCithead = null;
            CitheadDALC citheadDalc = null;

            CitHdExt rCitHdExt = null;
            CitHdExtDALC citHdExtDalc = null;

            // These stay empty unless multi-agency finds an officer record, the same rule as in
            // the type search.
            string troop = string.Empty;
            string barracks = string.Empty;


            try
            {
                if (_quasaLin.MultiAgencyIsActivated())
                {
                    FFCodes officerRecord = _lookupDataManager.GetOfficerRecordByID(personnelID);
                    if (officerRecord != null)
                    {
                        troop = officerRecord.Troop.Trim();
                        barracks = officerRecord.Barracks.Trim();
                    }
                    // Unlike the type search, this path logs the unit through AddToLog rather than
                    // TraceMessage.
                    AddToLog("FindAllRMSCasesAscending", " MultiAgency is true in FindRMSCasesAscending.Matching on troop - " + troop + " Barracks - " + barracks, TraceLevel.Info);
                }


                #region CrashCheck
                // Probe phase. Each block seeks its file once from the start date and, if the
                // first record found is in the unit, adds a pending entry for it. A file with no
                // such record gets no entry and is never read by the merge.
                if (StateUsesACtrl())
                {
                    rActrl = new ACtrl();
                    rActrl.AutoTrimFields = true;
                    actrlDalc = new ACtrlDALC(_quasaLin.DataFilePath("ACTRL", "RMS"), string.Empty, true, BtrFileMode.ReadOnly, -1, " ");
                    if (actrlDalc == null)
                    {
                        AddToLog("FindAllRMSCasesAscending", "ActrlDalc is null", TraceLevel.Error);
                    }
                    else
                    {
                        rActrl.tClearRec();
                        rActrl.Troop = troop;
                        rActrl.Barracks = barracks;
                        rActrl.AccidentDate = startDate;

                        // Unlike the read loops, the probes test the seek's return value directly.
                        if (actrlDalc.GetGreaterOrEqual(ref rActrl, 2) == BtrStatus.Success)
                        {
                            if (rActrl.Troop == troop && rActrl.Barracks == barracks)
                            {
                                // Convert.ToInt32 throws on a non-numeric date, which ends the
                                // whole search in the outer catch before any case is read.
                                cases.Add(new KeyValuePair<int, string>(Convert.ToInt32(rActrl.AccidentDate), "AC"));
                                // The crash probe sets lowestDate and suffix without comparing,
                                // because it is the first probe and only the sentinel precedes it.
                                lowestDate = rActrl.AccidentDate;
                                suffix = "AC";
                                AddToLog("FindAllRMSCasesAscending", " Lowest Actrl date found-" + rActrl.AccidentDate, TraceLevel.Info);
                            }
                        }
                    }
                }
                else
                {
                    rCrash = new Crash();
                    rCrash.AutoTrimFields = true;
                    crashDalc = new CrashDALC(_quasaLin.DataFilePath("CRASH", "RMS"), string.Empty, true, BtrFileMode.ReadOnly, -1, " ");
                    if (crashDalc == null)
                    {
                        AddToLog("FindAllRMSCasesAscending", "CrashDalc is null", TraceLevel.Error);
                    }
                    else
                    {
                        rCrash.tClearRec();
                        rCrash.Troop = troop;
                        rCrash.Barracks = barracks;
                        rCrash.ReportedDate = startDate;
                        rCrash.ReportedTime = startTime;

                        if (crashDalc.GetGreaterOrEqual(ref rCrash, 4) == BtrStatus.Success)
                        {
                            if (rCrash.Troop == troop && rCrash.Barracks == barracks)
                            {
                                cases.Add(new KeyValuePair<int, string>(Convert.ToInt32(rCrash.ReportedDate), "AC"));
                                lowestDate = rCrash.ReportedDate;
                                suffix = "AC";
                                AddToLog("FindAllRMSCasesAscending", "Lowest Crash date found-" + rCrash.ReportedDate, TraceLevel.Info);
                            }
                        }
                    }
                }
                #endregion

                #region IncidentCheck
                rIncident = new Incident();
                rIncident.AutoTrimFields = true;
                incidentDalc = new IncidentDALC(_quasaLin.DataFilePath("INCIDENT", "RMS"), string.Empty, true, BtrFileMode.ReadOnly, -1, " ");
                if (incidentDalc == null)
                {
                    AddToLog("FindAllRMSCasesAscending", "IncidentDalc is null", TraceLevel.Error);
                }
                else
                {
                    rIncident.tClearRec();
                    rIncident.Troop = troop;
                    rIncident.Barracks = barracks;
                    rIncident.IncidentDate = startDate;
                    if (incidentDalc.GetGreaterOrEqual(ref rIncident, 6) == BtrStatus.Success)
                    {
                        if (rIncident.Troop == troop && rIncident.Barracks == barracks)
                        {
                            cases.Add(new KeyValuePair<int, string>(Convert.ToInt32(rIncident.IncidentDate), "OF"));
                            
                            AddToLog("FindAllRMSCasesAscending", "Lowest Incident date found-" + rIncident.IncidentDate, TraceLevel.Info);
                            // The <= comparison lets a later probe win a tie: if incidents and
                            // crashes share the lowest date, suffix becomes "OF".
                            if (string.Compare(rIncident.IncidentDate, lowestDate, StringComparison.Ordinal) <= 0)
                            {
                                lowestDate = rIncident.IncidentDate;
                                suffix = "OF";
                            }
                        }
                    }
                }
                #endregion
                #region ArrestCheck
                rArrest = new Arrest();
                rArrest.AutoTrimFields = true;
                arrestDalc = new ArrestDALC(_quasaLin.DataFilePath("ARREST", "RMS"), string.Empty, true, BtrFileMode.ReadOnly, -1, " ");
                if (arrestDalc == null)
                {
                    AddToLog("FindAllRMSCasesAscending", "ArrestDalc is null", TraceLevel.Error);
                }
                else
                {
                    rArrest.tClearRec();
                    rArrest.Troop = troop;
                    rArrest.Barracks = barracks;
                    rArrest.ArrestDate = startDate;
                    if (arrestDalc.GetGreaterOrEqual(ref rArrest, 6) == BtrStatus.Success)
                    {
                        if (rArrest.Troop == troop && rArrest.Barracks == barracks)
                        {
                            cases.Add(new KeyValuePair<int, string>(Convert.ToInt32(rArrest.ArrestDate), "AR"));
                            AddToLog("FindAllRMSCasesAscending", "Lowest arrest date found-" + rArrest.ArrestDate, TraceLevel.Info);
                            //If the date we just found is not later than lowestDate, set lowestDate to this date
                            if (string.Compare(rArrest.ArrestDate, lowestDate, StringComparison.Ordinal) <= 0)
                            {
                                lowestDate = rArrest.ArrestDate;
                                suffix = "AR";
                            }
                        }
                    }
                }
                #endregion
                #region FICheck
                rFI = new FI();
                rFI.AutoTrimFields = true;
                fiDalc = new FIDALC(_quasaLin.DataFilePath("FI", "RMS"), string.Empty, true, BtrFileMode.ReadOnly, -1, " ");
                if (fiDalc == null)
                {
                    AddToLog("FindAllRMSCasesAscending", "FIDalc is null", TraceLevel.Error);
                }
                else
                {
                    rFI.tClearRec();
                    rFI.Troop = troop;
                    rFI.Barracks = barracks;
                    rFI.InterviewedDate = startDate;
                    if (fiDalc.GetGreaterOrEqual(ref rFI, 2) == BtrStatus.Success)
                    {
                        if (rFI.Troop == troop && rFI.Barracks == barracks)
                        {
                            cases.Add(new KeyValuePair<int, string>(Convert.ToInt32(rFI.InterviewedDate), "FI"));
                            AddToLog("FindAllRMSCasesAscending", "Lowest FI date found-" + rFI.InterviewedDate, TraceLevel.Info);
                            if (string.Compare(rFI.InterviewedDate, lowestDate, StringComparison.Ordinal) <= 0)
                            {
                                lowestDate = rFI.InterviewedDate;
                                suffix = "FI";
                            }
                        }
                    }
                }
                #endregion
                #region WarrantCheck
                rWarrant = new Warrant();
                rWarrant.AutoTrimFields = true;
                warrantDalc = new WarrantDALC(_quasaLin.DataFilePath("WARRANT"), string.Empty, true, BtrFileMode.ReadOnly, -1, " ");
                if (warrantDalc == null)
                {
                    AddToLog("FindAllRMSCasesAscending", "WarrantDalc is null", TraceLevel.Error);
                }
                else
                {
                    rWarrant.tClearRec();
                    rWarrant.Troop = troop;
                    rWarrant.Barracks = barracks;
                    rWarrant.ApplicationDate = startDate;
                    if (warrantDalc.GetGreaterOrEqual(ref rWarrant, 1) == BtrStatus.Success)
                    {
                        if (rWarrant.Troop == troop && rWarrant.Barracks == barracks)
                        {
                            cases.Add(new KeyValuePair<int, string>(Convert.ToInt32(rWarrant.ApplicationDate), "WA"));
                            AddToLog("FindAllRMSCasesAscending", "Lowest Warrant date found-" + rWarrant.ApplicationDate, TraceLevel.Info);
                            if (string.Compare(rWarrant.ApplicationDate, lowestDate, StringComparison.Ordinal) <= 0)
                            {
                                lowestDate = rWarrant.ApplicationDate;
                                suffix = "WA";
                            }
                        }
                    }
                }
                #endregion
                #region RestrainCheck
                rRestrain = new Restrain();
                rRestrain.AutoTrimFields = true;
                restrainDalc = new RestrainDALC(_quasaLin.DataFilePath("RESTRAIN"), string.Empty, true, BtrFileMode.ReadOnly, -1, " ");
                if (restrainDalc == null)
                {
                    AddToLog("FindAllRMSCasesAscending", "RestrainDalc is null", TraceLevel.Error);
                }
                else
                {
                    rRestrain.tClearRec();
                    rRestrain.Troop = troop;
                    rRestrain.Barracks = barracks;
                    rRestrain.OrderEffectiveDate = startDate;
                    if (restrainDalc.GetGreaterOrEqual(ref rRestrain, 2) == BtrStatus.Success)
                    {
                        if (rRestrain.Troop == troop && rRestrain.Barracks == barracks)
                        {
                            cases.Add(new KeyValuePair<int, string>(Convert.ToInt32(rRestrain.OrderEffectiveDate), "RO"));
                            AddToLog("FindAllRMSCasesAscending", " Lowest Restrain date found-" + rRestrain.OrderEffectiveDate, TraceLevel.Info);
                            if (string.Compare(rRestrain.OrderEffectiveDate, lowestDate, StringComparison.Ordinal) <= 0)
                            {
                                lowestDate = rRestrain.OrderEffectiveDate;
                                suffix = "RO";
                            }
                        }
                    }
                }
                #endregion
                #region CitationCheck
                rCithead = new Cithead();
                rCithead.AutoTrimFields = true;
                citheadDalc = new CitheadDALC(_quasaLin.DataFilePath("CITHEAD", "RMS"), string.Empty, true, BtrFileMode.ReadOnly, -1, " ");
                if (citheadDalc == null)
                {
                    AddToLog("FindAllRMSCasesAscending", "CitHeadDalc is null", TraceLevel.Error);
                }
                else
                {
                    rCithead.tClearRec();
                    rCithead.Troop = troop;
                    rCithead.Barracks = barracks;
                    rCithead.CitationDate = startDate;
                    if (citheadDalc.GetGreaterOrEqual(ref rCithead, 6) == BtrStatus.Success)
                    {
                        if (rCithead.Troop == troop && rCithead.Barracks == barracks)
                        {
                            // Citation is the last probe, so on a tie for the lowest date it takes
                            // suffix "CN".
                            cases.Add(new KeyValuePair<int, string>(Convert.ToInt32(rCithead.CitationDate), "CN"));
                            // This is the only probe that also writes to TraceMessage.
                            TraceMessage = TraceMessage + " Lowest Citation date found-" + rCithead.CitationDate; 
                            AddToLog("FindAllRMSCasesAscending", "Lowest Citation date found-" + rCithead.CitationDate, TraceLevel.Info);
                            if (string.Compare(rCithead.CitationDate, lowestDate, StringComparison.Ordinal) <= 0)
                            {
                                lowestDate = rCithead.CitationDate;
                                suffix = "CN";
                            }
                        }
                    }
                }
                #endregion
                #region CitationExt
                // The extension file is opened without a probe. It gets no pending entry and is
                // only read by exact key for each citation head during the "CN" passes.
                rCitHdExt = new CitHdExt();
                rCitHdExt.AutoTrimFields = true;
                citHdExtDalc = new CitHdExtDALC(_quasaLin.DataFilePath("CITHDEXT", "RMS"), string.Empty, true, BtrFileMode.ReadOnly, -1, " ");
                if (citHdExtDalc == null)
                {
                    AddToLog("FindAllRMSCasesAscending", "CitHdExtDalc is null", TraceLevel.Error);
                }
                #endregion

                //--Determine the smallest date
                //--read the case type with the smallest date up to the next smallest date,
                //--            then replace it in the series with its next date, grab the next smallest date
                //--            and repeat until the end date or the list limit is reached.
  
                var smallest = cases.OrderBy(n => n.Key).FirstOrDefault();
                // FirstOrDefault on an empty result yields a pair with key 0, which the check
                // below treats as no later entry. Trace: with pending (30, OF) and (50, AC) and
                // endDate 90, smallest is (30, OF), next is (50, AC) and nextDate becomes 50.
                var next = cases.OrderBy(n => n.Key).Where(a => a.Key > smallest.Key).FirstOrDefault();
                if (next.Key == 0)
                {
                    // With no later file, the read runs to endDate and next gets the marker type
                    // "XX", which names no file.
                    next = new KeyValuePair<int, string>(Convert.ToInt32(endDate), "XX");
                    nextDate = endDate;
                }
                else
                {
                    nextDate = Convert.ToString(next.Key);
                    // Caps the bound so no pass reads past endDate: with endDate 40 and next 50,
                    // the first pass stops at 40.
                    if (string.Compare(nextDate, endDate, StringComparison.Ordinal) > 0) nextDate = endDate;
                }

                AddToLog("FindAllRMSCasesAscending", "First Lowest Date- " + lowestDate + " caseType- " + suffix + " NextDate- " + nextDate + " endDate- " + endDate, TraceLevel.Info);
                //To make sure we don't run forever, retain how many cases were retreived that were closer in date than next
                //And stop if we exceed the limit;
                while (string.Compare(lowestDate, endDate, StringComparison.Ordinal) <= 0 && listCount <= rMSListLimit)
                {
                    // Each pass reads the file named by suffix from lowestDate up to nextDate,
                    // then sets foundDate to the date of the first record it did not take, if that
                    // record is still in the unit. Continuing the trace, the OF pass takes
                    // incidents dated 30 through 50 and stops on one dated 70, so foundDate is 70.
                    switch (suffix)
                    {
                        case "AC":
                            if (StateUsesACtrl())
                            {
                                rActrl.tClearRec();
                                rActrl.Troop = troop;
                                rActrl.Barracks = barracks;
                                rActrl.AccidentDate = lowestDate;
                                // The seek starts at lowestDate, which is the stop point saved by
                                // this file's previous pass, so records taken earlier lie before
                                // it in key order.
                                actrlDalc.GetGreaterOrEqual(ref rActrl, 2);

                                while (actrlDalc.LastStatus == BtrStatus.Success)
                                {
                                    if (listCount > rMSListLimit || (rActrl.Troop != troop || rActrl.Barracks != barracks)) break;
                                    // Compares the date alone with nextDate, so with nextDate 50 a
                                    // record dated 50 is taken and one dated 51 ends the pass.
                                    // Records on the bound date are therefore read from this file
                                    // before the next file starts at that date.
                                    if (string.Compare(rActrl.AccidentDate, nextDate) > 0 || (rActrl.Troop != troop || rActrl.Barracks != barracks)) break;
                                    CaseV1 rmsCase = MapCrashCase(rActrl);
                                    retunrList.Add(rmsCase);
                                    listCount++;
                                    actrlDalc.GetNext(ref rActrl, 2);
                                }
                                // Seeks again on the record the inner loop stopped on, if any.
                                // foundDate takes that record's date only when the seek succeeds
                                // and the record is still in the officer's unit.
                                if (actrlDalc.LastStatus == BtrStatus.Success) actrlDalc.GetGreaterOrEqual(ref rActrl, 2);
                                if (actrlDalc.LastStatus == BtrStatus.Success &&  rActrl.Troop == troop && rActrl.Barracks == barracks)
                                {
                                    foundDate = rActrl.AccidentDate;
                                }

                            }
                            else
                            {
                                rCrash.tClearRec();
                                rCrash.Troop = troop;
                                rCrash.Barracks = barracks;
                                rCrash.ReportedDate = lowestDate;
                                rCrash.ReportedTime = startTime;
                                // The crash seek also seeds startTime "0000", so it lands on the
                                // first record of lowestDate.
                                crashDalc.GetGreaterOrEqual(ref rCrash, 4);

                                while (crashDalc.LastStatus == BtrStatus.Success)
                                {
                                    if (listCount > rMSListLimit || (rCrash.Troop != troop || rCrash.Barracks != barracks)) break;
                                    if (string.Compare(rCrash.ReportedDate, nextDate) > 0 || (rCrash.Troop != troop || rCrash.Barracks != barracks)) break;

                                    CaseV1 rmsCase = MapCrashCase(rCrash);
                                    retunrList.Add(rmsCase);
                                    listCount++;
                                    crashDalc.GetNext(ref rCrash, 4);
                                }
                                //There might be another crash with the same date
                                crashDalc.GetGreaterOrEqual(ref rCrash, 4);
                                // This branch reseeks without first testing the loop's last
                                // status, unlike the ACTRL branch; foundDate is taken only if the
                                // reseek succeeds and the record is still in the unit.
                                if (crashDalc.LastStatus == BtrStatus.Success && rCrash.Troop == troop && rCrash.Barracks == barracks)
                                {
                                    foundDate = rCrash.ReportedDate;
                                }
                            }
                            break;
                        case "OF":
                            rIncident.tClearRec();
                            rIncident.Troop = troop;
                            rIncident.Barracks = barracks;
                            rIncident.IncidentDate = lowestDate;
                            incidentDalc.GetGreaterOrEqual(ref rIncident, 6);

                            while(incidentDalc.LastStatus == BtrStatus.Success)
                            {
                                // As in the type search, this first test checks only the limit,
                                // while the date test also ends the pass when the unit changes.
                                // Voided incidents are passed over without any ErrMessage text
                                // here.
                                if (listCount > rMSListLimit) break;
                                if (string.Compare(rIncident.IncidentDate, nextDate) > 0 || (rIncident.Troop != troop || rIncident.Barracks != barracks)) break;

                                if (rIncident.VoidedYN != "Y")
                                {
                                    CaseV1 rmsCase = MapIncidentCase(rIncident);
                                    retunrList.Add(rmsCase);
                                    listCount++;
                                }
                                incidentDalc.GetNext(ref rIncident, 6);
                            }
                            // The incident reseek also runs without testing the loop's last
                            // status.
                            incidentDalc.GetGreaterOrEqual(ref rIncident, 6);
                            if (incidentDalc.LastStatus == BtrStatus.Success && rIncident.Troop == troop && rIncident.Barracks == barracks)
                            {
                                foundDate = rIncident.IncidentDate;
                            }

                            break;
                        case "AR":
                            rArrest.tClearRec();
                            rArrest.Troop = troop;
                            rArrest.Barracks = barracks;
                            rArrest.ArrestDate = lowestDate;
                            arrestDalc.GetGreaterOrEqual(ref rArrest, 6);

                            while (arrestDalc.LastStatus == BtrStatus.Success)
                            {
                                if (listCount > rMSListLimit || (rArrest.Troop != troop || rArrest.Barracks != barracks)) break;
                                // Arrests alone compare date plus time with nextDate + "2359",
                                // which takes every arrest on the bound date, as the date-only
                                // tests do for the other files.
                                if (string.Compare(rArrest.ArrestDate + rArrest.ArrestTime, nextDate + "2359") > 0 || (rArrest.Troop != troop || rArrest.Barracks != barracks)) break;
                                if (rArrest.VoidedYN != "Y")
                                {
                                    CaseV1 rmsCase = MapArrestCase(rArrest);
                                    retunrList.Add(rmsCase);
                                    listCount++;
                                }


                                arrestDalc.GetNext(ref rArrest, 6);
                            }
                            if (arrestDalc.LastStatus == BtrStatus.Success) arrestDalc.GetGreaterOrEqual(ref rArrest, 6);
                            if (arrestDalc.LastStatus == BtrStatus.Success && rArrest.Troop == troop && rArrest.Barracks == barracks)
                            {
                                foundDate = rArrest.ArrestDate;
                            }

                            break;
                        case "FI":
                            rFI.tClearRec();
                            rFI.Troop = troop;
                            rFI.Barracks = barracks;
                            rFI.InterviewedDate = lowestDate;
                            fiDalc.GetGreaterOrEqual(ref rFI, 2);

                            while (fiDalc.LastStatus == BtrStatus.Success)
                            {
                                if (listCount > rMSListLimit || (rFI.Troop != troop || rFI.Barracks != barracks)) break;
                                if (string.Compare(rFI.InterviewedDate, nextDate) > 0 || (rFI.Troop != troop || rFI.Barracks != barracks)) break;

                                CaseV1 rmsCase = MapFICase(rFI);
                                retunrList.Add(rmsCase);
                                listCount++;
                                fiDalc.GetNext(ref rFI, 2);
                            }
                            // The reseek runs only when the loop stopped on a record rather than
                            // on a failed status.
                            if (fiDalc.LastStatus == BtrStatus.Success) fiDalc.GetGreaterOrEqual(ref rFI, 2);
                            if (fiDalc.LastStatus == BtrStatus.Success && (rFI.Troop == troop && rFI.Barracks == barracks))
                            {
                                foundDate = rFI.InterviewedDate;
                            }
                            break;
                        case "WA":
                            rWarrant.tClearRec();
                            rWarrant.Troop = troop;
                            rWarrant.Barracks = barracks;
                            rWarrant.ApplicationDate = lowestDate;
                            warrantDalc.GetGreaterOrEqual(ref rWarrant, 1);

                            while (warrantDalc.LastStatus == BtrStatus.Success)
                            {
                                if (listCount > rMSListLimit || (rWarrant.Troop != troop || rWarrant.Barracks != barracks)) break;
                                if (string.Compare(rWarrant.ApplicationDate, nextDate) > 0 || (rWarrant.Troop != troop || rWarrant.Barracks != barracks)) break;

                                CaseV1 rmsCase = MapWarrantCase(rWarrant);
                                retunrList.Add(rmsCase);
                                listCount++;
                                warrantDalc.GetNext(ref rWarrant, 1);
                            }
                            if (warrantDalc.LastStatus == BtrStatus.Success) warrantDalc.GetGreaterOrEqual(ref rWarrant, 1);
                            if (warrantDalc.LastStatus == BtrStatus.Success && rWarrant.Troop == troop && rWarrant.Barracks == barracks)
                            {
                                foundDate = rWarrant.ApplicationDate;
                            }

                            break;
                        case "RO":
                            rRestrain.tClearRec();
                            rRestrain.Troop = troop;
                            rRestrain.Barracks = barracks;
                            rRestrain.OrderEffectiveDate = lowestDate;
                            restrainDalc.GetGreaterOrEqual(ref rRestrain, 2);

                            while (restrainDalc.LastStatus == BtrStatus.Success)
                            {
                                if (listCount > rMSListLimit || (rRestrain.Troop != troop || rRestrain.Barracks != barracks)) break;
                                if (string.Compare(rRestrain.OrderEffectiveDate, nextDate) > 0 || (rRestrain.Troop != troop || rRestrain.Barracks != barracks)) break;

                                CaseV1 rmsCase = MapRestrainCase(rRestrain);
                                retunrList.Add(rmsCase);
                                listCount++;
                                restrainDalc.GetNext(ref rRestrain, 2);
                            }
                            if (restrainDalc.LastStatus == BtrStatus.Success) restrainDalc.GetGreaterOrEqual(ref rRestrain, 2);
                            if (restrainDalc.LastStatus == BtrStatus.Success && rRestrain.Troop == troop && rRestrain.Barracks == barracks)
                            {
                                foundDate = rRestrain.OrderEffectiveDate;
                            }

                            break;

                        case "CN":
                            rCithead.tClearRec();
                            rCithead.Troop = troop;
                            rCithead.Barracks = barracks;
                            rCithead.CitationDate = lowestDate;
                            citheadDalc.GetGreaterOrEqual(ref rCithead, 6);

                            while (citheadDalc.LastStatus == BtrStatus.Success)
                            {
                                if (listCount > rMSListLimit || (rCithead.Troop != troop || rCithead.Barracks != barracks)) break;
                                if (string.Compare(rCithead.CitationDate, nextDate) > 0 || (rCithead.Troop != troop || rCithead.Barracks != barracks)) break;

                                // Heads with action "V" and heads with no extension record are
                                // passed over without counting, the same rule as the citation type
                                // scan.
                                if (rCithead.CitationAction != "V")
                                {
                                    try
                                    {
                                        rCitHdExt.tClearRec();
                                        rCitHdExt.CitationNum = rCithead.CitationNum;
                                        // citHdExtDalc was opened once before the merge and serves
                                        // every "CN" pass.
                                        if (citHdExtDalc.GetEqual(ref rCitHdExt, 0) == BtrStatus.Success)
                                        {
                                            CaseV1 rmsCase = MapCitationCase(rCithead, rCitHdExt);
                                            retunrList.Add(rmsCase);
                                            listCount++;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        // Logged only: ErrMessage is left unchanged, and the loop
                                        // goes on with the next head.
                                        AddToLog("FindAllRMSCasesAscending", "CitHdExt Error-" + ex, TraceLevel.Error);
                                    }
                                }
                                citheadDalc.GetNext(ref rCithead, 6);
                            }
                            if (citheadDalc.LastStatus == BtrStatus.Success) citheadDalc.GetGreaterOrEqual(ref rCithead, 6);
                            if (citheadDalc.LastStatus == BtrStatus.Success && rCithead.Troop == troop && rCithead.Barracks == barracks)
                            {
                                foundDate = rCithead.CitationDate;
                            }
                            
                            break;
                        // A suffix with no label reads nothing, and the bookkeeping below still
                        // runs.
                        default:
                            break;

                    }

                    //remove the smallest from the list, add the next smallest
                    cases.RemoveAll(c => c.Value == suffix);
                    //If we don't have anything left in the list, lets bail the date is null, so make it endDate
                    if (string.IsNullOrEmpty(foundDate))
                    {
                        // A file whose reseek failed or left the unit gets endDate as its stop
                        // point.
                        foundDate = endDate;
                    }
                    // A stop point equal to endDate is moved one day past it, so the file's new
                    // entry sorts beyond endDate and the check further down ends the merge once it
                    // becomes the smallest.
                    if(foundDate == endDate)
                    {
                        // The date string is converted to a DateTime and back so that AddDays can
                        // be applied.
                        DateTime outDate = DateTimeHelper.ConvertZalveroDate(foundDate);
                        string nextDay = DateTimeHelper.ConvertToZalveroDate(outDate.AddDays(1));
                        cases.Add(new KeyValuePair<int, string>(Convert.ToInt32(nextDay), suffix));
                    }
                    else
                    {
                        // A real stop point re-enters the list as that file's new pending entry.
                        cases.Add(new KeyValuePair<int, string>(Convert.ToInt32(foundDate), suffix));
                    }
                    // Cleared so the next pass cannot reuse this file's stop point.
                    foundDate = string.Empty;

                    // OrderBy is a stable sort, so among entries with the same date the one added
                    // earliest is chosen.
                    smallest = cases.OrderBy(n => n.Key).FirstOrDefault();

                    // A key of 0 is the default pair returned for an empty list, and it ends the
                    // merge.
                    if (smallest.Key == 0)
                    {
                        break;
                    }
                    //next pass starts at the smallest date left in the list
                    lowestDate = Convert.ToString(smallest.Key);
                    // lowestDate and suffix now name the file that holds the smallest pending
                    // date.
                    suffix = smallest.Value;

                    // next needs recomputing only when the file it named has just become the
                    // smallest. Continuing the trace, after OF re-enters at 70 the smallest is
                    // (50, AC), which matches next, so next becomes (70, OF) and nextDate 70.
                    if(smallest.Value == next.Value)
                    {
                        next = cases.OrderBy(n => n.Key).Where(a => a.Key > smallest.Key).FirstOrDefault();
                        if (next.Key == 0)
                        {
                            next = new KeyValuePair<int, string>(Convert.ToInt32(endDate), "XX");
                            nextDate = endDate;
                        }
                        else
                        {
                            nextDate = Convert.ToString(next.Key);
                            if (string.Compare(nextDate, endDate, StringComparison.Ordinal) > 0) nextDate = endDate;
                        }
                    }
                    // Ends the merge once the smallest pending date is past endDate, which
                    // includes any entry pushed one day past it, or when the marker "XX" is the
                    // smallest.
                    if(string.Compare(Convert.ToString(smallest.Key), endDate) > 0 || smallest.Value == "XX")
                    {
                        break;
                    }

                    AddToLog("FindAllRMSCasesAscending", "New Lowest Date- " + lowestDate + " new caseType- " + suffix, TraceLevel.Info);
                }
            }
            catch (Exception ex)
            {
                // Logged only: ErrMessage is left unchanged, and the cases read so far are still
                // returned.
                AddToLog("FindAllRMSCasesAscending", ex.ToString(), TraceLevel.Error);
            }
            finally
            {
                // Every buffer and file of the merge is closed here. The crash pair that was not
                // used for this state stays null and is skipped.
                if (actrlDalc != null)
                {
                    if (actrlDalc.FileIsOpen) actrlDalc.CloseFile();
                    actrlDalc.Dispose();
                    actrlDalc = null;
                }

                if (rActrl != null)
                {
                    rActrl.Dispose();
                    rActrl = null;
                }

                if (crashDalc != null)
                {
                    if (crashDalc.FileIsOpen) crashDalc.CloseFile();
                    crashDalc.Dispose();
                    crashDalc = null;
                }

                if (rCrash != null)
                {
                    rCrash.Dispose();
                    rCrash = null;
                }

                if (incidentDalc != null)
                {
                    if (incidentDalc.FileIsOpen) incidentDalc.CloseFile();
                    incidentDalc.Dispose();
                    incidentDalc = null;
                }

                if (rIncident != null)
                {
                    rIncident.Dispose();
                    rIncident = null;
                }
                        
                if (arrestDalc != null)
                {
                    if (arrestDalc.FileIsOpen) arrestDalc.CloseFile();
                    arrestDalc.Dispose();
                    arrestDalc = null;
                }

                if (rArrest != null)
                {
                    rArrest.Dispose();
                    rArrest = null;
                }

                if (fiDalc != null)
                {
                    if (fiDalc.FileIsOpen) fiDalc.CloseFile();
                    fiDalc.Dispose();
                    fiDalc = null;
                }

                if (rFI != null)
                {
                    rFI.Dispose();
                    rFI = null;
                }

                if (warrantDalc != null)
                {
                    if (warrantDalc.FileIsOpen) warrantDalc.CloseFile();
                    warrantDalc.Dispose();
                    warrantDalc = null;
                }

                if (rWarrant != null)
                {
                    rWarrant.Dispose();
                    rWarrant = null;
                }

                if (restrainDalc != null)
                {
                    if (restrainDalc.FileIsOpen) restrainDalc.CloseFile();
                    restrainDalc.Dispose();
                    restrainDalc = null;
                }

                if (rRestrain != null)
                {
                    rRestrain.Dispose();
                    rRestrain = null;
                }

                if (citheadDalc != null)
                {
                    if (citheadDalc.FileIsOpen) citheadDalc.CloseFile();
                    citheadDalc.Dispose();
                    citheadDalc = null;
                }

                if (rCithead != null)
                {
                    rCithead.Dispose();
                    rCithead = null;
                }

                if (citHdExtDalc != null)
                {
                    if (citHdExtDalc.FileIsOpen) citHdExtDalc.CloseFile();
                    citHdExtDalc.Dispose();
                    citHdExtDalc = null;
                }

                if (rCitHdExt != null)
                {
                    rCitHdExt.Dispose();
                    rCitHdExt = null;
                }
            }
            return retunrList;
        }

        /// <summary>
        /// Reads one case by its full number. The type comes from the text after the last hyphen.
        /// Each type opens its own file, does an exact key-0 read on its number field, skips voided
        /// records where the file has a void flag, and maps the hit. It returns null, with a
        /// message in ErrMessage, when the hyphen test fails, the record is missing or voided, or a
        /// read throws.
        /// </summary>
        private CaseV1 FindRMSCase(string caseNumber, string personnelID)
        {
            CaseV1 rmsCase = null;
            try
            {
                // Example: "12-345-AR" has its last hyphen at index 6, which passes the > 2 test
                // and yields suffix "AR". "1--AR" has two hyphens but its last one is at index 2,
                // so it is rejected as unknown.
                int hypenIndex = caseNumber.LastIndexOf("-");
                if (hypenIndex > 2)
                {
                    // Any suffix other than the labels below goes to the citation branch.
                    string suffix = caseNumber.Substring(hypenIndex + 1);

                    switch (suffix)
                    {
                        case "AC":
                            #region << Crashes >>
                            ACtrl rActrl = null;
                            ACtrlDALC actrlDalc = null;

                            Crash rCrash = null;
                            CrashDALC crashDalc = null;

                            // For an ACTRL state the crash is read there and the break leaves the
                            // switch, so the CRASH read below runs only for other states.
                            if (StateUsesACtrl())
                            {
                                try
                                {
                                    rActrl = new ACtrl();
                                    rActrl.AutoTrimFields = true;
                                    actrlDalc = new ACtrlDALC(_quasaLin.DataFilePath("ACTRL", "RMS"), string.Empty, true, BtrFileMode.ReadOnly, -1, " ");
                                    if (actrlDalc != null)
                                    {
                                        rActrl.tClearRec();
                                        rActrl.AccidentNum = caseNumber;
                                        if (actrlDalc.GetEqual(ref rActrl, 0) == BtrStatus.Success)
                                        {
                                            rmsCase = MapCrashCase(rActrl);
                                        }
                                        else
                                        {
                                            ErrMessage = ErrMessage + " Unable to find Crash: " + caseNumber;
                                            AddToLog("FindRMSCase", "Unable to find Actrl: " + caseNumber, TraceLevel.Error);
                                        }
                                    }
                                    else
                                    {
                                        ErrMessage = ErrMessage + " Currently unable to access the Crash database.";
                                        AddToLog("FindRMSCase", "ACtrlDalc is null for " + caseNumber, TraceLevel.Error);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    ErrMessage = ErrMessage + "An error occured while accessing this crash: " + caseNumber;
                                    AddToLog("FindRMSCase", "Exception processing Actrl for " + caseNumber + ex, TraceLevel.Error);
                                }
                                finally
                                {
                                    if (actrlDalc != null)
                                    {
                                        if (actrlDalc.FileIsOpen) actrlDalc.CloseFile();
                                        actrlDalc.Dispose();
                                        actrlDalc = null;
                                    }

                                    if (rActrl != null)
                                    {
                                        rActrl.Dispose();
                                        rActrl = null;
                                    }
                                }
                                break;
                            }
                            try
                            {
                                rCrash = new Crash();
                                rCrash.AutoTrimFields = true;
                                rCrash.CaseNum = caseNumber;
                                crashDalc = new CrashDALC(_quasaLin.DataFilePath("CRASH", "RMS"), string.Empty, true, BtrFileMode.ReadOnly, -1, " ");
                                if (crashDalc != null)
                                {
                                    rCrash.tClearRec();
                                    rCrash.CaseNum = caseNumber;
                                    // Every file in this method is read with an exact match on key
                                    // 0, seeded with the case number.
                                    if (crashDalc.GetEqual(ref rCrash, 0) == BtrStatus.Success)
                                    {
                                        rmsCase = MapCrashCase(rCrash);
                                    }
                                    else
                                    {
                                        ErrMessage = ErrMessage + " Unable to find Crash: " + caseNumber;
                                        AddToLog("FindRMSCase", "Unable to find Crash: " + caseNumber, TraceLevel.Error);
                                    }
                                }
                                else
                                {
                                    ErrMessage = ErrMessage + " Currently unable to access the Crash database.";
                                    AddToLog("FindRMSCase", "CrashDalc is null for " + caseNumber, TraceLevel.Error);
                                }
                            }
                            catch (Exception ex)
                            {
                                ErrMessage = ErrMessage + " An error occured while accessing this crash: " + caseNumber;
                                AddToLog("FindRMSCase", "CrashDalc exception for " + caseNumber + " Ex-" + ex, TraceLevel.Error);
                            }
                            finally
                            {
                                if (crashDalc != null)
                                {
                                    if (crashDalc.FileIsOpen) crashDalc.CloseFile();
                                    crashDalc.Dispose();
                                    crashDalc = null;
                                }

                                if (rCrash != null)
                                {
                                    rCrash.Dispose();
                                    rCrash = null;
                                }
                            }

                            break;
                        #endregion
                        case "OF":
                            #region << Incidents >>
                            Incident rIncident = null;
                            IncidentDALC incidentDalc = null;
                            try
                            {
                                rIncident = new Incident();
                                rIncident.AutoTrimFields = true;
                                incidentDalc = new IncidentDALC(_quasaLin.DataFilePath("INCIDENT", "RMS"), string.Empty, true, BtrFileMode.ReadOnly, -1, " ");
                                if (incidentDalc != null)
                                {
                                    rIncident.tClearRec();
                                    rIncident.IncidentNum = caseNumber;
                                    if (incidentDalc.GetEqual(ref rIncident, 0) == BtrStatus.Success)
                                    {
                                        // A voided incident is found but not returned, so the
                                        // caller gets null with the void message in ErrMessage.
                                        if (rIncident.VoidedYN != "Y")
                                        {
                                            rmsCase = MapIncidentCase(rIncident);
                                        }
                                        else
                                        {
                                            ErrMessage = ErrMessage + " Incident has been voided. No updates allowed.";
                                        }
                                    }
                                    else
                                    {
                                        ErrMessage = ErrMessage + " Unable to find incident: " + caseNumber;
                                        AddToLog("FindRMSCase", " Unable to find incident: " + caseNumber, TraceLevel.Error);
                                    }
                                }
                                else
                                {
                                    ErrMessage = ErrMessage + " Currently unable to access the Incident database.";
                                    AddToLog("FindRMSCase", "IncidentDalc is null for " + caseNumber, TraceLevel.Error);
                                }
                            }
                            catch (Exception ex)
                            {
                                ErrMessage = ErrMessage + " An error occurred accessing this incident: "+ caseNumber;
                                AddToLog("FindRMSCase", "Incident error for "+caseNumber+ " Ex-"+ex, TraceLevel.Error);
                            }
                            finally
                            {
                                if (incidentDalc != null)
                                {
                                    if (incidentDalc.FileIsOpen) incidentDalc.CloseFile();
                                    incidentDalc.Dispose();
                                    incidentDalc = null;
                                }

                                if (rIncident != null)
                                {
                                    rIncident.Dispose();
                                    rIncident = null;
                                }
                            }
                            break;
                        #endregion
                        case "AR":
                            #region << Arrests >>
                            Arrest rArrest = null;
                            ArrestDALC arrestDalc = null;
                            try
                            {
                                rArrest = new Arrest();
                                rArrest.AutoTrimFields = true;
                                arrestDalc = new ArrestDALC(_quasaLin.DataFilePath("ARREST", "RMS"), string.Empty, true, BtrFileMode.ReadOnly, -1, " ");
                                if (arrestDalc != null)
                                {
                                    rArrest.tClearRec();
                                    rArrest.ArrestNum = caseNumber;
                                    if (arrestDalc.GetEqual(ref rArrest, 0) == BtrStatus.Success)
                                    {
                                        if (rArrest.VoidedYN != "Y")
                                        {
                                            rmsCase = MapArrestCase(rArrest);
                                        }
                                        else
                                        {
                                            // Voided arrests are handled the same way; this
                                            // message goes only to ErrMessage and is not logged.
                                            ErrMessage = ErrMessage + " Arrest has been voided. No updates allowed.";
                                        }
                                    }
                                    else
                                    {
                                        ErrMessage = ErrMessage + " Unable to find Arrest: " + caseNumber;
                                        AddToLog("FindRMSCase", " Unable to find Arrest: " + caseNumber, TraceLevel.Error);
                                    }
                                }
                                else
                                {
                                    ErrMessage = ErrMessage + " Currently unable to access the Arrest database.";
                                    AddToLog("FindRMSCase", "ArrestDalc is null for " + caseNumber, TraceLevel.Error);
                                }
                            }
                            catch (Exception ex)
                            {
                                ErrMessage = ErrMessage + " An error occured while validating this Arrest: "+ caseNumber+ "Error: "+ ex;
                                AddToLog("FindRMSCase", "Arrest error for "+caseNumber+ "Ex-"+ ex, TraceLevel.Error);
                            }
                            finally
                            {
                                if (arrestDalc != null)
                                {
                                    if (arrestDalc.FileIsOpen) arrestDalc.CloseFile();
                                    arrestDalc.Dispose();
                                    arrestDalc = null;
                                }

                                if (rArrest != null)
                                {
                                    rArrest.Dispose();
                                    rArrest = null;
                                }
                            }
                            break;
                        #endregion
                        case "FI":
                            #region << FI >>
                            FI rFI = null;
                            FIDALC fiDalc = null;
                            try
                            {
                                rFI = new FI();
                                rFI.AutoTrimFields = true;
                                fiDalc = new FIDALC(_quasaLin.DataFilePath("FI", "RMS"), string.Empty, true, BtrFileMode.ReadOnly, -1, " ");
                                if (fiDalc != null)
                                {
                                    rFI.tClearRec();
                                    rFI.FieldNum = caseNumber;
                                    if (fiDalc.GetEqual(ref rFI, 0) == BtrStatus.Success)
                                    {
                                        rmsCase = MapFICase(rFI);
                                    }
                                    else
                                    {
                                        ErrMessage = ErrMessage + " Unable to find Field Interview: " + caseNumber;
                                        AddToLog("FindRMSCase", " Unable to find Field Interview: " + caseNumber, TraceLevel.Error);
                                    }
                                }
                                else
                                {
                                    ErrMessage = ErrMessage + " Currently unable to access the Field Interview database.";
                                    AddToLog("FindRMSCase", "FIDalc is null for " + caseNumber, TraceLevel.Error);
                                }
                            }
                            catch (Exception ex)
                            {
                                ErrMessage = ErrMessage + " An error occured while validating this Field Interview: "+ caseNumber;
                                AddToLog("FindRMSCase", "Field Interview error for "+caseNumber+ " Ex-"+ ex, TraceLevel.Error);
                            }
                            finally
                            {
                                if (fiDalc != null)
                                {
                                    if (fiDalc.FileIsOpen) fiDalc.CloseFile();
                                    fiDalc.Dispose();
                                    fiDalc = null;
                                }

                                if (rFI != null)
                                {
                                    rFI.Dispose();
                                    rFI = null;
                                }
                            }
                            break;
                        #endregion
                        case "WA":
                            #region << Warrant >>
                            Warrant rWarrant = null;
                            WarrantDALC warrantDalc = null;
                            try
                            {
                                rWarrant = new Warrant();
                                rWarrant.AutoTrimFields = true;
                                // Here WARRANT is opened through DataFilePath with "RMS", unlike
                                // the range searches.
                                warrantDalc = new WarrantDALC(_quasaLin.DataFilePath("WARRANT", "RMS"), string.Empty, true, BtrFileMode.ReadOnly, -1, " ");
                                if (warrantDalc != null)
                                {
                                    rWarrant.tClearRec();
                                    rWarrant.WarrantNum = caseNumber;
                                    if (warrantDalc.GetEqual(ref rWarrant, 0) == BtrStatus.Success)
                                    {
                                        rmsCase = MapWarrantCase(rWarrant);
                                    }
                                    else
                                    {
                                        ErrMessage = ErrMessage + " Unable to find Warrant: " + caseNumber;
                                        AddToLog("FindRMSCase", " Unable to find Warrant: " + caseNumber, TraceLevel.Error);
                                    }
                                }
                                else
                                {
                                    ErrMessage = ErrMessage + " Currently unable to access the Warrant database.";
                                    AddToLog("FindRMSCase", "WarrantDalc is null for " + caseNumber, TraceLevel.Error);
                                }

                            }
                            catch (Exception ex)
                            {
                                ErrMessage = ErrMessage + " An error occured while validating this Warrant: "+ caseNumber + " Error-" + ex;
                                AddToLog("FindRMSCase", "Warrant error for: "+caseNumber+" Ex-"+ex, TraceLevel.Error);
                            }
                            finally
                            {
                                if (warrantDalc != null)
                                {
                                    if (warrantDalc.FileIsOpen) warrantDalc.CloseFile();
                                    warrantDalc.Dispose();
                                    warrantDalc = null;
                                }

                                if (rWarrant != null)
                                {
                                    rWarrant.Dispose();
                                    rWarrant = null;
                                }
                            }
                            break;
                        #endregion
                        case "RO":
                            #region << Restraint >>
                            Restrain rRestrain = null;
                            RestrainDALC restrainDalc = null;
                            try
                            {
                                rRestrain = new Restrain();
                                rRestrain.AutoTrimFields = true;
                                restrainDalc = new RestrainDALC(_quasaLin.DataFilePath("RESTRAIN"), string.Empty, true, BtrFileMode.ReadOnly, -1, " ");
                                if (restrainDalc != null)
                                {
                                    rRestrain.tClearRec();
                                    rRestrain.RestraintNum = caseNumber;
                                    if (restrainDalc.GetEqual(ref rRestrain, 0) == BtrStatus.Success)
                                    {
                                        rmsCase = MapRestrainCase(rRestrain);
                                    }
                                    else
                                    {
                                        ErrMessage = ErrMessage + " Unable to find Restrain: " + caseNumber;
                                        AddToLog("FindRMSCase", " Unable to find Restrain: " + caseNumber, TraceLevel.Error);
                                    }
                                }
                                else
                                {
                                    ErrMessage = ErrMessage + " Currently unable to access the Restrain database.";
                                    AddToLog("FindRMSCase", "RestrainDalc is null for " + caseNumber, TraceLevel.Error);
                                }
                            }
                            catch (Exception ex)
                            {
                                ErrMessage = ErrMessage + " An error occured while validating this Restraint: "+ caseNumber;
                                AddToLog("FindRMSCase", "Restrain Error for "+caseNumber+ " Ex-"+ ex, TraceLevel.Error);
                            }
                            finally
                            {
                                if (restrainDalc != null)
                                {
                                    if (restrainDalc.FileIsOpen) restrainDalc.CloseFile();
                                    restrainDalc.Dispose();
                                    restrainDalc = null;
                                }

                                if (rRestrain != null)
                                {
                                    rRestrain.Dispose();
                                    rRestrain = null;
                                }
                            }
                            break;
                        #endregion
                        case "CN":
                        // Unmatched suffixes land here as well, so "12-345-XY" is looked up as a
                        // citation number.
                        default:
                            #region << Citations >>
                            Cithead rCithead = null;
                            CitheadDALC citheadDalc = null;
                            try
                            {
                                rCithead = new Cithead();
                                rCithead.AutoTrimFields = true;
                                citheadDalc = new CitheadDALC(_quasaLin.DataFilePath("CITHEAD", "RMS"), string.Empty, true, BtrFileMode.ReadOnly, -1, " ");
                                if (citheadDalc != null)
                                {
                                    rCithead.tClearRec();
                                    rCithead.CitationNum = caseNumber;
                                    if (citheadDalc.GetEqual(ref rCithead, 0) == BtrStatus.Success)
                                    {
                                        if (rCithead.CitationAction != "V")
                                        {
                                            CitHdExt rCitHdExt = null;
                                            CitHdExtDALC citHdExtDalc = null;
                                            try
                                            {
                                                rCitHdExt = new CitHdExt();
                                                rCitHdExt.AutoTrimFields = true;
                                                // The extension file is opened only for a head that
                                                // exists and is not voided, and it is closed in its
                                                // own finally before the head file.
                                                citHdExtDalc = new CitHdExtDALC(_quasaLin.DataFilePath("CITHDEXT", "RMS"), string.Empty, true, BtrFileMode.ReadOnly, -1, " ");
                                                if (citHdExtDalc != null)
                                                {
                                                    rCitHdExt.tClearRec();
                                                    rCitHdExt.CitationNum = caseNumber;
                                                    // A missing extension is not an error here: the
                                                    // buffer is cleared and the head is still mapped
                                                    // with blank extension fields. The range and merged
                                                    // searches instead leave such heads out.
                                                    if (citHdExtDalc.GetEqual(ref rCitHdExt, 0) != BtrStatus.Success)
                                                    {
                                                        rCitHdExt.tClearRec();
                                                    }
                                                    rmsCase = MapCitationCase(rCithead, rCitHdExt);
                                                }
                                                else
                                                {
                                                    AddToLog("FindRMSCase", "CitHdExtDalc is null for " + caseNumber, TraceLevel.Error);
                                                }
                                            }
                                            catch (Exception ex)
                                            {
                                                ErrMessage = ErrMessage + " Citation CitHdExt DB Error";
                                                AddToLog("FindRMSCase", "Citation CitHdExt Error for "+caseNumber+" Ex-"+ex, TraceLevel.Error);
                                            }
                                            finally
                                            {
                                                if (citHdExtDalc != null)
                                                {
                                                    if (citHdExtDalc.FileIsOpen) citHdExtDalc.CloseFile();
                                                    citHdExtDalc.Dispose();
                                                    citHdExtDalc = null;
                                                }

                                                if (rCitHdExt != null)
                                                {
                                                    rCitHdExt.Dispose();
                                                    rCitHdExt = null;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            ErrMessage = ErrMessage + " Citation has been voided. No updates allowed.";
                                        }
                                    }
                                    else
                                    {
                                        ErrMessage = ErrMessage + " Unable to find Citation: " + caseNumber;
                                        AddToLog("FindRMSCase", " Unable to find Citation: " + caseNumber, TraceLevel.Error);
                                    }
                                }
                                else
                                {
                                    ErrMessage = ErrMessage + " Currently unable to access the Citation database.";
                                    AddToLog("FindRMSCase", "CitHeadDalc is null for " + caseNumber, TraceLevel.Error);
                                }
                            }
                            catch (Exception ex)
                            {
                                ErrMessage = ErrMessage + " An error occured while validating this Citation: "+ caseNumber;
                                AddToLog("FindRMSCase", "Citation Error for "+caseNumber+" Ex-"+ex, TraceLevel.Error);
                            }
                            finally
                            {
                                if (citheadDalc != null)
                                {
                                    if (citheadDalc.FileIsOpen) citheadDalc.CloseFile();
                                    citheadDalc.Dispose();
                                    citheadDalc = null;
                                }

                                if (rCithead != null)
                                {
                                    rCithead.Dispose();
                                    rCithead = null;
                                }
                            }
                            break;
                            #endregion
                    }
                }
                else
                {
                    // Assigns rather than appends, replacing any earlier ErrMessage text.
                    ErrMessage = "FindRMSCase - Unknown Case for RMS - " + caseNumber;
                    AddToLog("FindRMSCase", "Unknown suffix for " + caseNumber, TraceLevel.Error);
                }
            }
            catch (Exception ex)
            {
                ErrMessage = "FindRMSCase - Error- " + ex;
                AddToLog("FindRMSCase", "Error for "+caseNumber+ " Ex-"+ ex, TraceLevel.Error);
            }

            // Null unless a branch found, accepted and mapped a record.
            return rmsCase;
        }

        /// <summary>
        /// Builds a CaseV1 from an ACTRL record with the fixed description "Accident", the
        /// officer's name, and a location that is the site description when SiteNum is set and
        /// empty otherwise. Returns null if mapping throws.
        /// </summary>
        private CaseV1 MapCrashCase(ACtrl rActrl)
        {
            // The officer lookup runs before the try, so an exception from it is caught by the
            // calling search rather than here, which ends that search's branch.
            string officerName = _lookupDataManager.LookupOfficerNameByID(rActrl.OfficerID);
            CaseV1 rmsCase = null;
            try
            {
                string departLocation = string.Empty;
                if (!string.IsNullOrEmpty(rActrl.SiteNum))
                {
                    departLocation = _lookupDataManager.GetSiteDescription(rActrl.Jur, rActrl.SiteNum);
                }
                string caseDescription = string.Empty;
                caseDescription = "Accident";
                rmsCase = ZalveroMapper.MapCrash(rActrl, departLocation, officerName, caseDescription);
            }
            catch (Exception e)
            {
                ErrMessage = "MapCrashCase - Error";
                AddToLog("MapCrashCase", "Error processing Actrl-" + e, TraceLevel.Error);
            }

            return rmsCase;
        }
        /// <summary>
        /// Overload for CRASH records. The description is "Crash", the officer comes from
        /// CreatedID, and the location is found through the link and location files by
        /// GetCrashLocation.
        /// </summary>
        private CaseV1 MapCrashCase(Crash rCrash)
        {
            string officerName = _lookupDataManager.LookupOfficerNameByID(rCrash.CreatedID);
            CaseV1 rmsCase = null;
            try
            {
                string departLocation = GetCrashLocation(rCrash.CaseNum);

                string caseDescription = string.Empty;
                caseDescription = "Crash";

                rmsCase = ZalveroMapper.MapCrash(rCrash, departLocation, officerName, caseDescription);
            }
            catch (Exception e)
            {
                ErrMessage = "MapCrashCase - Error";
                AddToLog("MapCrashCase", "Error processing Crash-" + e, TraceLevel.Error);
            }

            return rmsCase;
        }
        /// <summary>
        /// Builds a CaseV1 for an incident. The location comes from the offense file, the
        /// description from the first narrative record, and a suspect block is added under
        /// "Suspects:". The arrest, FI and warrant mappers follow the same three lookups keyed by
        /// their own number, with a different label.
        /// </summary>
        private CaseV1 MapIncidentCase(Incident rIncident)
        {
            string officerName = _lookupDataManager.LookupOfficerNameByID(rIncident.ReportingID);
            CaseV1 rmsCase = null;
            try
            {
                string departLocation = GetOffenseLocation(rIncident.IncidentNum);

                string caseDescription = GetCaseDescription(rIncident.IncidentNum);

                string suspectList = GetSuspectList(rIncident.IncidentNum);

                // The suspect list goes on a new line after any narrative, or stands alone if
                // there is none. Since GetSuspectList starts each name with a space, the text
                // reads "Suspects:" followed by two spaces and the first name.
                if (!string.IsNullOrEmpty(suspectList))
                {
                    if (!string.IsNullOrEmpty(caseDescription))
                    {
                        caseDescription = caseDescription + Environment.NewLine + "Suspects: " + suspectList;
                    }
                    else
                    {
                        caseDescription = "Suspects: " + suspectList;
                    }
                }
                rmsCase = ZalveroMapper.MapPoliceIncident(rIncident, departLocation, officerName, caseDescription);
            }
            catch (Exception e)
            {
                ErrMessage = "MapPoliceIncidentCase - Error";
                AddToLog("MapIncidentCase", "Error processing Incident-" + e, TraceLevel.Error);
            }

            return rmsCase;
        }
        /// <summary>
        /// Same pattern keyed by ArrestNum, with the block labelled "Arrestee:" and the officer
        /// taken from ArrestingID.
        /// </summary>
        private CaseV1 MapArrestCase(Arrest rArrest)
        {
            string officerName = _lookupDataManager.LookupOfficerNameByID(rArrest.ArrestingID);
            CaseV1 rmsCase = null;
            try
            {
                string departLocation = GetOffenseLocation(rArrest.ArrestNum);

                string caseDescription = GetCaseDescription(rArrest.ArrestNum);

                string suspectList = GetSuspectList(rArrest.ArrestNum);

                if (!string.IsNullOrEmpty(suspectList))
                {
                    if (!string.IsNullOrEmpty(caseDescription))
                    {
                        caseDescription = caseDescription + Environment.NewLine + "Arrestee: " + suspectList;
                    }
                    else
                    {
                        caseDescription = "Arrestee: " + suspectList;
                    }
                }
                rmsCase = ZalveroMapper.MapPoliceArrest(rArrest, departLocation, officerName, caseDescription);
            }
            catch (Exception e)
            {
                ErrMessage = "MapPoliceArrestCase - Error";
                AddToLog("MapArrestCase", "Error processing Arrest-" + e, TraceLevel.Error);
            }

            return rmsCase;
        }
        /// <summary>
        /// Same pattern keyed by FieldNum, labelled "Interviewees:", with the officer taken from
        /// InterviewingId.
        /// </summary>
        private CaseV1 MapFICase(FI rFI)
        {
            string officerName = _lookupDataManager.LookupOfficerNameByID(rFI.InterviewingId);
            CaseV1 rmsCase = null;
            try
            {
                string departLocation = GetOffenseLocation(rFI.FieldNum);

                string caseDescription = GetCaseDescription(rFI.FieldNum);

                string suspectList = GetSuspectList(rFI.FieldNum);

                if (!string.IsNullOrEmpty(suspectList))
                {
                    if (!string.IsNullOrEmpty(caseDescription))
                    {
                        caseDescription = caseDescription + Environment.NewLine + "Interviewees: " + suspectList;
                    }
                    else
                    {
                        caseDescription = "Interviewees: " + suspectList;
                    }
                }
                rmsCase = ZalveroMapper.MapPoliceFieldInterview(rFI, departLocation, officerName, caseDescription);
            }
            catch (Exception e)
            {
                ErrMessage = "MapPoliceFieldInterview - Error";
                AddToLog("MapFICase", "Error processing FieldInterview-" + e, TraceLevel.Error);
            }

            return rmsCase;
        }
        /// <summary>
        /// Same pattern keyed by WarrantNum, labelled "Suspects:", with the officer taken from
        /// RequestingID.
        /// </summary>
        private CaseV1 MapWarrantCase(Warrant rWarrant)
        {
            string officerName = _lookupDataManager.LookupOfficerNameByID(rWarrant.RequestingID);
            CaseV1 rmsCase = null;
            try
            {
                string departLocation = GetOffenseLocation(rWarrant.WarrantNum);

                string caseDescription = GetCaseDescription(rWarrant.WarrantNum);

                string suspectList = GetSuspectList(rWarrant.WarrantNum);

                if (!string.IsNullOrEmpty(suspectList))
                {
                    if (!string.IsNullOrEmpty(caseDescription))
                    {
                        caseDescription = caseDescription + Environment.NewLine + "Suspects: " + suspectList;
                    }
                    else
                    {
                        caseDescription = "Suspects: " + suspectList;
                    }
                }

                rmsCase = ZalveroMapper.MapPoliceWarrant(rWarrant, departLocation, officerName, caseDescription);
            }
            catch (Exception e)
            {
                ErrMessage = "MapPoliceWarrant - Error";
                AddToLog("MapWarrantCase", "Error processing Warrant-" + e, TraceLevel.Error);
            }

            return rmsCase;
        }
        /// <summary>
        /// Builds the description from a coded order-type lookup followed by the narrative, then
        /// adds a "Defendants:" block. The lookup needs the agency code derived from the restraint
        /// number.
        /// </summary>
        private CaseV1 MapRestrainCase(Restrain rRestrain)
        {
            string officerName = _lookupDataManager.LookupOfficerNameByID(rRestrain.OfficerID);
            CaseV1 rmsCase = null;
            try
            {
                string departLocation = GetOffenseLocation(rRestrain.RestraintNum);
                string agencyCode = string.Empty;
                // The CaseNumberManager is created for this one call and disposed by the using
                // block.
                using (CaseNumberManager caseNumManager = new CaseNumberManager(_quasaLin))
                {
                    if (!string.IsNullOrWhiteSpace(rRestrain.RestraintNum))
                    {
                        agencyCode = caseNumManager.GetAgencyCodeFromCaseNumber(rRestrain.RestraintNum);
                    }
                    else
                    {
                        // A blank number assigns ErrMessage, but mapping continues with an empty
                        // agency code.
                        ErrMessage = "MapRestrainCase - Error- Unable to get agencyCode for Restrain Number-" + rRestrain.RestraintNum;
                    }

                }
                string caseDescription = string.Empty;
                // The description is looked up in the Rms table under code "6960" for the record's
                // OrderType and agency code.
                caseDescription = _lookupDataManager.GetDescriptionFromCode(LookupTableType.Rms, "6960", rRestrain.OrderType, agencyCode);
                // The narrative is appended with no separator, so the coded description and the
                // narrative run together.
                caseDescription = caseDescription + GetCaseDescription(rRestrain.RestraintNum);

                string suspectList = GetSuspectList(rRestrain.RestraintNum);

                if (!string.IsNullOrEmpty(suspectList))
                {
                    if (!string.IsNullOrEmpty(caseDescription))
                    {
                        caseDescription = caseDescription + Environment.NewLine + "Defendants: " + suspectList;
                    }
                    else
                    {
                        caseDescription = "Defendants: " + suspectList;
                    }
                }
                rmsCase = ZalveroMapper.MapPoliceRestrain(rRestrain, departLocation, officerName, caseDescription);
            }
            catch (Exception e)
            {
                ErrMessage = "MapRestrainCase - Error- " + e;
                AddToLog("MapRestrainCase", "Error processing Restrain-" + e, TraceLevel.Error);
            }

            return rmsCase;
        }
        /// <summary>
        /// Builds a citation CaseV1. The location is the head's Location text, then an optional
        /// site line, then the street address (with pre and post directions from the extension
        /// record) and finally city, state and zip. The description lists operator and owner names.
        /// </summary>
        private CaseV1 MapCitationCase(Cithead rCitHead, CitHdExt rCitHdExt)
        {
            string officerName = _lookupDataManager.LookupOfficerNameByID(rCitHead.OfficerID);
            CaseV1 rmsCase = null;
            try
            {
                string departLocation = rCitHead.Location;

                string substationDescr = string.Empty;
                if (!string.IsNullOrEmpty(rCitHead.SiteNum))
                {
                    substationDescr = _lookupDataManager.GetSiteDescription(rCitHead.Jur, rCitHead.SiteNum);
                }

                if (!string.IsNullOrEmpty(substationDescr))
                {
                    // The site line is appended straight after Location, with no separator before
                    // "Site:".
                    departLocation = departLocation + "Site: " + rCitHead.SiteNum + " - " + substationDescr + Environment.NewLine;
                }

                departLocation = departLocation + StringHelper.GetFullAddressString(rCitHead.StreetNum, rCitHdExt.StreetPreDir, 
                    rCitHead.StreetName, rCitHead.StreetSuf, rCitHdExt.StreetPostDir, rCitHead.StreetApt) + Environment.NewLine;
                
                departLocation = departLocation + " " + rCitHead.City + ", " + rCitHead.State + " " + rCitHead.Zip;

                string caseDescription = string.Empty;
                // Operator and owner are each formatted by GetPersonFullNameString and joined by a
                // new line.
                caseDescription = caseDescription + "Operator: " + StringHelper.GetPersonFullNameString(rCitHead.OperatorLastName,
                    rCitHead.OperatorFirstName, rCitHead.OperatorMiddleName, rCitHead.OperatorNameQual) + Environment.NewLine;
                caseDescription = caseDescription + "Owner: " + StringHelper.GetPersonFullNameString(rCitHead.OwnerLastName,
                    rCitHead.OwnerFirstName, rCitHead.OwnerMiddleName, rCitHead.OwnerNameQual);

                rmsCase = ZalveroMapper.MapPoliceCitation(rCitHead, departLocation, officerName, caseDescription);
            }
            catch (Exception e)
            {
                ErrMessage = "MapPoliceCitation - Error";
                AddToLog("MapCitationCase", "Error processing Citation-" + e, TraceLevel.Error);
            }

            return rmsCase;

        }

        /// <summary>
        /// Finds the GUID linked to a crash case number in the link file. It lists records on key 2
        /// from a seeded number and type and takes the first whose CaseNum matches exactly.
        /// </summary>
        private string GetCaseGuid(string CaseNum)
        {

            string CaseGuid = string.Empty;
            RmsLinkDALC RmsLinkDALC = null;
            RmsLink rLink = null;
            try
            {
                rLink = new RmsLink();
                rLink.AutoTrimFields = true;
                RmsLinkDALC = new RmsLinkDALC(_quasaLin.DataFilePath("RMSLINK", "RMS"), string.Empty, true, BtrFileMode.ReadOnly, -1, " ");
                if (RmsLinkDALC != null)
                {
                    rLink.tClearRec();
                    rLink.CaseNum = CaseNum;
                    // The seed carries the integer value of CaseType.Crash as text.
                    rLink.CaseType = ((int)CaseType.Crash).ToString();
                    foreach (var record in RmsLinkDALC.GetList(rLink, 2))
                    {
                        record.AutoTrimFields = true;
                        if (record.CaseNum == CaseNum)
                        {
                            rLink = record;
                            break;
                        }
                    }
                    // If no listed record matches, CaseGUID is read from the seeded buffer rather
                    // than a found record; GetCrashLocation checks the result with IsGuid before
                    // using it.
                    CaseGuid = rLink.CaseGUID;
                }

            }
            catch (Exception ex)
            {
                ErrMessage = "GetCaseGuid - Error";
                AddToLog("GetCaseGuid", "Error for " + CaseNum+ " Ex-"+ ex, TraceLevel.Error);
            }
            finally
            {
                if (RmsLinkDALC != null)
                {
                    if (RmsLinkDALC.FileIsOpen) RmsLinkDALC.CloseFile();
                    RmsLinkDALC.Dispose();
                    RmsLinkDALC = null;
                }

                if (rLink != null)
                {
                    rLink.Dispose();
                    rLink = null;
                }
            }
            return CaseGuid;
        }
        /// <summary>
        /// Returns an empty string, with an ErrMessage entry, when no valid GUID is found for the
        /// case.
        /// </summary>
        private string GetCrashLocation(string CaseNum)
        {
            string CrashLocation = string.Empty;

            string CaseGuid = GetCaseGuid(CaseNum);
            if (StringHelper.IsGuid(CaseGuid))
            {
                CrashLocation = GetLocationForCrash(new Guid(CaseGuid), CrashLocationReferenceType.Crash, string.Empty);
            }
            else
            {
                ErrMessage = "GetCrashLocation - Error- Can't find CaseGuid to get location info.";
                AddToLog("GetCrashLocation", "Can't find CaseGuid to get location info for "+CaseNum, TraceLevel.Error);
            }
            return CrashLocation;
        }

        /// <summary>
        /// Reads the first location row for the GUID. The key holds the GUID, the reference type,
        /// "N" for relative location and order index "01". Returns an empty string if the read
        /// fails.
        /// </summary>
        private string GetLocationForCrash(Guid LocationGuid, CrashLocationReferenceType locationType, string RelLocRefPointCode)
        {

            string bldgInfo = string.Empty;
            CrLocDALC CrLocDalc = null;
            CrLoc rCrLoc = null;
            try
            {
                rCrLoc = new CrLoc();
                rCrLoc.AutoTrimFields = true;
                CrLocDalc = new CrLocDALC(_quasaLin.DataFilePath("CRLOC"), string.Empty, true, BtrFileMode.ReadOnly, -1, " ");
                if (CrLocDalc != null)
                {
                    // The "N" format gives the GUID as 32 hex digits with no hyphens, which is
                    // then upper-cased.
                    rCrLoc.ObjectGUID = LocationGuid.ToString("N").ToUpper();
                    rCrLoc.LocationReferenceType = ((int)locationType).ToString();
                    rCrLoc.RelativeLocationYN = "N";
                    // 1 padded to two digits gives "01", so only the first ordered location is
                    // read.
                    rCrLoc.OrderIndex = 1.ToString().PadLeft(2, '0');

                    // This DALC's Get returns a bool, unlike the GetEqual status checks used
                    // elsewhere.
                    if (CrLocDalc.Get(ref rCrLoc, 0))
                    {
                        string substationDescr = string.Empty;
                        if (!string.IsNullOrEmpty(rCrLoc.SiteNum))
                        {
                            substationDescr = _lookupDataManager.GetSiteDescription(rCrLoc.Jur, rCrLoc.SiteNum);
                        }

                        if (!string.IsNullOrEmpty(substationDescr))
                        {
                            bldgInfo = "Site: " + rCrLoc.SiteNum + " - " + substationDescr;
                        }


                        // The address follows the site line with no separator, and city, state and
                        // zip follow after a single space.
                        bldgInfo = bldgInfo + StringHelper.GetFullAddressString(rCrLoc.StreetNum, rCrLoc.StreetPreDir, rCrLoc.StreetName, rCrLoc.StreetSuf, 
                            rCrLoc.StreetPostDir, rCrLoc.StreetApt);
                        bldgInfo = bldgInfo + " " + rCrLoc.City + ", " + rCrLoc.State + " " + rCrLoc.Zip;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrMessage = "GetLocationForCrash - Error";
                AddToLog("GetLocationForCrash", "Error-" + ex, TraceLevel.Error);
            }
            finally
            {
                if (CrLocDalc != null)
                {
                    if (CrLocDalc.FileIsOpen) CrLocDalc.CloseFile();
                    CrLocDalc.Dispose();
                    CrLocDalc = null;
                }

                if (rCrLoc != null)
                {
                    rCrLoc.Dispose();
                    rCrLoc = null;
                }
            }
            return bldgInfo;
        }


        /// <summary>
        /// Reads offense sequence "1" for the case and formats an optional site line, the street
        /// address, and city, state and zip on separate lines. Returns "N/A" if there is no such
        /// offense, and an empty string if a read throws.
        /// </summary>
        private string GetOffenseLocation(string caseNumber)
        {
            Offense rOffense = null;
            OffenseDALC offenseDALC = null;
            string offenseLocation = string.Empty;
            try
            {
                rOffense = new Offense();
                rOffense.AutoTrimFields = true;
                offenseDALC = new OffenseDALC(_quasaLin.DataFilePath("OFFENSE"), string.Empty, true, BtrFileMode.ReadOnly, -1, " ");
                if(offenseDALC != null)
                {
                    rOffense.tClearRec();
                    rOffense.Casenum = caseNumber;
                    rOffense.Seq = "1";
                    if (offenseDALC.GetEqual(ref rOffense, 0) == BtrStatus.Success)
                    {
                        string substationDescr = string.Empty;
                        if (!string.IsNullOrEmpty(rOffense.SiteNum))
                        {
                            substationDescr = _lookupDataManager.GetSiteDescription(rOffense.Jur, rOffense.SiteNum);
                        }
                        if (!string.IsNullOrEmpty(substationDescr))
                        {
                            offenseLocation = "Site: " + rOffense.SiteNum + " - " + substationDescr;
                        }

                        // Each part starts with Environment.NewLine, so without a site description
                        // the text begins with a blank line.
                        offenseLocation = offenseLocation + Environment.NewLine +
                            StringHelper.GetFullAddressString(rOffense.StreetNum, rOffense.StreetPreDir, rOffense.StreetName, rOffense.StreetSuf, 
                            rOffense.StreetPostDir, rOffense.StreetApt);
                        offenseLocation = offenseLocation + Environment.NewLine + " "  + rOffense.City + ", " + rOffense.State + " " + rOffense.Zip;
                        
                    }
                    else
                    {
                        offenseLocation = "N/A";
                    }
                }
            }
            catch (Exception ex)
            {
                ErrMessage = "GetOffenseLocation - For Case-"+ caseNumber;
                AddToLog("GetOffenseLocation", "Error for "+caseNumber+" Ex-"+ex, TraceLevel.Error);
            }
            finally
            {
                if (offenseDALC != null)
                {
                    if (offenseDALC.FileIsOpen) offenseDALC.CloseFile();
                    offenseDALC.Dispose();
                    offenseDALC = null;
                }

                if (rOffense != null)
                {
                    rOffense.Dispose();
                    rOffense = null;
                }
            }
            return offenseLocation;
        }
        /// <summary>
        /// Returns the VarPortion of the narrative keyed by case number, ID "$" and sequence "1",
        /// or an empty string when none is found or a read fails.
        /// </summary>
        private string GetCaseDescription(string caseNumber)
        {
            Narr rNarr = null;
            NarrDALC narrDALC = null;
            string caseDescription = string.Empty;
            try
            {
                rNarr = new Narr();
                rNarr.AutoTrimFields = true;
                narrDALC = new NarrDALC(_quasaLin.DataFilePath("NARR", "RMS"), string.Empty, true, BtrFileMode.ReadOnly, -1, " ");
                if(narrDALC != null)
                {
                    rNarr.tClearRec();
                    rNarr.CaseNum = caseNumber;
                    rNarr.ID = "$";
                    rNarr.Seq = "1";
                    if (narrDALC.GetEqual(ref rNarr, 0) == BtrStatus.Success)
                    {
                        caseDescription = rNarr.VarPortion;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrMessage = "GetCaseDescription - For Case-"+ caseNumber;
                AddToLog("GetCaseDescription", "Error for "+caseNumber+ " Ex-"+ex, TraceLevel.Error);
            }
            finally
            {
                if (narrDALC != null)
                {
                    if (narrDALC.FileIsOpen) narrDALC.CloseFile();
                    narrDALC.Dispose();
                    narrDALC = null;
                }

                if (rNarr != null)
                {
                    rNarr.Dispose();
                    rNarr = null;
                }
            }

            return caseDescription;
        }
        /// <summary>
        /// Collects every suspect record for the case number, starting at sequence "1" on key 0 and
        /// reading forward while IncidentNum still matches. Each name is preceded by a space and
        /// followed by a new line, so two suspects give two lines that each start with a space.
        /// </summary>
        private string GetSuspectList(string caseNumber)
        {
            Suspect1 rSuspect1 = null;
            Suspect1DALC suspect1DALC = null;
            string suspectList = string.Empty;
            try
            {
                rSuspect1 = new Suspect1();
                rSuspect1.AutoTrimFields = true;
                suspect1DALC = new Suspect1DALC(_quasaLin.DataFilePath("SUSPECT1"), string.Empty, true, BtrFileMode.ReadOnly, -1, " ");
                if(suspect1DALC != null)
                {
                    rSuspect1.tClearRec();
                    rSuspect1.IncidentNum = caseNumber;
                    rSuspect1.Seq = "1";
                    suspect1DALC.GetGreaterOrEqual(ref rSuspect1, 0);
                    while((suspect1DALC.LastStatus == BtrStatus.Success) && (rSuspect1.IncidentNum == caseNumber))
                    {
                        suspectList = suspectList + " " + StringHelper.GetPersonFullNameString(rSuspect1.LastName, rSuspect1.FirstName,
                            rSuspect1.MiddleName, rSuspect1.NameQual) + Environment.NewLine;
                        suspect1DALC.GetNext(ref rSuspect1, 0);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrMessage = "GetSuspectList - For Case-"+ caseNumber;
                AddToLog("GetSuspectList", "Error for "+caseNumber+ " Ex-"+ex, TraceLevel.Error);
            }
            finally
            {
                if (suspect1DALC != null)
                {
                    if (suspect1DALC.FileIsOpen) suspect1DALC.CloseFile();
                    suspect1DALC.Dispose();
                    suspect1DALC = null;
                }

                if (rSuspect1 != null)
                {
                    rSuspect1.Dispose();
                    rSuspect1 = null;
                }
            }
            return suspectList;
        }

        /// <summary>
        /// Every log entry leaves this class as a TraceWriteEventArgs posted on the board with the
        /// class name and the calling method's name; nothing is written directly.
        /// </summary>
        private void AddToLog(string methodName, string errorMsg, TraceLevel traceLevel)
        {
            _eventBoard.PostEvent(this, new TraceWriteEventArgs(nameof(CaseSearchManagerRMS), methodName, errorMsg, traceLevel));
        }



        /// <summary>
        /// Returns true for eight department state codes. The result decides between the ACTRL and
        /// CRASH files in all three searches and in the crash probe.
        /// </summary>
        private bool StateUsesACtrl()
        {
            // The state is read on every call, so a change to the department state takes effect on
            // the next search.
            string state = _quasaLin.Depart.State;
            switch (state)
            {
                case "NJ":
                case "CT":
                case "NY":
                case "MT":
                case "VT":
                case "MA":
                case "RI":
                case "OK":
                    return true;
                default:
                    return false;
            }

        }

        /// <summary>
        /// The Dispose
        /// </summary>
        public void Dispose()
        {
            // Runs the cleanup once and suppresses finalization; no finalizer is declared in this
            // class.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The Dispose
        /// </summary>
        /// <param name="disposing">The disposing<see cref="bool"/></param>
        protected internal void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    // QuasaLin and the board belong to the caller, so only the references are
                    // dropped; the lookup manager was created here and is disposed.
                    if (_quasaLin != null)
                        _quasaLin = null;
                    if (_eventBoard != null)
                        _eventBoard = null;
                    if (_lookupDataManager != null)
                    {
                        _lookupDataManager.Dispose();
                        _lookupDataManager = null;
                    }
                    
                }
                // Set even when disposing is false, so any later call does nothing.
                _disposed = true;
            }
        }




    }

}
