/*
 * Reads one crash case out of many record files and assembles it into a CrashReport, including its
 * units, people, vehicles, locations, property, officers and linked cases. GetCrashData is the
 * only public entry point. It loads the crash record, then every state-specific row into
 * _crashStateSpecific, and then calls loaders that each open their own DALC in a using block and
 * build one part of the report. Those loaders call FindObjectStateSpecificItems to attach the
 * state rows that match each object's GUID and node name, so the state rows must be loaded before
 * any object is built. The instance also carries _report, _personList and the agency code between
 * calls, and Dispose releases the lookup manager.
 */
namespace QuaveVik.Zalvero.Rms.Crash
{
    using System;
    using System.Collections.Generic;
    using QuaveVik.Zalvero.Common;
    using QuaveVik.Zalvero.Common.DataAccess;
    using QuaveVik.Zalvero.Common.Enumerations;
    using QuaveVik.Zalvero.Common.Objects;
    using QuaveVik.Zalvero.DataObjects;
    using Officer = QuaveVik.Zalvero.DataObjects.Officer;
    using QuaveVik.Zalvero.Rms.Crash.Objects;
    using QuaveVik.Zalvero.Business.Common;
    using QuaveVik.Zalvero.Common.Enumerations.Submissions;

    /// <summary>
    /// Takes a case number with CaseType "_crash" and extracts information out of the database
    /// tables loading it all into a GenericCaseReport derived CrashReport object.
    /// </summary>
    public class CrashBasedExtractor : IDisposable
    {
        #region Private Attributes
        /// <summary>
        /// Set by the first Dispose(bool) call; later calls see it and do nothing.
        /// </summary>
        private bool _disposed = false;
        /// <summary>
        /// A new report object that each GetCrashData call fills and returns.
        /// </summary>
        private CrashReport _report = new CrashReport();
        /// <summary>
        /// Field definitions read once in the constructor from the state fields XML file.
        /// GetStateDefinitionName searches them to give each state-specific row a field name and
        /// the node name that decides which object the row attaches to.
        /// </summary>
        private CrashStateFields _stateFields;
        /// <summary>
        /// Holds every state-specific row read by GetCrashStateData. FindObjectStateSpecificItems
        /// filters this list, so it must be filled before any object is built. Only the field
        /// initializer creates it and nothing here clears it, so rows from earlier GetCrashData
        /// calls on the same instance stay in the list.
        /// </summary>
        private List<CrashStateSpecific> _crashStateSpecific = new List<CrashStateSpecific>();

        /// <summary>
        /// Supplies data file paths, the starting path, the version and the department's city and
        /// state; every DALC and manager in the class is created from it. Dispose only drops this
        /// reference.
        /// </summary>
        private QuasaLin _quasaLin;

        private SubmissionType _submissionType = SubmissionType.None;

        /// <summary>
        /// Maps each person GUID to a 1-based number in the order the people are first loaded, for
        /// CrashPerson.PersonNumber. It is never reset, so numbering continues across GetCrashData
        /// calls on one instance.
        /// </summary>
        private Dictionary<Guid, int> _personList = new Dictionary<Guid, int>();

        /// <summary>
        /// Appended directly to QuasaLin.StartingPath with no separator inserted between them.
        /// </summary>
        const string _crashStateFieldsFile = "CrashStateFields.xml";

        /// <summary>
        /// Each node name below is compared with the CrashTable value of a state field definition,
        /// which GetStateDefinitionName copies into CrashStateSpecific.Table. A state row therefore
        /// attaches only to objects of the kind whose node name matches.
        /// </summary>
        const string crashNodeConstant = "crash";
        const string unitNodeConstant = "crunit";
        const string vehicleNodeConstant = "crveh";
        const string vehicleCommercialNodeConstant = "crvehcom";
        const string trailerNodeConstant = "crtrailr";
        const string ownerNodeConstant = "crowner";
        const string orgNodeConstant = "crorg";
        const string personInvolvedNodeConstant = "crperinv";
        const string personNodeConstant = "crperson";
        const string locationNodeConstant = "crloc";
        const string propertyNodeConstant = "crprop";
        const string violationNodeConstant = "crviol";

        /// <summary>
        /// Created in the constructor and disposed in Dispose. It supplies county names and, for NH
        /// departments, tells country codes apart from state codes.
        /// </summary>
        private LookupDataManager _lookupDataManager = null;
        /// <summary>
        /// Set by GetCrashData once the crash record is found. This happens before the location and
        /// person loaders run, so their lookups use the agency of the case being read.
        /// </summary>
        private string _agencyCodeFromCaseNumber = string.Empty;

        /// <summary>
        /// Nothing in the class assigns this field, so it keeps its default false and
        /// GetCaseOfficers always reads the officer records.
        /// </summary>
        private bool _excludeOfficerInformation;

        #endregion Private Attributes

        /// <summary>
        /// Constructor for CrashBasedExtractor class.
        /// </summary>
        /// <param name="quasaLin">The <see cref="QuasaLin"/> instance for this process. </param>
        /// <param name="submissionType">The submission type.</param>
        /// <remarks></remarks>
        public CrashBasedExtractor(QuasaLin quasaLin, SubmissionType submissionType)
        {
            // The same QuasaLin instance is shared by every DALC, manager and extractor this class
            // creates later.
            _quasaLin = quasaLin;
            _submissionType = submissionType;
            // The state field definitions are read once here and reused for every case this
            // instance extracts.
            _stateFields = new CrashStateFields(_quasaLin.StartingPath + _crashStateFieldsFile);
            // The lookup manager belongs to this extractor and is released in Dispose(bool).
            _lookupDataManager = new LookupDataManager(_quasaLin);
        }

        #region Implement IDisposable
        /// <summary>
        /// <see cref="System.IDisposable">IDisposable</see> interface Dispose method
        /// </summary>
        public void Dispose()
        {
            // Runs the managed cleanup, then tells the garbage collector that no finalization is
            // needed for this object.
            Dispose(true);
            // ReSharper disable RedundantCast
            GC.SuppressFinalize(this);
            // ReSharper restore RedundantCast
        }

        /// <summary>
        /// Class object destruction method
        /// </summary>
        protected internal void Dispose(bool disposing /*overloaded*/)
        {
            // Once the flag is set, a second Dispose call skips all of the work below.
            if (!_disposed)
            {
                // Managed members are released only when disposing is true; with false, only the
                // flag is set.
                if (disposing)
                {
                    if (_lookupDataManager != null)
                    {
                        // The manager is disposed and the field is set to null, so any lookup made
                        // after disposal fails instead of using a released object.
                        _lookupDataManager.Dispose();
                        _lookupDataManager = null;
                    }
                    if (_quasaLin != null)
                    {
                        // Only the reference is cleared and the QuasaLin object is not disposed
                        // here. GetCrashData needs _quasaLin, so the extractor cannot be used
                        // again after this.
                        _quasaLin = null;
                    }
                }
                _disposed = true;
            }
        }
        #endregion

        /// <summary>
        /// gets the case data using the information from the parameters.
        /// </summary>
        /// <param name="caseNumber">CaseNumber</param>
        /// <returns>CrashReport</returns>
        public CrashReport GetCrashData(string caseNumber)
        {
            // A new report is made on each call so that values from an earlier case cannot show up
            // in this one. _crashStateSpecific and _personList are not reset here.
            _report = new CrashReport();
            // Make sure that a record exists
            using (var crashDalc = new CrashDALC(_quasaLin.DataFilePath("CRASH")))
            {
                // The key carries only the case number. Get fills the remaining fields of
                // crashdata in place when a record is found.
                var crashdata = new QuaveVik.Zalvero.Common.Objects.Crash { AutoTrimFields = true, CaseNum = caseNumber };

                // When no crash record exists, control goes to the else branch, which throws, and
                // no report is returned.
                if (crashDalc.Get(ref crashdata))
                {
                    // Get the agency code for the case number for later use
                    using (var cnm = new CaseNumberManager(_quasaLin))
                    {
                        // This is stored before any loader runs, because FillLocationRecord,
                        // LoadCrashPerson and LoadVehicle pass it to the lookup manager.
                        _agencyCodeFromCaseNumber = cnm.GetAgencyCodeFromCaseNumber(caseNumber);
                    }

                    _report.CaseNumber = crashdata.CaseNum;
                    // The case type is fixed to Crsh here and is not read from the record.
                    _report.CaseType = CaseType.Crsh;
                    _report.Version = _quasaLin.GetVersionNumber();
                    _report.CreatedDate = crashdata.CreatedDate;
                    _report.CreatedTime = crashdata.CreatedTime;
                    _report.CreatedID = crashdata.CreatedID;
                    _report.ModifiedDate = crashdata.ModifiedDate;
                    _report.ModifiedTime = crashdata.ModifiedTime;
                    _report.ModifiedID = crashdata.ModifiedID;
                    // Officers are read early and on their own; they do not depend on the
                    // state-specific rows loaded later.
                    _report.Officers = GetCaseOfficers(caseNumber);

                    _report.Troop = crashdata.Troop;
                    _report.Barracks = crashdata.Barracks;
                    // Agency city and state come from the department settings in QuasaLin, not
                    // from the crash record, and are trimmed of padding.
                    _report.AgencyCity = _quasaLin.Depart.City.Trim();
                    _report.AgencyState = _quasaLin.Depart.State.Trim();

                    // Get the CaseGUID from the RmsLink record
                    var caseGuid = GetCaseGuid(caseNumber);
                    // CaseGUID is set only when the link record held a parseable GUID. Crash-level
                    // state items and the crash location are both matched against this case GUID.
                    if (StringHelper.IsGuid(caseGuid))
                    {
                        _report.CaseGUID = new Guid(caseGuid);
                    }
                    // end Get the CaseGUID from the RmsLink record

                    _report.CrashDate = crashdata.CrashDate.ToString();
                    _report.CrashTime = crashdata.CrashTime.ToString();
                    _report.ReportedDate = crashdata.ReportedDate.ToString();
                    _report.ReportedTime = crashdata.ReportedTime.ToString();
                    // The arrival date and time are copied only when a date is present; otherwise
                    // both report fields are left unset.
                    if (!string.IsNullOrEmpty(crashdata.ArrivedDate))
                    {
                        _report.ArrivedDate = crashdata.ArrivedDate.ToString();
                        _report.ArrivedTime = crashdata.ArrivedTime.ToString();
                    }
                    _report.ApprovalDate = crashdata.ApprovalDate.ToString();
                    _report.ApprovalTime = crashdata.ApprovalTime.ToString();
                    // Y/N flag columns are turned into booleans through
                    // StringHelper.GetBooleanValue.
                    _report.OUIinvolved = StringHelper.GetBooleanValue(crashdata.OUIinvolvedYN);
                    _report.Measurements = StringHelper.GetBooleanValue(crashdata.MeasurementsYN);
                    _report.PhotosTaken = StringHelper.GetBooleanValue(crashdata.PhotosTakenYN);
                    _report.Investigation = StringHelper.GetBooleanValue(crashdata.InvestigationYN);

                    // Get external form/state specific data
                    _report.StateReport = StringHelper.GetBooleanValue(crashdata.StateReportYN);
                    // Copied as stored. StateFormVersion is also the version passed to
                    // GetCrashStateData just below, so it decides which state rows and field
                    // definitions apply.
                    _report.StateCrashCaseID = crashdata.StateCrashCaseID;
                    _report.StateFormVersion = crashdata.StateFormVersion;
                    _report.StateFormRevisionDate = crashdata.StateFormRevisionDate;
                    _report.FirstHarmfulEventCode = crashdata.FirstHarmfulEventCode;
                    _report.FirstHarmfulEventLocCode = crashdata.FirstHarmfulEventLocCode;
                    _report.MannerCode = crashdata.MannerCode;
                    _report.InformationSourceTypeCode = crashdata.InformationSourceTypeCode;
                    _report.WeatherCondition1 = crashdata.WeatherConditionCode1;
                    _report.WeatherCondition2 = crashdata.WeatherConditionCode2;
                    _report.LightConditionCode1 = crashdata.LightConditionCode1;
                    _report.LightConditionCode2 = crashdata.LightConditionCode2;
                    _report.RoadSurfaceConditionCode = crashdata.RoadSurfaceConditionCode;
                    _report.ContribCircumstanceEnvironment1 = crashdata.EnvirContribCircCode1;
                    _report.ContribCircumstanceEnvironment2 = crashdata.EnvirContribCircCode2;
                    _report.ContribCircumstanceEnvironment3 = crashdata.EnvirContribCircCode3;
                    _report.ContribCircumstanceRoad1 = crashdata.RoadContribCircCode1;
                    _report.ContribCircumstanceRoad2 = crashdata.RoadContribCircCode2;
                    _report.ContribCircumstanceRoad3 = crashdata.RoadContribCircCode3;
                    _report.JunctionRelationCode = crashdata.JunctionRelationCode;
                    _report.SchoolBusRelatedCode = crashdata.SchoolBusRelatedCode;
                    _report.WorkZoneIndicationCode = crashdata.WorkZoneIndicationCode;
                    _report.WorkZoneTypeCode = crashdata.WorkZoneTypeCode;
                    _report.WorkZoneCrashLocCode = crashdata.WorkZoneCrashLocCode;
                    _report.WorkZoneWorkersPresCode = crashdata.WorkZoneWorkersPresCode;

                    // Get state specific fields
                    GetCrashStateData(caseNumber, _report.StateFormVersion, _quasaLin.Depart.State);

                    // Get state specific object fields
                    _report.CrashStateSpecificItems = FindObjectStateSpecificItems(_report.CaseGUID, crashNodeConstant);

                    // Get information for 1725-2008
                    // Crash Location
                    _report.Location = GetCrashLocation(caseNumber);

                    // Crash units
                    _report.Units = GetCrashUnits(caseNumber);

                    // Witnesses
                    _report.Witnesses = GetCrashWitnesses(caseNumber);

                    // Property and linked cases are loaded last. Like the location and units
                    // above, property items get their state-specific items from
                    // _crashStateSpecific, which is already filled by now.
                    _report.Property = GetCrashProperty(caseNumber);
                    _report.LinkedCases = GetCrashLinkedCases(caseNumber);
                }
                else
                {
                    // A missing case raises a plain Exception that names the case number; nothing
                    // is caught inside this method.
                    throw new Exception(string.Concat("Accident case ", caseNumber, " does not exist."));
                }
            }
            // Returns the object held in _report. GetPersonContactInformation reads
            // _report.CaseNumber while the report is still being built, so CaseNumber has to be
            // set before any person is loaded.
            return _report;
        }

