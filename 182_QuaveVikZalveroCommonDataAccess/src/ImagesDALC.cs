/*
 * Wraps one Btrieve-style data file of Images records, turning keyed seeks, steps, inserts,
 * updates, deletes and locks into calls on the base class's _datFile. Each read loads the caller's
 * Images buffer into the shared record, runs one file operation, and on success copies the record
 * back; otherwise it clears the caller's object. The last result is kept in _btrStatus, which
 * later calls read: the constructor checks it after opening, and Save uses it to choose between
 * update and insert. GetList seeks once, then calls GetNext, collecting records while their key
 * fields still match the sample.
 */
namespace QuaveVik.Zalvero.Common.DataAccess
{
    #region Imports

    using System;
    using System.Collections.Generic;
    using System.IO;

    using Enumerations;
    using Zalvero.Database;
    using Objects;

    #endregion Imports

    public class ImagesDALC : _BaseDALC
    {
        #region Public Constructors

        /// <summary>
        /// Creates the object without opening a file. OpenFile must be called before the record
        /// methods, which all go through _datFile.
        /// </summary>
        public ImagesDALC()
        {
        }

        /// <summary>
        /// Opens the file at once and turns a failed open into an exception, so a constructed
        /// object has its file open. The constructor's parameters come in a different order from
        /// OpenFile's, and the call below passes them in OpenFile's order.
        /// </summary>
        public ImagesDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            switch (_btrStatus)
            {
                case BtrStatus.Ok:
                    {
                        break;
                    }
                // A missing file gets its own exception type carrying the path. Any other status
                // that is not Ok becomes an IOException whose message includes the status value.
                case BtrStatus.FileNotFound:
                    {
                        throw new FileNotFoundException("Could not find DAT file.", datFileName);
                    }
                default:
                    {
                        throw new IOException(string.Format("{0} '{1}'.{2}{3}'{4}'", "Unable to open file", datFileName, "  ", "LastStatus = ", _btrStatus));
                    }
            }
        }

        #endregion Public Constructors

        #region Public Methods

