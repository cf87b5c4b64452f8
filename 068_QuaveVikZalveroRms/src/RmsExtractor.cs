/*
 * Reads case, contact, submission and offense records from data files that QuasaLin locates, and
 * turns them into business objects such as contact lists, a transaction type description and
 * events with locations. The constructor creates a LookupDataManager that the read methods share
 * to turn stored codes into descriptions. It also turns on debug mode when a switch file names an
 * existing folder. Each read method opens its own read-only DALC inside a using block, so no data
 * file stays open between calls. Dispose releases the lookup manager and drops the QuasaLin
 * reference, so the read methods must be called before Dispose.
 */
using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Business.Common;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Enumerations.Submissions;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Common.Objects.Adapters;
using QuaveVik.Zalvero.DataObjects;
using Offense = QuaveVik.Zalvero.Common.Objects.Offense;

namespace QuaveVik.Zalvero.Rms
{
    public partial class RmsExtractor : IDisposable
    {
        /// <summary>
        /// Set once cleanup has run, so later Dispose calls do nothing.
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// Comes from the constructor argument; the one-argument constructor passes false.
        /// </summary>
        private bool _ignoreImages;
        /// <summary>
        /// Supplies disk locations and data file paths to every read method; set to null on
        /// Dispose.
        /// </summary>
        private QuasaLin _quasaLin;
        /// <summary>
        /// Created by the constructor and owned by this instance; it resolves codes to descriptions
        /// and federal codes for the read methods, and Dispose disposes it.
        /// </summary>
        private LookupDataManager _lookupDataManager;
        private RmsAddr rmsAddrDto;

        #region "RMSExtract Debugging"

        /// <summary>
        /// Logs RecordsExtractor progress so we can see how long it's taking to complete certain routines
        /// </summary>
        private bool _debugRMSExtractorFiles;

        /// <summary>
        /// Stays empty unless debug mode is on; when set it always ends with a backslash, so a file
        /// name can be appended to it directly.
        /// </summary>
        private string _debugLogFolder = string.Empty;

        #endregion

        #region Constructor

        /// <summary>
        /// Delegates to the main constructor with ignoreImages set to false.
        /// </summary>
        public RmsExtractor(QuasaLin quasaLin) : this(quasaLin, false)
        {
        }

        /// <summary>
        /// Stores the QuasaLin instance and builds the lookup manager from it before checking the
        /// debug switch, so a failed debug check cannot leave the lookup manager missing.
        /// </summary>
        public RmsExtractor(QuasaLin quasaLin, bool ignoreImages)
        {
            _quasaLin = quasaLin;
            _lookupDataManager = new LookupDataManager(_quasaLin);
            _ignoreImages = ignoreImages;

            #region RMS Extract Debug mode

            // Any exception while finding or reading the switch file is swallowed, so debug
            // detection can never make construction fail.
            try
            {
                // The debug switch is a file named ELVETRO.Debug.on on disk 1. Its text is the
                // folder where debug files are written.
                string strFile = Path.Combine(_quasaLin.Disk(1), "ELVETRO.Debug.on");
                if (File.Exists(strFile))
                {
                    string dataPath = string.Empty;

                    try
                    {
                        // Reads the whole file text as the folder path.
                        dataPath = File.ReadAllText(strFile);
                        // Trimming removes surrounding spaces and a trailing line break, so
                        // Directory.Exists sees the bare path.
                        dataPath = dataPath.Trim();
                        
                        // If the text is not an existing folder, debug mode stays off and the
                        // folder stays empty.
                        if (Directory.Exists(dataPath))
                        {
                            //the file exists and is a valid directory

                            //enable Debug to put files in the path given
                            _debugRMSExtractorFiles = true;
                            // For example "C:\Logs" becomes "C:\Logs\", while "C:\Logs\" is kept
                            // as it is.
                            if (!dataPath.EndsWith(@"\"))
                            {
                                dataPath += @"\";
                            }
                            _debugLogFolder = dataPath;
                        }
                    }
                    catch
                    {
                        //leave debug info false
                    }
                }
            }
            catch
            {
                //we don't want any exceptions in Debug mode.  This allows us to keep the debug switch in place without bothering anyone.
            }

            #endregion
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Runs the cleanup with disposing true, then tells the garbage collector to skip
        /// finalization for this object.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Cleanup runs at most once. When disposing is false, no objects are touched and the
        /// instance is only marked as disposed.
        /// </summary>
        protected internal void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    #region Unmanaged Code

                    if (_lookupDataManager != null)
                    {
                        _lookupDataManager.Dispose();
                        _lookupDataManager = null;
                    }

                    // The QuasaLin instance comes from the caller, so only the reference is
                    // dropped; it is not disposed here.
                    if (_quasaLin != null)
                    {
                        _quasaLin = null;
                    }

                    #endregion
                }

                _disposed = true;
            }
        }

        #endregion

        #region Public Members

        #region People Extracts

