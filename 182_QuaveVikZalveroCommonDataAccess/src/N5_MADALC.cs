/*
 * Gives keyed read, write and lock access to N5_MA records in one DAT file, on top of the open
 * file and shared status kept by _BaseDALC. Each single-record read loads the caller's N5_MA
 * buffer as the search key and runs one file operation. It then writes the fetched record back
 * into the same object, or clears the object when the status is not Ok, so one object serves as
 * both key and result. The last status stays in _btrStatus, and later calls such as Save read it
 * to choose between update and insert. GetList walks forward from a start position and collects
 * records until a key field stops matching.
 */
using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    [CLSCompliant(false)]
    public class N5_MADALC : _BaseDALC
    {
        #region Constructors
        /// <summary>
        /// Does not call OpenFile itself, so a caller using this constructor must call OpenFile
        /// before any read or write.
        /// </summary>
        public N5_MADALC() : base(){}

        public N5_MADALC(string datFileName,
                        string userId = " ",
                        Boolean enableTimestamp = true,
                        BtrFileMode accessMode = BtrFileMode.Normal,
                        Int32 cacheTimeout = -1,
                        string systemId = " ")
            : base()
        {
            // Construction succeeds only when OpenFile returns Ok. FileNotFound becomes a
            // FileNotFoundException carrying the file name, and any other status becomes an
            // IOException whose message shows the status.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            switch (_btrStatus)
            {
                case BtrStatus.Ok:
                    return;
                case BtrStatus.FileNotFound:
                    throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
           
        }
        #endregion




        #region Main Interface Methods
        public BtrStatus OpenFile(string datFileName,
                        BtrFileMode accessMode = BtrFileMode.Normal,
                        Int32 cacheTimeout = -1,
                        bool enableTimestamp = true,
                        string userId = " ",
                        string systemId = " ")
        {
            // Forwards to the base overload with two fixed groups of four integers supplied by
            // this class, and keeps the result in _btrStatus for later calls.
            _btrStatus = OpenFile(datFileName,
                                                accessMode, cacheTimeout, enableTimestamp, userId, systemId,
                                                76, 84, 88, -1,
                                                95, 103, 107, -1);
            return _btrStatus;
        }
        /// <summary>
        /// Same as Get, so a check for existence also overwrites commonObject with the stored
        /// record on a hit, or clears it on a miss.
        /// </summary>
        public bool Exists(ref N5_MA commonObject, short keyNumber = 0)
        {
            return Get(ref commonObject, keyNumber);
        }
        /// <summary>
        /// Collapses the status to a bool, so callers that need the reason for a miss must read the
        /// status from GetEqual instead.
        /// </summary>
        public bool Get(ref N5_MA commonObject, short keyNumber = 0)
        {
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok);
        }
        public BtrStatus GetEqual(ref N5_MA commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }
        public BtrStatus GetFirst(ref N5_MA commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }
        public BtrStatus GetGreater(ref N5_MA commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }
        public BtrStatus GetGreaterOrEqual(ref N5_MA commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }
        public BtrStatus GetLast(ref N5_MA commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }
        public BtrStatus GetLess(ref N5_MA commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }
        public BtrStatus GetLessOrEqual(ref N5_MA commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }
        public List<N5_MA> GetList(N5_MA commonObject, short keyNumber)
        {
            // The recordContinues flag is used to determine whether fetching of additional 
            // records is necessary before the final good record is found.

            Boolean recordContinues = true;

            // Values below -1 are rejected before any file access; -1 means an unfiltered scan of
            // every record along key 0.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            List<N5_MA> commonObjects = new List<N5_MA>();            // Create a collection to return

            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                // Only the keyed path needs commonObject, because its buffer supplies the start
                // key; the -1 path ignores it, so null is allowed there.
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // The loop ends on the first non-Ok status, such as running past the last record, or
            // once a filter field stops matching. An empty file or no start match therefore gives
            // an empty list rather than an error.
            while (_btrStatus == BtrStatus.Ok && recordContinues)
            {
                // This object is only used to compare fields and is disposed each pass. Records
                // added to the list come from GetRecordData as separate objects.
                using (N5_MA duplicate = new N5_MA())
                {
                    duplicate.tRecBuffer = _datFile.Record.ValueRaw;
                    switch (keyNumber)
                    {
                        case -1:                                                    // Get all records (no filter)

                            commonObjects.Add(GetRecordData());
                            break;

                        case 0:                                                     // Get by DeptState/DeptFDID/IncidentNum/Exposure

                            // DeptState must always match, after trimming and ignoring case, while
                            // a blank DeptFDID, IncidentNum or Exposure in the filter matches
                            // anything. Example: filter NY/001/blank over NY/001/A, NY/001/B,
                            // NY/002/A adds the first two and stops at the third. Retrieval ends
                            // at the first mismatch, so later matching records are not reached.
                            if (duplicate.DeptState.Trim().ToUpper() == commonObject.DeptState.Trim().ToUpper())
                            {
                                if (duplicate.DeptFDID.Trim().ToUpper() != commonObject.DeptFDID.Trim().ToUpper() &&
                                    commonObject.DeptFDID.Trim().Length > 0)        // If DeptFDID doesn't match ...
                                {
                                    recordContinues = false;                        // ... stop retrieval ...
                                    // This break leaves the switch, not the while loop; the
                                    // cleared recordContinues flag is what ends the loop.
                                    break;
                                }
                                else
                                {
                                    if (duplicate.IncidentNum.Trim().ToUpper() != commonObject.IncidentNum.Trim().ToUpper() &&
                                        commonObject.IncidentNum.Trim().Length > 0) // If IncidentNum doesn't match ...
                                    {
                                        recordContinues = false;                    // ... stop retrieval ...
                                        break;
                                    }
                                    else
                                    {
                                        if (duplicate.Exposure.Trim().ToUpper() != commonObject.Exposure.Trim().ToUpper() &&
                                            commonObject.Exposure.Trim().Length > 0) // if Exposure doesn't match ...
                                        {
                                            recordContinues = false;                // ... stop retrieval ...
                                            break;
                                        }
                                        else                                        // ... otherwise current is a good record ...
                                        {
                                            commonObjects.Add(GetRecordData());          // ... so add it to collection ...
                                            break;
                                        }
                                    }
                                }
                            }
                            else                                                    // If no match stop retrieval ...
                            {
                                recordContinues = false;
                            }
                            break;

                        default:

                            // Key numbers above 0 only fail here, on the first Ok fetch. If
                            // GetGreaterOrEqual finds nothing, the method returns an empty list
                            // without throwing.
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }

                    // Steps along the same key that positioned the scan, key 0 for the unfiltered
                    // case, so records come back in that key's order.
                    if (keyNumber == -1)
                    {
                        _btrStatus = _datFile.GetNext(0);
                    }
                    else
                    {
                        _btrStatus = _datFile.GetNext(keyNumber);
                    }
                }
            }

            return commonObjects;
        }
        public BtrStatus GetNext(ref N5_MA commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }
        public BtrStatus GetPrevious(ref N5_MA commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }
        public BtrStatus GoToBookMark(ref N5_MA commonObject)
        {
            // Without a bookmark the method returns NotSet and leaves commonObject untouched. With
            // one, it fetches directly and then fills or clears the object the same way as
            // ExecuteBtrieveGetOperation.
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark,
                                                _datFile.BookmarkKey);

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
            _btrStatus = BtrStatus.NotSet;
            return _btrStatus;
        }
        /// <summary>
        /// The step operations take no key number, so these wrappers pass 0, which the step
        /// branches never use.
        /// </summary>
        public BtrStatus StepFirst(ref N5_MA commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
        }
        public BtrStatus StepLast(ref N5_MA commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
        }
        public BtrStatus StepNext(ref N5_MA commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
        }
        public BtrStatus StepPrevious(ref N5_MA commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
        }
        /// <summary>
        /// Builds a new N5_MA from the current record buffer, so each list entry is its own object,
        /// separate from the reused comparison object.
        /// </summary>
        private N5_MA GetRecordData()
        {
            N5_MA tempMA = new N5_MA();
            tempMA.tRecBuffer = _datFile.Record.ValueRaw;
            return tempMA;
        }
        /// <summary>
        /// Shared body of every keyed and step read. The caller's buffer is loaded first so that
        /// key-based operations search by its key fields. On Ok the fetched record replaces the
        /// caller's buffer, and any other status clears it with tClearRec.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref N5_MA commonObject, short keyNumber = 0)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            switch (operation)
            {
                case BtrOpCode.GetEqual: // 5
                    _btrStatus = _datFile.GetEqual(keyNumber);
                    break;
                case BtrOpCode.GetFirst: // 12
                    _btrStatus = _datFile.GetFirst(keyNumber);
                    break;
                case BtrOpCode.GetGreater: // 8
                    _btrStatus = _datFile.GetGreater(keyNumber);
                    break;
                case BtrOpCode.GetGreaterOrEqual: // 9
                    _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                    break;
                case BtrOpCode.GetLast: // 13
                    _btrStatus = _datFile.GetLast(keyNumber);
                    break;
                case BtrOpCode.GetLess: // 10
                    _btrStatus = _datFile.GetLess(keyNumber);
                    break;
                case BtrOpCode.GetLessOrEqual: // 11
                    _btrStatus = _datFile.GetLessOrEqual(keyNumber);
                    break;
                case BtrOpCode.GetNext: // 6
                    _btrStatus = _datFile.GetNext(keyNumber);
                    break;
                case BtrOpCode.GetPrevious: // 7
                    _btrStatus = _datFile.GetPrevious(keyNumber);
                    break;
                case BtrOpCode.StepFirst: // 33
                    _btrStatus = _datFile.StepFirst();
                    break;
                case BtrOpCode.StepLast: // 34
                    _btrStatus = _datFile.StepLast();
                    break;
                case BtrOpCode.StepNext: // 24
                    _btrStatus = _datFile.StepNext();
                    break;
                case BtrOpCode.StepPrevious: // 35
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
        /// Exists must run first. It looks up the record by keyNumber and refreshes commonObject,
        /// and DeleteLast runs only after that lookup succeeds. A miss and a failed delete both
        /// return false, so the two cases look the same to the caller.
        /// </summary>
        public bool Delete(N5_MA commonObject, short keyNumber = 0)
        {
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();

                if (_btrStatus == BtrStatus.Ok)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else                // Delete a record that doesn't exist in database
            {
                return false;
            }
        }
        public BtrStatus Insert(ref N5_MA commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }
        public bool InsertOrUpdate(N5_MA commonObject, short keyNumber = 0)
        {
            // The caller's buffer is placed in tempObject before Exists runs, because Exists
            // overwrites commonObject on a hit or clears it on a miss. The update or insert then
            // works from the values the caller passed in.
            N5_MA tempObject = new N5_MA();
            tempObject.tRecBuffer = commonObject.tRecBuffer;
            return (Exists(ref commonObject, keyNumber)
                        ? Update(ref tempObject) == BtrStatus.Ok
                        : Insert(ref tempObject) == BtrStatus.Ok);
        }
        /// <summary>
        /// Save locks only after an insert that returns Ok. When the previous status sends Save to
        /// the update path, no lock is taken.
        /// </summary>
        public BtrStatus SaveAndLockMulti(N5_MA commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.GetMultipleLocked);
        }
        public BtrStatus SaveAndLockSingle(N5_MA commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.GetLocked);
        }
        public BtrStatus Update(ref N5_MA commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Writes the buffer over the current record; on Ok the buffer returned by the file is
            // copied back so the caller sees the stored form.
            _btrStatus = _datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }
        /// <summary>
        /// Only Default, GetLocked and GetMultipleLocked are accepted; any other lock type throws
        /// before the file is touched.
        /// </summary>
        private BtrStatus Save(N5_MA commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.Default)
        {
            if (lockType != BtrOpCode.Default &&
                lockType != BtrOpCode.GetLocked &&
                lockType != BtrOpCode.GetMultipleLocked)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Chooses update or insert from _btrStatus as the previous call on this instance left
            // it, not from a lookup made here. Save is therefore meant to follow a read of the
            // same record; after a failed or absent read it inserts.
            if (_btrStatus == BtrStatus.Ok)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.Ok)
                {
                    switch (lockType)
                    {
                        case BtrOpCode.GetLocked:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.GetMultipleLocked:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }
            return _btrStatus;
        }
        public bool LockMultiRecord(ref N5_MA commonObject, short keyNumber)
        {
            // The buffer is copied back whatever the status. A lock held elsewhere, as reported by
            // RecordWasLocked, raises RecordLockedException instead of returning false. Any other
            // failure returns false.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }
            return (_btrStatus == BtrStatus.Ok);
        }
        public bool LockSingleRecord(ref N5_MA commonObject, short keyNumber)
        {
            // Works like LockMultiRecord but requests a single-record lock. RecordWasLocked raises
            // RecordLockedException, and only an Ok status returns true.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }
            return (_btrStatus == BtrStatus.Ok);
        }
        #endregion
    }
}
