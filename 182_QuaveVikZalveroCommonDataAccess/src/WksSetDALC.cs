#region Usings

using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

#endregion Usings

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Description: 
    ///   Defines the routines that access and manipulate the WksSet Btrieve file.
    /// </summary>
    public class WksSetDALC : _BaseDALC
    {
        private const short _GET_ALL = -1, _KEY0 = 0, _KEY1 = 1;
        /// <summary>
        /// Constructor for instantiating new class.
        /// </summary>
        public WksSetDALC()
        {
        }

        /// <summary>
        /// Constructor for instantiating and opening connection to DAT file.
        /// </summary>
        /// <param name="datFileName">DAT file to next open</param>
        /// <param name="userId">User ID</param>
        /// <param name="enableTimestamp">Enable or disable timestamp update</param>
        /// <param name="accessMode">Access mode to use in opening the file</param>
        /// <param name="cacheTimeout">Database connection cache timeout</param>
        /// <param name="systemId">System ID</param>
        public WksSetDALC(string datFileName,
                          string userId = " ",
                          bool enableTimestamp = true,
                          BtrFileMode accessMode = BtrFileMode.Read,
                          int cacheTimeout = -1,
                          string systemId = " ")
        {
            // OpenFile records its status in _btrStatus, which the switch below turns into
            // exceptions, so a constructed instance always has an open file.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            switch (_btrStatus)
            {
                case BtrStatus.Ok:
                    break;
                case BtrStatus.FileNotFound:
                    // A missing file is reported separately so callers can tell it apart from
                    // other open failures, such as a locked or damaged file.
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" +
                                          _btrStatus + "'");
            }
        }

        /// <summary>
        /// Opens the DAT file containing WksSet records
        /// </summary>
        /// <param name="datFileName">WksSet DAT file name and path</param>
        /// <param name="accessMode">Open access mode</param>
        /// <param name="cacheTimeout">Database connection cache timeout</param>
        /// <param name="enableTimestamp">Enable or disable the timestamp</param>
        /// <param name="userId">User ID accessing the file</param>
        /// <param name="systemId">Interface system ID</param>
        /// <returns>Status of the file open operation</returns>
        public BtrStatus OpenFile(string datFileName,
                                  BtrFileMode accessMode = BtrFileMode.Read,
                                  int cacheTimeout = -1,
                                  bool enableTimestamp = true,
                                  string userId = " ",
                                  string systemId = " ")
        {
            //Open connection to the WksSet file
            _btrStatus = OpenFile(datFileName,
                                  accessMode,
                                  cacheTimeout,
                                  enableTimestamp,
                                  userId,
                                  systemId,
                                  91,
                                  99,
                                  103,
                                  -1,
                                  110,
                                  118,
                                  122,
                                  -1);

            // The status is also kept in _btrStatus, which later calls such as Save consult.
            return _btrStatus;
        }

        /// <summary>
        /// Determines if a record exists in the file by performing a GetEqual for the specified data.
        /// </summary>
        /// <param name="commonObject">CommonObject containing search values</param>
        /// <param name="keyNumber">Key number being searched</param>
        /// <returns>True if found, or False otherwise</returns>
        public bool Exists(ref WksSet commonObject, short keyNumber = _KEY0)
        {
            // GetEqual repositions the file, which can disturb a GetNext loop running on this
            // instance.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Performs GetEqual for the specified record but ignores the returned status message.
        /// </summary>
        /// <param name="commonObject">CommonObject containing search values</param>
        /// <param name="keyNumber">Key number being searched</param>
        public bool Get(ref WksSet commonObject, short keyNumber = _KEY0)
        {
            // Any non-Ok status counts as not found, including errors other than a missing record.
            // On a miss, commonObject is cleared.
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok;
        }

        /// <summary>
        /// Retrieves the first record in the file that matches the specified search criteria 
        /// in the collection.
        /// </summary>
        /// <param name="commonObject">CommonObject containing search values</param>
        /// <param name="keyNumber">Key number to be searched</param>
        public BtrStatus GetEqual(ref WksSet commonObject, short keyNumber = _KEY0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the first sorted record in the file.
        /// </summary>
        /// <param name="commonObject">CommonObject containing values from the first record</param>
        /// <param name="keyNumber">Key Number if sort order not the default</param>
        public BtrStatus GetFirst(ref WksSet commonObject, short keyNumber = _KEY0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the first record in the file that is greater than a specified
        /// key value.
        /// </summary>
        /// <param name="commonObject">CommonObject containing search values</param>
        /// <param name="keyNumber">Key number being searched</param>
        public BtrStatus GetGreater(ref WksSet commonObject, short keyNumber = _KEY0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGtr, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the first record in the file that is greater than or equal to a specified key value.
        /// </summary>
        /// <param name="commonObject">CommonObject containing search values</param>
        /// <param name="keyNumber">Key number being searched</param>
        public BtrStatus GetGreaterOrEqual(ref WksSet commonObject, short keyNumber = _KEY0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGtrOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the last sorted record in the file.
        /// </summary>
        /// <param name="commonObject">CommonObject containing values from the last record</param>
        /// <param name="keyNumber">Key Number if sort order not the default</param>
        public BtrStatus GetLast(ref WksSet commonObject, short keyNumber = _KEY0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the first record in the file that is less than a specified key value.
        /// </summary>
        /// <param name="commonObject">CommonObject containing search values</param>
        /// <param name="keyNumber">Key number being searched</param>
        public BtrStatus GetLess(ref WksSet commonObject, short keyNumber = _KEY0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the first record in the file that is less or equal to a specified key value.
        /// </summary>
        /// <param name="commonObject">CommonObject containing search values</param>
        /// <param name="keyNumber">Key number being searched</param>
        public BtrStatus GetLessOrEqual(ref WksSet commonObject, short keyNumber = _KEY0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the records in the file that match the specified search criteria 
        /// in the collection.
        /// </summary>
        /// <param name="commonObject">CommonObject containing search values</param>
        /// <param name="keyNumber">Key number to be searched</param>
        /// <returns>Collection of records matching the specified search values</returns>
        public List<WksSet> GetList(WksSet commonObject,
                                    short keyNumber)
        {
            // Negative values below _GET_ALL are rejected. Any other key besides _GET_ALL, _KEY0
            // and _KEY1 is only rejected inside the loop, and only once a first record has been
            // read.
            if (keyNumber < _GET_ALL)
            {
                throw (new ArgumentOutOfRangeException("keyNumber"));
            }

            var resultList = new List<WksSet>();
            var getFailed = false;

            if (keyNumber == _GET_ALL)
            {
                // For _GET_ALL no search values are used, so commonObject may be null here.
                _btrStatus = _datFile.GetFirst();
            }
            else
            {
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

                // The caller's record buffer supplies the key value that GetGreaterOrEqual starts
                // from.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // The scan stops at the first record that fails a filter rather than skipping it, so
            // only the unbroken run of matches from the start position is returned.
            while (_btrStatus == BtrStatus.Ok && !getFailed)
            {
                using (var temp = new WksSet())
                {
                    temp.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case _GET_ALL:
                            resultList.Add(GetRecordData());
                            break;

                        case _KEY0:
                            // Matching is trimmed and case-insensitive. Agency must always match,
                            // and a blank filter field acts as a wildcard. Every filter field is
                            // trimmed, so none may be null.
                            if (temp.AgencyCode.Trim().ToUpper() == commonObject.AgencyCode.Trim().ToUpper())
                            {
                                if (temp.WorkstationName.Trim().ToUpper() != commonObject.WorkstationName.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.WorkstationName.Trim()))
                                {
                                    getFailed = true;
                                    // This break leaves the switch without adding the record.
                                    // getFailed then ends the while loop.
                                    break;
                                }

                                if (temp.System.Trim().ToUpper() != commonObject.System.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.System.Trim()))
                                {
                                    getFailed = true;
                                    break;
                                }

                                if (temp.SettingID.Trim().ToUpper() != commonObject.SettingID.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.SettingID.Trim()))
                                {
                                    getFailed = true;
                                    break;
                                }

                                if (temp.SeqOrCode.Trim().ToUpper() != commonObject.SeqOrCode.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.SeqOrCode.Trim()))
                                {
                                    getFailed = true;
                                    break;
                                }

                                if (temp.PersonnelID.Trim().ToUpper() != commonObject.PersonnelID.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.PersonnelID.Trim()))
                                {
                                    getFailed = true;
                                    break;
                                }

                                resultList.Add(GetRecordData());
                            }
                            else
                            {
                                getFailed = true;
                            }
                            break;
                        case _KEY1:
                            // For key 1 the filters are checked in a different order than for key
                            // 0, with WorkstationName last. The outcome is the same, because any
                            // mismatch ends the scan.
                            if (temp.AgencyCode.Trim().ToUpper() == commonObject.AgencyCode.Trim().ToUpper())
                            {
                                if (temp.System.Trim().ToUpper() != commonObject.System.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.System.Trim()))
                                {
                                    getFailed = true;
                                    break;
                                }

                                if (temp.SettingID.Trim().ToUpper() != commonObject.SettingID.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.SettingID.Trim()))
                                {
                                    getFailed = true;
                                    break;
                                }

                                if (temp.SeqOrCode.Trim().ToUpper() != commonObject.SeqOrCode.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.SeqOrCode.Trim()))
                                {
                                    getFailed = true;
                                    break;
                                }

                                if (temp.PersonnelID.Trim().ToUpper() != commonObject.PersonnelID.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.PersonnelID.Trim()))
                                {
                                    getFailed = true;
                                    break;
                                }

                                if (temp.WorkstationName.Trim().ToUpper() != commonObject.WorkstationName.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.WorkstationName.Trim()))
                                {
                                    getFailed = true;
                                    break;
                                }

                                resultList.Add(GetRecordData());
                            }
                            else
                            {
                                getFailed = true;
                            }
                            break;
                        default:
                            throw (new ArgumentException("Invalid keyNumber parameter specified.  Key[" +
                                                         keyNumber.ToString() + "]"));
                    }

                }

                // The next record must be read on the same path the scan was started with: the
                // keyed scan uses keyNumber, and the _GET_ALL scan omits the key.
                if (keyNumber == _GET_ALL)
                {
                    _btrStatus = _datFile.GetNext();
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return resultList;
        }

        /// <summary>
        /// Retrieve the next sorted record from the file.
        /// </summary>
        /// <param name="commonObject">CommonObject containing values from the first record</param>
        /// <param name="keyNumber">Key Number if sort order not the default</param>
        public BtrStatus GetNext(ref WksSet commonObject, short keyNumber = _KEY0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieve the previous sorted record in the file.
        /// </summary>
        /// <param name="commonObject">CommonObject containing values from the first record</param>
        /// <param name="keyNumber">Key Number if sort order not the default</param>
        public BtrStatus GetPrevious(ref WksSet commonObject, short keyNumber = _KEY0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Attempts to retrieve the record originally accessed by a bookmark.
        /// </summary>
        /// <param name="commonObject">CommonObject containing search values</param>
        public BtrStatus GoToBookMark(ref WksSet commonObject)
        {
            // Without a bookmark the object is left untouched, and the result is
            // InvalidRecordAddress.
            if (_datFile.BookmarkIsSet)
            {
                // Reads the bookmarked record directly by its address and restores the position on
                // the bookmark's key.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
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

            _btrStatus = BtrStatus.InvalidRecordAddress;
            return _btrStatus;
        }

        /// <summary>
        /// Retrieves the first record in the file in physical order.
        /// </summary>
        /// <param name="commonObject">CommonObject containing search values</param>
        public BtrStatus StepFirst(ref WksSet commonObject)
        {
            // Physical order does not depend on a key. _KEY0 is passed only to satisfy the shared
            // helper's signature.
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, _KEY0);
        }

        /// <summary>
        /// Retrieves the last record in the file in physical order.
        /// </summary>
        /// <param name="commonObject">CommonObject containing search values</param>
        public BtrStatus StepLast(ref WksSet commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, _KEY0);
        }

        /// <summary>
        /// Retrieves the next record in the file in physical order.
        /// </summary>
        /// <param name="commonObject">CommonObject containing search values</param>
        public BtrStatus StepNext(ref WksSet commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, _KEY0);
        }

        /// <summary>
        /// Retrieves the previous record in the file in physical order.
        /// </summary>
        /// <param name="commonObject">CommonObject containing search values</param>
        public BtrStatus StepPrevious(ref WksSet commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, _KEY0);
        }

        private WksSet GetRecordData()
        {
            var tempCommonObject = new WksSet();
            tempCommonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return tempCommonObject;
        }

        /// <summary>
        /// Executes the specified Btrieve "read" operation.
        /// </summary>
        /// <param name="operation">Btrieve Get Operation</param>
        /// <param name="commonObject">CommonObject containing search values</param>
        /// <param name="keyNumber">Key number being used for search</param>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation,
                                          ref WksSet commonObject,
                                          short keyNumber = _KEY0)
        {
            // Load the search values first, since the Get operations read their key value from
            // this buffer. The Step operations ignore it and the key number.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            switch (operation)
            {
                case BtrOpCode.GetEqual:
                    _btrStatus = _datFile.GetEqual(keyNumber);
                    break;

                case BtrOpCode.GetFirst:
                    _btrStatus = _datFile.GetFirst(keyNumber);
                    break;

                case BtrOpCode.GetGtr:
                    _btrStatus = _datFile.GetGreater(keyNumber);
                    break;

                case BtrOpCode.GetGtrOrEqual:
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

            // On any failure the object is cleared, so callers never see search values or stale
            // data mistaken for a found record.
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

        /// <summary>
        /// Deletes the record if it exists.
        /// </summary>
        /// <returns>Success or failure of the operation</returns>
        public bool Delete(WksSet commonObject, short keyNumber = _KEY0)
        {
            // Exists does a GetEqual that positions the file on the record, and DeleteLast acts on
            // that position. On a miss, the caller's object is also cleared by the lookup.
            if (Exists(ref commonObject, keyNumber))
            {
                //delete the last one retrived using GetEqual.
                _btrStatus = DeleteLast();

                if (_btrStatus == BtrStatus.Ok)
                {
                    return true;
                }
                return false;
            }

            return false;
        }

        /// <summary>
        /// Performs an insert of a new record.
        /// </summary>
        /// <param name="commonObject">CommonObject for record being inserted</param>
        public BtrStatus Insert(ref WksSet commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The record buffer must hold the full record, with all key fields, before the insert.
            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.Ok)
            {
                // Copy the buffer back only on success, so the object reflects the record as the
                // file now holds it.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Performs an Insert/Update depending if the record already exists in the DB.
        /// 
        /// IMPORTANT:  Exists will perform a GetEqual, which will reposition the file.  If this
        ///             was called out of a GetNext or similar loop, be aware that repositioning the
        ///             file pointer may cause a loop to abort.
        /// </summary>
        public bool InsertOrUpdate(WksSet commonObject, short keyNumber = _KEY0)
        {
            var tempVar = new WksSet();
            // Copy the caller's values before Exists runs, because Exists overwrites
            // commonObject's buffer with the stored record on a hit and clears it on a miss. The
            // write must use the caller's values, not the lookup result.
            tempVar.tRecBuffer = commonObject.tRecBuffer;

            if (Exists(ref commonObject, keyNumber))
            {
                // Update
                return (Update(ref tempVar) == BtrStatus.Ok);
            }

            // Insert
            return (Insert(ref tempVar) == BtrStatus.Ok);
        }

        /// <summary>
        /// Performs an Insert/Update depending if the record already exists, and leaves the record locked.
        /// </summary>
        public BtrStatus SaveAndLockMulti(WksSet commonObject, short keyNumber = _KEY0)
        {
            // The record stays locked with a multiple-record lock only when the save inserts a new
            // record.
            return Save(commonObject, keyNumber, BtrOpCode.MultiLock);
        }

        /// <summary>
        /// Performs an Insert/Update depending if the record already exists, and leaves the record locked.
        /// </summary>
        public BtrStatus SaveAndLockSingle(WksSet commonObject, short keyNumber = _KEY0)
        {
            // The record stays locked with a single-record lock only when the save inserts a new
            // record.
            return Save(commonObject, keyNumber, BtrOpCode.SingleLock);
        }

        /// <summary>
        /// Performs an Update of the current data record.
        /// </summary>
        /// <param name="commonObject">Object containing values</param>
        public BtrStatus Update(ref WksSet commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Updates the record the file is currently positioned on, so a prior Get or lock must
            // have landed on it.
            _btrStatus = _datFile.UpdateRecord();

            if (_btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Saves object to file.
        /// </summary>
        /// <param name="commonObject">Object containing values to save to file.</param>
        /// <param name="keyNumber">Key number being searched</param>
        /// <param name="lockType">Locking/non-locking insert/update</param>
        /// <returns>Operation status</returns>
        private BtrStatus Save(WksSet commonObject,
                               short keyNumber = _KEY0,
                               BtrOpCode lockType = BtrOpCode.NormalLock)
        {
            // Only the three lock kinds are accepted. Any other op code is rejected before the
            // file is touched.
            if (lockType != BtrOpCode.NormalLock &&
                lockType != BtrOpCode.SingleLock &&
                lockType != BtrOpCode.MultiLock)
            {
                throw (new ArgumentOutOfRangeException("lockType"));
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Insert or update is chosen from the status of the previous operation on this
            // instance, not from a lookup done here. A caller must position on the record first,
            // for example with GetEqual, for an update to happen.
            if (_btrStatus == BtrStatus.Ok)
            {
                //Update
                _btrStatus = _datFile.UpdateRecord();
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                // Locks are only taken after a successful insert. An update, and NormalLock on
                // either path, leaves no lock.
                if (_btrStatus == BtrStatus.Ok)
                {
                    //Locking
                    switch (lockType)
                    {
                        case BtrOpCode.SingleLock:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.MultiLock:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }

        /// <summary>
        /// Locks the record on the specified key with a multiple-record lock.
        /// </summary>
        /// <param name="commonObject">CommonObject containing the record values</param>
        /// <param name="keyNumber">Key number being used</param>
        /// <returns>True if the operation succeeded</returns>
        public bool LockMultiRecord(ref WksSet commonObject,
                                    short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The buffer is copied back whatever the status, so on failure the object holds
            // whatever the lock call left in the buffer.
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A lock conflict raises RecordLockedException instead of returning false. False is
            // returned only for other failures.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }

            return (_btrStatus == BtrStatus.Ok);
        }

        /// <summary>
        /// Locks the record on the specified key with a single-record lock.
        /// </summary>
        /// <param name="commonObject">CommonObject containing the record values</param>
        /// <param name="keyNumber">Key number being used</param>
        /// <returns>True if the operation succeeded</returns>
        public bool LockSingleRecord(ref WksSet commonObject,
                                     short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The single-record lock is handled the same way as the multi-record lock: the buffer
            // is copied back on every status, and a conflict throws.
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }

            return (_btrStatus == BtrStatus.Ok);
        }
    }
}
