/*
 * Looks up call data and the links between local call entities and external guids. It reads
 * dispatch, call vehicle, call party and call narrative records, reads and writes CADEXLNK
 * records, and runs officer and code lookups through a LookupDataManager. Each file-based public
 * method first calls its private OpenFile method, which creates that file's data-access object on
 * first use, replaces it if the file is no longer open, and throws if opening failed; the object
 * then stays in a field for later calls. Every public method catches its own exceptions, traces
 * them and returns an empty string, list or dictionary, so a failed read looks the same as a
 * missing record to callers.
 */
#region UsingDirectives

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.ServiceModel.Channels;
using QuaveVik.Zalvero.Business.Common;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

#endregion

namespace QuaveVik.Zalvero.Cad2Cad.Server.Common.Helpers
{
    /// <summary>
    /// Keeps one data-access object per file, each created lazily by its OpenFile method and
    /// released only in Dispose. After Dispose, _quasaLin and _lookupDataManager are null. Any
    /// later public call then throws inside its try block, so it logs the error and returns its
    /// empty default.
    /// </summary>
    public class DBHelper : IDisposable
    {
        #region Fields

        /// <summary>
        /// Set once Dispose(bool) has run, so later calls to Dispose do nothing.
        /// </summary>
        private bool _isDisposed;
        /// <summary>
        /// Receives every exception the public methods catch, as event id 1. A message reads like
        /// ClassName:DBHelper  MethodName:GetPersonName  Exception:&lt;message text&gt;, with two
        /// spaces between the pairs as in the format string.
        /// </summary>
        private TraceSource _traceLogSource;
        /// <summary>
        /// Supplies each file's path through DataFilePath and the LoggedInID passed to every
        /// data-access object. It comes from the caller and is only read here, never disposed.
        /// </summary>
        private QuasaLin _quasaLin;
        /// <summary>
        /// Serves the officer and MPSCodes lookups. It is created in the constructor, while the
        /// file objects below wait for their first use.
        /// </summary>
        private LookupDataManager _lookupDataManager;
        /// <summary>
        /// Each of these five stays null until its OpenFile method first runs. Dispose checks for
        /// null before releasing it, so a file never opened is skipped.
        /// </summary>
        private DispatchDALC _dispatchDALC;
        private CallvehDALC _callvehDALC;
        private CallprtyDALC _callprtyDALC;
        private CallnarrDALC _callnarrDALC;
        private CadExLnkDALC _cadexlnkDALC;
        /// <summary>
        /// Passed as the agency code to every MPSCodes lookup. Nothing in this class gives it a
        /// value other than the empty string.
        /// </summary>
        private string _agencyCode = string.Empty;

        #endregion Fields

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="DBHelper"/> class.
        /// </summary>
        /// <param name="quasaLin">The quasalin.</param>
        public DBHelper(QuasaLin quasaLin)
        {
            // SourceLevels.All lets events of every level pass this source's own filter. The
            // methods here only write Error events.
            _traceLogSource = new TraceSource("TraceLogSource", SourceLevels.All);
            _quasaLin = quasaLin;
            _lookupDataManager = new LookupDataManager(_quasaLin);            
        }

        #endregion Constructor

        #region IDisposable

        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or
        /// resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            // Passes true so the cached file objects and the lookup manager are released, not just
            // flagged.
            Dispose(true);
        }

