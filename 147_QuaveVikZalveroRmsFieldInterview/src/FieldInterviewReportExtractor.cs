using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Business.Common;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Enumerations.Submissions;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.DataObjects;
using Officer = QuaveVik.Zalvero.DataObjects.Officer;
using QuaveVik.Zalvero.Rms.FieldInterview.Objects;

namespace QuaveVik.Zalvero.Rms.FieldInterview
{
    /// <summary>
    /// Class FieldInterviewReportExtractor
    /// </summary>
    public class FieldInterviewReportExtractor : IDisposable
    {
        #region Declarations

        private bool _disposed;
        private AssemblyInfo _thisApp;
        private QuasaLin _quasaLin;

        //holds the Report
        private FieldInterviewReport _report = new FieldInterviewReport();

        private string _title = string.Empty;
        private string _product = string.Empty;
        /// <summary>
        /// Never changed in the shown code, so narratives, offenders and vehicles are always read
        /// with exclusions ignored.
        /// </summary>
        private bool _ignoreExclusions = true;
        private SubmissionType _submissionType = SubmissionType.Unknown;

        #endregion

        #region Construction

        public FieldInterviewReportExtractor(QuasaLin quasaLin, SubmissionType submissionType)
        {
            // Title and product come from the assembly holding this class, not from the host
            // application.
            System.Reflection.Assembly _myAssembly = System.Reflection.Assembly.GetExecutingAssembly();
            _thisApp = new AssemblyInfo(_myAssembly);

            _title = _thisApp.Title;
            _product = _thisApp.Product;

            _quasaLin = quasaLin;

            _submissionType = submissionType;
        }
        #endregion

        #region Dispose

