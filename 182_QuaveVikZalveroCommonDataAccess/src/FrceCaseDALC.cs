/*
 * Reads, lists, writes and locks FrceCase records held in a DAT file, through the file handle and
 * status field inherited from _BaseDALC. Every operation first copies the object's record buffer
 * into the file's current record, so the buffer's key fields act as the search key. It then runs
 * one file call and stores the result code in the shared _btrStatus. On success the file's record
 * buffer is copied back into the object. Save and Delete depend on that shared status and on the
 * position left by the lookup just before them, so their call order matters.
 */
using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    public class FrceCaseDALC : _BaseDALC
    {
        #region Constructors -

        public FrceCaseDALC()
        {}

        /// <summary>
        /// Opens the file at once and turns any failed status into an exception, so a constructed
        /// instance always has an open file.
        /// </summary>
        public FrceCaseDALC(string datFileName, string userId = " ", bool enableTimestamp = true,
                            BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1,
                            string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // A missing file raises FileNotFoundException; any other status except Ok raises
            // IOException, with the status in the message.
            switch (_btrStatus)
            {
                case BtrStatus.Ok:
                    break;
                case BtrStatus.FileNotFoundError1:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException(string.Format("Unable to open file '{0}'.  LastStatus = '{1}'", datFileName, _btrStatus));
            }
        }

        #endregion

        #region File Opening -

        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal,
                                  int cacheTimeout = -1, bool enableTimestamp = true,
                                  string userId = " ",
                                  string systemId = " ")
        {
            // The base overload takes the fixed numeric arguments specific to the FrceCase record
            // layout; the status it returns is stored for later calls such as Save.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId,
                                  162, 170, 174, -1, 181, 189, 193, -1);

            return _btrStatus;
        }

        #endregion

        /// <summary>
        /// Same as Get: a successful exact-key lookup, which also loads the found record into the
        /// object or clears it on failure.
        /// </summary>
        public bool Exists(ref FrceCase commonObject, short keyNumber = 0) { return Get(ref commonObject, keyNumber); }

        public bool Get(ref FrceCase commonObject, short keyNumber = 0)
        {
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok);
        }

        public BtrStatus GetEqual(ref FrceCase commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref FrceCase commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref FrceCase commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref FrceCase commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref FrceCase commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref FrceCase commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref FrceCase commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Keys -1, 0 and 1 are handled; -1 walks every record in key 0 order from the first, and
        /// the others collect the run of records matching the object's key field.
        /// </summary>
        public List<FrceCase> GetList(FrceCase commonObject, short keyNumber)
        {
            // A key above 1 passes this check and throws ArgumentException inside the loop only if
            // the first read succeeds; otherwise it returns an empty list.
            if (keyNumber < -1) throw new ArgumentOutOfRangeException("keyNumber");

            var objList = new List<FrceCase>();
            var matchesSearchCriteria = true;

            // With -1 the object is never read, so null is accepted here.
            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                if (commonObject == null) throw new ArgumentNullException("commonObject");

                // Positions at the first record whose key is greater than or equal to the object's
                // key, which begins the run of matching records.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // Records come back in key order, so the first non-matching record ends the scan and
            // nothing after it is checked.
            while (_btrStatus == BtrStatus.Ok && matchesSearchCriteria)
            {
                // tEntity is only used to compare fields; the stored item is a separate object
                // built by GetRecordData from the same buffer.
                using (var tEntity = new FrceCase { tRecBuffer = _datFile.Record.ValueRaw })
                {
                    switch (keyNumber)
                    {
                    case -1:
                        objList.Add(GetRecordData());
                        break;
                    case 0:
                        // The comparison trims and ignores case, so a stored " ab1" matches a
                        // search value "AB1 ".
                        if (tEntity.Casenumber.Trim().ToUpper() == commonObject.Casenumber.Trim().ToUpper())
                        {
                            objList.Add(GetRecordData());
                        }
                        else matchesSearchCriteria = false;
                        break;
                    case 1:
                        // Key 1 matches on ModifiedDate; a blank search ModifiedTime accepts any
                        // time on that date, while a non-blank one must also match.
                        if (tEntity.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper())
                        {
                            var areTimesEqual = tEntity.ModifiedTime.Trim().ToUpper() == commonObject.ModifiedTime.Trim().ToUpper();
                            // Example: search time "  " trims to empty, so a record with a
                            // different time is still added; search time "1200" against a stored
                            // "1300" stops the scan.
                            if (!areTimesEqual && !String.IsNullOrEmpty(commonObject.ModifiedTime.Trim()))
                            {
                                matchesSearchCriteria = false;
                            }
                            else objList.Add(GetRecordData());
                        }
                        else matchesSearchCriteria = false;
                        break;
                    default: throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    }
                }

                // Continues along the same key path used to position the scan, key 0 for the full
                // walk.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else _btrStatus = _datFile.GetNext(keyNumber);
            }

            return objList;
        }

        public BtrStatus GetNext(ref FrceCase commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref FrceCase commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Reads the bookmarked record directly, using the key path saved with the bookmark.
        /// </summary>
        public BtrStatus GoToBookMark(ref FrceCase commonObject)
        {
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

                if (_btrStatus == BtrStatus.Ok) commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                else commonObject.tClearRec();

                return _btrStatus;
            }
            // With no bookmark set, this status is reported and the object is left as it was.
            _btrStatus = BtrStatus.BadPositionBlock;
            return _btrStatus;
        }

        /// <summary>
        /// The Step operations take no key path, so keyNumber keeps its default and is not used.
        /// </summary>
        public BtrStatus StepFirst(ref FrceCase commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        public BtrStatus StepLast(ref FrceCase commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        public BtrStatus StepNext(ref FrceCase commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        public BtrStatus StepPrevious(ref FrceCase commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        #region Private Procedures -

        /// <summary>
        /// Builds a fresh object each time, so list items do not share one instance.
        /// </summary>
        private FrceCase GetRecordData()
        {
            var tmpObject = new FrceCase();
            tmpObject.tRecBuffer = _datFile.Record.ValueRaw;
            return tmpObject;
        }

        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref FrceCase commonObject,
                                                     short keyNumber = 0)
        {
            // The caller's buffer goes in first because the Get operations read their search key
            // from the current record.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // An opcode not listed leaves _btrStatus at its previous value, and the copy or clear
            // below then follows that older status.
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

            // On failure the object is cleared, so a caller cannot mistake the old contents for a
            // found record.
            if (_btrStatus == BtrStatus.Ok) commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            else commonObject.tClearRec();

            return _btrStatus;
        }

        #endregion

        #region Database Procedures -
        /// <summary>
        /// Looks the record up by the chosen key, then DeleteLast acts on the position that lookup
        /// just left; a missing record returns false without deleting.
        /// </summary>
        public bool Delete(FrceCase commonObject, short keyNumber = 0)
        {
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                return (_btrStatus == BtrStatus.Ok);
            }
            return false;
        }

        public BtrStatus Insert(ref FrceCase commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();

            // The buffer is copied back only on success; on failure the object keeps the values
            // the caller supplied.
            if (_btrStatus == BtrStatus.Ok) commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return _btrStatus;
        }

        public bool InsertOrUpdate(FrceCase commonObject, short keyNumber = 0)
        {
            // Keeps a copy of the caller's values because Exists overwrites the object with the
            // stored record or clears it; the copy is what gets written.
            var tmpObject = new FrceCase { tRecBuffer = commonObject.tRecBuffer };

            return Exists(ref commonObject, keyNumber)
                ? (Update(ref tmpObject) == BtrStatus.Ok)
                : (Insert(ref tmpObject) == BtrStatus.Ok);
        }

        /// <summary>
        /// Saves the current record to the database and, when it gets inserted, places a
        /// multiRecord lock on it.
        /// </summary>
        /// <param name="commonObject">The QuaveVik.Zalvero.Common.Objects.FrceCase object to be saved.</param>
        /// <param name="keyNumber">The key path used to lock the record.</param>
        /// <returns>The BtrStatus condition code of the attempt.</returns>
        public BtrStatus SaveAndLockMulti(FrceCase commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.MultiLock);
        }

        /// <summary>
        /// Like SaveAndLockMulti, but with a single-record lock after an insert.
        /// </summary>
        public BtrStatus SaveAndLockSingle(FrceCase commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.SingleLock);
        }

        public BtrStatus Update(ref FrceCase commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The buffer is copied back only on success, as in Insert.
            _btrStatus = _datFile.UpdateRecord(-1);

            if (_btrStatus == BtrStatus.Ok) commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return _btrStatus;
        }

        /// <summary>
        /// Saves the current record to the database.  If the last operation succeeded the record
        /// is updated, otherwise it is inserted and then locked as requested.
        /// </summary>
        /// <param name="commonObject">The QuaveVik.Zalvero.Common.Objects.FrceCase object to be saved.</param>
        /// <param name="keyNumber">The key path used to lock the record.</param>
        /// <param name="lockType">Type of lock to be performed (if any).</param>
        private BtrStatus Save(FrceCase commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.Undefined)
        {
            // Only no lock, a single lock or a multi lock are accepted; any other opcode throws
            // before the file is touched.
            if (lockType != BtrOpCode.Undefined
                && lockType != BtrOpCode.SingleLock
                && lockType != BtrOpCode.MultiLock) throw new ArgumentOutOfRangeException("lockType");

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // The choice depends on the status left by the previous call on this instance, so a
            // successful lookup of the same record should come right before; otherwise an insert
            // is tried.
            if (_btrStatus == BtrStatus.Ok)
            {
                // The update path returns straight away and never places a lock, whatever lockType
                // asks for.
                _btrStatus = _datFile.UpdateRecord(-1);
                return _btrStatus;
            }

            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.Ok)
            {
                // The lock result is not returned; the status from the lock call replaces the
                // insert status in _btrStatus, and a lock conflict surfaces as the exception
                // thrown by the lock method.
                switch (lockType)
                {
                case BtrOpCode.SingleLock: LockSingleRecord(ref commonObject, keyNumber); break;
                case BtrOpCode.MultiLock: LockMultiRecord(ref commonObject, keyNumber); break;
                }
            }
            return _btrStatus;
        }

        /// <summary>
        /// Places a multi-record lock on the record at the object's key and loads the returned
        /// buffer into the object whatever the status.
        /// </summary>
        public bool LockMultiRecord(ref FrceCase commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A lock conflict is raised as RecordLockedException instead of being returned as
            // false.
            if (RecordWasLocked) throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);

            return (_btrStatus == BtrStatus.Ok);
        }

        /// <summary>
        /// Same flow as LockMultiRecord, but with a single-record lock.
        /// </summary>
        public bool LockSingleRecord(ref FrceCase commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked) throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);

            return (_btrStatus == BtrStatus.Ok);
        }

        #endregion
    }
}