        /// <summary>
        /// Virtual so a derived class can add its own cleanup. The _isDisposed guard makes a second
        /// call harmless.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_isDisposed)
            {
                // With disposing false only the flag is set and the managed objects are left
                // untouched, as the standard dispose pattern requires on a finalizer path.
                if (disposing)
                {
                    // Dispose managed objects
                    #region DALC

                    if (_cadexlnkDALC != null)
                    {
                        // Each file object is disposed and its field nulled. A later null check,
                        // here or in OpenFile, then sees it as never opened.
                        _cadexlnkDALC.Dispose();
                        _cadexlnkDALC = null;
                    }

                    if (_callnarrDALC != null)
                    {
                        _callnarrDALC.Dispose();
                        _callnarrDALC = null;
                    }

                    if (_callprtyDALC != null)
                    {
                        _callprtyDALC.Dispose();
                        _callprtyDALC = null;
                    }

                    if (_callvehDALC != null)
                    {
                        _callvehDALC.Dispose();
                        _callvehDALC = null;
                    }

                    if (_dispatchDALC != null)
                    {
                        _dispatchDALC.Dispose();
                        _dispatchDALC = null;
                    }                    

                    #endregion DALC

                    #region LookupDataManagers

                   
                    // Released after all five file objects. It is non-null from the constructor
                    // until this point.
                    if (_lookupDataManager != null)
                    {
                        _lookupDataManager.Dispose();
                        _lookupDataManager = null;
                    }

                    #endregion LookupDataMaangers

                    #region Non-DALC

                    if (_quasaLin != null)
                    {
                        // Only the reference is dropped. The QuasaLin object belongs to whoever
                        // passed it in and is not disposed here.
                        _quasaLin = null;
                    }                    

                    #endregion Non-DALC
                }

                // Set outside the disposing branch so the guard holds on both paths.
                _isDisposed = true;
            }
        }

        #endregion //IDisposable

        #region Public Methods

        /// <summary>
        /// Gets the external agency ID.
        /// </summary>
        /// <param name="callNumber">The call number.</param>
        /// <returns></returns>
        public string GetExternalAgencyID(string callNumber)
        {
            // Stays empty when the call number has no dispatch record or when any step throws.
            string extAgency = string.Empty;

            try
            {
                // Creates or reopens the read-only DISPATCH object. An open failure throws and
                // ends in the catch below.
                OpenFileDispatch();

                Dispatch dispatch = new Dispatch();
                dispatch.AutoTrimFields = true;
                // The call number is the key. Get fills this same object in place through ref.
                dispatch.CallNum = callNumber;

                // Get returns false when no record matches, which leaves extAgency empty.
                if (_dispatchDALC.Get(ref dispatch))
                {
                    // Upper-cased before return, so a stored abc12 comes back as ABC12.
                    extAgency = dispatch.ExtAgencyRefNum.ToUpper();
                }

                // Only the record object is disposed after the lookup. The DALC in the field stays
                // open for later calls.
                if (dispatch != null)
                {
                    dispatch.Dispose();
                    dispatch = null;
                }
            }
            catch (Exception ex)
            {
                // Only ex.Message is written; the stack trace is not part of the event.
                _traceLogSource.TraceEvent(TraceEventType.Error,
                    1,
                    "{0}:{1}  {2}:{3}  {4}:{5}",
                    "ClassName", "DBHelper",
                    "MethodName", "GetExternalAgencyID",
                    "Exception", ex.Message);
                extAgency = string.Empty;
            }

            return extAgency;
        }

        /// <summary>
        /// Gets the dispatch record.
        /// </summary>
        /// <param name="callNumber">The call number.</param>
        /// <returns></returns>
        public string GetDispatchRecord(string callNumber)
        {
            // Receives the whole record's tRecBuffer, not a single status field. It stays empty on
            // a miss or on error.
            string dispStatus = string.Empty;

            try
            {
                // Uses the same cached DISPATCH object as GetExternalAgencyID; whichever runs
                // first creates it.
                OpenFileDispatch();

                Dispatch dispatch = new Dispatch();
                dispatch.AutoTrimFields = true;
                dispatch.CallNum = callNumber;

                if (_dispatchDALC.Get(ref dispatch))
                {
                    dispStatus = dispatch.tRecBuffer;
                }

                if (dispatch != null)
                {
                    dispatch.Dispose();
                    dispatch = null;
                }
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error,
                    1,
                    "{0}:{1}  {2}:{3}  {4}:{5}",
                    "ClassName", "DBHelper",
                    "MethodName", "GetDispatchRecord",
                    "Exception", ex.Message);
                dispStatus = string.Empty;
            }

            return dispStatus;
        }

        /// <summary>
        /// Gets the call narr.
        /// </summary>
        /// <param name="callNum">The call number.</param>
        /// <param name="narrDate">The on date.</param>
        /// <param name="narrTime">The og time.</param>
        /// <param name="narrSec">The narr sec.</param>
        /// <param name="narrID">The narr ID.</param>
        /// <param name="varPortion">The var portion.</param>
        /// <returns></returns>
        public string GetCallNarrFromCallNumAndFields(string callNum, string narrDate,
            string narrTime, string narrSec, string narrID, string varPortion)
        {
            // Empty when no narrative matches all five key values or when the read throws.
            string narrText = string.Empty;
            
            try
            {
                OpenFileCallnarr();

                Callnarr narr = new Callnarr();
                narr.AutoTrimFields = true;
                // Call number with the created date, time, seconds and ID form the lookup. A note
                // that differs only in its created ID is not found by Get.
                narr.CallNum = callNum;
                narr.CreatedDate = narrDate;
                narr.CreatedTime = narrTime;
                narr.CreatedSec = narrSec;
                narr.CreatedID = narrID;

                if (_callnarrDALC.Get(ref narr))
                {
                    // Returns the whole record buffer as text rather than one field of the note.
                    narrText = narr.tRecBuffer;
                }

                if (narr != null)
                {
                    narr.Dispose();
                    narr = null;
                }
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error,
                    1,
                    "{0}:{1}  {2}:{3}  {4}:{5}",
                    "ClassName", "DBHelper",
                    "MethodName", "GetCallNarrFromCallNumAndFields",
                    "Exception", ex.Message);
                narrText = string.Empty;
            }

            return narrText;
        }

        /// <summary>
        /// Gets the narr for call num.
        /// </summary>
        /// <param name="callNum">The call number.</param>
        /// <param name="narrDate">The narr date.</param>
        /// <param name="narrTime">The narr time.</param>
        /// <param name="narrSec">The narrsec.</param>
        /// <param name="narrID">The narr ID.</param>
        /// <param name="varPortion">The varPortion.</param>
        /// <returns></returns>
        public string GetCallNarrFromCallNumByTimeStamp(string callNum, string narrDate,
            string narrTime, string narrSec, string narrID, string varPortion)
        {
            // Empty when no note at or after the given timestamp belongs to this call, or on
            // error.
            string narrText = string.Empty;
            string narrid = string.Empty;

            try
            {
                OpenFileCallnarr();

                Callnarr narr = new Callnarr();
                narr.AutoTrimFields = true;
                narr.CallNum = callNum;
                narr.CreatedDate = narrDate;
                narr.CreatedTime = narrTime;
                // CreatedID is not assigned here, unlike in GetCallNarrFromCallNumAndFields, so
                // the search starts from the call number and timestamp alone.
                narr.CreatedSec = narrSec;

                // GetGreaterOrEqual gives the first note whose key is at or after the one given.
                // The result can therefore be a later note of this call. A note from another call
                // is not returned.
                if (_callnarrDALC.GetGreaterOrEqual(ref narr) == BtrStatus.Success && narr.CallNum == callNum)
                {
                    // As in the exact lookup, the full record buffer is returned, here for
                    // whichever note the search landed on.
                    narrText = narr.tRecBuffer;
                }
                

                if (narr != null)
                {
                    narr.Dispose();
                    narr = null;
                }
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error,
                    1,
                    "{0}:{1}  {2}:{3}  {4}:{5}",
                    "ClassName", "DBHelper",
                    "MethodName", "GetCallNarrFromCallNumByTimeStamp",
                    "Exception", ex.Message);
                narrText = string.Empty;
            }

            return narrText;
        }

        /// <summary>
        /// Gets the name of a person based on employeeID.
        /// </summary>
        /// <param name="ID">The people ID.</param>
        /// <returns></returns>
        public string GetPersonName(string ID)
        {
            // Empty when no officer record comes back for the ID or when the lookup throws.
            string matchingPersonName = string.Empty;

            try
            {
                // The using statement accepts a null result and disposes a real one after the name
                // is read. The null case is checked inside.
                using (FFCodes lookup = _lookupDataManager.GetOfficerRecordByID(ID))
                {
                    if (lookup != null)
                    {
                        lookup.AutoTrimFields = true;
                        // Joins last, first and middle names with single spaces, upper-cased, then
                        // trims only the ends. Smith, John and an empty middle name give "SMITH
                        // JOHN". Smith, an empty first name and Lee give "SMITH  LEE", with two
                        // spaces kept inside.
                        matchingPersonName = string.Format("{0} {1} {2}",
                            lookup.LastName.ToUpper(), lookup.FirstName.ToUpper(), lookup.MiddleName.ToUpper()).Trim();
                    }
                }
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error,
                    1,
                    "{0}:{1}  {2}:{3}  {4}:{5}",
                    "ClassName", "DBHelper",
                    "MethodName", "GetPersonName",
                    "Exception", ex.Message);
            }

            return matchingPersonName;
        }

        /// <summary>
        /// Gets the city state zip county.
        /// </summary>
        /// <param name="JUR">The JUR.</param>
        /// <returns></returns>
        public Dictionary<string, string> GetCityStateZipCounty(string JUR)
        {
            // Returned empty, never null, when the code is unknown, marked "I", or the lookup
            // throws. Indexing it by "City" in that case would throw KeyNotFoundException.
            Dictionary<string, string> dictionary = new Dictionary<string, string>();

            try
            {
                // JUR is looked up under the "JR" code type of the MPSCodes table. The object
                // returned is cast to Mpscodes below.
                object lookupObj = _lookupDataManager.GetLookupRecord(LookupTableType.MPSCodes, "JR", JUR, _agencyCode);
                if (lookupObj != null)
                {
                    using (Mpscodes lookup = (Mpscodes)lookupObj)
                    {
                        lookup.AutoTrimFields = true;
                        // A record whose AorI is "I" is treated as absent, so the dictionary stays
                        // empty.
                        if (lookup.AorI != "I")
                        {
                            // The four keys take Desc, A2, A10 and A5, each upper-cased. The
                            // dictionary is new on each call, so these Add calls cannot collide.
                            dictionary.Add("City", lookup.Desc.ToUpper());
                            dictionary.Add("State", lookup.A2.ToUpper());
                            dictionary.Add("Zip", lookup.A10.ToUpper());
                            dictionary.Add("County", lookup.A5.ToUpper());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error,
                    1,
                    "{0}:{1}  {2}:{3}  {4}:{5}",
                    "ClassName", "DBHelper",
                    "MethodName", "GetCityStateZipCounty",
                    "Exception", ex.Message);
            }

            return dictionary;
        }

        /// <summary>
        /// Gets the call reason description from code.
        /// </summary>
        /// <param name="code">The code.</param>
        /// <returns></returns>
        public string GetCallReasonDescriptionFromCode(string code)
        {
            // Empty when the code is not found under "DS", is marked "I", or the lookup throws.
            string description = string.Empty;

            try
            {
                // Same lookup path as GetCityStateZipCounty, with the "DS" code type in place of
                // "JR".
                object lookupObj = _lookupDataManager.GetLookupRecord(LookupTableType.MPSCodes, "DS", code, _agencyCode);
                if (lookupObj != null)
                {
                    using (Mpscodes lookup = (Mpscodes)lookupObj)
                    {
                        lookup.AutoTrimFields = true;
                        if (lookup.AorI != "I")
                        {
                            description = lookup.Desc.ToUpper();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error,
                    1,
                    "{0}:{1}  {2}:{3}  {4}:{5}",
                    "ClassName", "DBHelper",
                    "MethodName", "GetCallReasonDescriptionFromCode",
                    "Exception", ex.Message);
            }

            return description;
        }

        /// <summary>
        /// Gets the call party.
        /// </summary>
        /// <param name="callNum">The call number.</param>
        /// <param name="createdID">The created ID.</param>
        /// <param name="createdDate">The created date.</param>
        /// <param name="createdTime">The created time.</param>
        /// <param name="createdSec">The created sec.</param>
        /// <returns></returns>
        public string GetCallParty(string callNum, string createdID,
            string createdDate, string createdTime, string createdSec)
        {
            // Receives the matching call party's record buffer. It stays empty on a miss or on
            // error.
            string name = string.Empty;

            try
            {
                // CALLPRTY is opened read-only, like the other call files.
                OpenFileCallprty();

                Callprty prty = new Callprty();
                prty.AutoTrimFields = true;
                // Call number plus created ID, date, time and seconds form the key Get looks up.
                prty.CallNum = callNum;
                prty.CreatedID = createdID;
                prty.CreatedDate = createdDate;
                prty.CreatedTime = createdTime;
                prty.CreatedSec = createdSec;

                if (_callprtyDALC.Get(ref prty))
                {
                    name = prty.tRecBuffer;
                }

                if (prty != null)
                {
                    prty.Dispose();
                    prty = null;
                }
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error,
                    1,
                    "{0}:{1}  {2}:{3}  {4}:{5}",
                    "ClassName", "DBHelper",
                    "MethodName", "GetCallParty",
                    "Exception", ex.Message);
            }

            return name;
        }

        /// <summary>
        /// Gets the call vehicle.
        /// </summary>
        /// <param name="callNum">The call number.</param>
        /// <param name="createdID">The created ID.</param>
        /// <param name="createdDate">The created date.</param>
        /// <param name="createdTime">The created time.</param>
        /// <param name="createdSec">The created sec.</param>
        /// <returns></returns>
        public string GetCallVehicle(string callNum, string createdID,
            string createdDate, string createdTime, string createdSec)
        {
            // Receives the matching call vehicle's record buffer. It stays empty on a miss or on
            // error.
            string name = string.Empty;

            try
            {
                OpenFileCallveh();

                Callveh veh = new Callveh();
                veh.AutoTrimFields = true;
                // Keyed the same way as GetCallParty, but read from CALLVEH.
                veh.CallNum = callNum;
                veh.CreatedID = createdID;
                veh.CreatedDate = createdDate;
                veh.CreatedTime = createdTime;
                veh.CreatedSec = createdSec;

                if (_callvehDALC.Get(ref veh))
                {
                    name = veh.tRecBuffer;
                }

                if (veh != null)
                {
                    veh.Dispose();
                    veh = null;
                }
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error,
                    1,
                    "{0}:{1}  {2}:{3}  {4}:{5}",
                    "ClassName", "DBHelper",
                    "MethodName", "GetCallVehicle",
                    "Exception", ex.Message);
            }

            return name;
        }

        /// <summary>
        /// Gets the Cad Ex Link guid.
        /// </summary>
        /// <param name="callNum">The call number.</param>
        /// <param name="createdID">The created id.</param>
        /// <param name="createdDate">The created date.</param>
        /// <param name="createdTime">The created time.</param>
        /// <param name="createdSec">The created sec.</param>
        /// <param name="entityType">Type of the entity.</param>
        /// <param name="api">The api.</param>
        /// <returns></returns>
        public string GetCadExLinkGuid(string callNum, string createdID, string createdDate, string createdTime, string createdSec, EntityType entityType, string api)
        {
            // The external guid stored on the link. It stays empty when no link matches or the
            // read throws.
            string nonZalveroId = string.Empty;

            try
            {
                // This read shares the CADEXLNK object that SaveCadExLnk writes through.
                OpenFileCadExLnk();
                CadExLnk cadexlnk = new CadExLnk();
                cadexlnk.AutoTrimFields = true;
                cadexlnk.CallNum = callNum;
                cadexlnk.CreatedID = createdID;
                cadexlnk.CreatedDate = createdDate;
                cadexlnk.CreatedTime = createdTime;
                cadexlnk.CreatedSec = createdSec;
                // API links store "@" plus the api name, so api "X" gives "@X". Every other type
                // uses its "#" tag from EntityHelper. This keeps an API link's EntityType distinct
                // from any entity link's value.
                cadexlnk.EntityType = entityType == EntityType.API ? "@" + api : EntityHelper.GetEntityValueFromEnum(entityType);
                // API is set for every entity type, matching the fields SaveCadExLnk writes.
                cadexlnk.API = api;

                // Get returns false on no match, which leaves the result empty.
                if (_cadexlnkDALC.Get(ref cadexlnk))
                {
                    nonZalveroId = cadexlnk.ExternalGUID;
                }

                if (cadexlnk != null)
                {
                    cadexlnk.Dispose();
                    cadexlnk = null;
                }
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error,
                    1,
                    "{0}:{1}  {2}:{3}  {4}:{5}",
                    "ClassName", "DBHelper",
                    "MethodName", "GetCadExLinkGuid",
                    "Exception", ex.Message);
            }

            return nonZalveroId;
        }

        /// <summary>
        /// Gets the cad ex link created ID time sec.
        /// </summary>
        /// <param name="guid">The guid.</param>
        /// <param name="entityType">Type of the entity.</param>
        /// <param name="api"></param>
        /// <returns></returns>
        public Dictionary<string, string> GetCadExLinkCreatedIDDateTimeSec(string guid, EntityType entityType, string api = "")
        {
            // Empty when no link carries this guid with the given entity type and api, or on
            // error.
            Dictionary<string, string> dictionary = new Dictionary<string, string>();
            try
            {
                string entityTypeValue = string.Empty;
                // Builds the same EntityType value SaveCadExLnk stores, so the filter below can
                // match a saved link.
                if (entityType == EntityType.API)
                {
                    entityTypeValue ="@" + api;
                }
                else
                {

                    entityTypeValue = EntityHelper.GetEntityValueFromEnum(entityType);
                }

                OpenFileCadExLnk();
                // Only ExternalGUID is set on the probe record, and GetList is asked for key 1.
                // The using block disposes the probe afterwards.
                using (CadExLnk cadexlnk = new CadExLnk())
                {
                    cadexlnk.AutoTrimFields = true;
                    cadexlnk.ExternalGUID = guid;
                    // Each listed record is filtered in code by entity type and api. The first
                    // record matching both is used.
                    foreach (CadExLnk cadexlnkobj in _cadexlnkDALC.GetList(cadexlnk, 1))
                    {
                        cadexlnkobj.AutoTrimFields = true;
                        // api defaults to "", so a non-API lookup matches only links saved with an
                        // empty API, which is SaveCadExLnk's default.
                        if (cadexlnkobj.EntityType == entityTypeValue && cadexlnkobj.API == api)
                        {
                            dictionary.Add("CreatedID", cadexlnkobj.CreatedID);
                            dictionary.Add("Date", cadexlnkobj.CreatedDate);
                            dictionary.Add("Time", cadexlnkobj.CreatedTime);
                            dictionary.Add("Sec", cadexlnkobj.CreatedSec);
                            dictionary.Add("EntityType", cadexlnkobj.EntityType);
                            dictionary.Add("CallNum", cadexlnkobj.CallNum);
                            // Stopping at the first match also keeps the six Add calls from
                            // meeting keys already present.
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error,
                    1,
                    "{0}:{1}  {2}:{3}  {4}:{5}",
                    "ClassName", "DBHelper",
                    "MethodName", "GetCadExLinkCreatedIDDateTimeSec",
                    "Exception", ex.Message);
            }

            return dictionary;
        }

        /// <summary>
        /// Entities the type from cad ex link.
        /// </summary>
        /// <param name="callNum">The call number.</param>
        /// <param name="guid">The guid.</param>
        /// <returns></returns>
        public List<string> GetEntityTypeFromCadExLink(string callNum, string guid)
        {
            // Collects every entity type linked to this guid within the call, in the order GetList
            // yields them. Repeated values are kept.
            List<string> entityTypes = new List<string>();
            try
            {
                OpenFileCadExLnk();
                using (CadExLnk cadexlnk = new CadExLnk())
                {
                    cadexlnk.AutoTrimFields = true;
                    cadexlnk.ExternalGUID = guid;
                    // Same guid probe on key 1 as above. There is no break, so every listed record
                    // is checked.
                    foreach (CadExLnk cadexlnkObj in _cadexlnkDALC.GetList(cadexlnk, 1))
                    {
                        cadexlnkObj.AutoTrimFields = true;
                        // Links with the same guid under another call number are skipped.
                        if (cadexlnkObj.CallNum == callNum)
                        {
                            entityTypes.Add(cadexlnkObj.EntityType);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error,
                    1,
                    "{0}:{1}  {2}:{3}  {4}:{5}",
                    "ClassName", "DBHelper",
                    "MethodName", "GetEntityTypeFromCadExLink",
                    "Exception", ex.Message);
            }

            return entityTypes;
        }

        /// <summary>
        /// Gets the call number linked to the given guid for the api.
        /// </summary>
        /// <param name="fromID">fromID guid</param>
        /// <param name="apiName">The api name</param>
        /// <returns>The linked call number, or an empty string.</returns>
        public string GetCad2Cad2CallLinkGuid(string fromID, string apiName)
        {
            // Holds the call number of the first link for this guid whose EntityType is the API
            // value. It stays empty on a miss or on error.
            string fromIDFieldValue = string.Empty;
            
            try
            {
                // Turns the api name into the stored API EntityType, so "X" becomes "@X", as
                // SaveCadExLnk does for EntityType.API.
                apiName = "@" + apiName;
                OpenFileCadExLnk();
                using (CadExLnk cadexlnk = new CadExLnk())
                {
                    cadexlnk.AutoTrimFields = true;
                    cadexlnk.ExternalGUID = fromID;
                    foreach (CadExLnk cadexlnkObj in _cadexlnkDALC.GetList(cadexlnk, 1))
                    {
                        cadexlnkObj.AutoTrimFields = true;
                        // Only EntityType is compared here; the record's API field is not checked.
                        if (cadexlnkObj.EntityType == apiName)
                        {
                            fromIDFieldValue = cadexlnkObj.CallNum;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error,
                    1,
                    "{0}:{1}  {2}:{3}  {4}:{5}",
                    "ClassName", "DBHelper",
                    "MethodName", "GetCad2Cad2CallLinkGuid",
                    "Exception", ex.Message);
            }

            return fromIDFieldValue;
        }

        /// <summary>
        /// Gets the guid our call goes by with the api: the link that sending the call saved
        /// (UpdateCadExLink, a call or responder link), which the partner keeps as our FromID.
        /// </summary>
        /// <param name="callNum">The call number.</param>
        /// <param name="apiName">The api name</param>
        /// <returns>The link's guid, or an empty string.</returns>
        public string GetCallLinkGuid(string callNum, string apiName)
        {
            string guid = string.Empty;

            try
            {
                OpenFileCadExLnk();
                using (CadExLnk cadexlnk = new CadExLnk())
                {
                    cadexlnk.AutoTrimFields = true;
                    cadexlnk.CallNum = callNum;
                    // Probes by call number on key 2, then filters the listed records in code.
                    foreach (CadExLnk cadexlnkObj in _cadexlnkDALC.GetList(cadexlnk, 2))
                    {
                        cadexlnkObj.AutoTrimFields = true;
                        // GetEntityValueFromEnum has no case for EntityType.Call, so the first
                        // comparison is against the empty string. A link matches only when its
                        // EntityType reads empty and its API equals apiName exactly, without any
                        // "@" prefix.
                        if (cadexlnkObj.EntityType == EntityHelper.GetEntityValueFromEnum(EntityType.Call) && cadexlnkObj.API == apiName)
                        {
                            guid = cadexlnkObj.ExternalGUID;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error,
                    1,
                    "{0}:{1}  {2}:{3}  {4}:{5}",
                    "ClassName", "DBHelper",
                    "MethodName", "GetCallLinkGuid",
                    "Exception", ex.Message);
            }

            return guid;
        }

        /// <summary>
        /// Saves the cad ex link.
        /// </summary>
        /// <param name="callNum">The call num.</param>
        /// <param name="createdID">The created ID.</param>
        /// <param name="createdDate">The created date.</param>
        /// <param name="createdTime">The created time.</param>
        /// <param name="createdSec">The created sec.</param>
        /// <param name="entityType">Type of the entity.</param>
        /// <param name="guid">The guid.</param>
        /// <param name="api">The api.</param>
        /// <param name="referenceGuid">The reference guid.</param>
        public void SaveCadExLnk(string callNum, string createdID,
            string createdDate, string createdTime, string createdSec,
            EntityType entityType, string guid, string api = "", string referenceGuid = "")
        {
            // Errors are logged and not rethrown, so this method returns normally whether or not
            // the save happened.
            try
            {

                // Uses the same mapping as the readers, "@" plus api for EntityType.API and
                // otherwise the EntityHelper tag. Saved links can then be found by
                // GetCadExLinkGuid and GetCadExLinkCreatedIDDateTimeSec.
                string entityTypeValue = string.Empty;
                if (entityType == EntityType.API)
                {
                    entityTypeValue = "@" + api;
                }
                else
                {
                    entityTypeValue = EntityHelper.GetEntityValueFromEnum(entityType);
                }

                OpenFileCadExLnk();
                CadExLnk cadexlnk = new CadExLnk();
                cadexlnk.AutoTrimFields = true;
                cadexlnk.CallNum = callNum;
                cadexlnk.CreatedID = createdID;
                cadexlnk.CreatedDate = createdDate;
                cadexlnk.CreatedTime = createdTime;
                cadexlnk.CreatedSec = createdSec;
                cadexlnk.EntityType = entityTypeValue;
                cadexlnk.API = api;

                // Acts as an upsert. If a record with these fields exists, only its ExternalGUID
                // and ReferenceGuid change. Saving again for the same entity therefore replaces
                // its guid instead of adding a second link.
                if (_cadexlnkDALC.GetEqual(ref cadexlnk) == BtrStatus.Success)
                {
                    cadexlnk.ExternalGUID = guid;
                    cadexlnk.ReferenceGuid = referenceGuid;
                    _cadexlnkDALC.Update(ref cadexlnk);
                }
                else
                {
                    // tClearRec empties the buffer the unsuccessful GetEqual used, so every field
                    // is assigned again before Insert.
                    cadexlnk.tClearRec();                    
                    cadexlnk.CallNum = callNum;
                    cadexlnk.CreatedID = createdID;
                    cadexlnk.CreatedDate = createdDate;
                    cadexlnk.CreatedTime = createdTime;
                    cadexlnk.CreatedSec = createdSec;
                    cadexlnk.EntityType = entityTypeValue;
                    cadexlnk.API = api;
                    cadexlnk.ExternalGUID = guid;
                    cadexlnk.ReferenceGuid = referenceGuid;
                    _cadexlnkDALC.Insert(ref cadexlnk);
                }
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error,
                    1,
                    "{0}:{1}  {2}:{3}  {4}:{5}",
                    "ClassName", "DBHelper",
                    "MethodName", "SaveCadExLink",
                    "Exception", ex.Message);
            }
        }

        #endregion //Public Methods

        #region Open Files

        /// <summary>
        /// Opens the file dispatch.
        /// </summary>
        /// <exception cref="System.Exception">Unable to open file {0}.  LastStatus = {1}.  </exception>
        private void OpenFileDispatch()
        {
            // The path is fetched on every call, even when the cached object is reused.
            string filePath = _quasaLin.DataFilePath("DISPATCH");
            // On first use, creates the read-only DISPATCH object.
            if (_dispatchDALC == null)
            {
                _dispatchDALC = new DispatchDALC(filePath,
                    _quasaLin.LoggedInID,
                    true,
                    BtrFileMode.ReadOnly,
                    -1,
                    " ");
            }

            // If the cached object's file is no longer open, it is disposed and replaced with a
            // new one on the same path.
            if (!_dispatchDALC.FileIsOpen)
            {
                _dispatchDALC.Dispose();
                _dispatchDALC = null;

                _dispatchDALC = new DispatchDALC(filePath,
                    _quasaLin.LoggedInID,
                    true,
                    BtrFileMode.ReadOnly,
                    -1,
                    " ");
            }

            // A failed open throws. The calling public method catches it, logs it and returns its
            // empty default.
            if (_dispatchDALC.LastStatus != BtrStatus.Success)
            {
                throw new Exception(string.Format("Unable to open file {0}.  LastStatus = {1}.  ", filePath, Enum.GetName(typeof(BtrStatus), _dispatchDALC.LastStatus)));
            }
        }

        /// <summary>
        /// Opens the callveh file.
        /// </summary>
        /// <exception cref="System.Exception">Unable to open file {0}.  LastStatus = {1}.  </exception>
        private void OpenFileCallveh()
        {
            // Same create, reopen and status-check sequence as OpenFileDispatch, applied to
            // CALLVEH.
            string filePath = _quasaLin.DataFilePath("CALLVEH");
            if (_callvehDALC == null)
            {
                _callvehDALC = new CallvehDALC(filePath,
                    _quasaLin.LoggedInID,
                    true,
                    BtrFileMode.ReadOnly,
                    -1,
                    " ");
            }

            if (!_callvehDALC.FileIsOpen)
            {
                _callvehDALC.Dispose();
                _callvehDALC = null;

                _callvehDALC = new CallvehDALC(filePath,
                    _quasaLin.LoggedInID,
                    true,
                    BtrFileMode.ReadOnly,
                    -1,
                    " ");
            }

            if (_callvehDALC.LastStatus != BtrStatus.Success)
            {
                throw new Exception(string.Format("Unable to open file {0}.  LastStatus = {1}.  ", filePath, Enum.GetName(typeof(BtrStatus), _callvehDALC.LastStatus)));
            }
        }

        /// <summary>
        /// Opens the callprty file.
        /// </summary>
        /// <exception cref="System.Exception">Unable to open file {0}.  LastStatus = {1}.  </exception>
        private void OpenFileCallprty()
        {
            // Same sequence as OpenFileDispatch, applied to CALLPRTY.
            string filePath = _quasaLin.DataFilePath("CALLPRTY");
            if (_callprtyDALC == null)
            {
                _callprtyDALC = new CallprtyDALC(filePath,
                    _quasaLin.LoggedInID,
                    true,
                    BtrFileMode.ReadOnly,
                    -1,
                    " ");
            }

            if (!_callprtyDALC.FileIsOpen)
            {
                _callprtyDALC.Dispose();
                _callprtyDALC = null;

                _callprtyDALC = new CallprtyDALC(filePath,
                    _quasaLin.LoggedInID,
                    true,
                    BtrFileMode.ReadOnly,
                    -1,
                    " ");
            }

            if (_callprtyDALC.LastStatus != BtrStatus.Success)
            {
                throw new Exception(string.Format("Unable to open file {0}.  LastStatus = {1}.  ", filePath, Enum.GetName(typeof(BtrStatus), _callprtyDALC.LastStatus)));
            }
        }

        /// <summary>
        /// Opens the callnarr file.
        /// </summary>
        /// <exception cref="System.Exception">Unable to open file {0}.  LastStatus = {1}.  </exception>
        private void OpenFileCallnarr()
        {
            // Same sequence as OpenFileDispatch, applied to CALLNARR. Both narrative lookups share
            // this object.
            string filePath = _quasaLin.DataFilePath("CALLNARR");
            if (_callnarrDALC == null)
            {
                _callnarrDALC = new CallnarrDALC(filePath,
                    _quasaLin.LoggedInID,
                    true,
                    BtrFileMode.ReadOnly,
                    -1,
                    " ");
            }

            if (!_callnarrDALC.FileIsOpen)
            {
                _callnarrDALC.Dispose();
                _callnarrDALC = null;

                _callnarrDALC = new CallnarrDALC(filePath,
                    _quasaLin.LoggedInID,
                    true,
                    BtrFileMode.ReadOnly,
                    -1,
                    " ");
            }

            if (_callnarrDALC.LastStatus != BtrStatus.Success)
            {
                throw new Exception(string.Format("Unable to open file {0}.  LastStatus = {1}.  ", filePath, Enum.GetName(typeof(BtrStatus), _callnarrDALC.LastStatus)));
            }
        }

        /// <summary>
        /// This file is opened in Normal mode, not ReadOnly like the others, because SaveCadExLnk
        /// writes to it. It is opened without the insert stamp: the created fields written are the
        /// call's, part of key 0 that GetCadExLinkGuid reads back.
        /// </summary>
        private void OpenFileCadExLnk()
        {
            // Creation and reopening follow the read-only files. Only the constructor arguments
            // and the final check below differ.
            string filePath = _quasaLin.DataFilePath("CADEXLNK");
            if (_cadexlnkDALC == null)
            {
                _cadexlnkDALC = new CadExLnkDALC(filePath,
                    _quasaLin.LoggedInID,
                    false,
                    BtrFileMode.Normal,
                    -1,
                    " ");
            }

            if (!_cadexlnkDALC.FileIsOpen)
            {
                _cadexlnkDALC.Dispose();
                _cadexlnkDALC = null;

                _cadexlnkDALC = new CadExLnkDALC(filePath,
                    _quasaLin.LoggedInID,
                    false,
                    BtrFileMode.Normal,
                    -1,
                    " ");
            }

            // LastStatus is that of the file's last operation: a lookup that found no link leaves it
            // KeyValueNotFound on the open file, so only a file that did not open fails here.
            if (!_cadexlnkDALC.FileIsOpen && _cadexlnkDALC.LastStatus != BtrStatus.Success)
            {
                throw new Exception(string.Format("Unable to open file {0}.  LastStatus = {1}.  ", filePath, Enum.GetName(typeof(BtrStatus), _cadexlnkDALC.LastStatus)));
            }
        }

        #endregion Open Files        
    }
}
