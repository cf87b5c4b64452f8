using System;
using QuaveVik.Zalvero.Business.Common;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.DataObjects;

namespace QuaveVik.Zalvero.Business.Common
{
    /// <summary>
    ///     Represents basic information about any ZALVERO case.
    /// </summary>
    public class CaseInformation : IDisposable
    {
        /// <summary>
        /// Set by Dispose and never read elsewhere in this class, so it only makes repeated Dispose
        /// calls do nothing further.
        /// </summary>
        private bool _disposed;
        private QuasaLin _quasaLin;

        // ReSharper disable InconsistentNaming
        private string _caseNumber;
        /// <summary>
        /// Dates and times are kept as the raw strings from the records. The only parsing in this
        /// class is the integer comparison of incident dates in SetCaseInformationForArrest.
        /// </summary>
        private string _caseDate;
        private string _caseTime;
        private string _altType;
        private string _caseStatus;
        private string _responsibleID;
        private string _approvalID;
        private string _forJur;
        private string _siteName;
        private string _siteNumber;
        private string _troop;
        private string _barracks;
        private string _exceptionalClearing;
        private string _stateWarrantNumber;
        private string _ocaNumber;
        private string _outsideDepartmentID;
        private string _arrestLastName;
        private string _arrestFirstName;
        private string _typeOfArrest;
        private string _citationAction;
        private string _requestedByDepartment;
        private string _personName;
        private string _personSeq;
        private string _equipmentNumber;
        private string _equipmentCategory;
        private string _noaaNumber;
        private string _noaaChemicalName;
        private string _fireExposure;
        private string _fireFixedProperty;
        private string _expireDate;
        private string _endTime;
        private string _incidentReportedDate;
        private string _ibrModifiedDate;
        private string _callNumber;
        private string _incidentNumber;
        private string _arrestNumber;
        private string _warrantNumber;
        private string _emsNumber;
        private string _fireNumber;
        private string _restraintNumber;
        private string _interviewNumber;
        private string _referenceNumber;
        private string _errorDetail;
        private string _oldCitationNumber;
        private string _newCitNumber;
        /// <summary>
        /// Set to the single space " " whenever no version comparison applies: every non-"RI"
        /// accident and every crash.
        /// </summary>
        private string _getCurrentAccidentFormVersion;
        private string _formVersion;
        private string _arrestDate;
        private string _complex;
        private string _inCustody;
        private bool _sexCrime;
        private bool _juvenile;
        private bool _protectiveCustody;
        private bool _outsideDepartment;
        private bool _isECitation;
        private bool _isExcluded;
        private bool _isVoided;
        private bool _isApproved;
        private bool _isNewCase;
        private bool _accidentIsCurrentVersion;
        private string _citationCopyType;
        private CaseType _caseType;
        // ReSharper restore InconsistentNaming

        /// <summary>
        ///     Creates a new instance of <see cref="CaseInformation" />.
        /// </summary>
        /// <param name="quasaLin">ZALVERO environment information.</param>
        public CaseInformation(QuasaLin quasaLin)
        {
            // Needed before any setter that reads a data file, and by SetCaseInformationForActrl
            // for the department state. A null environment fails only when one of those runs.
            _quasaLin = quasaLin;
        }

        /// <summary>
        ///     Gets or sets the CaseNumber.
        /// </summary>
        public string CaseNumber
        {
            get { return _caseNumber; }
            set { _caseNumber = value; }
        }

        /// <summary>
        ///     Gets or sets the CaseDate.
        /// </summary>
        public string CaseDate
        {
            get { return _caseDate; }
            set { _caseDate = value; }
        }

        /// <summary>
        ///     Gets or sets the CaseTime.
        /// </summary>
        public string CaseTime
        {
            get { return _caseTime; }
            set { _caseTime = value; }
        }

        /// <summary>
        ///     Gets or sets the AltType.
        /// </summary>
        public string AltType
        {
            get { return _altType; }
            set { _altType = value; }
        }

        /// <summary>
        ///     Gets or sets the CaseStatus.
        /// </summary>
        public string CaseStatus
        {
            get { return _caseStatus; }
            set { _caseStatus = value; }
        }

        /// <summary>
        ///     Gets or sets the ResponsibleID.
        /// </summary>
        public string ResponsibleID
        {
            get { return _responsibleID; }
            set { _responsibleID = value; }
        }

        /// <summary>
        ///     Gets or sets the ApprovalID.
        /// </summary>
        public string ApprovalID
        {
            get { return _approvalID; }
            set { _approvalID = value; }
        }

        /// <summary>
        ///     Gets or sets the ForJur.
        /// </summary>
        public string ForJur
        {
            get { return _forJur; }
            set { _forJur = value; }
        }

        /// <summary>
        ///     Gets or sets the SiteName.
        /// </summary>
        public string SiteName
        {
            get { return _siteName; }
            set { _siteName = value; }
        }

        /// <summary>
        ///     Gets or sets the SiteNumber.
        /// </summary>
        public string SiteNumber
        {
            get { return _siteNumber; }
            set { _siteNumber = value; }
        }

        /// <summary>
        ///     Gets or sets the Troop.
        /// </summary>
        public string Troop
        {
            get { return _troop; }
            set { _troop = value; }
        }

        /// <summary>
        ///     Gets or sets the Barracks.
        /// </summary>
        public string Barracks
        {
            get { return _barracks; }
            set { _barracks = value; }
        }

