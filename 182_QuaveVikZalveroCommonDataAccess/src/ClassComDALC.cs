/*
 * Wraps one data file of ClassCom records, opened through the _BaseDALC base, with keyed and
 * sequential reads, a filtered list query, inserts, updates, deletes and record locks. Every
 * operation copies the object's tRecBuffer into the shared _datFile.Record before the file call
 * and copies the record back after, so ClassCom objects carry whole raw records. Each call stores
 * its result in the shared _btrStatus field, and later calls depend on it. Delete depends on the
 * file position that Exists leaves, and Save chooses update or insert from the status left by
 * whatever operation ran before it.
 */
using System;
using System.Collections.Generic;
using System.IO;

using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    public class ClassComDALC : _BaseDALC
    {
        #region constructors
        public ClassComDALC()
        {
        }

        /// <summary>
        /// Opens the file at once and turns any status other than Success into an exception, so a
        /// constructed object always has an open file; a missing file gives FileNotFoundException
        /// and every other failure gives IOException naming the status.
        /// </summary>
        public ClassComDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            switch (_btrStatus)
            {
                case BtrStatus.Success:
                    return;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }
        #endregion

        /// <summary>
        /// Passes the caller's options and eight fixed numeric arguments to the base OpenFile,
        /// keeps the result in _btrStatus and returns it; unlike the constructor, it reports
        /// failure only through the returned status.
        /// </summary>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            _btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId,
                                       16, 24,
                                       9, -1,
                                       35, 43,
                                       28, -1);
            return _btrStatus;
        }
        
        #region get methods
        /// <summary>
        /// Same as Get, so on a hit commonObject is overwritten with the stored record and on a
        /// miss it is cleared; callers such as Delete rely on the read it performs.
        /// </summary>
        public bool Exists(ref ClassCom commonObject, short keyNumber = 0)
        {
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Reduces GetEqual to a bool; the status is still left in _btrStatus for callers that need
        /// the reason.
        /// </summary>
        public bool Get(ref ClassCom commonObject, short keyNumber = 0)
        {
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Success);
        }
        
        public BtrStatus GetEqual(ref ClassCom commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref ClassCom commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref ClassCom commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref ClassCom commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref ClassCom commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref ClassCom commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref ClassCom commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        //specialized, explicit list query that allows the user to get a list of records (all of them if negative one is sent into the method)
        //based off of partial key matching (always case insensative) - always returns their current state
        public List<ClassCom> GetList(ClassCom commonObject, short keyNumber)
        {
            //if the key number is wrong, shoot the user
            if (keyNumber < -1)
                throw new ArgumentOutOfRangeException("keyNumber");

            // Each matching record is added as a new ClassCom from GetRecordData, so list entries
            // do not share the loop's temporary object.
            List<ClassCom> commonObjectList = new List<ClassCom>();
            bool keyMatch = true;

            //set the position depending on the key requested and the match record
            if (keyNumber == -1)
                _btrStatus = _datFile.GetFirst(0);
            else
            {
                // The null check applies only to keyed searches; with keyNumber -1 commonObject is
                // never read and may be null.
                if (commonObject == null)
                    throw new ArgumentNullException("commonObject");

                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                // Starts at the first key entry not below the object's key values, so matching
                // records follow from here until the first mismatch.
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // An empty file, or no record at or after the search key, ends the loop at once and
            // gives an empty list.
            while (_btrStatus == BtrStatus.Success && keyMatch)
            {
                // cc only holds the current record for comparison and is disposed on each pass.
                using (ClassCom cc = new ClassCom())
                {
                    cc.tRecBuffer = _datFile.Record.ValueRaw;

                    if (keyNumber == -1)
                    {
                        commonObjectList.Add(GetRecordData());
                    }
                    else if (keyNumber == 0)
                    {
                        // Both sides are trimmed and uppercased, so a search ClassKey of "abc "
                        // matches a stored "ABC"; the first record with a different class stops
                        // the scan.
                        if (( cc.ClassKey.Trim().ToUpper() == commonObject.ClassKey.Trim().ToUpper()) )
                        {
                            // A blank QuestionKey in the search object matches every question in
                            // the class, while a non-blank one ends the scan at the first record
                            // with a different question.
                            if ((cc.QuestionKey.Trim().ToUpper() != commonObject.QuestionKey.Trim().ToUpper())
                                && !String.IsNullOrEmpty(commonObject.QuestionKey.Trim()))
                            {
                                keyMatch = false;
                            }
                            else
                            {
                                commonObjectList.Add(GetRecordData());
                            }
                        }
                        else
                            keyMatch = false;
                    }
                    else
                        throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                }
                // Moves along the same key used for positioning: key 0 for the full list, which
                // GetFirst(0) started on.
                if (keyNumber == -1)
                    _btrStatus = _datFile.GetNext(0);
                else
                    _btrStatus = _datFile.GetNext(keyNumber);
            }

            return commonObjectList;
        }
        
        public BtrStatus GetNext(ref ClassCom commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref ClassCom commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        public BtrStatus GoToBookMark(ref ClassCom commonObject)
        {
            // Without a bookmark, the method returns InvalidPositionBlock and leaves commonObject
            // unchanged instead of clearing it.
            if (_datFile.BookmarkIsSet)
            {
                // Reads the bookmarked record back by position along the key saved with the
                // bookmark.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.Success)
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                else
                    commonObject.tClearRec();
                return _btrStatus;
            }
            else
            {
                _btrStatus = BtrStatus.InvalidPositionBlock;
                return _btrStatus;
            }
        }

        public BtrStatus StepFirst(ref ClassCom commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        public BtrStatus StepLast(ref ClassCom commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        public BtrStatus StepNext(ref ClassCom commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        public BtrStatus StepPrevious(ref ClassCom commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        /// <summary>
        /// Builds a new ClassCom holding the record now in the file buffer.
        /// </summary>
        private ClassCom GetRecordData()
        {
            ClassCom cc = new ClassCom();
            cc.tRecBuffer = _datFile.Record.ValueRaw;
            return cc;
        }

        /// <summary>
        /// Shared body of all Get and Step methods; the step operations ignore keyNumber.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref ClassCom commonObject, short keyNumber = 0)
        {
            // Loading the caller's buffer first lets key-based reads such as GetEqual take their
            // search values from the object's key fields.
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

            // On failure the object is cleared, so after a missed read callers see an empty record
            // rather than stale data.
            if (_btrStatus == BtrStatus.Success)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            else
                commonObject.tClearRec();

            return _btrStatus;
        }
        #endregion

        #region modification methods
        public bool Delete(ClassCom commonObject, short keyNumber = 0)
        {
            // Exists does a GetEqual on the given key, so DeleteLast is called straight after a
            // successful read of the matching record; a miss returns false without calling it.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.Success)
                    return true;
                else
                    return false;
            }
            else
                return false;
        }

        public BtrStatus Insert(ref ClassCom commonObject)
        {
            // Unlike the read methods, Insert and Update leave the object unchanged on failure;
            // only a successful call copies the stored record back.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.Success)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            return _btrStatus;
        }

        //first check to see if the incoming object exists - if it does the positioned record is updated with
        //a copy of the incoming data - and if it doesn't we'll just do a simple insert
        public bool InsertOrUpdate(ClassCom commonObject, short keyNumber = 0)
        {
            // A copy of the incoming data is taken first because Exists overwrites commonObject
            // with the stored record or clears it, and the copy is what gets written.
            ClassCom cc = new ClassCom();
            cc.tRecBuffer = commonObject.tRecBuffer;

            if (Exists(ref commonObject, keyNumber))
            {
                return (Update(ref cc) == BtrStatus.Success);
            }
            else
            {
                return (Insert(ref cc) == BtrStatus.Success);
            }
        }

        /// <summary>
        /// Save either updates or inserts and then locks, so the record must be set up by a read
        /// just before this call.
        /// </summary>
        public BtrStatus SaveAndLockMulti(ClassCom commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockMultiRecord);
        }

        public BtrStatus SaveAndLockSingle(ClassCom commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockSingleRecord);
        }

        public BtrStatus Update(ref ClassCom commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord();

            if (_btrStatus == BtrStatus.Success)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            return _btrStatus;
        }

        /// <summary>
        /// Precondition: _btrStatus is the result of the last operation, normally a Get for the
        /// same record. Success means that record is current and gets updated; any other status
        /// means it gets inserted.
        /// </summary>
        private BtrStatus Save(ClassCom commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.NoKeyMethod)
        {
            // Only no-lock, single-lock and multi-lock codes are accepted; any other code throws
            // before the file is touched.
            if ((lockType != BtrOpCode.NoKeyMethod)
                && (lockType != BtrOpCode.LockSingleRecord)
                && (lockType != BtrOpCode.LockMultiRecord))
                throw new ArgumentOutOfRangeException("lockType");

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // No lock is taken on the update path; locks follow only a successful insert.
            if (_btrStatus == BtrStatus.Success)
                _btrStatus = _datFile.UpdateRecord();
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.Success)
                {
                    // The lock call resets _btrStatus, so after an insert with locking, Save
                    // returns the status of the lock rather than of the insert; NoKeyMethod skips
                    // this step and returns the insert status.
                    switch (lockType)
                    {
                        case BtrOpCode.LockSingleRecord:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.LockMultiRecord:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }
            return _btrStatus;
        }
        #endregion

        #region locking methods
        //these two methods perform key locking while editing a record
        public bool LockMultiRecord(ref ClassCom commonObject, short keyNumber)
        {
            // Both lock methods copy the buffer back whatever the status, so commonObject shows
            // what the lock call left in the record.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // RecordWasLocked comes from the base class and is checked against the status just
            // set; when it holds, the method throws instead of returning false.
            if (RecordWasLocked)
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");

            return (_btrStatus == BtrStatus.Success);
        }

        public bool LockSingleRecord(ref ClassCom commonObject, short keyNumber)
        {
            // Same steps as LockMultiRecord but uses the single-record lock call.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");

            return (_btrStatus == BtrStatus.Success);
        }
        #endregion
    }
}
