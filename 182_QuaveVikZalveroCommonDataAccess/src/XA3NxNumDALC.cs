using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Provides a read/write interface to the XA3_NXNUM.DAT Btrieve file.
    /// </summary>
    public class XA3NxNumDALC : _BaseDALC
    {
        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public XA3NxNumDALC()
        {
        }

        /// <summary>
        /// Constructor with common c-tor args for opening the DAT file.
        /// </summary>
        public XA3NxNumDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // Any status other than Success aborts construction, so a constructed instance always
            // has the file open. Not-found is reported separately so callers can tell it apart
            // from other open errors.
            switch (_btrStatus)
            {
                case BtrStatus.Success:
                    break;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
            }
        }

        #endregion

        #region OpenFile and Btrieve Operational Methods

        /// <summary>
        /// Open the XA3_NXNUM.Dat file.  Use on instances created with default c-tor.
        /// </summary>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, -1, -1, -1, -1);

            // The status is kept in _btrStatus as well as returned; later calls such as Save read
            // it.
            return _btrStatus;
        }


        /// <summary>
        ///Return indication of whether a matching record exists.
        /// </summary>
        public bool Exists(ref XA3NxNum commonObject, short keyNumber = 0)
        {
            // This also loads the matched record into commonObject, or clears it when there is no
            // match, and it leaves the cursor on that record.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Get an exact matching record for the specified key.
        /// </summary>
        public bool Get(ref XA3NxNum commonObject, short keyNumber = 0)
        {
            // Every non-success status, not only key-not-found, yields false.
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.Success;
        }

        /// <summary>
        /// Get an exact matching record for the specified key.
        /// </summary>
        public BtrStatus GetEqual(ref XA3NxNum commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Get the first record in the file.
        /// </summary>
        public BtrStatus GetFirst(ref XA3NxNum commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Get a record with a key value that is greater than the value specified.
        /// </summary>
        public BtrStatus GetGreater(ref XA3NxNum commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Get a record with a key value that is greater than or equal to the value specified.
        /// </summary>
        public BtrStatus GetGreaterOrEqual(ref XA3NxNum commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Get the last record in the file.
        /// </summary>
        public BtrStatus GetLast(ref XA3NxNum commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Get a record with a key value that is less than the value specified.
        /// </summary>
        public BtrStatus GetLess(ref XA3NxNum commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets a record with a key value that is less or equal to the value specified.
        /// </summary>
        public BtrStatus GetLessOrEqual(ref XA3NxNum commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }


        /// <summary>
        /// Get a list of records in the file.  Keep in mind the size of the DAT file when using this method.
        /// </summary>
        /// <param name="commonObject">A common object used to specify search criteria if performing a search with a condition</param>
        /// <param name="keyNumber">The key number to use for performing the search (table scan uses -1).</param>
        public List<XA3NxNum> GetList(XA3NxNum commonObject, short keyNumber)
        {
            // -1 asks for a full scan in key 0 order, and commonObject may then be null. Any other
            // key positions at the first entry greater than or equal to commonObject's key value.
            if (keyNumber < -1) { throw new ArgumentOutOfRangeException("keyNumber"); }

            var list = new List<XA3NxNum>();
            var keepGoing = true;

            if (keyNumber == -1)
            {
                // The scan reads key 0 order from the first record onward.
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                if (commonObject == null) { throw new ArgumentNullException("commonObject"); }
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            while (_btrStatus == BtrStatus.Success)
            {
                // This object is used only to read the current record's key for comparison; the
                // list receives a separate copy from GetRecordData.
                using (var currentCommonObject = new XA3NxNum())
                {
                    currentCommonObject.tRecBuffer = _datFile.Record.ValueRaw;

                    if (keyNumber == -1)
                    {
                        var tmpRec = GetRecordData();
                        list.Add(tmpRec);
                    }
                    else
                    {
                        switch (keyNumber)
                        {
                            case 0:
                                // The match ignores case and surrounding spaces. For example, a
                                // stored " abc " matches a search value "ABC". Records come back
                                // in key order, so the first mismatch ends the run of equal keys.
                                if (currentCommonObject.IDName.Trim().ToUpper() == commonObject.IDName.Trim().ToUpper())
                                {
                                    var tmpRec = GetRecordData();
                                    list.Add(tmpRec);
                                }
                                else
                                {
                                    keepGoing = false;
                                }
                                break;
                            default:
                                // Only key 0 is handled. Other keys pass the range check, and this
                                // throws only when positioning found at least one record;
                                // otherwise an empty list is returned.
                                throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                        }
                    }
                }

                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
                // After a mismatch, one more GetNext has already run. The loop ends either here,
                // when that read succeeded, or through the failed status in the loop condition.
                if (_btrStatus == BtrStatus.Success && keepGoing == false)
                {
                    break;
                }
            }
            return list;
        }


        /// <summary>
        /// Get the next record in a sequence of records previously accessed.
        /// </summary>
        public BtrStatus GetNext(ref XA3NxNum commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Get the previous record in a sequence of records previously accessed.
        /// </summary>
        public BtrStatus GetPrevious(ref XA3NxNum commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns the last record flagged as the current bookmark for the respective DALC/Table.
        /// </summary>
        public BtrStatus GoToBookMark(ref XA3NxNum commonObject)
        {
            // With no bookmark set, commonObject is left untouched and InvalidBookmark is
            // returned.
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

                if (_btrStatus == BtrStatus.Success)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    // A failed bookmark read clears the object, the same as the keyed reads.
                    commonObject.tClearRec();
                }
            }
            else
            {
                _btrStatus = BtrStatus.InvalidBookmark;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Position the cursor at the first record in the file without reading,
        /// and then subsequent step next statements may be used to process 
        /// all records in the table.
        /// </summary>
        public BtrStatus StepFirst(ref XA3NxNum commonObject)
        {
            // Step operations move in physical file order, so the key number is fixed at 0 and not
            // used.
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
        }

        /// <summary>
        /// Position the cursor at the last record in the file without reading,
        /// and then subsequent step previous statements may be used to process 
        /// all records in the table.
        /// </summary>
        public BtrStatus StepLast(ref XA3NxNum commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
        }

        /// <summary>
        /// If used after StepFirst, will position the cursor at the next sequential 
        /// record in the file, and then read it.  This allows the programmer to process 
        /// sequentially all records in the file through use of this function.
        /// </summary>
        public BtrStatus StepNext(ref XA3NxNum commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
        }

        /// <summary>
        /// If used after StepLast, will position the cursor at the prior sequential 
        /// record in the file, and then read it.  This allows the programmer to process 
        /// sequentially all records in the file through use of this function.
        /// </summary>
        public BtrStatus StepPrevious(ref XA3NxNum commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
        }

        /// <summary>
        /// Copy Btrieve record buffer (byte array data) to a new XA3NxNum object.
        /// </summary>
        private XA3NxNum GetRecordData()
        {
            var tmpRec = new XA3NxNum();
            tmpRec.tRecBuffer = _datFile.Record.ValueRaw;
            return tmpRec;
        }


        /// <summary>
        /// Scopes the execution of the 'GetX' operations.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref XA3NxNum commonObject, short keyNumber = 0)
        {
            // The key value for the search is read from the record buffer, so the object's buffer
            // is loaded before every operation, including the Step ones that ignore it.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            switch (operation)
            {
                case (BtrOpCode.GetEqual):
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

            // On any failure the object is cleared, so callers never see data left from an earlier
            // read.
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                commonObject.tClearRec();
            }

            return _btrStatus;
        }

        #endregion

        #region Insert, Update, Upsert, and Delete Methods

        /// <summary>
        /// Delete a record from the file.  Method is concurrency enabled and only deletes if the provided
        /// record matches one in the file (meaning no one has changed it).
        /// </summary>
        public bool Delete(XA3NxNum commonObject, short keyNumber = 0)
        {
            // The key lookup establishes the current record position that DeleteLast acts on. It
            // also replaces commonObject's buffer with the stored record, or clears it when
            // nothing matches.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();   // Delete operations require a preceding operation to have been performed that can establish record position
                return _btrStatus == BtrStatus.Success ? true : false;
            }

            return false;
        }

        /// <summary>
        /// Insert a new XA3NxNum record.
        /// </summary>
        public BtrStatus Insert(ref XA3NxNum commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.InsertRecord();

            // Only on success is the object refreshed from the buffer; on failure it keeps the
            // values the caller supplied.
            if (_btrStatus == (BtrStatus.Success))
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Insert or Update a record (if the record exists UPDATE it; otherwise INSERT it).
        /// </summary>
        public bool InsertOrUpdate(XA3NxNum commonObject, short keyNumber = 0)
        {
            // Exists loads the stored record into commonObject, or clears it on a miss. The values
            // to write are therefore copied into tmpRec before the lookup.
            var tmpRec = new XA3NxNum();
            tmpRec.tRecBuffer = commonObject.tRecBuffer;

            // Update needs the record position that Exists has just set up. Any non-success lookup
            // status, not only not-found, sends the record to Insert.
            return (Exists(ref commonObject, keyNumber)) ? Update(ref tmpRec) == BtrStatus.Success : Insert(ref tmpRec) == BtrStatus.Success;
        }

        /// <summary>
        /// Update a XA3NxNum record.
        /// </summary>
        public BtrStatus Update(ref XA3NxNum commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Updates the record at the current position, so a read of that same record must come
            // first on this instance.
            _btrStatus = _datFile.UpdateRecord(-1);

            if (_btrStatus == (BtrStatus.Success))
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Save (insert or update) the provided object and lock it using the provided lockType.  Use to support concurrency.
        /// </summary>
        /// <param name="commonObject">The common object to be inserted or updated and locked.</param>
        /// <param name="keyNumber">The key number of the file that contains a unique index.  This is used to determine record position within the file.</param>
        /// <param name="lockType">Specify to use single-record or multi-record locking if the save executes an insert operation.</param>
        private BtrStatus Save(XA3NxNum commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // Whether to insert or update is decided by _btrStatus left by the previous operation
            // on this instance, not by a lookup here. The matching record must be read (for
            // example with GetEqual) immediately before; any failed prior call leads to an insert.
            // Only lockType values None, SingleNoWaitLock and MultiNoWaitLock are accepted.
            if (!(lockType == BtrOpCode.None
                || lockType == BtrOpCode.SingleNoWaitLock
                || lockType == BtrOpCode.MultiNoWaitLock))
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            // Set record buffer before performing any database operations...
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;


            // Determine whether to INSERT or UPDATE the common object provided...
            if (_btrStatus == BtrStatus.Success)
            {
                // Update...
                _btrStatus = this._datFile.UpdateRecord(-1);
            }
            else
            {
                // Insert...
                _btrStatus = this._datFile.InsertRecord();

                // A lock is taken only after a successful insert; the update path takes none. The
                // lock call overwrites _btrStatus, so Save then returns the lock's status rather
                // than the insert's, and a held lock surfaces as RecordLockedException.
                if (_btrStatus == BtrStatus.Success)
                {
                    // Establish a lock on the XA3NxNum record using the lock type provided...
                    switch (lockType)
                    {
                        case BtrOpCode.SingleNoWaitLock:     // Lock only the single XA3NxNum record...
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.MultiNoWaitLock:     // Lock the entire XA3NxNum file...
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }

        /// <summary>
        /// Insert (or Update) and Lock the Xa3Nxnum record in multi-record lock (Eclusive) mode. Entire XA3NxNum file is locked for edit.
        /// Cannot perform record Upsert without establishing this lock.
        /// </summary>
        public BtrStatus SaveAndLockMulti(XA3NxNum commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.MultiNoWaitLock);
        }

        /// <summary>
        /// Insert (or Update) and Lock the Xa3Nxnum  record in single-record lock (Exclusive) mode. Single XA3NxNum record is locked for edits.
        /// Cannot perform record Upsert without establishing this lock.
        /// </summary>
        public BtrStatus SaveAndLockSingle(XA3NxNum commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.SingleNoWaitLock);
        }

        /// <summary>
        /// Lock an Xa3Nxnum record in multi-record lock (Eclusive) mode. Entire Xa3Nxnum file is locked for edit.
        /// </summary>
        public bool LockMultiRecord(ref XA3NxNum commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockMultiRecord(keyNumber);

            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A lock held elsewhere raises RecordLockedException instead of returning false. The
            // buffer has already been copied back to commonObject whatever the outcome.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return _btrStatus == BtrStatus.Success;
        }

        /// <summary>
        /// Lock an Xa3Nxnum record in single-record lock (Exclusive) mode. Single Xa3Nxnum record is locked for edits.
        /// </summary>
        public bool LockSingleRecord(ref XA3NxNum commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockSingleRecord(keyNumber);

            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A lock held elsewhere raises RecordLockedException instead of returning false. The
            // buffer has already been copied back to commonObject whatever the outcome.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return _btrStatus == BtrStatus.Success;
        }

        #endregion



    }
}