        /// <summary>
        /// Passes the caller's settings, followed by a fixed set of numeric arguments, to the base
        /// overload. It stores the returned status in _btrStatus so the constructor and later calls
        /// can inspect it.
        /// </summary>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            _btrStatus = OpenFile(
                datFileName,
                accessMode,
                cacheTimeout, enableTimestamp,
                userId,
                systemId,
                119,
                127,
                131,
                -1,
                138,
                146,
                150,
                -1);

            return _btrStatus;
        }

        /// <summary>
        /// Same as Get. On success commonObject holds the stored record, and on failure it is
        /// cleared, so either way the caller's values are replaced.
        /// </summary>
        public bool Exists(ref Images commonObject, short keyNumber = 0)
        {
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Any status other than Ok yields false, including a file error rather than a missing
        /// record. The exact status remains in _btrStatus.
        /// </summary>
        public bool Get(ref Images commonObject, short keyNumber = 0)
        {
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok;
        }

        public BtrStatus GetEqual(ref Images commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// GetFirst through GetLessOrEqual, GetNext and GetPrevious differ only in the operation
        /// code they pass. keyNumber selects the index to use.
        /// </summary>
        public BtrStatus GetFirst(ref Images commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref Images commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref Images commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref Images commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref Images commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref Images commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns the run of records matching the key fields of commonObject on index keyNumber,
        /// or every record when keyNumber is -1. It seeks to the first record at or above the
        /// sample and keeps calling GetNext until a record no longer matches. The result is
        /// therefore in index order and ends at the first mismatch. Matching trims and upper-cases
        /// both sides, so "ab " matches "AB". An empty list is returned when the seek finds
        /// nothing.
        /// </summary>
        public List<Images> GetList(Images commonObject, short keyNumber)
        {
            // Values below -1 are rejected here. Values above 6 are only rejected inside the loop,
            // so they throw only if the seek finds a record.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }
            List<Images> list = new List<Images>();
            bool matchFound = true;
            // A full listing ignores commonObject, which may then be null, and starts from the
            // first record of index 0.
            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }
                // The sample's buffer supplies the starting key for the seek.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }
            while (_btrStatus == BtrStatus.Ok && matchFound)
            {
                // record is only used to compare fields and is disposed on each pass. The list
                // gets separate objects from GetRecordData.
                using (Images record = new Images ())
                {
                    record.tRecBuffer = _datFile.Record.ValueRaw;
                    switch (keyNumber)
                    {
                        case -1:
                            list.Add(GetRecordData());
                            break;
                        // Index 0 requires Number to match. ORI and FileName act as extra filters
                        // only when the sample sets them to non-blank values. A mismatch on either
                        // ends the whole scan rather than skipping that record, because break here
                        // leaves the switch with matchFound false. Example: with sample Number
                        // "A1", ORI blank and FileName "X", records A1/X, A1/X, A1/Y give two
                        // entries and the scan stops at the third.
                        case 0:
                            if (record.Number.Trim().ToUpper() == commonObject.Number.Trim().ToUpper())
                            {
                                if ((record.ORI.Trim().ToUpper() != commonObject.ORI.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.ORI.Trim()))
                                {
                                    matchFound = false;
                                    break;
                                }
                                if ((record.FileName.Trim().ToUpper() != commonObject.FileName.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.FileName.Trim()))
                                {
                                    matchFound = false;
                                    break;
                                }
                                list.Add(GetRecordData());
                            }
                            else
                            {
                                matchFound = false;
                            }
                            break;

                        // Indexes 1, 2, 3, 4 and 6 each compare a single field: Number, RecType,
                        // ImageType, FileName and ImageID respectively. Each stops at the first
                        // record where that field differs.
                        case 1:
                            if (record.Number.Trim().ToUpper() == commonObject.Number.Trim().ToUpper())
                            {
                                list.Add(GetRecordData());
                                break;
                            }
                            matchFound = false;
                            break;

                        case 2:
                            if (record.RecType.Trim().ToUpper() == commonObject.RecType.Trim().ToUpper())
                            {
                                list.Add(GetRecordData());
                                break;
                            }
                            matchFound = false;
                            break;

                        case 3:
                            if (record.ImageType.Trim().ToUpper() == commonObject.ImageType.Trim().ToUpper())
                            {
                                list.Add(GetRecordData());
                                break;
                            }
                            matchFound = false;
                            break;

                        case 4:
                            if (record.FileName.Trim().ToUpper() == commonObject.FileName.Trim().ToUpper())
                            {
                                list.Add(GetRecordData());
                                break;
                            }
                            matchFound = false;
                            break;

                        // Index 5 matches on ImageType. When the sample's ActiveYN is non-blank,
                        // ActiveYN must also match, and as with index 0 a mismatch ends the scan.
                        case 5:
                            if (record.ImageType.Trim().ToUpper() == commonObject.ImageType.Trim().ToUpper())
                            {
                                if ((record.ActiveYN.Trim().ToUpper() != commonObject.ActiveYN.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.ActiveYN.Trim()))
                                {
                                    matchFound = false;
                                    break;
                                }
                                list.Add(GetRecordData());
                            }
                            else
                            {
                                matchFound = false;
                            }
                            break;

                        case 6:
                            if (record.ImageID.Trim().ToUpper() == commonObject.ImageID.Trim().ToUpper())
                            {
                                list.Add(GetRecordData());
                                break;
                            }
                            matchFound = false;
                            break;

                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  " + string.Format("Key[{0}]", keyNumber));
                    }
                }
                // Stepping uses the same index as the seek (index 0 for a full listing), so the
                // order stays consistent with how the scan began.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                    continue;
                }
                _btrStatus = _datFile.GetNext(keyNumber);
            }
            return list;
        }

        public BtrStatus GetNext(ref Images commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref Images commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Reads the record at the stored bookmark through GetDirect, using the bookmark's key.
        /// Without a bookmark it reports InvalidPositioning and leaves commonObject untouched. A
        /// failed read clears commonObject.
        /// </summary>
        public BtrStatus GoToBookMark(ref Images commonObject)
        {
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.Ok)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                    return _btrStatus;
                }
                commonObject.tClearRec();
                return _btrStatus;
            }
            _btrStatus = BtrStatus.InvalidPositioning;
            return _btrStatus;
        }

        /// <summary>
        /// Step operations take no index, so keyNumber is fixed at 0, and
        /// ExecuteBtrieveGetOperation does not pass it for these codes.
        /// </summary>
        public BtrStatus StepFirst(ref Images commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
        }

        public BtrStatus StepLast(ref Images commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
        }

        public BtrStatus StepNext(ref Images commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
        }

        public BtrStatus StepPrevious(ref Images commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
        }

        /// <summary>
        /// Builds a new Images from the current record so each list entry has its own object.
        /// </summary>
        private Images GetRecordData()
        {
            Images record = new Images ();
            record.tRecBuffer = _datFile.Record.ValueRaw;
            return record;
        }

        /// <summary>
        /// Shared path for all keyed and step reads. The caller's buffer is written into the record
        /// first so keyed operations search by its key values, then the chosen operation runs, and
        /// the record is copied back only on Ok. On any other status commonObject is cleared, so
        /// callers should not read its fields after a failure.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Images commonObject, short keyNumber = 0)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // A code not listed here runs no file operation and leaves _btrStatus at its previous
            // value, which then decides the outcome below.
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
            if (_btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                return _btrStatus;
            }
            commonObject.tClearRec();
            return _btrStatus;
        }

        #endregion Public Methods

        #region Delete Methods

        /// <summary>
        /// Looks the record up by keyNumber first and calls DeleteLast only when that lookup
        /// succeeds. A missing record and a failed delete both return false; _btrStatus tells them
        /// apart. Although commonObject is passed by value, the lookup still replaces or clears the
        /// buffer of the object it refers to.
        /// </summary>
        public bool Delete(Images commonObject, short keyNumber = 0)
        {
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.Ok)
                {
                    return true;
                }
                return false;
            }
            return false;
        }
        #endregion Delete Methods

        #region Insert Methods

        /// <summary>
        /// On Ok the buffer is refreshed from the record after the insert. On failure the caller's
        /// buffer is left as it was.
        /// </summary>
        public BtrStatus Insert(ref Images commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }
        #endregion Insert Methods

        /// <summary>
        /// Exists replaces or clears commonObject's buffer. The value to write is therefore
        /// assigned to bCommonObject before the lookup, and the write goes through that object. If
        /// the key exists the record is updated; otherwise a new one is inserted.
        /// </summary>
        public bool InsertOrUpdate(Images commonObject, short keyNumber = 0)
        {
            Images bCommonObject = new Images ();
            bCommonObject.tRecBuffer = commonObject.tRecBuffer;
            if (Exists(ref commonObject, keyNumber))
            {
                return Update(ref bCommonObject) == BtrStatus.Ok;
            }
            return Insert(ref bCommonObject) == BtrStatus.Ok;
        }

        #region Save & Lock Methods

        /// <summary>
        /// Both wrappers pass a lock type to Save, which applies the lock only when it ends up
        /// inserting.
        /// </summary>
        public BtrStatus SaveAndLockMulti(Images commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.SaveAndLockMultiRec);
        }

        public BtrStatus SaveAndLockSingle(Images commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.SaveAndLockSingleRec);
        }
        #endregion Save & Lock Methods

        #region Update Methods

        /// <summary>
        /// Writes the caller's buffer over the current record, so a successful read such as Get,
        /// Exists or a lock should come first. On failure the caller's buffer is unchanged.
        /// </summary>
        public BtrStatus Update(ref Images commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }
        #endregion Update Methods

        #region Private Methods

        /// <summary>
        /// Chooses update or insert from the status left by the previous operation, without looking
        /// the record up itself. Ok leads to an update; any other status leads to an insert.
        /// Callers therefore need to run a lookup such as Exists just before. Example: if Get
        /// returned true just before, Save updates; if it returned false, Save inserts.
        /// </summary>
        private BtrStatus Save(Images commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.Null)
        {
            // BtrOpCode.Null is accepted and means save without locking.
            if ((lockType != BtrOpCode.Null) && (lockType != BtrOpCode.SaveAndLockSingleRec) && (lockType != BtrOpCode.SaveAndLockMultiRec))
            {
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
                    // A lock is taken only after a successful insert, never after an update. The
                    // lock methods overwrite _btrStatus, so the returned status is that of the
                    // lock rather than the insert. A lock conflict surfaces as a
                    // RecordLockedException.
                    switch (lockType)
                    {
                        case BtrOpCode.SaveAndLockSingleRec:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;

                        case BtrOpCode.SaveAndLockMultiRec:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }
            return _btrStatus;
        }
        #endregion Private Methods

        #region Lock Methods

        /// <summary>
        /// Puts the caller's buffer into the record, requests a multiple-record lock on keyNumber,
        /// and copies the record back whatever the status. If the base class reports the record as
        /// already locked, a RecordLockedException is thrown instead of returning. Otherwise the
        /// result is whether the status is Ok.
        /// </summary>
        public bool LockMultiRecord(ref Images commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return _btrStatus == BtrStatus.Ok;
        }
        /// <summary>
        /// Follows the same sequence as LockMultiRecord, but requests a single-record lock.
        /// </summary>
        public bool LockSingleRecord(ref Images commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return _btrStatus == BtrStatus.Ok;
        }
        #endregion Lock Methods
    }
}