        /// <summary>
        ///     Gets or sets the ExceptionalClearing.
        /// </summary>
        public string ExceptionalClearing
        {
            get { return _exceptionalClearing; }
            set { _exceptionalClearing = value; }
        }

        /// <summary>
        ///     Gets or sets the StateWarrantNumber.
        /// </summary>
        public string StateWarrantNumber
        {
            get { return _stateWarrantNumber; }
            set { _stateWarrantNumber = value; }
        }

        /// <summary>
        ///     Gets or sets the OcaNumber.
        /// </summary>
        public string OcaNumber
        {
            get { return _ocaNumber; }
            set { _ocaNumber = value; }
        }

        /// <summary>
        ///     Gets or sets the OutsideDepartmentID.
        /// </summary>
        public string OutsideDeptartmentID
        {
            get { return _outsideDepartmentID; }
            set { _outsideDepartmentID = value; }
        }

        /// <summary>
        ///     Gets or sets the ArrestLastName.
        /// </summary>
        public string ArrestLastName
        {
            get { return _arrestLastName; }
            set { _arrestLastName = value; }
        }

        /// <summary>
        ///     Gets or sets the ArrestFirstName.
        /// </summary>
        public string ArrestFirstName
        {
            get { return _arrestFirstName; }
            set { _arrestFirstName = value; }
        }

        /// <summary>
        ///     Gets or sets the TypeOfArrest.
        /// </summary>
        public string TypeOfArrest
        {
            get { return _typeOfArrest; }
            set { _typeOfArrest = value; }
        }

        /// <summary>
        ///     Gets or sets the CitationAction.
        /// </summary>
        public string CitationAction
        {
            get { return _citationAction; }
            set { _citationAction = value; }
        }

        /// <summary>
        ///     Gets or sets the RequestedByDepartment.
        /// </summary>
        public string RequestedByDepartment
        {
            get { return _requestedByDepartment; }
            set { _requestedByDepartment = value; }
        }

        /// <summary>
        ///     Gets or sets the PersonName.
        /// </summary>
        public string PersonName
        {
            get { return _personName; }
            set { _personName = value; }
        }

        /// <summary>
        ///     Gets or sets the PersonSeq.
        /// </summary>
        public string PersonSeq
        {
            get { return _personSeq; }
            set { _personSeq = value; }
        }

        /// <summary>
        ///     Gets or sets the EquipmentNumber.
        /// </summary>
        public string EquipmentNumber
        {
            get { return _equipmentNumber; }
            set { _equipmentNumber = value; }
        }

        /// <summary>
        ///     Gets or sets the EquipmentCategory.
        /// </summary>
        public string EquipmentCategory
        {
            get { return _equipmentCategory; }
            set { _equipmentCategory = value; }
        }

        /// <summary>
        ///     Gets or sets the NoaaNumber.
        /// </summary>
        public string NoaaNumber
        {
            get { return _noaaNumber; }
            set { _noaaNumber = value; }
        }

        /// <summary>
        ///     Gets or sets the NoaaChemicalName.
        /// </summary>
        public string NoaaChemicalName
        {
            get { return _noaaChemicalName; }
            set { _noaaChemicalName = value; }
        }

        /// <summary>
        ///     Gets or sets the FireExposure.
        /// </summary>
        public string FireExposure
        {
            get { return _fireExposure; }
            set { _fireExposure = value; }
        }

        /// <summary>
        ///     Gets or sets the FireFixedProperty.
        /// </summary>
        public string FireFixedProperty
        {
            get { return _fireFixedProperty; }
            set { _fireFixedProperty = value; }
        }

        /// <summary>
        ///     Gets or sets the ExpireDate.
        /// </summary>
        public string ExpireDate
        {
            get { return _expireDate; }
            set { _expireDate = value; }
        }

        /// <summary>
        ///     Gets or sets the EndTime.
        /// </summary>
        public string EndTime
        {
            get { return _endTime; }
            set { _endTime = value; }
        }

        /// <summary>
        ///     Gets or sets the IncidentReportedDate.
        /// </summary>
        public string IncidentReportedDate
        {
            get { return _incidentReportedDate; }
            set { _incidentReportedDate = value; }
        }

        /// <summary>
        ///     Gets or sets the IbrModifiedDate.
        /// </summary>
        public string IbrModifiedDate
        {
            get { return _ibrModifiedDate; }
            set { _ibrModifiedDate = value; }
        }

        /// <summary>
        ///     Gets or sets the CallNumber.
        /// </summary>
        public string CallNumber
        {
            get { return _callNumber; }
            set { _callNumber = value; }
        }

        /// <summary>
        ///     Gets or sets the IncidentNumber.
        /// </summary>
        public string IncidentNumber
        {
            get { return _incidentNumber; }
            set { _incidentNumber = value; }
        }

        /// <summary>
        ///     Gets or sets the ArrestNumber.
        /// </summary>
        public string ArrestNumber
        {
            get { return _arrestNumber; }
            set { _arrestNumber = value; }
        }

        /// <summary>
        ///     Gets or sets the WarrantNumber.
        /// </summary>
        public string WarrantNumber
        {
            get { return _warrantNumber; }
            set { _warrantNumber = value; }
        }

        /// <summary>
        ///     Gets or sets the EmsNumber.
        /// </summary>
        public string EmsNumber
        {
            get { return _emsNumber; }
            set { _emsNumber = value; }
        }

