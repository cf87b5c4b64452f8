/*
 * Checks whether a case number exists in the data file for its case type and returns a found flag
 * with a message. CheckCaseIsValid picks one file per CaseType and builds its path with
 * _quasaLin.DataFilePath. It sets the key field on a fresh record, looks it up with GetEqual, then
 * closes and disposes the DALC and the record in a finally block before going on. Accident cases
 * read ACTRL in the states StateUsesACtrl names and then CRASH. Fire incidents try N5_1A and fall
 * back to FCTRL, and in a multi-agency install GetFDIDForAgency maps an agency code cut from the
 * case number to an FDID through _zalveroAgencyList. Exceptions are caught and logged through
 * AddToLog, and most of them also set the returned message.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.FieldOps.Melvato;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using QuaveVik.Zalvero.DataObjects;
using QuaveVik.Zalvero.Mps.MDBPoller;

namespace QuaveVik.Zalvero.FieldOps.Melvato.Helpers
{
    /// <summary>
    /// The <see cref="DranoRo"/> class handles all the communication between the 
    ///  Melvato Interface and the ZALVERO database.
    /// </summary>
    public partial class DranoRo : IEventBoardSubscriber, IDisposable
    {
        /// <summary>
        /// Returns (found, message). found starts false and only a successful GetEqual sets it to
        /// true. message stays empty when nothing writes to it, which is the case for a CaseType
        /// with no branch and for exceptions caught by the outermost catch. The tuple is unnamed,
        /// so callers read Item1 and Item2 or deconstruct it. In the Accident case a true result
        /// can still come with a message.
        /// </summary>
        private (bool, string) CheckCaseIsValid(ZalveroSystem system, CaseType caseType, string caseNumber)
        {
            bool retVal = false;
            // Holds the last message written. A later lookup in the same case overwrites it or
            // leaves it alone, so the returned text belongs to whichever step wrote last.
            string errorMessage = string.Empty;

            try
            {
                // Every branch follows the same pattern: create the record, switch on
                // AutoTrimFields, open the DALC on that case type's file, set the key field, call
                // GetEqual, and close and dispose both objects in finally. Branches differ in file
                // name, in which system name goes into the path, in whether tClearRec runs first,
                // and in message wording. A caseType with no branch falls through and the method
                // returns (false, empty string).
                switch (caseType)
                {
                    // Accident can read two files and never resets retVal between them, so the
                    // result is true if either ACTRL or CRASH holds the number.
                    case CaseType.Accident:
                        {
                            ACtrl? aCtrl = null; ACtrlDALC? aCtrlDALC = null;
                            Crash? crash = null; CrashDALC? crashDALC = null;

                            // ACTRL is read only when StateUsesACtrl matches the department state.
                            // In every other state only CRASH is consulted.
                            if (StateUsesACtrl())
                            {
                                try
                                {
                                    aCtrl = new ACtrl();
                                    // AutoTrimFields is switched on for each record created in
                                    // this method before its key is assigned.
                                    aCtrl.AutoTrimFields = true;
                                    // ACTRL is keyed by AccidentNum, while CRASH below is keyed by
                                    // CaseNum. Both get the same caseNumber.
                                    aCtrl.AccidentNum = caseNumber;

                                    // Only the two Accident lookups upper-case the system name for
                                    // the path. The other branches pass system.ToString()
                                    // unchanged, pass a fixed system, or pass no system at all.
                                    aCtrlDALC = new ACtrlDALC(_quasaLin.DataFilePath("ACTRL", system.ToString().ToUpper()), string.Empty,
                                        true, BtrFileMode.NormalUnlocked, -1, " ");

                                    if (aCtrlDALC != null)
                                    {
                                        // A miss here writes a message, but the CRASH lookup below
                                        // runs regardless of this outcome.
                                        if (aCtrlDALC.GetEqual(ref aCtrl) == BtrStatus.Success)
                                        {
                                            retVal = true;
                                        }
                                        else
                                        {
                                            errorMessage = "Unable to find Crash: " + caseNumber;
                                        }
                                    }
                                    else
                                    {
                                        errorMessage = "Currently unable to access the Crash database.";
                                    }

                                }
                                catch (Exception e)
                                {
                                    // The exception is logged and turned into a message, and the
                                    // CRASH lookup still runs next. If CRASH then succeeds, the
                                    // method returns true together with this error text.
                                    errorMessage = "An error occured while accessing this crash: " + caseNumber;
                                    AddToLog(nameof(CheckCaseIsValid), "Actrl error - " + e.ToString(), System.Diagnostics.TraceLevel.Error);
                                }
                                finally
                                {
                                    // Each lookup ends with the same order: close the file if it
                                    // is still open, dispose the DALC, then dispose the record.
                                    // This runs on success, miss and exception alike.
                                    if (aCtrlDALC != null)
                                    {
                                        if (aCtrlDALC.FileIsOpen) { aCtrlDALC.CloseFile(); }
                                        aCtrlDALC.Dispose();
                                        aCtrlDALC = null;
                                    }
                                    if (aCtrl != null)
                                    {
                                        aCtrl.Dispose();
                                        aCtrl = null;
                                    }
                                }
                            }

                            // CRASH is always read for Accident cases, whether or not ACTRL was
                            // read or held the number.
                            try
                            {
                                crash = new Crash();
                                crash.AutoTrimFields = true;
                                crash.CaseNum = caseNumber;

                                crashDALC = new CrashDALC(_quasaLin.DataFilePath("CRASH", system.ToString().ToUpper()), string.Empty,
                                    true, BtrFileMode.NormalUnlocked, -1, " ");

                                if (crashDALC != null)
                                {
                                    if (crashDALC.GetEqual(ref crash) == BtrStatus.Success)
                                    {
                                        // Setting retVal here does not clear errorMessage. An
                                        // ACTRL miss followed by a CRASH hit therefore returns
                                        // true with the text "Unable to find Crash".
                                        retVal = true;
                                    }
                                    else
                                    {
                                        // This overwrites any ACTRL message, but a true already
                                        // set by ACTRL is kept. When only ACTRL has the number,
                                        // the result is (true, this message).
                                        errorMessage = "Unable to find Crash: " + caseNumber;
                                    }
                                }
                                else
                                {
                                    errorMessage = "Currently unable to access the Crash database.";
                                }

                            }
                            catch (Exception e)
                            {
                                // An exception here after an ACTRL hit likewise yields true with
                                // this error text.
                                errorMessage = "An error occured while accessing this crash: " + caseNumber;
                                AddToLog(nameof(CheckCaseIsValid), "Crash Error-  " + e.ToString(), System.Diagnostics.TraceLevel.Error);
                            }
                            finally
                            {
                                if (crashDALC != null)
                                {
                                    if (crashDALC.FileIsOpen) { crashDALC.CloseFile(); }
                                    crashDALC.Dispose();
                                    crashDALC = null;
                                }
                                if (crash != null)
                                {
                                    crash.Dispose();
                                    crash = null;
                                }
                            }
                            break;
                        }
                    // Incident is looked up in the INCIDENT file for the given system, keyed by
                    // IncidentNum.
                    case CaseType.Incident:
                        {
                            Incident? incident = null; IncidentDALC? incidentDALC = null;

                            try
                            {
                                incident = new Incident();
                                incident.AutoTrimFields = true;

                                incidentDALC = new IncidentDALC(_quasaLin.DataFilePath("INCIDENT", system.ToString()), string.Empty,
                                    true, BtrFileMode.NormalUnlocked, -1, " ");

                                if(incidentDALC != null)
                                {
                                    // The key is assigned only after the DALC exists. If the DALC
                                    // constructor throws, the record created above is still
                                    // disposed in finally.
                                    incident.IncidentNum = caseNumber;

                                    if (incidentDALC.GetEqual(ref incident) == BtrStatus.Success)
                                    {
                                        retVal = true;
                                    }
                                    else
                                    {
                                        errorMessage = "Unable to find incident: " + caseNumber;
                                    }
                                }
                                else
                                {
                                    errorMessage = "Currently unable to access the Incident database.";
                                }                                
                             }
                            catch (Exception e)
                            {
                                AddToLog(nameof(CheckCaseIsValid), "Incident Error: " + e.ToString(), System.Diagnostics.TraceLevel.Error);
                                // The exception text goes only to the log. The caller's message
                                // carries just the case number.
                                errorMessage = "An error occured while validating this incident: " + caseNumber;
                            }
                            finally
                            {
                                if (incidentDALC != null)
                                {
                                    if (incidentDALC.FileIsOpen) { incidentDALC.CloseFile(); }
                                    incidentDALC.Dispose();
                                    incidentDALC = null;
                                }
                                if (incident != null)
                                {
                                    incident.Dispose();
                                    incident = null;
                                }
                            }
                            break;
                        }
                    // Arrest is looked up in the ARREST file for the given system, keyed by
                    // ArrestNum.
                    case CaseType.Arrest:
                        {
                            Arrest? arrest = null; ArrestDALC? arrestDALC = null;

                            try
                            {
                                arrest = new Arrest();
                                arrest.AutoTrimFields = true;



                                arrestDALC = new ArrestDALC(_quasaLin.DataFilePath("ARREST", system.ToString()), string.Empty,
                                    true, BtrFileMode.NormalUnlocked, -1, " ");

                                if (arrestDALC != null)
                                {
                                    arrest.ArrestNum = caseNumber;
                                    if (arrestDALC.GetEqual(ref arrest) == BtrStatus.Success)
                                    {
                                        retVal = true;
                                    }
                                    else
                                    {
                                        errorMessage = "Unable to find Arrest: " + caseNumber;
                                    }
                                }
                                else
                                {
                                    errorMessage = "Currently unable to access the Arrest database.";
                                }

                            }
                            catch (Exception e)
                            {
                                AddToLog(nameof(CheckCaseIsValid), "Arrest Error: " + e.ToString(), System.Diagnostics.TraceLevel.Error);
                                errorMessage = "An error occured while validating this Arrest: " + caseNumber;
                            }
                            finally
                            {
                                if (arrestDALC != null)
                                {
                                    if (arrestDALC.FileIsOpen) { arrestDALC.CloseFile(); }
                                    arrestDALC.Dispose();
                                    arrestDALC = null;
                                }
                                if (arrest != null)
                                {
                                    arrest.Dispose();
                                    arrest = null;
                                }
                            }
                            break;
                        }
                    // Field Interview uses the FI file for the given system and the FieldNum key.
                    case CaseType.FieldInterview:
                        {
                            FI? fi = null; FIDALC? fidalc = null;

                            try
                            {
                                fi = new FI();
                                fi.AutoTrimFields = true;

                                fidalc = new FIDALC(_quasaLin.DataFilePath("FI", system.ToString()), string.Empty,
                                    true, BtrFileMode.NormalUnlocked, -1, " ");

                                if (fidalc != null)
                                {
                                    fi.FieldNum = caseNumber;
                                    if (fidalc.GetEqual(ref fi) == BtrStatus.Success)
                                    {
                                        retVal = true;
                                    }
                                    else
                                    {
                                        errorMessage = "Unable to find Field Interview: " + caseNumber;
                                    }
                                }
                                else
                                {
                                    errorMessage = "Currently unable to access the Field Interview database.";
                                }

                            }
                            catch (Exception e)
                            {
                                AddToLog(nameof(CheckCaseIsValid), "Field Interview Error: " + e.ToString(), System.Diagnostics.TraceLevel.Error);
                                errorMessage = "An error occured while validating this Field Interview: " + caseNumber;
                            }
                            finally
                            {
                                if (fidalc != null)
                                {
                                    if (fidalc.FileIsOpen) { fidalc.CloseFile(); }
                                    fidalc.Dispose();
                                    fidalc = null;
                                }
                                if (fi != null)
                                {
                                    fi.Dispose();
                                    fi = null;
                                }
                            }
                            break;
                        }
                    // Citation is checked against the CITHEAD file for the given system, keyed by
                    // CitationNum.
                    case CaseType.Citation:
                        {
                            Cithead? cithead = null; CitheadDALC? citheadDALC = null;

                            try
                            {
                                cithead = new Cithead();
                                cithead.AutoTrimFields = true;

                                citheadDALC = new CitheadDALC(_quasaLin.DataFilePath("CITHEAD", system.ToString()), string.Empty,
                                    true, BtrFileMode.NormalUnlocked, -1, " ");

                                if (citheadDALC != null)
                                {
                                    cithead.CitationNum = caseNumber;
                                    if (citheadDALC.GetEqual(ref cithead) == BtrStatus.Success)
                                    {
                                        retVal = true;
                                    }
                                    else
                                    {
                                        errorMessage = "Unable to find Citation: " + caseNumber;
                                    }
                                }
                                else
                                {
                                    errorMessage = "Currently unable to access the Citation database.";
                                }

                            }
                            catch (Exception e)
                            {
                                AddToLog(nameof(CheckCaseIsValid), "Citation Error: " + e.ToString(), System.Diagnostics.TraceLevel.Error);
                                errorMessage = "An error occured while validating this Citation: " + caseNumber;
                            }
                            finally
                            {
                                if (citheadDALC != null)
                                {
                                    if (citheadDALC.FileIsOpen) { citheadDALC.CloseFile(); }
                                    citheadDALC.Dispose();
                                    citheadDALC = null;
                                }
                                if (cithead != null)
                                {
                                    cithead.Dispose();
                                    cithead = null;
                                }
                            }
                            break;
                        }
                    // Warrant ignores the system argument. The path always uses ZalveroSystem.RMS,
                    // so the same WARRANT file is read whatever system the caller passes.
                    case CaseType.Warrant:
                        {
                            Warrant? warrant = null; WarrantDALC? warrantDALC = null;

                            try
                            {
                                warrant = new Warrant();
                                warrant.AutoTrimFields = true;

                                warrantDALC = new WarrantDALC(_quasaLin.DataFilePath("WARRANT", ZalveroSystem.RMS.ToString()), string.Empty,
                                    true, BtrFileMode.NormalUnlocked, -1, " ");

                                if (warrantDALC != null)
                                {
                                    // tClearRec runs on the new record before the key is set in
                                    // this branch and in Restraint, FireIncident, Complaint,
                                    // Permits and ViolationControl. The other lookups set the key
                                    // on the record as constructed.
                                    warrant.tClearRec();
                                    warrant.WarrantNum = caseNumber;
                                    if (warrantDALC.GetEqual(ref warrant) == BtrStatus.Success)
                                    {
                                        retVal = true;
                                    }
                                    else
                                    {
                                        errorMessage = "Unable to find Warrant: " + caseNumber;
                                    }
                                }
                                else
                                {
                                    errorMessage = "Currently unable to access the Warrant database.";
                                }

                            }
                            catch (Exception e)
                            {
                                AddToLog(nameof(CheckCaseIsValid), "Warrant Error: " + e.ToString(), System.Diagnostics.TraceLevel.Error);
                                errorMessage = "An error occured while validating this Warrant: " + caseNumber;
                            }
                            finally
                            {
                                if (warrantDALC != null)
                                {
                                    if (warrantDALC.FileIsOpen) { warrantDALC.CloseFile(); }
                                    warrantDALC.Dispose();
                                    warrantDALC = null;
                                }
                                if (warrant != null)
                                {
                                    warrant.Dispose();
                                    warrant = null;
                                }
                            }
                            break;
                        }
                    // Restraint calls DataFilePath with the file name alone, so its path carries
                    // no system name. The key is RestraintNum.
                    case CaseType.Restraint:
                        {
                            Restrain? restrain = null; RestrainDALC? restrainDALC = null;

                            try
                            {
                                restrain = new Restrain();
                                restrain.AutoTrimFields = true;

                                restrainDALC = new RestrainDALC(_quasaLin.DataFilePath("RESTRAIN"), string.Empty,
                                    true, BtrFileMode.NormalUnlocked, -1, " ");

                                if (restrainDALC != null)
                                {
                                    restrain.tClearRec();
                                    restrain.RestraintNum = caseNumber;
                                    if (restrainDALC.GetEqual(ref restrain) == BtrStatus.Success)
                                    {
                                        retVal = true;
                                    }
                                    else
                                    {
                                        errorMessage = "Unable to find Restrain: " + caseNumber;
                                    }
                                }
                                else
                                {
                                    errorMessage = "Currently unable to access the Restrain database.";
                                }

                            }
                            catch (Exception e)
                            {
                                AddToLog(nameof(CheckCaseIsValid), "Restraint Error: " + e.ToString(), System.Diagnostics.TraceLevel.Error);
                                errorMessage = "An error occured while validating this Restraint: " + caseNumber;
                            }
                            finally
                            {
                                if (restrainDALC != null)
                                {
                                    if (restrainDALC.FileIsOpen) { restrainDALC.CloseFile(); }
                                    restrainDALC.Dispose();
                                    restrainDALC = null;
                                }
                                if (restrain != null)
                                {
                                    restrain.Dispose();
                                    restrain = null;
                                }
                            }
                            break;
                        }
                    // Fire incidents take up to two tries. The first reads N5_1A, keyed by
                    // department state, FDID, incident number and exposure "0". Only if that does
                    // not succeed does it read FCTRL, keyed by incident number and exposure number
                    // "0".
                    case CaseType.FireIncident:
                        {
                            N5_1a? firecase = null; N5_1aDALC? firecaseDALC = null;

                            try
                            {
                                firecase = new N5_1a();
                                firecase.AutoTrimFields = true;

                                firecaseDALC = new N5_1aDALC(_quasaLin.DataFilePath("N5_1A", system.ToString()), string.Empty, true,
                                    BtrFileMode.NormalUnlocked, -1, " ");

                                if (firecaseDALC != null)
                                {
                                    var Deptfdid = string.Empty;

                                    // The department state and FDID from _quasaLin.FDepart are
                                    // logged at Info level on every fire lookup. This happens
                                    // before the multi-agency branch may replace the FDID.
                                    AddToLog(nameof(CheckCaseIsValid), "Fdepart State-" + _quasaLin.FDepart.State +
                                        " FDID- " + _quasaLin.FDepart.FDID, TraceLevel.Info);
                                    // In a single-agency install the FDID comes straight from
                                    // _quasaLin.FDepart. Otherwise it is derived from the case
                                    // number.
                                    if (_singleAgencyInstall)
                                    {
                                        Deptfdid = _quasaLin.FDepart.FDID;
                                    }
                                    else
                                    {
                                        //This is a big assumption that the case number is laid out correctly
                                        // a dash is assumed to be the standard agency separator
                                        var index = caseNumber.IndexOf('-');
                                        // The agency code is the text from index 2 up to the first
                                        // dash. For example, "24FD-0001" has its dash at index 4,
                                        // so Substring(2, 2) gives "FD". With no dash, IndexOf
                                        // returns -1, and a dash at index 0 or 1 also gives a
                                        // negative length, so Substring throws. The catch below
                                        // then sets the error message, and the FCTRL fallback
                                        // still runs because retVal is false.
                                        var agencyCode = caseNumber.Substring(2, index - 2);
                                        // GetFDIDForAgency returns an empty string when no agency
                                        // matches. That empty FDID is still used as part of the
                                        // N5_1A key below.
                                        Deptfdid = GetFDIDForAgency(agencyCode);
                                    }
                                    firecase.tClearRec();
                                    // DeptState always comes from _quasaLin.FDepart, even in a
                                    // multi-agency install where the FDID may belong to another
                                    // agency.
                                    firecase.DeptState = _quasaLin.FDepart.State;
                                    firecase.DeptFDID = Deptfdid;
                                    firecase.IncidentNum = caseNumber;
                                    // Exposure is fixed at "0", so only an incident's exposure-0
                                    // record can satisfy this lookup.
                                    firecase.Exposure = "0";

                                    
                                    if (firecaseDALC.GetEqual(ref firecase) == BtrStatus.Success)
                                    {
                                        retVal = true;
                                    }
                                    else
                                    {
                                        errorMessage = "Unable to find Fire Incident: " + caseNumber;
                                    }
                                }
                                else
                                {
                                    errorMessage = "Currently unable to access the Fire Incident database.";
                                }

                            }
                            catch (Exception e)
                            {
                                AddToLog(nameof(CheckCaseIsValid), "Fire Incident Error: " + e.ToString(), System.Diagnostics.TraceLevel.Error);
                                errorMessage = "An error occured while validating this Fire Incident: " + caseNumber;
                            }
                            finally
                            {
                                if (firecaseDALC != null)
                                {
                                    if (firecaseDALC.FileIsOpen) { firecaseDALC.CloseFile(); }
                                    firecaseDALC.Dispose();
                                    firecaseDALC = null;
                                }
                                if (firecase != null)
                                {
                                    firecase.Dispose();
                                    firecase = null;
                                }
                            }

                            // A hit in N5_1A ends the case here. On a miss, or after an exception
                            // in the N5_1A step, the FCTRL lookup runs and its message replaces
                            // the one set above.
                            if (retVal) { break; }

                            // The FCTRL key holds no department state or FDID, so the case-number
                            // parsing above plays no part in this fallback.
                            fctrl? firebaseRecord = null; fctrlDALC? firebaseRecordDALC = null;
                            try
                            {
                                firebaseRecord = new fctrl();
                                firebaseRecord.AutoTrimFields = true;

                                firebaseRecordDALC = new fctrlDALC(_quasaLin.DataFilePath("FCTRL", system.ToString()), string.Empty,
                                    true, BtrFileMode.NormalUnlocked, -1, " ");

                                if (firebaseRecordDALC != null)
                                {
                                    // IncidentNum gets the full case number, agency part and dash
                                    // included, just as in the N5_1A key.
                                    firebaseRecord.IncidentNum = caseNumber;
                                    firebaseRecord.ExposureNum = "0";
                                    if (firebaseRecordDALC.GetEqual(ref firebaseRecord) == BtrStatus.Success)
                                    {
                                        retVal = true;
                                    }
                                    else
                                    {
                                        // When neither file has the number, the caller gets this
                                        // text from the FCTRL step.
                                        errorMessage = "Unable to find Fire Incident: " + caseNumber;
                                    }
                                }
                                else
                                {
                                    errorMessage = "Currently unable to access the Fire Incident database.";
                                }

                            }
                            catch (Exception e)
                            {
                                errorMessage = "An error occured while validating this Fire Incident: " + caseNumber;
                                // This branch and EMS log the same text they return, with the
                                // exception appended.
                                AddToLog(nameof(CheckCaseIsValid), errorMessage + " Exception: " + e.ToString(), System.Diagnostics.TraceLevel.Error);
                            }
                            finally
                            {
                                if (firebaseRecordDALC != null)
                                {
                                    if (firebaseRecordDALC.FileIsOpen) { firebaseRecordDALC.CloseFile(); }
                                    firebaseRecordDALC.Dispose();
                                    firebaseRecordDALC = null;
                                }
                                if (firebaseRecord != null)
                                {
                                    firebaseRecord.Dispose();
                                    firebaseRecord = null;
                                }
                            }
                            break;
                        }
                    // Inspection uses the INSPCTRL file for the given system, keyed by
                    // InspectionNum.
                    case CaseType.Inspection:
                        {
                            InspCtrl? inspCtrl = null; InspCtrlDALC? inspCtrlDALC = null;

                            try
                            {
                                inspCtrl = new InspCtrl();
                                inspCtrl.AutoTrimFields = true;

                                inspCtrlDALC = new InspCtrlDALC(_quasaLin.DataFilePath("INSPCTRL", system.ToString()), string.Empty,
                                    true, BtrFileMode.NormalUnlocked, -1, " ");

                                if (inspCtrlDALC != null)
                                {
                                    inspCtrl.InspectionNum = caseNumber;
                                    if (inspCtrlDALC.GetEqual(ref inspCtrl) == BtrStatus.Success)
                                    {
                                        retVal = true;
                                    }
                                    else
                                    {
                                        errorMessage = "Unable to find Inspection: " + caseNumber;
                                    }
                                }
                                else
                                {
                                    errorMessage = "Currently unable to access the Inspection database.";
                                }

                            }
                            catch (Exception e)
                            {
                                AddToLog(nameof(CheckCaseIsValid), "Inspection Error: " + e.ToString(), System.Diagnostics.TraceLevel.Error);
                                errorMessage = "An error occured while validating this Inspection: " + caseNumber;
                            }
                            finally
                            {
                                if (inspCtrlDALC != null)
                                {
                                    if (inspCtrlDALC.FileIsOpen) { inspCtrlDALC.CloseFile(); }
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
                        }
                    // Complaint, Permits and ViolationControl all ignore the system argument and
                    // read from the FMS data path.
                    case CaseType.Complaint:
                        {
                            Cmplaint? cmplaint = null; CmplaintDALC? cmplaintDALC = null;

                            try
                            {
                                cmplaint = new Cmplaint();
                                cmplaint.AutoTrimFields = true;


                                cmplaintDALC = new CmplaintDALC(_quasaLin.DataFilePath("CMPLAINT", ZalveroSystem.FMS.ToString()), string.Empty,
                                    true, BtrFileMode.NormalUnlocked, -1, " ");

                                if (cmplaintDALC != null)
                                {
                                    cmplaint.tClearRec();
                                    cmplaint.ComplaintNum = caseNumber;
                                    if (cmplaintDALC.GetEqual(ref cmplaint) == BtrStatus.Success)
                                    {
                                        retVal = true;
                                    }
                                    else
                                    {
                                        // In these three FMS branches the messages start with the
                                        // method name, and that prefix reaches the caller as part
                                        // of the returned text.
                                        errorMessage = $"CheckCaseIsValid - Unable to find Complaint: {caseNumber}";
                                    }
                                }
                                else
                                {
                                    errorMessage = "CheckCaseIsValid - Currently unable to access the Complaint database.";
                                }

                            }
                            catch (Exception e)
                            {
                                AddToLog(nameof(CheckCaseIsValid), "CitizenComplaint Error: " + e.ToString(), System.Diagnostics.TraceLevel.Error);
                                // The exception message here has no method-name prefix, while the
                                // not-found and unavailable messages above do.
                                errorMessage = "An error occured while accessing this Complaint: " + caseNumber;
                            }
                            finally
                            {
                                if (cmplaintDALC != null)
                                {
                                    if (cmplaintDALC.FileIsOpen) { cmplaintDALC.CloseFile(); }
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
                        }
                    // Permits reads PRMTCTRL from FMS, keyed by PermitNum.
                    case CaseType.Permits:
                        {
                            PrmtCtrl? prmtCtrl = null; PrmtCtrlDALC? prmtCtrlDALC = null;

                            try
                            {
                                prmtCtrl = new PrmtCtrl();
                                prmtCtrl.AutoTrimFields = true;


                                prmtCtrlDALC = new PrmtCtrlDALC(_quasaLin.DataFilePath("PRMTCTRL", ZalveroSystem.FMS.ToString()), string.Empty,
                                    true, BtrFileMode.NormalUnlocked, -1, " ");

                                if (prmtCtrlDALC != null)
                                {
                                    prmtCtrl.tClearRec();
                                    prmtCtrl.PermitNum = caseNumber;
                                    if (prmtCtrlDALC.GetEqual(ref prmtCtrl) == BtrStatus.Success)
                                    {
                                        retVal = true;
                                    }
                                    else
                                    {
                                        errorMessage = $"CheckCaseIsValid - Unable to find Permit: {caseNumber}";
                                    }
                                }
                                else
                                {
                                    errorMessage = $"CheckCaseIsValid - Currently unable to access the Permit database.";
                                }

                            }
                            catch (Exception e)
                            {
                                AddToLog(nameof(CheckCaseIsValid), "Permit Error: " + e.ToString(), System.Diagnostics.TraceLevel.Error);
                                errorMessage = "CheckCaseIsValid - An error occured while accessing this Permit: " + caseNumber;
                            }
                            finally
                            {
                                if (prmtCtrlDALC != null)
                                {
                                    if (prmtCtrlDALC.FileIsOpen) { prmtCtrlDALC.CloseFile(); }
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
                        }
                    // ViolationControl reads VIOCTRL from FMS, keyed by ViolationNum.
                    case CaseType.ViolationControl:
                        {
                            VioCtrl? vioCtrl = null; VioCtrlDALC? vioCtrlDALC = null;

                            try
                            {
                                vioCtrl = new VioCtrl();
                                vioCtrl.AutoTrimFields = true;


                                vioCtrlDALC = new VioCtrlDALC(_quasaLin.DataFilePath("VIOCTRL", ZalveroSystem.FMS.ToString()), string.Empty,
                                    true, BtrFileMode.NormalUnlocked, -1, " ");

                                if (vioCtrlDALC != null)
                                {
                                    vioCtrl.tClearRec();
                                    vioCtrl.ViolationNum = caseNumber;
                                    if (vioCtrlDALC.GetEqual(ref vioCtrl) == BtrStatus.Success)
                                    {
                                        retVal = true;
                                    }
                                    else
                                    {
                                        errorMessage = $"CheckCaseIsValid - Unable to find Violation: {caseNumber}";
                                    }
                                }
                                else
                                {
                                    errorMessage = $"CheckCaseIsValid - Currently unable to access the Violation database.";
                                }

                            }
                            catch (Exception e)
                            {
                                AddToLog(nameof(CheckCaseIsValid), "Violation Error: " + e.ToString(), System.Diagnostics.TraceLevel.Error);
                                // Only this branch copies the full exception text into the
                                // returned message as well as into the log.
                                errorMessage = $"CheckCaseIsValid - An error occured while accessing this Violation: " +
                                    $"{caseNumber} Error- {e.ToString()}";
                            }
                            finally
                            {
                                if (vioCtrlDALC != null)
                                {
                                    if (vioCtrlDALC.FileIsOpen) { vioCtrlDALC.CloseFile(); }
                                    vioCtrlDALC.Dispose();
                                    vioCtrlDALC = null;
                                }
                                if (vioCtrl != null)
                                {
                                    vioCtrl.Dispose();
                                    vioCtrl = null;
                                }
                            }
                            break;
                        }
                    // EMS checks PCRCTRL for the given system, keyed by PcrNum.
                    case CaseType.EMS:
                        {
                            PcrCtrl? pcrctrl = null; PcrCtrlDALC? pcrctrlDALC = null;

                            try
                            {
                                pcrctrl = new PcrCtrl();
                                pcrctrl.AutoTrimFields = true;


                                pcrctrlDALC = new PcrCtrlDALC(_quasaLin.DataFilePath("PCRCTRL", system.ToString()), string.Empty,
                                    true, BtrFileMode.NormalUnlocked, -1, " ");

                                if (pcrctrlDALC != null)
                                {
                                    pcrctrl.PcrNum = caseNumber;
                                    if (pcrctrlDALC.GetEqual(ref pcrctrl) == BtrStatus.Success)
                                    {
                                        retVal = true;
                                    }
                                    else
                                    {
                                        errorMessage = "Unable to find PCR for : " + caseNumber;
                                    }
                                }
                                else
                                {
                                    errorMessage = "Currently unable to access the PCR database.";
                                }

                            }
                            catch (Exception e)
                            {
                                errorMessage = "An error occured while validating this PCR: " + caseNumber;
                                AddToLog(nameof(CheckCaseIsValid), errorMessage + " Exception: " + e.ToString(), System.Diagnostics.TraceLevel.Error);
                            }
                            finally
                            {
                                if (pcrctrlDALC != null)
                                {
                                    if (pcrctrlDALC.FileIsOpen) { pcrctrlDALC.CloseFile(); }
                                    pcrctrlDALC.Dispose();
                                    pcrctrlDALC = null;
                                }
                                if (pcrctrl != null)
                                {
                                    pcrctrl.Dispose();
                                    pcrctrl = null;
                                }
                            }
                            break;
                        }
                }
            }
            catch (Exception e)
            {
                // Exceptions that escape the per-case handlers end up here, such as one thrown
                // while StateUsesACtrl reads the department state. They are logged with no case
                // number. The method then returns whatever retVal and errorMessage held, which may
                // be (false, empty string).
                AddToLog(nameof(CheckCaseIsValid), e.ToString(), System.Diagnostics.TraceLevel.Error);
            }

            // This is the only return, so every path, the outer catch included, ends with the
            // current pair.
            return (retVal, errorMessage);
        }

        //Finds the FDID of the fire agency whose troop or agency code matches the given code
        private string GetFDIDForAgency(string agencyCode)
        {
            // An empty result means either no match or a caught exception. Callers can tell these
            // apart only from the log.
            var retVal = string.Empty;

            // Only entries whose PorF equals "F" qualify. The comparison is exact, so any other
            // value, including a lower-case or padded one, is skipped.
            var pOrF = "F";

            try
            {
                // Entries are checked in enumeration order. An entry qualifies when it has a
                // non-null ZalveroAgency, a matching code, PorF of "F", and a key other than
                // _defaultAgencyID.
                foreach (var agencies in _zalveroAgencyList)
                {
                    if (agencies.Value.ZalveroAgency != null)
                    {
                        // Troop and AgencyCode are trimmed but agencyCode is not, and == is
                        // case-sensitive, so " FD" or "fd" does not match "FD". Either field
                        // matching is enough. A null Troop throws before AgencyCode is checked;
                        // the catch below logs it and the empty string is returned.
                        if ((agencies.Value.ZalveroAgency.Troop.Trim() == agencyCode) ||
                            (agencies.Value.ZalveroAgency.AgencyCode.Trim() == agencyCode))
                        {
                            if (agencies.Value.ZalveroAgency.PorF == pOrF)
                            {
                                //primary agency GUID and Secondary Agency GUID maybe passing both
                                //We need to reject the default agency GUID
                                if (agencies.Key != _defaultAgencyID)
                                {
                                    // A qualifying entry without an FDepart is skipped and the
                                    // search goes on. The first entry with an FDepart wins, so if
                                    // several agencies share a code, the enumeration order of
                                    // _zalveroAgencyList decides which one is used.
                                    if (agencies.Value.FDepart != null)
                                    {
                                        // The FDID is returned as stored, without trimming, and
                                        // becomes part of the N5_1A key.
                                        retVal = agencies.Value.FDepart.FDID;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }

                // A miss is logged as an error here. CheckCaseIsValid does not test the result and
                // goes on with the empty FDID.
                if (retVal == string.Empty)
                {
                    AddToLog(nameof(GetFDIDForAgency), "No Agency Found for agency: " + agencyCode, System.Diagnostics.TraceLevel.Error);
                }

            }
            catch (Exception ex)
            {
                AddToLog(nameof(GetFDIDForAgency), ex.ToString(), System.Diagnostics.TraceLevel.Error);
            }
            return retVal;
        }

        //Only CT, MA, MT, NJ, NY, OK, RI and VT use this DB file
        private bool StateUsesACtrl()
        {
            // Reads the state from _quasaLin.Depart, not from FDepart as the fire branch does.
            // Matching is exact and case-sensitive against upper-case two-letter codes, so "ny" or
            // "NY " gives false, and any state not listed keeps the default of false.
            bool usesACtrl = false;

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
                    usesACtrl = true;
                    break;
            }
            return usesACtrl;
        }
    }
}