        /// <summary>
        /// Collects the type and number of every case linked to this one. An outer scan walks the
        /// link records for the case number on key 2. Each record's LinkedCaseGUID is then looked
        /// up on key 0 through a second DALC, so the outer scan keeps its position. A linked GUID
        /// with no record is skipped.
        /// </summary>
        private List<CrashLinkedCase> GetCrashLinkedCases(string caseNum)
        {
            var caseList = new List<CrashLinkedCase>();
            // Get list of linked cases from RmsLink
            using (var rmsLinkDalc = new RmsLinkDALC(_quasaLin.DataFilePath("RMSLINK")))
            {
                var linkedKey = new RmsLink { CaseNum = caseNum };
                // The scan starts at the first record on key 2 that is greater than or equal to
                // the case number and follows GetNext while the status stays Success and the
                // record still belongs to this case number.
                rmsLinkDalc.GetGreaterOrEqual(ref linkedKey, 2);

                // The scan stops at the first failed read, including end of file, or at the first
                // record with a different case number. Both sides are trimmed, so a stored value
                // padded with spaces still matches a case number without padding.
                while (rmsLinkDalc.LastStatus == BtrStatus.Success &&
                       linkedKey.CaseNum.Trim() == caseNum.Trim())
                {
                    var guid = linkedKey.LinkedCaseGUID;
                    // A new handle is opened for each linked record and closed before GetNext
                    // moves the outer scan on.
                    using (var rmsLinkDalc2 = new RmsLinkDALC(_quasaLin.DataFilePath("RMSLINK")))
                    {
                        var link2 = new RmsLink();
                        link2.CaseGUID = guid;
                        rmsLinkDalc2.GetEqual(ref link2, 0);

                        // Only linked GUIDs that resolve to a record add an entry; the rest are
                        // dropped without notice.
                        if (rmsLinkDalc2.LastStatus == BtrStatus.Success)
                        {
                            var crashLinkedCase = new CrashLinkedCase
                                                     {
                                                         CaseType = link2.CaseType.Trim(),
                                                         CaseNum = link2.CaseNum.Trim()
                                                     };
                             caseList.Add(crashLinkedCase);
                        }
                    }
                    // GetNext advances on the same key 2 and refills linkedKey in place, which the
                    // while condition then checks.
                    rmsLinkDalc.GetNext(ref linkedKey, 2);
                }
            }
            return caseList;
        }

        /// <summary>
        /// Gets the list of officers associated to the case for the report.
        /// </summary>
        /// <param name="caseNumber"></param>
        /// <returns></returns>
        private List<Officer> GetCaseOfficers(string caseNumber)
        {
            // Builds the officer list from the officer records of this case, resolving each one
            // through CommonExtractor. An empty list is returned when there are no records or when
            // the exclude flag is set.
            var officers = new List<Officer>();

            // If this isn't true we can assume that we want the officer information
            if (!_excludeOfficerInformation)
            {
                using (var extractor = new CommonExtractor(_quasaLin))
                {
                    using (var officerDalc = new OfficerDALC(_quasaLin.DataFilePath("OFFICER")))
                    {
                        // The records are selected by case number and by the numeric value of
                        // CaseType.Crsh written as text, on key 0.
                        var key = new QuaveVik.Zalvero.Common.Objects.Officer { AutoTrimFields = true, CaseNum = caseNumber, CaseType = ((int)CaseType.Crsh).ToString() };

                        var officerList = officerDalc.GetList(key, 0);

                        foreach (var officer in officerList)
                        {
                            officer.AutoTrimFields = true;

                            // OfficerType is stored as text and converted with int.Parse, which
                            // throws FormatException on a non-numeric value and ends the whole
                            // extraction.
                            using (var extractedOfficer =
                                        extractor.GetOfficer(officer.OfficerID,
                                            (OfficerType)int.Parse(officer.OfficerType),
                                            officer.OfficerTypeRankingNumber))
                            {
                                // An officer whose resolved id is null or empty is left out of the
                                // list.
                                if (!string.IsNullOrEmpty(extractedOfficer.OfficerId))

                                    officers.Add(extractedOfficer);
                            }
                        }
                    }
                }
            }
            return officers;
        }

        /// <summary>
        /// Gets the rms cont records for the Crash report
        /// </summary>
        /// <param name="caseNumber">The case number to search for, must not be null</param>
        /// <param name="ssn">The people ssn to filter for, returns an empty list if null or empty</param>
        /// <returns></returns>
        private List<RMSCont> GetCrashRmsContRecords(string caseNumber, string ssn)
        {
            //Get all person cont recs but with rel type set to crash
            if (string.IsNullOrWhiteSpace(ssn))
                return new List<RMSCont>();

            // A blank SSN returns an empty list before the file is opened. Otherwise the list is
            // read on key 0 using the case number, the given SSN or id and the fixed case type
            // code shown in the key.
            using (var dalc = new RMSContDALC(_quasaLin.DataFilePath("RMSCONT")))
            {
                var key = new RMSCont { AutoTrimFields = true, CaseNumber = caseNumber, SSN = ssn, CaseType = "8" };
                return dalc.GetList(key, 0);
            }
        }