        /// <summary>
        ///     Gets or sets the FireNumber.
        /// </summary>
        public string FireNumber
        {
            get { return _fireNumber; }
            set { _fireNumber = value; }
        }

        /// <summary>
        ///     Gets or sets the RestraintNumber.
        /// </summary>
        public string RestraintNumber
        {
            get { return _restraintNumber; }
            set { _restraintNumber = value; }
        }

        /// <summary>
        ///     Gets or sets the InterviewNumber.
        /// </summary>
        public string InterviewNumber
        {
            get { return _interviewNumber; }
            set { _interviewNumber = value; }
        }

        /// <summary>
        ///     Gets or sets the ReferenceNumber.
        /// </summary>
        public string ReferenceNumber
        {
            get { return _referenceNumber; }
            set { _referenceNumber = value; }
        }

        /// <summary>
        ///     Gets or sets the ErrorDetail.
        /// </summary>
        public string ErrorDetail
        {
            get { return _errorDetail; }
            set { _errorDetail = value; }
        }

        /// <summary>
        ///     Gets or sets the OldCitationNumber.
        /// </summary>
        public string OldCitationNumber
        {
            get { return _oldCitationNumber; }
            set { _oldCitationNumber = value; }
        }

        /// <summary>
        ///     Gets or sets the NewCititationNumber.
        /// </summary>
        public string NewCititationNumber
        {
            // The property name differs from the field name; both refer to the same value.
            get { return _newCitNumber; }
            set { _newCitNumber = value; }
        }

        /// <summary>
        ///     Gets or sets the GetCurrentAccidentFormVersion.
        /// </summary>
        public string GetCurrentAccidentFormVersion
        {
            get { return _getCurrentAccidentFormVersion; }
            set { _getCurrentAccidentFormVersion = value; }
        }

        /// <summary>
        ///     Gets or sets the FormVersion.
        /// </summary>
        public string FormVersion
        {
            get { return _formVersion; }
            set { _formVersion = value; }
        }

        /// <summary>
        ///     Gets or sets the ArrestDate.
        /// </summary>
        public string ArrestDate
        {
            get { return _arrestDate; }
            set { _arrestDate = value; }
        }

        /// <summary>
        ///     Gets or sets the Complex.
        /// </summary>
        public string Complex
        {
            get { return _complex; }
            set { _complex = value; }
        }

        /// <summary>
        ///     Gets or sets whether or not a sex crime is involved.
        /// </summary>
        public bool SexCrime
        {
            get { return _sexCrime; }
            set { _sexCrime = value; }
        }

        /// <summary>
        ///     Gets or sets whether or not a juvenile is involved.
        /// </summary>
        public bool Juvenile
        {
            get { return _juvenile; }
            set { _juvenile = value; }
        }

        /// <summary>
        ///     Gets or sets whether or not a person is under protective custody.
        /// </summary>
        public bool ProtectiveCustody
        {
            get { return _protectiveCustody; }
            set { _protectiveCustody = value; }
        }

        /// <summary>
        ///     Gets or sets whether or not the case occurred in an outside department's area.
        /// </summary>
        public bool OutsideDepartment
        {
            get { return _outsideDepartment; }
            set { _outsideDepartment = value; }
        }

        /// <summary>
        ///     Gets or sets whether or not the record is an eCitation.
        /// </summary>
        public bool IsECitation
        {
            get { return _isECitation; }
            set { _isECitation = value; }
        }

        /// <summary>
        ///     Gets or sets whether or not the record is excluded from sharing.
        /// </summary>
        public bool IsExcluded
        {
            get { return _isExcluded; }
            set { _isExcluded = value; }
        }

        /// <summary>
        ///     Gets or sets whether or not the record is voided.
        /// </summary>
        public bool IsVoided
        {
            get { return _isVoided; }
            set { _isVoided = value; }
        }

        /// <summary>
        ///     Gets or sets whether or not the record is approved.
        /// </summary>
        public bool IsApproved
        {
            get { return _isApproved; }
            set { _isApproved = value; }
        }

        /// <summary>
        ///     Gets or sets whether or not the person is in custody.
        /// </summary>
        public string InCustody
        {
            // A "Y"/"N" string, not a bool. Only SetCaseInformationForJail sets it, from whether
            // an SSN is present, so it stays null for every other case type.
            get { return _inCustody; }
            set { _inCustody = value; }
        }

        /// <summary>
        ///     Gets or sets whether or not the record is for a new case.
        /// </summary>
        public bool IsNewCase
        {
            get { return _isNewCase; }
            set { _isNewCase = value; }
        }

        /// <summary>
        ///     Gets or sets whether or not the version in AccidentFormVersion.Data matches the crash record.
        /// </summary>
        public bool AccidenIsCurrentVersion
        {
            // Always true for crashes and for accidents outside "RI"; only the "RI" path compares
            // form versions.
            get { return _accidentIsCurrentVersion; }
            set { _accidentIsCurrentVersion = value; }
        }

        /// <summary>
        ///     Gets or sets the CitationCopyType.
        /// </summary>
        public string CitationCopyType
        {
            get { return _citationCopyType; }
            set { _citationCopyType = value; }
        }

        /// <summary>
        ///     Gets or sets the type of the case.
        /// </summary>
        public CaseType CaseType
        {
            get { return _caseType; }
            set { _caseType = value; }
        }

