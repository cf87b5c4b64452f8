/*
 * Builds one CitationReport for a citation case. It reads the citation header (CITHEAD), its
 * extension record (CITHDEXT), the detail rows (CITDET) and the per-offense extension rows
 * (OFFENSEX), and turns stored codes into code/description pairs through lookup tables and enum
 * attributes. GetCitationData is the public entry point. For a delete it returns a stub with
 * identity, transaction type and agency only. Otherwise it fills the header fields, then calls the
 * private helpers for officers, involved persons or organizations, the vehicle and the offenses,
 * and adds narratives, images, attachments, transaction type and master-name records through
 * CommonExtractor and RmsExtractor. One QuasaLin and one owned LookupDataManager serve every call
 * until Dispose clears them.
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
using Offense = QuaveVik.Zalvero.DataObjects.Offense;
using QuaveVik.Zalvero.Rms;
using QuaveVik.Zalvero.Rms.Citation.Objects;

namespace QuaveVik.Zalvero.Rms.Citation
{

    /// <summary>
    /// Keeps state across calls: the caller's QuasaLin, a LookupDataManager built from it, and the
    /// submission type fixed at construction. GetCitationData writes into the _report field before
    /// returning it, so two overlapping calls on one instance would write into the same field. Use
    /// each instance from one caller at a time.
    /// </summary>
    public class CitationReportExtractor : IDisposable
    {

        #region Private Members

        /// <summary>
        /// Set once the first Dispose has run, so later Dispose calls skip the release block.
        /// </summary>
        private bool _disposed = false;
        /// <summary>
        /// Assembly metadata read in the constructor. This class releases it in Dispose.
        /// </summary>
        private AssemblyInfo _thisApp;
        /// <summary>
        /// Supplies data file paths, department settings and the version number to every DALC and
        /// extractor created here. Dispose only drops the reference and never disposes it, so the
        /// caller keeps ownership.
        /// </summary>
        private QuasaLin _quasaLin;

        /// <summary>
        /// Owned here: the constructor builds it from _quasaLin and Dispose disposes it. It
        /// resolves a code to its description from a table type, a table id string, the code and a
        /// troop-plus-barracks key.
        /// </summary>
        private LookupDataManager _lookupDataManager;
        /// <summary>
        /// Created anew by every call to GetCitationData, so no fields from an earlier call on one
        /// instance remain.
        /// </summary>
        private CitationReport _report = new CitationReport();

        /// <summary>
        /// Filled with the assembly title in the constructor.
        /// </summary>
        private string _title = string.Empty;
        private string _product = string.Empty;
        /// <summary>
        /// Stays true throughout this class and is passed to GetNarratives on every non-delete
        /// extraction.
        /// </summary>
        private bool _ignoreExclusions = true;
        /// <summary>
        /// Fixed by the constructor. GetSubmissionTransactionType uses it to pick the transaction
        /// type for non-delete extractions.
        /// </summary>
        private SubmissionType _submissionType = SubmissionType.None;

        #endregion

        #region Constructors

        /// <summary>
        /// The order matters: _quasaLin must be stored before the LookupDataManager is created from
        /// it. Neither argument is checked for null here.
        /// </summary>
        public CitationReportExtractor(QuasaLin quasaLin, SubmissionType submissionType)
        {

            // GetExecutingAssembly returns the assembly that contains this class, which is not
            // necessarily the application's entry assembly.
            Assembly thisExe = System.Reflection.Assembly.GetExecutingAssembly();

            _thisApp = new AssemblyInfo(thisExe);
            _title = _thisApp.Title;
            _product = _thisApp.Product;

            _quasaLin = quasaLin;
            _lookupDataManager = new LookupDataManager(_quasaLin);

            _submissionType = submissionType;
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Releases the owned members through Dispose(true), then calls SuppressFinalize so the
        /// garbage collector does not finalize an object that has already been cleaned up.
        /// </summary>
        public void Dispose()
        {

            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// When disposing is true, the managed members are released. The _disposed flag makes every
        /// later call a no-op. After this, _quasaLin is null, so calling GetCitationData again
        /// fails when it first reaches for a file path or creates an extractor.
        /// </summary>
        private void Dispose(bool disposing)
        {

            if (!this._disposed)
            {
                if (disposing)
                {
                    if (_lookupDataManager != null)
                    {
                        _lookupDataManager.Dispose();
                        _lookupDataManager = null;
                    }

                    // The QuasaLin came from the caller, so it is only dereferenced here and not
                    // disposed.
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
                // Set even when disposing is false, so a later Dispose(true) would not release
                // anything.
                this._disposed = true;
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// excludeRecords is a pipe-bounded token string. It must not be null, because Contains is
        /// called on it directly. agencyCode is read only on the delete path. A non-delete call for
        /// a case with no CITHEAD row throws. The returned object is the same one held in _report.
        /// </summary>
        public CitationReport GetCitationData(string caseNumber, bool isDelete = false, string agencyCode = "",
            string excludeRecords = "", bool includeAttachments = false)
        {


            // Both flags start false and are set only from the tokens in excludeRecords. They are
            // passed on to RmsExtractor and control the master-name step.
            bool excludeImages = false;
            bool excludeMasterNames = false;
            _report = new CitationReport();

            // The delete path never reads CITHEAD, so it still works when the case record is
            // already gone. The agency comes from the agencyCode argument rather than from troop
            // or barracks.
            if (isDelete)
            {
                _report.CaseNumber = caseNumber;
                _report.CaseType = CaseType.Citation;
                // TransactionType holds the Description attribute text of TransactionType.Delete,
                // not the enum value itself.
                _report.TransactionType = EnumExtensions.GetAttribute<TransactionType>(PerformEnumerationAttributeField.Description, TransactionType.Delete);

                using (CommonExtractor commonExtractor = new CommonExtractor(_quasaLin))
                {
                    string ori = string.Empty;
                    string agencyName = string.Empty;

                    // ori and agencyName start empty and are filled by reference. Whatever they
                    // hold afterwards is copied onto the report.
                    commonExtractor.GetAgencyInformation(agencyCode, ref ori, ref agencyName);
                    _report.AgencyName = agencyName;
                    _report.AgencyORI = ori;
                }


                return _report;
            }




            using (CitheadDALC citheadDALC = new CitheadDALC(_quasaLin.DataFilePath("CITHEAD"), " "))
            {

                // The record starts with only its key set. Get fills it by reference and returns
                // false when no row matches, which sends control to the throw in the else branch.
                Cithead citheadRecord = new Cithead { AutoTrimFields = true, CitationNum = caseNumber };
                string troopAndBarracks = string.Empty;

                if (citheadDALC.Get(ref citheadRecord))
                {

                    // One variable is reused by every TryParse below. Each assignment is inside
                    // its if, so a failed parse never copies a value left over from an earlier
                    // field.
                    int conversionResult;


                    // The result of the extension Get is ignored. When no CITHDEXT row exists, the
                    // key-only object is used as it is, and every field read from it (incident
                    // number, void date, payment court, street directions) keeps the value a new
                    // CitHdExt starts with.
                    CitHdExt citeadExtRecord = new CitHdExt { AutoTrimFields = true, CitationNum = caseNumber };
                    using (CitHdExtDALC citHdExtDALC = new CitHdExtDALC(_quasaLin.DataFilePath("CITHDEXT"), " "))
                    {
                        citHdExtDALC.Get(ref citeadExtRecord);
                    }

                    _report.CaseNumber = citheadRecord.CitationNum;
                    _report.CaseType = CaseType.Citation;
                    _report.Version = _quasaLin.GetVersionNumber();
                    _report.CreatedDate = citheadRecord.CreatedDate;
                    _report.CreatedTime = citheadRecord.CreatedTime;
                    _report.CreatedID = citheadRecord.CreatedID;
                    _report.ModifiedDate = citheadRecord.ModifiedDate;
                    _report.ModifiedTime = citheadRecord.ModifiedTime;
                    _report.ModifiedID = citheadRecord.ModifiedID;

                    // GetCaseOfficers reads CITHDEXT again on its own to get the void officer ids.
                    _report.Officers = GetCaseOfficers(citheadRecord);

                    _report.Troop = citheadRecord.Troop;
                    _report.Barracks = citheadRecord.Barracks;
                    // This is the lookup key used by every GetDescriptionFromCode call in this
                    // method. For example, Troop "A" and Barracks "3" give "A3". Here it is
                    // concatenated as stored, without Trim.
                    troopAndBarracks = citheadRecord.Troop + citheadRecord.Barracks;

                    _report.AgencyCity = _quasaLin.Depart.City.Trim();
                    _report.AgencyState = _quasaLin.Depart.State.Trim();

                    using (CommonExtractor commonExtractor = new CommonExtractor(_quasaLin))
                    {
                        string ori = string.Empty;
                        string agencyName = string.Empty;
                        //For RI state police, the Troop and Barracks values are combined to get the right ORI.
                        commonExtractor.GetAgencyInformation((_quasaLin.Depart.State == "RI" && _quasaLin.Depart.StatePoliceYN == "Y") == true ? string.Format("{0}{1}", citheadRecord.Troop.Trim(), citheadRecord.Barracks.Trim()) : citheadRecord.Troop.Trim(), ref ori, ref agencyName);
                        _report.AgencyName = agencyName;
                        _report.AgencyORI = ori;
                    }

                    _report.CallNumber = citheadRecord.CallNum;
                    // A CallVehNum of "02" becomes 2. A blank or non-numeric value leaves
                    // CallVehicleSequence as it was.
                    if (int.TryParse(citheadRecord.CallVehNum, out conversionResult)) { _report.CallVehicleSequence = conversionResult; }
                    _report.ReferencedArrestNumber = citheadRecord.ArrestNum;
                    _report.ReferencedIncidentNumber = citeadExtRecord.IncidentNum;
                    // The incident offender sequence comes from the extension record, so it is
                    // parsed only when that record carried a numeric value.
                    if (int.TryParse(citeadExtRecord.IncidentOffenderNum, out conversionResult)) { _report.ReferencedIncidentOffenderSequence = conversionResult; }
                    _report.ReferencedAccidentNumber = citheadRecord.AccidentNum;
                    if (int.TryParse(citheadRecord.AccidentVehNum, out conversionResult)) { _report.ReferencedAccidentVehicleSequence = conversionResult; }
                    _report.CitationDate = citheadRecord.CitationDate;
                    _report.CitationTime = citheadRecord.CitationTime;
                    _report.ViolationDate = citheadRecord.ViolationDate;
                    _report.ViolationTime = citheadRecord.ViolationTime;
                    _report.ExportedDate = citheadRecord.ExportedDate;
                    _report.VoidedDate = citeadExtRecord.VoidedDate;
                    _report.VoidedTime = citeadExtRecord.VoidedTime;

                    // Two steps: GetValue finds the CitationType member whose Code attribute
                    // matches the stored action, then GetAttribute returns that member's
                    // Description attribute. Empty actions leave CitationType untouched.
                    if (!string.IsNullOrEmpty(citheadRecord.CitationAction))
                    {
                        _report.CitationType.Code = citheadRecord.CitationAction;
                        _report.CitationType.Description = EnumExtensions.GetAttribute<CitationType>(PerformEnumerationAttributeField.Description, EnumExtensions.GetValue<CitationType>(PerformEnumerationAttributeField.Code, citheadRecord.CitationAction));
                    }

                    // The code is copied every time, even when it is empty. A description is set
                    // only for "O" or "W", so any other value keeps its code with no description.
                    _report.TicketIssuedTo.Code = citheadRecord.IssuedTo_Oper_oWner;
                    switch (citheadRecord.IssuedTo_Oper_oWner)
                    {
                        case "O": _report.TicketIssuedTo.Description = "Operator"; break;
                        case "W": _report.TicketIssuedTo.Description = "Owner"; break;
                    }

                    // Same pattern as TicketIssuedTo: only "H", "M" and "A" get a description, and
                    // the match is case-sensitive.
                    _report.TicketIssueMethod.Code = citheadRecord.GivenInHandMailAgent;
                    switch (citheadRecord.GivenInHandMailAgent)
                    {
                        case "H": _report.TicketIssueMethod.Description = "Hand"; break;
                        case "M": _report.TicketIssueMethod.Description = "Mail"; break;
                        case "A": _report.TicketIssueMethod.Description = "Agent"; break;
                    }

                    // Each lookup block like this runs only for a non-empty code. The table id
                    // string and troopAndBarracks together select the description row.
                    if (!string.IsNullOrEmpty(citheadRecord.RoadConditions))
                    {
                        _report.RoadConditions.Code = citheadRecord.RoadConditions;
                        _report.RoadConditions.Description = _lookupDataManager.GetDescriptionFromCode(LookupTableType.MobileLookupData, "2350", citheadRecord.RoadConditions, troopAndBarracks);
                    }

                    if (!string.IsNullOrEmpty(citheadRecord.WeatherVisibility))
                    {
                        _report.WeatherVisibility.Code = citheadRecord.WeatherVisibility;
                        _report.WeatherVisibility.Description = _lookupDataManager.GetDescriptionFromCode(LookupTableType.MobileLookupData, "3600", citheadRecord.WeatherVisibility, troopAndBarracks);
                    }

                    if (!string.IsNullOrEmpty(citheadRecord.TrafficConditions))
                    {
                        _report.TrafficConditions.Code = citheadRecord.TrafficConditions;
                        _report.TrafficConditions.Description = _lookupDataManager.GetDescriptionFromCode(LookupTableType.MobileLookupData, "2400", citheadRecord.TrafficConditions, troopAndBarracks);
                    }

                    _report.AccidentInvolved = StringHelper.GetBooleanValue(citheadRecord.AccidentYN);
                    // Each speed parses on its own. For example, SpeedingMPH "65", ActualSpeed ""
                    // and InMPHZone "55" set ReportedSpeed to 65 and SpeedLimit to 55, and leave
                    // ActualSpeed unset.
                    if (int.TryParse(citheadRecord.SpeedingMPH, out conversionResult)) { _report.ReportedSpeed = conversionResult; }
                    if (int.TryParse(citheadRecord.ActualSpeed, out conversionResult)) { _report.ActualSpeed = conversionResult; }
                    if (int.TryParse(citheadRecord.InMPHZone, out conversionResult)) { _report.SpeedLimit = conversionResult; }

                    // The stored ClockedRadarEst value is matched against the Code attribute of
                    // SpeedMeasurementType before its Description is read.
                    if (!string.IsNullOrEmpty(citheadRecord.ClockedRadarEst))
                    {
                        _report.SpeedCalculationMethod.Code = citheadRecord.ClockedRadarEst;
                        _report.SpeedCalculationMethod.Description = EnumExtensions.GetAttribute<SpeedMeasurementType>(PerformEnumerationAttributeField.Description, EnumExtensions.GetValue<SpeedMeasurementType>(PerformEnumerationAttributeField.Code, citheadRecord.ClockedRadarEst));
                    }

                    // The comparison is case-sensitive, so a stored "p" also produces false.
                    _report.SpeedLimitPosted = (citheadRecord.Posted_PN == "P") ? true : false; //Per f427r3, if value is "P", then Posted = True, otherwise, False

                    _report.CitationSealed = StringHelper.GetBooleanValue(citheadRecord.Sealed);

                    // Here the stored value is matched against the Description attribute of
                    // RacialProfileType, and the Description of the matched member is returned.
                    if (!string.IsNullOrEmpty(citheadRecord.RaceProfile))
                    {
                        _report.RaceProfile.Code = citheadRecord.RaceProfile;
                        _report.RaceProfile.Description = EnumExtensions.GetAttribute<RacialProfileType>(PerformEnumerationAttributeField.Description, EnumExtensions.GetValue<RacialProfileType>(PerformEnumerationAttributeField.Description, citheadRecord.RaceProfile));
                    }

                    _report.VehicleSearched = StringHelper.GetBooleanValue(citheadRecord.VehicleSearch);

                    // The stored Cleary value is matched against the Description attribute of
                    // CleryType.
                    if (!string.IsNullOrEmpty(citheadRecord.Cleary))
                    {
                        _report.CleryType.Code = citheadRecord.Cleary;
                        _report.CleryType.Description = EnumExtensions.GetAttribute<CleryType>(PerformEnumerationAttributeField.Description, EnumExtensions.GetValue<CleryType>(PerformEnumerationAttributeField.Description, citheadRecord.Cleary));
                    }

                    _report.NonMotorVehicleCitation = StringHelper.GetBooleanValue(citheadRecord.NonMVCitation);
                    _report.InspectionNumber = citheadRecord.InspectionNum;

                    // The stored PayOption is matched against the Description attribute of
                    // CitationPaymentType.
                    if (!string.IsNullOrEmpty(citheadRecord.PayOption))
                    {
                        _report.PaymentOption.Code = citheadRecord.PayOption;
                        _report.PaymentOption.Description = EnumExtensions.GetAttribute<CitationPaymentType>(PerformEnumerationAttributeField.Description, EnumExtensions.GetValue<CitationPaymentType>(PerformEnumerationAttributeField.Description, citheadRecord.PayOption));
                    }

                    // The organization is built only when the extension record names a court, and
                    // the court code becomes its OrganizationID. Name, ORI, address and phone are
                    // added only when MobileLookupData table "1900" returns a row for that code.
                    if (!string.IsNullOrEmpty(citeadExtRecord.PayByMailCourt))
                    {
                        using (Organization paymentOrganization = new Organization())
                        {
                            paymentOrganization.OrganizationID = citeadExtRecord.PayByMailCourt;


                            // GetLookupRecord returns an object. The cast below expects an
                            // Rmtables, and any other runtime type would throw
                            // InvalidCastException.
                            object obj = _lookupDataManager.GetLookupRecord(LookupTableType.MobileLookupData, "1900", citeadExtRecord.PayByMailCourt, troopAndBarracks);
                            if (obj != null)
                            {
                                using (Rmtables rmtables = (Rmtables)obj)
                                {
                                    paymentOrganization.OrganizationName = rmtables.Desc;
                                    paymentOrganization.OrganizationType = OrganizationType.Institution;
                                    paymentOrganization.OriNumber = rmtables.ORI;

                                    using (Location location = new Location())
                                    {
                                        location.Jurisdiction.Code = rmtables.Jur;
                                        // The jurisdiction description comes from the
                                        // CommonLookupData "JR" table, keyed by the row's Jur
                                        // code.
                                        location.Jurisdiction.Description = _lookupDataManager.GetDescriptionFromCode(LookupTableType.CommonLookupData, "JR", rmtables.Jur, troopAndBarracks);
                                        location.City = rmtables.CITY;
                                        location.State = rmtables.State;
                                        location.Zip = rmtables.ZIP;
                                        location.StreetNum = rmtables.StreetNum;
                                        location.StreetPreDir = rmtables.StreetPreDir;
                                        location.StreetName = rmtables.StreetName;
                                        location.StreetSuf = rmtables.StreetSuf;
                                        location.StreetPostDir = rmtables.StreetPostDir;
                                        location.StreetApt = rmtables.StreetApt;

                                        paymentOrganization.Address = location;
                                    }


                                    // A phone contact is added only when the row has a phone
                                    // number. Otherwise ContactInformationList gets no entry from
                                    // here.
                                    if (!string.IsNullOrEmpty(rmtables.PhoneNumber))
                                    {
                                        using (ContactInformation contactInformation = new ContactInformation())
                                        {
                                            contactInformation.InfoType = ContactInfoType.PhoneNumber;
                                            contactInformation.ContactInfo = rmtables.PhoneNumber;

                                            paymentOrganization.ContactInformationList.Add(contactInformation);
                                        }
                                    }
                                }
                            }


                            // Assigned whether or not the lookup found a row. Without a row, the
                            // organization carries only its ID.
                            _report.PaymentOrganization = paymentOrganization;
                        }
                    }

                    _report.ECitation = StringHelper.GetBooleanValue(citheadRecord.ECitationYN);
                    _report.ECitationPrinted = StringHelper.GetBooleanValue(citheadRecord.ECitPrintedYN);
                    _report.ECitationInvalid = StringHelper.GetBooleanValue(citheadRecord.ECitInvalidYN);
                    _report.IsDirty = StringHelper.GetBooleanValue(citheadRecord.IsDirty);
                    _report.PhotoLicenseShown = StringHelper.GetBooleanValue(citheadRecord.PhotoLicenseShown);
                    _report.ClientAssignedNumber = StringHelper.GetBooleanValue(citheadRecord.ClientAssignedNumber);

                    if (!string.IsNullOrEmpty(citheadRecord.TrackingCategory))
                    {
                        _report.TrackingCategory.Code = citheadRecord.TrackingCategory;
                        _report.TrackingCategory.Description = _lookupDataManager.GetDescriptionFromCode(LookupTableType.MobileLookupData, "6650", citheadRecord.TrackingCategory, troopAndBarracks);
                    }

                    if (!string.IsNullOrEmpty(citheadRecord.Signature))
                    {
                        _report.SignatureTaken.Code = citheadRecord.Signature;
                        _report.SignatureTaken.Description = _lookupDataManager.GetDescriptionFromCode(LookupTableType.MobileLookupData, "9850", citheadRecord.Signature, troopAndBarracks);
                    }

                    // Involved entities are built before the vehicle list. The vehicle list is
                    // then updated with the extension record's 16-plus-passenger flag.
                    _report.InvolvedEntities = GetCitationInvolvedEntities(citheadRecord, citeadExtRecord);
                    _report.VehiclePropertyList = GetCitationVehicles(citheadRecord);
                    // GetCitationVehicles returns a single vehicle, so this flag is written onto
                    // that one entry.
                    if (_report.VehiclePropertyList.Count > 0) { _report.VehiclePropertyList[0].SixteenPlusPassenger = StringHelper.GetBooleanValue(citeadExtRecord.Veh16plusPassenger); }

                    // Offenses use both records: the header supplies the location and the
                    // extension supplies the street directions.
                    _report.Offenses = GetCitationOffenses(citheadRecord, citeadExtRecord);

                    // Narratives are always fetched, images unless excluded, and attachments only
                    // when includeAttachments is true.
                    using (CommonExtractor commonExtractor = new CommonExtractor(_quasaLin))
                    {
                        _report.Narratives = commonExtractor.GetNarratives(caseNumber, _ignoreExclusions);
                        // Tokens are matched with their surrounding pipes. For example,
                        // "|IMAGES|MASTERNAMES|" matches both "|IMAGES|" and "|MASTERNAMES|",
                        // while a bare "IMAGES" matches neither.
                        if (!excludeRecords.Contains("|IMAGES|"))
                        {
                            _report.ImageList = commonExtractor.GetCaseImages(caseNumber);
                        }
                        else
                        {
                            // No images are loaded. The flag is passed to the RmsExtractor created
                            // below.
                            excludeImages = true;
                        }
                        if (includeAttachments)
                        {
                            _report.AttachmentList = commonExtractor.GetCaseAttachments(caseNumber, false);
                        }
                        if (excludeRecords.Contains("|MASTERNAMES|"))
                        {
                            excludeMasterNames = true;
                        }
                    }

                    // This extractor receives the excludeImages flag, unlike the RmsExtractor
                    // instances created in the helper methods.
                    using (RmsExtractor rmsExtractor = new RmsExtractor(_quasaLin, excludeImages))
                    {
                        // RmsExtractor decides the transaction type from caseNumber and
                        // _submissionType. The delete path instead always sets Delete.
                        _report.TransactionType = rmsExtractor.GetSubmissionTransactionType(caseNumber, _submissionType);

                        // Gathers the NonSharedSSN of each entity that has PersonInformation with
                        // a non-empty value. For example, an operator with an SSN plus a business
                        // owner gives one SSN. Duplicates are not removed.
                        if (!excludeMasterNames)
                        {
                            List<string> ssns = new List<string>();
                            foreach (InvolvedEntity involvedEntity in _report.InvolvedEntities)
                            {
                                if (involvedEntity.PersonInformation != null && !string.IsNullOrEmpty(involvedEntity.PersonInformation.NonSharedSSN))
                                {
                                    ssns.Add(involvedEntity.PersonInformation.NonSharedSSN);
                                }
                            }
                            // The troopAndBarracks key and the includeAttachments flag are passed
                            // on unchanged with the SSN list.
                            _report.MasternamesList = rmsExtractor.GetMasterPersons(ssns, troopAndBarracks, includeAttachments);
                        }
                    }
                }
                else
                {
                    // Thrown inside the using block, so the CITHEAD DALC is disposed as the
                    // exception leaves. The message includes the case number.
                    throw new Exception("Citation case " + caseNumber + " does not exist.");
                }
            }

            return _report;
        }

        /// <summary>
        /// Returns officers in a fixed order: primary, assisting plus any additional assisting
        /// officers, voiding, void authorization, exporting. Each one is added only when GetOfficer
        /// returns a non-empty OfficerId, so roles that are not filled simply drop out of the list.
        /// </summary>
        private List<Officer> GetCaseOfficers(Cithead citeadRecord)
        {
            string voidId = string.Empty;
            string voidAuthorizationId = string.Empty;
            List<Officer> officers = new List<Officer>();

            // Its own read of CITHDEXT. When no row exists, both void ids stay empty.
            using (CitHdExtDALC citheadExtDALC = new CitHdExtDALC(_quasaLin.DataFilePath("CITHDEXT"), " "))
            {
                CitHdExt citheadExtRecord = new CitHdExt { AutoTrimFields = true, CitationNum = citeadRecord.CitationNum };
                if (citheadExtDALC.Get(ref citheadExtRecord))
                {
                    voidId = citheadExtRecord.VoidedID;
                    voidAuthorizationId = citheadExtRecord.VoidAuthorizationID;
                }

                // The record is disposed here, after its two ids have been copied into local
                // strings.
                citheadExtRecord.Dispose();
                citheadExtRecord = null;
            }

            using (CommonExtractor commonExtractor = new CommonExtractor(_quasaLin))
            {
                {
                    // Each officer sits in its own brace block, so the variable names stay local
                    // to one role.
                    Officer primaryOfficer = commonExtractor.GetOfficer(citeadRecord.OfficerID, OfficerType.Primary, "1");
                    if (!string.IsNullOrEmpty(primaryOfficer.OfficerId))
                    {
                        officers.Add(primaryOfficer);
                    }
                }

                {
                    Officer assistOfficer = commonExtractor.GetOfficer(citeadRecord.AssistingID, OfficerType.Assisting, "1");
                    if (!string.IsNullOrEmpty(assistOfficer.OfficerId))
                    {
                        officers.Add(assistOfficer);
                        // Additional assisting officers are appended to the same list by
                        // reference, but only after a main assisting officer was found. Otherwise
                        // they are never looked up.
                        commonExtractor.GetAdditionalOfficers(citeadRecord.CitationNum, OfficerType.Assisting, ref officers);
                    }
                }

                {
                    // voidId is empty when no extension row exists. The officer is then kept only
                    // if GetOfficer still returns a non-empty OfficerId.
                    Officer voidOfficer = commonExtractor.GetOfficer(voidId, OfficerType.VoidCitation, "1");
                    if (!string.IsNullOrEmpty(voidOfficer.OfficerId))
                    {
                        officers.Add(voidOfficer);
                    }
                }

                {
                    Officer voidAuthOfficer = commonExtractor.GetOfficer(voidAuthorizationId, OfficerType.VoidCitationAuthorization, "1");
                    if (!string.IsNullOrEmpty(voidAuthOfficer.OfficerId))
                    {
                        officers.Add(voidAuthOfficer);
                    }
                }

                {
                    Officer exportedOfficer = commonExtractor.GetOfficer(citeadRecord.ExportedID, OfficerType.Exporting, "1");
                    if (!string.IsNullOrEmpty(exportedOfficer.OfficerId))
                    {
                        officers.Add(exportedOfficer);
                    }
                }
            }

            return officers;
        }

        /// <summary>
        /// Creates one Offense per CITDET row of the citation, in the order GetList returns them.
        /// Each offense gets its own Location built from the same header and extension fields, a
        /// Charge from its detail row, a docket and property lists keyed by citation and sequence,
        /// and ids from OFFENSEX when a matching row exists.
        /// </summary>
        private List<Offense> GetCitationOffenses(Cithead citeadRecord, CitHdExt citeadExtRecord)
        {

            List<Offense> offenses = new List<Offense>();
            using (CitDetDALC citDetDALC = new CitDetDALC(_quasaLin.DataFilePath("CITDET"), " "))
            {


                CitDet inRecord = new CitDet { AutoTrimFields = true, CitationNum = citeadRecord.CitationNum };
                List<CitDet> listResult = citDetDALC.GetList(inRecord, 0);

                // A trimmed lookup key. For example, Troop "A " and Barracks "3" give "A3".
                string troopBarracks = citeadRecord.Troop.Trim() + citeadRecord.Barracks.Trim();

                foreach (CitDet citeadDetRecord in listResult)
                {
                    // Trimming is turned on for each row returned by GetList.
                    citeadDetRecord.AutoTrimFields = true;

                    int conversionResult;

                    Offense offense = new Offense();
                    // int.Parse throws FormatException for a blank or non-numeric Seq, which
                    // aborts the whole extraction. A Seq of "002" becomes 2.
                    offense.SequenceNumber = int.Parse(citeadDetRecord.Seq);
                    offense.ChargeExpunged = StringHelper.GetBooleanValue(citeadDetRecord.ExpungedYN);
                    using (Location offenseLocation = new Location())
                    {
                        if (!string.IsNullOrEmpty(citeadRecord.Jur))
                        {
                            offenseLocation.Jurisdiction.Code = citeadRecord.Jur;
                            offenseLocation.Jurisdiction.Description = _lookupDataManager.GetDescriptionFromCode(LookupTableType.CommonLookupData, "JR", citeadRecord.Jur, troopBarracks);
                        }
                        offenseLocation.Site.Code = citeadRecord.SiteNum;
                        // The site description needs both codes, because GetSiteDescription is
                        // keyed by jurisdiction and site. An empty Jur therefore leaves the site
                        // without a description.
                        if (!string.IsNullOrEmpty(offenseLocation.Site.Code) && !string.IsNullOrEmpty(offenseLocation.Jurisdiction.Code))
                        {
                            offenseLocation.Site.Description = _lookupDataManager.GetSiteDescription(offenseLocation.Jurisdiction.Code, offenseLocation.Site.Code);
                        }

                        offenseLocation.LocationName = citeadRecord.Location;
                        offenseLocation.StreetNum = citeadRecord.StreetNum;
                        offenseLocation.StreetPreDir = citeadExtRecord.StreetPreDir;
                        offenseLocation.StreetName = citeadRecord.StreetName;
                        offenseLocation.StreetSuf = citeadRecord.StreetSuf;
                        offenseLocation.StreetPostDir = citeadExtRecord.StreetPostDir;
                        offenseLocation.StreetApt = citeadRecord.StreetApt;
                        offenseLocation.StreetNumIntersecting = citeadRecord.IntersectStreetNum;
                        offenseLocation.StreetPreDirIntersecting = citeadExtRecord.IntersectStreetPreDir;
                        offenseLocation.StreetNameIntersecting = citeadRecord.IntersectStreetName;
                        offenseLocation.StreetSufIntersecting = citeadRecord.IntersectStreetSuf;
                        offenseLocation.StreetPostDirIntersecting = citeadExtRecord.IntersectStreetPostDir;
                        offenseLocation.StreetAptIntersecting = citeadRecord.IntersectStreetApt;

                        offenseLocation.City = citeadRecord.City;
                        offenseLocation.State = citeadRecord.State;
                        offenseLocation.Zip = citeadRecord.Zip;

                        offenseLocation.Zone.Code = citeadRecord.Zone;
                        // Unlike the other lookups, the zone description is requested even when
                        // Zone is empty.
                        offenseLocation.Zone.Description = _lookupDataManager.GetDescriptionFromCode(LookupTableType.CommonLookupData, "ZO", citeadRecord.Zone, troopBarracks);

                        offenseLocation.Latitude = citeadRecord.Latitude;
                        offenseLocation.Longitude = citeadRecord.Longitude;
                        offenseLocation.Abandoned = StringHelper.GetBooleanValue(citeadRecord.AbandonedYN);

                        offenseLocation.Clery.Code = citeadRecord.Cleary;
                        // Here the header's Cleary value is matched against the Code attribute of
                        // CleryType.
                        offenseLocation.Clery.Description = EnumExtensions.GetAttribute<CleryType>(PerformEnumerationAttributeField.Description, EnumExtensions.GetValue<CleryType>(PerformEnumerationAttributeField.Code, citeadRecord.Cleary));

                        // The lane count is set only when NumofLanes parses as an integer.
                        if (int.TryParse(citeadRecord.NumofLanes, out conversionResult)) { offenseLocation.NumberOfLanes = conversionResult; }
                        offenseLocation.RoadDivided = StringHelper.GetBooleanValue(citeadRecord.RoadDivided);
                        offenseLocation.SafeCorridor = StringHelper.GetBooleanValue(citeadRecord.SafeConstructionYN);
                        offenseLocation.SchoolZone = StringHelper.GetBooleanValue(citeadRecord.SchoolZoneYN);
                        offenseLocation.ConstructionZone = StringHelper.GetBooleanValue(citeadRecord.ConstructionZoneYN);

                        offense.OffenseLocation = offenseLocation;
                    }

                    // The charge fields are copied unchanged from the detail row, with no lookup.
                    using (Charge offenseCharge = new Charge())
                    {
                        offenseCharge.CourtComplainCode = citeadDetRecord.CourtCode;
                        offenseCharge.Chapter = citeadDetRecord.Chapter;
                        offenseCharge.Section = citeadDetRecord.Section;
                        offenseCharge.ChapSecSeq = citeadDetRecord.ChapSecSeq;
                        offenseCharge.Description = citeadDetRecord.Desc;
                        offenseCharge.IbrClassificationCode = citeadDetRecord.IBRcode;
                        offenseCharge.Fine = citeadDetRecord.Fine;
                        offenseCharge.FelonyMisdemeanor = citeadDetRecord.FelonyMisdomenor;
                        offenseCharge.OffenseClassCode = citeadDetRecord.OffenseClass;
                        offenseCharge.OffenseDegreeCode = citeadDetRecord.OffenseDegree;
                        offenseCharge.CriminalCivil = citeadDetRecord.CriminalCivil;
                        offense.OffenseCharge = offenseCharge;
                    }

                    // A new RmsExtractor is created for each offense row. The docket takes the
                    // parsed SequenceNumber, while the property lookups take the raw Seq string.
                    using (RmsExtractor rmsExtractor = new RmsExtractor(_quasaLin))
                    {
                        offense.Docket = rmsExtractor.GetDocketInformation(citeadRecord.CitationNum, offense.SequenceNumber, false);
                        offense.VehiclePropertyList = rmsExtractor.GetPropertyVehicle(citeadRecord.CitationNum, true, citeadDetRecord.Seq);
                        offense.DrugPropertyList = rmsExtractor.GetPropertyDrug(citeadRecord.CitationNum, true, citeadDetRecord.Seq);
                        offense.OtherPropertyList = rmsExtractor.GetPropertyOther(citeadRecord.CitationNum, true, citeadDetRecord.Seq);
                    }

                    using (OffensExDALC offensExDALC = new OffensExDALC(_quasaLin.DataFilePath("OFFENSEX"), " "))
                    {
                        // Keyed by case number and sequence. When no row exists, OffenseID, SIN
                        // and SmartCode stay unset.
                        OffensEx offensExRecord = new OffensEx { AutoTrimFields = true, CaseNum = citeadDetRecord.CitationNum, Seq = citeadDetRecord.Seq };
                        if (offensExDALC.Get(ref offensExRecord))
                        {
                            offense.OffenseID = offensExRecord.OffenseGUID;
                            offense.SIN = offensExRecord.SIN;
                            offense.SmartCode = offensExRecord.SmartCode;
                        }

                        // The record was created a few lines above, so it is never null here. It
                        // is disposed once its values have been copied.
                        if (offensExRecord != null)
                        {
                            offensExRecord.Dispose();
                            offensExRecord = null;
                        }

                    }

                    offenses.Add(offense);
                }
            }

            return offenses;
        }

        /// <summary>
        /// Always returns a list with exactly one vehicle, Sequence 1, built entirely from header
        /// fields.
        /// </summary>
        private List<Vehicle> GetCitationVehicles(Cithead citeadRecord)
        {
            List<Vehicle> vehicles = new List<Vehicle>();

            string troopAndBarracks = citeadRecord.Troop.Trim() + citeadRecord.Barracks.Trim();

            using (Vehicle vehicle = new Vehicle())
            {
                vehicle.Sequence = 1;
                // ToUpper means "b" and "i" are accepted too. Any other value leaves
                // OwnerIsIndividual at whatever a new Vehicle starts with.
                switch (citeadRecord.OwnerBorI.ToUpper())
                {
                    case "B": vehicle.OwnerIsIndividual = false; break;
                    case "I": vehicle.OwnerIsIndividual = true; break;
                }

                if (!string.IsNullOrEmpty(citeadRecord.PlateType))
                {
                    vehicle.PlateType.Code = citeadRecord.PlateType;
                    vehicle.PlateType.Description = _lookupDataManager.GetDescriptionFromCode(LookupTableType.MobileLookupData, "4400", citeadRecord.PlateType, troopAndBarracks);
                }

                vehicle.RegState = citeadRecord.RegState;
                vehicle.RegNum = citeadRecord.RegNum;
                if (!string.IsNullOrEmpty(citeadRecord.RegExpDate))
                {
                    // The stored date is converted with ConvertZalveroDate and written back as
                    // yyyyMMdd text. An empty value leaves RegExpDate unset.
                    vehicle.RegExpDate = DateTimeHelper.ConvertZalveroDate(citeadRecord.RegExpDate).ToString("yyyyMMdd");
                }
                vehicle.Year = citeadRecord.Year;
                if (!string.IsNullOrEmpty(citeadRecord.Make))
                {
                    vehicle.Make.Code = citeadRecord.Make;
                    vehicle.Make.Description = _lookupDataManager.GetDescriptionFromCode(LookupTableType.MobileLookupData, "1800", citeadRecord.Make, troopAndBarracks);
                }
                vehicle.Model = citeadRecord.Model;
                if (!string.IsNullOrEmpty(citeadRecord.Style))
                {
                    vehicle.Style.Code = citeadRecord.Style;
                    vehicle.Style.Description = _lookupDataManager.GetDescriptionFromCode(LookupTableType.MobileLookupData, "1350", citeadRecord.Style, troopAndBarracks);
                }
                vehicle.VIN = citeadRecord.VIN;
                if (!string.IsNullOrEmpty(citeadRecord.Color1))
                {
                    vehicle.Color1.Code = citeadRecord.Color1;
                    // Both colors are resolved from the same lookup table, "850".
                    vehicle.Color1.Description = _lookupDataManager.GetDescriptionFromCode(LookupTableType.MobileLookupData, "850", citeadRecord.Color1, troopAndBarracks);
                }
                if (!string.IsNullOrEmpty(citeadRecord.Color2))
                {
                    vehicle.Color2.Code = citeadRecord.Color2;
                    vehicle.Color2.Description = _lookupDataManager.GetDescriptionFromCode(LookupTableType.MobileLookupData, "850", citeadRecord.Color2, troopAndBarracks);
                }
                vehicle.CommercialVehicle = StringHelper.GetBooleanValue(citeadRecord.ComercialVeh);
                vehicle.RequiresCdlLicense = StringHelper.GetBooleanValue(citeadRecord.CDL);
                // VehicleType and RegistrationType get only a code, with no description lookup.
                vehicle.VehicleType.Code = citeadRecord.VehicleType;
                vehicle.RegisteredWeight = citeadRecord.RegisteredWeight;
                vehicle.ActualWeight = citeadRecord.ActualWeight;
                vehicle.RegistrationType.Code = citeadRecord.RegistrationType;
                vehicle.HazardousMaterials = StringHelper.GetBooleanValue(citeadRecord.HazMat);
                vehicle.IccDotNumber = citeadRecord.ICCDOT;
                if (!string.IsNullOrEmpty(citeadRecord.TravelDirection))
                {
                    vehicle.TravelDirection.Code = citeadRecord.TravelDirection;
                    // The stored direction is matched against the Description attribute of
                    // DirectionType.
                    vehicle.TravelDirection.Description = EnumExtensions.GetAttribute<DirectionType>(PerformEnumerationAttributeField.Description, EnumExtensions.GetValue<DirectionType>(PerformEnumerationAttributeField.Description, citeadRecord.TravelDirection));
                }


                vehicles.Add(vehicle);
            }

            return vehicles;
        }

        /// <summary>
        /// Always returns two entities, the operator first and the owner second. The owner is
        /// filled as a Person for "I" and as an Organization for "B". For any other value it is
        /// added with neither set here.
        /// </summary>
        private List<InvolvedEntity> GetCitationInvolvedEntities(Cithead citheadRecord, CitHdExt cithdextRecord)
        {

            List<InvolvedEntity> involvedEntities = new List<InvolvedEntity>();
            string troopBarracks = citheadRecord.Troop.Trim() + citheadRecord.Barracks.Trim();

            using (InvolvedEntity operator_submittal = new InvolvedEntity())
            using (Person operator_person = new Person())
            {
                // The raw SSN is copied before the zero-prefix check below, so the PersonID lookup
                // and NonSharedSSN both use the value as stored.
                string personSSNnoEncryption = citheadRecord.OperatorSSN;
                if (!string.IsNullOrEmpty(personSSNnoEncryption))
                {
                    using (RmsExtractor extractor = new RmsExtractor(_quasaLin))
                    {
                        operator_person.PersonID = extractor.GetMasternamesPersonId(personSSNnoEncryption);
                    }
                }

                operator_person.InvolvementType.Code = "O";
                operator_person.InvolvementType.Description = "Operator";
                // Example: OperatorSSN "000123456" makes SSN empty, but NonSharedSSN keeps
                // "000123456", so it still enters the master-name lookup. These two checks write
                // back into the caller's Cithead object.
                if (citheadRecord.OperatorSSN.StartsWith("000")) { citheadRecord.OperatorSSN = string.Empty; }
                // A DOB of all zeros is cleared before it is copied to the person.
                if (citheadRecord.OperatorDOB == "00000000") { citheadRecord.OperatorDOB = string.Empty; }
                operator_person.LastName = citheadRecord.OperatorLastName;
                operator_person.FirstName = citheadRecord.OperatorFirstName;
                operator_person.MiddleName = citheadRecord.OperatorMiddleName;
                operator_person.NameSuffix = citheadRecord.OperatorNameQual;
                operator_person.PersonAddress.StreetNum = citheadRecord.OperatorStreetNum;
                operator_person.PersonAddress.StreetPreDir = cithdextRecord.OperatorStreetPreDir;
                operator_person.PersonAddress.StreetName = citheadRecord.OperatorStreetName;
                operator_person.PersonAddress.StreetSuf = citheadRecord.OperatorStreetSuf;
                operator_person.PersonAddress.StreetPostDir = cithdextRecord.OperatorStreetPostDir;
                operator_person.PersonAddress.StreetApt = citheadRecord.OperatorStreetApt;
                if (!string.IsNullOrEmpty(citheadRecord.OperatorJur))
                {
                    operator_person.PersonAddress.Jurisdiction.Code = citheadRecord.OperatorJur;
                    operator_person.PersonAddress.Jurisdiction.Description = _lookupDataManager.GetDescriptionFromCode(LookupTableType.CommonLookupData, "JR", citheadRecord.OperatorJur, troopBarracks);
                }
                operator_person.PersonAddress.City = citheadRecord.OperatorCity;
                operator_person.PersonAddress.State = citheadRecord.OperatorState;
                operator_person.PersonAddress.Zip = citheadRecord.OperatorZip;
                if (!string.IsNullOrEmpty(citheadRecord.OperatorCountry))
                {
                    operator_person.CitizenshipCode = citheadRecord.OperatorCountry;
                    operator_person.CitizenshipText = _lookupDataManager.GetDescriptionFromCode(LookupTableType.MobileLookupData, "1051", citheadRecord.OperatorCountry, troopBarracks);
                }
                operator_person.SSN = citheadRecord.OperatorSSN;
                operator_person.NonSharedSSN = personSSNnoEncryption;
                operator_person.DOB = citheadRecord.OperatorDOB;
                operator_person.Sex = citheadRecord.OperatorSex;
                operator_person.Race = citheadRecord.OperatorRace;
                operator_person.Ethnicity = citheadRecord.OperatorEthnicity;
                // LicensePresented comes from the header's PhotoLicenseShown, the same flag
                // GetCitationData puts on the report itself.
                operator_person.LicensePresented = StringHelper.GetBooleanValue(citheadRecord.PhotoLicenseShown);
                operator_person.LicenseState = citheadRecord.OperatorLicenseState;
                operator_person.LicenseNum = citheadRecord.OperatorLicenseNum;
                operator_person.CDL = citheadRecord.CDL;
                operator_person.DriverLicenseClassCode = citheadRecord.LicenseClass;
                operator_person.DriverLicenseExpirationDate = citheadRecord.OperatorLicenseExpDate;
                operator_person.DriverLicenseSuspendedToDate = citheadRecord.OperatorLicenseSuspendedToDate;
                operator_person.EyeColorCode = cithdextRecord.Eyes;
                operator_person.HairColorCode = cithdextRecord.Hair;
                operator_person.HeightMeasure = cithdextRecord.Height;
                operator_person.WeightMeasure = cithdextRecord.Weight;
                operator_person.MemberOfArmedForces = StringHelper.GetBooleanValue(citheadRecord.ArmedForcesYN);
                operator_person.CreatedDate = citheadRecord.CreatedDate;
                operator_person.CreatedTime = citheadRecord.CreatedTime;

                operator_submittal.PersonInformation = operator_person;
                involvedEntities.Add(operator_submittal);
            }

            using (InvolvedEntity owner_submittal = new InvolvedEntity())
            {
                switch (citheadRecord.OwnerBorI.ToUpper())
                {
                    case "I":
                        using (Person owner_person = new Person())
                        {
                            // The owner SSN comes from the extension record, not the header. No
                            // zero-prefix or DOB clearing is applied to the owner.
                            string personSSNnoEncryption = cithdextRecord.OwnerSSN;
                            if (!string.IsNullOrEmpty(personSSNnoEncryption))
                            {
                                using (RmsExtractor extractor = new RmsExtractor(_quasaLin))
                                {
                                    owner_person.PersonID = extractor.GetMasternamesPersonId(personSSNnoEncryption);
                                }
                            }

                            owner_person.InvolvementType.Code = "W";
                            owner_person.InvolvementType.Description = "Owner";
                            owner_person.LastName = citheadRecord.OwnerLastName;
                            owner_person.FirstName = citheadRecord.OwnerFirstName;
                            owner_person.MiddleName = citheadRecord.OwnerMiddleName;
                            owner_person.NameSuffix = citheadRecord.OwnerNameQual;
                            owner_person.PersonAddress.StreetNum = citheadRecord.OwnerStreetNum;
                            owner_person.PersonAddress.StreetPreDir = cithdextRecord.OwnerStreetPreDir;
                            owner_person.PersonAddress.StreetName = citheadRecord.OwnerStreetName;
                            owner_person.PersonAddress.StreetSuf = citheadRecord.OwnerStreetSuf;
                            owner_person.PersonAddress.StreetPostDir = cithdextRecord.OwnerStreetPostDir;
                            owner_person.PersonAddress.StreetApt = citheadRecord.OwnerStreetApt;
                            if (!string.IsNullOrEmpty(citheadRecord.OwnerJur))
                            {
                                owner_person.PersonAddress.Jurisdiction.Code = citheadRecord.OwnerJur;
                                owner_person.PersonAddress.Jurisdiction.Description = _lookupDataManager.GetDescriptionFromCode(LookupTableType.CommonLookupData, "JR", citheadRecord.OwnerJur, troopBarracks);
                            }
                            owner_person.PersonAddress.City = citheadRecord.OwnerCity;
                            owner_person.PersonAddress.State = citheadRecord.OwnerState;
                            owner_person.PersonAddress.Zip = citheadRecord.OwnerZip;
                            if (!string.IsNullOrEmpty(citheadRecord.OwnerCountry))
                            {
                                owner_person.CitizenshipCode = citheadRecord.OwnerCountry;
                                owner_person.CitizenshipText = _lookupDataManager.GetDescriptionFromCode(LookupTableType.MobileLookupData, "1051", citheadRecord.OwnerCountry, troopBarracks);
                            }
                            owner_person.SSN = cithdextRecord.OwnerSSN;
                            owner_person.NonSharedSSN = personSSNnoEncryption;
                            owner_person.DOB = cithdextRecord.OwnerDOB;
                            owner_person.Sex = cithdextRecord.OwnerSex;
                            owner_person.Race = cithdextRecord.OwnerRace;
                            owner_person.Ethnicity = cithdextRecord.OwnerEthnicity;
                            owner_person.LicenseState = cithdextRecord.OwnerLicenseState;
                            owner_person.LicenseNum = cithdextRecord.OwnerLicenseNum;

                            owner_submittal.PersonInformation = owner_person;
                        }
                        break;
                    case "B":
                        using (Organization owner_organization = new Organization())
                        {
                            owner_organization.OrganizationID = cithdextRecord.BusinessID;
                            // The two name fields are joined with no separator. For example,
                            // "ACME" and "TOWING" give "ACMETOWING".
                            owner_organization.OrganizationName = citheadRecord.OwnerLastName + citheadRecord.OwnerFirstName;
                            owner_organization.OrganizationType = OrganizationType.Non_Institution;
                            owner_organization.InvolvementType.Code = "W";
                            owner_organization.InvolvementType.Description = "Owner";

                            owner_organization.Address.StreetNum = citheadRecord.OwnerStreetNum;
                            owner_organization.Address.StreetPreDir = cithdextRecord.OwnerStreetPreDir;
                            owner_organization.Address.StreetName = citheadRecord.OwnerStreetName;
                            owner_organization.Address.StreetSuf = citheadRecord.OwnerStreetSuf;
                            owner_organization.Address.StreetPostDir = cithdextRecord.OwnerStreetPostDir;
                            owner_organization.Address.StreetApt = citheadRecord.OwnerStreetApt;
                            if (!string.IsNullOrEmpty(citheadRecord.OwnerJur))
                            {
                                owner_organization.Address.Jurisdiction.Code = citheadRecord.OwnerJur;
                                owner_organization.Address.Jurisdiction.Description = _lookupDataManager.GetDescriptionFromCode(LookupTableType.CommonLookupData, "JR", citheadRecord.OwnerJur, troopBarracks);
                            }
                            owner_organization.Address.City = citheadRecord.OwnerCity;
                            owner_organization.Address.State = citheadRecord.OwnerState;
                            owner_organization.Address.Zip = citheadRecord.OwnerZip;
                            owner_submittal.OrganizationInformation = owner_organization;
                        }
                        break;
                }

                // Added even when OwnerBorI is neither "I" nor "B", so the returned list always
                // has two entries.
                involvedEntities.Add(owner_submittal);
            }

            return involvedEntities;
        }


        #endregion
    }
}
