/*
 * Reads and writes Comment records in a record file, moving each record between a Comment object's
 * tRecBuffer and _datFile.Record.ValueRaw. Most single-record reads go through
 * ExecuteBtrieveGetOperation, which loads the caller's buffer into the file record, runs one
 * engine operation, then copies the result back or clears the object with tClearRec. The outcome
 * of the latest operation is kept in the shared _btrStatus field. The constructor reads it to
 * decide whether to throw, and Save reads it to choose between update and insert, so the order of
 * calls on one instance matters. GetList positions once, then walks forward with GetNext to build
 * a list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    public class CommentDALC : _BaseDALC
    {
        #region Constructors
        /// <summary>
        /// Default constructor
        /// </summary>
        public CommentDALC()
            : base() { }
        /// <summary>
        /// Constructor.
        /// </summary>
        public CommentDALC(string datFileName, string userId = " ", bool enableTimestamp = true,
                           BtrFileMode accessMode = BtrFileMode.AccelNormal, int cacheTimeout = -1, string systemId = " ")
            : this()
        {
            // Opens the file through the public OpenFile, which also stores the result in
            // _btrStatus for the check below.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // Any status other than Ok throws, so this constructor returns only when the open
            // succeeded. A missing file gets its own exception type, with the file name attached.
            switch (_btrStatus)
            {
                case BtrStatus.Ok:
                    break;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }
        #endregion

        #region Public functions
        /// <summary>
        /// Can be called on an instance built with the default constructor. The status it returns
        /// is also kept in _btrStatus, where later calls such as Save will see it.
        /// </summary>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.AccelNormal, int cacheTimeout = -1, bool enableTimestamp = true,
                                  string userId = " ", string systemId = " ")
        {
            // The eight trailing -1 arguments are passed unchanged to the base OpenFile for every
            // Comment file.
            _btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, -1, -1, -1, -1);

            return _btrStatus;
        }
        /// <summary>
        /// Exists is the same lookup as Get. On success the caller's object is replaced by the
        /// stored record; on failure it is cleared with tClearRec.
        /// </summary>
        public bool Exists(ref Comment commonObject, short keyNumber = 0)
        {
            return Get(ref commonObject, keyNumber);
        }
        public bool Get(ref Comment commonObject, short keyNumber = 0)
        {
            // Reduces the engine status to a bool, so callers cannot tell "not found" from other
            // errors without reading the status elsewhere.
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok);
        }
        public BtrStatus GetEqual(ref Comment commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }
        public BtrStatus GetFirst(ref Comment commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }
        public BtrStatus GetGreater(ref Comment commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }
        public BtrStatus GetGreaterOrEqual(ref Comment commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }
        public BtrStatus GetLast(ref Comment commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }
        public BtrStatus GetLess(ref Comment commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }
        public BtrStatus GetLessOrEqual(ref Comment commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }
        /// <summary>
        /// keyNumber -1 returns every record in key 0 order and ignores commonObject. keyNumber 0
        /// returns the consecutive run of records whose CommentID matches commonObject's. Values
        /// below -1 throw immediately.
        /// </summary>
        public List<Comment> GetList(Comment commonObject, short keyNumber)
        {
            if (keyNumber < -1) { throw new ArgumentOutOfRangeException("keyNumber"); }

            List<Comment> recordList = new List<Comment>();
            bool allowAdd = true;

            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                // Only the keyed path needs commonObject, because its buffer supplies the starting
                // key value.
                if (commonObject == null) { throw new ArgumentNullException("commonObject"); }

                _datFile.Record.ValueRaw = commonObject.tRecBuffer;

                // Greater-or-equal positions at the first record whose key is at least the given
                // CommentID, so the loop below sees the matching run first.
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // If the first read fails, nothing runs and an empty list is returned. That includes a
            // keyNumber above 0, which then returns empty instead of throwing.
            while (_btrStatus == BtrStatus.Ok && allowAdd)
            {
                using (var tempRecord = new Comment())
                {
                    tempRecord.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1:
                            recordList.Add(GetRecordData());
                            break;
                        case 0:
                            // The comparison trims and upper-cases both sides, so a stored " ab "
                            // matches a requested "AB". The first non-matching record ends the
                            // loop, since the key order keeps matches together.
                            if (tempRecord.CommentID.Trim().ToUpper() == commonObject.CommentID.Trim().ToUpper())
                            {
                                recordList.Add(GetRecordData());
                            }
                            else
                            {
                                allowAdd = false;
                            }
                            break;
                        default:
                            // Keys other than -1 and 0 reach this throw only after one record has
                            // been read successfully.
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }

                // The scan-all case moves along key 0, the same key GetFirst used, so the walk
                // stays in one order.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return recordList;
        }
        public BtrStatus GetNext(ref Comment commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }
        public BtrStatus GetPrevious(ref Comment commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }
        /// <summary>
        /// Without a set bookmark, the method returns InvalidPosition and leaves commonObject
        /// untouched. With one, the record is read directly at the stored bookmark and key.
        /// </summary>
        public BtrStatus GoToBookMark(ref Comment commonObject)
        {
            if (_datFile.BookmarkIsSet)
            {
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
            else
            {
                _btrStatus = BtrStatus.InvalidPosition;
                return _btrStatus;
            }
        }
        public BtrStatus StepFirst(ref Comment commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }
        public BtrStatus StepLast(ref Comment commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }
        public BtrStatus StepNext(ref Comment commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }
        public BtrStatus StepPrevious(ref Comment commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }
        #endregion

        #region Helper functions
        /// <summary>
        /// Builds a fresh Comment from the record currently in the file buffer, so each list entry
        /// gets its own object.
        /// </summary>
        private Comment GetRecordData()
        {
            var commonObject = new Comment();
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            return commonObject;
        }
        /// <summary>
        /// Copying the caller's buffer in first gives the keyed operations their search value.
        /// Every public caller passes one of the opcodes handled below. The step operations ignore
        /// keyNumber.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Comment commonObject, short keyNumber = 0)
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

            // On failure the object is cleared rather than left with its search values, so callers
            // can't mistake it for a found record.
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
        #endregion

        #region Data Modification functions
        /// <summary>
        /// Deletes only after Exists finds the record by the given key, so DeleteLast runs straight
        /// after a successful GetEqual on this file. If the record is not found, the result is
        /// false and no delete is attempted.
        /// </summary>
        public bool Delete(Comment commonObject, short keyNumber = 0)
        {
            bool result = false;

            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.Ok)
                {
                    result = true;
                }
            }

            return result;
        }
        public BtrStatus Insert(ref Comment commonObject)
        {
            // Unlike the get helper, a failed insert leaves the caller's buffer as given; only
            // success refreshes it from the file record.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }
        public bool InsertOrUpdate(Comment commonObject, short keyNumber = 0)
        {
            // The values to write are taken into tempRecord before Exists runs, because Exists
            // replaces the caller's buffer with the stored record or clears it. The write then
            // uses tempRecord, and the caller's object keeps whatever Exists put there.
            var tempRecord = new Comment();
            tempRecord.tRecBuffer = commonObject.tRecBuffer;

            if (Exists(ref commonObject, keyNumber))
            {
                return (Update(ref tempRecord) == BtrStatus.Ok);
            }
            else
            {
                return (Insert(ref tempRecord) == BtrStatus.Ok);
            }
        }
        /// <summary>
        /// Both public save variants pass a lock opcode, so a successful insert is followed by a
        /// lock attempt that can throw RecordLockedException.
        /// </summary>
        public BtrStatus SaveAndLockMulti(Comment commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.GetMultipleUpdateLock);
        }
        public BtrStatus SaveAndLockSingle(Comment commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.GetSingleLock);
        }
        public BtrStatus Update(ref Comment commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // On failure the caller's buffer is left unchanged, the same as in Insert.
            _btrStatus = _datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// The choice between update and insert depends on _btrStatus from whatever ran last on
        /// this instance. For example, after a successful GetEqual it updates, and after a failed
        /// one it inserts.
        /// </summary>
        private BtrStatus Save(Comment commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.NoWait)
        {
            if (lockType != BtrOpCode.NoWait
                && lockType != BtrOpCode.GetSingleLock
                && lockType != BtrOpCode.GetMultipleUpdateLock)
            {
                // Only the three opcodes checked here are accepted as lock types; any other value
                // throws before the file is touched.
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            if (_btrStatus == BtrStatus.Ok)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();

                if (_btrStatus == BtrStatus.Ok)
                {
                    // Locks are requested only on the insert path. The returned status is the
                    // insert's, even if the lock call that follows changes _btrStatus. The update
                    // path returns the UpdateRecord status and takes no lock.
                    switch(lockType)
                    {
                        case BtrOpCode.GetSingleLock:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.GetMultipleUpdateLock:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }
        #endregion

        #region Locking functions
        /// <summary>
        /// The caller's buffer is overwritten with the file record whatever the lock status. A lock
        /// refused because the record or file is in use throws; other failures just return false.
        /// </summary>
        public bool LockMultiRecord(ref Comment commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked) { throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0); }

            return (_btrStatus == BtrStatus.Ok);
        }
        /// <summary>
        /// Works the same way as LockMultiRecord but calls the engine's single-record lock. Its
        /// RecordLockedException carries the same message and empty details.
        /// </summary>
        public bool LockSingleRecord(ref Comment commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked) { throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0); }
            
            return (_btrStatus == BtrStatus.Ok);
        }
        #endregion
    }
}
