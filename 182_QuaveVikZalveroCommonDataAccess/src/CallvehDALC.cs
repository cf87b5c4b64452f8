/*
 * Gives typed read, write and lock access to a Btrieve-style record file of Callveh records, built
 * on _BaseDALC. Each positional read copies the caller's record buffer into the shared
 * _datFile.Record and runs one file operation. It then either copies the returned record back into
 * the caller's object or clears that object, and keeps the outcome in _btrStatus. GetList walks
 * forward from a starting key, collecting copies while the key fields still match the caller's
 * search values. Delete, Update and Save depend on the file position or status left by an earlier
 * call, so the order of calls matters.
 */
using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    public class CallvehDALC : _BaseDALC
    {
        /// <summary>
        /// Key numbers of the file. ALL_RECORDS is -1 and marks a full scan in GetList. The others
        /// take 0 through 4 in declared order, so Primary is 0 and OwnerSSN is 4.
        /// </summary>
        private enum DATKeyIndex : short { ALL_RECORDS = -1, Primary, CreatedDate, RegState, OperatorSSN, OwnerSSN }
        /// <summary>
        /// Opens nothing itself. OpenFile is the shown way to open the file before the record
        /// methods are used.
        /// </summary>
        public CallvehDALC()
        {
        }

        /// <summary>
        /// Opens the file at once and turns any status other than Ok into an exception:
        /// FileNotFound becomes FileNotFoundException, and every other status becomes IOException
        /// with the status in its message. Its parameter order differs from OpenFile's (userId
        /// comes second here), which is why the call below reorders the arguments.
        /// </summary>
        public CallvehDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Multi_Read_and_Write, int cacheTimeout = -1, string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            switch (_btrStatus)
            {
                case BtrStatus.Ok:
                    break;
                case BtrStatus.FileNotFound:
                    throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }

        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Multi_Read_and_Write, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The fixed numeric arguments are passed through unchanged to the base class. The
            // status is stored in _btrStatus as well as returned, because the constructor reads it
            // from there.
            _btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 16, 24, 30, -1, 657, 665, 669, -1);
            return _btrStatus;
        }

        /// <summary>
        /// Same as Get. On a hit commonObject is overwritten with the stored record, and on a miss
        /// it is cleared. Delete relies on the record this lookup reaches.
        /// </summary>
        public bool Exists(ref Callveh commonObject, short keyNumber = 0)
        {
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// True only when the status is Ok. Any other status, not just not-found, gives false, and
        /// the exact status stays in _btrStatus for the caller to inspect.
        /// </summary>
        public bool Get(ref Callveh commonObject, short keyNumber = 0)
        {
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok;
        }

        /// <summary>
        /// The key fields already in commonObject are the search value, and keyNumber picks the
        /// index. The default of 0 is the Primary key.
        /// </summary>
        public BtrStatus GetEqual(ref Callveh commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref Callveh commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Builds a new Callveh from the file's current record buffer. GetList adds these so that
        /// each list entry is its own object, separate from the loop's temporary record.
        /// </summary>
        private Callveh GetRecordData()
        {
            Callveh retVal = new Callveh();
            retVal.tRecBuffer = _datFile.Record.ValueRaw;
            return retVal;
        }

        public BtrStatus GetGreater(ref Callveh commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref Callveh commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref Callveh commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref Callveh commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref Callveh commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// With keyNumber -1 it returns every record in Primary order, and commonObject may then be
        /// null. With 0 through 4 it starts at the first record whose key is at or after
        /// commonObject's and continues while the match rule for that key holds. Values below -1
        /// throw ArgumentOutOfRangeException. Values above 4 throw ArgumentException only if the
        /// starting read succeeds; otherwise an empty list is returned.
        /// </summary>
        public List<Callveh> GetList(Callveh commonObject, short keyNumber)
        {
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            List<Callveh> retVal = new List<Callveh>();
            // Force the first iteration of the WHILE loop to execute the inner section.
            // Continue looping until Btrieve returns NotFound or a key criteria mismatch occurs.
            bool KeyCriteriaMatches = true;
            // Load the first record in the file.
            if (keyNumber == (int)DATKeyIndex.ALL_RECORDS)
            {
                _btrStatus = _datFile.GetFirst((short)DATKeyIndex.Primary);
            }
            else
            {
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

                // The caller's buffer supplies the key value. GetGreaterOrEqual then positions on
                // the first record at or after it in that key's order, which is where any matching
                // run begins.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // Stops at the first non-Ok status, such as running past the last record, or at the
            // first record that fails the match rule. Records after a mismatch are not examined.
            while (_btrStatus == QuaveVik.Zalvero.Common.Enumerations.BtrStatus.Ok && KeyCriteriaMatches)
            {
                // The record is a temporary copy used only for comparing fields. It is disposed at
                // the end of each pass, which is why matches are added through GetRecordData
                // instead.
                using (Callveh record = new Callveh())
                {
                    record.tRecBuffer = _datFile.Record.ValueRaw;
                    switch ((DATKeyIndex)keyNumber)
                    {
                        case DATKeyIndex.ALL_RECORDS:
                            retVal.Add(GetRecordData());

                            break;
                        case DATKeyIndex.Primary:
                            // Comparisons trim and upper-case both sides. CallNum must always
                            // match. CreatedDate, CreatedTime, CreatedSec and CreatedID are each
                            // compared only when the caller's value is not blank after trimming.
                            // Example: a caller CallNum of "a12 " with a blank date matches a
                            // stored "A12" whatever its created values. A caller date of "X" ends
                            // the list at the first record whose date differs.
                            if (record.CallNum.Trim().ToUpper() == commonObject.CallNum.Trim().ToUpper())
                            {
                                if (record.CreatedDate.Trim().ToUpper() != commonObject.CreatedDate.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.CreatedDate.Trim()))
                                {
                                    KeyCriteriaMatches = false;
                                }
                                else if (record.CreatedTime.Trim().ToUpper() != commonObject.CreatedTime.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.CreatedTime.Trim()))
                                {
                                    KeyCriteriaMatches = false;
                                }
                                else if (record.CreatedSec.Trim().ToUpper() != commonObject.CreatedSec.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.CreatedSec.Trim()))
                                {
                                    KeyCriteriaMatches = false;
                                }
                                else if (record.CreatedID.Trim().ToUpper() != commonObject.CreatedID.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.CreatedID.Trim()))
                                {
                                    KeyCriteriaMatches = false;
                                }
                                else
                                {
                                    retVal.Add(GetRecordData());
                                }
                            }
                            else
                            {
                                KeyCriteriaMatches = false;
                            }
                            break;
                        case DATKeyIndex.CreatedDate:
                            // There is no blank check here, so a blank caller date matches only
                            // records whose date is also blank after trimming.
                            if (record.CreatedDate.Trim().ToUpper().Equals(commonObject.CreatedDate.Trim().ToUpper()))
                            {
                                retVal.Add(GetRecordData());
                            }
                            else
                            {
                                KeyCriteriaMatches = false;
                            }
                            break;
                        case DATKeyIndex.RegState:
                            // RegState must match. RegNumber is compared only when the caller
                            // supplied a non-blank one.
                            if (record.RegState.Trim().ToUpper() == commonObject.RegState.Trim().ToUpper())
                            {
                                if (record.RegNumber.Trim().ToUpper() != commonObject.RegNumber.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.RegNumber.Trim()))
                                {
                                    KeyCriteriaMatches = false;
                                }
                                else
                                {
                                    retVal.Add(GetRecordData());
                                }
                            }
                            else
                            {
                                KeyCriteriaMatches = false;
                            }
                            break;
                        case DATKeyIndex.OperatorSSN:
                            // OperatorSSN and OwnerSSN must match after trimming and upper-casing.
                            // As with CreatedDate, a blank search value matches only blank stored
                            // values.
                            if (record.OperatorSSN.Trim().ToUpper() == commonObject.OperatorSSN.Trim().ToUpper())
                            {
                                retVal.Add(GetRecordData());
                            }
                            else
                            {
                                KeyCriteriaMatches = false;
                            }
                            break;
                        case DATKeyIndex.OwnerSSN:
                            if (record.OwnerSSN.Trim().ToUpper() == commonObject.OwnerSSN.Trim().ToUpper())
                            {
                                retVal.Add(GetRecordData());
                            }
                            else
                            {
                                KeyCriteriaMatches = false;
                            }
                            break;
                        default:
                            // Reached for a keyNumber above 4 once the starting read has
                            // succeeded.
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }
                // Advances along the same key that positioned the scan, so the order stays the one
                // the match rule assumes. The full scan follows Primary.
                if (keyNumber == (int)DATKeyIndex.ALL_RECORDS)
                {
                    _btrStatus = _datFile.GetNext((short)DATKeyIndex.Primary);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }
            return retVal;
        }

        public BtrStatus GetNext(ref Callveh commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref Callveh commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Re-reads the bookmarked record by its saved position and key, and fills or clears
        /// commonObject the same way the other reads do. When _datFile has no bookmark set, it
        /// returns BookmarkNotSet and leaves commonObject untouched.
        /// </summary>
        public BtrStatus GoToBookMark(ref Callveh commonObject)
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
            }
            else
            {
                _btrStatus = BtrStatus.BookmarkNotSet;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Step operations move through the file without a key, so the default keyNumber passed to
        /// the shared helper plays no part in them.
        /// </summary>
        public BtrStatus StepFirst(ref Callveh commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        public BtrStatus StepLast(ref Callveh commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        public BtrStatus StepNext(ref Callveh commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        public BtrStatus StepPrevious(ref Callveh commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        /// <summary>
        /// The caller's buffer is loaded first so that the keyed Get operations have a value to
        /// search from. Afterwards the caller's object either receives the record that was read or
        /// is cleared with tClearRec. A failed read therefore never leaves the earlier record's
        /// data in it.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Callveh commonObject, short keyNumber = 0)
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
        /// Exists both finds the record and positions the file on it, and it overwrites
        /// commonObject's buffer with the stored record. DeleteLast then removes that record. The
        /// method returns false both when nothing matched and when the delete failed; _btrStatus
        /// tells these apart.
        /// </summary>
        public bool Delete(Callveh commonObject, short keyNumber = 0)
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
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Writes the caller's buffer as a new record and, on Ok, reads the buffer back. On failure
        /// commonObject is left as given rather than cleared, unlike after a failed read.
        /// </summary>
        public BtrStatus Insert(ref Callveh commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.Ok)
            {
                // Update the live COT object to reflect auto-incremented values such as TIMESTAMP
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Returns true only when the chosen write returns Ok. keyNumber picks the key used for the
        /// existence check.
        /// </summary>
        public bool InsertOrUpdate(Callveh commonObject, short keyNumber = 0)
        {
            // Exists is given a copy, because it overwrites the object it is given with the stored
            // record on a hit and clears it on a miss. commonObject keeps the caller's values, and
            // those are what get written.
            Callveh oldCommonObject = new Callveh();
            oldCommonObject.tRecBuffer = commonObject.tRecBuffer;
            if (Exists(ref oldCommonObject, keyNumber))
            {
                return Update(ref commonObject) == BtrStatus.Ok;
            }
            return Insert(ref commonObject) == BtrStatus.Ok;
        }

        /// <summary>
        /// Inserts or updates through Save and, after a successful insert, takes a multi-record
        /// lock. SaveAndLockSingle does the same with a single-record lock.
        /// </summary>
        public BtrStatus SaveAndLockMulti(Callveh commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.GetDirectWithLockMulti);
        }

        public BtrStatus SaveAndLockSingle(Callveh commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.GetDirectWithLockSingle);
        }

        /// <summary>
        /// Rewrites the record the file is currently positioned on with the caller's buffer. In
        /// InsertOrUpdate, the Exists call just before supplies that position.
        /// </summary>
        public BtrStatus Update(ref Callveh commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord(-1);
            if (_btrStatus == QuaveVik.Zalvero.Common.Enumerations.BtrStatus.Ok)
            {
                // Update the live COT object to reflect auto-incremented values such as TIMESTAMP
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Whether to update or insert is decided by the _btrStatus left by the previous operation,
        /// not by a lookup made here. Ok means update, and any other status means insert. Example:
        /// after a GetEqual that failed, Save inserts. A lock is taken only after a successful
        /// insert, never after an update. The lock methods' results are ignored, but they can throw
        /// RecordLockedException.
        /// </summary>
        private BtrStatus Save(Callveh commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.Invalid)
        {
            switch (lockType)
            {
                case BtrOpCode.Invalid:
                case BtrOpCode.GetDirectWithLockSingle:
                case BtrOpCode.GetDirectWithLockMulti:
                    break;
                default:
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
                    switch (lockType)
                    {
                        case BtrOpCode.GetDirectWithLockSingle:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.GetDirectWithLockMulti:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }
            return _btrStatus;
        }

        /// <summary>
        /// Loads the caller's buffer, requests a multi-record lock on keyNumber, and copies the
        /// file buffer back into commonObject whatever the status. If RecordWasLocked is set it
        /// throws RecordLockedException; otherwise it returns true only on Ok.
        /// </summary>
        public bool LockMultiRecord(ref Callveh commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            else
            {
                return _btrStatus == BtrStatus.Ok;
            }
        }

        /// <summary>
        /// Same sequence as LockMultiRecord, but it requests a single-record lock. The buffer is
        /// likewise copied back before the lock outcome is checked.
        /// </summary>
        public bool LockSingleRecord(ref Callveh commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            else
            {
                return _btrStatus == BtrStatus.Ok;
            }
        }
    }
}