        #region IDisposable Members

        /// <summary>
        ///     Cleans up this instance.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Holds nothing to release; it only records that disposal happened.
        /// </summary>
        protected internal void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }
        #endregion

        /// <summary>
        /// Every case type except Arrest counts as open. An arrest is open unless its status is
        /// exactly "C", so a null or blank arrest status also reads as open.
        /// </summary>
        public bool CaseOpen()
        {
            return _caseType != CaseType.Arrest ||
                   (_caseType == CaseType.Arrest && _caseStatus != "C");
        }

        /// <summary>
        /// True only for an Incident with status "N", or for any Investigative case. Field
        /// interviews set Investigative; the investigative setter sets Citizen or InternalCase, so
        /// NoCrime is false for those.
        /// </summary>
        public bool NoCrime()
        {
            if ((CaseType == CaseType.Incident) && (_caseStatus == "N"))
                return true;
            if (CaseType == CaseType.FieldInterview)
                return true;
            return false;
        }

        public bool CaseClosed()
        {
            // This is a substring test on "ACU", so a single code A, C or U matches, but so do
            // "AC", "CU" and the empty string. The null check keeps Contains from throwing.
            if (_caseStatus != null && "ACU".Contains(_caseStatus) && (CaseType == CaseType.Incident))
            {
                return true;
            }
            // Citizen cases close only on "C". InternalCase, Warrant, Restrain, Jail and the other
            // types never return true here.
            if ((_caseType == CaseType.InvestIncident) && (_caseStatus == "C"))
            {
                return true;
            }
            // The conditional is simply CaseType == Arrest, so an arrest with status "C" is
            // closed.
            return (_caseStatus == "C") && (CaseType == CaseType.Arrest ? true : false);
        }

        /// <summary>
        ///     ** CaseNumberManager is the corrected location to get this data if needed. **
        ///     Gets the case type for the supplied record number.
        /// </summary>
        /// <param name="caseNumber">Desired record number.</param>
        /// <returns>The case type, or Unknown if it can't be found.</returns>
        [Obsolete("Please use QuaveVik.Zalvero.Business.Common.CaseNumberManager.GetCaseType instead.")]
        public CaseType GetCaseType(string caseNumber)
        {
            // The suffix is the last two characters, and is taken only when the number is longer
            // than two. For a 10-character number, Substring(8, 2) is used. A number of length 2
            // or less leaves the suffix empty, which gives Unknown and falls through to the
            // citation lookup. A null caseNumber throws on .Length.
            string suffix = string.Empty;
            if (caseNumber.Length > 2)
            {
                suffix = caseNumber.Substring(caseNumber.Length - 2, 2);
            }

            CaseType caseType = GetCaseTypeFromSuffix(suffix);
            // An unrecognised suffix is looked up by the full number in CITHEAD. If a record is
            // found, the result is ECitation or TrafficCitation depending on whether ECitationYN
            // is exactly "Y". If no record is found, the result stays Unknown.
            if (caseType == CaseType.None)
            {
                // The using block disposes the DALC after the single Get, whether or not a record
                // is found.
                using (var citheadDalc = new CitheadDALC(_quasaLin.DataFilePath("CITHEAD"), " ", true,
                                                             BtrFileMode.Retry, -1, " "))
                {
                    var cithead = new Cithead();
                    cithead.CitationNum = caseNumber;
                    if (citheadDalc.Get(ref cithead))
                    {
                        if (cithead.ECitationYN == "Y")
                        {
                            caseType = CaseType.ECitation;
                        }
                        else
                        {
                            caseType = CaseType.TrafficCitation;
                        }
                    }
                }
            }

            return caseType;
        }

        /// <summary>
        ///     **CaseNumberManager is the corrected location to get this.**
        /// </summary>
        [Obsolete("Please use QuaveVik.Zalvero.Business.Common.CaseNumberManager.GetCaseTypeFromSuffix instead.")]
        public CaseType GetCaseTypeFromSuffix(string caseSuffix)
        {
            // Null or empty returns Unknown without consulting the enumeration attributes.
            if (string.IsNullOrEmpty(caseSuffix))
            {
                return CaseType.None;
            }

            // Upper-casing makes the match case-insensitive for the caller. It is compared against
            // each CaseType member's Value attribute field.
            caseSuffix = caseSuffix.ToUpper();
            return EnumExtensions.GetValue<CaseType>(PerformEnumerationAttributeField.Value, caseSuffix);
        }

        #region -Set Case Information-

        /// <summary>
        ///     Sets the case value information specific to a field interview.
        /// </summary>
        /// <param name="fieldInterview">
        ///     <see cref="FI" /> object containing values to use when setting the current case
        ///     information.
        /// </param>
        public void SetCaseInformationForFieldInterview(FI fieldInterview)
        {
            // Like every setter below, this assigns only the fields it names. Status, flags,
            // person name and the rest keep whatever an earlier call on the same instance left in
            // them.
            _caseType = CaseType.FieldInterview;
            _caseNumber = fieldInterview.FieldNum;
            _caseDate = fieldInterview.ReportedDate;
            _caseTime = fieldInterview.ReportedTime;

            _callNumber = fieldInterview.CallNum;
            _troop = fieldInterview.Troop;
            _barracks = fieldInterview.Barracks;
        }