        /// <summary>
        /// Get all required fields from the CrSteDat table.
        /// </summary>
        private bool GetCrashStateData(string CaseNum, string StateVersionId, string State)
        {
            // Get a connection
            using (var crSteDatDalc = new CrSteDatDALC(_quasaLin.DataFilePath("CRSTEDAT")))
            {
                // State rows are selected by case number, department state and state form version
                // together, on key 0. A row stored under another version is not loaded.
                var key = new CrSteDat { AutoTrimFields = true, CaseNum = CaseNum, State = State, StateVersionID = StateVersionId };
                var items = crSteDatDalc.GetList(key, 0);

                // With no rows, nothing is added. The method returns true in every case, so
                // callers cannot tell an empty result from a full one.
                if (items.Count > 0)
                {
                    // We have one or more references to load
                    foreach (var crSteDat in items)
                    {
                        crSteDat.AutoTrimFields = true;

                        // Each row is converted and appended to _crashStateSpecific as it is read,
                        // so the list keeps the order of the rows in the file.
                        GetStateSpecific(crSteDat);
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Get state specific field values
        /// </summary>
        /// <param name="crSteDat"> Record containing related data</param>
        private void GetStateSpecific(CrSteDat crSteDat)
        {
            // Turns one state data record into a CrashStateSpecific and resolves its field name
            // and node name from the configuration before storing it.
            var state = new CrashStateSpecific();

            state.State = crSteDat.State;
            state.ItemNumber = crSteDat.OccurranceItemNumber.Trim();
            state.StateVersionID = crSteDat.StateVersionID.Trim();
            state.StateFieldID = crSteDat.StateFieldID.Trim();
            // ObjectGUID links the row to the report object it belongs to. A value that does not
            // parse leaves it unset, so the row matches no object's GUID.
            if (StringHelper.IsGuid(crSteDat.ObjectGUID))
            {
                state.ObjectGUID = new Guid(crSteDat.ObjectGUID);
            }
            // When the flag is "Y", a long value continues in the variable portion. The fixed part
            // is not trimmed, so its trailing spaces stay between the two parts: "ABC  " followed
            // by "DEF " gives "ABC  DEF".
            if (crSteDat.MoreDataInVarPortionYN == "Y")
            {
                state.FieldData = crSteDat.FieldData + crSteDat.VarPortion.Trim();
            }
            else
            {
                state.FieldData = crSteDat.FieldData.Trim();
            }
            // The length is kept as text and is not checked against FieldData.
            state.FieldDataLength = crSteDat.FieldDataLength.Trim();

            state.CreatedID = crSteDat.CreatedID.Trim();
            state.CreatedDate = crSteDat.CreatedDate;
            state.CreatedTime = crSteDat.CreatedTime;
            state.ModifiedID = crSteDat.ModifiedID.Trim();
            state.ModifiedDate = crSteDat.ModifiedDate;
            state.ModifiedTime = crSteDat.ModifiedTime;

            // Load the field name from the configuration fields collection
            GetStateDefinitionName(state);

            // Added to the shared list that FindObjectStateSpecificItems filters for each object.
            _crashStateSpecific.Add(state);
        }

        /// <summary>
        /// Finds the definition whose state and version match the row, whose FieldIndex equals the
        /// row's field id, and whose occurrence limit is not below the row's item number. It copies
        /// that definition's name and table onto the row. The method always returns true.
        /// </summary>
        private bool GetStateDefinitionName(CrashStateSpecific stateData)
        {
            int definitionOccurance;
            int thisStateOccurance;
            // A missing or non-numeric item number counts as occurrence 1.
            if (!int.TryParse(stateData.ItemNumber, out thisStateOccurance))
            {
                thisStateOccurance = 1;
            }
            // State and version are compared without regard to case by upper-casing both sides.
            // FieldIndex is compared exactly.
            foreach (var stateCrashFields in _stateFields.StateFields)
            {
                if (stateCrashFields.State.ToUpper() == stateData.State.ToUpper() &&
                   stateCrashFields.StateVersionID.ToUpper() == stateData.StateVersionID.ToUpper())
                {
                    foreach (var stateFieldDef in stateCrashFields.StateFields)
                    {
                        // A definition with no numeric occurrence limit allows only occurrence 1.
                        if (!int.TryParse(stateFieldDef.FieldOccurance, out definitionOccurance))
                        {
                            definitionOccurance = 1;
                        }
                        // A definition applies when its limit is at least the row's occurrence.
                        // With ItemNumber "3", a definition with FieldOccurance "2" is skipped and
                        // one with "5" matches.
                        if (stateFieldDef.FieldIndex == stateData.StateFieldID &&
                           thisStateOccurance <= definitionOccurance)
                        {
                            stateData.StateFieldName = stateFieldDef.FieldName;
                            stateData.Table = stateFieldDef.CrashTable;
                            // The break leaves only the inner loop. If another group has the same
                            // state and version and also matches, its definition overwrites this
                            // one. If nothing matches, no name or table is set on the row.
                            break;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Scans the whole shared list and builds a new list of items whose ObjectGUID and Table
        /// both match. The result is empty when nothing matches, including when it is called before
        /// GetCrashStateData.
        /// </summary>
        private List<CrashStateSpecificItem> FindObjectStateSpecificItems(Guid objectGuid, string crashTable)
        {
            var items = new List<CrashStateSpecificItem>();

            foreach (var stateData in _crashStateSpecific)
            {
                if (stateData.ObjectGUID == objectGuid &&
                   stateData.Table == crashTable)
                {
                    var stateSpecificItem = new CrashStateSpecificItem
                                            {
                                                FieldIndex = stateData.StateFieldID,
                                                FieldName = stateData.StateFieldName,
                                                FieldOccurance = stateData.ItemNumber,
                                                FieldData = stateData.FieldData
                                            };
                    items.Add(stateSpecificItem);
                }
            }

            return items;
        }

        /// <summary>
        /// Reads the link records for the case number and the crash case type on key 2, takes the
        /// first whose CaseNum equals the parameter exactly, and returns that record's CaseGUID.
        /// When none matches, it returns whatever CaseGUID the search key holds, so callers check
        /// the result with IsGuid before using it.
        /// </summary>
        private string GetCaseGuid(string CaseNum)
        {
            var guid = string.Empty;
            using (var rmsLinkDalc = new RmsLinkDALC(_quasaLin.DataFilePath("RMSLINK")))
            {
                var key = new RmsLink { AutoTrimFields = true, CaseNum = CaseNum, CaseType = ((int)CaseType.Crsh).ToString() };
                var items = rmsLinkDalc.GetList(key, 2);


                foreach (var item in items)
                {
                    item.AutoTrimFields = true;
                    // The list may hold records that do not equal the case number exactly, so this
                    // exact test picks the record; the first equal one wins.
                    if (item.CaseNum == CaseNum)
                    {
                        key = item;
                        break;
                    }
                }

                guid = key.CaseGUID;
            }
            return guid;
        }

        /// <summary>
        /// Reads the link records again to get the case GUID, then loads the location stored for
        /// that GUID as a crash location. Without a valid GUID, an empty CrashLocation is returned.
        /// </summary>
        private CrashLocation GetCrashLocation(string CaseNum)
        {
            var crashLocation = new CrashLocation();
            var caseGuid = GetCaseGuid(CaseNum);
            if (StringHelper.IsGuid(caseGuid))
            {
                crashLocation = GetLocation(new Guid(caseGuid), CrashLocationReferenceType.Crash);
            }
            return crashLocation;
        }

        /// <summary>
        /// Uses an empty reference point code, which the relative-location search below puts into
        /// its key.
        /// </summary>
        private CrashLocation GetLocation(Guid LocationGuid, CrashLocationReferenceType locationType)
        {
            return GetLocation(LocationGuid, locationType, string.Empty);
        }

        /// <summary>
        /// Builds one CrashLocation for an object. Plain records with order index 01 and 02 fill
        /// the main and intersecting street fields. Relative records with index 01, 02 and upward
        /// are added to RelativeLocations until the first missing index.
        /// </summary>
        private CrashLocation GetLocation(Guid LocationGuid, CrashLocationReferenceType locationType, string RelLocRefPointCode)
        {
            var crashLocation = new CrashLocation();
            using (var crLocDalc = new CrLocDALC(_quasaLin.DataFilePath("CRLOC")))
            {
                // The GUID is stored as 32 upper-case hex digits without hyphens, so
                // 12345678-9abc-def0-1234-56789abcdef0 is looked up as
                // 123456789ABCDEF0123456789ABCDEF0.
                var key = new CrLoc { AutoTrimFields = true, ObjectGUID = LocationGuid.ToString("N").ToUpper() };
                key.LocationReferenceType = ((int)locationType).ToString();
                key.RelativeLocationYN = "N";
                // The order index is two characters padded with zeros, so "1" becomes "01".
                key.OrderIndex = "1".PadLeft(2, '0');

                if (crLocDalc.Get(ref key))
                {
                    FillLocationRecord(crashLocation, key, 1);
                }

                // The record is cleared so that fields read from the first record do not stay in
                // the key for the second lookup.
                key.tClearRec();
                key.ObjectGUID = LocationGuid.ToString("N").ToUpper();
                key.LocationReferenceType = ((int)locationType).ToString();
                key.RelativeLocationYN = "N";
                key.OrderIndex = "2".PadLeft(2, '0');

                if (crLocDalc.Get(ref key))
                {
                    // The second plain record is written into the same CrashLocation as the cross
                    // street.
                    FillLocationRecord(crashLocation, key, 2);
                }

                // The key is not cleared inside this loop; each pass sets the search fields again.
                // The loop stops at the first missing index, so with relative indexes 01, 02 and
                // 04 stored, only two relative locations are loaded.
                int index = 1;
                while (true)
                {
                    key.ObjectGUID = LocationGuid.ToString("N").ToUpper();
                    key.LocationReferenceType = ((int)locationType).ToString();
                    key.RelativeLocationYN = "Y";
                    key.RelLocRefPointCode = RelLocRefPointCode;
                    key.OrderIndex = index.ToString().PadLeft(2, '0');

                    if (!crLocDalc.Get(ref key))
                        break;

                    FillRelativeLocationRecord(crashLocation, key);
                    index++;
                }
            }
            // When no record was found, the returned location keeps its initial values. Callers
            // test ObjectGUID against Guid.Empty to detect that case.
            return crashLocation;
        }
        private void FillLocationRecord(CrashLocation crashLocation, CrLoc crLoc)
        {
            // Passes 0, which the overload treats like 2: any value other than 1 sends street and
            // highway data to the intersecting fields.
            FillLocationRecord(crashLocation, crLoc, 0);
        }
        /// <summary>
        /// Copies one location record into crashLocation. A crossStreetNumber of 1 fills the main
        /// street and highway fields, and any other value fills the intersecting ones. The
        /// remaining fields are assigned on every call, so when the 02 record is filled after 01,
        /// values such as Jur, Zip, county and coordinates come from the 02 record.
        /// </summary>
        private void FillLocationRecord(CrashLocation crashLocation, CrLoc crLoc, int crossStreetNumber)
        {
            if (StringHelper.IsGuid(crLoc.ObjectGUID))
            {
                crashLocation.ObjectGUID = new Guid(crLoc.ObjectGUID);
            }
            crashLocation.LocationReferenceType = crLoc.LocationReferenceType;
            crashLocation.ObjectGuidType = crLoc.ObjectGuidType;
            if (StringHelper.IsGuid(crLoc.LocationID))
            {
                crashLocation.LocationID = new Guid(crLoc.LocationID);
            }
            crashLocation.Jur = crLoc.Jur;
            crashLocation.State = crLoc.State;
            crashLocation.Zip = crLoc.Zip;
            crashLocation.SiteNum = crLoc.SiteNum;
            crashLocation.LocationName = crLoc.LocationName;
            crashLocation.OnRampYN = crLoc.OnRampYN;
            if (crossStreetNumber == 1)
            {
                crashLocation.StreetNum = crLoc.StreetNum;
                crashLocation.StreetPreDir = crLoc.StreetPreDir;
                crashLocation.StreetName = crLoc.StreetName;
                if (_quasaLin.Depart.State == "CT") // CT uses highway IDs instead of street names for the specified location.
                    crashLocation.StreetName = crLoc.StreetName.Trim() != "" ? crLoc.StreetName : crLoc.HighwayID;
                crashLocation.StreetPostDir = crLoc.StreetPostDir;
                crashLocation.StreetSuf = crLoc.StreetSuf;
                crashLocation.StreetExtension = crLoc.StreetExtension;
                crashLocation.StreetApt = crLoc.StreetApt;

                crashLocation.HighwayID = crLoc.HighwayID;
                crashLocation.HighwayDirectionCode = crLoc.HighwayDirectionCode;
                crashLocation.HighwayExitNumberID = crLoc.HighwayExitNumberID;
            }
            else
            {
                crashLocation.StreetNumIntersecting = crLoc.StreetNum;
                crashLocation.StreetPreDirIntersecting = crLoc.StreetPreDir;
                crashLocation.StreetNameIntersecting = crLoc.StreetName;
                crashLocation.StreetPostDirIntersecting = crLoc.StreetPostDir;
                crashLocation.StreetSufIntersecting = crLoc.StreetSuf;
                crashLocation.StreetExtensionIntersecting = crLoc.StreetExtension;
                crashLocation.StreetAptIntersecting = crLoc.StreetApt;

                crashLocation.HighwayIDIntersecting = crLoc.HighwayID;
                crashLocation.HighwayDirectionCodeIntersecting = crLoc.HighwayDirectionCode;
                crashLocation.HighwayExitNumberIDIntersecting = crLoc.HighwayExitNumberID;
            }
            crashLocation.StreetTotalLanesQuantity = crLoc.StreetTotalLanesQuantity;
            crashLocation.StreetTrafficwayDescCode = crLoc.StreetTrafficwayDescCode;
            crashLocation.Zone = crLoc.Zone;
            crashLocation.LocationTypeCode = crLoc.LocationTypeCode;
            crashLocation.CityVillageOrTownshipCode = crLoc.CityVillageOrTownshipCode;
            crashLocation.FIPSPlaceCode = crLoc.FIPSPlaceCode;
            crashLocation.AreaBndCoordLstInVarPorYN = crLoc.AreaBndCoordLstInVarPorYN;
            crashLocation.WithinCityCode = crLoc.WithinCityCode;
            crashLocation.CountyCode = crLoc.CountyCode;
            crashLocation.CountyName = crLoc.CountyName;
            // When the record stores no county name, it is looked up from CountyCode in state
            // lookup table 8265 with the case's agency code.
            if (String.IsNullOrEmpty(crashLocation.CountyName))
            {
                crashLocation.CountyName = _lookupDataManager.GetDescriptionFromCode(LookupTableType.State, "8265", crashLocation.CountyCode,
                                                                                     _agencyCodeFromCaseNumber);
            }
            crashLocation.City = crLoc.City;
            crashLocation.Latitude = crLoc.Latitude;
            crashLocation.Longitude = crLoc.Longitude;
            crashLocation.IntersectionTypeCode = crLoc.IntersectionTypeCode;
            crashLocation.BridgeStructureID = crLoc.BridgeStructureID;
            crashLocation.RuralOrUrbanCode = crLoc.RuralOrUrbanCode;
            crashLocation.RoadwayRailwayCrossingID = crLoc.RoadwayRailwayCrossingID;
            // State items are matched on LocationID, not ObjectGUID. Both plain records add to the
            // same object, so items for both LocationIDs collect here, and they are added twice
            // when the two records share a LocationID.
            crashLocation.CrashStateSpecificItems.AddRange(FindObjectStateSpecificItems(crashLocation.LocationID, locationNodeConstant));
            crashLocation.RelLocDistance = crLoc.RelLocDistance;
            crashLocation.RelLocDistanceMeasure = crLoc.RelLocDistanceMeasure;
            crashLocation.RelLocDirection = crLoc.RelLocDirection;
            crashLocation.RelLocRefPointCode = crLoc.RelLocRefPointCode;
            crashLocation.RelLocRefPointSupplCode = crLoc.RelLocRefPointSupplCode;
            crashLocation.NearestLandmarkName = crLoc.NearestLandmarkName;
            crashLocation.NearestMileMarker = crLoc.NearestMileMarker;
            crashLocation.NearestNode = crLoc.NearestNode;
            crashLocation.BetweenNode1 = crLoc.BetweenNode1;
            crashLocation.BetweenNode2 = crLoc.BetweenNode2;
        }
        /// <summary>
        /// Each relative record becomes its own CrashLocation filled as a main street and is
        /// appended to the parent. The list is created only when the first relative record arrives.
        /// </summary>
        private void FillRelativeLocationRecord(CrashLocation crashLocation, CrLoc crLoc)
        {
            var crashRelLocation = new CrashLocation();
            FillLocationRecord(crashRelLocation, crLoc, 1);
            // RelativeLocations stays null when the object has no relative records, so readers
            // must check it for null.
            if (crashLocation.RelativeLocations == null) crashLocation.RelativeLocations = new List<CrashLocation>();
            crashLocation.RelativeLocations.Add(crashRelLocation);
        }

        private List<CrashPersonInvolved> GetCrashWitnesses(string CaseNum)
        {
            // Collects every person on the case whose involvement code is Witness and whose person
            // and involvement records both load.
            var witnesses = new List<CrashPersonInvolved>();

            // Get Infomration on Witnesses
            using (var crPerInvDalc = new CrPerInvDALC(_quasaLin.DataFilePath("CRPERINV")))
            {
                var key = new CrPerInv { AutoTrimFields = true, CaseNum = CaseNum };
                // Reads all person-involvement records of the case on key 3 and keeps only the
                // witnesses.
                var witnessList = crPerInvDalc.GetList(key, 3);
                using (var cnm = new CaseNumberManager(_quasaLin))
                {
                    cnm.GetAgencyCodeFromCaseNumber(CaseNum);
                }
                foreach (var witness in witnessList)
                {
                    witness.AutoTrimFields = true;

                    // The stored code is trimmed before it is compared with the Witness constant.
                    if (witness.PersonInvolvementTypeCode.Trim() == QuaveVik.Zalvero.Common.Constants.PersonInvolvementSpecific.Witness)
                    {
                        CrashPersonInvolved crashWitness = new CrashPersonInvolved();

                        // An empty unit GUID is used in the involvement key; a witness is added
                        // only when LoadCrashPersonInvolved finds that record.
                        if (LoadCrashPersonInvolved(crashWitness, witness.CrPersonGUID, string.Empty, witness.PersonInvolvementTypeCode))
                        {
                            witnesses.Add(crashWitness);
                        }
                    }
                }
            }
            return witnesses;
        }

        private List<CrashUnit> GetCrashUnits(string CaseNum)
        {
            // Reads the case's units by state form unit number and turns each one into a person
            // unit or a vehicle unit.
            var crashUnits = new List<CrashUnit>();

            // Get a connection
            using (var crUnitDalc = new CrUnitDALC(_quasaLin.DataFilePath("CRUNIT")))
            {
                var unitList = new List<CrUnit>();
                // Numbers 1 to 998 are tried and reading stops at the first missing one, so unit
                // numbers must run on from 1 without gaps. With units 1, 2 and 4 stored, only 1
                // and 2 are loaded.
                const int MAX_UNITS_IN_A_CRASH_STUDY = 999;
                for (var index = 1; index < MAX_UNITS_IN_A_CRASH_STUDY; index++)
                {
                    var key = new CrUnit { AutoTrimFields = true, CaseNum = CaseNum, StateFormUnitNumber = index.ToString() };
                    if (!crUnitDalc.Get(ref key))
                        break;

                    unitList.Add(key);
                }
                foreach (var unit in unitList)
                {
                    var crashUnit = new CrashUnit();

                    // See if there is associated reference
                    if (int.TryParse(unit.UnitTypeCode.Trim(), out var unitType))
                    {
                        // The parsed number is cast to the enum without checking that it is
                        // defined. A code that does not parse leaves UnitType at its initial
                        // value.
                        crashUnit.UnitType = (enCrashUnitType)unitType;
                    }

                    if (StringHelper.IsGuid(unit.CrUnitGUID))
                    {
                        // State items for the unit are matched on this GUID; a unit without a
                        // valid one gets no unit-level items.
                        crashUnit.CrUnitGUID = new Guid(unit.CrUnitGUID);
                    }
                    crashUnit.StateFormUnitNumber = unit.StateFormUnitNumber.Trim();
                    crashUnit.UnitNameForNarrative = unit.UnitNameForNarrative.Trim();
                    // Get state specific information
                    crashUnit.CrashStateSpecificItems.AddRange(FindObjectStateSpecificItems(crashUnit.CrUnitGUID, unitNodeConstant));

                    // Pedestrian, Bicyclist and Passenger units carry a person. Every other unit
                    // type, including an unparsed one, is loaded as a vehicle.
                    if (crashUnit.UnitType == enCrashUnitType.Pedestrian |
                        crashUnit.UnitType == enCrashUnitType.Bicyclist |
                        crashUnit.UnitType == enCrashUnitType.Passenger)
                    {
                        // The three conditions are combined with the non-short-circuit operator,
                        // so all three comparisons are evaluated; the result is the same as with
                        // the short-circuit form.
                        crashUnit.Person = GetCrashPerson(unit);
                    }
                    else
                    {
                        crashUnit.Vehicle = GetCrashVehicle(unit);
                    }
                    crashUnits.Add(crashUnit);
                }
            }
            return crashUnits;
        }

        /// <summary>
        /// Fills vehicle.Commercial from the commercial vehicle record, including the carrier
        /// organization and the state items tied to the unit. It always returns true.
        /// </summary>
        private bool LoadVehicleCommercial(CrashVehicle vehicle, CrVehCom crVehicle, CrUnit Unit)
        {
            vehicle.Commercial = new CrashVehicleCommercial();
            // The carrier is loaded through GetOrganization, which returns an empty organization
            // when the carrier GUID is not valid or has no record.
            vehicle.Commercial.Carrier = GetOrganization(crVehicle.CarrierCrOrgGUID);
            vehicle.Commercial.AxleQuantity = crVehicle.AxleQuantity.Trim();
            vehicle.Commercial.TireQuantity = crVehicle.TireQuantity.Trim();
            vehicle.Commercial.CurrentWeight = crVehicle.CurrentWeight.Trim();
            vehicle.Commercial.GrossLadenUnitWeight = crVehicle.GrossLadenUnitWeight.Trim();
            vehicle.Commercial.GrossLadenSumWeight = crVehicle.GrossLadenSumWeight.Trim();
            vehicle.Commercial.UnladenWeightMeasure = crVehicle.UnladenWeightMeasure.Trim();
            vehicle.Commercial.CommercialVehConfigCode = crVehicle.CommercialVehConfigCode.Trim();
            vehicle.Commercial.VehicleCargoBodyTypeCode = crVehicle.VehicleCargoBodyTypeCode.Trim();
            vehicle.Commercial.HazMatPlacardIndication = crVehicle.HazMatPlacardIndication.Trim();
            vehicle.Commercial.HazMatPlacardNumberText = crVehicle.HazMatPlacardNumberText.Trim();
            vehicle.Commercial.HazMatPlacardSuffixText = crVehicle.HazMatPlacardSuffixText.Trim();
            vehicle.Commercial.HazMatCargoReleaseCode = crVehicle.HazMatCargoReleaseCode.Trim();
            vehicle.Commercial.HazmatTransportingCode = crVehicle.HazmatTransportingCode.Trim();
            vehicle.Commercial.GVWRMaxLoadWeight = crVehicle.GVWRMaxLoadWeight.Trim();
            vehicle.Commercial.RegisteredMaxLoadWeight = crVehicle.RegisteredMaxLoadWeight.Trim();
            vehicle.Commercial.CDLClassCode = crVehicle.CDLClassCode.Trim();
            if (StringHelper.IsGuid(crVehicle.CarrierCrOrgGUID))
            {
                vehicle.Commercial.CarrierCrOrgGUID = new Guid(crVehicle.CarrierCrOrgGUID);
            }
            // The carrier number is the trimmed prefix followed by the trimmed number, so "US" and
            // "123" give "US123".
            vehicle.Commercial.CarrierUSDOTNumber = crVehicle.CarrierUSDOTNumPref.Trim() + crVehicle.CarrierUSDOTNumber.Trim();
            vehicle.Commercial.CarrierStateIDStateCode = crVehicle.CarrierStateIDStateCode.Trim();
            vehicle.Commercial.CommercialCarrierStateID = crVehicle.CommercialCarrierStateID.Trim();
            vehicle.Commercial.CarrierOtherIdTypeCode = crVehicle.CarrierOtherIdTypeCode.Trim();
            vehicle.Commercial.CarrierOperationTypeCode = crVehicle.CarrierOperationTypeCode.Trim();
            vehicle.Commercial.CarrierOtherID = crVehicle.CarrierOtherID.Trim();
            // The unit GUID is checked only for being non-blank; new Guid throws FormatException
            // when it is present but not a valid GUID.
            if (Unit.CrUnitGUID.Trim() != string.Empty)
            {
                vehicle.Commercial.CrashStateSpecificItems.AddRange(FindObjectStateSpecificItems(new Guid(Unit.CrUnitGUID), vehicleCommercialNodeConstant));
            }
            return true;
        }

        private List<CrashViolation> GetDriverViolations(Guid CrPersonGUID)
        {
            // Loads every violation recorded against one person and attaches the violation-level
            // state items to each.
            var violations = new List<CrashViolation>();

            // Get Information on Violations
            using (var crViolDalc = new CrViolDALC(_quasaLin.DataFilePath("CRVIOL")))
            {
                // The violator is matched in the hex-only upper-case GUID form on external key 1.
                var key = new CrViol { AutoTrimFields = true, ViolatorGUID = CrPersonGUID.ToString("N").ToUpper() };
                var violationList = crViolDalc.GetList(key, 1); // External Key 1 - ViolatorGUID
                foreach (var violation in violationList)
                {
                    violation.AutoTrimFields = true;

                    var crashViolation = new CrashViolation();

                    crashViolation.ACDcode = violation.ACDcode.Trim();
                    crashViolation.ChapSecSeq = violation.ChapSecSeq.Trim();
                    crashViolation.Chapter = violation.Chapter.Trim();
                    crashViolation.CitationNum = violation.CitationNum.Trim();
                    crashViolation.CitationOffenseGUID = violation.CitationOffenseGUID.Trim();
                    crashViolation.CourtComplaintCode = violation.CourtComplaintCode.Trim();
                    crashViolation.CreatedDate = violation.CreatedDate;
                    crashViolation.CreatedTime = violation.CreatedTime;
                    crashViolation.CreatedID = violation.CreatedID.Trim();
                    // CrViolGUID and ViolatorGUID are set only when they parse; the other fields
                    // are copied as trimmed text.
                    if (StringHelper.IsGuid(violation.CrViolGUID))
                    {
                        crashViolation.CrViolGUID = new Guid(violation.CrViolGUID);
                    }
                    crashViolation.Desc = violation.Desc.Trim();
                    crashViolation.ModifiedDate = violation.ModifiedDate;
                    crashViolation.ModifiedTime = violation.ModifiedTime;
                    crashViolation.ModifiedID = violation.ModifiedID.Trim();
                    crashViolation.OrderIndex = violation.OrderIndex.Trim();
                    crashViolation.Section = violation.Section.Trim();
                    crashViolation.StateViolationCode = violation.StateViolationCode.Trim();
                    crashViolation.TrafficCourtCode = violation.TrafficCourtCode.Trim();
                    crashViolation.ViolationRecipientCode = violation.ViolationRecipientCode.Trim();
                    if (StringHelper.IsGuid(violation.ViolatorGUID))
                    {
                        crashViolation.ViolatorGUID = new Guid(violation.ViolatorGUID);
                    }
                    crashViolation.ViolatorType = violation.ViolatorType;
                    crashViolation.SmartCode = violation.SmartCode;
                    crashViolation.CrashStateSpecificItems.AddRange(FindObjectStateSpecificItems(new Guid(violation.CrViolGUID), violationNodeConstant));
                    violations.Add(crashViolation);
                }
            }
            return violations;
        }

        /// <summary>
        /// Get the list of vehicle owners
        /// </summary>
        /// <param name="PropertyOwnedGUID"></param>
        /// <param name="CaseNumber"></param>
        /// <returns></returns>
        private List<CrashEntity> GetVehicleOwners(Guid PropertyOwnedGUID, string CaseNumber)
        {
            // Reads all owner records of the case on key 3 and keeps those whose owned property
            // GUID equals the given GUID. GetVehicleOwners is called with the unit's GUID, so
            // vehicle owners are tied to the unit. Person owners and organization owners are both
            // returned as CrashEntity.
            var owners = new List<CrashEntity>();
            using (var crOwnerDalc = new CrOwnerDALC(_quasaLin.DataFilePath("CROWNER")))
            {
                var key = new CrOwner { AutoTrimFields = true, CaseNum = CaseNumber };
                var list = crOwnerDalc.GetList(key, 3); // External key three check Owned Property GUID
                foreach (var owner in list)
                {
                    owner.AutoTrimFields = true;
                    // The comparison is done in memory against the hex-only upper-case form of the
                    // GUID.
                    if (owner.OwnedPropertyGUID == PropertyOwnedGUID.ToString("N").ToUpper())
                    {
                        // Owner type "0" marks a person; every other value, even an unknown one,
                        // is loaded as an organization.
                        if (owner.OwnerType.Trim() == 0.ToString())
                        {
                            var ownerPerson = LoadPersonOwner(owner);
                            // This replaces the PropertyOwner code that LoadPersonOwner sets, so
                            // vehicle owners carry the Owner code and property owners keep
                            // PropertyOwner.
                            ownerPerson.PersonInvolvementTypeCode = QuaveVik.Zalvero.Common.Constants.PersonInvolvementSpecific.Owner;
                            ownerPerson.OrderIndex = owner.OwnersOrderIndex;
                            owners.Add(ownerPerson);
                        }
                        else
                        {
                            // 1 = Business
                            // 2 = Government (For information purpose)
                            // 3 = school district (For information purpose)
                            var ownerOrg = LoadOrganizationOwner(owner);
                            ownerOrg.OrderIndex = owner.OwnersOrderIndex;
                            owners.Add(ownerOrg);
                        }
                    }
                }
            }
            return owners;
        }

        private CrashEntity GetPropertyOwner(Guid PropertyOwnedGUID, string CaseNumber)
        {
            // Returns the first owner of the given property, as a person or an organization. When
            // no owner record matches, it returns a new empty CrashEntity.
            var owner = new CrashEntity();
            using (var crOwnerDalc = new CrOwnerDALC(_quasaLin.DataFilePath("CROWNER")))
            {
                var key = new CrOwner { AutoTrimFields = true, CaseNum = CaseNumber };
                var list = crOwnerDalc.GetList(key, 3);// External key three check Owned Property GUID
                foreach (var pOwner in list)
                {
                    pOwner.AutoTrimFields = true;
                    if (pOwner.OwnedPropertyGUID == PropertyOwnedGUID.ToString("N").ToUpper())
                    {
                        // Either branch breaks after the first matching record, so any further
                        // owners of the same property are ignored.
                        if (pOwner.OwnerType.Trim() == 0.ToString())
                        {
                            owner = LoadPersonOwner(pOwner);
                            break;
                        }

                        owner = LoadOrganizationOwner(pOwner);
                        break;
                    }
                }
            }
            return owner;
        }

        /// <summary>
        /// Loads the owner's person record, marks the person as a property owner, and adds the
        /// owner-level state items.
        /// </summary>
        private CrashPerson LoadPersonOwner(CrOwner crOwner)
        {
            var ownerPerson = new CrashPerson();
            LoadCrashPerson(ownerPerson, crOwner.OwnerGUID);
            ownerPerson.PersonInvolvementTypeCode = QuaveVik.Zalvero.Common.Constants.PersonInvolvementSpecific.PropertyOwner; //Refers to 1725-2008 Owner code 7.
            // When the license or non-motorist address lookup found nothing, or the person record
            // was not loaded, the owner registration address is tried instead.
            if (ownerPerson.PersonAddress == null || ownerPerson.PersonAddress.ObjectGUID == Guid.Empty)
            {
                ownerPerson.PersonAddress = GetLocation(ownerPerson.CrEntityGUID, CrashLocationReferenceType.OwnerRegistrationAddress);
            }
            // These owner items are added in addition to the person-level items that
            // LoadCrashPerson already attached.
            ownerPerson.CrashStateSpecificItems.AddRange(FindObjectStateSpecificItems(ownerPerson.CrEntityGUID, ownerNodeConstant));
            return ownerPerson;
        }

        private CrashOrganization LoadOrganizationOwner(CrOwner crOwner)
        {
            // An organization that is not found comes back empty, and its state items are then
            // matched against that empty entity's GUID.
            var owner = GetOrganization(crOwner.OwnerGUID);
            owner.CrashStateSpecificItems.AddRange(FindObjectStateSpecificItems(owner.CrEntityGUID, ownerNodeConstant));
            return owner;
        }

        private List<CrashTrailer> GetTrailers(string CrUnitGUID)
        {
            // Loads the trailers of one unit. Nothing is read when the unit GUID is not valid.
            var trailers = new List<CrashTrailer>();
            if (StringHelper.IsGuid(CrUnitGUID))
            {
                using (var crTrailrDalc = new CrTrailrDALC(_quasaLin.DataFilePath("CRTRAILR")))
                {
                    var key = new CrTrailr { AutoTrimFields = true };

                    // Trailer numbers 1 to 9 are tried. Unlike units, a missing number does not
                    // stop the loop, and every record returned for a number is loaded.
                    const int MAX_TRAILERS = 10;
                    for (var index = 1; index < MAX_TRAILERS; index++)
                    {
                        // The key is cleared for each number so no field from the previous pass
                        // narrows the next search.
                        key.tClearRec();
                        key.CrUnitGUID = CrUnitGUID;
                        key.StateFormTrailerNumber = index.ToString();
                        var list = crTrailrDalc.GetList(key, 1);// ExternalKey1
                        foreach (var trail in list)
                        {
                            trail.AutoTrimFields = true;
                            var trailer = new CrashTrailer();
                            if (StringHelper.IsGuid(trail.CrTrailrGUID))
                            {
                                trailer.CrTrailrGUID = new Guid(trail.CrTrailrGUID);
                            }
                            trailer.CrUnitGUID = new Guid(CrUnitGUID);
                            trailer.GVWRMaximumLoadWeight = trail.GVWRMaximumLoadWeight.Trim();
                            trailer.HazMatCargoReleaseCode = trail.HazMatCargoReleaseCode.Trim();
                            trailer.HazMatPlacardIndication = trail.HazMatPlacardIndication.Trim();
                            trailer.HazMatPlacardNumberText = trail.HazMatPlacardNumberText.Trim();
                            trailer.HazMatPlacardSuffixText = trail.HazMatPlacardSuffixText.Trim();
                            trailer.HazmatTransportingCode = trail.HazmatTransportingCode.Trim();
                            trailer.RegIssuedDate = trail.RegIssuedDate;
                            trailer.RegisteredMaxLoadWeight = trail.RegisteredMaxLoadWeight;
                            trailer.RegNum = trail.RegNum;
                            trailer.RegState = trail.RegState;
                            trailer.StateFormTrailerNumber = trail.StateFormTrailerNumber;
                            trailer.TrailerTypeCode = trail.TrailerTypeCode;
                            trailer.VehicleCargoBodyType = trail.VehicleCargoBodyType;
                            trailer.VIN = trail.VIN;
                            trailer.CreatedDate = trail.CreatedDate;
                            trailer.CreatedTime = trail.CreatedTime;
                            trailer.CreatedID = trail.CreatedID;
                            trailer.ModifiedDate = trail.ModifiedDate;
                            trailer.ModifiedTime = trail.ModifiedTime;
                            trailer.ModifiedID = trail.ModifiedID;
                            // Let's get the state specific items
                            trailer.CrashStateSpecificItems.AddRange(FindObjectStateSpecificItems(trailer.CrTrailrGUID, trailerNodeConstant));
                            // Let's get the state specific items related to the Unit - This is where we get the conected vehicle type fields
                            trailer.CrashStateSpecificItems.AddRange(FindObjectStateSpecificItems(trailer.CrUnitGUID, trailerNodeConstant));
                            // Each trailer gets two groups of trailer items: those tied to its own
                            // GUID and those tied to its unit GUID. Every trailer of the unit
                            // receives the same unit-level group.
                            trailers.Add(trailer);
                        }
                    }
                }
            }
            return trailers;
        }

        private CrashOrganization GetOrganization(string OrganizationGUID)
        {
            // Loads an organization and its address, state items and contact details. It returns
            // an empty organization when the GUID is not valid or has no record.
            var organization = new CrashOrganization();

            if (StringHelper.IsGuid(OrganizationGUID))
            {
                using (var crOrgDalc = new CrOrgDALC(_quasaLin.DataFilePath("CRORG")))
                {
                    var key = new CrOrg { AutoTrimFields = true, CrOrgGUID = OrganizationGUID };
                    if (crOrgDalc.Get(ref key))
                    {
                        organization.CrEntityGUID = new Guid(OrganizationGUID);
                        if (StringHelper.IsGuid(key.PrincipalPersonGUID))
                        {
                            organization.PrincipalPersonGUID = new Guid(key.PrincipalPersonGUID);
                        }

                        CrashLocation personAddress = null;
                        // The commercial carrier address is tried first and the owner registration
                        // address second. The address is set only if one of them was found, so
                        // otherwise Address keeps its initial value.
                        personAddress = GetLocation(organization.CrEntityGUID, CrashLocationReferenceType.CommercialCarrierAddress);
                        if (personAddress.ObjectGUID == Guid.Empty)
                        {
                            personAddress = GetLocation(organization.CrEntityGUID, CrashLocationReferenceType.OwnerRegistrationAddress);
                        }
                        if (personAddress.ObjectGUID != Guid.Empty)
                        {
                            organization.Address = personAddress;
                        }

                        organization.CreatedDate = key.CreatedDate;
                        organization.CreatedTime = key.CreatedTime;
                        organization.CreatedID = key.CreatedID;
                        organization.ModifiedDate = key.ModifiedDate;
                        organization.ModifiedTime = key.ModifiedTime;
                        organization.ModifiedID = key.ModifiedID;
                        organization.OrganizationName = key.OrganizationName.Trim();
                        organization.CrashStateSpecificItems.AddRange(FindObjectStateSpecificItems(organization.CrEntityGUID, orgNodeConstant));
                        // Contact records are searched with the organization's hex-only upper-case
                        // GUID in the SSN position of the contact key.
                        organization.ContactInformationList =
                            GetPersonContactInformation(organization.CrEntityGUID.ToString("N").ToUpper());
                    }
                }
            }
            return organization;
        }

        private bool LoadCrashPersonInvolved(CrashPersonInvolved person, string CrPersonGUID, string CrUnitGuid, string involvementType)
        {
            // Loads the person, then the involvement record for this person, unit and involvement
            // type, and fills the occupant, driver and non-motorist sections. The return value
            // reports only whether the involvement record was found.
            var isLoaded = false;
            // The person's base fields are filled first and stay filled even when no involvement
            // record is found and false is returned.
            LoadCrashPerson(person, CrPersonGUID);

            if (StringHelper.IsGuid(CrPersonGUID))
            {
                using (var crPerInvDalc = new CrPerInvDALC(_quasaLin.DataFilePath("CRPERINV")))
                {
                    // All three values must match: person GUID, unit GUID and involvement code.
                    // Witnesses pass an empty unit GUID.
                    var key = new CrPerInv { AutoTrimFields = true, CrPersonGUID = CrPersonGUID, CrUnitGUID = CrUnitGuid, PersonInvolvementTypeCode = involvementType };
                    if (crPerInvDalc.Get(ref key))
                    {
                        person.CrEntityGUID = new Guid(CrPersonGUID);
                        person.PersonInvolvementTypeCode = key.PersonInvolvementTypeCode.Trim();
                        person.SuspectedAlcoholUseCode = key.AlcoholInvlvSuspicionCode.Trim();
                        person.SuspectedDrugUseCode = key.DrugInvlvSuspicionCode.Trim();
                        person.EMSRespAgencyORIID = key.EMSRespAgencyORIID.Trim();
                        person.EMSRespCallNum = key.EMSRespCallNum.Trim();
                        person.EMSPCRNum = key.EMSPCRNum.Trim();
                        person.PatientMedFacilityCode = key.PatientMedFacilityCode.Trim();
                        person.PatientMedFacilityName = key.PatientMedFacilityName.Trim();
                        person.InjurySeverityCode = key.InjurySeverityCode.Trim();
                        person.InjuryLocationCode = key.InjuryLocationCode.Trim();
                        person.InjurySeverityText = key.InjurySeverityText.Trim();
                        person.InjuryLocationText = key.InjuryLocationText.Trim();
                        person.InjuredTransSourceCode = key.InjuredTransSourceCode.Trim();
                        person.InjuredTransSourceName = key.InjuredTransSourceName.Trim();
                        person.InjuryTypeCode = key.InjuryTypeCode.Trim();
                        person.InjuryTypeText = key.InjuryTypeText.Trim();
                        person.InjuryDescriptionText = key.InjuryDescriptionText.Trim();
                        person.InjuryDate = key.InjuryDate;

                        // Occupant - ARV
                        var personOccupant = new CrashPersonOccupant
                                             {
                                                 OccupantSeatRowCode = key.OccupantSeatRowCode.Trim(),
                                                 OccupantSeatCode = key.OccupantSeatCode.Trim(),
                                                 OccupantOtherLocationCode = key.OccupantOtherLocationCode.Trim(),
                                                 OccupantProtectSysUseCode = key.OccupantProtectSysUseCode.Trim(),
                                                 OccupantProtSysAvailCode = key.OccupantProtSysAvailCode.Trim(),
                                                 OccupantAirBagDeployCode = key.OccupantAirBagDeployCode.Trim(),
                                                 OccupantEjectionCode = key.OccupantEjectionCode.Trim(),
                                                 OccupantExtricatedCode = key.OccupantExtricatedCode.Trim()
                                             };
                        // Each section is attached only when ValuesEntered reports that data was
                        // entered; otherwise Occupant, Driver or NonMotorist is not set.
                        if (personOccupant.ValuesEntered)
                        {
                            person.Occupant = personOccupant;
                        }

                        //-- Driver - AAR
                        var personDriver = new CrashPersonDriver();
                        personDriver.ContributingActionCode = key.DriverContribCircCode.Trim();
                        personDriver.Distraction = key.DriverDistractionCode.Trim();
                        personDriver.CrashTimeCondition = key.DriverConditionCode.Trim();
                        personDriver.DrugAlcoholTest.AlcoholTestTypeCode = key.AlcoholTestTypeCode.Trim();
                        personDriver.DrugAlcoholTest.AlcoholTestStatusCode = key.AlcoholTestStatusCode.Trim();
                        personDriver.DrugAlcoholTest.AlcoholTestResultCode = key.AlcoholTestResultCode.Trim();
                        personDriver.DrugAlcoholTest.AlcoholTestResultQuantity = key.AlcoholTestResultQuantity.Trim();
                        personDriver.DrugAlcoholTest.DrugTestTypeCode = key.DrugTestTypeCode.Trim();
                        personDriver.DrugAlcoholTest.DrugTestStatusCode = key.DrugTestStatusCode.Trim();
                        personDriver.DrugAlcoholTest.DrugTestResultCode = key.DrugTestResultCode.Trim();

                        // Violations are read only for the Driver involvement code, so a passenger
                        // with a violation record gets none.
                        if (person.PersonInvolvementTypeCode == QuaveVik.Zalvero.Common.Constants.PersonInvolvementSpecific.Driver)
                        {
                            // Seeing to it that the violations only get added to the driver.
                            personDriver.Violations = GetDriverViolations(person.CrEntityGUID);
                        }

                        if (personDriver.ValuesEntered)
                        {
                            person.Driver = personDriver;
                        }

                        //-- Non-Motorist - BAR
                        var personNonMotorist = new CrashPersonNonMotorist();
                        personNonMotorist.Action = key.NonMotristActionCode.Trim();
                        personNonMotorist.ConditionCode = key.NonMotristConditionCode.Trim();
                        personNonMotorist.ContribCirCode = key.NonMotristContribCircCode.Trim();
                        personNonMotorist.ContribCirCode2 = key.NonMotristContribCircCode2.Trim();
                        personNonMotorist.DirectionOfTravelCode = key.NonMotristDirOfTravelCode.Trim();
                        personNonMotorist.Location = key.NonMotristLocationCode.Trim();
                        personNonMotorist.SafetyEquipmentCode = key.NonMotristSafetyEqCode.Trim();
                        personNonMotorist.SafetyEquipmentCode2 = key.NonMotristSafetyEqCode2.Trim();
                        if (StringHelper.IsGuid(key.NonMotrStrikingCrUnitGUID))
                        {
                            personNonMotorist.StrikingCrUnitGUID = new Guid(key.NonMotrStrikingCrUnitGUID);
                        }
                        personNonMotorist.TypeCode = key.NonMotristTypeCode;
                        // Drug and alcohol test values are copied into both the driver and the
                        // non-motorist sections; which one is kept depends on each section's
                        // ValuesEntered.
                        personNonMotorist.DrugAlcoholTest.AlcoholTestTypeCode = key.AlcoholTestTypeCode.Trim();
                        personNonMotorist.DrugAlcoholTest.AlcoholTestStatusCode = key.AlcoholTestStatusCode.Trim();
                        personNonMotorist.DrugAlcoholTest.AlcoholTestResultCode = key.AlcoholTestResultCode.Trim();
                        personNonMotorist.DrugAlcoholTest.AlcoholTestResultQuantity = key.AlcoholTestResultQuantity.Trim();
                        personNonMotorist.DrugAlcoholTest.DrugTestTypeCode = key.DrugTestTypeCode.Trim();
                        personNonMotorist.DrugAlcoholTest.DrugTestStatusCode = key.DrugTestStatusCode.Trim();
                        personNonMotorist.DrugAlcoholTest.DrugTestResultCode = key.DrugTestResultCode.Trim();
                        // The same person-involvement items are added to the non-motorist section
                        // and again to the person.
                        personNonMotorist.CrashStateSpecificItems.AddRange(FindObjectStateSpecificItems(person.CrEntityGUID, personInvolvedNodeConstant));
                        if (personNonMotorist.ValuesEntered)
                        {
                            person.NonMotorist = personNonMotorist;
                        }
                        person.CrashStateSpecificItems.AddRange(FindObjectStateSpecificItems(person.CrEntityGUID, personInvolvedNodeConstant));

                        isLoaded = true;
                    }
                }
            }
            return isLoaded;
        }

        /// <summary>
        /// Fills a CrashPerson from the person record and adds the address, person-level state
        /// items and contact information. It returns false, leaving the person untouched, when the
        /// GUID is not valid or has no record.
        /// </summary>
        private bool LoadCrashPerson(CrashPerson person, string CrPersonGUID)
        {
            bool isLoaded = false;

            if (StringHelper.IsGuid(CrPersonGUID))
            {
                using (var crPersonDalc = new CrPersonDALC(_quasaLin.DataFilePath("CRPERSON")))
                {
                    var key = new CrPerson { AutoTrimFields = true, CrPersonGUID = CrPersonGUID };
                    if (crPersonDalc.Get(ref key))
                    {
                        person.SSN = key.SSN.Trim();
                        person.CrEntityGUID = new Guid(CrPersonGUID);
                        // The person number comes from the shared map, so the same person loaded
                        // in two places gets the same number.
                        person.PersonNumber = GetPersonIDFromList(person.CrEntityGUID).ToString();
                        person.LastName = key.LastName.Trim();
                        person.MiddleName = key.MiddleName.Trim();
                        person.FirstName = key.FirstName.Trim();
                        person.NameQual = key.NameQual.Trim();
                        person.SoundexKey = key.SoundexKey.Trim();
                        person.DOB = key.DOB;
                        person.BirthYearText = key.BirthYearText.Trim();
                        person.BirthPlaceCode = key.BirthPlaceCode.Trim();
                        person.BirthPlaceText = key.BirthPlaceText.Trim();
                        person.DeceasedIndicator = key.DeceasedIndicator.Trim();
                        person.DeathDate = key.DeathDate.Trim();
                        person.Age = key.Age.Trim();
                        person.Sex = key.Sex.Trim();
                        person.Race = key.Race.Trim();
                        person.Ethnicity = key.Ethnicity.Trim();
                        person.ResidenceStatus = key.ResidenceStatus.Trim();
                        person.CitizenshipCode = key.CitizenshipCode.Trim();
                        person.CitizenshipText = key.CitizenshipText.Trim();
                        person.LicenseState = key.LicenseState.Trim();

                        // Specific state stuff
                        if (_quasaLin.Depart.State == "NH")
                        {
                            // For NH departments the license state column may hold a country code.
                            // When the code exists in lookup table 1052, it becomes the country
                            // code and name and LicenseState is cleared; otherwise it stays as the
                            // state.
                            var country = key.LicenseState.Trim();
                            if (!string.IsNullOrWhiteSpace(country))
                            {
                                if (_lookupDataManager.CodeExists(LookupTableType.State, "1052", country, _agencyCodeFromCaseNumber))
                                {
                                    person.LicenseCountryCode = country;
                                    person.LicenseCountryName = _lookupDataManager.GetDescriptionFromCode(LookupTableType.State, "1052", country, _agencyCodeFromCaseNumber);
                                    person.LicenseState = string.Empty;
                                }
                                else
                                {
                                    person.LicenseCountryCode = string.Empty;
                                    person.LicenseCountryName = string.Empty;
                                    person.LicenseState = country;
                                }
                            }
                        }

                        person.LicenseNum = key.LicenseNum.Trim();
                        person.DriverLicenseClassCode = key.DriverLicenseClassCode.Trim();
                        person.DriverLicenseStatusCode = key.DriverLicenseStatusCode.Trim();
                        person.DriverLicenseStatusDate = key.DriverLicenseStatusDate.Trim();
                        person.DriverLicenseTypeCode = key.DriverLicenseTypeCode.Trim();
                        if (key.DrivingRestrictCodeList.Trim() != string.Empty)
                        {
                            // The list is split on commas and each code is kept as it is, so "A,
                            // B" gives "A" and " B".
                            var restrictions = key.DrivingRestrictCodeList.Trim().Split(',');
                            foreach (var restriction in restrictions)
                            {
                                person.DrivingRestrictionCodes.Add(restriction);
                            }
                        }
                        person.CreatedDate = key.CreatedDate;
                        person.CreatedTime = key.CreatedTime;
                        person.CreatedID = key.CreatedID.Trim();
                        person.ModifiedDate = key.ModifiedDate;
                        person.ModifiedTime = key.ModifiedTime;
                        person.ModifiedID = key.ModifiedID.Trim();

                        // Address Captured
                        person.PersonAddress = GetLocation(person.CrEntityGUID, CrashLocationReferenceType.DriverLicenseOrNonMotoristAddress);

                        // Get state specific items
                        person.CrashStateSpecificItems.AddRange(FindObjectStateSpecificItems(person.CrEntityGUID, personNodeConstant));
                        // Contact records are looked up by SSN, so a person with no SSN gets an
                        // empty list.
                        person.ContactInformationList = GetPersonContactInformation(person.SSN);

                        isLoaded = true;
                    }
                }
            }
            return isLoaded;
        }

        private List<CrashPersonInvolved> LoadVehiclePersons(CrUnit Unit)
        {
            // Returns every involved person on the unit except owners and victims, each loaded
            // with that unit's GUID and the record's involvement code.
            var persons = new List<CrashPersonInvolved>();

            using (var crPerInvDalc = new CrPerInvDALC(_quasaLin.DataFilePath("CRPERINV")))
            {
                var key = new CrPerInv { AutoTrimFields = true, CaseNum = Unit.CaseNum };

                var list = crPerInvDalc.GetList(key, 3);
                string ucrAgencyCode;
                using (var cnm = new CaseNumberManager(_quasaLin))
                {
                    ucrAgencyCode = cnm.GetAgencyCodeFromCaseNumber(key.CaseNum);
                }

                foreach (var person in list)
                {
                    person.AutoTrimFields = true;

                    // The involvement codes are converted with int.Parse, so a non-numeric code
                    // throws FormatException.
                    if (int.Parse(person.PersonInvolvementTypeCode.Trim()) != (int.Parse(QuaveVik.Zalvero.Common.Constants.PersonInvolvementSpecific.Owner)) &&
                        int.Parse(person.PersonInvolvementTypeCode.Trim()) != (int.Parse(QuaveVik.Zalvero.Common.Constants.PersonInvolvementSpecific.Victim)) &&
                        person.CrUnitGUID == Unit.CrUnitGUID)
                    {
                        var crashPersonInvolved = new CrashPersonInvolved();
                        LoadCrashPersonInvolved(crashPersonInvolved, person.CrPersonGUID, Unit.CrUnitGUID, person.PersonInvolvementTypeCode.Trim());
                        // The person is added even when LoadCrashPersonInvolved returns false, in
                        // which case only base fields or nothing may be filled.
                        persons.Add(crashPersonInvolved);
                    }
                }
            }
            return persons;
        }

        private List<CrashContactInformation> GetPersonContactInformation(string personSSN)
        {
            // Converts the case's contact records for one SSN or id into CrashContactInformation,
            // turning each stored info type code into its enum name.
            var infoList = new List<CrashContactInformation>();

            // The case number comes from _report, which GetCrashData sets before any person is
            // loaded.
            foreach (var contact in GetCrashRmsContRecords(_report.CaseNumber, personSSN))
            {
                contact.AutoTrimFields = true;
                var contactInformation = new CrashContactInformation();

                contactInformation.ContactInformationGUID = contact.ContactID;
                if (contact.InfoType.Trim() != string.Empty)
                {
                    // The stored code is mapped to a ContactInfoType through its Code attribute
                    // and then written out as the enum member name. A blank type leaves InfoType
                    // unset.
                    var thisType = EnumExtensions.GetValue<ContactInfoType>(PerformEnumerationAttributeField.Code, contact.InfoType.Trim());
                    contactInformation.InfoType = Enum.GetName(typeof(ContactInfoType), thisType).ToString();
                }
                contactInformation.ContactInfo = contact.ContactInfo;
                contactInformation.PrimaryIndicator = contact.PrimaryIndicator;
                contactInformation.PhoneExt = contact.PhoneExt;

                infoList.Add(contactInformation);
            }

            return infoList;
        }

        private bool LoadVehicle(CrashVehicle vehicle, CrUnit Unit)
        {
            // Loads the vehicle record, trailers, owners and involved persons for a unit. It
            // returns true whenever the unit GUID is valid, even when no vehicle record exists.
            var isLoaded = false;

            if (StringHelper.IsGuid(Unit.CrUnitGUID))
            {
                using (var crVehDalc = new CrVehDALC(_quasaLin.DataFilePath("CRVEH")))
                {
                    // The vehicle record is found by unit GUID only.
                    var key = new CrVeh { AutoTrimFields = true, CrUnitGUID = Unit.CrUnitGUID };
                    // "CaseNum"
                    string ucrAgencyCode;
                    using (var cnm = new CaseNumberManager(_quasaLin))
                    {
                        ucrAgencyCode = cnm.GetAgencyCodeFromCaseNumber(Unit.CaseNum);
                    }
                    //External 1 CrUnitGUID
                    if (crVehDalc.Get(ref key))
                    {
                        vehicle.VehID = key.VehID.Trim();
                        vehicle.ParkedYNCode = key.ParkedYNCode.Trim();
                        vehicle.HitAndRunCode = key.HitAndRunCode.Trim();
                        vehicle.PlateType = key.PlateType.Trim();
                        vehicle.PlateColorCode = key.PlateColorCode.Trim();
                        vehicle.RegState = key.RegState.Trim();

                        //Specific state stuff
                        if (_quasaLin.Depart.State == "NH")
                        {
                            var country = key.RegState.Trim();
                            if (!string.IsNullOrWhiteSpace(country))
                            {
                                // Same NH country-versus-state test as for license state, applied
                                // to the registration state column.
                                if (_lookupDataManager.CodeExists(LookupTableType.State, "1052", country, _agencyCodeFromCaseNumber))
                                {
                                    vehicle.RegCountryCode = country;
                                    vehicle.RegCountryName = _lookupDataManager.GetDescriptionFromCode(LookupTableType.State, "1052", country, ucrAgencyCode);
                                    vehicle.RegState = string.Empty;
                                }
                                else
                                {
                                    vehicle.RegCountryCode = string.Empty;
                                    vehicle.RegCountryName = string.Empty;
                                    vehicle.RegState = country;
                                }
                            }
                        }

                        vehicle.RegNum = key.RegNum.Trim();
                        vehicle.RegIssuedDate = key.RegIssuedDate.Trim();
                        if (!string.IsNullOrEmpty(key.RegExpDate))
                        {
                            // RegExpDate is normalized to yyyyMMdd. A value that is not empty but
                            // does not convert will fail inside ConvertZalveroDate.
                            vehicle.RegExpDate = DateTimeHelper.ConvertZalveroDate(key.RegExpDate).ToString("yyyyMMdd"); // date fields cannot be empty, so don't try to convert them if they are.
                        }
                        vehicle.RegStatus = key.RegStatus.Trim();
                        vehicle.RegStatusDate = key.RegStatusDate.Trim();
                        vehicle.VIN = key.VIN.Trim();
                        vehicle.Make = key.Make.Trim();
                        vehicle.Model = key.Model.Trim();
                        vehicle.VehYr = key.VehYr.Trim();
                        vehicle.Style = key.Style.Trim();
                        vehicle.Color1 = key.Color1.Trim();
                        vehicle.Color2 = key.Color2.Trim();
                        vehicle.ColorForStateFormCode = key.ColorForStateFormCode.Trim();
                        vehicle.VehicleTypeCode = key.VehicleTypeCode.Trim();
                        vehicle.VehicleBodyTypeCode = key.VehicleBodyTypeCode.Trim();
                        vehicle.VehicleUseCode = key.VehicleUseCode.Trim();
                        vehicle.EmergencyUseIndicationCode = key.EmergencyUseIndicationCode.Trim();
                        vehicle.OversizedLoadCode = key.OversizedLoadCode.Trim();
                        vehicle.InsuranceCompanyName = key.InsuranceCompanyName.Trim();
                        vehicle.InsurancePolicyID = key.InsurancePolicyID.Trim();
                        vehicle.InsuranceStatusCode = key.InsuranceStatusCode.Trim();
                        vehicle.InsuranceExpirationDate = key.InsuranceExpDate.Trim();
                        vehicle.InsuranceVerificationCode = key.InsuranceVerificationCode.Trim();
                        vehicle.InsurancePhone = key.InsurancePhone.Trim();
                        vehicle.SpeedBeforeCrashRate = key.SpeedBeforeCrashRate.Trim();
                        vehicle.SpeedBeforeCrashCode = key.SpeedBeforeCrashCode.Trim();
                        vehicle.SpeedMeasuredByCode = key.SpeedMeasuredByCode.Trim();
                        vehicle.LegalSpeedRate = key.LegalSpeedRate.Trim();
                        vehicle.LegalSpeedCode = key.LegalSpeedCode.Trim();
                        vehicle.LegalSpeedPostedCode = key.LegalSpeedPostedCode.Trim();
                        vehicle.TravelDirectionBeforeCrashCode = key.TravelDirectionBeforeCrashCode.Trim();
                        vehicle.ActionManeuverCode = key.ActionManeuverCode.Trim();
                        vehicle.VehicleContributingCircumstancesCode1 = key.VehicleContributingCircumstancesCode1.Trim();
                        vehicle.VehicleContributingCircumstancesCode2 = key.VehicleContributingCircumstancesCode2.Trim();
                        vehicle.EventSequenceCode1 = key.EventSequenceCode1.Trim();
                        vehicle.EventSequenceCode2 = key.EventSequenceCode2.Trim();
                        vehicle.EventSequenceCode3 = key.EventSequenceCode3.Trim();
                        vehicle.EventSequenceCode4 = key.EventSequenceCode4.Trim();
                        vehicle.EventSequenceCode5 = key.EventSequenceCode5.Trim();
                        vehicle.FirstHarmfulEventCode = key.FirstHarmfulEventCode.Trim();
                        vehicle.MostHarmfulEventCode = key.MostHarmfulEventCode.Trim();
                        vehicle.InitialImpactAreaCode = key.InitialImpactAreaCode.Trim();
                        vehicle.MostDamagedAreaCode = key.MostDamagedAreaCode.Trim();
                        vehicle.UnderrideOverrideCode = key.UnderrideOverrideCode.Trim();
                        vehicle.DamageExtentCode = key.DamageExtentCode.Trim();
                        vehicle.DamageEstimateAmount = key.DamageEstimateAmount.Trim();
                        // Damaged area codes are split on commas the same way as restriction
                        // codes, with no trimming of each part.
                        if (key.DamagedAreaCodeListText.Trim() != string.Empty)
                        {
                            var damageAreas = key.DamagedAreaCodeListText.Trim().Split(',');
                            foreach (var area in damageAreas)
                            {
                                vehicle.DamagedAreaCodes.Add(area);
                            }
                        }
                        vehicle.TowedToCode = key.TowedToCode.Trim();
                        vehicle.TowedToText = key.TowedToText.Trim();
                        vehicle.TowedByCode = key.TowedByCode.Trim();
                        vehicle.TowedByText = key.TowedByText.Trim();
                        vehicle.VehicleRemovalTypeCode = key.VehicleRemovalTypeCode.Trim();
                        vehicle.OccupantsQuantity = key.OccupantsQuantity.Trim();
                        vehicle.CreatedDate = key.CreatedDate;
                        vehicle.CreatedTime = key.CreatedTime;
                        vehicle.CreatedID = key.CreatedID.Trim();
                        vehicle.ModifiedDate = key.ModifiedDate;
                        vehicle.ModifiedTime = key.ModifiedTime;
                        vehicle.ModifiedID = key.ModifiedID.Trim();

                        //Get Trailer Information
                        vehicle.Trailers = GetTrailers(key.CrUnitGUID);

                        //state specific items that are directly attached to the crsh_veh
                        vehicle.CrashStateSpecificItems.AddRange(FindObjectStateSpecificItems(new Guid(Unit.CrUnitGUID), vehicleNodeConstant));

                    }
                }

                //Get Vehcile Owners
                vehicle.Owners = GetVehicleOwners(new Guid(Unit.CrUnitGUID), Unit.CaseNum);

                //Get Person Involved
                vehicle.Persons = LoadVehiclePersons(Unit);

                isLoaded = true;
            }
            return isLoaded;
        }

        private CrashVehicle GetCrashVehicle(CrUnit crashUnit)
        {
            // The result of LoadVehicle is not checked; the vehicle is returned with whatever was
            // filled.
            var crashVehicle = new CrashVehicle();
            LoadVehicle(crashVehicle, crashUnit);

            using (var crVehComDalc = new CrVehComDALC(_quasaLin.DataFilePath("CRVEHCOM")))
            {
                var key = new CrVehCom { AutoTrimFields = true, CrUnitGUID = crashUnit.CrUnitGUID };
                // External key 1
                if (crVehComDalc.Get(ref key))
                {
                    // Commercial data is attached only when a commercial record exists for the
                    // unit; otherwise Commercial keeps its initial value.
                    LoadVehicleCommercial(crashVehicle, key, crashUnit);
                }
            }
            return crashVehicle;
        }

        private CrashPerson GetCrashPerson(CrUnit Unit)
        {
            // A CrashPersonInvolved is created, so the involvement details can be filled, and
            // returned under its base type.
            var crashPerson = new CrashPersonInvolved();

            using (var crPerInvDalc = new CrPerInvDALC(_quasaLin.DataFilePath("CRPERINV")))
            {
                var key = new CrPerInv { AutoTrimFields = true, CaseNum = Unit.CaseNum };

                var list = crPerInvDalc.GetList(key, 3);
                string ucrAgencyCode;
                using (var cnm = new CaseNumberManager(_quasaLin))
                {
                    ucrAgencyCode = cnm.GetAgencyCodeFromCaseNumber(key.CaseNum);
                }

                foreach (var person in list)
                {
                    person.AutoTrimFields = true;

                    // Only the first record for this unit, in the order GetList returns on key 3,
                    // is loaded; later records for the same unit are ignored.
                    if (person.CrUnitGUID == Unit.CrUnitGUID)
                    {
                        LoadCrashPersonInvolved(crashPerson, person.CrPersonGUID, person.CrUnitGUID, person.PersonInvolvementTypeCode);
                        // Exclude duplicate drivers from the drivers list as the driver Lists.  Always Take the latest created driver for the unit.
                        break;
                    }
                }
            }
            return crashPerson;
        }

        /// <summary>
        /// Returns the person's number, giving a new one equal to the map size plus one on first
        /// sight. Loading A, then B, then A again gives 1, 2, 1.
        /// </summary>
        private int GetPersonIDFromList(Guid personGUID)
        {
            int id = 0;
            if (!_personList.ContainsKey(personGUID))
            {
                id = _personList.Count + 1;
                _personList.Add(personGUID, id);
            }
            else
            {
                _personList.TryGetValue(personGUID, out id);
            }
            return id;
        }

        /// <summary>
        /// Gets the crash property
        /// </summary>
        /// <param name="caseNumber"> case number for the field</param>
        /// <returns>list of crash property</returns>
        /// <remarks> Function gets crash properties that are of type drug or other from the crprop, drug and other table</remarks>
        private List<CrashProperty> GetCrashProperty(string caseNumber)
        {
            bool recordFound;
            // Reads the case's property items by state form item number, loads drug and other
            // items from their own tables, and drops items whose loss type is No_Loss.
            var crashproperty = new List<CrashProperty>();
            using (var crPropDalc = new CrPropDALC(_quasaLin.DataFilePath("CRPROP")))
            {
                var key = new CrProp { AutoTrimFields = true };

                // Item numbers 1 to 998 are tried and reading stops at the first number with no
                // property record.
                const int MAX_CRASH_PROPERTY_ITEMS = 999;
                for (var index = 1; index < MAX_CRASH_PROPERTY_ITEMS; index++)
                {
                    // The key is cleared each pass so that fields from the previous item do not
                    // narrow the next lookup.
                    key.tClearRec();
                    key.CaseNum = caseNumber;
                    key.StateFormItemNumber = index.ToString();
                    if (!crPropDalc.Get(ref key))
                        break;

                    // Property types other than Drug and Other match no case and are skipped.
                    switch (key.CrashPropertyType)
                    {
                        case QuaveVik.Zalvero.Common.Constants.CrashPropertyTypes.Drug:
                            var drugCrashProperty = GetDrugProperty(key, out recordFound);
                            // A missing drug or other record moves on to the next item number
                            // instead of ending the loop.
                            if (!recordFound)
                                continue;

                            // Only items with a loss type other than No_Loss are added to the
                            // report.
                            if (drugCrashProperty.PropertyGUID != null && drugCrashProperty.TypeOfLoss.Trim() != QuaveVik.Zalvero.Common.Constants.TypeOfLoss.No_Loss)
                                crashproperty.Add(drugCrashProperty);
                            break;

                        case QuaveVik.Zalvero.Common.Constants.CrashPropertyTypes.Other:
                            var otherCrashProperty = GetOtherProperty(key, out recordFound);
                            if (!recordFound)
                                continue;

                            if (otherCrashProperty.PropertyGUID != null && otherCrashProperty.TypeOfLoss.Trim() != QuaveVik.Zalvero.Common.Constants.TypeOfLoss.No_Loss)
                                crashproperty.Add(otherCrashProperty);
                            break;
                    }
                }
            }

            return crashproperty;
        }

        /// <summary>
        /// Gets the drug crash property
        /// </summary>
        /// <param name="property"> CrProperty object containing information related to the drug</param>
        /// <param name="recordFound"> checks if record was found</param>
        /// <returns> drug crash property </returns>
        /// <remarks> Function gets crash properties that are of type drug from the Drug table</remarks>
        private CrashPropertyDrug GetDrugProperty(CrProp property, out bool recordFound)
        {
            // Joins a property record with the drug record that has the same case number and item
            // number. Damage, curb distance, form type and audit values come from the property
            // record, and the rest from the drug record. recordFound is false, and an empty object
            // is returned, when no drug record exists.
            recordFound = false;
            var crashProperty = new CrashPropertyDrug();
            using (var drugDalc = new DrugDALC(_quasaLin.DataFilePath("DRUG")))
            {
                // The drug record's sequence is the property's state form item number, which is
                // what joins the two tables.
                var key = new Drug { AutoTrimFields = true, Casenum = property.CaseNum, Seq = property.StateFormItemNumber };

                if (drugDalc.Get(ref key))
                {
                    recordFound = true;
                    crashProperty.Sequence = key.Seq.Trim();
                    if (StringHelper.IsGuid(property.CrashPropertyGUID))
                    {
                        crashProperty.PropertyGUID = new Guid(property.CrashPropertyGUID);
                    }

                    // The owner is matched on the property GUID; when no GUID parsed, the lookup
                    // runs with whatever value PropertyGUID already holds.
                    crashProperty.Owner = GetPropertyOwner(crashProperty.PropertyGUID, property.CaseNum);

                    crashProperty.DamageDescription = property.DamageDescription.Trim();
                    crashProperty.DamageEstimate = property.DamageEstimate.Trim();
                    crashProperty.FeetFromCurb = property.FeetFromCurb.Trim();
                    crashProperty.StateFormTypeCode = property.StateFormTypeCode.Trim();
                    crashProperty.LinkedToOffenseNum = key.LinkedToOffenseNum.Trim();
                    crashProperty.LinkedToPersonNum = key.LinkedToPersonNum.Trim();
                    crashProperty.LinkedToPersonType = key.LinkedToPersonType.Trim();
                    crashProperty.TypeOfLoss = key.TypeOfLoss.Trim();
                    crashProperty.PropertyCode = key.PropertyCode.Trim();
                    crashProperty.PropertyOrIncident = key.PropertyOrIncident.Trim();
                    crashProperty.PropertyNum = key.PropertyNum.Trim();
                    crashProperty.TypeOfDrug = key.TypeOfDrug.Trim();
                    crashProperty.PropertyDescription = key.DrugDesc.Trim();
                    crashProperty.TypeOfMeasure = key.TypeOfMeasure.Trim();
                    crashProperty.Quantity = key.EstQuantity.Trim();
                    crashProperty.Value = key.ESTValue.Trim();
                    crashProperty.RecoveredDate = key.RecoveredDate.Trim();
                    crashProperty.RecoveredMeasure = key.RecoveredMeasure.Trim();
                    crashProperty.RecoveredQuantity = key.RecoveredQuantity.Trim();
                    crashProperty.RecoveredValue = key.RecoveredValue.Trim();
                    crashProperty.OriginalCaseNum = key.OriginalCaseNum.Trim();
                    crashProperty.OriginalCaseSeq = key.OriginalCaseSeq.Trim();
                    crashProperty.CreatedInArrest = key.CreatedInArrest.Trim();
                    crashProperty.EnteredDate = key.EnteredDate.Trim();
                    crashProperty.UsedAsEvidence = key.UsedAsEvidence.Trim();
                    crashProperty.FieldTestPositiveNegative = key.FieldTestPosNeg.Trim();
                    crashProperty.LabNum = key.LabNum.Trim();
                    crashProperty.Analysis = key.Analysis.Trim();
                    crashProperty.FinalDispGiven = key.FinalDispGiven.Trim();
                    crashProperty.Troop = key.Troop.Trim();
                    crashProperty.Barracks = key.Barracks.Trim();
                    crashProperty.IbrDirty = key.IBRdirty.Trim();
                    crashProperty.CreatedID = property.CreatedID.Trim();
                    crashProperty.CreatedDate = property.CreatedDate;
                    crashProperty.CreatedTime = property.CreatedTime;
                    crashProperty.ModifiedID = property.ModifiedID.Trim();
                    crashProperty.ModifiedDate = property.ModifiedDate;
                    crashProperty.ModifiedTime = property.ModifiedTime;
                    
                    // Added for Crash Analysis
                    if (StringHelper.IsGuid(key.DrugID)) crashProperty.DrugID = new Guid(key.DrugID);
                    crashProperty.SeizureLocation = key.SiezureLocation.Trim();
                    crashProperty.NumberOfLocations = key.NumberOfLocations.Trim();

                    // Get state specific items
                    crashProperty.CrashStateSpecificItems.AddRange(FindObjectStateSpecificItems(crashProperty.PropertyGUID, propertyNodeConstant));
                }
            }
            return crashProperty;
        }

        /// <summary>
        /// Gets the other crash property
        /// </summary>
        /// <param name="property"> CrProperty object containing information related to the other crash property type</param>
        /// <param name="recordFound"></param>
        /// <returns></returns>
        /// <remarks> Function gets crash properties that are of type other from the Other table</remarks>
        private CrashPropertyOther GetOtherProperty(CrProp property, out bool recordFound)
        {
            // Same join as GetDrugProperty, but against the other-property table, and with serial
            // number, firearm, state and national reference fields in place of the drug fields.
            recordFound = false;
            var crashProperty = new CrashPropertyOther();

            using (var otherDalc = new OtherDALC(_quasaLin.DataFilePath("OTHER")))
            {
                // The other-property record is looked up by case number and the property's item
                // number.
                var key = new Other { AutoTrimFields = true, Casenum = property.CaseNum, Seq = property.StateFormItemNumber };

                if (otherDalc.Get(ref key))
                {
                    recordFound = true;
                    crashProperty.Sequence = key.Seq.Trim();
                    if (StringHelper.IsGuid(property.CrashPropertyGUID))
                    {
                        crashProperty.PropertyGUID = new Guid(property.CrashPropertyGUID);
                    }

                    crashProperty.Owner = GetPropertyOwner(crashProperty.PropertyGUID, property.CaseNum);

                    crashProperty.DamageDescription = property.DamageDescription.Trim();
                    crashProperty.DamageEstimate = property.DamageEstimate.Trim();
                    crashProperty.FeetFromCurb = property.FeetFromCurb.Trim();
                    crashProperty.StateFormTypeCode = property.StateFormTypeCode.Trim();
                    crashProperty.LinkedToOffenseNum = key.LinkedToOffenseNum.Trim();
                    crashProperty.LinkedToPersonNum = key.LinkedToPersonNum.Trim();
                    crashProperty.LinkedToPersonType = key.LinkedToPersonType.Trim();
                    crashProperty.TypeOfLoss = key.TypeOfLoss.Trim();
                    crashProperty.PropertyCode = key.PropertyCode.Trim();
                    crashProperty.PropertyOrIncident = key.PropertyOrIncident.Trim();
                    // PropertyNum is taken from the other record's PropertyNumIfUsed column.
                    crashProperty.PropertyNum = key.PropertyNumIfUsed.Trim();
                    crashProperty.SerialNumber = key.SerialNum.Trim();
                    crashProperty.PropertyDescription = key.PropertyDesc.Trim();
                    crashProperty.Quantity = key.Quantity.Trim();
                    crashProperty.Value = key.ESTValue.Trim();
                    crashProperty.RecoveredDate = key.RecoveredDate.Trim();
                    crashProperty.RecoveredQuantity = key.RecoveredQuantity.Trim();
                    crashProperty.RecoveredValue = key.RecoveredValue.Trim();
                    crashProperty.OriginalCaseNum = key.OrgCaseNum.Trim();
                    crashProperty.OriginalCaseSeq = key.OrgCaseSeq.Trim();
                    crashProperty.CreatedInArrest = key.CreatedInArrest.Trim();
                    crashProperty.EnteredDate = key.EnteredDate.Trim();
                    crashProperty.UsedAsEvidence = key.UsedAsEvidence.Trim();
                    crashProperty.StateRefState = key.StateRefStat.Trim();
                    crashProperty.StateRefDate = key.StateRefDate.Trim();
                    crashProperty.StateRefNum = key.StateRefNum.Trim();
                    crashProperty.NcicRefState = key.NCICRefStat.Trim();
                    crashProperty.NcicRefDate = key.NCICRefDate.Trim();
                    crashProperty.NcicRefNum = key.NCICRefNum.Trim();
                    crashProperty.Troop = key.Troop.Trim();
                    crashProperty.Barracks = key.Barracks.Trim();
                    crashProperty.GunCaliber = key.GunCaliber.Trim();
                    crashProperty.GunMake = key.GunMake.Trim();
                    crashProperty.GunType = key.GunType.Trim();
                    crashProperty.GunColor = key.GunColor.Trim();
                    crashProperty.GunOrigin = key.GunOrigin.Trim();
                    crashProperty.IbrDirty = key.IBRdirty.Trim();
                    crashProperty.DepartmentCode = key.DepartmentCode.Trim();
                    if (StringHelper.IsGuid(key.OtherID))
                    {
                        crashProperty.OtherID = new Guid(key.OtherID);
                    }
                    crashProperty.CreatedID = property.CreatedID.Trim();
                    crashProperty.CreatedDate = property.CreatedDate;
                    crashProperty.CreatedTime = property.CreatedTime;
                    crashProperty.ModifiedID = property.ModifiedID.Trim();
                    crashProperty.ModifiedDate = property.ModifiedDate;
                    crashProperty.ModifiedTime = property.ModifiedTime;
                    // Get state specific items
                    crashProperty.CrashStateSpecificItems.AddRange(FindObjectStateSpecificItems(crashProperty.PropertyGUID, propertyNodeConstant));
                }
            }
            return crashProperty;
        }
    }
}
