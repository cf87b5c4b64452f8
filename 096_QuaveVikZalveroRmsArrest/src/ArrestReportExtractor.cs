/*
 * Builds an ArrestReport for one arrest case number. It reads the arrest record, then the linked
 * incident, search, booking and docket records, from data files opened read-only. Narratives,
 * images, attachments, offenders, victims, offenses, property and master names come from
 * CommonExtractor and RmsExtractor. A delete request opens no file and returns only identity,
 * transaction type and agency fields. The officer-exclusion decision lives in a field, so
 * GetArrestData must set it before GetCaseOfficers and GetOffenses read it.
 */
using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Rms.Arrest.Objects;

namespace QuaveVik.Zalvero.Rms.Arrest
{
    /// <summary>
    /// Holds settings fixed at construction (submission type, exclusion override) plus per-call
    /// state in fields. Concurrent GetArrestData calls on one instance would write to the same
    /// _report and flags, so one instance serves one call at a time.
    /// </summary>
    public class ArrestReportExtractor : IDisposable
    {
        /// <summary>
        /// Set at the end of Dispose(bool) whether or not managed cleanup ran, so a second Dispose
        /// call skips the cleanup block entirely.
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// Created in the constructor from the executing assembly and disposed by Dispose; its
        /// Title and Product are copied into _title and _product.
        /// </summary>
        private QuaveVik.Zalvero.Common.AssemblyInfo _thisApp;

        /// <summary>
        /// Supplied by the caller and used for data file paths, department settings and the version
        /// number; Dispose only drops the reference and never disposes it, so its owner stays the
        /// caller.
        /// </summary>
        private QuaveVik.Zalvero.Common.QuasaLin _quasaLin;

        /// <summary>
        /// Built from _quasaLin in the constructor and disposed in Dispose; the search section uses
        /// it to turn facility, jurisdiction and relationship codes into descriptions.
        /// </summary>
        private QuaveVik.Zalvero.Business.Common.LookupDataManager _lookupDataManager;

        /// <summary>
        /// When true, the record's ExcludeFromDataShare and ExcludeOfficerInfoDataShare flags are
        /// not checked, and the same value is passed on to every extractor call that takes it.
        /// </summary>
        private bool _ignoreExclusions;

        /// <summary>
        /// Decided per call in GetArrestData right after the arrest record is read. GetCaseOfficers
        /// returns an empty list when it is true and GetOffenses receives it, so it must be set
        /// before either runs.
        /// </summary>
        private bool _excludeOfficerInformation;

        /// <summary>
        /// Forwards with ignoreExclusions false, so a record flagged for exclusion makes
        /// GetArrestData throw instead of returning data.
        /// </summary>
        public ArrestReportExtractor(QuaveVik.Zalvero.Common.QuasaLin quasaLin, QuaveVik.Zalvero.Common.Enumerations.Submissions.SubmissionType submissionType) : this(quasaLin, submissionType, false)
        {
        }

        /// <summary>
        /// Every call fills and returns a new object, so no fields from an earlier call remain.
        /// </summary>
        private QuaveVik.Zalvero.Rms.Arrest.Objects.ArrestReport _report = new QuaveVik.Zalvero.Rms.Arrest.Objects.ArrestReport();

        /// <summary>
        /// Filled from the assembly info in the constructor, as is _product below.
        /// </summary>
        private string _title = string.Empty;

        private string _product = string.Empty;

        /// <summary>
        /// This and the three incident fields below are written only when the linked incident
        /// record is found and has a non-empty value. Otherwise they keep what an earlier call on
        /// this instance stored, starting from empty.
        /// </summary>
        private string _incidentDate = string.Empty;

        private string _incidentTime = string.Empty;

        private string _incidentOccurredFromDate = string.Empty;

        private string _incidentOccurredFromTime = string.Empty;

        /// <summary>
        /// Stays None until the constructor sets it. It is passed to GetSubmissionTransactionType
        /// on the full path, while the delete path sets the transaction type directly.
        /// </summary>
        private QuaveVik.Zalvero.Common.Enumerations.Submissions.SubmissionType _submissionType = QuaveVik.Zalvero.Common.Enumerations.Submissions.SubmissionType.None;

        /// <summary>
        /// Reads title and product from the assembly containing this class, keeps the caller's
        /// quasaLin and builds a lookup manager on it. No data file is opened here; all record
        /// reads happen inside GetArrestData.
        /// </summary>
        public ArrestReportExtractor(QuaveVik.Zalvero.Common.QuasaLin quasaLin, QuaveVik.Zalvero.Common.Enumerations.Submissions.SubmissionType submissionType, bool ignoreExclusions)
        {
            System.Reflection.Assembly executingAssembly = System.Reflection.Assembly.GetExecutingAssembly();
            _thisApp = new QuaveVik.Zalvero.Common.AssemblyInfo(executingAssembly);
            _title = _thisApp.Title;
            _product = _thisApp.Product;
            _quasaLin = quasaLin;
            _lookupDataManager = new QuaveVik.Zalvero.Business.Common.LookupDataManager(_quasaLin);
            _submissionType = submissionType;
            _ignoreExclusions = ignoreExclusions;
        }

