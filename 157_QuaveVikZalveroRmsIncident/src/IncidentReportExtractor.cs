/*
 * Builds an IncidentReport for one case number by reading the incident record and then filling the
 * report from several helper extractors. The constructor fixes the QuasaLin, the submission type
 * and whether exclusions are ignored. GetIncidentData is then called once per case, and it
 * replaces the report and resets the officer-exclusion flag each time, so one instance can serve
 * several cases in turn. That flag is set before GetCaseOfficers and the offense extraction run,
 * since both read it. Dispose releases the lookup manager and assembly info this class created,
 * but it only drops its reference to the QuasaLin it was given.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using QuaveVik.Zalvero.Business.Common;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Enumerations.Submissions;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.DataObjects;
using Officer = QuaveVik.Zalvero.DataObjects.Officer;
using QuaveVik.Zalvero.Rms.Incident.Objects;

namespace QuaveVik.Zalvero.Rms.Incident
{
    public class IncidentReportExtractor : IDisposable
    {
        /// <summary>
        /// This field is replaced at the start of each GetIncidentData call, so a caller keeping an
        /// earlier result keeps its own separate report.
        /// </summary>
        private IncidentReport _report = new IncidentReport();

        private string _title = string.Empty;
        private string _product = string.Empty;

        private string _incidentDate = string.Empty;
        private string _incidentTime = string.Empty;
        private string _incidentOccurredFromDate = string.Empty;

        private bool _disposed;
        private AssemblyInfo _thisApp;
        private QuasaLin _quasaLin;
        private LookupDataManager _lookupDataManager;
        /// <summary>
        /// This is set once in the constructor. When true, the incident's own exclusion flags are
        /// skipped, and the value is passed to each extractor call that accepts it.
        /// </summary>
        private bool _ignoreExclusions;
        /// <summary>
        /// This is per-call state, reset in GetIncidentData. When it is true, GetCaseOfficers
        /// returns an empty list and the offense extraction receives true.
        /// </summary>
        private bool _excludeOfficerInformation;
        
        // submissions specific
        private SubmissionType _submissionType = SubmissionType.None;

        /// <summary>
        /// Exclusions are honoured by default, because this passes false for ignoreExclusions.
        /// </summary>
        public IncidentReportExtractor(QuasaLin quasaLin, SubmissionType submissionType)
            : this(quasaLin, submissionType, false)
        {
        }

        public IncidentReportExtractor(QuasaLin quasaLin, SubmissionType submissionType, bool ignoreExclusions)
        {
            // Title and product come from the assembly that contains this class, not from the
            // calling application.
            Assembly a = Assembly.GetExecutingAssembly();
            _thisApp = new AssemblyInfo(a);

            _title = _thisApp.Title;
            _product = _thisApp.Product;

            _quasaLin = quasaLin;
            // The lookup manager is created here and owned by this instance, which is why Dispose
            // disposes it.
            _lookupDataManager = new LookupDataManager(_quasaLin);
            _submissionType = submissionType;
            _ignoreExclusions = ignoreExclusions;
        }

        public void Dispose()
        {
            Dispose(true);
            // This object will be cleaned up by the Dispose method.
            // Therefore, you should call GC.SupressFinalize to
            // take this object off the finalization queue
            // and prevent finalization code for this object
            // from executing a second time.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The _disposed guard makes a second call do nothing. With disposing false, only the flag
        /// is set and no members are released.
        /// </summary>
        protected internal void Dispose(bool disposing)
        {
            // Check to see if Dispose has already been called.
            if (!this._disposed)
            {
                if (disposing)
                {
                    if (_lookupDataManager != null) { _lookupDataManager.Dispose(); _lookupDataManager = null; }
                    // Only the reference is dropped. The QuasaLin came from the caller and is not
                    // disposed here.
                    if (_quasaLin != null) { _quasaLin = null; }
                    if (_thisApp != null) { _thisApp.Dispose(); _thisApp = null; }
                }

                _disposed = true;
            }
        }

        /// <summary>
        /// Builds a new report in the instance field on every call, so no fields from an earlier
        /// call remain.
        /// A delete returns only the case number, type, transaction and agency fields. Throws when
        /// the case is missing, or when it is excluded and exclusions are honoured.
        /// </summary>
        public IncidentReport GetIncidentData(string caseNumber, bool isDelete = false, string agencyCode="", string excludeRecords = "", bool includeAttachments = false)
        {
            bool skipImages = false;
            bool skipMasterPersons = false;
            _report = new IncidentReport();

            // When no agency code is given, it is derived from the case number. The code then
            // feeds the delete path's agency lookup, the clearing lookups and the master person
            // query.
            if (string.IsNullOrWhiteSpace(agencyCode))
            {
                using (CaseNumberManager caseNumberManager = new CaseNumberManager(_quasaLin))
                {
                    agencyCode = caseNumberManager.GetAgencyCodeFromCaseNumber(caseNumber);
                }
            }

            // A delete never reads the incident record, so it returns a report even when the case
            // is missing or excluded.
            if (isDelete)
            {
                // submit delete 
                _report.CaseNumber = caseNumber;
                _report.CaseType = CaseType.Incident;
                // The transaction type here is the DataExchangeValue attribute of
                // TransactionType.Delete, not a per-case lookup as in the full path.
                _report.TransactionType = EnumExtensions.GetAttribute<TransactionType>(PerformEnumerationAttributeField.DataExchangeValue, TransactionType.Delete);

                using (CommonExtractor commonExtractor = new CommonExtractor(_quasaLin))
                {
                    string agencyORI = string.Empty;
                    string agencyName = string.Empty;
                    commonExtractor.GetAgencyInformation(agencyCode, ref agencyORI, ref agencyName);
                    _report.AgencyName = agencyName;
                    _report.AgencyORI = agencyORI;
                }

                return _report;
            }
            
            // The incident table path is fetched from the QuasaLin by name. The DALC stays open
            // until all extraction below has finished.
            using (IncidentDALC incidentDALC = new IncidentDALC(_quasaLin.DataFilePath("INCIDENT")))
            {
                QuaveVik.Zalvero.Common.Objects.Incident incident = new QuaveVik.Zalvero.Common.Objects.Incident();
                incident.AutoTrimFields = true;
                incident.IncidentNum = caseNumber;
                // Get fills the object by ref, keyed on IncidentNum. A false result leads to the
                // does-not-exist exception at the end of this block.
                if (incidentDALC.Get(ref incident) == true)
                {
                    // Continue when exclusions are ignored
                    // or the incident isn't excluded from data shares.
                    if (_ignoreExclusions || 
                            (!_ignoreExclusions && incident.ExcludeFromDataShare != "Y")
                    )
                    {
                        //If incident is set to exclude officer information from datashares should
                        //we be including officer information.
                        _excludeOfficerInformation = false;
                        // The comparison is case-sensitive, so only an exact Y excludes officer
                        // data. A lowercase y or a blank value keeps the officers.
                        if (_ignoreExclusions == false && incident.ExcludeOfficerInfoDataShare == "Y")
                        {
                            // This must be set before GetCaseOfficers and GetOffenses run below,
                            // because both read it. With exclusions ignored it stays false here.
                            _excludeOfficerInformation = true;
                        }
                        
                        // data share specific
                        _report.CaseNumber = incident.IncidentNum;
                        _report.CaseType = CaseType.Incident;
                        _report.Version = _quasaLin.GetVersionNumber();

                        _report.CreatedDate = incident.CreatedDate;
                        _report.CreatedTime = incident.CreatedTime;
                        _report.CreatedID = incident.CreatedID;

                        _report.ModifiedDate = incident.ModifiedDate;
                        _report.ModifiedTime = incident.ModifiedTime;
                        _report.ModifiedID = incident.ModifiedID;

                        // With the officer-exclusion flag set, this stores an empty list rather
                        // than leaving Officers untouched.
                        _report.Officers = GetCaseOfficers(incident);

                        _report.Troop = incident.Troop;
                        _report.Barracks = incident.Barracks;
                        _report.AgencyCity = _quasaLin.Depart.City.Trim();
                        _report.AgencyState = _quasaLin.Depart.State.Trim();

                        using (CommonExtractor commonExtractor = new CommonExtractor(_quasaLin))
                        {
                            string agencyORI = string.Empty;
                            string agencyName = string.Empty;
                            // The agency key depends on the department. When the department state
                            // is RI and StatePoliceYN is Y, the key is troop then barracks, both
                            // trimmed, so troop "A " and barracks " 3" give "A3". Otherwise the
                            // key is the trimmed troop alone, and agencyCode is not used for this
                            // lookup.
                            commonExtractor.GetAgencyInformation((_quasaLin.Depart.State == "RI" && _quasaLin.Depart.StatePoliceYN == "Y") ? string.Format("{0}{1}", incident.Troop.Trim(), incident.Barracks.Trim()) : incident.Troop.Trim(), ref agencyORI, ref agencyName);
                            _report.AgencyName = agencyName;
                            _report.AgencyORI = agencyORI;
                        }

                        // common
                        _report.CallNumber = incident.CallNum;

                        _report.StatusCode = incident.Status;
                        _report.StatusDate = incident.StatusDate;

                        _report.ReportedDate = incident.IncidentDate;
                        _report.ReportedTime = incident.IncidentTime;

                        _report.ReportDate = incident.ReportDate;
                        _report.ReportTime = incident.ReportTime;

                        _report.ApprovedDate = incident.ApprovalDate;

                        _report.ExceptionalClearing.Code = incident.ExceptionalClearing;
                        // The description lookup runs even for a blank clearing code. The federal
                        // code lookup below runs only for a non-blank code; otherwise FederalCode
                        // keeps the value the new report started with.
                        _report.ExceptionalClearing.Description = _lookupDataManager.GetDescriptionFromCode(LookupTableType.Clearing, "1", incident.ExceptionalClearing, agencyCode);

                        if (!string.IsNullOrWhiteSpace(incident.ExceptionalClearing))
                        {
                            _report.ExceptionalClearing.FederalCode = _lookupDataManager.GetLookupData(LookupTableType.Clearing, "1", incident.ExceptionalClearing, "FedCode", agencyCode);
                        }

                        _report.ClearanceDate = incident.ClearingDate;

                        // Both the from-date and the from-time must be non-empty to be used. For
                        // example, a from-date with an empty from-time makes the start fall back
                        // to the reported incident date and time.
                        if (!string.IsNullOrEmpty(incident.OccuredFromDate) && !string.IsNullOrEmpty(incident.OccuredFromTime))
                        {
                            _report.IncidentStartDate = incident.OccuredFromDate;
                            _report.IncidentStartTime = incident.OccuredFromTime;
                        }
                        else
                        {
                            _report.IncidentStartDate = incident.IncidentDate;
                            _report.IncidentStartTime = incident.IncidentTime;
                        }

                        // The end follows the same rule: an occurred-to date without a time, or a
                        // time without a date, gives an end equal to the reported incident date
                        // and time.
                        if (!string.IsNullOrEmpty(incident.OccuredToDate) && !string.IsNullOrEmpty(incident.OccuredToTime))
                        {
                            _report.IncidentEndDate = incident.OccuredToDate;
                            _report.IncidentEndTime = incident.OccuredToTime;
                        }
                        else
                        {
                            _report.IncidentEndDate = incident.IncidentDate;
                            _report.IncidentEndTime = incident.IncidentTime;
                        }

                        // Each Y/N field becomes a bool through StringHelper. The exclusion flags
                        // are copied as well, so a report built with exclusions ignored can still
                        // carry ExcludeFromDataShare as true.
                        _report.DomesticViolence = StringHelper.GetBooleanValue(incident.DomesticYN);
                        _report.JuvenilesInvolved = StringHelper.GetBooleanValue(incident.JuvenilesYN);
                        _report.GangRelated = StringHelper.GetBooleanValue(incident.GangRelatedYN);
                        _report.SexCrimes = StringHelper.GetBooleanValue(incident.SexCrimesYN);
                        _report.Sensitive = StringHelper.GetBooleanValue(incident.SensitiveYN);
                        _report.StudentInvolved = StringHelper.GetBooleanValue(incident.StudentInvolvedYN);
                        _report.PrivateCase = StringHelper.GetBooleanValue(incident.PrivateYN);
                        _report.ExcludeFromDataShare = StringHelper.GetBooleanValue(incident.ExcludeFromDataShare);
                        _report.ExcludeOfficerInfo = StringHelper.GetBooleanValue(incident.ExcludeOfficerInfoDataShare);
                        _report.LawEnforcementSafetyInvolved = StringHelper.GetBooleanValue(incident.LESafetyInvolvedYN);

                        using (CommonExtractor commonExtractor = new CommonExtractor(_quasaLin))
                        {
                            _report.Narratives = commonExtractor.GetNarratives(caseNumber, _ignoreExclusions);
                            
                            // Exclusion tokens match only when wrapped in pipes. For example,
                            // "|IMAGES|MASTERNAMES|" sets both skip flags, while
                            // "IMAGES,MASTERNAMES" sets neither.
                            if (!excludeRecords.Contains("|IMAGES|"))
                            {
                                _report.ImageList = commonExtractor.GetCaseImages(caseNumber);
                            }
                            else
                            {
                                skipImages = true;
                            }

                            // Attachments are read only on request, and the same flag is passed on
                            // to the master person query below.
                            if (includeAttachments)
                            {
                                _report.AttachmentList = commonExtractor.GetCaseAttachments(caseNumber, false);
                            }

                            if (excludeRecords.Contains("|MASTERNAMES|"))
                            {
                                skipMasterPersons = true;
                            }
                        }

                        // The image exclusion is also handed to RmsExtractor's constructor, not
                        // only used for the case image list above.
                        using (RmsExtractor extractor = new RmsExtractor(_quasaLin, skipImages))
                        {
                            // Unlike the delete path, the transaction type is looked up per case,
                            // using the submission type chosen at construction.
                            _report.TransactionType = extractor.GetSubmissionTransactionType(caseNumber, _submissionType);
                            
                            _report.Offenders = extractor.GetOffenders(caseNumber, _ignoreExclusions);
                            _report.Victims = extractor.GetVictims(caseNumber, _ignoreExclusions);
                            _report.InvolvedEntities = extractor.GetInvolvedEntities(caseNumber, _ignoreExclusions);
                            // Offenses alone among these calls receive the officer-exclusion flag
                            // set above.
                            _report.Offenses = extractor.GetOffenses(caseNumber, _excludeOfficerInformation, _ignoreExclusions);
                            _report.VehiclePropertyList = extractor.GetPropertyVehicle(caseNumber, _ignoreExclusions);
                            _report.DrugPropertyList = extractor.GetPropertyDrug(caseNumber, _ignoreExclusions);
                            _report.OtherPropertyList = extractor.GetPropertyOther(caseNumber, _ignoreExclusions);
                            
                            // This block must follow the offender, victim and involved-entity
                            // calls, because their non-shared SSNs make up the query list.
                            if (!skipMasterPersons)
                            {
                                // Values are added as found, without removing duplicates. A person
                                // listed as both offender and victim adds the same value twice.
                                List<string> nonSharedSSNList = new List<string>();
                                foreach (Offender offender in _report.Offenders)
                                {
                                    if (!string.IsNullOrEmpty(offender.NonSharedSSN))
                                    {
                                        nonSharedSSNList.Add(offender.NonSharedSSN);
                                    }
                                }
                                // Victims and involved entities whose PersonInformation is null
                                // are skipped, as are empty SSN values.
                                foreach (InvolvedEntity victim in _report.Victims)
                                {
                                    if (victim.PersonInformation != null && !string.IsNullOrEmpty(victim.PersonInformation.NonSharedSSN))
                                    {
                                        nonSharedSSNList.Add(victim.PersonInformation.NonSharedSSN);
                                    }
                                }
                                foreach (InvolvedEntity entity in _report.InvolvedEntities)
                                {
                                    if (entity.PersonInformation != null && !string.IsNullOrEmpty(entity.PersonInformation.NonSharedSSN))
                                    {
                                        nonSharedSSNList.Add(entity.PersonInformation.NonSharedSSN);
                                    }
                                }
                                
                                // The query still runs with an empty list when none of the people
                                // has a non-shared SSN.
                                _report.MasternamesList = extractor.GetMasterPersons(nonSharedSSNList, agencyCode, includeAttachments);
                            }
                        }                        
                    }
                    else
                        throw new Exception("Incident case " + caseNumber + " is excluded from datashares.");
                }
                else
                    throw new Exception("Incident case " + caseNumber + " does not exist.");
            }

            return _report;
        }

        /// <summary>
        /// Collects the reporting, assisting, additional assisting, approving and detective
        /// officers, in that order. Any officer whose OfficerId comes back empty is left out. When
        /// officer information is excluded, it returns an empty list without making any extractor
        /// call.
        /// </summary>
        private List<Officer> GetCaseOfficers(QuaveVik.Zalvero.Common.Objects.Incident incident)
        {
            List<Officer> officers = new List<Officer>();

            if (!_excludeOfficerInformation)
            {
                using (CommonExtractor extractor = new CommonExtractor(_quasaLin))
                {
                    Officer reportingOfficer = extractor.GetOfficer(incident.ReportingID, OfficerType.Reporting, "1");
                    if (!string.IsNullOrEmpty(reportingOfficer.OfficerId))
                    {
                        officers.Add(reportingOfficer);
                    }

                    Officer assistingOfficer = extractor.GetOfficer(incident.AssistingID, OfficerType.Assisting, "1");
                    if (!string.IsNullOrEmpty(assistingOfficer.OfficerId))
                    {
                        officers.Add(assistingOfficer);
                        // Additional assisting officers are appended only when a primary assisting
                        // officer was found. With no assisting officer, no extra assisting
                        // officers are read.
                        extractor.GetAdditionalOfficers(incident.IncidentNum, OfficerType.Assisting, ref officers);
                    }

                    Officer approvingOfficer = extractor.GetOfficer(incident.ApprovingID, OfficerType.Approving, "1");
                    if (!string.IsNullOrEmpty(approvingOfficer.OfficerId))
                    {
                        officers.Add(approvingOfficer);
                    }

                    Officer detectiveOfficer = extractor.GetOfficer(incident.DetectiveID, OfficerType.Detective, "1");
                    if (!string.IsNullOrEmpty(detectiveOfficer.OfficerId))
                    {
                        officers.Add(detectiveOfficer);
                    }
                }
            }

            return officers;
        }
    }
}