        /// <summary>
        ///     Sets the case value information specific to an arrest.
        /// </summary>
        /// <param name="arrest">
        ///     <see cref="Arrest" /> object containing values to use when setting the current case
        ///     information.
        /// </param>
        public void SetCaseInformationForArrest(Arrest arrest)
        {
            _caseType = CaseType.Arrest;
            _caseNumber = arrest.ArrestNum;
            _caseDate = arrest.ReportedDate;
            _caseTime = arrest.ReportedTime;

            // Both _altType and _typeOfArrest take TypeOfArrest.
            _altType = arrest.TypeOfArrest;
            _caseStatus = arrest.Status;
            // Only an exact "Y" marks the arrest voided. "y" or " Y" do not.
            _isVoided = (arrest.VoidedYN == "Y");
            // A blank or whitespace-only ApprovalID means unapproved. Trim throws if ApprovalID is
            // null.
            _isApproved = !string.IsNullOrEmpty(arrest.ApprovalID.Trim());
            _outsideDepartmentID = arrest.OutOfDepartId;

            _protectiveCustody = false;
            if (arrest.ProtectiveCustodyYN == "Y")
            {
                _protectiveCustody = true;
            }
            _sexCrime = false;
            if (arrest.SexCrimesYN == "Y")
            {
                _sexCrime = true;
            }
            _juvenile = false;
            if (arrest.JuvenileOffenderYN == "Y")
            {
                _juvenile = true;
            }
            _outsideDepartment = false;
            // A whitespace-only OutOfDepartId is treated as not outside, although the raw value is
            // still stored in _outsideDepartmentID above. Trim throws on null.
            if (!string.IsNullOrEmpty(arrest.OutOfDepartId.Trim()))
            {
                _outsideDepartment = true;
            }

            _troop = arrest.Troop;
            _barracks = arrest.Barracks;
            _typeOfArrest = arrest.TypeOfArrest;
            _callNumber = arrest.CallNum;
            _incidentNumber = arrest.IncidentNum;
            // _arrestNumber holds the referred-to arrest, not this arrest's own number, which is
            // in _caseNumber.
            _arrestNumber = arrest.ReferToArrestNum;
            _warrantNumber = arrest.WarrantNum;
            // Matches the Seq "1" used for the suspect lookup below, so the stored person is the
            // first suspect.
            _personSeq = "1";
            _arrestDate = arrest.ArrestDate;
            _ibrModifiedDate = arrest.IBRmodifyDate;
            _isExcluded = false;
            if (arrest.ExcludeFromDataShare == "Y")
            {
                _isExcluded = true;
            }

            // The incident lookup runs only when the arrest names a non-blank incident number.
            // Otherwise _incidentReportedDate keeps its previous value.
            if (!string.IsNullOrEmpty(arrest.IncidentNum.Trim()))
            {
                var incident = new Incident();
                IncidentDALC incidentDalc = null;
                try
                {
                    // Only a failure while opening is wrapped here. A failure in Get below
                    // propagates unwrapped.
                    incidentDalc = new IncidentDALC(_quasaLin.DataFilePath("Incident"), " ", true,
                                                    BtrFileMode.Retry, -1, " ");
                }
                catch (Exception ex)
                {
                    throw new Exception("Error opening Incident DALC in SetCaseInfoForArrest", ex);
                }

                try
                {
                    incident.IncidentNum = arrest.IncidentNum;
                    // If no record is found, _incidentReportedDate is left unchanged.
                    if (incidentDalc.Get(ref incident))
                    {
                        _incidentReportedDate = incident.IncidentDate;
                        // The earlier of occurred-from and incident date wins, compared as integers.
                        // For example, 20240103 < 20240105, so 20240103 is kept. This gives date order
                        // only when both are fixed-width year-first digits. A non-numeric value throws
                        // FormatException, and a value beyond int range throws OverflowException.
                        if (!string.IsNullOrEmpty(incident.OccuredFromDate.Trim()) &&
                            !string.IsNullOrEmpty(incident.IncidentDate.Trim())
                            && Convert.ToInt32(incident.OccuredFromDate) < Convert.ToInt32(incident.IncidentDate))
                        {
                            _incidentReportedDate = incident.OccuredFromDate;
                        }
                    }
                }
                finally
                {
                    if (incidentDalc.FileIsOpen)
                    {
                        incidentDalc.CloseFile();
                    }
                    incidentDalc.Dispose();
                    incidentDalc = null;
                }
            }

            // Suspect1 records are keyed by the case number plus Seq, so the lookup uses this
            // arrest's own number with Seq "1".
            var suspect1 = new Suspect1();
            Suspect1DALC suspect1Dalc = null;
            try
            {
                suspect1Dalc = new Suspect1DALC(_quasaLin.DataFilePath("Suspect1"), " ", true,
                                                BtrFileMode.Retry, -1, " ");
                suspect1.IncidentNum = arrest.ArrestNum;
                suspect1.Seq = "1";
                if (suspect1Dalc.Get(ref suspect1))
                {
                    // There is no space between first and middle name, or between last name and
                    // qualifier. For example, "F", "M", "L", "Q" gives "FM LQ".
                    _personName =
                        string.Concat(suspect1.FirstName.Trim(), suspect1.MiddleName.Trim(), " ",
                                      suspect1.LastName.Trim(), suspect1.NameQual.Trim());
                }
                else
                {
                    // Fixed text shown when no first suspect exists.
                    _personName = "Not Entered";
                }
            }
            catch (Exception ex)
            {
                // Wraps any failure in the try, including Get and the name trimming, not only the
                // open.
                throw new Exception("Error opening Suspect1 DALC in SetCaseInfoForArrest", ex);
            }
            finally
            {
                // Runs on success and on failure. The file is closed before the DALC is disposed,
                // and only if it is still open.
                if (suspect1Dalc != null)
                {
                    if (suspect1Dalc.FileIsOpen)
                    {
                        suspect1Dalc.CloseFile();
                    }
                    suspect1Dalc.Dispose();
                    suspect1Dalc = null;
                }
                // Always non-null here, because it is created before the try.
                if (suspect1 != null)
                {
                    suspect1.Dispose();
                    suspect1 = null;
                }
            }
        }

