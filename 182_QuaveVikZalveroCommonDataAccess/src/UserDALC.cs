/*
 * Reads and writes User records through the record file held by the base class as _datFile,
 * passing data through its shared record buffer. Each operation first loads the User's
 * RecordByteArray into that buffer, runs one file operation, and copies the buffer back into the
 * User on success. The result of every call is kept in the shared _btrStatus field, and some
 * methods depend on the status left by the call before them: Save picks update or insert from it,
 * and Delete and InsertOrUpdate depend on the record that Exists has just found. The keyed Get and
 * Step navigation methods all route through ExecuteBtrieveGetOperation, which clears the caller's
 * User when a read fails.
 */
using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    public class UserDALC : _BaseDALC
    {
        /// <summary>
        /// Does not call OpenFile, so OpenFile must be called before any record method is used.
        /// </summary>
        public UserDALC() { }

        /// <summary>
        /// Opens the file and turns a failed open into an exception: FILE_NOT_FOUND gives
        /// FileNotFoundException, and any other non-OK status gives IOException with the status in
        /// its message. Its parameter order differs from OpenFile's, so arguments are passed on in
        /// OpenFile's order.
        /// </summary>
        public UserDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            switch (_btrStatus)
            {
                case BtrStatus.OK:
                    break;
                case BtrStatus.FILE_NOT_FOUND:
                    throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
            }
        }

        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The eight trailing -1 arguments go to the base overload, and the status is also kept
            // in _btrStatus so that later calls such as Save can read it.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, -1, -1, -1, -1);
            return _btrStatus;
        }

        // delegate to Get
        public bool Exists(ref User commonObject, short keyNumber = 0)
        {
            // On success commonObject's contents are replaced by the stored record. On failure
            // they are cleared, so the caller loses the key values it passed in.
            return Get(ref commonObject, keyNumber);
        }

        public bool Get(ref User commonObject, short keyNumber = 0)
        {
            // Only OK counts as found; the exact status stays readable in _btrStatus.
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.OK;
        }

        public BtrStatus GetEqual(ref User commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref User commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref User commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref User commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref User commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref User commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref User commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// keyNumber -1 reads the whole file in key 0 order and ignores commonObject, which may
        /// then be null. Any other key starts at the first record whose key is greater than or
        /// equal to commonObject's and reads to the end of that key. For example, with keys A, B
        /// and C and a start of B, the result is [B, C]. The loop only stops on the first non-OK
        /// status, and that status is left in _btrStatus, so a following Save will insert.
        /// </summary>
        public List<User> GetList(User commonObject, short keyNumber)
        {
            #region Validations
            // -1 is the special whole-file value; anything lower is rejected.
            if (keyNumber < -1) throw new ArgumentOutOfRangeException("keyNumber"); 
            #endregion

            var list = new List<User>();
            bool continueReading = true;

            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                if (commonObject == null) throw new ArgumentNullException("commonObject");
                // The caller's bytes supply the starting key value for GetGreaterOrEqual.
                _datFile.Record.ValueByteArray = commonObject.RecordByteArray;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            while (_btrStatus == BtrStatus.OK && continueReading)
            {
                // A new User is built for each record, so the list entries are separate objects.
                var data = new User();
                data.RecordByteArray = _datFile.Record.ValueByteArray;
                list.Add(data);

                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return list;
        }

        public BtrStatus GetNext(ref User commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref User commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        public BtrStatus GoToBookMark(ref User commonObject)
        {
            // With no bookmark set, the method returns INVALID_RECORD_ADDRESS and leaves
            // commonObject untouched, unlike a failed read, which clears it.
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

                if (_btrStatus == BtrStatus.OK)
                {
                    commonObject.RecordByteArray = _datFile.Record.ValueByteArray;
                }
                else
                {
                    commonObject.tClearRec();
                }

                return _btrStatus;
            }

            _btrStatus = BtrStatus.INVALID_RECORD_ADDRESS;
            return _btrStatus;
        }

        /// <summary>
        /// Step operations take no key number, so the default key 0 passed to
        /// ExecuteBtrieveGetOperation is not used.
        /// </summary>
        public BtrStatus StepFirst(ref User commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        public BtrStatus StepLast(ref User commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        public BtrStatus StepNext(ref User commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        public BtrStatus StepPrevious(ref User commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        /// <summary>
        /// Builds a new User from whatever record is currently in the file's buffer.
        /// </summary>
        private User GetRecordData()
        {
            var currentData = new User();
            currentData.RecordByteArray = _datFile.Record.ValueByteArray;
            return currentData;
        }

        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref User commonObject, short keyNumber = 0)
        {
            // Loading the buffer first supplies the search key for the keyed reads such as
            // GetEqual or GetGreater.
            _datFile.Record.ValueByteArray = commonObject.RecordByteArray;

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

            if (_btrStatus == BtrStatus.OK)
            {
                commonObject.RecordByteArray = _datFile.Record.ValueByteArray;
            }
            else
            {
                // A failed read, such as GetNext past the last record, leaves the caller holding a
                // cleared User rather than the previous record.
                commonObject.tClearRec();
            }

            return _btrStatus;
        }

        /// <summary>
        /// The record is deleted only after Exists has found it, so DeleteLast acts on that match.
        /// When no match is found it returns false and deletes nothing. Either way the caller's
        /// User contents are overwritten or cleared by Exists.
        /// </summary>
        public bool Delete(User commonObject, short keyNumber = 0)
        {
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                return _btrStatus == BtrStatus.OK;
            }

            return false;
        }

        public BtrStatus Insert(ref User commonObject)
        {
            _datFile.Record.ValueByteArray = commonObject.RecordByteArray;
            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.OK)
            {
                // After a successful insert the object is refreshed from the buffer; on failure it
                // keeps the bytes it was given.
                commonObject.RecordByteArray = _datFile.Record.ValueByteArray;
            }

            return _btrStatus;
        }

        public bool InsertOrUpdate(User commonObject, short keyNumber = 0)
        {
            // originalCommonObject takes commonObject's tRecBuffer before Exists runs, because
            // Exists replaces commonObject's contents with the stored record or clears them. The
            // write then uses originalCommonObject, and the update happens right after Exists has
            // found the record.
            var originalCommonObject = new User();
            originalCommonObject.tRecBuffer = commonObject.tRecBuffer;

            if (Exists(ref commonObject, keyNumber))
            {
                return Update(ref originalCommonObject) == BtrStatus.OK;
            }

            return Insert(ref originalCommonObject) == BtrStatus.OK;
        }

        public BtrStatus SaveAndLockMulti(User commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.MultiLockWait);
        }

        public BtrStatus SaveAndLockSingle(User commonObject, short keyNumber = 0)
        {

            return Save(commonObject, keyNumber, BtrOpCode.LockedSingle);
        }

        public BtrStatus Update(ref User commonObject)
        {
            _datFile.Record.ValueByteArray = commonObject.RecordByteArray;
            // The update applies to the record the file is currently on, so a successful read of
            // the target record must come first.
            _btrStatus = _datFile.UpdateRecord(-1);

            if (_btrStatus == BtrStatus.OK)
            {
                commonObject.RecordByteArray = _datFile.Record.ValueByteArray;
            }

            return _btrStatus;
        }

        /// <summary>
        /// The choice rests on _btrStatus from the previous call. If a GetEqual found the record,
        /// the status is OK and the record is updated without any lock. Otherwise it is inserted
        /// and then optionally locked. For example, GetEqual returning a not-found status followed
        /// by SaveAndLockSingle inserts the record and then locks it.
        /// </summary>
        private BtrStatus Save(User commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.NONE)
        {
            // Only NONE, LockedSingle and MultiLockWait are accepted.
            if (lockType != BtrOpCode.NONE && lockType != BtrOpCode.LockedSingle && lockType != BtrOpCode.MultiLockWait) throw new ArgumentOutOfRangeException("lockType");

            _datFile.Record.ValueByteArray = commonObject.RecordByteArray;

            if (_btrStatus == BtrStatus.OK) // Save attempted after a GetEqual - we need to do Update
            {
                _btrStatus = _datFile.UpdateRecord(-1);
                return _btrStatus;
            }

            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.OK)
            {
                // The lock methods overwrite _btrStatus, so the status returned is the lock's
                // result, not the insert's. A lock that finds the record in use throws even though
                // the insert has already succeeded.
                switch (lockType)
                {
                    case BtrOpCode.LockedSingle:
                        this.LockSingleRecord(ref commonObject, keyNumber);
                        break;
                    case BtrOpCode.MultiLockWait:
                        this.LockMultiRecord(ref commonObject, keyNumber);
                        break;
                }
            }

            return _btrStatus;
        }

        /// <summary>
        /// Loads the caller's bytes so the file can find the record by keyNumber. When the base
        /// class reports RecordWasLocked the method throws RecordLockedException rather than
        /// returning false; it returns true only for OK.
        /// </summary>
        public bool LockMultiRecord(ref User commonObject, short keyNumber)
        {
            _datFile.Record.ValueByteArray = commonObject.RecordByteArray;

            _btrStatus = _datFile.LockMultiRecord(keyNumber);

            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return _btrStatus == BtrStatus.OK;
        }

        public bool LockSingleRecord(ref User commonObject, short keyNumber)
        {
            _datFile.Record.ValueByteArray = commonObject.RecordByteArray;

            // Same contract as LockMultiRecord but with a single-record lock. A record already in
            // use throws RecordLockedException, and other failures return false.
            _btrStatus = _datFile.LockSingleRecord(keyNumber);

            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return _btrStatus == BtrStatus.OK;
        }
    }
}
