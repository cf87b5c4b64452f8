/*
 * Imports one arrest report into the records data files. ProcessArrestReport first checks that the
 * arrest case exists and that no suspect record is on file for it. It then writes the arrest
 * record under a record lock and runs the offense, offender, booking and vehicle steps in that
 * order. Each step opens its own data-access object on a file path obtained through the shared
 * DBHelper. The offender step writes suspect, victim, relation, person and witness-statement
 * records, and leaves the suspect's SSN in a field that the vehicle step later uses to link master
 * vehicles. A failed save sets the ref status to 3 and throws; a failed master-names or
 * master-vehicle update is only reported through SendNotification.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuaveVik.Zalvero.Business.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Import.Quavinor.Plugin;

using QuaveVik.Zalvero.ImportExport.Objects;
using QuaveVik.Zalvero.DataObjects;
using Offense = QuaveVik.Zalvero.Common.Objects.Offense;
using Relation = QuaveVik.Zalvero.Common.Objects.Relation;


namespace QuaveVik.Zalvero.Import.Quavinor.Plugin
{
    /// <summary>
    /// Holds one DBHelper, the master-names, master-vehicle and case-information helpers built from
    /// it, and the defendant SSN that ProcessOffender passes to ProcessVehicle through a field.
    /// Because that SSN lives in instance state, one instance processes one report at a time: a
    /// second report started on the same instance before the first finishes would overwrite it.
    /// </summary>
    public class CaseProcessing : IDisposable
    {
        /// <summary>
        /// Set at the end of the first Dispose(bool) call, whether or not disposing was true, so
        /// any later call skips every release step.
        /// </summary>
        private bool _disposed = false;

        /// <summary>
        /// Database helper reference
        /// </summary>
        private DBHelper _dbHelper = null;

        /// <summary>
        /// Takes ownership of dbHelper, because Dispose later disposes it. A null argument throws a
        /// NullReferenceException at the first QuasaLin access below, before any helper exists. The
        /// CaseInformation created here is filled by SetCaseInformationForArrest during
        /// ProcessArrestReport and is then passed to every master-names update.
        /// </summary>
        public CaseProcessing(DBHelper dbHelper)
        {
            _dbHelper = dbHelper;
            _utils = new MasterNamesUtils(_dbHelper.QuasaLin);
            _vehutils = new MasterVehicle(_dbHelper.QuasaLin);
            _caseInfo = new CaseInformation(_dbHelper.QuasaLin);
        }

        #region Properties

        /// <summary>
        /// Receives conditions that do not stop the import: unknown badge codes, extra defendant
        /// status entries, and failed master-names or master-vehicle updates. These are reported
        /// here instead of being thrown.
        /// </summary>
        public event SendNotificationEventHandler SendNotification;


        MasterNamesUtils _utils;
        MasterVehicle _vehutils;
        CaseInformation _caseInfo;
        /// <summary>
        /// SSN of the suspect saved by ProcessOffender, read by ProcessVehicle when it links new
        /// vehicles to master vehicles. ProcessArrestReport resets it to empty before the offender
        /// step, so for a report without a defendant new vehicles are linked with an empty SSN.
        /// </summary>
        string vehssn;

        /// <summary>
        /// The setter only swaps the reference. The replaced object is not disposed, and Dispose
        /// releases whichever object is assigned at that time.
        /// </summary>
        public CaseInformation CaseInfo
        {
            get { return _caseInfo; }
            set { _caseInfo = value; }
        }

        /// <summary>
        /// Master-names helper called after each suspect, victim and person save. Dispose drops the
        /// reference without disposing it.
        /// </summary>
        public MasterNamesUtils Utils
        {
            get { return _utils; }
            set { _utils = value; }
        }

        /// <summary>
        /// Master-vehicle helper, used only for vehicles newly inserted by ProcessVehicle.
        /// </summary>
        public MasterVehicle VehUtils
        {
            get { return _vehutils; }
            set { _vehutils = value; }
        }
        #endregion

        #region Public methods

        /// <summary>
        /// Releases managed members, then tells the garbage collector that no finalizer run is
        /// needed for this object.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Suppress finalization.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Work happens only in the disposing branch. The DBHelper and CaseInformation are
        /// disposed, while the names and vehicle helpers are only released by clearing their
        /// references.
        /// </summary>
        protected internal void Dispose(Boolean disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    // Dispose of managed resources
                    if (_dbHelper != null)
                        _dbHelper.Dispose();
                    if (_caseInfo != null)
                        _caseInfo.Dispose();
                    if (_utils != null)
                        _utils = null;
                    if (_vehutils != null)
                        _vehutils = null;

                }

                _disposed = true;
            }
        }

        /// <summary>
        /// The caller reads status after a normal return or after an exception. It is 3 when a
        /// check or a save fails, 0 when LockSingleRecord throws RecordLockedException, and 2 after
        /// a full run in which no step set 3. ARR_CASE_NUM keys every record written by this method
        /// and the steps it calls.
        /// </summary>
        public void ProcessArrestReport(ArrestReport arrestReport, ref int status)
        {
            // The arrest case must already be known to CaseExists. If it is not, status becomes 3
            // and the method throws before any data file is opened.
            if (!_dbHelper.CaseExists(CaseType.Arrest, arrestReport.ARR_CASE_NUM))
            {
                status = 3;
                throw new Exception("Arrest '" + arrestReport.ARR_CASE_NUM + "' does not exist.  Cannot process Arrest record for '" + arrestReport.ARR_CASE_NUM + "'");
            }
            // Blocks a second import of the same case. If a suspect record exists, or if the check
            // itself fails, status becomes 3 and nothing is written.
            if (CheckIfSuspectRecordExists(arrestReport))
            {
                status = 3;
                throw new Exception("Suspect record already exists.  Cannot process Arrest record for '" + arrestReport.ARR_CASE_NUM + "'");
            }

            string narrativeAdded = string.Empty;

            string arrestFileName = string.Empty;
            // Each record type is stored in its own data file, located by name through
            // QuasaLin.DataFilePath. Every step below opens its file the same way.
            arrestFileName = _dbHelper.QuasaLin.DataFilePath("ARREST");

            using (ArrestDALC arrestDALC = new ArrestDALC(arrestFileName, _dbHelper.QuasaLin.LoggedInID, true, BtrFileMode.Normal, -1, " "))
            {
                Arrest arrest = new Arrest();
                arrest.ArrestNum = arrestReport.ARR_CASE_NUM;
                // Arrest and reported date/time both come from the start fields. The date is
                // parsed from a yyyyMMddHHmmss value and the time from an HHmm value. CheckValue
                // stores an empty string when a conversion yields null.
                arrest.ArrestDate = CheckValue(DateTimeHelper.ConvertToZalveroDate(arrestReport.ARR_DATE_START, "yyyyMMddHHmmss"));
                arrest.ArrestTime = CheckValue(DateTimeHelper.ConvertToZalveroTime(arrestReport.ARR_TIME_START, "HHmm"));
                arrest.ReportedDate = CheckValue(DateTimeHelper.ConvertToZalveroDate(arrestReport.ARR_DATE_START, "yyyyMMddHHmmss"));
                arrest.ReportedTime = CheckValue(DateTimeHelper.ConvertToZalveroTime(arrestReport.ARR_TIME_START, "HHmm"));
                // Only the first character of the report type is used, and only when that
                // character is a code in NIBRS table "24"; otherwise TypeOfArrest is not assigned.
                // The IsNullOrEmpty test runs first, which keeps Substring(0, 1) off an empty
                // string.
                if (!string.IsNullOrEmpty(arrestReport.ARR_REPORT_TYPE) && TableContainsValue(LookupTableType.NIBRS, "24", CheckValue(arrestReport.ARR_REPORT_TYPE).Substring(0, 1)))
                {
                    arrest.TypeOfArrest = CheckValue(arrestReport.ARR_REPORT_TYPE.Substring(0, 1));
                }
                arrest.GangRelatedYN = StringHelper.BoolString2YN(arrestReport.ARR_GANG_RELATED);

                //Defendant check
                if (arrestReport.Defendant != null && arrestReport.Defendant.Length > 0)
                {
                    // The juvenile and domestic flags come only from the first defendant's first
                    // status entry. JuvenilesYN and JuvenileOffenderYN are both taken from the
                    // same DFND_JUVENILE value.
                    if (arrestReport.Defendant[0].DefendantStatus != null && arrestReport.Defendant[0].DefendantStatus.Length > 0)
                    {
                        DefendantStatus defendantStatus = arrestReport.Defendant[0].DefendantStatus[0];
                        arrest.JuvenilesYN = StringHelper.BoolString2YN(defendantStatus.DFND_JUVENILE);
                        arrest.JuvenileOffenderYN = StringHelper.BoolString2YN(defendantStatus.DFND_JUVENILE);
                        arrest.DomesticYN = StringHelper.BoolString2YN(defendantStatus.DFND_CAT_DV);
                        // A second status entry only produces an informational notification.
                        // Within this class, no status entry after the first is read.
                        if (arrestReport.Defendant[0].DefendantStatus.Length > 1)
                        {
                            //Send notification to the service. 
                            SendNotification(NotificationEventType.Information, "Arrest Report: " + arrestReport.ARR_CASE_NUM + " has multiple offenders. Only the first offender will be processed.", NotificationCaseType.Arrest, arrest.ArrestNum, string.Empty);


                        }

                    }
                }

                // Badge IDs are translated through the internal code table. When no code is found,
                // the raw badge ID is stored and a notification is sent. Roles are compared
                // exactly, and later officers overwrite earlier ones: with an ARRESTING officer
                // listed before a REPORTING officer, ArrestingID ends up holding the reporting
                // officer's ID.
                foreach (ArrestReportOfficer aro in arrestReport.Officer)
                {
                    string officerID = string.Empty;
                    officerID = _dbHelper.GetInternalCode("TST", "THKID", aro.OFFR_BADGE_ID);
                    if (officerID == string.Empty)
                    {
                        SendNotification(NotificationEventType.Information, "API Trans: did not find code for" + aro.OFFR_BADGE_ID, NotificationCaseType.Arrest, arrest.ArrestNum, string.Empty);
                        officerID = aro.OFFR_BADGE_ID;
                    }

                    if ((aro.OFFR_ROLE == "ARRESTING") || (aro.OFFR_ROLE == "REPORTING"))
                    {
                        arrest.ArrestingID = officerID;
                    }

                    if (aro.OFFR_ROLE == "BOOKING")
                    {
                        arrest.BookingId = officerID;
                    }
                }


                // Case information is taken from the filled arrest before it is saved, so the
                // CaseInfo that ProcessOffender passes to the master-names updates reflects this
                // arrest.
                if (_caseInfo != null && arrest != null)
                {
                    _caseInfo.SetCaseInformationForArrest(arrest);
                }

                // The record is locked before the insert. A RecordLockedException gets the case
                // number attached and is rethrown with status 0, which sets a lock conflict apart
                // from the failures that set 3.
                try
                {
                    arrestDALC.LockSingleRecord(ref arrest, 0);
                }
                catch (RecordLockedException ex)
                {
                    status = 0;
                    ex.CaseNumber = arrestReport.ARR_CASE_NUM;
                    throw ex;
                }

                // Saves with key 0. The unlock is reached only after a successful save, because a
                // failed save throws first.
                if (!arrestDALC.InsertOrUpdate(arrest, 0))
                {
                    status = 3;
                    throw new Exception("Failed to save the Arrest record for '" + arrest.ArrestNum + "'");
                }
                arrestDALC.UnlockSingleRecord();



                // Child records are written in a fixed order. The offender step must run before
                // the vehicle step, because it sets vehssn. Each step throws with status 3 on a
                // failed save, and no step removes records written by earlier steps.
                if (arrestReport.Charge != null && arrestReport.Charge.Length > 0) { ProcessOffense(arrestReport, ref status); }

                vehssn = "";
                if (arrestReport.Defendant != null && arrestReport.Defendant.Length > 0) { ProcessOffender(arrestReport, ref status); }

                // Called without a guard, because ProcessBooking checks for a defendant itself.
                ProcessBooking(arrestReport, ref status);

                if (arrestReport.Vehicle != null && arrestReport.Vehicle.Length > 0) { ProcessVehicle(arrestReport, ref status); }
                if (!string.IsNullOrEmpty(narrativeAdded))
                {
                    ProcessNarrative(arrestReport, narrativeAdded ,ref status);
                }

                // Promotes status to 2 only when no step reported a failed save. Any exception
                // thrown earlier skips this line, so status keeps the value set before that throw.
                if (status != 3)
                {
                    status = 2;
                }

            }
        }

        /// <summary>
        /// Looks for suspect record sequence 1 of this case, which is the only suspect sequence
        /// ProcessOffender writes. Get reports whether that record was found. Any exception counts
        /// as found, so an unreadable suspect file also blocks the import.
        /// </summary>
        private bool CheckIfSuspectRecordExists(ArrestReport arrestReport)
        {
            try
            {
                string suspect1File = string.Empty;
                suspect1File = _dbHelper.QuasaLin.DataFilePath("SUSPECT1");
                using (Suspect1DALC suspect1DALC = new Suspect1DALC(suspect1File, " ", true, BtrFileMode.Normal, -1, " "))
                {
                    Suspect1 suspect1 = new Suspect1();
                    suspect1.IncidentNum = arrestReport.ARR_CASE_NUM;
                    suspect1.Seq = "1";
                    return suspect1DALC.Get(ref suspect1);
                }
            }
            catch (Exception ex)
            {
                return true;
            }
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Writes one offense record per charge whose ROLE_TYPE is OFFENSE and whose sequence
        /// number is not empty, keyed by case number and OFF_SEQ_NUM. A charge without a statute or
        /// a UCR code ends the whole loop, so later charges are not written. One Offense object is
        /// reused for all charges and cleared at the start of each one.
        /// </summary>
        private void ProcessOffense(ArrestReport arrestReport, ref int status)
        {
            string offenseFile = string.Empty;
            List<ArrestReportCharge> argOffenses;

            if (arrestReport.Charge != null)
            {
                argOffenses = new List<ArrestReportCharge>(arrestReport.Charge);
            }
            else
            {
                argOffenses = new List<ArrestReportCharge>();
            }
            int numOffenses = 0;
            char[] splitter = { '.' };

            //Offense

            offenseFile = _dbHelper.QuasaLin.DataFilePath("OFFENSE");
            using (OffenseDALC offenseDALC = new OffenseDALC(offenseFile, _dbHelper.QuasaLin.LoggedInID, true, BtrFileMode.Normal, -1, " "))
            {
                Offense offense = new Offense();
                offense.Casenum = arrestReport.ARR_CASE_NUM;
                numOffenses = offenseDALC.GetList(offense, 0).Count;
                foreach (ArrestReportCharge offenseCharge in argOffenses)
                {
                    if (offenseCharge.ROLE_TYPE == "OFFENSE" && offenseCharge.OFF_SEQ_NUM != string.Empty) {
                        if ((offenseCharge.Statute == null) || (offenseCharge.Statute.Length == 0) || (offenseCharge.Statute[0].UCRCode == null) || (offenseCharge.Statute[0].UCRCode.Length == 0)) break;

                        offense.tClearRec();

                        offense.Casenum = arrestReport.ARR_CASE_NUM;
                        offense.Seq = CheckValue(offenseCharge.OFF_SEQ_NUM);

                        // Looks up an offense with the same case and sequence. When one is found,
                        // its stored buffer becomes the starting record, so fields this import
                        // does not set keep their stored values. That includes ChapSecSeq, which
                        // only the new-record branch blanks.
                        List<Offense> offenses = offenseDALC.GetList(offense, 0);

                        if (offenses.Count > 0)
                        {
                            offense.tRecBuffer = offenses[0].tRecBuffer;
                            offense.IBRcode = CheckValue(offenseCharge.Statute[0].UCRCode[0].UCR_CODE);
                            offense.CourtComplaintCode = CheckValue(offenseCharge.Statute[0].NCIC_CODE);
                            if (!string.IsNullOrEmpty(offenseCharge.Statute[0].STATUTE))
                            {
                                // When the statute text contains an opening parenthesis, only the
                                // text before the first one feeds Chapter. For example, a statute
                                // written as 12.34(5) gives a chapter built from 12.34. The
                                // subsection is mapped to Section separately from SUB_SECTION.
                                if (StringHelper.IsValidMatch(offenseCharge.Statute[0].STATUTE, @"\("))
                                {
                                    string[] splitStatute;
                                    splitStatute = StringHelper.SplitString(offenseCharge.Statute[0].STATUTE, @"\(");

                                    offense.Chapter = StringHelper.RemoveNonAlphaNumerics(splitStatute[0], splitter);

                                }
                                else
                                {
                                    offense.Chapter = StringHelper.RemoveNonAlphaNumerics(offenseCharge.Statute[0].STATUTE, splitter);
                                }
                            }
                            offense.Section = StringHelper.RemoveNonAlphaNumerics(CheckValue(offenseCharge.Statute[0].SUB_SECTION));
                            offense.FelonyMisdomenor = CheckValue(offenseCharge.Statute[0].TYPE);
                            offense.OffenseDegree = CheckValue(offenseCharge.Statute[0].DEGREE);
                            offense.Desc = CheckValue(offenseCharge.Statute[0].DESCRIPTION);

                            // Only the first address whose ROLE_TYPE is ARREST_REPORT supplies
                            // location data. Street parts are set only when the single-line text
                            // parses. Location receives the address notes, and the coordinates
                            // come from the first GPS point.
                            if (arrestReport.Address != null && arrestReport.Address.Length > 0)
                            {
                                foreach (Address address in arrestReport.Address)
                                {
                                    if (address.ROLE_TYPE == "ARREST_REPORT")
                                    {
                                        if (!string.IsNullOrEmpty(address.ADDR_SINGLE_LINE))
                                        {
                                            Location loc = GetLocationFromAddress(address.ADDR_SINGLE_LINE);
                                            if (loc != null)
                                            {
                                                offense.StreetNum = CheckValue(loc.StreetNum);
                                                offense.StreetPreDir = CheckValue(loc.StreetPreDir);
                                                offense.StreetPostDir = CheckValue(loc.StreetPostDir);
                                                offense.StreetSuf = CheckValue(loc.StreetSuf);
                                                offense.StreetName = CheckValue(loc.StreetName);
                                                offense.StreetApt = CheckValue(loc.StreetApt);
                                            }
                                        }
                                        offense.Location = CheckValue(address.ADDR_NOTES);
                                        offense.City = CheckValue(address.ADDR_CITY);
                                        offense.State = CheckValue(address.ADDR_STATE);
                                        offense.Zip = CheckValue(address.ADDR_ZIP);

                                        if (address.GPSPoint != null && address.GPSPoint.Length > 0)
                                        {
                                            offense.Latitude = CheckValue(address.GPSPoint[0].GPSPOINT_LAT);
                                            offense.Longitude = CheckValue(address.GPSPoint[0].GPSPOINT_LONG);
                                        }

                                        break;
                                    }
                                }
                            }


                            // Any false return from the save is fatal for the whole import.
                            // Offenses already saved for earlier charges stay on file.
                            if (!offenseDALC.InsertOrUpdate(offense))
                            {
                                status = 3;
                                throw new Exception("Failed to save the Offense record for '" + offense.Casenum + "'");
                            }
                        }
                        else
                        {
                            // No stored offense exists for this sequence, so the cleared record is
                            // filled from scratch. The field mapping matches the update branch,
                            // plus an explicitly empty ChapSecSeq.
                            offense.IBRcode = CheckValue(offenseCharge.Statute[0].UCRCode[0].UCR_CODE);
                            offense.CourtComplaintCode = CheckValue(offenseCharge.Statute[0].NCIC_CODE);
                            if (!string.IsNullOrEmpty(offenseCharge.Statute[0].STATUTE))
                            {
                                if (StringHelper.IsValidMatch(offenseCharge.Statute[0].STATUTE, @"\("))
                                {
                                    string[] splitStatute;
                                    splitStatute = StringHelper.SplitString(offenseCharge.Statute[0].STATUTE, @"\(");
                                    offense.Chapter = StringHelper.RemoveNonAlphaNumerics(splitStatute[0], splitter);

                                }
                                else
                                {
                                    offense.Chapter = StringHelper.RemoveNonAlphaNumerics(offenseCharge.Statute[0].STATUTE, splitter);
                                }
                            }
                            offense.Section = StringHelper.RemoveNonAlphaNumerics(CheckValue(offenseCharge.Statute[0].SUB_SECTION));
                            offense.ChapSecSeq = string.Empty;
                            offense.FelonyMisdomenor = CheckValue(offenseCharge.Statute[0].TYPE);
                            offense.OffenseDegree = CheckValue(offenseCharge.Statute[0].DEGREE);
                            offense.Desc = CheckValue(offenseCharge.Statute[0].DESCRIPTION);

                            if (arrestReport.Address != null && arrestReport.Address.Length > 0)
                            {
                                foreach (Address address in arrestReport.Address)
                                {
                                    if (address.ROLE_TYPE == "ARREST_REPORT")
                                    {
                                        if (!string.IsNullOrEmpty(address.ADDR_SINGLE_LINE))
                                        {
                                            Location loc = GetLocationFromAddress(address.ADDR_SINGLE_LINE);
                                            if (loc != null)
                                            {
                                                offense.StreetNum = CheckValue(loc.StreetNum);
                                                offense.StreetPreDir = CheckValue(loc.StreetPreDir);
                                                offense.StreetPostDir = CheckValue(loc.StreetPostDir);
                                                offense.StreetSuf = CheckValue(loc.StreetSuf);
                                                offense.StreetName = CheckValue(loc.StreetName);
                                                offense.StreetApt = CheckValue(loc.StreetApt);
                                            }
                                        }
                                        offense.Location = CheckValue(address.ADDR_NOTES);
                                        offense.City = CheckValue(address.ADDR_CITY);
                                        offense.State = CheckValue(address.ADDR_STATE);
                                        offense.Zip = CheckValue(address.ADDR_ZIP);

                                        if (address.GPSPoint != null && address.GPSPoint.Length > 0)
                                        {
                                            offense.Latitude = CheckValue(address.GPSPoint[0].GPSPOINT_LAT);
                                            offense.Longitude = CheckValue(address.GPSPoint[0].GPSPOINT_LONG);
                                        }


                                        break;
                                    }
                                }
                            }

                            if (!offenseDALC.InsertOrUpdate(offense))
                            {
                                status = 3;
                                throw new Exception("Failed to save the Offense record for '" + offense.Casenum + "'");
                            }
                        }

                    }
                }
            }

        }

        /// <summary>
        /// Builds every person record tied to the first defendant. These are suspect 1 (identity,
        /// address, phone), suspect 2 (scars, marks, tattoos), suspect 3 (parent, permanent
        /// address, birthplace, employer), victims with their relation to the suspect, and other
        /// involved persons. It also writes one witness-statement narrative for each person with
        /// testimony. All suspect records use sequence 1. Failed saves throw with status 3, while
        /// failed master-names updates only notify.
        /// </summary>
        private void ProcessOffender(ArrestReport arrestReport, ref int status)
        {
            string suspectFile = string.Empty;
            suspectFile = _dbHelper.QuasaLin.DataFilePath("SUSPECT1");
            bool suspectAddressUpdated = false;
            DateTime dateOfBirth = DateTime.MinValue;
            string associatedIncident = arrestReport.ARR_CASE_NUM;
            ArrestReportDefendant defendant = arrestReport.Defendant[0];
            List<Address> defendantAddresses;
            if (defendant.Address != null)
            {
                defendantAddresses = new List<Address>(defendant.Address);
            }
            else
            {
                defendantAddresses = new List<Address>();
            }

            List<ArrestReportInvolvedPerson> involvedPersons;
            if (arrestReport.InvolvedPerson != null)
            {
                involvedPersons = new List<ArrestReportInvolvedPerson>(arrestReport.InvolvedPerson);
            }
            else
            {
                involvedPersons = new List<ArrestReportInvolvedPerson>();
            }

            //Finalizedate is used when calculating age in some cases. 
            DateTime finalizedate = DateTimeHelper.ConvertToSystemDateTime(arrestReport.ARR_DATE_START, "yyyyMMddHHmmss");
            // The reference date for computed ages falls back from the arrest start to the
            // approval timestamp, and then to the current time. Each fallback is tried only when
            // the previous value converts to DateTime.MinValue.
            if (finalizedate == DateTime.MinValue)
            {
                finalizedate = DateTimeHelper.ConvertToSystemDateTime(arrestReport.ARR_APPROVE_DATETIME, "yyyyMMddHHmmss");
            }

            if (finalizedate == DateTime.MinValue)
            {
                finalizedate = System.DateTime.Now;
            }


            //Suspect1
            QuaveVik.Zalvero.Common.Objects.Suspect1 suspect1;
            // suspect1 is declared outside this using block because the suspect 3 master-names
            // update further down still needs it after this file is closed. It is disposed at the
            // end of the method.
            using (Suspect1DALC suspect1DALC = new Suspect1DALC(suspectFile, _dbHelper.QuasaLin.LoggedInID, true, BtrFileMode.Normal, -1, " "))
            {
                suspect1 = new Suspect1();
                suspect1.IncidentNum = associatedIncident;
                suspect1.Seq = "1";
                string strFileName = "";
                // An SSN that passes IsValidSSN is stored with non-alphanumerics removed. An
                // invalid or absent SSN is replaced by one from GetNewSSN. Victims and persons
                // follow the same rule below.
                if (StringHelper.IsValidSSN(defendant.PRS_SSN,ref strFileName,true))
                {
                    suspect1.SSN = CheckValue(StringHelper.RemoveNonAlphaNumerics(defendant.PRS_SSN));
                }

                if (suspect1.SSN == string.Empty)
                {
                    suspect1.SSN = CheckValue(_dbHelper.GetNewSSN());
                }

                // Recorded only after a generated SSN may have been substituted, so vehicles are
                // linked with the SSN actually saved on the suspect.
                vehssn = suspect1.SSN;

                suspect1.LastName = CheckValue(defendant.PRS_NAME_LAST);
                suspect1.FirstName = CheckValue(defendant.PRS_NAME_FIRST);
                suspect1.MiddleName = CheckValue(defendant.PRS_NAME_MIDDLE);
                suspect1.NameQual = CheckValue(defendant.PRS_NAME_SUFFIX);
                if (!string.IsNullOrEmpty(defendant.PRS_BIRTH_DATE))
                {
                    // A birth date that does not convert leaves DOB empty, and the next check then
                    // stores eight zeros.
                    suspect1.DOB = DateTimeHelper.ConvertToZalveroDate(CheckValue(defendant.PRS_BIRTH_DATE), "yyyyMMdd");
                }
                if (suspect1.DOB == string.Empty)
                {
                    suspect1.DOB = "00000000";
                }
                // Age is chosen in order of priority. A numeric PRS_AGE is used as given.
                // Otherwise the birth year is subtracted from the reference year, ignoring month
                // and day, so a birth and an arrest 20 calendar years apart give 20 whatever the
                // months. If neither applies, the age is 99.
                if (!string.IsNullOrEmpty(defendant.PRS_AGE) && StringHelper.IsNumeric(CheckValue(defendant.PRS_AGE)))
                {
                    suspect1.Age = CheckValue(defendant.PRS_AGE);
                }
                else if (!string.IsNullOrEmpty(defendant.PRS_BIRTH_DATE))
                {
                    dateOfBirth = DateTimeHelper.ConvertToSystemDateTime(CheckValue(defendant.PRS_BIRTH_DATE), "yyyyMMdd");
                    if (dateOfBirth != System.DateTime.MinValue)
                    {
                        suspect1.Age = CheckValue((finalizedate.Year - dateOfBirth.Year).ToString());
                    }
                }
                if (suspect1.Age == string.Empty)
                {
                    suspect1.Age = "99";
                }
                // Race and sex are copied only when they are codes in NIBRS tables "9" and "22";
                // otherwise they are left unassigned. Hair, eyes and facial hair are checked
                // against RM tables and set to empty when not found.
                if (TableContainsValue(LookupTableType.NIBRS, "9", defendant.PRS_RACE)) { suspect1.Race = CheckValue(defendant.PRS_RACE); }
                if (TableContainsValue(LookupTableType.NIBRS, "22", defendant.PRS_GENDER)) { suspect1.Sex = CheckValue(defendant.PRS_GENDER); }
                suspect1.Ethnicity = GetPersonEthnicity(defendant.PRS_ETHNICITY);
                suspect1.Height = CheckValue(defendant.PRS_HEIGHT);
                suspect1.Weight = CheckValue(defendant.PRS_WEIGHT);
                if (TableContainsValue(LookupTableType.RMTables, "400", defendant.PRS_HAIR_COLOR)) { suspect1.Hair = CheckValue(defendant.PRS_HAIR_COLOR); }
                else suspect1.Hair = "";
                if (TableContainsValue(LookupTableType.RMTables, "450", defendant.PRS_EYE_COLOR)) { suspect1.Eyes = CheckValue(defendant.PRS_EYE_COLOR); }
                else suspect1.Eyes = "";
                suspect1.Glasses = CheckValue(StringHelper.BoolString2YN(defendant.PRS_GLASSES));
                if (TableContainsValue(LookupTableType.RMTables, "800", defendant.PRS_FACIAL_HAIR)) { suspect1.FacialHair = CheckValue(defendant.PRS_FACIAL_HAIR); }
                else suspect1.FacialHair = "";
                suspect1.LicenseState = CheckValue(defendant.PRS_DR_LIC_STA);
                suspect1.LicenseNum = CheckValue(defendant.PRS_DR_LIC_NUM);

                // The first LOCAL address wins and ends the loop. PERMANENT addresses fill the
                // fields only while no LOCAL address has been seen, so a later LOCAL address
                // replaces them. Each PERMANENT address overwrites the one before it. Street parts
                // change only when the single-line text parses, so a LOCAL address without that
                // text keeps the street parts of an earlier PERMANENT one.
                foreach (Address address in defendantAddresses)
                {
                    if (address.ROLE_TYPE == "LOCAL")
                    {
                        if (!string.IsNullOrEmpty(address.ADDR_SINGLE_LINE))
                        {
                            Location loc = GetLocationFromAddress(address.ADDR_SINGLE_LINE);
                            if (loc != null)
                            {
                                suspect1.StreetNum = CheckValue(loc.StreetNum);
                                suspect1.StreetPreDir = CheckValue(loc.StreetPreDir);
                                suspect1.StreetPostDir = CheckValue(loc.StreetPostDir);
                                suspect1.StreetSuf = CheckValue(loc.StreetSuf);
                                suspect1.StreetName = CheckValue(loc.StreetName);
                                suspect1.StreetApt = CheckValue(loc.StreetApt);
                            }
                        }
                        suspect1.City = CheckValue(address.ADDR_CITY);
                        suspect1.State = CheckValue(address.ADDR_STATE);
                        suspect1.Zip = CheckValue(address.ADDR_ZIP);

                        if (address.Phone != null)
                        {
                            List<Phone> offenderAdddressePhone = new List<Phone>(address.Phone);
                            if (offenderAdddressePhone != null && offenderAdddressePhone.Count > 0)
                            {
                                foreach (Phone phone in offenderAdddressePhone)
                                {
                                    // A phone qualifies only with a 3-digit area and a 7-digit
                                    // number, and the first qualifying one is used. Area 123 with
                                    // number 4567890 is stored as 123-456-7890.
                                    if (CheckValue(phone.PHO_AREA) != string.Empty && phone.PHO_AREA.Length == 3 && CheckValue(phone.PHO_NUMBER) != string.Empty && phone.PHO_NUMBER.Length == 7)
                                    {
                                        suspect1.HomeTel = phone.PHO_AREA + "-" + phone.PHO_NUMBER.Substring(0, 3) + "-" + phone.PHO_NUMBER.Substring(3, 4);
                                        break;
                                    }
                                }
                            }
                        }

                        // Records that suspect 1 holds a LOCAL address. Suspect 3 reads this flag
                        // to decide whether to store a PERMANENT address.
                        suspectAddressUpdated = true;
                        break;
                    }
                    if (suspectAddressUpdated == false && address.ROLE_TYPE == "PERMANENT")
                    {
                        if (!string.IsNullOrEmpty(address.ADDR_SINGLE_LINE))
                        {
                            Location loc = GetLocationFromAddress(address.ADDR_SINGLE_LINE);
                            if (loc != null)
                            {
                                suspect1.StreetNum = CheckValue(loc.StreetNum);
                                suspect1.StreetPreDir = CheckValue(loc.StreetPreDir);
                                suspect1.StreetPostDir = CheckValue(loc.StreetPostDir);
                                suspect1.StreetSuf = CheckValue(loc.StreetSuf);
                                suspect1.StreetName = CheckValue(loc.StreetName);
                                suspect1.StreetApt = CheckValue(loc.StreetApt);
                            }
                        }
                        suspect1.City = CheckValue(address.ADDR_CITY);
                        suspect1.State = CheckValue(address.ADDR_STATE);
                        suspect1.Zip = CheckValue(address.ADDR_ZIP);

                        if (address.Phone != null)
                        {
                            List<Phone> offenderAdddressePhone = new List<Phone>(address.Phone);
                            if (offenderAdddressePhone != null && offenderAdddressePhone.Count > 0)
                            {
                                foreach (Phone phone in offenderAdddressePhone)
                                {
                                    if (CheckValue(phone.PHO_AREA) != string.Empty && phone.PHO_AREA.Length == 3 && CheckValue(phone.PHO_NUMBER) != string.Empty && phone.PHO_NUMBER.Length == 7)
                                    {
                                        suspect1.HomeTel = phone.PHO_AREA + "-" + phone.PHO_NUMBER.Substring(0, 3) + "-" + phone.PHO_NUMBER.Substring(3, 4);
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }

                // The defendant's own phones are used only when no address phone qualified, and
                // only entries with ROLE_TYPE HOME are considered.
                if (defendant.Phone != null && string.IsNullOrEmpty(suspect1.HomeTel))
                {
                    List<Phone> offenderPhone = new List<Phone>(defendant.Phone);
                    if (offenderPhone != null && offenderPhone.Count > 0)
                    {
                        foreach (Phone phone in offenderPhone)
                        {
                            if (CheckValue(phone.ROLE_TYPE) == "HOME")
                            {
                                if (CheckValue(phone.PHO_AREA) != string.Empty && phone.PHO_AREA.Length == 3 && CheckValue(phone.PHO_NUMBER) != string.Empty && phone.PHO_NUMBER.Length == 7)
                                {
                                    suspect1.HomeTel = phone.PHO_AREA + "-" + phone.PHO_NUMBER.Substring(0, 3) + "-" + phone.PHO_NUMBER.Substring(3, 4);
                                    break;
                                }
                            }
                        }
                    }
                }

                if (!suspect1DALC.InsertOrUpdate(suspect1))
                {
                    status = 3;
                    throw new Exception("Failed to save the Suspect1 record for '" + suspect1.IncidentNum + "'");
                }




                try
                {
                    // A false return, reported with Utils.LastError, and a thrown exception are
                    // both sent as error notifications. Neither changes status or stops the
                    // import.
                    if (!Utils.CheckNmsNms2UpdateForSuspect1(suspect1, CaseInfo, true, true, false))
                    {
                        SendNotification(NotificationEventType.Error, "Failed to Update Master Names on Import. " + Utils.LastError, NotificationCaseType.None, associatedIncident, "");
                    }
                }
                catch (Exception ex)
                {
                    SendNotification(NotificationEventType.Error, "Failed to Update Master Names on Import. Error message reported :" + ex.ToString(), NotificationCaseType.None, associatedIncident, "");
                }
                finally
                {
                }

            }


            //Suspect2
            suspectFile = _dbHelper.QuasaLin.DataFilePath("SUSPECT2");
            using (Suspect2DALC suspect2DALC = new Suspect2DALC(suspectFile, _dbHelper.QuasaLin.LoggedInID, true, BtrFileMode.Normal, -1, " "))
            {
                Suspect2 suspect2 = new Suspect2();
                // Sequence numbers count only saved entries. An entry whose code is not in its
                // table leaves the switch before the save and before the increment. So a valid
                // scar, an invalid tattoo and a valid mark are saved as sequences 1 and 2.
                int smtSequenceNumber = 1;
                if (defendant.SMT != null)
                {
                    List<ArrestReportDefendantSMT> arrestDefSMTs = new List<ArrestReportDefendantSMT>(defendant.SMT);
                    foreach (ArrestReportDefendantSMT arrestDefSMT in arrestDefSMTs)
                    {
                        // S, M and T are stored with type codes SC, MA and TA and are checked
                        // against RM tables "900", "1000" and "950" respectively. Any other
                        // SMT_TYPE is ignored, and so is an SMT_CJIS_DESC that is not in its
                        // table.
                        switch (arrestDefSMT.SMT_TYPE)
                        {
                            case "S":
                                suspect2.tClearRec();

                                suspect2.IncidentNum = associatedIncident;
                                suspect2.SuspectSeq = "1";
                                suspect2.Seq = smtSequenceNumber.ToString();
                                suspect2.Desc = CheckValue(arrestDefSMT.SMT_DESC);
                                suspect2.SCar_MArk_TAttoo_MO = "SC";
                                if (TableContainsValue(LookupTableType.RMTables, "900", arrestDefSMT.SMT_CJIS_DESC))
                                {
                                    suspect2.Code = CheckValue(arrestDefSMT.SMT_CJIS_DESC);
                                }
                                else { break; }

                                if (!suspect2DALC.InsertOrUpdate(suspect2))
                                {
                                    status = 3;
                                    throw new Exception("Failed to save the Suspect2 record for '" + suspect2.IncidentNum + "'");
                                }

                                try
                                {
                                    Utils.UpdateSuspect2NMS(suspect2, CaseInfo);
                                }
                                catch (Exception ex)
                                {
                                    SendNotification(NotificationEventType.Error, "Failed to Update Master Names on Import Suspect2. Error message reported :" + ex.ToString(), NotificationCaseType.None, associatedIncident, "");
                                }
                                finally
                                {
                                }

                                smtSequenceNumber++;
                                break;
                            case "M":
                                suspect2.tClearRec();

                                suspect2.IncidentNum = associatedIncident;
                                suspect2.SuspectSeq = "1";
                                suspect2.Seq = smtSequenceNumber.ToString();
                                suspect2.Desc = CheckValue(arrestDefSMT.SMT_DESC);
                                suspect2.SCar_MArk_TAttoo_MO = "MA";
                                if (TableContainsValue(LookupTableType.RMTables, "1000", arrestDefSMT.SMT_CJIS_DESC))
                                {
                                    suspect2.Code = CheckValue(arrestDefSMT.SMT_CJIS_DESC);
                                }
                                else { break; }

                                if (!suspect2DALC.InsertOrUpdate(suspect2))
                                {
                                    status = 3;
                                    throw new Exception("Failed to save the Suspect2 record for '" + suspect2.IncidentNum + "'");
                                }

                                try
                                {
                                    Utils.UpdateSuspect2NMS(suspect2, CaseInfo);
                                }
                                catch (Exception ex)
                                {
                                    SendNotification(NotificationEventType.Error, "Failed to Update Master Names on Import Suspect2. Error message reported :" + ex.ToString(), NotificationCaseType.None, associatedIncident, "");
                                }
                                finally
                                {
                                }

                                smtSequenceNumber++;
                                break;
                            case "T":
                                suspect2.tClearRec();

                                suspect2.IncidentNum = associatedIncident;
                                suspect2.SuspectSeq = "1";
                                suspect2.Seq = smtSequenceNumber.ToString();
                                suspect2.Desc = CheckValue(arrestDefSMT.SMT_DESC);
                                suspect2.SCar_MArk_TAttoo_MO = "TA";
                                if (TableContainsValue(LookupTableType.RMTables, "950", arrestDefSMT.SMT_CJIS_DESC))
                                {
                                    suspect2.Code = CheckValue(arrestDefSMT.SMT_CJIS_DESC);
                                }
                                else { break; }

                                if (!suspect2DALC.InsertOrUpdate(suspect2))
                                {
                                    status = 3;
                                    throw new Exception("Failed to save the Suspect2 record for '" + suspect2.IncidentNum + "'");
                                }

                                try
                                {
                                    Utils.UpdateSuspect2NMS(suspect2, CaseInfo);
                                }
                                catch (Exception ex)
                                {
                                    SendNotification(NotificationEventType.Error, "Failed to Update Master Names on Import Suspect2. Error message reported :" + ex.ToString(), NotificationCaseType.None, associatedIncident, "");
                                }
                                finally
                                {
                                }

                                smtSequenceNumber++;
                                break;
                            default:
                                break;
                        }

                    }
                }

            }

            //Suspect3
            suspectFile = _dbHelper.QuasaLin.DataFilePath("SUSPECT3");
            using (Suspect3DALC suspect3DALC = new Suspect3DALC(suspectFile, _dbHelper.QuasaLin.LoggedInID, true, BtrFileMode.Normal, -1, " "))
            {
                Suspect3 suspect3 = new Suspect3();

                suspect3.IncidentNum = associatedIncident;
                suspect3.Seq = "1";
                suspect3.CurrentJob = CheckValue(defendant.PRS_OCCUPATION);

                // Only the first involved person who has the PARENT_GUARDIAN_FOSTER_CARE role and
                // RLN_TO_JUV P is read. Gender M fills the father fields, F fills the mother
                // fields, and any other value fills neither. The loop ends after that person in
                // every case, so at most one parent is recorded.
                foreach (ArrestReportInvolvedPerson involvedPerson in involvedPersons)
                {
                    if ((CheckValue(involvedPerson.ROLE_TYPE) == "PARENT_GUARDIAN_FOSTER_CARE") && (CheckValue(involvedPerson.RLN_TO_JUV) == "P"))
                    {
                        if (CheckValue(involvedPerson.PRS_GENDER) == "M")
                        {
                            suspect3.FatherFirstName = CheckValue(involvedPerson.PRS_NAME_FIRST);
                            suspect3.FatherLastName = CheckValue(involvedPerson.PRS_NAME_LAST);
                        }
                        else if (CheckValue(involvedPerson.PRS_GENDER) == "F")
                        {
                            suspect3.MotherFirstName = CheckValue(involvedPerson.PRS_NAME_FIRST);
                            suspect3.MotherLastName = CheckValue(involvedPerson.PRS_NAME_LAST);
                        }
                        break;
                    }
                }

                foreach (Address address in defendantAddresses)
                {
                    // A PERMANENT address goes to suspect 3 only when suspect 1 already took a
                    // LOCAL one; otherwise the PERMANENT address is on suspect 1. When there are
                    // several PERMANENT addresses, the last one wins.
                    if (suspectAddressUpdated && CheckValue(address.ROLE_TYPE) == "PERMANENT")
                    {
                        if (!string.IsNullOrEmpty(address.ADDR_SINGLE_LINE))
                        {
                            Location loc = GetLocationFromAddress(address.ADDR_SINGLE_LINE);
                            if (loc != null)
                            {
                                 suspect3.StreetNum = CheckValue(loc.StreetNum);
                                suspect3.StreetPreDir = CheckValue(loc.StreetPreDir);
                                suspect3.StreetPostDir = CheckValue(loc.StreetPostDir);
                                suspect3.StreetSuf = CheckValue(loc.StreetSuf);
                                suspect3.StreetName = CheckValue(loc.StreetName);
                                suspect3.StreetApt = CheckValue(loc.StreetApt);
                            }
                        }
                        suspect3.City = CheckValue(address.ADDR_CITY);
                        suspect3.State = CheckValue(address.ADDR_STATE);
                        suspect3.Zip = CheckValue(address.ADDR_ZIP);
                    }
                    // A blank country counts as US. US with city and state gives "City, ST". US
                    // with no state gives the city alone. Non-US with a city gives "City,
                    // Country". A US place with a state but no city, or a non-US place with no
                    // city, sets nothing.
                    if (CheckValue(address.ROLE_TYPE) == "BIRTH_PLACE")
                    {
                        bool isUnitedStates = true;
                        if ((!string.IsNullOrEmpty(address.ADDR_COUNTRY)) && (address.ADDR_COUNTRY != "US")) { isUnitedStates = false; }
                        if (isUnitedStates == true && !string.IsNullOrEmpty(address.ADDR_STATE) && !string.IsNullOrEmpty(address.ADDR_CITY))
                        {
                            suspect3.Birthplace = address.ADDR_CITY + ", " + address.ADDR_STATE;
                        }
                        if (isUnitedStates == true && string.IsNullOrEmpty(address.ADDR_STATE))
                        {
                            suspect3.Birthplace = CheckValue(address.ADDR_CITY);
                        }
                        if ((isUnitedStates == false) && !string.IsNullOrEmpty(address.ADDR_CITY))
                        {
                            suspect3.Birthplace = address.ADDR_CITY + ", " + address.ADDR_COUNTRY;
                        }

                        // A value of 30 characters or more is cut to 30, and then trailing commas
                        // and spaces are removed. A cut that lands just after a comma therefore
                        // does not leave ", " at the end.
                        if (!string.IsNullOrEmpty(suspect3.Birthplace) && suspect3.Birthplace.Length >= 30)
                        {
                            suspect3.Birthplace = suspect3.Birthplace.Substring(0, 30);
                            char[] charToTrim = { ',', ' ' };
                            suspect3.Birthplace = suspect3.Birthplace.TrimEnd(charToTrim);
                        }
                    }
                    else if (address.ROLE_TYPE == "BUSINESS" || address.ROLE_TYPE == "SCHOOL")
                    {
                        suspect3.EmployerOrSchoolName = CheckValue(address.ADDR_NOTES);
                    }
                }

                if (!suspect3DALC.InsertOrUpdate(suspect3))
                {
                    status = 3;
                    throw new Exception("Failed to save the Suspect3 record for '" + suspect3.IncidentNum + "'");
                }

                try
                {
                    // This update needs both suspect records. Failures are reported the same way
                    // as for suspect 1.
                    if (!Utils.CheckNMS2CUpdateForSUSPECT3(suspect1, suspect3, CaseInfo))
                    {
                        SendNotification(NotificationEventType.Error, "Failed to Update Master Names on Import Suspect3. Error message reported :" + Utils.LastError, NotificationCaseType.None, associatedIncident, "");
                    }
                }
                catch (Exception ex)
                {
                    SendNotification(NotificationEventType.Error, "Failed to Update Master Names on Import Suspect3. Error message reported :" + ex.ToString(), NotificationCaseType.None, associatedIncident, "");
                }
                finally
                {
                }
            }

            //Victim and Relation
            suspectFile = _dbHelper.QuasaLin.DataFilePath("VICTIM");
            using (VictimDALC victimDALC = new VictimDALC(suspectFile, _dbHelper.QuasaLin.LoggedInID, true, BtrFileMode.Normal, -1, " "))
            {
                int victimCount = 0;
                DateTime victimDOB = DateTime.MinValue;

                Victim victim = new Victim();
                // Victims are the involved persons whose PRS_ROLE_VICTIM equals "true" in any
                // letter case. Their sequence counts only victims and starts at 1, and the
                // relation record reuses that number. Sex is stored without the table check used
                // for persons.
                foreach (ArrestReportInvolvedPerson involvedPerson in involvedPersons)
                {
                    if (string.Equals(CheckValue(involvedPerson.PRS_ROLE_VICTIM), "true", StringComparison.InvariantCultureIgnoreCase))
                    {
                        victimCount++;

                        victim.tClearRec();

                        victim.IncidentNum = associatedIncident;
                        victim.Seq = victimCount.ToString();

                        victim.VictimType = "I";

                        victim.LastName = CheckValue(involvedPerson.PRS_NAME_LAST);
                        victim.FirstName = CheckValue(involvedPerson.PRS_NAME_FIRST);
                        victim.MiddleName = CheckValue(involvedPerson.PRS_NAME_MIDDLE);
                        victim.NameQual = CheckValue(involvedPerson.PRS_NAME_SUFFIX);

                        victim.Sex = CheckValue(involvedPerson.PRS_GENDER);

                        string strFileChecker = "";
                        if (StringHelper.IsValidSSN(involvedPerson.PRS_SSN,ref strFileChecker,true))
                        {
                            victim.SSN = CheckValue(StringHelper.RemoveNonAlphaNumerics(involvedPerson.PRS_SSN));
                        }

                        if (victim.SSN == string.Empty)
                        {
                            victim.SSN = CheckValue(_dbHelper.GetNewSSN());
                        }

                        // DOB and age are set only when the birth date converts. Otherwise both
                        // stay at the values left by tClearRec, without the suspect's 00000000 and
                        // 99 defaults.
                        if (!string.IsNullOrEmpty(involvedPerson.PRS_BIRTH_DATE))
                        {
                            victimDOB = DateTimeHelper.ConvertToSystemDateTime(
                                                CheckValue(involvedPerson.PRS_BIRTH_DATE), "yyyyMMdd");

                            if (victimDOB != System.DateTime.MinValue)
                            {
                                victim.DOB = DateTimeHelper.ConvertToZalveroDate(
                                                CheckValue(involvedPerson.PRS_BIRTH_DATE), "yyyyMMdd");

                                victim.Age = CheckValue((finalizedate.Year
                                                            - victimDOB.Year).ToString());

                            }
                        }

                        if (involvedPerson.Address != null)
                        {
                            List<Address> victimAdddresses = new List<Address>(involvedPerson.Address);
                            if (victimAdddresses != null && victimAdddresses.Count > 0)
                            {
                                foreach (Address address in victimAdddresses)
                                {
                                    // Only the first HOME address is used. Its phones are tried
                                    // before the person's own HOME phones.
                                    if (CheckValue(address.ROLE_TYPE) == "HOME")
                                    {
                                        if (!string.IsNullOrEmpty(address.ADDR_SINGLE_LINE))
                                        {
                                            Location loc = GetLocationFromAddress(address.ADDR_SINGLE_LINE);
                                            if (loc != null)
                                            {
                                                victim.StreetNum = CheckValue(loc.StreetNum);
                                                victim.StreetPreDir = CheckValue(loc.StreetPreDir);
                                                victim.StreetPostDir = CheckValue(loc.StreetPostDir);
                                                victim.StreetSuf = CheckValue(loc.StreetSuf);
                                                victim.StreetName = CheckValue(loc.StreetName);
                                                victim.StreetApt = CheckValue(loc.StreetApt);
                                            }
                                        }
                                        victim.City = CheckValue(address.ADDR_CITY);
                                        victim.State = CheckValue(address.ADDR_STATE);
                                        victim.Zip = CheckValue(address.ADDR_ZIP);

                                        if (address.Phone != null)
                                        {
                                            List<Phone> victimAdddressePhone = new List<Phone>(address.Phone);
                                            if (victimAdddressePhone != null && victimAdddressePhone.Count > 0)
                                            {
                                                foreach (Phone phone in victimAdddressePhone)
                                                {
                                                    if (CheckValue(phone.PHO_AREA) != string.Empty && phone.PHO_AREA.Length == 3 && CheckValue(phone.PHO_NUMBER) != string.Empty && phone.PHO_NUMBER.Length == 7)
                                                    {
                                                        victim.HomeTel = phone.PHO_AREA + "-" + phone.PHO_NUMBER.Substring(0, 3) + "-" + phone.PHO_NUMBER.Substring(3, 4);
                                                        break;
                                                    }
                                                }
                                            }
                                        }

                                        break;
                                    }
                                }
                            }
                        }

                        if (involvedPerson.Phone != null && string.IsNullOrEmpty(victim.HomeTel))
                        {
                            List<Phone> victimPhone = new List<Phone>(involvedPerson.Phone);
                            if (victimPhone != null && victimPhone.Count > 0)
                            {
                                foreach (Phone phone in victimPhone)
                                {
                                    if (CheckValue(phone.ROLE_TYPE) == "HOME")
                                    {
                                        if (CheckValue(phone.PHO_AREA) != string.Empty && phone.PHO_AREA.Length == 3 && CheckValue(phone.PHO_NUMBER) != string.Empty && phone.PHO_NUMBER.Length == 7)
                                        {
                                            victim.HomeTel = phone.PHO_AREA + "-" + phone.PHO_NUMBER.Substring(0, 3) + "-" + phone.PHO_NUMBER.Substring(3, 4);
                                            break;
                                        }
                                    }
                                }
                            }
                        }

                        if (!victimDALC.InsertOrUpdate(victim))
                        {
                            status = 3;
                            throw new Exception("Failed to save the Victim record # " + victimCount.ToString() + " for '" + associatedIncident + "'");
                        }



                        // A relation record is written only when RLN_TO_DEFENDANT is a
                        // two-character code found in NIBRS table "13". It links suspect sequence
                        // 1 to this victim's sequence. A new RelationDALC is opened for each
                        // victim that qualifies.
                        if (!string.IsNullOrEmpty(involvedPerson.RLN_TO_DEFENDANT) && involvedPerson.RLN_TO_DEFENDANT.Length == 2 && TableContainsValue(LookupTableType.NIBRS, "13", involvedPerson.RLN_TO_DEFENDANT))
                        {
                            //Relation
                            suspectFile = _dbHelper.QuasaLin.DataFilePath("RELATION");
                            using (RelationDALC relationDALC = new RelationDALC(suspectFile, _dbHelper.QuasaLin.LoggedInID, true, BtrFileMode.Normal, -1, " "))
                            {
                                Relation relation = new Relation();
                                if (!string.IsNullOrEmpty(involvedPerson.RLN_TO_DEFENDANT))
                                {
                                    relation.IncidentNum = associatedIncident;
                                    relation.SuspectSeq = "1";
                                    relation.VictimSeq = victimCount.ToString();
                                    relation.RelationCode = involvedPerson.RLN_TO_DEFENDANT;

                                    if (!relationDALC.InsertOrUpdate(relation))
                                    {
                                        status = 3;
                                        throw new Exception("Failed to save the Victim Relation record # " + victimCount.ToString() + " for '" + associatedIncident + "'");
                                    }
                                }
                            }
                        }


                        try
                        {
                            // A false return or an exception becomes an error notification, and
                            // the victim record stays saved.
                            if (!Utils.UpdateVictimNMS(true, victim, CaseInfo, victim.Seq,false))
                            {
                                SendNotification(NotificationEventType.Error, "Failed to Update Master Names on Import Victim. Error message reported :" + Utils.LastError, NotificationCaseType.None, associatedIncident, "");
                            }
                        }
                        catch (Exception ex)
                        {
                            SendNotification(NotificationEventType.Error, "Failed to Update Master Names on Import Victim. Error message reported :" + ex.ToString(), NotificationCaseType.None, associatedIncident, "");
                        }
                        finally
                        {
                        }
                    }
                }
            }

            //Person - for involved persons who are not victims
            suspectFile = _dbHelper.QuasaLin.DataFilePath("PERSONS");
            using (PersonsDALC personsDALC = new PersonsDALC(suspectFile, _dbHelper.QuasaLin.LoggedInID, true, BtrFileMode.Normal, -1, " "))
            {
                // personSeq numbers only non-victims, while addonseq numbers testimony narratives
                // across everyone. So a victim with testimony followed by a witness with testimony
                // gives narrative IDs @1 and @2, while the witness is person 1.
                int personSeq = 0;
                int addonseq = 0;
                DateTime personDOB = DateTime.MinValue;

                Persons person = new Persons();

                foreach (ArrestReportInvolvedPerson involvedPerson in involvedPersons)
                {
                    // Checks run in order: victim, then witness (PRS_ROLE_WITNESS true or relation
                    // WI), then parent, otherwise other. Here a parent needs RLN_TO_JUV P or the
                    // parent role, while the suspect 3 parent lookup needs both.
                    PersonTypes personType = PersonTypes.Other;

                    if (string.Equals(CheckValue(involvedPerson.PRS_ROLE_VICTIM), "true", StringComparison.InvariantCultureIgnoreCase))
                    {
                        personType = PersonTypes.Victim;
                    }
                    else if (string.Equals(CheckValue(involvedPerson.PRS_ROLE_WITNESS), "true", StringComparison.InvariantCultureIgnoreCase) ||
                        CheckValue(involvedPerson.RLN_TO_DEFENDANT) == "WI")
                    {
                        personType = PersonTypes.Witness;
                    }
                    else if (string.Equals(CheckValue(involvedPerson.RLN_TO_JUV), "P", StringComparison.InvariantCultureIgnoreCase) ||
                        CheckValue(involvedPerson.ROLE_TYPE) == "PARENT_GUARDIAN_FOSTER_CARE")
                    {
                        personType = PersonTypes.Parent;
                    }

                    // Victims are left out of the persons file because the victim block above
                    // already saved them. Their testimony is handled in the else branch.
                    if (personType != PersonTypes.Victim)
                    {
                        personSeq++;

                        person.tClearRec();

                        person.Casenum = associatedIncident;
                        person.Seq = personSeq.ToString();

                        switch (personType)
                        {
                            case PersonTypes.Witness:
                                person.PersonType = "W";
                                break;
                            case PersonTypes.Parent:
                                person.PersonType = "P";
                                break;
                            case PersonTypes.Other:
                                person.PersonType = "O";
                                break;
                            default:
                                person.PersonType = "O";
                                break;
                        }

                        person.LastName = CheckValue(involvedPerson.PRS_NAME_LAST);
                        person.FirstName = CheckValue(involvedPerson.PRS_NAME_FIRST);
                        person.MiddleName = CheckValue(involvedPerson.PRS_NAME_MIDDLE);
                        person.NameQual = CheckValue(involvedPerson.PRS_NAME_SUFFIX);
                        // Unlike suspect 1, persons get U for race and sex when the value is not a
                        // code in the NIBRS table.
                        if (TableContainsValue(LookupTableType.NIBRS, "9", involvedPerson.PRS_RACE)) { person.Race = CheckValue(involvedPerson.PRS_RACE); }
                        else person.Race = "U";
                        if (TableContainsValue(LookupTableType.NIBRS, "22", involvedPerson.PRS_GENDER)) { person.Sex = CheckValue(involvedPerson.PRS_GENDER); }
                        else person.Sex = "U";
                        person.Ethnicity = GetPersonEthnicity(involvedPerson.PRS_ETHNICITY);
                        string strFileCheck = "";
                        if (StringHelper.IsValidSSN(involvedPerson.PRS_SSN,ref strFileCheck,true))
                        {
                            person.SSN = CheckValue(StringHelper.RemoveNonAlphaNumerics(involvedPerson.PRS_SSN));
                        }

                        if (person.SSN == string.Empty)
                        {
                            person.SSN = CheckValue(_dbHelper.GetNewSSN());
                        }

                        if (!string.IsNullOrEmpty(involvedPerson.PRS_BIRTH_DATE))
                        {
                            personDOB = DateTimeHelper.ConvertToSystemDateTime(
                                                CheckValue(involvedPerson.PRS_BIRTH_DATE), "yyyyMMdd");

                            if (personDOB != System.DateTime.MinValue)
                            {
                                person.DOB = DateTimeHelper.ConvertToZalveroDate(
                                                CheckValue(involvedPerson.PRS_BIRTH_DATE), "yyyyMMdd");

                                person.Age = CheckValue((finalizedate.Year
                                                            - personDOB.Year).ToString());
                            }
                        }

                        if (involvedPerson.Address != null)
                        {
                            List<Address> personAdddresses = new List<Address>(involvedPerson.Address);
                            if (personAdddresses != null && personAdddresses.Count > 0)
                            {
                                foreach (Address address in personAdddresses)
                                {
                                    if (CheckValue(address.ROLE_TYPE) == "HOME")
                                    {
                                        if (!string.IsNullOrEmpty(address.ADDR_SINGLE_LINE))
                                        {
                                            Location loc = GetLocationFromAddress(address.ADDR_SINGLE_LINE);
                                            if (loc != null)
                                            {
                                                person.StreetNum = CheckValue(loc.StreetNum);
                                                person.StreetPreDir = CheckValue(loc.StreetPreDir);
                                                person.StreetPostDir = CheckValue(loc.StreetPostDir);
                                                person.StreetSuf = CheckValue(loc.StreetSuf);
                                                person.StreetName = CheckValue(loc.StreetName);
                                                person.StreetApt = CheckValue(loc.StreetApt);
                                            }
                                        }
                                        person.City = CheckValue(address.ADDR_CITY);
                                        person.State = CheckValue(address.ADDR_STATE);
                                        person.Zip = CheckValue(address.ADDR_ZIP);

                                        if (address.Phone != null)
                                        {
                                            List<Phone> personAdddressePhone = new List<Phone>(address.Phone);
                                            if (personAdddressePhone != null && personAdddressePhone.Count > 0)
                                            {
                                                foreach (Phone phone in personAdddressePhone)
                                                {
                                                    if (CheckValue(phone.PHO_AREA) != string.Empty && phone.PHO_AREA.Length == 3 && CheckValue(phone.PHO_NUMBER) != string.Empty && phone.PHO_NUMBER.Length == 7)
                                                    {
                                                        person.HomeTel = phone.PHO_AREA + "-" + phone.PHO_NUMBER.Substring(0, 3) + "-" + phone.PHO_NUMBER.Substring(3, 4);
                                                        break;
                                                    }
                                                }
                                            }
                                        }

                                        break;
                                    }
                                }
                            }
                        }

                        if (involvedPerson.Phone != null && string.IsNullOrEmpty(person.HomeTel))
                        {
                            List<Phone> personPhone = new List<Phone>(involvedPerson.Phone);
                            if (personPhone != null && personPhone.Count > 0)
                            {
                                foreach (Phone phone in personPhone)
                                {
                                    if (CheckValue(phone.ROLE_TYPE) == "HOME")
                                    {
                                        if (CheckValue(phone.PHO_AREA) != string.Empty && phone.PHO_AREA.Length == 3 && CheckValue(phone.PHO_NUMBER) != string.Empty && phone.PHO_NUMBER.Length == 7)
                                        {
                                            person.HomeTel = phone.PHO_AREA + "-" + phone.PHO_NUMBER.Substring(0, 3) + "-" + phone.PHO_NUMBER.Substring(3, 4);
                                            break;
                                        }
                                    }
                                }
                            }
                        }

                        if (!personsDALC.InsertOrUpdate(person))
                        {
                            status = 3;
                            throw new Exception("Failed to save the Witness record # " + personSeq.ToString() + " for '" + associatedIncident + "'");
                        }

                        // Only an exception from the persons master-names update is reported; its
                        // return value is not checked.
                        try
                        {
                            Utils.UpdatePersonsNMS(true, person, CaseInfo);
                        }
                        catch (Exception ex)
                        {
                            SendNotification(NotificationEventType.Error, "Failed to Update Master Names on Import Persons. Error message reported :" + ex.ToString(), NotificationCaseType.None, associatedIncident, "");
                        }
                        finally
                        {
                        }

                        // Only the first testimony entry is used. The narrative description gets "
                        // FOR " plus first and last name only when both names are present.
                        if (involvedPerson.Testimony != null && involvedPerson.Testimony.Length > 0 && involvedPerson.Testimony[0] != null && !string.IsNullOrEmpty(involvedPerson.Testimony[0].EX_DATA))
                        {
                            addonseq = addonseq + 1;
                            if (!string.IsNullOrEmpty(involvedPerson.PRS_NAME_FIRST) && !string.IsNullOrEmpty(involvedPerson.PRS_NAME_LAST))
                            {
                                string Foraugh = " FOR " + involvedPerson.PRS_NAME_FIRST + " " + involvedPerson.PRS_NAME_LAST;
                                ProcessNarrative(CheckValue(involvedPerson.Testimony[0].EX_DATA), associatedIncident, "@" + addonseq.ToString(), Foraugh, ref  status);
                            }
                            else
                            {
                                ProcessNarrative(CheckValue(involvedPerson.Testimony[0].EX_DATA), associatedIncident, "@" + addonseq.ToString(),  ref  status);
                            }

                        }
					}
					else
					{
						// A victim gets no persons record, but its testimony is still written as a
						// witness statement and shares the addonseq numbering.
						if (involvedPerson.Testimony != null && involvedPerson.Testimony.Length > 0 && involvedPerson.Testimony[0] != null && !string.IsNullOrEmpty(involvedPerson.Testimony[0].EX_DATA))
						{
							addonseq = addonseq + 1;
							if (!string.IsNullOrEmpty(involvedPerson.PRS_NAME_FIRST) && !string.IsNullOrEmpty(involvedPerson.PRS_NAME_LAST))
							{
								string Foraugh = " FOR " + involvedPerson.PRS_NAME_FIRST + " " + involvedPerson.PRS_NAME_LAST;
								ProcessNarrative(CheckValue(involvedPerson.Testimony[0].EX_DATA), associatedIncident, "@" + addonseq.ToString(), Foraugh, ref status);
							}
							else
							{
								ProcessNarrative(CheckValue(involvedPerson.Testimony[0].EX_DATA), associatedIncident, "@" + addonseq.ToString(), ref status);
							}

						}
					}
                }
            }
            // Released only here, after the suspect 3 update that needed it.
            suspect1.Dispose();
            suspect1 = null;
        }

        /// <summary>
        /// Writes a booking record only when the first defendant's first state entry supplies an
        /// injured flag or an injury note. bookingCheck counts how many of the two were found, and
        /// at zero nothing is saved. ArrestNum is set in the same branch that can raise the count,
        /// so a saved booking always carries the case number.
        /// </summary>
        private void ProcessBooking(ArrestReport arrestReport, ref int status)
        {

            string bookingFile = string.Empty;
            int bookingCheck = 0;
            bookingFile = _dbHelper.QuasaLin.DataFilePath("BOOKING");
            if (arrestReport.Defendant != null && arrestReport.Defendant.Length > 0)
            {
                using (BookingDALC bookingDALC = new BookingDALC(bookingFile, _dbHelper.QuasaLin.LoggedInID, true, BtrFileMode.Normal, -1, " "))
                {
                    Booking booking = new Booking();
                    if (arrestReport.Defendant[0].DefendantState != null && arrestReport.Defendant[0].DefendantState.Length > 0)
                    {
                        booking.ArrestNum = arrestReport.ARR_CASE_NUM;
                        if (!string.IsNullOrEmpty(arrestReport.Defendant[0].DefendantState[0].PRSS_INJURED))
                        {
                            booking.VisibleInjuryOrIllnessYN = StringHelper.BoolString2YN(CheckValue(arrestReport.Defendant[0].DefendantState[0].PRSS_INJURED));
                            bookingCheck = bookingCheck + 1;
                        }
                        if (arrestReport.Defendant[0].DefendantState[0].InjuryNote != null && arrestReport.Defendant[0].DefendantState[0].InjuryNote.Length > 0)
                        {
                            booking.DescOfInjury = CheckValue(arrestReport.Defendant[0].DefendantState[0].InjuryNote[0].EX_DATA);
                            bookingCheck = bookingCheck + 1;
                        }
                    }
                    if (bookingCheck > 0)
                    {
                        if (!bookingDALC.InsertOrUpdate(booking))
                        {
                            status = 3;
                            throw new Exception("Failed to save the Booking record for '" + booking.ArrestNum + "'");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Each vehicle is matched by case, plate number, plate state and plate type. A vehicle
        /// with an empty plate number or plate state ends the loop, so the vehicles after it are
        /// skipped.
        /// </summary>
        private void ProcessVehicle(ArrestReport arrestReport, ref int status)
        {
            int numVehicles = 0;
            List<ArrestReportVehicle> vehicles;
            if (arrestReport.Vehicle != null)
            {
                vehicles = new List<ArrestReportVehicle>(arrestReport.Vehicle);
            }
            else
            {
                vehicles = new List<ArrestReportVehicle>();
            }

            string vehicleFile = string.Empty;
            vehicleFile = _dbHelper.QuasaLin.DataFilePath("VEH");

            using (VehDALC vehicleDALC = new VehDALC(vehicleFile, _dbHelper.QuasaLin.LoggedInID, true, BtrFileMode.Normal, -1, " "))
            {
                Veh vehicle = new Veh();
                // New sequence numbers continue from the count returned by this GetList with key
                // -1. A count of 3 makes the next new vehicles 4 and 5.
                numVehicles = vehicleDALC.GetList(vehicle, -1).Count;
                foreach (ArrestReportVehicle arrestVehicle in vehicles)
                {
                    if (string.IsNullOrEmpty(arrestVehicle.VEH_LIC_NUM) || string.IsNullOrEmpty(arrestVehicle.VEH_LIC_STATE)) { break; }
                    vehicle.tClearRec();
                    vehicle.Casenum = arrestReport.ARR_CASE_NUM;
                    vehicle.RegNum = CheckValue(arrestVehicle.VEH_LIC_NUM);
                    vehicle.RegState = CheckValue(arrestVehicle.VEH_LIC_STATE);
                    vehicle.PlateType = CheckValue(arrestVehicle.VEH_LIC_TYPE); 

                    // Looks up the vehicle with key 6 using the plate fields just set. A hit
                    // counts only when the first result belongs to this case; the stored buffer is
                    // then reused, which keeps the existing Seq and any fields this import leaves
                    // unset.
                    List<Veh> vehicles2 = vehicleDALC.GetList(vehicle, 6);

                    if (vehicles2.Count > 0 && vehicles2[0].Casenum == arrestReport.ARR_CASE_NUM)
                    {
                        vehicle.tRecBuffer = vehicles2[0].tRecBuffer;
                        vehicle.VIN = CheckValue(arrestVehicle.VEH_VIN);
                        vehicle.VehYr = CheckValue(arrestVehicle.VEH_YEAR);
                        if (TableContainsValue(LookupTableType.RMTables, "1800", CheckValue(arrestVehicle.VEH_MAKE))) { vehicle.Make = CheckValue(arrestVehicle.VEH_MAKE); }
                        vehicle.Model = CheckValue(arrestVehicle.VEH_MODEL);
                        if (TableContainsValue(LookupTableType.RMTables, "850", CheckValue(arrestVehicle.VEH_COLOR))) { vehicle.Color1 = CheckValue(arrestVehicle.VEH_COLOR); }
                        if (TableContainsValue(LookupTableType.RMTables, "1350", CheckValue(arrestVehicle.VEH_STYLE))) { vehicle.Style = CheckValue(arrestVehicle.VEH_STYLE); }

                        if (!vehicleDALC.InsertOrUpdate(vehicle))
                        {
                            status = 3;
                            throw new Exception("Failed to save the Vehicle record for '" + vehicle.Casenum + " # " + vehicle.Seq + "'");

                        }
                    }
                    else
                    {
                        // Insert path: the cleared record gets the next sequence number. Only
                        // newly inserted vehicles are linked to master vehicles through vehssn;
                        // the update path above does not link.
                        numVehicles++;
                        vehicle.Casenum = CheckValue(arrestReport.ARR_CASE_NUM);
                        vehicle.RegNum = CheckValue(arrestVehicle.VEH_LIC_NUM);
                        vehicle.RegState = CheckValue(arrestVehicle.VEH_LIC_STATE);
                        vehicle.PlateType = CheckValue(arrestVehicle.VEH_LIC_TYPE); 
                        vehicle.Seq = numVehicles.ToString();
                        vehicle.VIN = CheckValue(arrestVehicle.VEH_VIN);
                        vehicle.VehYr = CheckValue(arrestVehicle.VEH_YEAR);
                        if (TableContainsValue(LookupTableType.RMTables, "1800", CheckValue(arrestVehicle.VEH_MAKE))) { vehicle.Make = CheckValue(arrestVehicle.VEH_MAKE); }
                        vehicle.Model = CheckValue(arrestVehicle.VEH_MODEL);
                        if (TableContainsValue(LookupTableType.RMTables, "850", CheckValue(arrestVehicle.VEH_COLOR))) { vehicle.Color1 = CheckValue(arrestVehicle.VEH_COLOR); }
                        if (TableContainsValue(LookupTableType.RMTables, "1350", CheckValue(arrestVehicle.VEH_STYLE))) { vehicle.Style = CheckValue(arrestVehicle.VEH_STYLE); }

                        if (!vehicleDALC.InsertOrUpdate(vehicle))
                        {
                            status = 3;
                            throw new Exception("Failed to save the Vehicle record for '" + vehicle.Casenum + " # " + vehicle.Seq + "'");

                        }
                        try
                        {
                            // Runs after the save, so the buffer passed is the record as saved
                            // with its new Seq. A failure only sends a notification.
                            VehUtils.UpdateNMS3(vehssn, vehicle.tRecBuffer);
                        }
                        catch (Exception ex)
                        {
                            SendNotification(NotificationEventType.Error, "Failed to Update Master Vehicles on Import. Error message reported :" + ex.ToString(), NotificationCaseType.None, vehssn, "");
                        }
                        finally
                        {
                        }
                            
                    }
                }
            }

        }

        /// <summary>
        /// Writes an officer narrative: a header with sequence 1 and case type P under the given
        /// ID, then the text as numbered Narr records. It returns before writing anything when the
        /// report has no first narrative text.
        /// </summary>
        private void ProcessNarrative(ArrestReport arrestReport, string arrestOfficerID, ref int status)
        {
            string narrFile = string.Empty;
            string narrHeadFile = string.Empty;
            narrFile = _dbHelper.QuasaLin.DataFilePath("NARR");
            narrHeadFile = _dbHelper.QuasaLin.DataFilePath("NARRHEAD");

            using (NarrHeadDALC narrHeadDALC = new NarrHeadDALC(narrHeadFile, _dbHelper.QuasaLin.LoggedInID, true, BtrFileMode.Normal, -1, " "))
            {
                NarrHead narrHead = new NarrHead();

                if (arrestReport.Narrative == null || arrestReport.Narrative.Length == 0 || string.IsNullOrEmpty(arrestReport.Narrative[0].EX_DATA))
                {
                    return;
                }

                narrHead.CaseNum = arrestReport.ARR_CASE_NUM;
                narrHead.Seq = "1"; //always 1 as we only do unit or officer narratives
                narrHead.ID = arrestOfficerID;
                narrHead.Desc = "NARRATIVE FOR ARREST OFFICER";
                narrHead.CaseType = "P";

                if (!narrHeadDALC.InsertOrUpdate(narrHead))
                {
                    status = 3;
                    throw new Exception("Failed to save the NarrHead record for '" + narrHead.CaseNum + "'");
                }

                using (NarrDALC narrDALC = new NarrDALC(narrFile, _dbHelper.QuasaLin.LoggedInID, true, BtrFileMode.Normal, -1, " "))
                {
                    Narr narr = new Narr();

                    narr.CaseNum = arrestReport.ARR_CASE_NUM;
                    narr.ID = narrHead.ID;
                    if (!string.IsNullOrEmpty(arrestReport.Narrative[0].EX_DATA.Trim()))
                    {
                        // The RTF-formatted text is spread over numbered records. Each record's
                        // Variable receives the whole remaining string, which then advances by 995
                        // characters whenever it is longer than 994. A 2000-character text gives
                        // three records starting at offsets 0, 995 and 1990, with lengths 2000,
                        // 1005 and 10. The loop stops once only whitespace remains.
                        string narrativeString = StringHelper.GetRTFFormattedString(arrestReport.Narrative[0].EX_DATA.Trim());
                        int seqNumber = 1;
                        while (narrativeString.Trim() != "")
                        {
                            narr.Seq = seqNumber.ToString();
                            narr.Variable = narrativeString;

                            if (narrativeString.Length > 994)
                            {
                                narrativeString = narrativeString.Substring(995);
                            }
                            else
                            {
                                narrativeString = string.Empty;
                            }

                            if (!narrDALC.InsertOrUpdate(narr))
                            {
                                status = 3;
                                throw new Exception("Failed to save the Narrative record for '" + narr.CaseNum + "'");
                            }
                            seqNumber++;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Witness statement whose header description gets no name text.
        /// </summary>
        private void ProcessNarrative(string narrative, string arrestNumber, string narrativeID, ref int status)
        {
            ProcessNarrative(narrative, arrestNumber, narrativeID, string.Empty, ref status);           
        }

       private void ProcessNarrative(string narrative, string arrestNumber, string narrativeID, string personName, ref int status)
        {
            string narrFile = string.Empty;
            string narrHeadFile = string.Empty;
            narrFile = _dbHelper.QuasaLin.DataFilePath("NARR");
            narrHeadFile = _dbHelper.QuasaLin.DataFilePath("NARRHEAD");

            using (NarrHeadDALC narrHeadDALC = new NarrHeadDALC(narrHeadFile, _dbHelper.QuasaLin.LoggedInID, true, BtrFileMode.Normal, -1, " "))
            {
               
                NarrHead narrHead = new NarrHead();

             
                narrHead.CaseNum = arrestNumber;
                
                narrHead.Seq = "1";
                narrHead.ID = narrativeID;
               
                narrHead.Desc = "WITNESS STATEMENT" + personName;
                narrHead.CaseType = "W";

                if (!narrHeadDALC.InsertOrUpdate(narrHead))
                {
                    status = 3;
                    throw new Exception("Failed to save the NarrHead record for '" + narrHead.CaseNum + "'");
                }

                using (NarrDALC narrDALC = new NarrDALC(narrFile, _dbHelper.QuasaLin.LoggedInID, true, BtrFileMode.Normal, -1, " "))
                {
                    Narr narr = new Narr();

                    narr.CaseNum = arrestNumber;
                    narr.ID = narrHead.ID;
                    // An empty text still leaves the header saved, with no Narr records under it.
                    if (!string.IsNullOrEmpty(narrative))
                    {
                        string narrativeString = StringHelper.GetRTFFormattedString(narrative);
                        int seqNumber = 1;
                        while (narrativeString.Trim() != "")
                        {
                            narr.Seq = seqNumber.ToString();
                            narr.Variable = narrativeString;

                            if (narrativeString.Length > 994)
                            {
                                narrativeString = narrativeString.Substring(995);
                            }
                            else
                            {
                                narrativeString = string.Empty;
                            }

                            if (!narrDALC.InsertOrUpdate(narr))
                            {
                                status = 3;
                                throw new Exception("Failed to save the Narrative record for '" + narr.CaseNum + "'");
                            }
                            seqNumber++;
                        }
                    }
                }
            }
        }

        #endregion

        #region Utility methods

        /// <summary>
        /// Splits a single-line address into number, pre-direction, post-direction, suffix and
        /// name. "123 n main st" gives 123, N, ST and MAIN. Any exception returns null, and every
        /// caller checks for it.
        /// </summary>
        private Location GetLocationFromAddress(string addressLine)
        {
            // Tokens are removed in order: a leading numeric token, then a leading direction, then
            // a trailing direction, then the last remaining word as suffix; what is left becomes
            // the name. "500 SOUTH OAK AVE NW" gives 500, S, NW, AVE and OAK. A one-word line such
            // as "BROADWAY" contains no space, so it all becomes the name.
            int indexOfDelimiter = int.MinValue;
            Location loc = new Location();
            try
            {
                addressLine = addressLine.Trim().ToUpper();
                if (!string.IsNullOrEmpty(addressLine))
                {
                    // Periods become spaces and double spaces are then collapsed, so "N. MAIN"
                    // reads as "N MAIN" and the N is taken as a pre-direction.
                    addressLine = addressLine.Replace(".", " ");

                    //remove duplicate spaces within the string
                    while (addressLine.Contains("  ")) { addressLine = addressLine.Replace("  ", " "); }

                    //STREETNUM
                    indexOfDelimiter = addressLine.IndexOf(" ");

                    // The number is taken only when the text before the first space is numeric. A
                    // first token such as 123A stays in the line, is then tested as a direction,
                    // and ends up in the name.
                    if (indexOfDelimiter > 0 && StringHelper.IsNumeric(addressLine.Substring(0, indexOfDelimiter)))
                    {
                        loc.StreetNum = addressLine.Substring(0, indexOfDelimiter);
                        addressLine = addressLine.Substring(indexOfDelimiter + 1);
                    }

                    //STREETPREDIR
                    indexOfDelimiter = addressLine.IndexOf(" ");
                    if (indexOfDelimiter > 0)
                    {
                        // Full and abbreviated direction words both map to one- or two-letter
                        // codes. A first word that is not a direction stays in the line.
                        switch (addressLine.Substring(0, indexOfDelimiter))
                        {
                            case "N":
                            case "NORTH":
                                loc.StreetPreDir = "N";
                                addressLine = addressLine.Substring(indexOfDelimiter + 1);
                                break;
                            case "S":
                            case "SOUTH":
                                loc.StreetPreDir = "S";
                                addressLine = addressLine.Substring(indexOfDelimiter + 1);
                                break;
                            case "E":
                            case "EAST":
                                loc.StreetPreDir = "E";
                                addressLine = addressLine.Substring(indexOfDelimiter + 1);
                                break;
                            case "W":
                            case "WEST":
                                loc.StreetPreDir = "W";
                                addressLine = addressLine.Substring(indexOfDelimiter + 1);
                                break;
                            case "NW":
                            case "NORTHWEST":
                                loc.StreetPreDir = "NW";
                                addressLine = addressLine.Substring(indexOfDelimiter + 1);
                                break;
                            case "NE":
                            case "NORTHEAST":
                                loc.StreetPreDir = "NE";
                                addressLine = addressLine.Substring(indexOfDelimiter + 1);
                                break;
                            case "SW":
                            case "SOUTHWEST":
                                loc.StreetPreDir = "SW";
                                addressLine = addressLine.Substring(indexOfDelimiter + 1);
                                break;
                            case "SE":
                            case "SOUTHEAST":
                                loc.StreetPreDir = "SE";
                                addressLine = addressLine.Substring(indexOfDelimiter + 1);
                                break;
                            default:
                                break;
                        }
                    }

                    //STREETPOSTDIR
                    indexOfDelimiter = addressLine.LastIndexOf(" ");
                    // Checks the last word after the pre-direction has been removed. A line
                    // reduced to one word has no space, so it yields neither a post-direction nor
                    // a suffix.
                    if (indexOfDelimiter > 0)
                    {
                        switch (addressLine.Substring(indexOfDelimiter + 1))
                        {
                            case "N":
                            case "NORTH":
                                loc.StreetPostDir = "N";
                                addressLine = addressLine.Substring(0, indexOfDelimiter);
                                break;
                            case "S":
                            case "SOUTH":
                                loc.StreetPostDir = "S";
                                addressLine = addressLine.Substring(0, indexOfDelimiter);
                                break;
                            case "E":
                            case "EAST":
                                loc.StreetPostDir = "E";
                                addressLine = addressLine.Substring(0, indexOfDelimiter);
                                break;
                            case "W":
                            case "WEST":
                                loc.StreetPostDir = "W";
                                addressLine = addressLine.Substring(0, indexOfDelimiter);
                                break;
                            case "NW":
                            case "NORTHWEST":
                                loc.StreetPostDir = "NW";
                                addressLine = addressLine.Substring(0, indexOfDelimiter);
                                break;
                            case "NE":
                            case "NORTHEAST":
                                loc.StreetPostDir = "NE";
                                addressLine = addressLine.Substring(0, indexOfDelimiter);
                                break;
                            case "SW":
                            case "SOUTHWEST":
                                loc.StreetPostDir = "SW";
                                addressLine = addressLine.Substring(0, indexOfDelimiter);
                                break;
                            case "SE":
                            case "SOUTHEAST":
                                loc.StreetPostDir = "SE";
                                addressLine = addressLine.Substring(0, indexOfDelimiter);
                                break;
                            default:
                                break;
                        }
                    }

                    //STREETSUF
                    indexOfDelimiter = addressLine.LastIndexOf(" ");
                    // The last remaining word is taken as the suffix without checking it against
                    // any list. So "123 OAK HILL" gives suffix HILL and name OAK, while "123 MAIN"
                    // gives no suffix and name MAIN.
                    if (indexOfDelimiter > 0)
                    {
                        loc.StreetSuf = addressLine.Substring(indexOfDelimiter + 1);
                        addressLine = addressLine.Substring(0, indexOfDelimiter);
                    }

                    //STREETNAME
                    loc.StreetName = addressLine;
                }

            }
            catch (Exception ex)
            {
                // Any exception, including a null addressLine at Trim, yields null. Callers then
                // leave street parts unchanged but still copy city, state and zip.
                loc = null;
            }

            return loc;
        }

        /// <summary>
        /// A code counts as valid when the lookup returns a non-empty description for it from the
        /// table named by type and number string. An empty or null description means invalid.
        /// </summary>
        private bool TableContainsValue(LookupTableType tableType, string tableValue, string code)
        {
            if (!string.IsNullOrEmpty(_dbHelper.GetDescriptionFromCode(tableType, tableValue, code)))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Turns null into empty so record fields never receive null. Non-empty values, whitespace
        /// included, pass through untrimmed.
        /// </summary>
        private string CheckValue(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                value = string.Empty;
            }
            return value;
        }

        /// <summary>
        /// Matching is exact and case-sensitive. HIS gives H, UNK gives U, null or empty gives
        /// empty, and any other value, lowercase his included, gives N.
        /// </summary>
        private string GetPersonEthnicity(string inputValue)
        {
            if (string.IsNullOrEmpty(inputValue)) { return ""; }
            if (inputValue == "HIS") { return "H"; }
            if (inputValue == "UNK") { return "U"; }
            return "N";
        }
        #endregion
    }
}