        public void Dispose()
        {
            // This object will be cleaned up by the Dispose method.
            // Therefore, you should call GC.SupressFinalize to
            // take this object off the finalization queue
            // and prevent finalization code for this object
            // from executing a second time.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The environment is only dereferenced, never disposed here, because the caller passed it
        /// in. Only _thisApp is disposed.
        /// </summary>
        protected internal void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                // If disposing equals true, dispose all managed
                // and unmanaged resources.
                if (disposing)
                {
                    // Dispose managed resources.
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

            // Note disposing has been done.
            _disposed = true;
        }

        #endregion

        #region Report Extraction Begins Here

        /// <summary>
        /// Every call fills and returns a new report instance held by this extractor, so no
        /// fields from an earlier call remain. excludeRecords must not be null.
        /// </summary>
        public FieldInterviewReport GetFieldInterviewData(string caseNumber, bool isDelete = false, string agencyCode = "", string excludeRecords = "")
        {
            var hasImages = false;
            _report = new FieldInterviewReport();

            //If no Agency Code was passed in, use the one off the Case Number.
            if (string.IsNullOrWhiteSpace(agencyCode))
            {
                // A blank agencyCode falls back to the case number's agency. In the full extract
                // it is used only for the master-person lookup, because the report's agency comes
                // from the troop.
                using (CaseNumberManager caseNumberManager = new CaseNumberManager(_quasaLin))
                {
                    agencyCode = caseNumberManager.GetAgencyCodeFromCaseNumber(caseNumber);
                }
            }

            //we really will not have any Field Interview data if we are trying to delete
            //the record.  Just prepare the document header and jump into the "TransactionType"
            if (isDelete)
            {
                // A delete header carries only case number, type, transaction type and agency.
                // Version, dates and officers stay unset. The transaction type is the NIBRSCode
                // attribute value of Delete, not the enum name.
                _report.CaseNumber = caseNumber;
                _report.CaseType = CaseType.FieldInterview;
                _report.TransactionType = EnumExtensions.GetAttribute<TransactionType>(PerformEnumerationAttributeField.NIBRSCode, TransactionType.Delete);

                //Get the Agency Name for the ORI...
                using (CommonExtractor common = new CommonExtractor(_quasaLin))
                {
                    String agencyName = string.Empty;
                    String ori = string.Empty;

                    common.GetAgencyInformation(agencyCode, ref ori, ref agencyName);

                    _report.AgencyName = agencyName;
                    _report.AgencyORI = ori;
                }
            }
            else
            //Otherwise, get the Field Interview Case File record...
            {
                //Open the Report File...
                using (FIDALC fieldInterviewDal = new FIDALC(_quasaLin.DataFilePath("FI"), " ", true, BtrFileMode.Automatic, -1, " "))
                {
                    //Get the Report...
                    FI fieldInterviewFile = new FI
                    {
                        AutoTrimFields = true,
                        FieldNum = caseNumber
                    };

                    //Ensure that the Field Interview Report actually exists...
                    if (!fieldInterviewDal.Get(ref fieldInterviewFile, 0))
                    {
                        // Thrown inside the using block, so the data file is still closed.
                        throw new Exception("Field Interview case " + caseNumber + " does not exist.");
                    }

                    _report.CaseNumber = fieldInterviewFile.FieldNum;
                    _report.CaseType = CaseType.FieldInterview;
                    _report.Version = _quasaLin.GetVersionNumber();

                    _report.CreatedDate = fieldInterviewFile.CreatedDate;
                    _report.CreatedTime = fieldInterviewFile.CreatedTime;
                    _report.CreatedID = fieldInterviewFile.CreatedID;
                    _report.ModifiedDate = fieldInterviewFile.ModifiedDate;
                    _report.ModifiedTime = fieldInterviewFile.ModifiedTime;
                    _report.ModifiedID = fieldInterviewFile.ModifiedID;

                    //Get the Officers?
                    _report.Officers = GetCaseOfficers(fieldInterviewFile);

                    //Get the Agency information for this Report...
                    _report.Troop = fieldInterviewFile.Troop;
                    _report.Barracks = fieldInterviewFile.Barracks;
                    _report.AgencyCity = _quasaLin.Depart.City.Trim();
                    _report.AgencyState = _quasaLin.Depart.State.Trim();

                    //Get the Agency Name for the ORI...
                    using (CommonExtractor common = new CommonExtractor(_quasaLin))
                    {
                        String agencyName = string.Empty;
                        String ori = string.Empty;

                        // The lookup key is troop plus barracks only when the state is "RI" and
                        // StatePoliceYN is "Y". Otherwise it is the troop alone. Example: troop "A
                        // " and barracks " 3" give "A3". A null Troop or Barracks throws on Trim.
                        common.GetAgencyInformation((_quasaLin.Depart.State == "RI" && _quasaLin.Depart.StatePoliceYN == "Y" ? string.Format("{0}{1}", fieldInterviewFile.Troop.Trim(), fieldInterviewFile.Barracks.Trim()) : fieldInterviewFile.Troop.Trim()), ref ori, ref agencyName);

                        _report.AgencyName = agencyName;
                        _report.AgencyORI = ori;
                    }

                    _report.CallNumber = fieldInterviewFile.CallNum;
                    _report.InterviewType = fieldInterviewFile.InterviewType;
                    _report.ReportedDate = fieldInterviewFile.ReportedDate;
                    _report.ReportedTime = fieldInterviewFile.ReportedTime;
                    _report.InterviewedDate = fieldInterviewFile.InterviewedDate;
                    _report.InterviewedTime = fieldInterviewFile.InterviewedTime;
                    _report.GangRelated = StringHelper.GetBooleanValue(fieldInterviewFile.GangRelatedYN);
                    _report.PrivateCase = StringHelper.GetBooleanValue(fieldInterviewFile.PrivateYN);

                    ///////////
                    //NARRATIVES
                    using (CommonExtractor common = new CommonExtractor(_quasaLin))
                    {
                        //get the narratives...
                        _report.Narratives = common.GetNarratives(caseNumber, _ignoreExclusions);
                        // The token is matched as a substring including its pipes, e.g.
                        // "|NAMES||IMAGES|". When present, ImageList is not loaded and hasImages
                        // becomes true, and that flag is handed to RmsExtractor.
                        if (!excludeRecords.Contains("|IMAGES|"))
                            _report.ImageList = common.GetCaseImages(caseNumber);
                        else
                            hasImages = true;
                    }

                    ////////////////////
                    //TRANSACTION TYPE
                    using (RmsExtractor common = new RmsExtractor(_quasaLin, hasImages))
                    {
                        //Get the TransactionType...
                        _report.TransactionType = common.GetSubmissionTransactionType(caseNumber, _submissionType);

                        /////////////////
                        //OFFENDERS
                        //Get all the Offenders...
                        _report.Offenders = common.GetOffenders(caseNumber, _ignoreExclusions);

                        //////////////
                        //EVENTS
                        //Get the Journal Events...
                        _report.Events = common.GetEvents(caseNumber);

                        /////////////////////
                        //VEHICLE INFORMATION
                        // GET VEHICLE / PROPERTY FOR EACH PERSON
                        _report.VehiclePropertyList = common.GetPropertyVehicle(caseNumber, _ignoreExclusions);

                        // Offenders without a NonSharedSSN are left out of the master-person
                        // lookup. Duplicate SSNs are not removed. Offenders must not be null.
                        var personSsnJuveIdList = new List<string>();
                        foreach (var offender in _report.Offenders)
                        {
                            if (!string.IsNullOrEmpty(offender.NonSharedSSN))
                            {
                                personSsnJuveIdList.Add(offender.NonSharedSSN);
                            }
                        }

                        // Masternames Person List are the exact same people as the Person List.  This is done for converison so we don't lose any information from the original Person List.
                        _report.MasternamesList = common.GetMasterPersons(personSsnJuveIdList, agencyCode, false); 
                    }
                }
            }
            return (_report);
        }

        private List<Officer> GetCaseOfficers(FI fieldInterview)
        {
            //Setup the string list...
            var officerList = new List<Officer>();

            //Get the Primary Officer...
            using (CommonExtractor common = new CommonExtractor(_quasaLin))
            {
                // An officer is added only when a non-empty OfficerId comes back. The list order
                // is trained officer, assisting officer, then additional officers.
                {
                    var officer = common.GetOfficer(fieldInterview.InterviewingId, OfficerType.Trained, "1");
                    if (!string.IsNullOrEmpty(officer.OfficerId))
                    {
                        officerList.Add(officer);
                    }
                    else
                    {
                        officer.Dispose();
                    }
                }

                // Additional officers are fetched only when an assisting officer exists. With no
                // assisting ID, none are collected.
                {
                    var officer = common.GetOfficer(fieldInterview.AssistingID, OfficerType.Assisting, "1");
                    if (!string.IsNullOrEmpty(officer.OfficerId))
                    {
                        //Add the additional Officer...
                        officerList.Add(officer);

                        //Get the other Additional Officers...
                        common.GetAdditionalOfficers(fieldInterview.FieldNum, OfficerType.Assisting, ref officerList);
                    }
                    else
                    {
                        officer.Dispose();
                    }
                }
            }
            return (officerList);
        }
        #endregion
    }
}
