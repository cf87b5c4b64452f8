/*
 * Provides keyed and sequential reads, list queries, inserts, updates, deletes and record locks
 * for CrUnit records held in a Btrieve-style DAT file. Each operation moves data through the same
 * buffer: the caller's tRecBuffer goes into _datFile.Record.ValueRaw, the file call runs, and on
 * success the buffer comes back into the CrUnit. Every call stores its result in the inherited
 * _btrStatus. Save reads that field to decide between update and insert, so call order matters.
 * Most public reads funnel into ExecuteBtrieveGetOperation, and GetList walks the file itself,
 * comparing fields to decide when to stop.
 */
using System;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Works on top of _BaseDALC, which supplies _datFile, _btrStatus, RecordWasLocked, DeleteLast
    /// and the wider OpenFile overload.
    /// </summary>
    public class CrUnitDALC : _BaseDALC
    {
        #region Constructors
        public CrUnitDALC() {}
        /// <summary>
        /// Opens the file at construction and turns any non-Ok status into an exception, so a
        /// constructed instance always has an open file. A missing file gives
        /// FileNotFoundException; any other failure gives IOException with the status text.
        /// </summary>
        public CrUnitDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.ReadOnly, int cacheTimeout = -1, string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            switch (_btrStatus)
            {
                case BtrStatus.Ok:
                // No issues.
                break;
           
                case BtrStatus.FileNotFound:
                throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);
           
                default:
                throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
            }
        }
        #endregion

        #region DAL Methods
        /// <summary>
        /// Passes the caller's settings and a fixed set of numeric arguments to the base OpenFile
        /// overload, stores the status and returns it.
        /// </summary>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.ReadOnly, int cacheTimeout = -1,
            bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 92,
                100, 104, -1, 111, 119, 123, -1);
            return _btrStatus;
        }

        /// <summary>
        /// Has the same effect as Get: it reads by key, so commonObject is overwritten with the
        /// stored record on a hit and cleared on a miss.
        /// </summary>
        public bool Exists(ref CrUnit commonObject, short keyNumber = 0) {return Get(ref commonObject, keyNumber);}
        /// <summary>
        /// Returns true only when GetEqual returns Ok; any other status, including not-found, gives
        /// false.
        /// </summary>
        public bool Get(ref CrUnit commonObject, short keyNumber = 0) {return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok);}
        /// <summary>
        /// The search key comes from commonObject's current buffer; this applies to each Get*
        /// wrapper below.
        /// </summary>
        public BtrStatus GetEqual(ref CrUnit commonObject, short keyNumber = 0) 
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }
        public BtrStatus GetFirst(ref CrUnit commonObject, short keyNumber = 0) 
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }
        public BtrStatus GetGreater(ref CrUnit commonObject, short keyNumber = 0) 
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }
        public BtrStatus GetGreaterOrEqual(ref CrUnit commonObject, short keyNumber = 0) 
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }
        public BtrStatus GetLast(ref CrUnit commonObject, short keyNumber = 0) 
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }
        public BtrStatus GetLess(ref CrUnit commonObject, short keyNumber = 0) 
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }
        public BtrStatus GetLessOrEqual(ref CrUnit commonObject, short keyNumber = 0) 
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }
        /// <summary>
        /// Builds a list of matching records, stopping at the first record whose key field differs
        /// from commonObject's. Comparisons trim and upper-case both sides, so " ab1" matches
        /// "AB1". A keyNumber below -1 throws at once. A keyNumber above 2 throws only once a
        /// record has been read; if the first positioning fails, the result is an empty list.
        /// </summary>
        public System.Collections.Generic.List<CrUnit> GetList(CrUnit commonObject, short keyNumber)
        {
            if (keyNumber < -1) {throw new ArgumentOutOfRangeException("keyNumber");}
            System.Collections.Generic.List<CrUnit> list = new System.Collections.Generic.List<CrUnit>();

            bool isMatch = true;

            //  If (-1) the caller will iterate through the entire file
            //  looking for the requested value.
            if (keyNumber == -1)
            {
                // Scans the whole file in key 0 order, so commonObject is not read and may be null
                // here.
                _btrStatus = _datFile.GetFirst(0);
            }
            //  Otherwise, the caller will use the requested key to move
            //  through the file from the match position to the end of the
            //  file, iterating through each record comparing values to the
            //  requested value until the end of the matching values.
            else
            {
                if (commonObject == null) {throw new ArgumentNullException("commonObject");}
                // Seeds the key buffer with the caller's record so GetGreaterOrEqual starts at the
                // first key not below it.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            while (_btrStatus == BtrStatus.Ok && isMatch)
            {
                // This CrUnit is only a temporary used for comparison; each list entry is a
                // separate object built by GetRecordData.
                using (CrUnit crUnit = new CrUnit())
                {
                    crUnit.tRecBuffer = _datFile.Record.ValueRaw;
                    switch (keyNumber)
                    {
                        case (-1):
                        list.Add(GetRecordData());
                        break;
                        case (0):
                        // Key 0 matches on CaseNum. A non-blank StateFormUnitNumber on
                        // commonObject narrows the match further: a differing unit number ends the
                        // scan, while a blank one accepts every unit for that case.
                        if (crUnit.CaseNum.Trim().ToUpper() == commonObject.CaseNum.Trim().ToUpper())
                        {
                            if (crUnit.StateFormUnitNumber.Trim().ToUpper() != commonObject.StateFormUnitNumber.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.StateFormUnitNumber.Trim()))
                            {
                                isMatch = false;
                                // This break leaves only the switch statement; the loop ends on
                                // its next condition check because isMatch is now false.
                                break;
                            }
                            list.Add(GetRecordData()); 
                        }
                        else {isMatch = false;}
                        break;
                        case (1):
                        if (crUnit.CrUnitGUID.Trim().ToUpper() == commonObject.CrUnitGUID.Trim().ToUpper())
                        {
                            list.Add(GetRecordData()); 
                        }
                        else {isMatch = false;}
                        break;
                        case (2):
                        if (crUnit.UnitNameForNarrative.Trim().ToUpper() == commonObject.UnitNameForNarrative.Trim().ToUpper())
                        {
                            list.Add(GetRecordData()); 
                        }
                        else {isMatch = false;}
                        break;
                        default:
                        throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    }
                }

                // Reads the next record before the loop condition is checked again, so one read
                // still happens after a mismatch.
                if (keyNumber == -1)
                {
                    // Get the next record from the file as there are no restrictions
                    // on the records we may include in the list.
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    // Get the next record from the file as long as that record is
                    // an exact match for the request value being evaluated.
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }
            return list;
        }

        public BtrStatus GetNext(ref CrUnit commonObject, short keyNumber = 0) 
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }
        public BtrStatus GetPrevious(ref CrUnit commonObject, short keyNumber = 0) 
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }
        /// <summary>
        /// Returns to the position stored in _datFile's bookmark using the key saved with it. With
        /// no bookmark set, it returns InvalidPositioning and leaves commonObject untouched.
        /// </summary>
        public BtrStatus GoToBookMark(ref CrUnit commonObject)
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
                    // On a failed read, clears commonObject so stale data is not mistaken for a
                    // found record.
                    commonObject.tClearRec();
                }
                return _btrStatus;
            }
            _btrStatus = BtrStatus.InvalidPositioning;
            return _btrStatus;
        }
        /// <summary>
        /// The Step* reads take no key number; ExecuteBtrieveGetOperation uses its default and the
        /// file's Step calls ignore it.
        /// </summary>
        public BtrStatus StepFirst(ref CrUnit commonObject) 
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }
        public BtrStatus StepLast(ref CrUnit commonObject) 
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }
        public BtrStatus StepNext(ref CrUnit commonObject) 
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }
        public BtrStatus StepPrevious(ref CrUnit commonObject) 
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        /// <summary>
        /// Copies the current file buffer into a new CrUnit so list entries do not share the
        /// temporary used for comparison.
        /// </summary>
        private CrUnit GetRecordData()
        {
            CrUnit crUnit = new CrUnit();
            crUnit.tRecBuffer = _datFile.Record.ValueRaw;
            return crUnit;
        }

        /// <summary>
        /// Central dispatcher for reads. It loads commonObject's buffer as the key, runs the chosen
        /// file operation and then either copies the found record back or clears commonObject. It
        /// does this for every status except Ok.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref CrUnit commonObject, short keyNumber = 0)
        {
            // Keyed operations read the key value from this buffer, so it must be set before the
            // switch.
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
        /// Deletes only after Exists finds the record by key, so DeleteLast runs right after that
        /// GetEqual. Returns false both when the record is not found and when the delete fails.
        /// </summary>
        public bool Delete(CrUnit commonObject, short keyNumber = 0) 
        {
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.Ok) {return true;}
            }
            return false;
        }
        /// <summary>
        /// On success, copies the buffer back so commonObject holds what the file returned. On
        /// failure, commonObject keeps its old contents.
        /// </summary>
        public BtrStatus Insert(ref CrUnit commonObject) 
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }
        /// <summary>
        /// crDBOut takes the caller's buffer before Exists runs. Exists replaces commonObject's
        /// buffer with the stored record on a hit and clears it on a miss. The update or insert
        /// then writes from crDBOut.
        /// </summary>
        public bool InsertOrUpdate(CrUnit commonObject, short keyNumber = 0)
        {
            CrUnit crDBOut = new CrUnit();
            crDBOut.tRecBuffer = commonObject.tRecBuffer;

            // If the record exists, call update.
            if (Exists(ref commonObject, keyNumber))
            {
                return (Update(ref crDBOut) == BtrStatus.Ok);
            }
            // Else, it doesn't exist, call insert.
            return (Insert(ref crDBOut) == BtrStatus.Ok);
        }
        /// <summary>
        /// Same as Save, but asks for a multiple-record lock after a successful insert.
        /// </summary>
        public BtrStatus SaveAndLockMulti(CrUnit commonObject, short keyNumber = 0) {return Save(commonObject, keyNumber, BtrOpCode.GetFirstAndLockMultiple);}
        public BtrStatus SaveAndLockSingle(CrUnit commonObject, short keyNumber = 0) {return Save(commonObject, keyNumber, BtrOpCode.GetFirstAndLockSingle);}
        /// <summary>
        /// Writes the buffer over the stored record and copies the result back only when the status
        /// is Ok.
        /// </summary>
        public BtrStatus Update(ref CrUnit commonObject) 
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord();

            if (_btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }
        /// <summary>
        /// Chooses update or insert from whatever _btrStatus the previous call left; it makes no
        /// read of its own. For example, after Get returns true, Save updates; after a miss, it
        /// inserts. Locking is attempted only after a successful insert.
        /// </summary>
        private BtrStatus Save(CrUnit commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.NoOp)
        {
            // Only NoOp and the two GetFirstAndLock codes are accepted; any other code throws
            // before the file is touched.
            if (lockType != BtrOpCode.NoOp && lockType != BtrOpCode.GetFirstAndLockSingle && lockType != BtrOpCode.GetFirstAndLockMultiple) {throw new ArgumentOutOfRangeException("lockType");}
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            if (_btrStatus == BtrStatus.Ok)
            {
                _btrStatus = _datFile.UpdateRecord();
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.Ok)
                {
                    switch (lockType)
                    {
                        case BtrOpCode.GetFirstAndLockSingle:
                        LockSingleRecord(ref commonObject, keyNumber);
                        break;
                        case BtrOpCode.GetFirstAndLockMultiple:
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
        /// Copies the buffer back whatever the status, then throws RecordLockedException if
        /// RecordWasLocked is set. Otherwise it returns whether the lock call returned Ok.
        /// </summary>
        public bool LockMultiRecord(ref CrUnit commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked) {throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");}
            return (_btrStatus == BtrStatus.Ok);
        }
        /// <summary>
        /// Works like LockMultiRecord but calls the file's single-record lock.
        /// </summary>
        public bool LockSingleRecord(ref CrUnit commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked) {throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");}
            return (_btrStatus == BtrStatus.Ok);
        }
        #endregion
    }
}
