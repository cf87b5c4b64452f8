/*
 * Reads and writes IbrLvl0 records in a record file through the inherited _datFile, moving each
 * record between the object's tRecBuffer and _datFile.Record.ValueRaw. Every file call stores its
 * result in the shared _btrStatus, and later calls read it back, so the order of calls matters:
 * Save, for example, updates or inserts depending on the status the previous call left.
 * Single-record reads all pass through ExecuteBtrieveGetOperation, which loads the object's buffer
 * as the search value, runs the operation, and then copies the found record back or clears the
 * object. GetList walks forward from a starting position and collects a run of matching records.
 * Writes and locks use the same pattern of copying the buffer in and out.
 */
using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Declares no fields of its own; _datFile and _btrStatus come from _BaseDALC and are shared by
    /// every method here, so an instance tracks one file position and one last status at a time.
    /// </summary>
    public class IbrLvl0DALC : _BaseDALC
    {
        #region "Constructors/Destructors"

        /// <summary>
        /// Opens no file; call OpenFile before using any method that touches _datFile.
        /// </summary>
        public IbrLvl0DALC()
        {
        }

        public IbrLvl0DALC(
            string datFileName,
            string userId = " ",
            bool enableTimestamp = true,
            BtrFileMode accessMode = BtrFileMode.UseExisting,
            int cacheTimeout = -1,
            string systemId = " ")
        {
            // OpenFile takes userId fifth and systemId last, while this constructor takes userId
            // second, so the arguments are reordered here on purpose.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            // Any status other than Ok throws, so a constructed instance always starts with an
            // open file and _btrStatus equal to Ok. FileNotFound gets its own exception type, and
            // every other status is reported in the IOException text.
            if (_btrStatus != BtrStatus.Ok)
            {
                if (_btrStatus == BtrStatus.FileNotFound)
                {
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                }
                throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" +
                                      _btrStatus + "'");
            }
        }

        #endregion

        #region "Public Methods for Operating on Files"

        public BtrStatus OpenFile(
            string datFileName,
            BtrFileMode accessMode = BtrFileMode.UseExisting,
            int cacheTimeout = -1,
            bool enableTimestamp = true,
            string userId = " ",
            string systemId = " ")
        {
            // Forwards to the base overload with eight extra arguments fixed at -1, keeping the
            // status in _btrStatus as well as returning it.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId,
                                  -1, -1, -1, -1, -1, -1, -1, -1);
            return _btrStatus;
        }

        /// <summary>
        /// Same as Get: on success commonObject is overwritten with the stored record and the file
        /// is positioned on it; on failure its record is cleared.
        /// </summary>
        public bool Exists(ref IbrLvl0 commonObject, Int16 keyNumber = 0)
        {
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Turns the status into a bool; the exact failure status remains readable in _btrStatus.
        /// </summary>
        public bool Get(ref IbrLvl0 commonObject, Int16 keyNumber = 0)
        {
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok;
        }

        /// <summary>
        /// The key fields in commonObject's buffer supply the value searched for on key keyNumber.
        /// </summary>
        public BtrStatus GetEqual(ref IbrLvl0 commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref IbrLvl0 commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref IbrLvl0 commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref IbrLvl0 commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref IbrLvl0 commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref IbrLvl0 commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref IbrLvl0 commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// With keyNumber -1 every record is returned in keyless order, starting at GetFirst. With
        /// 0 the scan starts at the first record at or after commonObject's key and stops at the
        /// first record that fails the ORINumber, month or year test, so only one contiguous run is
        /// returned.
        /// </summary>
        public List<IbrLvl0> GetList(IbrLvl0 commonObject, Int16 keyNumber)
        {
            // Values below -1 are rejected before the file is touched.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            var list = new List<IbrLvl0>();
            IbrLvl0 currentObject;
            var addItem = true;
            if (keyNumber == -1)
            {
                // Null-key get of all records
                _btrStatus = _datFile.GetFirst();
            }
            else
            {
                // Only the keyed path reads commonObject, so it may be null when keyNumber is -1.
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

                // Loading the caller's buffer sets the key value that GetGreaterOrEqual searches
                // from.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // Ends on the first non-Ok status, such as reaching the end of the file, or when a
            // record fails the match.
            while (_btrStatus == BtrStatus.Ok && addItem)
            {
                // currentObject is only used for comparison and is disposed each pass; list
                // entries are separate objects built by GetRecordData.
                using (currentObject = new IbrLvl0 { tRecBuffer = _datFile.Record.ValueRaw })
                {
                    switch (keyNumber)
                    {
                        case -1:
                        {
                            // Null-key get of all records.
                            list.Add(GetRecordData());
                            break;
                        }
                        case 0:
                        {
                            // Comparison trims and ignores case, so " ab1 " matches "AB1". A blank
                            // ZeroReportMonth or ZeroReportYear in commonObject matches any value,
                            // while a non-blank one that differs ends the scan.
                            if (currentObject.ORINumber.Trim().ToUpper() == commonObject.ORINumber.Trim().ToUpper())
                            {
                                if (currentObject.ZeroReportMonth.Trim().ToUpper() !=
                                    commonObject.ZeroReportMonth.Trim().ToUpper()
                                    && !String.IsNullOrEmpty(commonObject.ZeroReportMonth.Trim()))
                                {
                                    addItem = false;
                                }
                                else if (currentObject.ZeroReportYear.Trim().ToUpper() !=
                                         commonObject.ZeroReportYear.Trim().ToUpper()
                                         && !String.IsNullOrEmpty(commonObject.ZeroReportYear.Trim()))
                                {
                                    addItem = false;
                                }
                                else
                                {
                                    // Keep what we found and keep going.
                                    list.Add(GetRecordData());
                                }
                            }
                            else
                            {
                                // A different ORINumber ends the scan instead of skipping the
                                // record.
                                addItem = false;
                            }
                            break;
                        }
                        default:
                        {
                            // Key numbers above 0 throw only once a first record was found; if the
                            // starting GetGreaterOrEqual fails, an empty list is returned without
                            // an exception.
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" +
                                                        keyNumber.ToString() + "]");
                        }
                    }
                }

                // Keyed scans advance along the same key used to position, so records arrive in
                // that key's order. GetNext runs even after a mismatch has cleared addItem.
                if (keyNumber == -1)
                {
                    // Null key get.
                    _btrStatus = _datFile.GetNext();
                }
                else
                {
                    // Direct key get.
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }
            // _btrStatus holds the status of the last GetNext, so it can be Ok even when a
            // mismatch ended the list.
            return list;
        }

        public BtrStatus GetNext(ref IbrLvl0 commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref IbrLvl0 commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Goes back to the position and key saved in _datFile's bookmark. With no bookmark set, it
        /// returns InvalidPosition and leaves commonObject untouched.
        /// </summary>
        public BtrStatus GoToBookMark(ref IbrLvl0 commonObject)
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
            _btrStatus = BtrStatus.InvalidPosition;
            return _btrStatus;
        }

        /// <summary>
        /// Step operations take no key number; keyNumber falls back to 0 and
        /// ExecuteBtrieveGetOperation does not pass it on for these cases.
        /// </summary>
        public BtrStatus StepFirst(ref IbrLvl0 commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        public BtrStatus StepLast(ref IbrLvl0 commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        public BtrStatus StepNext(ref IbrLvl0 commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        public BtrStatus StepPrevious(ref IbrLvl0 commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        /// <summary>
        /// Builds a new object for each record so list entries do not share one instance.
        /// </summary>
        private IbrLvl0 GetRecordData()
        {
            var o = new IbrLvl0 { tRecBuffer = _datFile.Record.ValueRaw };
            return o;
        }

        /// <summary>
        /// commonObject must not be null, because its buffer is read before the operation runs.
        /// Loading it first gives the key-based operations their search value.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref IbrLvl0 commonObject, Int16 keyNumber = 0)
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

            // On failure tClearRec resets the object, so a failed read never leaves the previous
            // record's data in it.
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

        #region "Public Methods for Manipulating Data"

        /// <summary>
        /// commonObject is a reference, so the Exists read fills or clears the caller's object.
        /// DeleteLast then acts on the record that Exists just positioned on, so no other file call
        /// may come between them.
        /// </summary>
        public bool Delete(IbrLvl0 commonObject, Int16 keyNumber = 0)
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

        /// <summary>
        /// On success the buffer is copied back after InsertRecord; on failure commonObject is left
        /// as passed.
        /// </summary>
        public BtrStatus Insert(ref IbrLvl0 commonObject)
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
        /// Exists overwrites or clears commonObject's record, so the data to write is first taken
        /// into commonObjectCopy. After the call the caller's object holds what Exists read, not
        /// the data that was written.
        /// </summary>
        public bool InsertOrUpdate(IbrLvl0 commonObject, Int16 keyNumber = 0)
        {
            var commonObjectCopy = new IbrLvl0 { tRecBuffer = commonObject.tRecBuffer };
            if (Exists(ref commonObject, keyNumber))
            {
                // Update relies on the file position set by the successful Exists read just before
                // it.
                return Update(ref commonObjectCopy) == BtrStatus.Ok;
            }
            return Insert(ref commonObjectCopy) == BtrStatus.Ok;
        }

        public BtrStatus SaveAndLockMulti(IbrLvl0 commonObject, Int16 keyNumber = 0)
        {
            // Inserts are followed by a multi-record lock; updates are not locked.
            return Save(commonObject, keyNumber, BtrOpCode.CreateInsertAndLockMultiRecord);
        }

        public BtrStatus SaveAndLockSingle(IbrLvl0 commonObject, Int16 keyNumber = 0)
        {
            // Inserts are followed by a single-record lock; updates are not locked.
            return Save(commonObject, keyNumber, BtrOpCode.CreateInsertAndLockSingleRecord);
        }

        public BtrStatus Update(ref IbrLvl0 commonObject)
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
        /// Chooses update or insert from the status left by the previous call. After a successful
        /// GetEqual on this record it updates; after a failed read it inserts. Call a read for the
        /// same key right before this.
        /// </summary>
        private BtrStatus Save(IbrLvl0 commonObject, Int16 keyNumber = 0,
                               BtrOpCode lockType = BtrOpCode.UseKeyValue)
        {
            // Only the default UseKeyValue and the two lock codes are accepted; any other code
            // throws before the file is touched.
            if (lockType != BtrOpCode.UseKeyValue &&
                lockType != BtrOpCode.CreateInsertAndLockMultiRecord && lockType != BtrOpCode.CreateInsertAndLockSingleRecord)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            if (_btrStatus == BtrStatus.Ok)
            {
                // Update existing record.
                _btrStatus = _datFile.UpdateRecord();
            }
            else
            {
                // Insert new record.
                _btrStatus = _datFile.InsertRecord();
                // The lock runs only after a successful insert, and its status then replaces the
                // insert's status in _btrStatus. A RecordLockedException from the lock escapes
                // Save even though the record was inserted.
                if (_btrStatus == BtrStatus.Ok)
                {
                    switch (lockType)
                    {
                        case BtrOpCode.CreateInsertAndLockSingleRecord:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.CreateInsertAndLockMultiRecord:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }
            return _btrStatus;
        }

        #endregion

        #region "Locking Methods"

        /// <summary>
        /// The buffer is copied back whether or not the lock succeeded. When RecordWasLocked is
        /// true, the method throws instead of returning false.
        /// </summary>
        public bool LockMultiRecord(ref IbrLvl0 commonObject, Int16 keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }
            return _btrStatus == BtrStatus.Ok;
        }

        /// <summary>
        /// Works like LockMultiRecord but calls the single-record lock: it copies the buffer back
        /// and throws when RecordWasLocked is set.
        /// </summary>
        public bool LockSingleRecord(ref IbrLvl0 commonObject, Int16 keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }
            return _btrStatus == BtrStatus.Ok;
        }

        #endregion
    }
}