        /// <summary>
        /// Builds contact entries from NMSCONT records whose SSN matches. A null, empty or blank
        /// SSN returns an empty list without opening the file. An SSN with no records also gives an
        /// empty list.
        /// </summary>
        private List<ContactInformation> GetContactInformationList(string ssnValue)
        {
            var retval = new List<ContactInformation>();

            if (!string.IsNullOrWhiteSpace(ssnValue))
            {
                using (var dalc = new NMSContDALC(_quasaLin.DataFilePath("NMSCONT"), " ", true, BtrFileMode.BM_READONLY))
                {
                    var nmsCont = new Common.Objects.NMSCont();
                    nmsCont.AutoTrimFields = true;
                    nmsCont.SSN = ssnValue;
                    // The SSN set on the template object and key number 0 select the records that
                    // are read.
                    var contList = dalc.GetList(nmsCont, 0);
                    foreach (var record in contList)
                    {
                        record.AutoTrimFields = true;
                        using (var contact = new ContactInformation())
                        {
                            // The stored InfoType text is matched against the Value attribute of
                            // the ContactInfoType members.
                            contact.InfoType = EnumExtensions.GetValue<ContactInfoType>(PerformEnumerationAttributeField.Value, record.InfoType);
                            contact.ContactInfo = record.ContactInfo;
                            contact.ContactInformationGUID = record.ContactID;
                            contact.PhoneExt = record.PhoneExt;
                            contact.CreatedDate = record.CreatedDate;
                            contact.CreatedTime = record.CreatedTime;
                            contact.CreatedID = record.CreatedID;
                            contact.ModifiedDate = record.ModifiedDate;
                            contact.ModifiedTime = record.ModifiedTime;
                            contact.ModifiedID = record.ModifiedID;
                            // The stored primary flag is turned into a bool through
                            // GetBooleanValue.
                            contact.PrimaryIndicator = record.PrimaryIndicator.GetBooleanValue();

                            retval.Add(contact);
                        }
                    }
                }
            }

            return retval;
        }

        /// <summary>
        /// Works like the SSN-only overload but reads RMSCONT, narrowing the search by case number
        /// and case type. A blank SSN still returns an empty list even when a case number is given.
        /// </summary>
        private List<ContactInformation> GetContactInformationList(string caseNumber, string caseType, string ssnValue)
        {
            var retval = new List<ContactInformation>();

            if (!string.IsNullOrWhiteSpace(ssnValue))
            {
                using (var dalc = new RMSContDALC(_quasaLin.DataFilePath("RMSCONT"), " ", true, BtrFileMode.BM_READONLY))
                {
                    var cont = new Common.Objects.RMSCont();
                    cont.AutoTrimFields = true;
                    cont.CaseNumber = caseNumber;
                    cont.CaseType = caseType;
                    cont.SSN = ssnValue;
                    var contList = dalc.GetList(cont, 0);
                    foreach (var record in contList)
                    {
                        record.AutoTrimFields = true;
                        using (var contact = new ContactInformation())
                        {
                            contact.InfoType = EnumExtensions.GetValue<ContactInfoType>(PerformEnumerationAttributeField.Value, record.InfoType);
                            contact.ContactInfo = record.ContactInfo;
                            contact.ContactInformationGUID = record.ContactID;
                            contact.PhoneExt = record.PhoneExt;
                            contact.CreatedDate = record.CreatedDate;
                            contact.CreatedTime = record.CreatedTime;
                            contact.CreatedID = record.CreatedID;
                            contact.ModifiedDate = record.ModifiedDate;
                            contact.ModifiedTime = record.ModifiedTime;
                            contact.ModifiedID = record.ModifiedID;
                            contact.PrimaryIndicator = record.PrimaryIndicator.GetBooleanValue();

                            retval.Add(contact);
                        }
                    }
                }
            }

            return retval;
        }


        #endregion

        #region Report Extracts

        /// <summary>
        /// Finds the case type for the case number, then searches SUBMIT with key 4 by case number,
        /// case type and submission type. Returns the Description attribute of the TransactionType
        /// of the first record whose status is "0". Returns an empty string if no record has that
        /// status.
        /// </summary>
        public string GetSubmissionTransactionType(string caseNumber, SubmissionType submissionType)
        {
            var retval = string.Empty;
            // This default is always replaced by the result of GetCaseType before it is used.
            var caseType = CaseType.Report;

            #region Determine case type (Report/Incident Report)

            using (var caseNumberManager = new CaseNumberManager(_quasaLin))
            {
                caseType = caseNumberManager.GetCaseType(caseNumber);
            }

            using (var dalc2 = new SubmitDALC(_quasaLin.DataFilePath("SUBMIT"), " ", true, BtrFileMode.BM_READONLY))
            {
                using (var theseParms2 = new Submit())
                {
                    theseParms2.AutoTrimFields = true;
                    theseParms2.Casenumber = caseNumber;
                    // Both enums are stored as their integer value in text; for example, a member
                    // with value 3 is searched as "3".
                    theseParms2.CaseType = ((int)caseType).ToString();
                    theseParms2.SubmissionType = ((int)submissionType).ToString();
                    var recordList2 = dalc2.GetList(theseParms2, 4);

                    foreach (var record in recordList2)
                    {
                        record.AutoTrimFields = true;
                        // Records with any other status are skipped. The break makes the first
                        // matching record in list order decide the result.
                        if (record.TransactionStatus == 0.ToString())
                        {
                            // Enum.Parse accepts a member name or numeric text and throws if the
                            // stored text is neither.
                            var transType = (TransactionType)Enum.Parse(typeof(TransactionType), record.TransactionType); ;
                            retval = EnumExtensions.GetAttribute<TransactionType>(PerformEnumerationAttributeField.Description, transType);
                            break;
                        }
                    }
                }
            }

            #endregion

            return retval;
        }

