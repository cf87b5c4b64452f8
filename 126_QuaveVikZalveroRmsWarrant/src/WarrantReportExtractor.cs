/*
 * Builds a WarrantReport for one warrant case number. It reads the warrant record and pulls
 * officers, agency details, hearing reasons, narratives, images, attachments, offenders, victims,
 * involved entities, offenses and master names from the shared helper extractors. The QuasaLin
 * passed to the constructor supplies data file paths, department settings and the version number,
 * and backs the LookupDataManager that turns hearing reason codes into text. GetWarrantData is the
 * entry point: it either returns a short delete record or loads the full case, using
 * DecodeWithoutNoticeReasonList and GetCaseOfficers for two of its fields. Dispose releases the
 * lookup manager and assembly info, so it must come after the last GetWarrantData call.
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
using QuaveVik.Zalvero.Rms.Warrant.Objects;

namespace QuaveVik.Zalvero.Rms.Warrant
{
    public class WarrantReportExtractor : IDisposable
    {
        #region Private Member Variables

        private bool _disposed;

        private AssemblyInfo _thisApp;
        /// <summary>
        /// Passed in by the caller; Dispose only drops this reference and does not dispose it.
        /// </summary>
        private QuasaLin _quasaLin;
        private LookupDataManager _lookupDataManager;
        /// <summary>
        /// Never assigned in this class, so it keeps false and GetOffenses always receives false
        /// for that argument.
        /// </summary>
        private bool _excludeOfficerInformation;

        /// <summary>
        /// Every GetWarrantData call on this extractor fills and returns a new instance, so no
        /// fields or hearing reasons from an earlier call remain.
        /// </summary>
        private WarrantReport _report = new WarrantReport();

        private string _title = string.Empty;
        private string _product = string.Empty;
        /// <summary>
        /// Starts as true and is not changed anywhere in this class, so narratives, offenders,
        /// victims, involved entities and offenses are always requested with true.
        /// </summary>
        private bool _ignoreExclusions = true;

        /// <summary>
        /// Set once by the constructor and used only to ask RmsExtractor for the transaction type
        /// of a full, non-delete report.
        /// </summary>
        private SubmissionType _submissionType = SubmissionType.SubmissionTypeNone;

        #endregion Private Member Variables

        #region Public Constructor, Dispose, and callable methods

        /// <summary>
        /// Constructor for the submission extractor class.
        /// </summary>
        /// <param name="quasaLin"></param>
        /// <param name="submissionType"></param>
        public WarrantReportExtractor(QuasaLin quasaLin, SubmissionType submissionType)
        {
            // Title and product come from the assembly that contains this class, not from the
            // calling application.
            Assembly thisAssembly = Assembly.GetExecutingAssembly();
            _thisApp = new AssemblyInfo(thisAssembly);
            _title = _thisApp.Title;
            _product = _thisApp.Product;

            _quasaLin = quasaLin;
            // Built over the same QuasaLin, so hearing reason lookups in GetWarrantData read from
            // the caller's data source; Dispose disposes this manager.
            _lookupDataManager = new LookupDataManager(_quasaLin);
            _submissionType = submissionType;
        }


        /// <summary>
        /// Releases the resources held by this extractor.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion Public Constructor, Dispose, and ClassName methods

        #region Protected Dispose methods

        /// <summary>
        /// Allows a calling class to dispose of this class and its member variables.
        /// </summary>
        /// <param name="disposing">Specifies object for removal</param>
        protected internal void Dispose(bool disposing)
        {
            // The flag makes every Dispose call after the first do nothing.
            if (!_disposed)
            {
                if (disposing)
                {
                    // Free other state (managed objects).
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
                // Set even when disposing is false, in which case the managed members are left as
                // they are.
                _disposed = true;
            }
        }

        #region CaseNumber methods

        /// <summary>
        /// get the various warrant information and populate the warrantReport object
        /// </summary>
        /// <param name="caseNumber"></param>
        /// <param name="isDelete"></param>
        /// <param name="agencyCode"></param>
        /// <param name="excludeRecords"></param>
        /// <returns>copy of the warrant report</returns>
        public WarrantReport GetWarrantData(string caseNumber, bool isDelete = false, string agencyCode = "", string excludeRecords = "", bool includeAttachments = false, bool complaintAttachmentsOnly = true)
        {
            //initialize
            bool includeImages = false;
            bool excludeMasterNames = false;
            // The returned object is this _report instance itself, and the next call replaces the
            // field rather than changing the object, so earlier results stay as they were.
            _report = new WarrantReport();

            // A blank or whitespace agency code is resolved from the case number; the resolved
            // code is then used for the delete agency lookup, the hearing reason lookups and the
            // master name query.
            if (string.IsNullOrWhiteSpace(agencyCode))
            {
                using (var caseNumberManager = new CaseNumberManager(_quasaLin))
                {
                    agencyCode = caseNumberManager.GetAgencyCodeFromCaseNumber(caseNumber);
                }
            }

            // A delete report is built without reading the warrant file: it carries only the case
            // number, case type, the Code attribute of TransactionType.Delete and the agency name
            // and ORI, and it ignores the submission type given to the constructor.
            if (isDelete)
            {
                _report.CaseNumber = caseNumber;
                _report.CaseType = QuaveVik.Zalvero.Common.Enumerations.CaseType.CaseTypeWarrants;
                _report.TransactionType = EnumExtensions.GetAttribute<TransactionType>(PerformEnumerationAttributeField.Code, TransactionType.Delete);
                using (var commonExtractor = new CommonExtractor(_quasaLin))
                {
                    string agencyORI = string.Empty;
                    string agencyName = string.Empty;
                    commonExtractor.GetAgencyInformation(agencyCode, ref agencyORI, ref agencyName);

                    _report.AgencyName = agencyName;
                    _report.AgencyORI = agencyORI;
                }

                return _report;
            }

            // Any case number without a warrant record ends in the exception below, so a full
            // report is only returned for an existing warrant.
            using (var warrantDALC = new WarrantDALC(_quasaLin.DataFilePath("WARRANT")))
            {
                // The case number is the lookup key, and Get takes the object by ref; the report
                // then reads all its warrant fields from whatever Get leaves in warrantKey.
                var warrantKey = new Common.Objects.Warrant { AutoTrimFields = true, WarrantNum = caseNumber };
                if (warrantDALC.Get(ref warrantKey))
                {
                    _report.CaseNumber = warrantKey.WarrantNum;
                    _report.CaseType = QuaveVik.Zalvero.Common.Enumerations.CaseType.CaseTypeWarrants;

                    _report.Version = _quasaLin.GetVersionNumber();

                    _report.CreatedDate = warrantKey.CreatedDate;
                    _report.CreatedTime = warrantKey.CreatedTime;
                    _report.CreatedID = warrantKey.CreatedID;
                    _report.ModifiedDate = warrantKey.ModifiedDate;
                    _report.ModifiedTime = warrantKey.ModifiedTime;
                    _report.ModifiedID = warrantKey.ModifiedID;

                    _report.Officers = GetCaseOfficers(warrantKey);

                    _report.Troop = warrantKey.Troop;

                    _report.Barracks = warrantKey.Barracks;

                    _report.AgencyCity = _quasaLin.Depart.City.Trim();
                    _report.AgencyState = _quasaLin.Depart.State.Trim();

                    using (var commonExtractor = new CommonExtractor(_quasaLin))
                    {
                        string agencyORI = string.Empty;
                        string agencyName = string.Empty;
                        // For a Rhode Island state police department, the agency is looked up by
                        // troop and barracks joined after trimming, e.g. troop "A" and barracks "1
                        // " give "A1"; otherwise the untrimmed troop alone is the key.
                        commonExtractor.GetAgencyInformation(_quasaLin.Depart.State == "RI" && _quasaLin.Depart.StatePoliceYN == "Y" 
                            ? $"{warrantKey.Troop.Trim()}{warrantKey.Barracks.Trim()}" // RI barracks
                            : warrantKey.Troop, ref agencyORI, ref agencyName);
                        _report.AgencyName = agencyName;
                        _report.AgencyORI = agencyORI;
                    }

                    //get the report details for a case
                    _report.OCANumber = warrantKey.OCANumExt;
                    _report.ComplaintType = warrantKey.ComplaintType;
                    _report.ApplicationDate = warrantKey.ApplicationDate;
                    _report.ReferencedCaseNumber = warrantKey.IncidentNum;
                    _report.SuspectSequenceNumber = warrantKey.SuspectNum;
                    _report.StatusCode = warrantKey.StatusCode;
                    _report.StatusDate = warrantKey.StatusDate;
                    _report.RequestedByDate = warrantKey.RequestedByDate;
                    _report.CivilCharges = StringHelper.GetBooleanValue(warrantKey.AllCivilYN);
                    _report.JuvenilesInvolved = StringHelper.GetBooleanValue(warrantKey.Juveniles);
                    _report.SexCrimes = StringHelper.GetBooleanValue(warrantKey.SexCrimes);
                    _report.RequestingJurisdiction = warrantKey.Jur;
                    _report.RequestingCity = warrantKey.City;
                    _report.RequestingState = warrantKey.State;

                    // The decoded list looks like "B,C"; removing the commas leaves one character
                    // per reason, e.g. "BC", and each character is looked up as a code in the
                    // Document table and lowercased, so two reasons add two entries.
                    var lookupArray = DecodeWithoutNoticeReasonList(warrantKey.HearingReason).Replace(",", "");
                    for (var idx = 0; idx < lookupArray.Length; idx++)
                    {
                        var lookupValue = lookupArray[idx];
                        _report.HearingReasons.Add(_lookupDataManager.GetDescriptionFromCode(LookupTableType.Document, "9500", lookupValue.ToString(), agencyCode).ToLower());
                    }
                    _report.HearingWithoutNotice = StringHelper.GetBooleanValue(warrantKey.HearingWithoutNotice);

                    using (var commonExtractor = new CommonExtractor(_quasaLin))
                    {

                        // excludeRecords is matched by substring on pipe-wrapped tokens, so
                        // "|IMAGES|MASTERNAMES|" matches both IMAGES and MASTERNAMES because
                        // tokens can share a pipe; it must not be null, since Contains is called
                        // on it directly.
                        if (!(excludeRecords.Contains("|NARRATIVES|")))
                        {
                            _report.Narratives = commonExtractor.GetNarratives(caseNumber, _ignoreExclusions);
                        }

                        if (!(excludeRecords.Contains("|IMAGES|")))
                        {
                            _report.ImageList = commonExtractor.GetCaseImages(caseNumber);
                        }
                        else
                        {
                            // includeImages becomes true only when images are excluded here, and
                            // that value is what RmsExtractor receives below.
                            includeImages = true;
                        }

                        // Attachments depend only on includeAttachments, not on excludeRecords;
                        // complaintAttachmentsOnly is passed through unchanged.
                        if (includeAttachments)
                        {
                            _report.AttachmentList = commonExtractor.GetCaseAttachments(caseNumber, complaintAttachmentsOnly);
                        }

                        if (excludeRecords.Contains("|MASTERNAMES|"))
                        {
                            excludeMasterNames = true;
                        }
                    }

                    using (var submissionExtractor = new RmsExtractor(_quasaLin, includeImages))
                    {
                        // The transaction type here comes from RmsExtractor for the constructor's
                        // submission type, unlike the fixed Delete code of the delete branch.
                        _report.TransactionType = submissionExtractor.GetSubmissionTransactionType(caseNumber, _submissionType);
                        _report.Offenders = submissionExtractor.GetOffenders(caseNumber, _ignoreExclusions);
                        _report.Victims = submissionExtractor.GetVictims(caseNumber, _ignoreExclusions);
                        _report.InvolvedEntities = submissionExtractor.GetInvolvedEntities(caseNumber, _ignoreExclusions);
                        _report.Offenses = submissionExtractor.GetOffenses(caseNumber, _excludeOfficerInformation, _ignoreExclusions);
                        // Runs after the offender, victim and entity lists are filled, because it
                        // reads them. Non-empty NonSharedSSN values are gathered from offenders,
                        // and from victims and involved entities that have PersonInformation.
                        // Duplicates are kept, e.g. the same SSN on an offender and a victim
                        // appears twice in the list.
                        if (!excludeMasterNames)
                        {
                            var sSNList = new List<string>();
                            foreach (var offender in _report.Offenders)
                            {
                                if (!string.IsNullOrEmpty(offender.NonSharedSSN))
                                {
                                    sSNList.Add(offender.NonSharedSSN);
                                }
                            }
                            foreach (var victim in _report.Victims)
                            {
                                if (victim.PersonInformation != null && !string.IsNullOrEmpty(victim.PersonInformation.NonSharedSSN))
                                {
                                    sSNList.Add(victim.PersonInformation.NonSharedSSN);
                                }
                            }
                            foreach (var involvedEntity in _report.InvolvedEntities)
                            {
                                if (involvedEntity.PersonInformation != null && !string.IsNullOrEmpty(involvedEntity.PersonInformation.NonSharedSSN))
                                {
                                    sSNList.Add(involvedEntity.PersonInformation.NonSharedSSN);
                                }
                            }

                            _report.MasternamesList = submissionExtractor.GetMasterPersons(sSNList, agencyCode, includeAttachments);
                        }
                    }
                }
                else
                {
                    // No report is returned in this case, and _report is left holding the new
                    // empty report created at the start of the call.
                    throw new Exception("Warrant case " + caseNumber + " does not exist.");
                }
            }

            return _report;
        }

        /// <summary>
        /// Turns the stored hearing reason value into a comma-separated list of the letters B, C
        /// and F, which GetWarrantData then looks up one by one.
        /// </summary>
        private string DecodeWithoutNoticeReasonList(string reasonListEncodedCharacter)
        {
            var reasonList = string.Empty;

            // Blank or whitespace input yields an empty list, so no hearing reasons are added.
            if (reasonListEncodedCharacter.Trim() == "")
            {
                reasonList = "";
            }
            else if ("BCF".Contains(reasonListEncodedCharacter))
            {
                reasonList = reasonListEncodedCharacter.Trim();
            }
            else
            {
                // Otherwise the first character minus 32 acts as a bit mask whose bits 0, 1 and 2
                // select B, C and F, e.g. '#' (35) gives 3 and "B,C", and '&' (38) gives 6 and
                // "C,F"; higher bits and later characters are ignored.
                long mask = reasonListEncodedCharacter[0] - 32;
                for (var idx = 0; idx < "BCF".Length; idx++)
                {
                    if ((mask & (long)Math.Pow(2, idx)) != 0)
                    {
                        reasonList += (reasonList == "" ? "" : ",") + "BCF"[idx];
                    }
                }
            }

            return reasonList;
        }

        #endregion CaseNumber methods

        
        #endregion Protected Dispose methods

        #region Private Extractor methods


        #region Other Private methods

        /// <summary>
        /// Collects up to three officers in a fixed order: the requester as serving officer, the
        /// docket court officer as booking officer, then one common officer taken from the docket
        /// complainant or, failing that, from a fallback. Any looked-up officer with an empty
        /// OfficerId is left out.
        /// </summary>
        private List<Officer> GetCaseOfficers(Common.Objects.Warrant warrant)
        {
            var officerList = new List<Officer>();

            using (var commonExtractor = new CommonExtractor(_quasaLin))
            {
                //get requester in warrant
                var requesterOfficer = commonExtractor.GetOfficer(warrant.RequestingID, OfficerType.ServingOfficer, "1");
                if (!string.IsNullOrEmpty(requesterOfficer.OfficerId))
                {
                    officerList.Add(requesterOfficer);
                }

                var commonOfficerFound = false;
                using (var docketDALC = new DocketDALC(_quasaLin.DataFilePath("DOCKET")))
                {
                    // Only offense 1 of the docket for this warrant number is read, with 0 as the
                    // extra argument to Get.
                    var docket = new Common.Objects.Docket { AutoTrimFields = true, Casenum = warrant.WarrantNum, OffenseNum = "1" };
                    if (docketDALC.Get(ref docket, 0))
                    {
                        // court officer
                        var courtOfficer = commonExtractor.GetOfficer(docket.CourtOfficerID, OfficerType.BookingOfficer, "1");
                        if (!string.IsNullOrEmpty(courtOfficer.OfficerId))
                        {
                            officerList.Add(courtOfficer);
                        }

                        // get the first complaining officer
                        var commonOfficer = commonExtractor.GetOfficer(docket.ComplainingID, OfficerType.Common, "1");
                        if (!string.IsNullOrEmpty(commonOfficer.OfficerId))
                        {
                            officerList.Add(commonOfficer);
                            commonOfficerFound = true;
                        }
                    }

                    // fall back to the department's default court officer
                    if (!commonOfficerFound && string.IsNullOrEmpty(docket.ComplainingPerson) && string.IsNullOrEmpty(docket.ComplainingVictim))
                    {
                        // A department setting of "Y", or of "N" with no requester ID, picks the
                        // department's court officer. Any other case, such as "N" with a requester
                        // or a different value, adds the requester again as a common officer, so
                        // the requester can appear twice under two officer types.
                        if (_quasaLin.Depart.DefaultCourtOfficer.Trim() == "Y" || (_quasaLin.Depart.DefaultCourtOfficer.Trim() == "N" && string.IsNullOrEmpty(warrant.RequestingID)))
                        {
                            var supervisorOfficer = commonExtractor.GetOfficer(_quasaLin.Depart.CourtOfficer, OfficerType.Common, "1");
                            if (!string.IsNullOrEmpty(supervisorOfficer.OfficerId))
                            {
                                officerList.Add(supervisorOfficer);
                                commonOfficerFound = true;
                            }
                        }
                        else
                        {
                            // get the requester in warrant
                            var commonOfficer = commonExtractor.GetOfficer(warrant.RequestingID, OfficerType.Common, "1");
                            if (!string.IsNullOrEmpty(commonOfficer.OfficerId))
                            {
                                officerList.Add(commonOfficer);
                                commonOfficerFound = true;
                            }
                        }
                    }
                }
            }

            // The list is empty when none of the looked-up officers has an OfficerId.
            return officerList;
        }

        #endregion Other Private Methods
        #endregion Private Extractor methods
    }
}