        /// <summary>
        ///     Sets the case value information specific to a restrain.
        /// </summary>
        /// <param name="restrain">
        ///     <see cref="Restrain" /> object containing values to use when setting the current case
        ///     information.
        /// </param>
        public void SetCaseInformationForRestrain(Restrain restrain)
        {
            _caseType = CaseType.Restraint;
            _caseNumber = restrain.RestraintNum;
            _caseDate = restrain.OrderEffectiveDate;
            _troop = restrain.Troop;
            _barracks = restrain.Barracks;
            _caseTime = restrain.OrderEffectiveTime;
            // A blank time is stored as "0000". Trim throws if OrderEffectiveTime is null.
            if (string.IsNullOrEmpty(_caseTime.Trim()))
            {
                _caseTime = "0000";
            }
            // A non-blank extension expiry replaces the original order expiry.
            _expireDate = !string.IsNullOrEmpty(restrain.ExtensionExpDate.Trim())
                              ? restrain.ExtensionExpDate
                              : restrain.OrderExpDate;

            _caseStatus = restrain.Status;
            _sexCrime = false;
            if (restrain.SexCrimesYN == "Y")
            {
                _sexCrime = true;
            }
            _juvenile = false;
            if (restrain.JuvenilesYN == "Y")
            {
                _juvenile = true;
            }
            _callNumber = restrain.CallNum;
            _incidentNumber = restrain.IncidentNum;
            _arrestNumber = restrain.ArrestNum;
            _personSeq = "1";

            // Same first-suspect lookup as for arrests, keyed by the restraint number.
            var suspect1 = new Suspect1();
            Suspect1DALC suspect1Dalc = null;
            try
            {
                suspect1Dalc = new Suspect1DALC(_quasaLin.DataFilePath("Suspect1"), " ", true,
                                                BtrFileMode.Retry, -1, " ");
                suspect1.IncidentNum = restrain.RestraintNum;
                suspect1.Seq = "1";
                if (suspect1Dalc.Get(ref suspect1))
                {
                    _personName =
                        string.Concat(suspect1.FirstName.Trim(), suspect1.MiddleName.Trim(), " ",
                                      suspect1.LastName.Trim(), suspect1.NameQual.Trim());
                }
                else
                {
                    _personName = "Not Entered";
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Error opening Suspect1 DALC in SetCaseInfoForRestrain", ex);
            }
            finally
            {
                if (suspect1Dalc != null)
                {
                    if (suspect1Dalc.FileIsOpen)
                    {
                        suspect1Dalc.CloseFile();
                    }
                    suspect1Dalc.Dispose();
                    suspect1Dalc = null;
                }
                if (suspect1 != null)
                {
                    suspect1.Dispose();
                    suspect1 = null;
                }
            }
        }

        /// <summary>
        ///     Sets the case value information specific to a warrant.
        /// </summary>
        /// <param name="warrant">
        ///     <see cref="Warrant" /> object containing values to use when setting the current case
        ///     information.
        /// </param>
        public void SetCaseInformationForWarrant(Warrant warrant)
        {
            _caseType = CaseType.Warrant;
            _caseNumber = warrant.WarrantNum;
            _caseDate = warrant.ApplicationDate;
            // Warrants carry no time, so "0000" is stored.
            _caseTime = "0000";
            // String concatenation treats a null part as empty. If both parts are null, the result
            // is an empty string.
            _ocaNumber = warrant.ORAnum + warrant.OCANumExt;
            _troop = warrant.Troop;
            _barracks = warrant.Barracks;
            _requestedByDepartment = warrant.RequestedByDept;
            _altType = warrant.ComplaintType;
            _caseStatus = warrant.StatusCode;
            _sexCrime = false;
            if (warrant.SexCrimes == "Y")
            {
                _sexCrime = true;
            }
            _juvenile = false;
            if (warrant.Juveniles == "Y")
            {
                _juvenile = true;
            }
            // Cleared explicitly, so a warrant never shows a call number left over from an earlier
            // case.
            _callNumber = string.Empty;
            // When ComplaintType is "D", the warrant's IncidentNum is stored as an arrest number.
            // Otherwise it is an incident number. Exactly one of the two is always empty.
            if (warrant.ComplaintType == "D")
            {
                _incidentNumber = string.Empty;
                _arrestNumber = warrant.IncidentNum;
            }
            else
            {
                _incidentNumber = warrant.IncidentNum;
                _arrestNumber = string.Empty;
            }
            _personSeq = "1";

            // Same first-suspect lookup, keyed by the warrant number.
            var suspect1 = new Suspect1();
            Suspect1DALC suspect1Dalc = null;
            try
            {
                suspect1Dalc = new Suspect1DALC(_quasaLin.DataFilePath("Suspect1"), " ", true,
                                                BtrFileMode.Retry, -1, " ");
                suspect1.IncidentNum = warrant.WarrantNum;
                suspect1.Seq = "1";
                if (suspect1Dalc.Get(ref suspect1))
                {
                    _personName =
                        string.Concat(suspect1.FirstName.Trim(), suspect1.MiddleName.Trim(), " ",
                                      suspect1.LastName.Trim(), suspect1.NameQual.Trim());
                }
                else
                {
                    _personName = "Not Entered";
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Error opening Suspect1 DALC in SetCaseInformationForWarrant", ex);
            }
            finally
            {
                if (suspect1Dalc != null)
                {
                    if (suspect1Dalc.FileIsOpen)
                    {
                        suspect1Dalc.CloseFile();
                    }
                    suspect1Dalc.Dispose();
                    suspect1Dalc = null;
                }
                if (suspect1 != null)
                {
                    suspect1.Dispose();
                    suspect1 = null;
                }
            }
        }

        /// <summary>
        ///     Sets the case value information specific to an accident.
        /// </summary>
        /// <param name="actrl">
        ///     <see cref="ACtrl" /> object containing values to use when setting the current case
        ///     information.
        /// </param>
        /// <param name="currentRhodeIslandAccidentVersion">The current rhode island accident version.</param>
        public void SetCaseInformationForActrl(ACtrl actrl, string currentRhodeIslandAccidentVersion)
        {
            _caseType = CaseType.Accident;
            _caseNumber = actrl.AccidentNum;
            _caseDate = actrl.AccidentDate;
            _caseTime = actrl.AccidentTime;
            _callNumber = actrl.CallNum;
            _formVersion = actrl.FormVersion;
            _troop = actrl.Troop;
            _barracks = actrl.Barracks;
            _approvalID = actrl.ApprovingID;
            // Approved means ApprovingID is non-blank. Trim throws on null.
            _isApproved = !string.IsNullOrEmpty(actrl.ApprovingID.Trim());

            // Only a department in state "RI" compares the record's form version with the supplied
            // current version. It is an exact string compare, so any difference in padding counts
            // as not current.
            if (_quasaLin.Depart.State == "RI")
            {
                _getCurrentAccidentFormVersion = currentRhodeIslandAccidentVersion;
                if (actrl.FormVersion == _getCurrentAccidentFormVersion)
                {
                    _accidentIsCurrentVersion = true;
                }
                else
                {
                    _accidentIsCurrentVersion = false;
                }
            }
            else
            {
                // Outside "RI" every accident counts as current, and the comparison version is a
                // single space.
                _getCurrentAccidentFormVersion = " ";
                _accidentIsCurrentVersion = true;
            }
        }

        /// <summary>
        ///     Sets the case value information specific to a crash.
        /// </summary>
        /// <param name="crash">
        ///     <see cref="Crash" /> object containing values to use when setting the current case
        ///     information.
        /// </param>
        public void SetCaseInformationForCrash(Crash crash)
        {
            // Crashes share CaseType.Accident with SetCaseInformationForActrl. Approval here
            // depends on a non-blank ApprovalDate rather than an approver ID.
            _caseType = CaseType.Accident;
            _caseNumber = crash.CaseNum;
            _caseDate = crash.CrashDate;
            _caseTime = crash.CrashTime;
            _formVersion = crash.StateFormVersion;
            _troop = crash.Troop;
            _barracks = crash.Barracks;
            _isApproved = !string.IsNullOrEmpty(crash.ApprovalDate.Trim());

            _getCurrentAccidentFormVersion = " ";
            _accidentIsCurrentVersion = true;
        }

        /// <summary>
        ///     Sets the case value information specific to a citation.
        /// </summary>
        /// <param name="cithead">
        ///     <see cref="Cithead" /> object containing values to use when setting the current case
        ///     information.
        /// </param>
        public void SetCaseInformationForCithead(Cithead cithead)
        {
            _caseNumber = cithead.CitationNum;
            _caseDate = cithead.CitationDate;
            _caseTime = cithead.CitationTime;
            _altType = cithead.CitationAction;
            // Stays TrafficCitation even for eCitations. That distinction lives only in
            // _isECitation here, whereas GetCaseType returns ECitation.
            _caseType = CaseType.TrafficCitation;
            _troop = cithead.Troop;
            _barracks = cithead.Barracks;
            _citationAction = cithead.CitationAction;
            _isECitation = (cithead.ECitationYN == "Y");
            // Only action "V" counts as voided.
            _isVoided = (cithead.CitationAction == "V");
            _callNumber = cithead.CallNum;

            // Approval comes from the CITHDEXT record. If none exists, _approvalID and _isApproved
            // keep their previous values, which are null and false on a fresh instance.
            var citHdExt = new CitHdExt();
            CitHdExtDALC citHdExtDalc = null;
            try
            {
                citHdExtDalc = new CitHdExtDALC(_quasaLin.DataFilePath("CITHDEXT"), " ", true,
                                                BtrFileMode.Retry, -1, " ");
                citHdExt.CitationNum = cithead.CitationNum;
                if (citHdExtDalc.Get(ref citHdExt))
                {
                    _approvalID = citHdExt.ApprovalID;
                    // A blank ApprovalID means unapproved. Trim throws on null.
                    _isApproved = !string.IsNullOrEmpty(_approvalID.Trim());
                }
            }
            catch (Exception ex)
            {
                // Wraps any failure in the try, including Get, under the opening message.
                throw new Exception("Error opening CitHdExt DALC in SetCaseInformationForCitHead", ex);
            }
            finally
            {
                if (citHdExtDalc != null)
                {
                    if (citHdExtDalc.FileIsOpen)
                    {
                        citHdExtDalc.CloseFile();
                    }
                    citHdExtDalc.Dispose();
                    citHdExtDalc = null;
                }
                if (citHdExt != null)
                {
                    citHdExt.Dispose();
                    citHdExt = null;
                }
            }
        }

        /// <summary>
        ///     Sets the case value information specific to a drunk driving/serious accident.
        /// </summary>
        /// <param name="dvsa">
        ///     <see cref="DVSA" /> object containing values to use when setting the current case
        ///     information.
        /// </param>
        public void SetCaseInformationForDVSA(DVSA dvsa)
        {
            // Fills only the basic fields. DVSA cases have no person, flags or related numbers.
            _caseType = CaseType.DVSA;
            _caseNumber = dvsa.DVSANumber;
            _caseDate = dvsa.ReportDate;
            _caseTime = dvsa.ReportTime;
            _caseStatus = dvsa.Status;
            _troop = dvsa.Troop;
            _barracks = dvsa.Barracks;
        }

        /// <summary>
        ///     Sets the case value information specific to an incident.
        /// </summary>
        /// <param name="incident">
        ///     <see cref="Incident" /> object containing values to use when setting the current case
        ///     information.
        /// </param>
        public void SetCaseInformationForIncident(Incident incident)
        {
            _caseType = CaseType.Incident;
            _caseNumber = incident.IncidentNum;
            _callNumber = incident.CallNum;
            _caseStatus = incident.Status;
            // For incidents, _altType holds the exceptional clearing code.
            _altType = incident.ExceptionalClearing;
            _troop = incident.Troop;
            _barracks = incident.Barracks;
            _ibrModifiedDate = incident.IBRmodified;
            _isExcluded = (incident.ExcludeFromDataShare == "Y");
            _isVoided = (incident.VoidedYN == "Y");
            _sexCrime = (incident.SexCrimesYN == "Y");
            _juvenile = (incident.JuvenilesYN == "Y");
            // Unlike the arrest setter, there is no Trim. A whitespace-only OutOfDepartId counts
            // as an outside department.
            _outsideDepartment = !string.IsNullOrEmpty(incident.OutOfDepartId);
            _outsideDepartmentID = incident.OutOfDepartId;
            // A non-empty occurred-from date and time replace the reported ones. A whitespace-only
            // date also counts as present, because it is not trimmed.
            if (!string.IsNullOrEmpty(incident.OccuredFromDate))
            {
                _caseDate = incident.OccuredFromDate;
                _caseTime = incident.OccuredFromTime;
            }
            else
            {
                _caseDate = incident.IncidentDate;
                _caseTime = incident.IncidentTime;
            }
        }

        /// <summary>
        ///     Sets the case value information specific to an investigative record.
        /// </summary>
        /// <param name="invctrl">
        ///     <see cref="InvCtrl" /> object containing values to use when setting the current case
        ///     information.
        /// </param>
        public void SetCaseInformationForInvestigative(InvCtrl invctrl, bool internalInvestigation)
        {
            // Citizen unless internalInvestigation is true. Neither value is Investigative, so
            // NoCrime returns false for these cases.
            _caseType = CaseType.InvestIncident;
            if (internalInvestigation)
            {
                _caseType = CaseType.InternalAffairs;
            }
            _caseNumber = invctrl.InvestigativeNum;
            // A non-empty FromDate and FromTime are preferred over the reported date and time.
            if (!string.IsNullOrEmpty(invctrl.FromDate))
            {
                _caseDate = invctrl.FromDate;
                _caseTime = invctrl.FromTime;
            }
            else
            {
                _caseDate = invctrl.ReportedDate;
                _caseTime = invctrl.ReportedTime;
            }
            _caseStatus = invctrl.InvestigativeStatus;
            _sexCrime = false;
            if (invctrl.SexCrimesInvolved == "Y")
            {
                _sexCrime = true;
            }
            _juvenile = false;
            if (invctrl.JuvinilesInvolved == "Y")
            {
                _juvenile = true;
            }
        }

        /// <summary>
        ///     Sets the case value information specific to a jail case.
        /// </summary>
        /// <param name="jailctrl">
        ///     <see cref="Jailctrl" /> object containing values to use when setting the current case
        ///     information.
        /// </param>
        public void SetCaseInformationForJail(Jailctrl jailctrl)
        {
            // No case time is set for jail cases, so _caseTime keeps any earlier value.
            _caseType = CaseType.Jail;
            _caseNumber = jailctrl.JailNum;
            _caseDate = jailctrl.BookingDate;
            _complex = jailctrl.CurrentComplex;
            // InCustody is "Y" whenever an SSN is present, and "N" for null or empty.
            if (string.IsNullOrEmpty(jailctrl.SSN))
            {
                _inCustody = "N";
            }
            else
            {
                _inCustody = "Y";
            }
        }

        #endregion
    }
}
