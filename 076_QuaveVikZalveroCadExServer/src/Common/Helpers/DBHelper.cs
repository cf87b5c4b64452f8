/*
 * Reads call records for the exchange server and keeps links between call entities and external
 * GUIDs. A DBHelper holds one handle per data file, opened on first use by the matching OpenFile*
 * method and reused by later calls until Dispose releases them, so an instance should be disposed
 * once its caller is done. Each lookup seeds the key fields of a fresh record, reads by one key
 * index, and returns the raw record buffer or one field; code descriptions come through the
 * LookupDataManager built from the same QuasaLin. Every lookup and save method catches its
 * exceptions, traces them and returns its empty result.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Business.Common;
using System.Diagnostics;

namespace QuaveVik.Zalvero.CadEx.Server.Common.Helpers
{
    public class DBHelper : IDisposable
    {
        /// <summary>
        /// Set at the end of the first Dispose call; later calls skip the release block.
        /// </summary>
        private bool _isDisposed;
        /// <summary>
        /// Named "TraceLogSource" so listeners configured under that name receive the error events;
        /// SourceLevels.All lets every level through.
        /// </summary>
        private TraceSource _traceLogSource;
        /// <summary>
        /// Supplied by the caller and only dropped, never disposed, by Dispose; it gives each
        /// OpenFile* method the data file path and the logged-in ID.
        /// </summary>
        private QuasaLin _quasaLin;
        private LookupDataManager _lookupDataManager;
        /// <summary>
        /// This and the next four handles stay null until their OpenFile* method first runs, are
        /// kept open for reuse by later calls, and are released only in Dispose.
        /// </summary>
        private DispatchDALC _dispatchDALC;
        private CallvehDALC _callvehDALC;
        private CallprtyDALC _callprtyDALC;
        private CallnarrDALC _callnarrDALC;
        private CadExLnkDALC _cadexlnkDALC;

        /// <summary>
        /// Passed as the agency argument of both MPSCODES lookups; it starts as string.Empty.
        /// </summary>
        private string _agencyCode = string.Empty;

        #region Constructors

        /// <summary>
        /// No file handle is created here; each waits for the first method that needs its file.
        /// </summary>
        public DBHelper(QuasaLin quasaLin)
        {
            _traceLogSource = new TraceSource("TraceLogSource", SourceLevels.All);
            _quasaLin = quasaLin;
            // Built over the same QuasaLin; it serves the officer and MPSCODES lookups without any
            // OpenFile* call and is disposed along with the file handles.
            _lookupDataManager = new LookupDataManager(_quasaLin);
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// After this the helper cannot serve lookups: a later call meets the null QuasaLin or
        /// lookup manager inside its try block, so it traces the error and returns its empty
        /// result.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!_isDisposed)
            {
                if (disposing)
                {
                    // Each handle is disposed and nulled on its own, so a handle that was never
                    // opened (still null) is simply skipped.
                    if (_cadexlnkDALC != null)
                    {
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
                    if (_lookupDataManager != null)
                    {
                        _lookupDataManager.Dispose();
                        _lookupDataManager = null;
                    }
                    // The QuasaLin reference is only cleared, leaving its disposal to the caller
                    // that passed it in.
                    if (_quasaLin != null)
                    {
                        _quasaLin = null;
                    }
                }
            }
            _isDisposed = true;
        }

        #endregion

        /// <summary>
        /// Maps an external agency reference number to its call number through the External key of
        /// DISPATCH. A miss and a failure both give an empty string, so the result alone does not
        /// tell them apart.
        /// </summary>
        public string GetCallNumberFromExternalAgencyID(string extAgencyID)
        {
            string callNumber = string.Empty;
            try
            {
                OpenFileDispatch();
                // A fresh record per call keeps key fields of an earlier lookup out of this
                // search; the using block disposes it afterwards.
                Dispatch dispatch = new Dispatch(); using (dispatch)
                {
                    dispatch.AutoTrimFields = true;
                    dispatch.ExtAgencyRefNum = extAgencyID;
                    // Only ExtAgencyRefNum is seeded, so the read is an exact match on that key;
                    // the call number found comes back upper-cased.
                    if (_dispatchDALC.Get(ref dispatch, (int)Dispatch.DispatchKeyIndex.External))
                    {
                        callNumber = dispatch.CallNum.ToUpper();
                    }
                }
            }
            catch (Exception ex)
            {
                // Traced as event 1 at Error level with text such as "ClassName:DBHelper
                // MethodName:GetCallNumberFromExternalAgencyID  Exception:" followed by the
                // message; every catch in this class uses the same layout.
                _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "DBHelper", "MethodName", "GetCallNumberFromExternalAgencyID", "Exception", ex.Message);
                callNumber = string.Empty;
            }
            return callNumber;
        }

        /// <summary>
        /// Reverse of GetCallNumberFromExternalAgencyID: an exact read on the CallNum key that
        /// returns ExtAgencyRefNum upper-cased, or empty on a miss or failure.
        /// </summary>
        public string GetExternalAgencyID(string callNumber)
        {
            string extAgencyID = string.Empty;
            try
            {
                OpenFileDispatch();
                Dispatch dispatch = new Dispatch(); using (dispatch)
                {
                    dispatch.AutoTrimFields = true;
                    dispatch.CallNum = callNumber;
                    if (_dispatchDALC.Get(ref dispatch, (int)Dispatch.DispatchKeyIndex.CallNum))
                    {
                        extAgencyID = dispatch.ExtAgencyRefNum.ToUpper();
                    }
                }
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "DBHelper", "MethodName", "GetExternalAgencyID", "Exception", ex.Message);
                extAgencyID = string.Empty;
            }
            return extAgencyID;
        }

        /// <summary>
        /// Same CallNum read as GetExternalAgencyID, but returns the record's tRecBuffer string
        /// rather than one field.
        /// </summary>
        public string GetDispatchRecord(string callNumber)
        {
            string dispatchRecord = string.Empty;
            try
            {
                OpenFileDispatch();
                Dispatch dispatch = new Dispatch(); using (dispatch)
                {
                    dispatch.AutoTrimFields = true;
                    dispatch.CallNum = callNumber;
                    if (_dispatchDALC.Get(ref dispatch, (int)Dispatch.DispatchKeyIndex.CallNum))
                    {
                        dispatchRecord = dispatch.tRecBuffer;
                    }
                }
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "DBHelper", "MethodName", "GetDispatchRecord", "Exception", ex.Message);
                dispatchRecord = string.Empty;
            }
            return dispatchRecord;
        }

        /// <summary>
        /// Exact read of one narrative entry: the call number plus the created date, time, second
        /// and narrID (as CreatedID) are all seeded on the CallNum key index, so a narrative entry
        /// is found only when all five match.
        /// </summary>
        public string GetCallNarrFromCallNumAndFields(string callNum, string narrDate, string narrTime, string narrSec, string narrID, string varPortion)
        {
            string callNarrRecord = string.Empty;

            try
            {
                OpenFileCallnarr();
                Callnarr callnarr = new Callnarr(); using (callnarr)
                {
                    callnarr.AutoTrimFields = true;
                    callnarr.CallNum = callNum;
                    callnarr.CreatedDate = narrDate;
                    callnarr.CreatedTime = narrTime;
                    callnarr.CreatedSec = narrSec;
                    callnarr.CreatedID = narrID;
                    if (_callnarrDALC.Get(ref callnarr, (int)Callnarr.CallnarrKeyIndex.CallNum))
                    {
                        callNarrRecord = callnarr.tRecBuffer;
                    }
                }
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "DBHelper", "MethodName", "GetCallNarrFromCallNumAndFields", "Exception", ex.Message);
                callNarrRecord = string.Empty;
            }
            return callNarrRecord;
        }

        /// <summary>
        /// Positions at the first narrative whose key is at or after the call number and timestamp.
        /// CreatedID is not set here, so narrID does not affect the search. The record found can
        /// be a later entry of this call; an entry of another call is not returned.
        /// </summary>
        public string GetCallNarrFromCallNumByTimeStamp(string callNum, string narrDate, string narrTime, string narrSec, string narrID, string varPortion)
        {
            string callNarrRecord = string.Empty;

            try
            {
                OpenFileCallnarr();
                Callnarr callnarr = new Callnarr(); using (callnarr)
                {
                    callnarr.AutoTrimFields = true;
                    callnarr.CallNum = callNum;
                    callnarr.CreatedDate = narrDate;
                    callnarr.CreatedTime = narrTime;
                    callnarr.CreatedSec = narrSec;
                    // Example: seeking call "C1" at 10:00:00 returns a C1 entry stamped 10:00:05
                    // if one exists; if C1 has nothing at or after that time, the next key belongs
                    // to another call and the CallNum check leaves the result empty.
                    if (_callnarrDALC.GetGreaterOrEqual(ref callnarr, (int)Callnarr.CallnarrKeyIndex.CallNum) == BtrStatus.Success && callnarr.CallNum == callNum)
                    {
                        callNarrRecord = callnarr.tRecBuffer;
                    }
                }
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "DBHelper", "MethodName", "GetCallNarrFromCallNumByTimeStamp", "Exception", ex.Message);
                callNarrRecord = string.Empty;
            }
            return callNarrRecord;
        }

        /// <summary>
        /// Builds "LAST FIRST MIDDLE" from the officer record for ID. Trim strips only the outer
        /// spaces: Last "Ray", First "Ann", Middle "" gives "RAY ANN " and then "RAY ANN", while an
        /// empty first name leaves a double space inside, as in "RAY  LEE". A null record or a
        /// failure gives an empty string.
        /// </summary>
        public string GetPersonName(string ID)
        {
            string value = string.Empty;
            try
            {
                // The record returned by GetOfficerRecordByID is disposed here, so this method
                // owns it; using accepts a null result without error.
                using (FFCodes ffCodes = _lookupDataManager.GetOfficerRecordByID(ID))
                {
                    if (ffCodes != null)
                    {
                        ffCodes.AutoTrimFields = true;
                        value = String.Format("{0} {1} {2}", ffCodes.LastName.ToUpper(), ffCodes.FirstName.ToUpper(), ffCodes.MiddleName.ToUpper()).Trim();
                    }
                }
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "DBHelper", "MethodName", "GetPersonName", "Exception", ex.Message);
            }
            return value;
        }

        /// <summary>
        /// Looks up the JR code in MPSCODES and copies Desc, A2, A10 and A5, upper-cased, under
        /// City, State, Zip and County. The dictionary stays empty on a miss, on a failure, or for
        /// a record whose AorI is "I", so callers must check for a key first; indexing a missing
        /// one throws KeyNotFoundException.
        /// </summary>
        public Dictionary<string, string> GetCityStateZipCounty(string JUR)
        {
            Dictionary<string, string> cityStateZipCounty = new Dictionary<string, string>();
            try
            {
                object oRecord = _lookupDataManager.GetLookupRecord(LookupTableType.MPSCODES, "JR", JUR, _agencyCode);
                if (oRecord != null)
                {
                    // The lookup returns object, cast here to Mpscodes; a failed cast lands in the
                    // catch. The using block disposes the record after its fields are copied.
                    using (Mpscodes mpscodes = (Mpscodes)oRecord)
                    {
                        mpscodes.AutoTrimFields = true;
                        if (mpscodes.AorI != "I")
                        {
                            cityStateZipCounty.Add("City", mpscodes.Desc.ToUpper());
                            cityStateZipCounty.Add("State", mpscodes.A2.ToUpper());
                            cityStateZipCounty.Add("Zip", mpscodes.A10.ToUpper());
                            cityStateZipCounty.Add("County", mpscodes.A5.ToUpper());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "DBHelper", "MethodName", "GetCityStateZipCounty", "Exception", ex.Message);
            }
            return cityStateZipCounty;
        }

        /// <summary>
        /// Description of a call disposition code; dispositions stand among the agency's "DS"
        /// codes, so this is the same lookup as GetCallReasonDescriptionFromCode.
        /// </summary>
        public string GetAgencyComboCodeDescription(string code)
        {
            return GetCallReasonDescriptionFromCode(code);
        }

        /// <summary>
        /// Description of a DS code from MPSCODES, upper-cased; a miss, an AorI of "I" or a failure
        /// gives an empty string.
        /// </summary>
        public string GetCallReasonDescriptionFromCode(string code)
        {
            string value = string.Empty;
            try
            {
                object oRecord = _lookupDataManager.GetLookupRecord(LookupTableType.MPSCODES, "DS", code, _agencyCode);
                if (oRecord != null)
                {
                    using (Mpscodes mpscodes = (Mpscodes)oRecord)
                    {
                        mpscodes.AutoTrimFields = true;
                        if (mpscodes.AorI != "I")
                        {
                            value = mpscodes.Desc.ToUpper();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "DBHelper", "MethodName", "GetCallReasonDescriptionFromCode", "Exception", ex.Message);
            }
            return value;
        }

        /// <summary>
        /// Exact read on the Primary key of CALLPRTY, seeded with the call number and the created
        /// ID, date, time and second; it returns the record buffer, or empty on a miss or failure.
        /// </summary>
        public string GetCallParty(string callNum, string createdID, string createdDate, string createdTime, string createdSec)
        {
            string value = string.Empty;
            try
            {
                OpenFileCallprty();
                Callprty callprty = new Callprty(); using (callprty)
                {
                    callprty.AutoTrimFields = true;
                    callprty.CallNum = callNum;
                    callprty.CreatedID = createdID;
                    callprty.CreatedDate = createdDate;
                    callprty.CreatedTime = createdTime;
                    callprty.CreatedSec = createdSec;
                    if (_callprtyDALC.Get(ref callprty, (int)Callprty.CallPartyKeyIndex.Primary))
                    {
                        value = callprty.tRecBuffer;
                    }
                }
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "DBHelper", "MethodName", "GetCallParty", "Exception", ex.Message);
            }
            return value;
        }

        /// <summary>
        /// Same pattern as GetCallParty, on CALLVEH and its Primary key.
        /// </summary>
        public string GetCallVehicle(string callNum, string createdID, string createdDate, string createdTime, string createdSec)
        {
            string value = string.Empty;
            try
            {
                OpenFileCallveh();
                Callveh callveh = new Callveh(); using (callveh)
                {
                    callveh.AutoTrimFields = true;
                    callveh.CallNum = callNum;
                    callveh.CreatedID = createdID;
                    callveh.CreatedDate = createdDate;
                    callveh.CreatedTime = createdTime;
                    callveh.CreatedSec = createdSec;
                    if (_callvehDALC.Get(ref callveh, (int)Callveh.CallVehicleKeyIndex.Primary))
                    {
                        value = callveh.tRecBuffer;
                    }
                }
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "DBHelper", "MethodName", "GetCallVehicle", "Exception", ex.Message);
            }
            return value;
        }

        /// <summary>
        /// Exact read on the Primary key of CADEXLNK, where EntityType joins the five call-entry
        /// fields; it returns the record buffer.
        /// </summary>
        public string GetCadExLinkRecord(string callNum, string createdID, string createdDate, string createdTime, string createdSec, string entityType)
        {
            string value = string.Empty;
            try
            {
                OpenFileCadExLnk();
                CadExLnk cadexlnk = new CadExLnk(); using (cadexlnk)
                {
                    cadexlnk.AutoTrimFields = true;
                    cadexlnk.CallNum = callNum;
                    cadexlnk.CreatedID = createdID;
                    cadexlnk.CreatedDate = createdDate;
                    cadexlnk.CreatedTime = createdTime;
                    cadexlnk.CreatedSec = createdSec;
                    cadexlnk.EntityType = entityType;
                    if (_cadexlnkDALC.Get(ref cadexlnk, (int)CadExLnk.CadExLnkKeyIndex.Primary))
                    {
                        value = cadexlnk.tRecBuffer;
                    }
                }
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "DBHelper", "MethodName", "GetCadExLinkRecord", "Exception", ex.Message);
            }
            return value;
        }

        /// <summary>
        /// Same Primary-key read as GetCadExLinkRecord, but it returns only the stored
        /// ExternalGUID.
        /// </summary>
        public string GetCadExLinkGuid(string callNum, string createdID, string createdDate, string createdTime, string createdSec, string entityType)
        {
            string value = string.Empty;
            try
            {
                OpenFileCadExLnk();
                CadExLnk cadexlnk = new CadExLnk(); using (cadexlnk)
                {
                    cadexlnk.AutoTrimFields = true;
                    cadexlnk.CallNum = callNum;
                    cadexlnk.CreatedID = createdID;
                    cadexlnk.CreatedDate = createdDate;
                    cadexlnk.CreatedTime = createdTime;
                    cadexlnk.CreatedSec = createdSec;
                    cadexlnk.EntityType = entityType;
                    if (_cadexlnkDALC.Get(ref cadexlnk, (int)CadExLnk.CadExLnkKeyIndex.Primary))
                    {
                        value = cadexlnk.ExternalGUID;
                    }
                }
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "DBHelper", "MethodName", "GetCadExLinkGuid", "Exception", ex.Message);
            }
            return value;
        }

        /// <summary>
        /// Finds which call entry a GUID stands for. It first walks the GUID's links on the
        /// EntityType key and takes the first whose type equals entityType, filling CreatedID,
        /// Date, Time and Sec. Only if none matches does it fall back to a GreaterOrEqual read
        /// seeded with the GUID alone, adding EntityType as a fifth key, so a caller can tell the
        /// fallback by that key. A miss or a failure gives an empty dictionary.
        /// </summary>
        public Dictionary<string, string> GetCadExLinkCreatedIDDateTimeSec(string guid, string entityType)
        {
            Dictionary<string, string> dictionary = new Dictionary<string, string>();
            try
            {
                string value = entityType;
                bool found = false;
                OpenFileCadExLnk();
                CadExLnk linkFilter = new CadExLnk();
                linkFilter.AutoTrimFields = true;
                linkFilter.ExternalGUID = guid;
                // GetList gets the filter with only ExternalGUID set. The loop still compares
                // EntityType itself and stops at the first match, so Add never meets a duplicate
                // key.
                foreach (CadExLnk cadexlnk in _cadexlnkDALC.GetList(linkFilter, (int)CadExLnk.CadExLnkKeyIndex.EntityType))
                {
                    cadexlnk.AutoTrimFields = true;                    
                    if (cadexlnk.EntityType == value)
                    {
                        dictionary.Add("CreatedID", cadexlnk.CreatedID);
                        dictionary.Add("Date", cadexlnk.CreatedDate);
                        dictionary.Add("Time", cadexlnk.CreatedTime);
                        dictionary.Add("Sec", cadexlnk.CreatedSec);
                        found = true;
                        break;
                    }
                }
                if (!found)
                {
                    // The filter is cleared before the GUID is seeded again, so only the GUID sets
                    // the position of the GreaterOrEqual read.
                    linkFilter.tClearRec();
                    linkFilter.ExternalGUID = guid;
                    if (_cadexlnkDALC.GetGreaterOrEqual(ref linkFilter, (int)CadExLnk.CadExLnkKeyIndex.EntityType) == BtrStatus.Success)
                    {
                        dictionary.Add("CreatedID", linkFilter.CreatedID);
                        dictionary.Add("Date", linkFilter.CreatedDate);
                        dictionary.Add("Time", linkFilter.CreatedTime);
                        dictionary.Add("Sec", linkFilter.CreatedSec);
                        dictionary.Add("EntityType", linkFilter.EntityType);
                    }
                }
                // linkFilter is not in a using block, so on this path it is disposed here by hand.
                if (linkFilter != null)
                {
                    linkFilter.Dispose();
                    linkFilter = null;
                }
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "DBHelper", "MethodName", "GetCadExLinkCreatedIDDateTimeSec", "Exception", ex.Message);
            }
            return dictionary;
        }

        /// <summary>
        /// Collects the EntityType of every link that GetList returns for the GUID whose CallNum
        /// equals callNum; an empty list means either no match or a failure.
        /// </summary>
        public List<string> GetEntityTypeFromCadExLink(string callNum, string guid)
        {
            List<string> lsValue = new List<string>();
            try
            {
                OpenFileCadExLnk();
                using (CadExLnk linkFilter = new CadExLnk())
                {
                    linkFilter.AutoTrimFields = true;
                    linkFilter.ExternalGUID = guid;
                    foreach (CadExLnk cadexlnk in _cadexlnkDALC.GetList(linkFilter, (int)CadExLnk.CadExLnkKeyIndex.EntityType))
                    {
                        cadexlnk.AutoTrimFields = true;
                        if (cadexlnk.CallNum == callNum)
                        {
                            lsValue.Add(cadexlnk.EntityType);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "DBHelper", "MethodName", "GetEntityTypeFromCadExLink", "Exception", ex.Message);
            }
            return lsValue;
        }

        /// <summary>
        /// Saves one link as an upsert: an exact read on the Primary key (call, created ID, date,
        /// time, second, entity type) decides between rewriting ExternalGUID on the existing record
        /// and inserting a new one. Saving again for the same entry therefore replaces its GUID
        /// rather than adding a second record.
        /// </summary>
        public void SaveCadExLnk(string callNum, string createdID, string createdDate, string createdTime, string createdSec, string entityType, string guid)
        {
            try
            {
                OpenFileCadExLnk();
                CadExLnk cadexlnk = new CadExLnk(); using (cadexlnk)
                {
                    cadexlnk.AutoTrimFields = true;
                    cadexlnk.CallNum = callNum;
                    cadexlnk.CreatedID = createdID;
                    cadexlnk.CreatedDate = createdDate;
                    cadexlnk.CreatedTime = createdTime;
                    cadexlnk.CreatedSec = createdSec;
                    cadexlnk.EntityType = entityType;
                    // The record is passed by ref, so a successful read fills it in place and
                    // Update writes back the stored record with only the GUID changed.
                    if (_cadexlnkDALC.GetEqual(ref cadexlnk, (int)CadExLnk.CadExLnkKeyIndex.Primary) == BtrStatus.Success)
                    {
                        cadexlnk.ExternalGUID = guid;
                        _cadexlnkDALC.Update(ref cadexlnk);
                    }
                    else
                    {
                        // The failed read may have changed the buffer, so it is cleared and the
                        // key is seeded again before Insert.
                        cadexlnk.tClearRec();
                        cadexlnk.CallNum = callNum;
                        cadexlnk.CreatedID = createdID;
                        cadexlnk.CreatedDate = createdDate;
                        cadexlnk.CreatedTime = createdTime;
                        cadexlnk.CreatedSec = createdSec;
                        cadexlnk.EntityType = entityType;
                        cadexlnk.ExternalGUID = guid;
                        _cadexlnkDALC.Insert(ref cadexlnk);
                    }
                }
            }
            catch (Exception ex)
            {
                // Traced under the name SaveCadExLink, so that spelling is the one to search for
                // in the log.
                _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "DBHelper", "MethodName", "SaveCadExLink", "Exception", ex.Message);
            }
        }

        /// <summary>
        /// Creates the DISPATCH handle read-only on first use and rebuilds it when the held one
        /// reports its file closed. A throw here lands in the calling method's catch, which traces
        /// it and returns that method's empty result.
        /// </summary>
        private void OpenFileDispatch()
        {
            string filePath = _quasaLin.DataFilePath("DISPATCH");
            if (_dispatchDALC == null)
            {
                _dispatchDALC = new DispatchDALC(filePath, _quasaLin.LoggedInID, true, BtrFileMode.Read_Only, -1, " ");
            }
            if (_dispatchDALC.FileIsOpen == false)
            {
                _dispatchDALC.Dispose();
                _dispatchDALC = null;
                _dispatchDALC = new DispatchDALC(filePath, _quasaLin.LoggedInID, true, BtrFileMode.Read_Only, -1, " ");
            }
            if (_dispatchDALC.LastStatus != BtrStatus.Success)
            {
                throw new Exception(string.Format("Unable to open file {0}.  LastStatus = {1}.  ", filePath, Enum.GetName(typeof(BtrStatus), _dispatchDALC.LastStatus)));
            }
        }

        /// <summary>
        /// Same create-or-reopen steps as OpenFileDispatch, for CALLVEH, also read-only.
        /// </summary>
        private void OpenFileCallveh()
        {
            string filePath = _quasaLin.DataFilePath("CALLVEH");
            if (_callvehDALC == null)
            {
                _callvehDALC = new CallvehDALC(filePath, _quasaLin.LoggedInID, true, BtrFileMode.Read_Only, -1, " ");
            }
            if (_callvehDALC.FileIsOpen == false)
            {
                _callvehDALC.Dispose();
                _callvehDALC = null;
                _callvehDALC = new CallvehDALC(filePath, _quasaLin.LoggedInID, true, BtrFileMode.Read_Only, -1, " ");
            }
            if (_callvehDALC.LastStatus != BtrStatus.Success)
            {
                throw new Exception(string.Format("Unable to open file {0}.  LastStatus = {1}.  ", filePath, Enum.GetName(typeof(BtrStatus), _callvehDALC.LastStatus)));
            }
        }

        /// <summary>
        /// Same create-or-reopen steps, for CALLPRTY, read-only.
        /// </summary>
        private void OpenFileCallprty()
        {
            string filePath = _quasaLin.DataFilePath("CALLPRTY");
            if (_callprtyDALC == null)
            {
                _callprtyDALC = new CallprtyDALC(filePath, _quasaLin.LoggedInID, true, BtrFileMode.Read_Only, -1, " ");
            }
            if (_callprtyDALC.FileIsOpen == false)
            {
                _callprtyDALC.Dispose();
                _callprtyDALC = null;
                _callprtyDALC = new CallprtyDALC(filePath, _quasaLin.LoggedInID, true, BtrFileMode.Read_Only, -1, " ");
            }
            if (_callprtyDALC.LastStatus != BtrStatus.Success)
            {
                throw new Exception(string.Format("Unable to open file {0}.  LastStatus = {1}.  ", filePath, Enum.GetName(typeof(BtrStatus), _callprtyDALC.LastStatus)));
            }
        }

        /// <summary>
        /// Same create-or-reopen steps, for CALLNARR, read-only; both narrative lookups go through
        /// it.
        /// </summary>
        private void OpenFileCallnarr()
        {
            string filePath = _quasaLin.DataFilePath("CALLNARR");
            if (_callnarrDALC == null)
            {
                _callnarrDALC = new CallnarrDALC(filePath, _quasaLin.LoggedInID, true, BtrFileMode.Read_Only, -1, " ");
            }
            if (_callnarrDALC.FileIsOpen == false)
            {
                _callnarrDALC.Dispose();
                _callnarrDALC = null;
                _callnarrDALC = new CallnarrDALC(filePath, _quasaLin.LoggedInID, true, BtrFileMode.Read_Only, -1, " ");
            }
            if (_callnarrDALC.LastStatus != BtrStatus.Success)
            {
                throw new Exception(string.Format("Unable to open file {0}.  LastStatus = {1}.  ", filePath, Enum.GetName(typeof(BtrStatus), _callnarrDALC.LastStatus)));
            }
        }

        /// <summary>
        /// Same pattern for CADEXLNK, but opened in Normal mode rather than read-only because
        /// SaveCadExLnk updates and inserts through this object. It is opened without the insert stamp: the
        /// created fields written are the link's, part of key 0 that GetCadExLinkGuid reads back.
        /// </summary>
        private void OpenFileCadExLnk()
        {
            string filePath = _quasaLin.DataFilePath("CADEXLNK");
            if (_cadexlnkDALC == null)
            {
                _cadexlnkDALC = new CadExLnkDALC(filePath, _quasaLin.LoggedInID, false, BtrFileMode.Normal, -1, " ");
            }
            if (_cadexlnkDALC.FileIsOpen == false)
            {
                _cadexlnkDALC.Dispose();
                _cadexlnkDALC = null;
                _cadexlnkDALC = new CadExLnkDALC(filePath, _quasaLin.LoggedInID, false, BtrFileMode.Normal, -1, " ");
            }
            // LastStatus is that of the file's last operation: a lookup that found no link leaves it
            // KeyValueNotFound on the open file, so only a file that did not open fails here.
            if (!_cadexlnkDALC.FileIsOpen && _cadexlnkDALC.LastStatus != BtrStatus.Success)
            {
                throw new Exception(string.Format("Unable to open file {0}.  LastStatus = {1}.  ", filePath, Enum.GetName(typeof(BtrStatus), _cadexlnkDALC.LastStatus)));
            }
        }
    }
}
