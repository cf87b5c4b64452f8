using System;
using System.Collections.Generic;
using System.IO;

using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Data Access Layer for Equip
    /// </summary>
    public class EquipDALC : _BaseDALC
    {
        #region Constructors
        /// <summary>
        /// Empty constructor without parameters (mainly used for helper functions)
        /// </summary>
        public EquipDALC()
        {
        }
        /// <summary>
        /// Overload constructor mainly used for opening the file for processing
        /// </summary>
        /// <param name="datFileName">Name of the file with extension</param>
        /// <param name="userId">UserID to open the file with</param>
        /// <param name="enableTimestamp">Merge-Timestamp value to set</param>
        /// <param name="accessMode">File Access Mode to open file with (17.x)</param>
        /// <param name="cacheTimeout">Timeout to wait when access is in use.  -1 means use default</param>
        /// <param name="systemId">SystemID to open file with</param>
        public EquipDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            // The open status is left in _btrStatus for the switch below. A failed open therefore
            // always throws and never returns a half-opened instance.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // evaluate Btrieve status and throw approperiate Exception
            switch (_btrStatus)
            {
                case BtrStatus.Ok:  // no problem here
                    break;
                // A missing file becomes FileNotFoundException so callers can tell it apart from
                // other open failures. Those all become IOException carrying the status.
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }
        #endregion
        #region _BaseDALC Overrides
        /// <summary>
        /// Open the specified DAT file
        /// </summary>
        /// <param name="datFileName">Name of the file to open</param>
        /// <param name="accessMode">File Access Mode to open file with (17.x)</param>
        /// <param name="cacheTimeout">Timeout to wait when access is in use.  -1 means use default</param>
        /// <param name="enableTimestamp">Merge-Timestamp value to set</param>
        /// <param name="userId">UserID to open the file with</param>
        /// <param name="systemId">SystemID to open file with</param>
        /// <returns>Btrieve Status Code</returns>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The fixed numbers are passed to the base overload unchanged. The resulting status is
            // stored so the constructor and later calls can read it.
            _btrStatus = OpenFile(datFileName
                                    , accessMode
                                    , cacheTimeout
                                    , enableTimestamp
                                    , userId
                                    , systemId
                                    , 86
                                    , 94
                                    , 98
                                    , -1
                                    , 105
                                    , 113
                                    , 117
                                    , -1
                    );

            return _btrStatus;
        }
        #endregion
        #region Non-Operation Functions

        /// <summary>
        /// Check to see if a record exists in the specified file.  Can be used
        /// as pseudo-Get since Status is set after call
        /// </summary>
        /// <param name="commonObject">Object to check for record existence</param>
        /// <param name="keyNumber">Index key to check against</param>
        /// <returns>True if found / False if not (or if file is not open)</returns>
        public bool Exists(ref Equip commonObject, short keyNumber = 0)
        {
            // This check changes the caller's object. Through Get, the object is replaced by the
            // stored record, or cleared when none matches. The file is also positioned on the
            // match, ready for a following Update or Delete.
            return Get(ref commonObject, keyNumber);
        }
        #endregion

        #region Specific Helper Functions (non-specific should go in base class)
        /// <summary>
        /// Get equip
        /// </summary>
        /// <param name="commonObject">Object to return (and pass in)</param>
        /// <param name="keyNumber">Index key to check against</param>
        /// <returns></returns>
        public bool Get(ref Equip commonObject, short keyNumber = 0)
        {
            // Any status other than Ok gives false, not only a missing record. The actual status
            // remains in _btrStatus.
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok;
        }
        /// <summary>
        /// returns record specified by specified index key
        /// </summary>
        /// <param name="commonObject">Object to return (and pass in)</param>
        /// <param name="keyNumber"></param>
        /// <returns>Btrieve Status Code</returns>
        public BtrStatus GetEqual(ref Equip commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }
        /// <summary>
        /// returns record specified by specified index key
        /// </summary>
        /// <param name="commonObject">Object to return (and pass in)</param>
        /// <param name="keyNumber"></param>
        /// <returns>Btrieve Status Code</returns>
        public BtrStatus GetFirst(ref Equip commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// returns next greater record specified by specified index key (previous record must be set first)
        /// </summary>
        /// <param name="commonObject">Object to return (and pass in)</param>
        /// <param name="keyNumber">Specifies which key to use</param> 
        /// <returns>Btrieve Status Code</returns>
        public BtrStatus GetGreater(ref Equip commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// returns greater or equal record specified by specified index key
        /// </summary>
        /// <param name="commonObject">Object to return (and pass in)</param>
        /// <param name="keyNumber">Specifies which key to use</param>  
        /// <returns>Btrieve Status Code</returns>
        public BtrStatus GetGreaterOrEqual(ref Equip commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// returns last record specified by specified index key
        /// </summary>
        /// <param name="commonObject">Object to return (and pass in)</param>
        /// <param name="keyNumber">Specifies which key to use</param> 
        /// <returns>Btrieve Status Code</returns>
        public BtrStatus GetLast(ref Equip commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// returns next lesser record specified by specified index key (previous record must be set first)
        /// </summary>
        /// <param name="commonObject">Object to return (and pass in)</param>
        /// <param name="keyNumber">Specifies which key to use</param> 
        /// <returns>Btrieve Status Code</returns>
        public BtrStatus GetLess(ref Equip commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }
        /// <summary>
        /// returns next LessOrEqual record specified by specified index key (previous record must be set first)
        /// </summary>
        /// <param name="commonObject">Object to return (and pass in)</param>
        /// <param name="keyNumber">Specifies which key to use</param> 
        /// <returns>Btrieve Status Code</returns>
        public BtrStatus GetLessOrEqual(ref Equip commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// return all records for a given incident number
        /// </summary>
        /// <param name="commonObject">empty object to use as seed value to look for.</param>
        /// <param name="keyNumber">key number (index) to iterate through.</param>
        /// <returns>List of all records</returns>
        public List<Equip> GetList(Equip commonObject, short keyNumber)
        {
            // throw exception of value specified is not a valid key number
            if (keyNumber < -1)
            { throw new ArgumentOutOfRangeException("keyNumber"); }

            var returnObject = new List<Equip>();

            var keepGoing = true;
            
            // determine starting location (-1 is unsorted, all others are index key values)
            if (keyNumber == -1)
            { _btrStatus = _datFile.GetFirst(0); }
            else
            {
                // throw exception of object is null
                if (commonObject == null)
                { throw new ArgumentNullException("commonObject"); }

                // The seed's key fields set the start: GetGreaterOrEqual positions on the first
                // record whose key is not less than the seed's.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;

                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // Any non-Ok status ends the loop, including reaching the end of the file. An empty
            // file or no match gives an empty list, never null.
            while (_btrStatus == BtrStatus.Ok)
            {
                // This instance only serves the key comparison and is disposed on each pass. The
                // list receives separate objects from GetRecordData.
                using (var record = new Equip())
                {
                    record.tRecBuffer = _datFile.Record.ValueRaw;

                    // do comparison for any key requested
                    switch (keyNumber)
                    { 
                        // With -1 the file is walked along key 0 from its first record, and every
                        // record is returned without filtering.
                        case -1:    // no particular return key
                            returnObject.Add(GetRecordData());
                            break;
                        case 0:     // incident number
                            // Trimmed, upper-cased values are compared, so "ab12 " in a record
                            // matches "AB12" in the seed. Key 0 orders records by incident first,
                            // so the first record of another incident ends the scan.
                            if (record.IncidentNum.Trim().ToUpper() == commonObject.IncidentNum.Trim().ToUpper())
                            {
                                // A blank exposure in the seed matches any exposure. A non-blank
                                // one ends the scan at the first record of another exposure, so
                                // only the unbroken run of matching records after the start
                                // position is returned. The unit check below follows the same
                                // rule.
                                if (record.ExposureNum.Trim().ToUpper() != commonObject.ExposureNum.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.ExposureNum.Trim()))
                                {
                                    // no more records to check on this key
                                    keepGoing = false;
                                    // This break leaves only the switch. The loop still reads the
                                    // next record and then ends through keepGoing.
                                    break;
                                }
                                if (record.UnitID.Trim().ToUpper() != commonObject.UnitID.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.UnitID.Trim()))
                                {
                                    // no more records to check on this key
                                    keepGoing = false;
                                    break;
                                }

                                returnObject.Add(GetRecordData());
                            }
                            else
                            {
                                // no more records to check on this key
                                keepGoing = false;
                            }
                            break;
                        default:    // unkown type
                            // Only -1 and 0 are handled. Any other non-negative key passes the
                            // range check and throws here only once a record is found. With no
                            // record at or after the seed, an empty list comes back instead.
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }

                // get next record (in the manner requested)
                if (keyNumber == -1)
                { _btrStatus = _datFile.GetNext(0); }
                else
                { _btrStatus = _datFile.GetNext(keyNumber); }

                // keepGoing is tested after the next read, so one extra record is always read
                // before stopping. The file position and _btrStatus then reflect that record
                // rather than the last one returned.
                if (!keepGoing)
                { break; }
            }

            return returnObject;
        }
        /// <summary>
        /// returns next record specified by specified index key (Requires a call to GetPrevious* first
        /// </summary>
        /// <param name="commonObject">Object to return (and pass in)</param>
        /// <param name="keyNumber">Specifies which key to use</param> 
        /// <returns>Btrieve Status Code</returns>
        public BtrStatus GetNext(ref Equip commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// returns previous record specified by specified index key
        /// </summary>
        /// <param name="commonObject">Object to return (and pass in)</param>
        /// <param name="keyNumber">Specifies which key to use</param> 
        /// <returns>Btrieve Status Code</returns>
        public BtrStatus GetPrevious(ref Equip commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// returns record set to by BOOKMARK
        /// </summary>
        /// <param name="commonObject">Object to return (and pass in)</param>
        /// <returns>Btrieve Status Code</returns>
        public BtrStatus GoToBookMark(ref Equip commonObject)
        {
            // Without a bookmark, NoCurrency is returned and neither the caller's object nor the
            // record buffer is touched.
            if (_datFile.BookmarkIsSet)
            {
                // The read uses the stored position and key, so later GetNext or GetPrevious calls
                // continue along the key that was in use when the bookmark was set.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

                // store values
                if (_btrStatus == BtrStatus.Ok)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    commonObject.tClearRec();
                }

                return _btrStatus;
            }
            else
            {
                _btrStatus = BtrStatus.NoCurrency;                    
                return _btrStatus;
            }
        }


        /// <summary>
        /// returns first record specified by specified index key
        /// </summary>
        /// <param name="commonObject">Object to return (and pass in)</param>
        /// <returns>Btrieve Status Code</returns>
        public BtrStatus StepFirst(ref Equip commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>
        /// returns last record specified by specified index key
        /// </summary>
        /// <param name="commonObject">Object to return (and pass in)</param>
        /// <returns>Btrieve Status Code</returns>
        public BtrStatus StepLast(ref Equip commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>
        /// returns next record specified by specified index key
        /// </summary>
        /// <param name="commonObject">Object to return (and pass in)</param>
        /// <returns>Btrieve Status Code</returns>
        public BtrStatus StepNext(ref Equip commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        /// returns previous record specified by specified index key
        /// </summary>
        /// <param name="commonObject">Object to return (and pass in)</param>
        /// <returns>Btrieve Status Code</returns>
        public BtrStatus StepPrevious(ref Equip commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        #endregion
        #region Helper functions
        /// <summary>
        /// Return a clone of the data in the Instance buffer
        /// </summary>
        /// <returns></returns>
        private Equip GetRecordData()
        {
            var returnObject = new Equip();
            returnObject.tRecBuffer = _datFile.Record.ValueRaw;
            return returnObject;
        }
        /// <summary>
        /// Execute a specific Btrieve Get operation
        /// </summary>
        /// <param name="commonObject">Object to pass in and return</param>
        /// <param name="keyNumber">Key number to use for indexed operations</param>
        /// <param name="operation">Btrieve operation type to perform</param>
        /// <returns></returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Equip commonObject, short keyNumber = 0)
        {
            // Keyed operations take their seed key from the record buffer, so the caller's values
            // are loaded before the call. Step operations ignore both the buffer contents and
            // keyNumber.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // An operation not listed here leaves _btrStatus as the previous call set it, and the
            // result below follows that older status.
            switch (operation)
            {
                case BtrOpCode.GetEqual:
                    _btrStatus = _datFile.GetEqual(keyNumber);
                    break;
                case BtrOpCode.GetFirst:
                    _btrStatus = _datFile.GetFirst(keyNumber);
                    break;
                case BtrOpCode.GetGreater:
                    _btrStatus = _datFile.GetGreater(keyNumber);
                    break;
                case BtrOpCode.GetGreaterOrEqual:
                    _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                    break;
                case BtrOpCode.GetLast:
                    _btrStatus = _datFile.GetLast(keyNumber);
                    break;
                case BtrOpCode.GetLess:
                    _btrStatus = _datFile.GetLess(keyNumber);
                    break;
                case BtrOpCode.GetLessOrEqual:
                    _btrStatus = _datFile.GetLessOrEqual(keyNumber);
                    break;
                case BtrOpCode.GetNext:
                    _btrStatus = _datFile.GetNext(keyNumber);
                    break;
                case BtrOpCode.GetPrevious:
                    _btrStatus = _datFile.GetPrevious(keyNumber);
                    break;
                case BtrOpCode.StepFirst:
                    _btrStatus = _datFile.StepFirst();
                    break;
                case BtrOpCode.StepLast:
                    _btrStatus = _datFile.StepLast();
                    break;
                case BtrOpCode.StepNext:
                    _btrStatus = _datFile.StepNext();
                    break;
                case BtrOpCode.StepPrevious:
                    _btrStatus = _datFile.StepPrevious();
                    break;
            }

            // store values, Clear out record if there was a problem.
            if (_btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                // On failure the caller's object is cleared, so a failed read never leaves an
                // earlier record in it.
                commonObject.tClearRec();
            }

            return _btrStatus;
        }
        #endregion
        #region Db Operations
        /// <summary>
        /// Check to see if record exists and then delete the currently selected record
        /// </summary>
        /// <param name="commonObject">object containing the record to delete</param>
        /// <param name="keyNumber">keynumber to use for the delete</param>
        /// <returns>true/false for the record being deleted</returns>
        public bool Delete(Equip commonObject, short keyNumber = 0)
        {
            if (Exists(ref commonObject, keyNumber))
            {
                // DeleteLast removes the record the preceding Exists call positioned on, so any
                // file operation in between would change which record is deleted. The caller's
                // object now also holds the stored record, or is cleared if none was found.
                _btrStatus = base.DeleteLast();
                if (_btrStatus == BtrStatus.Ok)
                { return true; }
                else
                { return false; }
            }
            else
            { return false; }
        }
        /// <summary>
        /// Insert a new record
        /// </summary>
        /// <param name="commonObject">Object containing new data to put into DB</param>
        /// <returns>Btrieve Status</returns>
        public BtrStatus Insert(ref Equip commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The caller's object is refreshed from the buffer only after a successful insert. On
            // failure it keeps its own data.
            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }
        /// <summary>
        /// Check to see if the record exists.  Update if it does, Insert if it does not
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public bool InsertOrUpdate(Equip commonObject, short keyNumber = 0)
        {
            // The copy is taken before Exists because Exists overwrites commonObject with the
            // stored record, or clears it when none is found. Without the copy the caller's new
            // data would be gone before Update or Insert runs.
            var localCopy = new Equip();
            localCopy.tRecBuffer = commonObject.tRecBuffer;

            if (Exists(ref commonObject, keyNumber))
            {
                // Update works on the record Exists just positioned on, so no other file operation
                // may run between these two calls.
                return Update(ref localCopy) == BtrStatus.Ok;
            }
            else
            {
                return Insert(ref localCopy) == BtrStatus.Ok;
            }
        }

        /// <summary>
        /// Save the specified data to the database using a multi-lock (Should never be used for new records)
        /// </summary>
        /// <param name="commonObject">Object to save</param>
        /// <param name="keyNumber">Key to use for lock (Bookmark should always be last queried key)</param>
        /// <returns>Btrieve Status Code</returns>
        public BtrStatus SaveAndLockMulti(Equip commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.MultiLock);
        }
        /// <summary>
        /// Save the specified data to the database using a single record lock (Should never be used for new records)
        /// </summary>
        /// <param name="commonObject">Object to save</param>
        /// <param name="keyNumber">Key to use for lock (Bookmark should always be last queried key)</param>
        /// <returns>Btrieve Status Code</returns>
        public BtrStatus SaveAndLockSingle(Equip commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.SingleLock);
        }
        /// <summary>
        /// Update the currently selected database record
        /// </summary>
        /// <param name="commonObject">Object containing the new data to overlay on the oroginal record</param>
        /// <returns>Btrieve Status Code</returns>
        public BtrStatus Update(ref Equip commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // This rewrites the current record, so the same record must have been read
            // successfully just before. On failure the caller's object keeps the data passed in.
            _btrStatus = _datFile.UpdateRecord(-1);

            if (_btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// This will save the specified data to the database.  Overwrites the
        /// current record when the last operation succeeded, otherwise inserts
        /// the data as a new record.
        /// </summary>
        /// <param name="commonObject">object containing the new data to record in the database</param>
        /// <param name="keyNumber">key to check existance with</param>
        /// <param name="lockType">Record lock to obtain (default none)</param>
        /// <returns>Btrieve Status Code</returns>
        private BtrStatus Save(Equip commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.NoLock)
        {
            // Only the three lock choices are accepted. Any other opcode throws before the file is
            // touched.
            if (lockType != BtrOpCode.NoLock && lockType != BtrOpCode.SingleLock && lockType != BtrOpCode.MultiLock)
            { throw new ArgumentOutOfRangeException("lockType"); }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            
            // The choice between update and insert rests on the status of whatever operation last
            // ran on this instance, so a successful read of the same record must be the last call
            // before saving. Any other status, including not found or an earlier error, falls
            // through to an insert.
            if (_btrStatus == BtrStatus.Ok)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();

                if (_btrStatus == BtrStatus.Ok)
                {
                    // Locks are taken only after an insert; the update path returns without
                    // locking. The lock call overwrites _btrStatus, so the status returned is the
                    // lock's. A record held by another user raises RecordLockedException even
                    // though the insert succeeded.
                    switch (lockType)
                    {
                        case BtrOpCode.SingleLock:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.MultiLock:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                        default:
                            break;
                    }
                }
            }

            return _btrStatus;
        }
        /// <summary>
        /// Get a MULTI lock on the record specified by the seed record and key specified
        /// </summary>
        /// <param name="commonObject">commonobject containing the seed values to try and lock</param>
        /// <param name="keyNumber">key to use as a seed value</param>
        /// <returns>true/false for whether it was able to get the lock or not (report to user if false)</returns>
        public bool LockMultiRecord(ref Equip commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // The record is found from the seed's key values. The buffer is copied back whatever
            // the outcome, so after a failed lock the object holds whatever the buffer then
            // contains.
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
                    
            // return record regardless (if record wasn't found then this will return currently open record)
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            
            // if record is already locked by someone else throw
            if (RecordWasLocked)
            { throw new RecordLockedException("Record or file is in use and cannot be locked for editing."); }

            // A record held elsewhere throws above, so false here means some other failure, such
            // as the record not being found.
            return _btrStatus == BtrStatus.Ok;  // record was locked
        }
        /// <summary>
        /// Get a SINGLE lock on the record specified by the seed record and key specified
        /// </summary>
        /// <param name="commonObject">commonobject containing the seed values to try and lock</param>
        /// <param name="keyNumber">key to use as a seed value</param>
        /// <returns>true/false for whether it was able to get the lock or not (report to user if false)</returns>
        public bool LockSingleRecord(ref Equip commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // As with the multi lock, the buffer is copied back whatever the outcome, and a record
            // held elsewhere throws rather than returning false.
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
                    
            // return record regardless (if record wasn't found then this will return currently open record)
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            
            // if record is already locked by someone else throw
            if (RecordWasLocked)
            { throw new RecordLockedException("Record or file is in use and cannot be locked for editing."); }

            return _btrStatus == BtrStatus.Ok;  // record was locked
        }
        #endregion
    }
}
