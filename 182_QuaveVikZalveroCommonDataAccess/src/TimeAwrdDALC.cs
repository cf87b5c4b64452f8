/*
 * Reads and writes TimeAwrd records in a keyed record file by moving each record's raw buffer
 * (tRecBuffer) between a TimeAwrd object and the file's shared record buffer around every call.
 * Keyed and step reads go through one dispatcher, which copies the stored record back into the
 * caller's object on success and clears it on failure. Every call stores its outcome in the
 * inherited _btrStatus field, and later calls depend on it: Save chooses update or insert from the
 * status of the previous operation. Delete and InsertOrUpdate first look the record up with
 * Exists, and Delete then removes whichever record that lookup positioned on.
 */
using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// The public methods all work on the single _datFile opened through OpenFile, so one instance
    /// keeps one current position and one last status.
    /// </summary>
    public class TimeAwrdDALC : _BaseDALC
    {
        #region Constructors

        /// <summary>
        /// Only the base constructor runs here, and this class opens no file until OpenFile is
        /// called.
        /// </summary>
        public TimeAwrdDALC() : base() { }
        /// <summary>
        /// Opens the file at once and turns a failed open into an exception, so a constructed
        /// instance always has its file open.
        /// </summary>
        public TimeAwrdDALC(
            string datFileName,
            string userId = " ", 
            bool enableTimestamp = true,
            BtrFileMode accessMode = BtrFileMode.AccelOrNormal,
            int cacheTimeout = -1,
            string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            if (_btrStatus != BtrStatus.Success)
            {
                // A missing file gets its own exception type, and the file name is attached to it;
                // any other failing status becomes an IOException whose message includes that
                // status.
                if (_btrStatus == BtrStatus.FileNotFound) { throw new FileNotFoundException("Could not find DAT file.", datFileName); }
                throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }

        #endregion

        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.AccelOrNormal, int cacheTimeout = -1,
            bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The numeric arguments are fixed values handed to the base OpenFile for this record
            // type. The result is also kept in _btrStatus, which Save reads later.
            _btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId,
                systemId, 188, 196, 200, -1, 68, 76, 80, -1);

            return _btrStatus;
        }

        #region GetXXX Methods

        /// <summary>
        /// Same as Get. On success commonObject holds the stored record, and on a miss it is
        /// cleared, so the caller's values do not survive the check.
        /// </summary>
        public bool Exists(ref TimeAwrd commonObject, short keyNumber = 0)
        {
            return Get(ref commonObject, keyNumber);
        }

        public bool Get(ref TimeAwrd commonObject, short keyNumber = 0)
        {
            // Reduces the status to a bool, so a missing record and a file error both give false.
            return this.GetEqual(ref commonObject, keyNumber) == BtrStatus.Success;
        }

        public BtrStatus GetEqual(ref TimeAwrd commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref TimeAwrd commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref TimeAwrd commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref TimeAwrd commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref TimeAwrd commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref TimeAwrd commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref TimeAwrd commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// With keyNumber -1, returns every record, walking them in key 0 order from the first one.
        /// With keyNumber 0, starts at the first record whose key is greater than or equal to
        /// commonObject's and collects records while AwardCode still matches. Any other key number
        /// that finds a record throws.
        /// </summary>
        public List<TimeAwrd> GetList(TimeAwrd commonObject, short keyNumber)
        {
            // Values below -1 are rejected before the file is touched, so the -1 "all records"
            // case and the real key numbers are the only ones that reach the reads.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            List<TimeAwrd> recordList = new List<TimeAwrd>();
            bool getNext = true;
            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                // commonObject is needed only as the search key, so null is accepted when
                // keyNumber is -1.
                if (commonObject == null) { throw new ArgumentNullException("commonObject"); }
                // The caller's buffer is loaded as the key value for GetGreaterOrEqual.
                // commonObject itself is not changed, so its AwardCode stays available for the
                // comparisons below.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }


            // The loop ends on the first non-success status, such as running past the last record.
            // If the first read already fails, an empty list is returned.
            while (_btrStatus == BtrStatus.Success && getNext)
            {
                // This temporary object is used only to read AwardCode from the current record.
                // The list receives separate objects built by GetRecordData.
                using (TimeAwrd workOrder = new TimeAwrd())
                {
                    workOrder.tRecBuffer = _datFile.Record.ValueRaw;
                    switch (keyNumber)
                    {
                        case -1:
                            recordList.Add(GetRecordData());
                            break;
                        case 0:
                            // The match ignores case and surrounding spaces: a stored " ab "
                            // matches a requested "AB". Because the records are in key order, the
                            // first mismatch ends the run and getNext stops the loop.
                            if (workOrder.AwardCode.Trim().ToUpper() == commonObject.AwardCode.Trim().ToUpper())
                            {
                                recordList.Add(GetRecordData());
                            }
                            else { getNext = false; }
                            break;
                        default:
                            // This is reached only after a record was found with a positive key
                            // number. With the same key number and no record found, the method
                            // returns an empty list instead of throwing.
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }
                // The next read has to use the same key the walk started on, which is key 0 when
                // keyNumber is -1, or the ordering changes mid-walk.
                if (keyNumber == -1) { _btrStatus = _datFile.GetNext(0); }
                else { _btrStatus = _datFile.GetNext(keyNumber); }
            }

            return recordList;
        }

        public BtrStatus GetNext(ref TimeAwrd commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref TimeAwrd commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the record identified by the file Bookmark (if it is set) and populates the data in the commonObject parameter.
        /// </summary>
        public BtrStatus GoToBookMark(ref TimeAwrd commonObject)
        {
            // Without a set bookmark the file is not read, and commonObject is left untouched
            // rather than cleared.
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.Success)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else { commonObject.tClearRec(); }
            }
            else
            {
                _btrStatus = BtrStatus.BookmarkRequired;
            }

            return _btrStatus;
        }

        /// <summary>
        /// The step operations take no key number, so the dispatcher's default key 0 is ignored for
        /// them.
        /// </summary>
        public BtrStatus StepFirst(ref TimeAwrd commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        public BtrStatus StepLast(ref TimeAwrd commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        public BtrStatus StepNext(ref TimeAwrd commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        public BtrStatus StepPrevious(ref TimeAwrd commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }
        /// <summary>
        /// Builds a fresh TimeAwrd from the file's current record buffer.
        /// </summary>
        private TimeAwrd GetRecordData()
        {
            TimeAwrd exceptionCode = new TimeAwrd();
            exceptionCode.tRecBuffer = _datFile.Record.ValueRaw;
            return exceptionCode;
        }

        /// <summary>
        /// This method performs the appropriate Btrieve operation using the commonObject record buffer as the 
        /// dataBuffer parameter and the keyBuffer.
        /// Currently enabled for [GetEqual, GetFirst, GetGreater, GetGreaterOrEqual, GetLast, GetLess, GetLessOrEqual,
        /// GetNext, GetPrevious, StepFirst, StepLast, StepNext, StepPrevious].
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref TimeAwrd commonObject, short keyNumber = 0)
        {
            // The caller's buffer goes in first, because keyed reads such as GetEqual take their
            // search value from it.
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

            // On failure the caller's object is cleared instead of being left with its old values,
            // so a failed read cannot be mistaken for a found record.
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

        /// <summary>
        /// Exists runs GetEqual first, which positions the file on the matching record. DeleteLast
        /// then removes that record. The result is false both when no record matches and when the
        /// delete fails.
        /// </summary>
        public bool Delete(TimeAwrd commonObject, short keyNumber = 0)
        {
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.Success) { return true; }
                else { return false; }
            }
            else { return false; }
        }

        /// <summary>
        /// The stored result is copied back only on success. After a failed insert the caller's
        /// object is left as it was passed in.
        /// </summary>
        public BtrStatus Insert(ref TimeAwrd commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// This method will attempt to insert or update the specified <paramref name="commonObject"/> record.  If the 
        /// specified <paramref name="commonObject"/> record exists it will be updated, otherwise it will be inserted.
        /// Returns <c>true</c> for successful insert/update, <c>false</c> for unsuccessful insert/update.
        /// </summary>
        public bool InsertOrUpdate(TimeAwrd commonObject, short keyNumber = 0)
        {
            // The buffer is taken before Exists runs, because Exists replaces commonObject's
            // buffer with the stored record on a hit and clears it on a miss.
            TimeAwrd localRecord = new TimeAwrd();
            localRecord.tRecBuffer = commonObject.tRecBuffer;

            if (Exists(ref commonObject, keyNumber))
            {
                // The update relies on the position that Exists just established on the existing
                // record.
                return Update(ref localRecord) == BtrStatus.Success;
            }
            else
            {
                return Insert(ref localRecord) == BtrStatus.Success;
            }
        }

        /// <summary>
        /// Passes ContinueLockMultiple, so a lock is applied only when Save takes the insert path.
        /// </summary>
        public BtrStatus SaveAndLockMulti(TimeAwrd commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.ContinueLockMultiple);
        }
        public BtrStatus SaveAndLockSingle(TimeAwrd commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.ContinueLockSingle);
        }

        public BtrStatus Update(ref TimeAwrd commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The -1 argument is passed unchanged to the file's UpdateRecord.
            _btrStatus = _datFile.UpdateRecord(-1);

            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        #region Private Methods

        /// <summary>
        /// Updates the current record when the last file operation succeeded; otherwise inserts the
        /// <paramref name="commonObject"/> record and, on success, applies the requested lock type.
        /// </summary>
        private BtrStatus Save(TimeAwrd commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // BtrOpCode.None means "no lock". Only the two ContinueLock codes are accepted as
            // real lock types; any other value throws before the file is touched.
            if ((lockType != BtrOpCode.None) && (lockType != BtrOpCode.ContinueLockSingle) && (lockType != BtrOpCode.ContinueLockMultiple))
            { 
                throw new ArgumentOutOfRangeException("lockType"); 
            }
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // This test reads the status left by whatever call came before. After a successful
            // read the current record is updated in place, and after any failed call a new record
            // is inserted.
            if (_btrStatus == BtrStatus.Success)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.Success)
                {
                    switch (lockType)
                    {
                        case BtrOpCode.ContinueLockSingle:
                            // The lock call overwrites _btrStatus, so Save returns the lock's
                            // status rather than the insert's.
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.ContinueLockMultiple:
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
        /// Loads the caller's buffer, asks the file for a multiple-record lock on keyNumber, and
        /// copies the file buffer back whatever the outcome.
        /// </summary>
        public bool LockMultiRecord(ref TimeAwrd commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // RecordWasLocked is checked after the buffer copy, so even when this throws,
            // commonObject already holds the file's buffer.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", String.Empty, String.Empty, 0);
            }
            return _btrStatus == BtrStatus.Success;
        }

        /// <summary>
        /// Works the same way as LockMultiRecord but requests a single-record lock. It also throws
        /// RecordLockedException when RecordWasLocked is set, and otherwise reports whether the
        /// lock succeeded.
        /// </summary>
        public bool LockSingleRecord(ref TimeAwrd commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", String.Empty, String.Empty, 0);
            }
            return _btrStatus == BtrStatus.Success;
        }

        #endregion
    }
}