        /// <summary>
        /// Runs managed cleanup once through Dispose(true) and then suppresses finalization for
        /// this instance.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The disposing flag gates managed cleanup; with false, only the _disposed flag changes.
        /// Fields are set to null after release, so later use of this instance meets a null
        /// reference rather than a released object.
        /// </summary>
        protected internal void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    // Dispose of managed resources here if there are any
                    if (_lookupDataManager != null)
                    {
                        _lookupDataManager.Dispose();
                        _lookupDataManager = null;
                    }
                    if (_quasaLin != null)
                    {
                        _quasaLin = null;
                    }
                    if (_thisApp != null)
                    {
                        _thisApp.Dispose();
                        _thisApp = null;
                    }
                }
            }
            // Set outside the outer if, so the disposing-false path also marks the instance
            // disposed.
            _disposed = true;
        }

        /// <summary>
        /// Shortest form: not a delete and an empty troop. Through the chain below it reads the
        /// full record with no record groups excluded and no attachments.
        /// </summary>
        public ArrestReport GetArrestData(string caseNumber)
        {
            return GetArrestData(caseNumber, false, "");
        }

        public ArrestReport GetArrestData(string caseNumber, bool isDelete = false, string troop = "")
        {
            // Fills the remaining parameters with an empty exclusion list, no attachments and
            // complaint-only attachments, the same values as the full overload's defaults.
            return GetArrestData(caseNumber, isDelete, troop, "", false, true);
        }

        /// <summary>
        /// excludeRecords is searched for bar-delimited markers, so it must not be null. For
        /// example, "|IMAGES|MASTERNAMES|" matches both |IMAGES| and |MASTERNAMES|, because the
        /// shared bar ends one and starts the next, while "IMAGES,NARRATIVES" matches none. Throws
        /// when the arrest is missing or excluded.
        /// </summary>
        public ArrestReport GetArrestData(string caseNumber, bool isDelete = false, string troop = "", string excludeRecords = "", bool includeAttachments = false, bool complaintAttachmentsOnly = true)
        {
            // Set from the first offender's ArrestingOffense and later matched against each
            // offense's sequence number to pick ArrestOffense; stays empty when there are no
            // offenders.
            var relatedIncidentNumber = string.Empty;
            // Becomes true when images are excluded and is passed to the RmsExtractor constructor.
            var noImagesBeingDisplayed = false;
            var excludeMasterNames = false;
            _report = new QuaveVik.Zalvero.Rms.Arrest.Objects.ArrestReport();

#region Check Delete Scenario

            // Delete path: the arrest need not exist and no data file is opened. Only the case
            // number, case type, transaction type and agency fields are set.
            if (isDelete)
            {
                _report.CaseNumber = caseNumber;
                _report.CaseType = QuaveVik.Zalvero.Common.Enumerations.CaseType.Arrest;
                // The transaction type stored is the Description attribute of
                // TransactionType.Delete, not the enum member's name.
                _report.TransactionType = QuaveVik.Zalvero.Common.Enumerations.EnumExtensions.GetAttribute<QuaveVik.Zalvero.Common.Enumerations.Submissions.TransactionType>(QuaveVik.Zalvero.Common.Enumerations.PerformEnumerationAttributeField.Description, QuaveVik.Zalvero.Common.Enumerations.Submissions.TransactionType.Delete);
                using (var commonExtractor = new QuaveVik.Zalvero.Business.Common.CommonExtractor(_quasaLin))
                {
                    var agencyOri = string.Empty;
                    var agencyName = string.Empty;
                    // The agency is looked up by the troop argument alone, since no arrest record
                    // supplies troop or barracks here; ORI and name come back through the ref
                    // arguments.
                    commonExtractor.GetAgencyInformation(troop, ref agencyOri, ref agencyName);
                    _report.AgencyName = agencyName;
                    _report.AgencyORI = agencyOri;
                }
                // NOTE: The callback method that calls the FBI delete assumes all information is correct
                // for the agency submitting, so no additional information will be gathered. It will
                // return whatever the agency information is configured in QuaveVik.Zalvero.Rms.Submissions.config file.
                return _report; // do not check/get any further information for the delete scenario.
            }

            #endregion

#region Gather Arrest Information

            // Opens the arrest file read-only and fetches the record whose ArrestNum equals
            // caseNumber. When Get returns false, control goes to the "does not exist" exception
            // at the end.
            using (var arrestDataAccess = new QuaveVik.Zalvero.Common.DataAccess.ArrestDALC(_quasaLin.DataFilePath("ARREST"), " ", true, QuaveVik.Zalvero.Common.Enumerations.BtrFileMode.ReadOnly, -1, " "))
            {
                var arrest = new QuaveVik.Zalvero.Common.Objects.Arrest();
                arrest.AutoTrimFields = true;
                arrest.ArrestNum = caseNumber;
                if (arrestDataAccess.Get(ref arrest))
                {
                    // Check the exclude from datashare setting before continuing processing.
                    if (_ignoreExclusions || !_ignoreExclusions && arrest.ExcludeFromDataShare != "Y")
                    {
                        //Should we exclude officer information from the transaction?
                        _excludeOfficerInformation = false;
                        // Officer exclusion also needs the exact value "Y". With the override on,
                        // it stays false even when the record is marked.
                        if (!_ignoreExclusions && arrest.ExcludeOfficerInfoDataShare == "Y")
                        {
                            _excludeOfficerInformation = true;
                        }
                        // The case number is taken from the fetched record rather than from the
                        // argument.
                        _report.CaseNumber = arrest.ArrestNum;
                        _report.CaseType = QuaveVik.Zalvero.Common.Enumerations.CaseType.Arrest;

                        _report.Version = _quasaLin.GetVersionNumber();
                        _report.CreatedDate = arrest.CreatedDate;
                        _report.CreatedTime = arrest.CreatedTime;
                        _report.CreatedID = arrest.CreatedID;
                        _report.ModifiedDate = arrest.ModifiedDate;
                        _report.ModifiedTime = arrest.ModifiedTime;
                        _report.ModifiedID = arrest.ModifiedID;

                        // Must run after _excludeOfficerInformation is set above, because
                        // GetCaseOfficers reads that field to decide between an empty list and a
                        // full one.
                        _report.Officers = GetCaseOfficers(arrest);

                        _report.Troop = arrest.Troop;
                        _report.Barracks = arrest.Barracks;
                        // Address fields come from the department settings, not from the arrest.
                        // Each is trimmed, so each must be non-null.
                        _report.AgencyCity = _quasaLin.Depart.City.Trim();
                        _report.AgencyState = _quasaLin.Depart.State.Trim();
                        _report.AgencyZip = _quasaLin.Depart.Zip.Trim();
                        _report.AgencyAddress1 = _quasaLin.Depart.Address1.Trim();
                        // Agency ORI and name are filled through ref arguments; the branch below
                        // changes only the key used for the lookup.
                        using (var commonExtractor = new QuaveVik.Zalvero.Business.Common.CommonExtractor(_quasaLin))
                        {
                            var agencyOri = string.Empty;
                            var agencyName = string.Empty;
                            var agencyStatePresent = string.Empty;
                            var agencyStateName = string.Empty;

//#62064 - Issue for agencies in RI. Some agencies such as STATE POLICE may not have their info in the
// Depart file, yet the environment is configured with the Agency's NCIC ORI. If we can't find the agency
// by using the troop/barracks it could be because the environment was configured to the local agency
// and not to each troop/barrack in RI. Get the AgencyORI based on the environment. To determine this,
// we check the State and StatePoliceYN fields.
                            if (_quasaLin.Depart.State == "RI" && _quasaLin.Depart.StatePoliceYN == "Y")
                            {
                                commonExtractor.GetAgencyInformation((arrest.Troop.Trim() + arrest.Barracks.Trim()), ref agencyOri, ref agencyName);
                            }
                            else
                            {
                                commonExtractor.GetAgencyInformation(arrest.Troop, ref agencyOri, ref agencyName);
                            }

                            _report.AgencyName = agencyName;
                            _report.AgencyORI = agencyOri;
                        }

                        // MANS is the default tracking number. Only a trimmed state of "MA"
                        // changes it below; every other state keeps MANS.
                        _report.StateTrackingNumber = arrest.MANS; // Default this to MANS for all other states.
                        switch (_quasaLin.Depart.State.Trim())
                        {
                            case "MA":
                                // Any TypeOfArrest other than exactly "S", including empty, takes
                                // the branch that computes the number from arrest number, arrest
                                // date and MANS.
                                if (arrest.TypeOfArrest != "S") // arrest report being reported is not a summons (#24225) - StateTrackingNumber is OBTN.
                                {
                                    // Calculate the OBTN number for the Massachusetts report...
                                    _report.StateTrackingNumber = new QuaveVik.Zalvero.Business.Common.CaseNumberManager(_quasaLin).GetOBTNNumber(arrest.ArrestNum, arrest.ArrestDate, arrest.MANS);
                                }
                                else
                                {
                                    _report.StateTrackingNumber = string.Empty; // #24225: do not send the StateTrackingNumber for a summons, even is they entered MANS.
                                }
                                break;
                        }
                        _report.ReportedDate = arrest.ReportedDate;
                        _report.ReportedTime = arrest.ReportedTime;
                        _report.ArrestDate = arrest.ArrestDate;
                        _report.ArrestTime = arrest.ArrestTime;
                        // The incident is read only when TypeOfArrest maps to a defined ArrestType
                        // through its Code attribute and the arrest names an incident. Otherwise
                        // the incident dates stay empty and later fall back to the arrest date and
                        // time.
                        if (QuaveVik.Zalvero.Common.Enumerations.EnumExtensions.GetValue<QuaveVik.Zalvero.Common.Enumerations.ArrestType>(QuaveVik.Zalvero.Common.Enumerations.PerformEnumerationAttributeField.Code, arrest.TypeOfArrest) != QuaveVik.Zalvero.Common.Enumerations.ArrestType.Undefined && !string.IsNullOrEmpty(arrest.IncidentNum))
                        {
                            using (var incidentDataAccess = new QuaveVik.Zalvero.Common.DataAccess.IncidentDALC(_quasaLin.DataFilePath("INCIDENT"), " ", true, QuaveVik.Zalvero.Common.Enumerations.BtrFileMode.ReadOnly, -1, " "))
                            {
                                var incident = new QuaveVik.Zalvero.Common.Objects.Incident();
                                incident.AutoTrimFields = true;
                                incident.IncidentNum = arrest.IncidentNum;
                                // Each date is copied only when non-empty, and its time travels
                                // with it even if the time is blank. A blank occurred-from or
                                // occurred-to date leaves the report field empty for the fallback
                                // below.
                                if (incidentDataAccess.Get(ref incident))
                                {
                                    if (!string.IsNullOrEmpty(incident.OccuredFromDate))
                                    {
                                        _incidentOccurredFromDate = incident.OccuredFromDate;
                                        _incidentOccurredFromTime = incident.OccuredFromTime;
                                        _report.IncidentStartDate = incident.OccuredFromDate;
                                        _report.IncidentStartTime = incident.OccuredFromTime;
                                    }
                                    if (!string.IsNullOrEmpty(incident.OccuredToDate))
                                    {
                                        _report.IncidentEndDate = incident.OccuredToDate;
                                        _report.IncidentEndTime = incident.OccuredToTime;
                                    }
                                    if (!string.IsNullOrEmpty(incident.IncidentDate))
                                    {
                                        _incidentDate = incident.IncidentDate;
                                    }
                                    if (!string.IsNullOrEmpty(incident.IncidentTime))
                                    {
                                        _incidentTime = incident.IncidentTime;
                                    }
                                }
                                // The incident object is released inside the data access block,
                                // after its values have been copied out above.
                                if (incident != null)
                                {
                                    incident.Dispose();
                                    incident = null;
                                }
                            }
                        }

                        // These reference and status values are copied as stored, with no lookup
                        // or conversion.
                        _report.CallNumber = arrest.CallNum;
                        _report.StatusCode = arrest.Status;
                        _report.StatusDate = arrest.StatusDate;
                        _report.ApprovalDate = arrest.ApprovalDate;
                        _report.ArrestType = arrest.TypeOfArrest;
                        _report.ReferencedArrestNumber = arrest.ReferToArrestNum;
                        _report.ReferencedIncidentNumber = arrest.IncidentNum;
                        _report.ReferencedWarrantNumber = arrest.WarrantNum;
                        _report.SuspectSequenceNumber = arrest.SuspectNum;

                        // Each Y/N-style field goes through GetBooleanValue. ExcludeFromDataShare
                        // and ExcludeOfficerInfo are reported as stored, even when the override
                        // caused them to be ignored above.
                        _report.ProtectiveCustody = QuaveVik.Zalvero.Common.StringHelper.GetBooleanValue(arrest.ProtectiveCustodyYN);
                        _report.DomesticViolence = QuaveVik.Zalvero.Common.StringHelper.GetBooleanValue(arrest.DomesticYN);
                        _report.JuvenileOffender = QuaveVik.Zalvero.Common.StringHelper.GetBooleanValue(arrest.JuvenileOffenderYN);
                        _report.JuvenileDisposition = arrest.JuvenileDisp;
                        _report.JuvenilesInvolved = QuaveVik.Zalvero.Common.StringHelper.GetBooleanValue(arrest.JuvenilesYN);
                        _report.GangRelated = QuaveVik.Zalvero.Common.StringHelper.GetBooleanValue(arrest.GangRelatedYN);
                        _report.SexCrimes = QuaveVik.Zalvero.Common.StringHelper.GetBooleanValue(arrest.SexCrimesYN);
                        _report.Sensitive = QuaveVik.Zalvero.Common.StringHelper.GetBooleanValue(arrest.SensitiveYN);
                        _report.StudentInvolved = QuaveVik.Zalvero.Common.StringHelper.GetBooleanValue(arrest.StudentInvolvedYN);
                        _report.PrivateCase = QuaveVik.Zalvero.Common.StringHelper.GetBooleanValue(arrest.PrivateYN);
                        _report.ExcludeFromDataShare = QuaveVik.Zalvero.Common.StringHelper.GetBooleanValue(arrest.ExcludeFromDataShare);
                        _report.ExcludeOfficerInfo = QuaveVik.Zalvero.Common.StringHelper.GetBooleanValue(arrest.ExcludeOfficerInfoDataShare);

                        _report.LawEnforcementSafetyInvolved = QuaveVik.Zalvero.Common.StringHelper.GetBooleanValue(arrest.LESafetyInvolvedYN);
                        _report.SummonsComplaint = QuaveVik.Zalvero.Common.StringHelper.GetBooleanValue(arrest.Summons);
                        _report.DefendantInCustody = QuaveVik.Zalvero.Common.StringHelper.GetBooleanValue(arrest.InCustody);

                        // A separate CommonExtractor is opened for narratives, images, attachments
                        // and the master-name flag, and it is released before the RmsExtractor
                        // work starts.
                        using (var commonExtractor = new QuaveVik.Zalvero.Business.Common.CommonExtractor(_quasaLin))
                        {

                            if (excludeRecords.Contains("|NARRATIVES|")) 
                            {
                                // Dev#43290 we will always send the narrative on rejection grounds.
                                _report.Narratives = commonExtractor.GetNarratives(caseNumber, _ignoreExclusions, true);
                            }
                            else
                            {
                                _report.Narratives = commonExtractor.GetNarratives(caseNumber, _ignoreExclusions);
                            }
                            // When |IMAGES| is present, ImageList is not filled, and
                            // noImagesBeingDisplayed tells RmsExtractor that images are
                            // suppressed.
                            if (!excludeRecords.Contains("|IMAGES|"))
                            {
                                _report.ImageList = commonExtractor.GetCaseImages(caseNumber);
                            } else
                            {
                                noImagesBeingDisplayed = true;
                            }
                            // Attachments are fetched only on request; complaintAttachmentsOnly is
                            // passed through unchanged.
                            if (includeAttachments)
                            {
                                _report.AttachmentList = commonExtractor.GetCaseAttachments(caseNumber, complaintAttachmentsOnly);
                            }
                            // The master-name marker is only recorded here; the lookup it
                            // suppresses runs later, inside the RmsExtractor block.
                            if (excludeRecords.Contains("|MASTERNAMES|"))
                            {
                                excludeMasterNames = true;
                            }
                        }

#endregion

#region Gather General Case Info.

                        // RmsExtractor must be created after the block above, because its
                        // constructor takes noImagesBeingDisplayed, which is set there.
                        using (var rmsExtractor = new RmsExtractor(_quasaLin, noImagesBeingDisplayed))
                        {
                            // Transaction type is derived from the case and from the submission
                            // type given at construction.
                            _report.TransactionType = rmsExtractor.GetSubmissionTransactionType(caseNumber, _submissionType);

                            _report.Offenders = rmsExtractor.GetOffenders(caseNumber, _ignoreExclusions);
                            // Only the first offender's ArrestingOffense is used; further
                            // offenders do not affect which offense becomes ArrestOffense.
                            if (_report.Offenders.Count > 0)
                            {
                                relatedIncidentNumber = _report.Offenders[0].ArrestingOffense;
                            }

                            _report.Victims = rmsExtractor.GetVictims(caseNumber, _ignoreExclusions);
                            _report.InvolvedEntities = rmsExtractor.GetInvolvedEntities(caseNumber, _ignoreExclusions);
                            // Offenses receive the officer-exclusion decision as well as the
                            // data-share override, unlike the other lists, which get only the
                            // override.
                            _report.Offenses = rmsExtractor.GetOffenses(caseNumber, _excludeOfficerInformation, _ignoreExclusions);

                            _report.VehiclePropertyList = rmsExtractor.GetPropertyVehicle(caseNumber, _ignoreExclusions);
                            _report.DrugPropertyList = rmsExtractor.GetPropertyDrug(caseNumber, _ignoreExclusions);
                            _report.OtherPropertyList = rmsExtractor.GetPropertyOther(caseNumber, _ignoreExclusions);


                            // Collects every non-empty NonSharedSSN from offenders, then victims,
                            // then other involved entities, skipping entities without
                            // PersonInformation. Duplicates are not removed. If nothing is found,
                            // an empty list is still passed to GetMasterPersons.
                            if (!excludeMasterNames)
                            {
                                var ssns = new List<string>();
                                foreach (QuaveVik.Zalvero.DataObjects.Offender offender in _report.Offenders)
                                {
                                    if (!string.IsNullOrEmpty(offender.NonSharedSSN))
                                    {
                                        ssns.Add(offender.NonSharedSSN);
                                    }
                                }
                                foreach (QuaveVik.Zalvero.DataObjects.InvolvedEntity victim in _report.Victims)
                                {
                                    if (victim.PersonInformation != null && !string.IsNullOrEmpty(victim.PersonInformation.NonSharedSSN))
                                    {
                                        ssns.Add(victim.PersonInformation.NonSharedSSN);
                                    }
                                }
                                foreach (QuaveVik.Zalvero.DataObjects.InvolvedEntity involvedParty in _report.InvolvedEntities)
                                {
                                    if (involvedParty.PersonInformation != null && !string.IsNullOrEmpty(involvedParty.PersonInformation.NonSharedSSN))
                                    {
                                        ssns.Add(involvedParty.PersonInformation.NonSharedSSN);
                                    }
                                }
                                // The troop argument and includeAttachments are forwarded to the
                                // master-person lookup.
                                _report.MasternamesList = rmsExtractor.GetMasterPersons(ssns, troop, includeAttachments);
                            }

                        }

#endregion

#region Get Offense that led to arrest

                        // The loop has no break, so when several offenses match, the last one
                        // wins. If none matches or relatedIncidentNumber is empty, ArrestOffense
                        // keeps its initial value. Sequence 2 matches "2" but not "02", since the
                        // text forms are compared.
                        foreach (QuaveVik.Zalvero.DataObjects.Offense offense in _report.Offenses)
                        {
                            if (!string.IsNullOrEmpty(relatedIncidentNumber))
                            {
                                if (offense.SequenceNumber.ToString() == relatedIncidentNumber)
                                {
                                    _report.ArrestOffense = offense;
                                }
                            }

                        }

                        // Missing incident start and end values fall back to the arrest date and
                        // time, so a report with no linked incident spans just the arrest moment.
                        if (string.IsNullOrEmpty(_report.IncidentStartDate))
                        {
                            _report.IncidentStartDate = _report.ArrestDate;
                        }

                        if (string.IsNullOrEmpty(_report.IncidentStartTime))
                        {
                            _report.IncidentStartTime = _report.ArrestTime;
                        }

                        if (string.IsNullOrEmpty(_report.IncidentEndDate))
                        {
                            _report.IncidentEndDate = _report.ArrestDate;
                        }

                        if (string.IsNullOrEmpty(_report.IncidentEndTime))
                        {
                            _report.IncidentEndTime = _report.ArrestTime;
                        }

                        // Date and time are joined and compared as strings, which follows time
                        // order only when both use the same fixed-width layout. With equal dates,
                        // end time 0900 and start time 1300, the end sorts first and is pulled up
                        // to the start.
                        if (string.Compare(_report.IncidentEndDate + _report.IncidentEndTime, _report.IncidentStartDate + _report.IncidentStartTime) < 0)
                        {
                            _report.IncidentEndDate = _report.IncidentStartDate;
                            _report.IncidentEndTime = _report.IncidentStartTime;
                        }

#endregion

#region Get Search Information

                        // Reads the search record for this arrest; GetCaseOfficers reads the same
                        // record. When none exists, the report's Search object keeps its initial
                        // values.
                        using (var searchDataAccess = new QuaveVik.Zalvero.Common.DataAccess.SearchDALC(_quasaLin.DataFilePath("SEARCH"), " ", true, QuaveVik.Zalvero.Common.Enumerations.BtrFileMode.ReadOnly, -1, " "))
                        {
                            var search = new QuaveVik.Zalvero.Common.Objects.Search();
                            search.AutoTrimFields = true;
                            search.ArrestNum = caseNumber;
                            if (searchDataAccess.Get(ref search))
                            {
                                _report.Search.MirandaRightsGiven = QuaveVik.Zalvero.Common.StringHelper.GetBooleanValue(search.MirandaYN);
                                _report.Search.MirandaRightsDate = search.MirandaDate;
                                _report.Search.MirandaRightsTime = search.MirandaTime;

                                _report.Search.PhoneUsed = QuaveVik.Zalvero.Common.StringHelper.GetBooleanValue(search.PhoneUsedYN);
                                _report.Search.PhoneUsedDate = search.PhoneUsedDate;
                                _report.Search.PhoneUsedTime = search.PhoneUsedTime;

                                // Articles one to seven are appended in field order, skipping
                                // empty ones. CollectedProperty holds zero to seven entries, and
                                // positions shift when a middle article is blank.
                                if (!string.IsNullOrEmpty(search.Article1))
                                {
                                    _report.Search.CollectedProperty.Add(search.Article1);
                                }
                                if (!string.IsNullOrEmpty(search.Article2))
                                {
                                    _report.Search.CollectedProperty.Add(search.Article2);
                                }
                                if (!string.IsNullOrEmpty(search.Article3))
                                {
                                    _report.Search.CollectedProperty.Add(search.Article3);
                                }
                                if (!string.IsNullOrEmpty(search.Article4))
                                {
                                    _report.Search.CollectedProperty.Add(search.Article4);
                                }
                                if (!string.IsNullOrEmpty(search.Article5))
                                {
                                    _report.Search.CollectedProperty.Add(search.Article5);
                                }
                                if (!string.IsNullOrEmpty(search.Article6))
                                {
                                    _report.Search.CollectedProperty.Add(search.Article6);
                                }
                                if (!string.IsNullOrEmpty(search.Article7))
                                {
                                    _report.Search.CollectedProperty.Add(search.Article7);
                                }

                                _report.Search.SearchDate = search.SearchedDate;
                                _report.Search.SearchTime = search.SearchedTime;

                                _report.Search.ReleaseDate = search.ReleasedDate;
                                _report.Search.ReleaseTime = search.ReleasedTime;
                                _report.Search.ReleaseAgency.Code = search.ReleasedToCode;
                                // The code is mapped to an ArrestReleaseAgencyType through its
                                // Code attribute, and that member's Description attribute becomes
                                // the text; an unmatched code yields whatever EnumExtensions
                                // returns for it.
                                _report.Search.ReleaseAgency.Description = QuaveVik.Zalvero.Common.Enumerations.EnumExtensions.GetAttribute<QuaveVik.Zalvero.Common.Enumerations.ArrestReleaseAgencyType>(QuaveVik.Zalvero.Common.Enumerations.PerformEnumerationAttributeField.Description, QuaveVik.Zalvero.Common.Enumerations.EnumExtensions.GetValue<QuaveVik.Zalvero.Common.Enumerations.ArrestReleaseAgencyType>(QuaveVik.Zalvero.Common.Enumerations.PerformEnumerationAttributeField.Code, search.ReleasedToCode));

                                _report.Search.ReturnedDate = search.ReturnedDate;
                                _report.Search.ReturnedTime = search.ReturnedTime;

                                _report.Search.NotifiedDate = search.NotifiedDate;
                                _report.Search.NotifiedTime = search.NotifiedTime;

                                _report.Search.MostSeriousOffense.Code = search.MostSeriousOffenseCode;
                                // Same code-to-description route as the release agency above,
                                // using ArrestOffenseType.
                                _report.Search.MostSeriousOffense.Description = QuaveVik.Zalvero.Common.Enumerations.EnumExtensions.GetAttribute<QuaveVik.Zalvero.Common.Enumerations.ArrestOffenseType>(QuaveVik.Zalvero.Common.Enumerations.PerformEnumerationAttributeField.Description, QuaveVik.Zalvero.Common.Enumerations.EnumExtensions.GetValue<QuaveVik.Zalvero.Common.Enumerations.ArrestOffenseType>(QuaveVik.Zalvero.Common.Enumerations.PerformEnumerationAttributeField.Code, search.MostSeriousOffenseCode));

                                _report.Search.BailCommissioner = search.BailCommissioner;
                                _report.Search.BailAmount = search.BailAmount;
                                _report.Search.BailDate = search.BailDate;
                                _report.Search.BailTime = search.BailTime;
                                _report.Search.ArresteeSecured = QuaveVik.Zalvero.Common.StringHelper.GetBooleanValue(search.ArresteeSecuredYN);

                                _report.Search.Cell = search.CellNum;
                                _report.Search.CellDate = search.DatePlacedInCell;
                                _report.Search.CellTime = search.TimePlacedInCell;
                                _report.Search.BookingVideo = search.VideoBookingTapeSeries;

                                _report.Search.Transferred = QuaveVik.Zalvero.Common.StringHelper.GetBooleanValue(search.TransferredOtherFacilityYN);
                                _report.Search.TransferFacility.Code = search.OtherFacilityCode;
                                // Facility, jurisdiction and relationship descriptions come from
                                // lookup tables. Each lookup passes a table type, a fixed table
                                // key, the stored code and the troop argument.
                                _report.Search.TransferFacility.Description = _lookupDataManager.GetDescriptionFromCode(QuaveVik.Zalvero.Common.Enumerations.LookupTableType.Agency, "6400", search.OtherFacilityCode, troop);

                                _report.Search.PersonNotified.LastName = search.NotifiedLastName;
                                _report.Search.PersonNotified.FirstName = search.NotifiedFirstName;
                                _report.Search.PersonNotified.MiddleName = search.NotifiedMiddleName;

                                using (var location = new QuaveVik.Zalvero.DataObjects.Location())
                                {
                                    location.StreetNum = search.NotifiedStreetNum;
                                    location.StreetPreDir = search.NotifiedStreetPreDir;
                                    location.StreetName = search.NotifiedStreetName;
                                    location.StreetSuf = search.NotifiedStreetSuf;
                                    location.StreetPostDir = search.NotifiedStreetPostDir;
                                    location.StreetApt = search.NotifiedStreetApt;
                                    location.Jurisdiction.Code = search.NotifiedJur;
                                    location.Jurisdiction.Description = _lookupDataManager.GetDescriptionFromCode(QuaveVik.Zalvero.Common.Enumerations.LookupTableType.Jurisdiction, "JR", search.NotifiedJur, troop);
                                    location.City = search.NotifiedCity;
                                    location.State = search.NotifiedState;
                                    location.Zip = search.NotifiedZip;
                                    _report.Search.PersonNotified.PersonAddress = location;
                                }
                                // A telephone entry is added only when a number was recorded.
                                if (!string.IsNullOrEmpty(search.NotifiedTel))
                                {
                                    using (var contactInformation = new QuaveVik.Zalvero.DataObjects.ContactInformation())
                                    {
                                        contactInformation.ContactInfo = search.NotifiedTel;
                                        contactInformation.InfoType = QuaveVik.Zalvero.Common.Enumerations.ContactInfoType.Telephone;
                                        _report.Search.PersonNotified.ContactInformationList.Add(contactInformation);
                                    }
                                }
                                // A relationship entry is added only when a notified code exists;
                                // its description comes from the KnownOffender lookup table.
                                if (!string.IsNullOrEmpty(search.NotifiedCode))
                                {
                                    using (var relationship = new QuaveVik.Zalvero.DataObjects.Relation())
                                    {
                                        relationship.RelatedTo = search.NotifiedCode;
                                        relationship.Relationship =  _lookupDataManager.GetDescriptionFromCode(QuaveVik.Zalvero.Common.Enumerations.LookupTableType.KnownOffender, "13", search.NotifiedCode, troop);
                                        _report.Search.PersonNotified.RelationshipList.Add(relationship);
                                    }
                                }

                                _report.Search.PersonReleasedTo.LastName = search.ReleasedToLastName;
                                _report.Search.PersonReleasedTo.FirstName = search.ReleasedToFirstName;
                                _report.Search.PersonReleasedTo.MiddleName = search.ReleasedToMiddleName;

                                _report.Search.ProbationOfficer.LastName = search.ProbationOffLastName;
                                _report.Search.ProbationOfficer.FirstName = search.ProbationOffFirstName;
                                _report.Search.ProbationOfficer.MiddleName = search.ProbationOffMiddleName;

                                _report.Search.CreatedID = search.CreatedID;
                                _report.Search.CreatedDate = search.CreatedDate;
                                _report.Search.CreatedTime = search.CreatedTime;

                                _report.Search.ModifiedID = search.ModifiedID;
                                _report.Search.ModifiedDate = search.ModifiedDate;
                                _report.Search.ModifiedTime = search.ModifiedTime;
                            }
                        }

#endregion

#region Get Booking Information

                        // Booked date and time come from the arrest record, so they are set even
                        // when no booking record exists.
                        _report.Booking.BookedDate = arrest.BookingDate;
                        _report.Booking.BookedTime = arrest.BookingTime;

                        using (var bookingDataAccess = new QuaveVik.Zalvero.Common.DataAccess.BookingDALC(_quasaLin.DataFilePath("BOOKING"), " ", true, QuaveVik.Zalvero.Common.Enumerations.BtrFileMode.ReadOnly, -1, " "))
                        {
                            var booking = new QuaveVik.Zalvero.Common.Objects.Booking();
                            booking.AutoTrimFields = true;
                            booking.ArrestNum = caseNumber;
                            // The remaining booking fields are filled only when a booking record
                            // keyed by this arrest number exists.
                            if (bookingDataAccess.Get(ref booking))
                            {
                                _report.Booking.PositiveIdentificationMade = QuaveVik.Zalvero.Common.StringHelper.GetBooleanValue(booking.PositiveIDMadeYN);

                                _report.Booking.SuicideCheckPerformed = QuaveVik.Zalvero.Common.StringHelper.GetBooleanValue(booking.SuicideCheckYN);

                                _report.Booking.PersonCheckPerformed.Code = booking.WantedCheck;
                                // Codes N, S, F and B get fixed descriptions. Any other code,
                                // including empty, keeps the code and leaves Description at its
                                // initial value.
                                switch (booking.WantedCheck)
                                {
                                    case "N":
                                        _report.Booking.PersonCheckPerformed.Description = "No Check Performed";
                                        break;
                                    case "S":
                                        _report.Booking.PersonCheckPerformed.Description = "State Check Performed";
                                        break;
                                    case "F":
                                        _report.Booking.PersonCheckPerformed.Description = "Federal Check Performed";
                                        break;
                                    case "B":
                                        _report.Booking.PersonCheckPerformed.Description = "Both State and Federal Check Performed";
                                        break;
                                }
                                _report.Booking.PersonWantedByAgencyDescription = booking.PersonWantedByAgency;
                                _report.Booking.PersonWantedForDescription = booking.PersonWantedFor;

                                _report.Booking.NcicVehicleCheckMade = QuaveVik.Zalvero.Common.StringHelper.GetBooleanValue(booking.NCICvehCheckYN);
                                _report.Booking.VehicleWantedByAgencyDescription = booking.VehWantedByAgency;
                                _report.Booking.VehicleWantedForDescription = booking.VehWantedFor;

                                _report.Booking.VisibleInjuryOrIllness = QuaveVik.Zalvero.Common.StringHelper.GetBooleanValue(booking.VisibleInjuryOrIllnessYN);
                                _report.Booking.InjuryDescription = booking.DescOfInjury;
                                _report.Booking.PersonTakenTo.Code = booking.TakenToCode;
                                _report.Booking.PersonTakenTo.Description = booking.TakenToDesc;
                                _report.Booking.PersonTakenBy.Code = booking.TakenByCode;
                                _report.Booking.PersonTakenBy.Description = booking.TakenByDesc;
                                _report.Booking.AttendedByPhysician = booking.AttendedByPhysician;
                                _report.Booking.AttendedDate = booking.AttendedByDate;
                                _report.Booking.AttendedTime = booking.AttendedByTime;

                                // Audit fields for the booking and search sections come from their
                                // own records, separate from the arrest's audit fields set
                                // earlier.
                                _report.Booking.CreatedID = booking.CreatedID;
                                _report.Booking.CreatedDate = booking.CreatedDate;
                                _report.Booking.CreatedTime = booking.CreatedTime;

                                _report.Booking.ModifiedID = booking.ModifiedID;
                                _report.Booking.ModifiedDate = booking.ModifiedDate;
                                _report.Booking.ModifiedTime = booking.ModifiedTime;
                            }
                        }
#endregion

                    }
                    else
                    {
                        // Reached when the record is marked for exclusion and ignoreExclusions is
                        // false.
                        throw new System.Exception("Arrest case " + caseNumber + " is excluded from datashares.");
                    }
                }
                else
                {
                    // Reached when no arrest record has the given number.
                    throw new System.Exception("Arrest case " + caseNumber + " does not exist.");
                }
            }

            return _report;
        }

        /// <summary>
        /// Builds the officer list from the arrest, search and docket records, in that order.
        /// Returns an empty list when _excludeOfficerInformation is true. Each officer is added
        /// only when GetOfficer returns a non-empty OfficerId.
        /// </summary>
        private List<QuaveVik.Zalvero.DataObjects.Officer> GetCaseOfficers(QuaveVik.Zalvero.Common.Objects.Arrest arrest)
        {

            var officerList = new List<QuaveVik.Zalvero.DataObjects.Officer>();

            //Should we exclude officer information from the transaction?
            if (!_excludeOfficerInformation)
            {
                using (var commonExtractor = new QuaveVik.Zalvero.Business.Common.CommonExtractor(_quasaLin))
                {
                    {
                        var arrestingOfficer = commonExtractor.GetOfficer(arrest.ArrestingID, QuaveVik.Zalvero.Common.Enumerations.OfficerType.Arresting, "1");
                        if (!string.IsNullOrEmpty(arrestingOfficer.OfficerId))
                        {
                            officerList.Add(arrestingOfficer);
                        }
                    }
                    {
                        // Additional assisting officers are looked up only when a primary
                        // assisting officer was found, and they are appended after it through the
                        // ref list.
                        var assistingOfficer = commonExtractor.GetOfficer(arrest.AssistingID, QuaveVik.Zalvero.Common.Enumerations.OfficerType.Assisting, "1");
                        if (!string.IsNullOrEmpty(assistingOfficer.OfficerId))
                        {
                            officerList.Add(assistingOfficer);
                            commonExtractor.GetAdditionalOfficers(arrest.ArrestNum, QuaveVik.Zalvero.Common.Enumerations.OfficerType.Assisting, ref officerList);
                        }
                    }
                    {
                        var bookingOfficer = commonExtractor.GetOfficer(arrest.BookingId, QuaveVik.Zalvero.Common.Enumerations.OfficerType.Booking, "1");
                        if (!string.IsNullOrEmpty(bookingOfficer.OfficerId))
                        {
                            officerList.Add(bookingOfficer);
                        }
                    }
                    {
                        var approvingOfficer = commonExtractor.GetOfficer(arrest.ApprovalID, QuaveVik.Zalvero.Common.Enumerations.OfficerType.Approving, "1");
                        if (!string.IsNullOrEmpty(approvingOfficer.OfficerId))
                        {
                            officerList.Add(approvingOfficer);
                        }
                    }
                    {
                        var detectiveOfficer = commonExtractor.GetOfficer(arrest.DetectiveID, QuaveVik.Zalvero.Common.Enumerations.OfficerType.Detective, "1");
                        if (!string.IsNullOrEmpty(detectiveOfficer.OfficerId))
                        {
                            officerList.Add(detectiveOfficer);
                        }
                    }

                    // Notifying, releasing, searching, returning and Miranda officers need the
                    // search record; without one, those roles are skipped.
                    using (var searchDataAccess = new QuaveVik.Zalvero.Common.DataAccess.SearchDALC(_quasaLin.DataFilePath("SEARCH"), " ", true, QuaveVik.Zalvero.Common.Enumerations.BtrFileMode.ReadOnly, -1, " "))
                    {
                        var search = new QuaveVik.Zalvero.Common.Objects.Search();
                        search.AutoTrimFields = true;
                        search.ArrestNum = arrest.ArrestNum;
                        if (searchDataAccess.Get(ref search))
                        {
                            {
                                var notifyingOfficer = commonExtractor.GetOfficer(search.NotifiedByID, QuaveVik.Zalvero.Common.Enumerations.OfficerType.Notifying, "1");
                                if (!string.IsNullOrEmpty(notifyingOfficer.OfficerId))
                                {
                                    officerList.Add(notifyingOfficer);
                                }
                            }
                            {
                                var releasingOfficer = commonExtractor.GetOfficer(search.ReleasedID, QuaveVik.Zalvero.Common.Enumerations.OfficerType.Releasing, "1");
                                if (!string.IsNullOrEmpty(releasingOfficer.OfficerId))
                                {
                                    officerList.Add(releasingOfficer);
                                }
                            }
                            {
                                var searchingOfficer = commonExtractor.GetOfficer(search.SearchedID, QuaveVik.Zalvero.Common.Enumerations.OfficerType.Searching, "1");
                                if (!string.IsNullOrEmpty(searchingOfficer.OfficerId))
                                {
                                    officerList.Add(searchingOfficer);
                                }
                            }
                            {
                                var returningOfficer = commonExtractor.GetOfficer(search.ReturnedID, QuaveVik.Zalvero.Common.Enumerations.OfficerType.Returning, "1");
                                if (!string.IsNullOrEmpty(returningOfficer.OfficerId))
                                {
                                    officerList.Add(returningOfficer);
                                }
                            }
                            {
                                var mirandaOfficer = commonExtractor.GetOfficer(search.MirandaID, QuaveVik.Zalvero.Common.Enumerations.OfficerType.Miranda, "1");
                                if (!string.IsNullOrEmpty(mirandaOfficer.OfficerId))
                                {
                                    officerList.Add(mirandaOfficer);
                                }
                            }
                        }
                    }

                    // Records whether a Contact officer has been added; it drives the fallback
                    // chain below.
                    var contactOfficerAdded = false;

                    // The docket is fetched by case number and offense number; it supplies the
                    // court officer and the first choice of Contact officer.
                    using (var docketDataAccess = new QuaveVik.Zalvero.Common.DataAccess.DocketDALC(_quasaLin.DataFilePath("DOCKET"), " ", true, QuaveVik.Zalvero.Common.Enumerations.BtrFileMode.ReadOnly, -1, " "))
                    {
                        var docket = new QuaveVik.Zalvero.Common.Objects.Docket();
                        docket.AutoTrimFields = true;
                        docket.Casenum = arrest.ArrestNum;
                        docket.OffenseNum = "1"; // should only be one record per arrest; but set to "1" if there are more.
                        if (docketDataAccess.Get(ref docket))
                        {
                            {
                                var courtOfficer = commonExtractor.GetOfficer(docket.CourtOfficerID, QuaveVik.Zalvero.Common.Enumerations.OfficerType.Court, "1");
                                if (!string.IsNullOrEmpty(courtOfficer.OfficerId))
                                {
                                    officerList.Add(courtOfficer);
                                }
                            }
                            {
                                var contactOfficer = commonExtractor.GetOfficer(docket.ComplainingID, QuaveVik.Zalvero.Common.Enumerations.OfficerType.Contact, "1");
                                if (!string.IsNullOrEmpty(contactOfficer.OfficerId))
                                {
                                    officerList.Add(contactOfficer);
                                    contactOfficerAdded = true;
                                }
                            }
                        }
                    }

                    // Fallback order for Contact: docket ComplainingID, then the department's
                    // CourtOfficer when DefaultCourtOfficer trims to "Y", then the arresting
                    // officer. At most one Contact officer is added, so the arresting officer can
                    // appear twice, as Arresting and as Contact.
                    if (!contactOfficerAdded)
                    {
                        if (_quasaLin.Depart.DefaultCourtOfficer.Trim() == "Y")
                        {
                            // must be configured for default court officer.
                            {
                                var contactOfficer = commonExtractor.GetOfficer(_quasaLin.Depart.CourtOfficer, QuaveVik.Zalvero.Common.Enumerations.OfficerType.Contact, "1");
                                if (!string.IsNullOrEmpty(contactOfficer.OfficerId))
                                {
                                    officerList.Add(contactOfficer);
                                    contactOfficerAdded = true;
                                }
                            }
                        }

                        // Runs both when no default court officer is configured and when one is
                        // configured but GetOfficer finds no id for it.
                        if (!contactOfficerAdded)
                        {
                            //  No contact officer: use arresting officer.
                            {
                                var contactOfficer = commonExtractor.GetOfficer(arrest.ArrestingID, QuaveVik.Zalvero.Common.Enumerations.OfficerType.Contact, "1");
                                if (!string.IsNullOrEmpty(contactOfficer.OfficerId))
                                {
                                    officerList.Add(contactOfficer);
                                    contactOfficerAdded = true;
                                }
                            }
                        }
                    }
                }
            }

            // List order: arresting, assisting with its extras, booking, approving, detective,
            // then search roles, court and contact.
            return officerList;

        }
    }
}