        #endregion


        /// <summary>
        /// Builds one Event for each OFFENSE record of the case, with sequence number, location,
        /// event code and description. The agency code taken from the case number scopes every
        /// lookup call. A case with no records returns an empty list.
        /// </summary>
        public List<Event> GetEvents(string caseNumber)
        {
            var returnList = new List<Event>();
            var agencyCode = string.Empty;
            using (var caseNumberManager = new CaseNumberManager(_quasaLin))
            {
                agencyCode = caseNumberManager.GetAgencyCodeFromCaseNumber(caseNumber);
            }

            var offense = new Offense { AutoTrimFields = true };
            using (var dalc = new OffenseDALC(_quasaLin.DataFilePath("OFFENSE"), " ", true, BtrFileMode.BM_READONLY))
            {
                offense.Casenum = caseNumber;
                var recordList = dalc.GetList(offense, 0);
                if (recordList.Count > 0)
                {
                    foreach (var record in recordList)
                    {
                        record.AutoTrimFields = true;
                        var evt = new Event();
                        // int.Parse throws on a blank or non-numeric Seq, which stops the whole
                        // extraction.
                        evt.SequenceNumber = int.Parse(record.Seq);

                        using (var eventLocation = new Location())
                        {
                            eventLocation.LocationType.Code = record.LocationType;
                            // The location description is always looked up in table "2", but the
                            // federal code is fetched only when a location type is present.
                            eventLocation.LocationType.Description = _lookupDataManager.GetDescriptionFromCode(LookupTableType.Location, "2", record.LocationType, agencyCode);
                            if (!string.IsNullOrWhiteSpace(record.LocationType))
                            {
                                eventLocation.LocationType.FederalCode = _lookupDataManager.GetLookupData(LookupTableType.Location, "2", record.LocationType, "FedCode", agencyCode);
                            }
                            eventLocation.Jurisdiction.Code = record.Jur;
                            eventLocation.Jurisdiction.Description = _lookupDataManager.GetDescriptionFromCode(LookupTableType.GeneralLookup, "JR", record.Jur, agencyCode);

                            eventLocation.Site.Code = record.SiteNum;
                            // A site description needs both the site code and the jurisdiction
                            // code; if either is empty, Description keeps its default.
                            if (!string.IsNullOrEmpty(eventLocation.Site.Code) && !string.IsNullOrEmpty(eventLocation.Jurisdiction.Code))
                            {
                                eventLocation.Site.Description = _lookupDataManager.GetSiteDescription(eventLocation.Jurisdiction.Code, eventLocation.Site.Code);
                            }

                            eventLocation.LocationName = record.Location;
                            eventLocation.StreetNum = record.StreetNum;
                            eventLocation.StreetPreDir = record.StreetPreDir;
                            eventLocation.StreetName = record.StreetName;
                            eventLocation.StreetSuf = record.StreetSuf;
                            eventLocation.StreetPostDir = record.StreetPostDir;
                            eventLocation.StreetApt = record.StreetApt;
                            
                            // These fields hold the cross street for locations given as an
                            // intersection.
                            eventLocation.StreetNumIntersecting = record.IntersectStreetNum;
                            eventLocation.StreetPreDirIntersecting = record.IntersectStreetPreDir;
                            eventLocation.StreetNameIntersecting = record.IntersectStreetName;
                            eventLocation.StreetSufIntersecting = record.IntersectStreetSuf;
                            eventLocation.StreetPostDirIntersecting = record.IntersectStreetPostDir;
                            eventLocation.StreetAptIntersecting = record.IntersectStreetApt;

                            eventLocation.City = record.City;
                            eventLocation.State = record.State;
                            eventLocation.Zip = record.Zip;
                            eventLocation.Zone.Code = record.Zone;
                            // Zone descriptions come from the "ZO" general lookup table, and
                            // jurisdiction descriptions come from "JR".
                            eventLocation.Zone.Description = _lookupDataManager.GetDescriptionFromCode(LookupTableType.GeneralLookup, "ZO", record.Zone, agencyCode);
                            eventLocation.Latitude = record.Latitude;
                            eventLocation.Longitude = record.Longitude;

                            evt.EventLocation = eventLocation;
                        }

                        // The event code is taken from the record's no-crime event code field.
                        evt.EventCode = record.NoCrimeEventCode;
                        evt.EventDescription = record.Desc;

                        returnList.Add(evt);
                    }
                }
            }

            // The template used for the search is disposed only after the DALC has been closed.
            if (offense != null)
            {
                offense.Dispose();
                offense = null;
            }

            return returnList;
        }

        #endregion
    }
}
