/*
 * Reads, navigates and writes KeyWord records in a DAT file through the inherited _datFile, using
 * Btrieve-style keyed and physical operations. Most methods follow one pattern: copy the object's
 * tRecBuffer into the file's record area, run one file operation, store its status in the shared
 * _btrStatus, then copy the record area back into the object (or clear it on a failed read). The
 * file keeps a current position and _btrStatus keeps the last result, so call order matters:
 * Update, Delete and Save act on whatever the previous read left behind. The file must be opened,
 * by the parameterised constructor or OpenFile, before any other call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    public class KeyWordDALC : _BaseDALC
    {
        #region Constants
        /// <summary>
        /// Sentinel keyNumber for GetList meaning "every record, walked in key 0 order"; being a
        /// const it can also serve as a switch case label.
        /// </summary>
        private const Int16 AllRecordsKey = -1;
        /// <summary>
        /// The three lock constants are the only lock types Save accepts; anything else makes Save
        /// throw.
        /// </summary>
        private const BtrOpCode NoLock = BtrOpCode.None;
        private const BtrOpCode SingleNoWaitLock = BtrOpCode.SingleNoWaitLock;
        private const BtrOpCode MultipleNoWaitLock = BtrOpCode.MultipleNoWaitLock;
        #endregion

        #region Constructors
        /// <summary>
        /// Leaves the file unopened; OpenFile must be called before any read or write.
        /// </summary>
        public KeyWordDALC()
        {
        }

        /// <summary>
        /// Opens the file straight away and turns any non-success status into an exception, so a
        /// constructed instance always has an open file. With the defaults the file is opened
        /// read-only, which will not allow Insert, Update or Delete.
        /// </summary>
        public KeyWordDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.ReadOnly, int cacheTimeout = -1, string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            switch (_btrStatus)
            {
                case BtrStatus.Success:
                    //--all good, do nothing
                    break;
                // A missing file gets its own exception type with the file name attached; every
                // other failure status is reported as a general IOException naming the file and
                // the status.
                case BtrStatus.FileNotFound:
                    throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
            }
        }
        #endregion

        #region Methods
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.ReadOnly, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // Calls the longer base overload, passing -1 for its eight trailing arguments, and
            // also keeps the result in _btrStatus so the constructor can inspect it.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, -1, -1, -1, -1);
            return _btrStatus;
        }

        /// <summary>
        /// Same as Get: true only when a GetEqual on the given key succeeds. As a side effect,
        /// commonObject is overwritten with the stored record (or cleared) and the file is
        /// positioned on that record.
        /// </summary>
        public Boolean Exists(ref KeyWord commonObject, Int16 keyNumber = 0)
        {
            return (Get(ref commonObject, keyNumber));
        }
        public Boolean Get(ref KeyWord commonObject, Int16 keyNumber = 0)
        {
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.Success;
        }

        /// <summary>
        /// The key fields of commonObject supply the search value; the positioning reads below all
        /// work the same way through ExecuteBtrieveGetOperation.
        /// </summary>
        public BtrStatus GetEqual(ref KeyWord commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }
        public BtrStatus GetFirst(ref KeyWord commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }
        public BtrStatus GetGreater(ref KeyWord commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }
        public BtrStatus GetGreaterOrEqual(ref KeyWord commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }
        public BtrStatus GetLast(ref KeyWord commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }
        public BtrStatus GetLess(ref KeyWord commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }
        public BtrStatus GetLessOrEqual(ref KeyWord commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets a list of records from the database based upon the parameters provided.
        /// </summary>
        /// <param name="commonObject">
        /// Object that contains criteria to match.
        /// </param>
        /// <param name="keyNumber">
        /// Actual key to use when performing the database operation.  This value should correspond
        /// with the key constants defined in the BtrieveConstants class.  A value of -1 returns
        /// all records in primary key order.
        /// </param>
        /// <returns>
        /// A typed List of Objects.
        /// </returns>
        public List<KeyWord> GetList(KeyWord commonObject, Int16 keyNumber)
        {
            // Only -1 (all records) or a non-negative key is allowed; for example, -2 throws
            // before the file is touched.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException(nameof(keyNumber));
            }

            //--return generic list sorted based on the keyNumber for the class
            List<KeyWord> retVal = new List<KeyWord>();
            Boolean searchSuccessful = true;
            if (keyNumber == AllRecordsKey)
            {
                // In all-records mode commonObject is never read, so it may be null here.
                _btrStatus = _datFile.GetFirst(BtrieveConstants.BTR_KEY0);
            }
            else
            {
                if (commonObject == null)
                {
                    throw new ArgumentNullException(nameof(commonObject));
                }

                // The caller's buffer supplies the key value for the seek, which lands on the
                // first record whose key is at or after it.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }
            // The walk stops at end of file or any failed read, or at the first record whose key
            // field no longer matches, since records sharing a key value sit next to each other in
            // key order. Example with key 1 and KeyWordCode "abc": if the seek is followed by
            // codes "ABC", "abc " and then "ABD", the first two are added (trimmed,
            // case-insensitive), and "ABD" ends the loop.
            while (_btrStatus == BtrStatus.Success && searchSuccessful)
            {
                // This temporary is only used to read the current record's fields for the
                // comparison; each list entry is a separate object built by GetRecordData.
                using (KeyWord record = new KeyWord())
                {
                    record.tRecBuffer = _datFile.Record.ValueRaw;
                    switch (keyNumber)
                    {
                        case AllRecordsKey:
                            retVal.Add(GetRecordData());
                            break;

                        case BtrieveConstants.BTR_KEY0:
                            if (record.KeyWordID.Trim().ToUpper() == commonObject.KeyWordID.Trim().ToUpper())
                            {
                                retVal.Add(GetRecordData());
                            }
                            else
                            {
                                searchSuccessful = false;
                            }
                            break;

                        case BtrieveConstants.BTR_KEY1:
                            if (record.KeyWordCode.Trim().ToUpper() == commonObject.KeyWordCode.Trim().ToUpper())
                            {
                                retVal.Add(GetRecordData());
                            }
                            else
                            {
                                searchSuccessful = false;
                            }
                            break;

                        case BtrieveConstants.BTR_KEY2:
                            if (record.AssociatedToID.Trim().ToUpper() == commonObject.AssociatedToID.Trim().ToUpper())
                            {
                                retVal.Add(GetRecordData());
                            }
                            else
                            {
                                searchSuccessful = false;
                            }
                            break;

                        // A key other than -1 and the three handled keys throws only once a record
                        // has actually been read; if the seek finds nothing, the method returns an
                        // empty list instead.
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    }
                }
                // The next read uses the same key as the seek, so the walk follows that key's
                // order. After the loop, _btrStatus holds the status of the last GetNext, not
                // Success.
                if (keyNumber == AllRecordsKey)
                {
                    _btrStatus = _datFile.GetNext(BtrieveConstants.BTR_KEY0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return retVal;
        }
        public BtrStatus GetNext(ref KeyWord commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }
        public BtrStatus GetPrevious(ref KeyWord commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }
        /// <summary>
        /// Returns BookmarkNotSet without touching commonObject when no bookmark exists. Otherwise
        /// it reads the bookmarked record directly under the key it was taken with, then copies it
        /// into commonObject or clears it, like the other reads.
        /// </summary>
        public BtrStatus GoToBookMark(ref KeyWord commonObject)
        {
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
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
            _btrStatus = BtrStatus.BookmarkNotSet;
            return _btrStatus;
        }
        /// <summary>
        /// The step operations move in physical file order and take no key, so keyNumber is passed
        /// as 0 and ignored.
        /// </summary>
        public BtrStatus StepFirst(ref KeyWord commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
        }
        public BtrStatus StepLast(ref KeyWord commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
        }
        public BtrStatus StepNext(ref KeyWord commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
        }
        public BtrStatus StepPrevious(ref KeyWord commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
        }

        /// <summary>
        /// Builds a new KeyWord from the current record area, so every list entry owns its own
        /// object rather than sharing the looped one.
        /// </summary>
        private KeyWord GetRecordData()
        {
            KeyWord retVal = new KeyWord();
            retVal.tRecBuffer = _datFile.Record.ValueRaw;
            return retVal;
        }

        /// <summary>
        /// The caller's buffer is loaded first because keyed reads such as GetEqual take their
        /// search value from the record area. Step operations ignore both the buffer and keyNumber.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref KeyWord commonObject, Int16 keyNumber = 0)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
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
            // On any failure the object is cleared, so after a failed read the caller's object
            // never holds its old data. For example, GetNext at end of file leaves an empty
            // record.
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

        #region Data Modification
        /// <summary>
        /// Deletes the record from the datafile using the provided key
        /// </summary>
        /// <param name="commonObject">Object containing data to be removed.</param>
        /// <param name="keyNumber">Key reference for search.</param>
        /// <returns>
        /// True if successful.  False otherwise.
        /// </returns>
        public Boolean Delete(KeyWord commonObject, Int16 keyNumber = 0)
        {
            // Delete runs only right after Exists has positioned the file on the matching record
            // via GetEqual; if no match is found, nothing is deleted and false is returned.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.Success)
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Inserts the provided data into the database.
        /// </summary>
        /// <param name="commonObject">Object containing data to be inserted.</param>
        /// <returns>
        /// The status of the insert operation.
        /// </returns>
        public BtrStatus Insert(ref KeyWord commonObject)
        {
            // On success the buffer is copied back from the record area, so the caller sees it as
            // it stands after the insert; on failure the caller's object is left unchanged.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        public Boolean InsertOrUpdate(KeyWord commonObject, Int16 keyNumber = 0)
        {
            // Exists rewrites commonObject's buffer with the stored record or clears it, so temp
            // is filled from the caller's buffer before the lookup and used for the write. When
            // the record exists, the Update that follows acts on the position Exists just set.
            KeyWord temp = new KeyWord();
            temp.tRecBuffer = commonObject.tRecBuffer;
            if (Exists(ref commonObject, keyNumber))
            {
                return Update(ref temp) == BtrStatus.Success;
            }
            return Insert(ref temp) == BtrStatus.Success;
        }
        /// <summary>
        /// Saves and then requests a multiple-record no-wait lock; SaveAndLockSingle below does the
        /// same with a single-record lock.
        /// </summary>
        public BtrStatus SaveAndLockMulti(KeyWord commonObject, Int16 keyNumber = 0)
        {
            return Save(commonObject, keyNumber, MultipleNoWaitLock);
        }

        public BtrStatus SaveAndLockSingle(KeyWord commonObject, Int16 keyNumber = 0)
        {
            return Save(commonObject, keyNumber, SingleNoWaitLock);
        }


        /// <summary>
        /// Updates the most recently retrieved record in the database to match the object's current data.
        /// </summary>
        /// <returns>
        /// The status of the update operation.
        /// </returns>
        public BtrStatus Update(ref KeyWord commonObject)
        {
            // Writes to the record at the file's current position, so a read that positioned the
            // file on the target record must come first, as InsertOrUpdate does through Exists.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }
        #endregion

        private BtrStatus Save(KeyWord commonObject, Int16 keyNumber = 0, BtrOpCode lockType = NoLock)
        {
            // The lock type is checked before any I/O, so an unsupported value fails without
            // changing the file.
            if (lockType != NoLock && lockType != SingleNoWaitLock && lockType != MultipleNoWaitLock)
            {
                throw new ArgumentOutOfRangeException(nameof(lockType));
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Chooses between update and insert from the status left by the previous call on this
            // instance, not from a lookup made here. A preceding successful read therefore means
            // update, and a failed or missing read means insert.
            if (_btrStatus == BtrStatus.Success)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.Success)
                {
                    // A lock is requested only after a successful insert; the update path returns
                    // the update status and takes no lock. A locking failure may throw
                    // RecordLockedException out of Save.
                    switch (lockType)
                    {
                        case SingleNoWaitLock:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;

                        case MultipleNoWaitLock:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }

        /// <summary>
        /// The buffer is copied back whether or not the lock succeeded, so commonObject always
        /// reflects the record area after the call. When RecordWasLocked reports contention,
        /// RecordLockedException is thrown instead of returning false.
        /// </summary>
        public Boolean LockMultiRecord(ref KeyWord commonObject, Int16 keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return _btrStatus == BtrStatus.Success;
        }

        /// <summary>
        /// Single-record counterpart of LockMultiRecord, with the same copy-back and the same
        /// exception when RecordWasLocked is set.
        /// </summary>
        public Boolean LockSingleRecord(ref KeyWord commonObject, Int16 keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return _btrStatus == BtrStatus.Success;
        }
    }
}
