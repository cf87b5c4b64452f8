/*
 * Gives typed access to a file of AcMATruk records through the shared record buffer and status
 * held by _BaseDALC. Each operation copies the caller's tRecBuffer into _datFile.Record, runs one
 * file call, stores the result in _btrStatus, and copies the record back into the caller's object
 * on success. On a failed read, the object is cleared instead. Later calls depend on that shared
 * state: the file position and the last status carry over. Update, Delete and Save assume an
 * earlier read has already positioned the file or set _btrStatus.
 */
using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;
 
 
namespace QuaveVik.Zalvero.Common.DataAccess
{
    public class AcMATrukDALC : _BaseDALC
    {
 
 
        public AcMATrukDALC()
            : base()
        {}
 
 
        /// <summary>
        /// Opens the file at once, so a constructed instance is ready to use. A missing data file
        /// raises FileNotFoundException, and any other status except NoError raises IOException
        /// with that status in the message.
        /// </summary>
        public AcMATrukDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
            : base()
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            switch (_btrStatus)
            {
                case BtrStatus.NoError:
                {
                    break;
                }
                case BtrStatus.FileNotFoundDataFile:
                {
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                }
                default:
                {
                    throw new IOException("Unable to open file \'" + datFileName + "\'.  LastStatus = \'" + _btrStatus.ToString() + "\'");
                }
            }
        }
 
 
        #region GET operations
 
 
        /// <summary>
        /// Passes this record type's fixed set of numeric arguments to the base OpenFile overload.
        /// It keeps the result in _btrStatus so the constructor and later callers can inspect it.
        /// </summary>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 242, 250, 254, -1, 261, 269, 273, -1);
            return _btrStatus;
        }
 
 
        /// <summary>
        /// Identical to Get. Because it reads by equal key, it also replaces the caller's object
        /// with the stored record, or clears it when no match is found.
        /// </summary>
        public bool Exists(ref AcMATruk commonObject, short keyNumber = 0 )
        {
            return Get(ref commonObject, keyNumber);
        }
 
 
        /// <summary>
        /// Reduces the GetEqual status to a bool. Any status other than NoError, including a plain
        /// not-found, gives false.
        /// </summary>
        public bool Get(ref AcMATruk commonObject, short keyNumber = 0 )
        {
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError;
        }
 
 
        public BtrStatus GetEqual(ref AcMATruk commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }
 
 
        public BtrStatus GetFirst(ref AcMATruk commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }
 
 
        public BtrStatus GetGreater(ref AcMATruk commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }
 
 
        public BtrStatus GetGreaterOrEqual(ref AcMATruk commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }
 
 
        public BtrStatus GetLast(ref AcMATruk commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }
 
 
        public BtrStatus GetLess(ref AcMATruk commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }
 
 
        public BtrStatus GetLessOrEqual(ref AcMATruk commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }
 
 
        /// <summary>
        /// Builds a list of records in one of two modes. With keyNumber -1, it scans the whole file
        /// in key 0 order and ignores commonObject. With keyNumber 0, it collects the run of
        /// records that share commonObject's key fields.
        /// </summary>
        public List<AcMATruk> GetList(AcMATruk commonObject, short keyNumber)
        {
            // Only -1 and 0 are handled in the loop. A keyNumber below -1 fails here before any
            // file call is made.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }
            var resultsList = new List<AcMATruk>();
            var keepAdding = true;
            if (keyNumber == -1)
            {
                // The full scan starts from the first record on key 0, so commonObject may be null
                // in this mode.
                _btrStatus = _datFile.GetFirst(0);
            }
            else 
            {
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }
                // The caller's key values become the search key, and reading begins at the first
                // record greater than or equal to it.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }
            // If the first positioning fails, for example on an empty file or when nothing lies at
            // or after the key, the loop never runs and an empty list is returned.
            while ((_btrStatus == BtrStatus.NoError && keepAdding))
            {
                // currentObject is used only for comparison and is disposed each pass. Each list
                // entry is a separate object built by GetRecordData from the same record buffer.
                using (AcMATruk currentObject = new AcMATruk())
                {
                    currentObject.tRecBuffer = _datFile.Record.ValueRaw;
                    switch(keyNumber)
                    {
                        case -1:
                        {
                            resultsList.Add(GetRecordData());
                            break;
                        }
                        case 0:
                        {
                            // Matching trims and upper-cases both sides. For example, a stored "a1
                            // " matches a requested "A1", and the first record with a different
                            // AccidentNum ends the run.
                            if (currentObject.AccidentNum.Trim().ToUpper() == commonObject.AccidentNum.Trim().ToUpper() )
                            {
                                // A blank or whitespace-only UnitNum on commonObject acts as a
                                // wildcard and returns every unit for the accident. A non-blank
                                // UnitNum stops the run at the first record with a different unit.
                                if (currentObject.UnitNum.Trim().ToUpper() != commonObject.UnitNum.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.UnitNum.Trim()))
                                {
                                    keepAdding = false;
                                    // This break only leaves the switch. The loop still calls
                                    // GetNext once more before keepAdding ends it, so the final
                                    // _btrStatus reflects that extra step.
                                    break;
                                }
                                resultsList.Add(GetRecordData());
                            }
                            else
                            {
                                keepAdding = false;
                                break;
                            }
                            break;
                        }
                        default:
                        {
                            // Keys above 0 are rejected only once a record has been found. If
                            // positioning fails first, no exception is raised and the list comes
                            // back empty.
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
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
            }
            return resultsList;
        }
 
 
        public BtrStatus GetNext(ref AcMATruk commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }
 
 
        public BtrStatus GetPrevious(ref AcMATruk commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }
 
 
        /// <summary>
        /// Reads the record saved by the base class bookmark, using its stored key. When no
        /// bookmark is set, it returns InvalidPositioning and leaves commonObject untouched.
        /// </summary>
        public BtrStatus GoToBookMark(ref AcMATruk commonObject)
        {
            //go to previously bookmarked record
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.NoError)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    commonObject.tClearRec();
                }
                return _btrStatus;
            }
            _btrStatus = BtrStatus.InvalidPositioning;
            return _btrStatus;
        }
 
 
        public BtrStatus StepFirst(ref AcMATruk commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }
 
 
        public BtrStatus StepLast(ref AcMATruk commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }
 
 
        public BtrStatus StepNext(ref AcMATruk commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }
 
 
        public BtrStatus StepPrevious(ref AcMATruk commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }
 
 
        /// <summary>
        /// Creates a new object from the current record buffer so that each list entry holds its
        /// own record data.
        /// </summary>
        private AcMATruk GetRecordData()
        {
            AcMATruk newCommonObject = new AcMATruk();
            newCommonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return newCommonObject;
        }
 
 
        /// <summary>
        /// Shared path for the public read methods. The caller's buffer is loaded first, so its key
        /// fields drive the Get operations. The Step operations ignore keyNumber.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref AcMATruk commonObject, short keyNumber = 0)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            switch (operation)
            {
                case BtrOpCode.GetEqual:
                {
                    _btrStatus = _datFile.GetEqual(keyNumber);
                    break;
                }
                case BtrOpCode.GetFirst:
                {
                    _btrStatus = _datFile.GetFirst(keyNumber);
                    break;
                }
                case BtrOpCode.GetGreater:
                {
                    _btrStatus = _datFile.GetGreater(keyNumber);
                    break;
                }
                case BtrOpCode.GetGreaterOrEqual:
                {
                    _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                    break;
                }
                case BtrOpCode.GetLast:
                {
                    _btrStatus = _datFile.GetLast(keyNumber);
                    break;
                }
                case BtrOpCode.GetLess:
                {
                    _btrStatus = _datFile.GetLess(keyNumber);
                    break;
                }
                case BtrOpCode.GetLessOrEqual:
                {
                    _btrStatus = _datFile.GetLessOrEqual(keyNumber);
                    break;
                }
                case BtrOpCode.GetNext:
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                    break;
                }
                case BtrOpCode.GetPrevious:
                {
                    _btrStatus = _datFile.GetPrevious(keyNumber);
                    break;
                }
                case BtrOpCode.StepFirst:
                {
                    _btrStatus = _datFile.StepFirst();
                    break;
                }
                case BtrOpCode.StepLast:
                {
                    _btrStatus = _datFile.StepLast();
                    break;
                }
                case BtrOpCode.StepNext:
                {
                    _btrStatus = _datFile.StepNext();
                    break;
                }
                case BtrOpCode.StepPrevious:
                {
                    _btrStatus = _datFile.StepPrevious();
                    break;
                }
            }
            // On success, the object receives the record that was read. On any failure, it is
            // cleared, so callers cannot mistake stale field values for a found record.
            if (_btrStatus == BtrStatus.NoError)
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
        #region INSERT, UPDATE operations
 
 
        /// <summary>
        /// Reads by equal key first, and calls DeleteLast only when that read succeeds. A missing
        /// record gives false without any delete attempt. Because Exists works on the same object,
        /// the caller's object is overwritten by the read or cleared if nothing is found.
        /// </summary>
        public bool Delete(AcMATruk commonObject, short keyNumber = 0)
        {
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.NoError)
                {
                    return true;
                }
                return false;
            }
            return false;
        }
 
 
        /// <summary>
        /// Writes the caller's buffer as a new record. The buffer is copied back only on success,
        /// so the object reflects the record as the file returned it.
        /// </summary>
        public BtrStatus Insert(ref AcMATruk commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }
 
 
        /// <summary>
        /// Chooses between update and insert by reading with the same key. Exists positions the
        /// file for Update, and it overwrites or clears commonObject. For that reason the values to
        /// write are taken from commonObject into newCommonObj before Exists runs.
        /// </summary>
        public bool InsertOrUpdate(AcMATruk commonObject, short keyNumber = 0)
        {
            //clone the object...
            AcMATruk newCommonObj = new AcMATruk();
            newCommonObj.tRecBuffer = commonObject.tRecBuffer;
            //test for existence...
            if (Exists(ref commonObject, keyNumber))
            {
                return Update(ref newCommonObj) == BtrStatus.NoError;
            }
            else  //doesn't exist...
            {
                return Insert(ref newCommonObj) == BtrStatus.NoError;
            }
        }
 
 
        /// <summary>
        /// Saves the record, and if that ends in an insert, takes a multiple-record no-wait lock on
        /// it. The lock can throw RecordLockedException.
        /// </summary>
        public BtrStatus SaveAndLockMulti(AcMATruk commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.MultipleNoWaitLock);
        }
 
 
        /// <summary>
        /// Same as SaveAndLockMulti, but takes a single-record no-wait lock after an insert.
        /// </summary>
        public BtrStatus SaveAndLockSingle(AcMATruk commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.SingleNoWaitLock);
        }
 
 
        /// <summary>
        /// Rewrites the record at the file's current position. That position must first be set by a
        /// successful read, such as Get or Exists, on the same instance.
        /// </summary>
        public BtrStatus Update(ref AcMATruk commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord();
            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }
 
 
        /// <summary>
        /// Decides between update and insert from whatever _btrStatus holds on entry, not from a
        /// fresh lookup. The result is correct only when the last call on this instance was an
        /// Exists or Get for the same record. Any earlier success, for example from GetFirst, leads
        /// to an update at the current position.
        /// </summary>
        private BtrStatus Save(AcMATruk commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // Only None, SingleNoWaitLock and MultipleNoWaitLock are accepted. None saves without
            // taking a lock.
            if (lockType != BtrOpCode.None && lockType != BtrOpCode.SingleNoWaitLock && lockType != BtrOpCode.MultipleNoWaitLock)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            if (_btrStatus == BtrStatus.NoError)  //was self.Exists() called before this?
            {
                _btrStatus = _datFile.UpdateRecord(); //if yes, then it's an update
            }
            else
            {
                // Locking happens only on the insert path, after the insert succeeds. An update or
                // a failed insert returns without locking.
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.NoError)
                {
                    switch (lockType)
                    {
                        case BtrOpCode.SingleNoWaitLock:
                        {
                            // The lock call overwrites _btrStatus, so Save returns the lock status
                            // rather than the insert status.
                            LockSingleRecord(ref commonObject, keyNumber); //self.LockSingleRecord() will assign the temporary values to the outbound object reference
                            break;
                        }
                        case BtrOpCode.MultipleNoWaitLock:
                        {
                            LockMultiRecord(ref commonObject, keyNumber); //self.LockMultiRecord() will assign the temporary values to the outbound object reference
                            break;
                        }
                    }
                }
            }
            return _btrStatus;
        }
 
 
        /// <summary>
        /// Loads the key from the caller's buffer and locks the record through the file. The buffer
        /// is copied back whatever the status is. If RecordWasLocked, set by the base class,
        /// reports the record as held elsewhere, this throws instead of returning false.
        /// </summary>
        public bool LockMultiRecord(ref AcMATruk commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }
            return _btrStatus == BtrStatus.NoError;
        }
 
 
        /// <summary>
        /// Single-record counterpart of LockMultiRecord, with the same copy-back and the same
        /// RecordLockedException when RecordWasLocked is set.
        /// </summary>
        public bool LockSingleRecord(ref AcMATruk commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }
            return _btrStatus == BtrStatus.NoError;
        }
 
 
        #endregion
    }
}
