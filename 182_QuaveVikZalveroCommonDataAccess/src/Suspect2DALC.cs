/*
 * Wraps a Btrieve-style data file of Suspect2 records behind typed read, list, write and lock
 * calls. Every call passes the record through the shared `_datFile.Record.ValueRaw` buffer: the
 * caller's `tRecBuffer` is copied in, the engine runs, and on success the buffer is copied back.
 * Each call also stores its result in `_btrStatus`. `Save` reads that status from the previous
 * call, so the order of calls on one instance changes what it does. A file must be opened, through
 * the parameterized constructor or `OpenFile`, before any other member is used.
 */
#region

using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

#endregion

namespace QuaveVik.Zalvero.Common.DataAccess
{
    public class Suspect2DALC : _BaseDALC
    {
        #region Constructor(s)

        /// <summary>
        /// Opens no file, so `OpenFile` must be called before any read or write.
        /// </summary>
        public Suspect2DALC()
        {
        }

        /// <summary>
        /// Opens the file at once and turns a failed open into an exception, so a constructed
        /// instance is always usable.
        /// </summary>
        public Suspect2DALC(string datFileName, string userId = " ", bool enableTimestamp = true,
            BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1,
            string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            switch (_btrStatus)
            {
                case BtrStatus.NoError:
                    break;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    // Any status other than `NoError` or `FileNotFound` ends up here, and its
                    // value is put in the message.
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" +
                                          _btrStatus + "'");
            }
        }

        #endregion

        #region Protected/Public Functions

        /// <summary>
        /// Forwards to the base `OpenFile` overload with this record type's fixed layout arguments.
        /// The result is both stored and returned, so callers can test either one.
        /// </summary>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal,
            int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ",
            string systemId = " ")
        {
            _btrStatus = OpenFile(
                datFileName,
                accessMode,
                cacheTimeout,
                enableTimestamp,
                userId,
                systemId,
                63,
                71,
                75,
                -1,
                82,
                90,
                94,
                -1);

            return _btrStatus;
        }

        /// <summary>
        /// Performs a real `GetEqual` read, not just a test. On a hit the caller's object is
        /// overwritten with the stored record; on a miss it is cleared.
        /// </summary>
        public bool Exists(ref Suspect2 commonObject, short keyNumber = 0)
        {
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns true only for `NoError`. Any other status, such as not found or a lock conflict,
        /// gives false.
        /// </summary>
        public bool Get(ref Suspect2 commonObject, short keyNumber = 0)
        {
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError);
        }

        public BtrStatus GetEqual(ref Suspect2 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref Suspect2 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref Suspect2 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref Suspect2 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref Suspect2 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref Suspect2 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref Suspect2 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Collects matching records in key order. With key -1 it walks the whole file, and
        /// `commonObject` may then be null. With key 0 or 1 the search starts at the first key at
        /// or above `commonObject`, and it stops at the first record that fails the match. The
        /// comparisons trim and upper-case both sides, so " a1" matches "A1". A blank filter field
        /// in `commonObject` matches anything. Returns an empty list when the first read fails.
        /// </summary>
        public List<Suspect2> GetList(Suspect2 commonObject, short keyNumber)
        {
            // Key numbers below -1 are rejected before any read, while keys above 1 throw only
            // later, inside the loop.
            if (keyNumber < -1) throw new System.ArgumentOutOfRangeException("keyNumber");
            List<Suspect2> retVal = new List<Suspect2>();
            bool isAMatch = true;

            if (keyNumber == -1)
                _btrStatus = _datFile.GetFirst();
            else
            {
                if (commonObject == null) throw new System.ArgumentNullException("commonObject");
                // The search key is read from the record buffer, so the caller's values are loaded
                // before the positioning read.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // The loop ends on the first non-`NoError` status, such as running past the last
            // record, or on the first mismatch.
            while (_btrStatus == BtrStatus.NoError && isAMatch)
            {
                // `data` is a temporary used only for comparison. The records that are returned
                // come from `GetRecordData`, which builds separate objects.
                using (Suspect2 data = new Suspect2())
                {
                    data.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1:
                            retVal.Add(GetRecordData());
                            break;
                        case 0:
                            // Example: if `commonObject` has IncidentNum "A1", SuspectSeq "02" and
                            // the other fields blank, records with IncidentNum "A1" and SuspectSeq
                            // "02" are added. The walk stops at the first record with a different
                            // IncidentNum or SuspectSeq, even if a later record would match.
                            if (data.IncidentNum.Trim().ToUpper() ==
                                commonObject.IncidentNum.Trim().ToUpper())
                            {
                                if (data.SuspectSeq.Trim().ToUpper() !=
                                    commonObject.SuspectSeq.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.SuspectSeq.Trim()))
                                {
                                    isAMatch = false;
                                    // This `break` leaves the switch, not the loop. Setting
                                    // `isAMatch` to false is what stops the loop.
                                    break;
                                }
                                if (data.SCar_MArk_TAttoo_MO.Trim().ToUpper() !=
                                    commonObject.SCar_MArk_TAttoo_MO.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.SCar_MArk_TAttoo_MO.Trim()))
                                {
                                    isAMatch = false;
                                    break;
                                }
                                if (data.Seq.Trim().ToUpper() != commonObject.Seq.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.Seq.Trim()))
                                {
                                    isAMatch = false;
                                    break;
                                }
                                retVal.Add(GetRecordData());
                            }
                            else
                                isAMatch = false;
                            break;
                        // For key 1 the SCar_MArk_TAttoo_MO field must match, and Code narrows the
                        // match only when it is non-blank.
                        case 1:
                            if (data.SCar_MArk_TAttoo_MO.Trim().ToUpper() ==
                                commonObject.SCar_MArk_TAttoo_MO.Trim().ToUpper())
                            {
                                if (data.Code.Trim().ToUpper() != commonObject.Code.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.Code.Trim()))
                                {
                                    isAMatch = false;
                                    break;
                                }
                                retVal.Add(GetRecordData());
                            }
                            else
                                isAMatch = false;
                            break;
                        default:
                            // This is reached only after a successful read, so an unsupported key
                            // whose first read fails returns an empty list instead of throwing.
                            throw new System.ArgumentException("Invalid keyNumber parameter specified.  Key[" +
                                                        keyNumber + "]");
                    }
                }

                // Key -1 advances with the unkeyed `GetNext`, so it matches the unkeyed `GetFirst`
                // used at the start.
                if (keyNumber == -1)
                    _btrStatus = _datFile.GetNext();
                else
                    _btrStatus = _datFile.GetNext(keyNumber);
            }
            return retVal;
        }

        public BtrStatus GetNext(ref Suspect2 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref Suspect2 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Reads the record at the saved bookmark with the key stored alongside it. When no
        /// bookmark is set, it returns `Bookmark_Not_Set` and leaves `commonObject` untouched.
        /// </summary>
        public BtrStatus GoToBookMark(ref Suspect2 commonObject)
        {
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.NoError)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    commonObject.tClearRec();
                }

                return _btrStatus;
            }
            
            _btrStatus = BtrStatus.Bookmark_Not_Set;
            return _btrStatus;
        }

        public BtrStatus StepFirst(ref Suspect2 commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        public BtrStatus StepLast(ref Suspect2 commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        public BtrStatus StepNext(ref Suspect2 commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        public BtrStatus StepPrevious(ref Suspect2 commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        /// <summary>
        /// Builds a fresh object from the current record buffer, so the list entries do not share
        /// state with `data`.
        /// </summary>
        private Suspect2 GetRecordData()
        {
            Suspect2 retVal = new Suspect2();
            retVal.tRecBuffer = _datFile.Record.ValueRaw;
            return retVal;
        }

        /// <summary>
        /// All single-record reads go through here. The caller's buffer is loaded first, because
        /// keyed reads take their key from it. Step operations ignore `keyNumber`. An opcode not
        /// listed in the switch leaves `_btrStatus` as the previous call set it.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Suspect2 commonObject, short keyNumber = 0)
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

            // On failure the object is cleared instead of keeping stale field values, so callers
            // should check the status before reading fields.
            if (_btrStatus == BtrStatus.NoError)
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

        #region Database AddEdit/DeleteRecord Code

        /// <summary>
        /// Removes the record whose key matches `commonObject`. The `Exists` lookup positions the
        /// file on the record before `DeleteLast` runs. Because `Suspect2` is a reference type,
        /// `Exists` also writes the stored record into the caller's object, or clears it on a miss.
        /// </summary>
        public bool Delete(Suspect2 commonObject, short keyNumber = 0)
        {
            if (Exists(ref commonObject, keyNumber))
            {
                // Runs only after a successful lookup. If nothing matches, nothing is deleted and
                // the method returns false.
                _btrStatus = DeleteLast();

                if (_btrStatus != BtrStatus.NoError)
                {
                    return false;
                }
                else
                    return true;
            }
            return false;
        }

        /// <summary>
        /// On success the buffer is copied back into the caller's object. On failure the object
        /// keeps the values that were sent.
        /// </summary>
        public BtrStatus Insert(ref Suspect2 commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        public bool InsertOrUpdate(Suspect2 commonObject, short keyNumber = 0)
        {
            // Exists overwrites or clears the object it is given, so it runs on a copy.
            // The update or insert then writes the caller's values, not the looked-up record.
            Suspect2 tempcommonObject = new Suspect2();
            tempcommonObject.tRecBuffer = commonObject.tRecBuffer;
            return Exists(ref tempcommonObject, keyNumber) ? (Update(ref commonObject) == BtrStatus.NoError) : (Insert(ref commonObject) == BtrStatus.NoError);
        }
        
        /// <summary>
        /// Writes the record and, only when an insert succeeds, takes a multi-record lock on it.
        /// </summary>
        public BtrStatus SaveAndLockMulti(Suspect2 commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.MultiRecord);
        }
        
        public BtrStatus SaveAndLockSingle(Suspect2 commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.SingleRecord);
        }

        /// <summary>
        /// Sends the caller's buffer as the new contents of the record. The object is refreshed
        /// only when the status is `NoError`.
        /// </summary>
        public BtrStatus Update(ref Suspect2 commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord();
            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Chooses between update and insert by the `_btrStatus` left from the previous call. A
        /// prior successful read leads to an update; any earlier failure, such as not found, leads
        /// to an insert.
        /// </summary>
        private BtrStatus Save(Suspect2 commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // Only None, SingleRecord and MultiRecord are accepted as lock types.
            if (lockType != BtrOpCode.None && lockType != BtrOpCode.SingleRecord && lockType != BtrOpCode.MultiRecord)
            {
                throw new System.ArgumentOutOfRangeException("lockType");
            }
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            if (_btrStatus == BtrStatus.NoError)
            {
                _btrStatus = _datFile.UpdateRecord();
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.NoError)
                {
                    // A lock is requested only after a successful insert, and `LockSingleRecord`
                    // and `LockMultiRecord` may throw `RecordLockedException` from here.
                    switch (lockType)
                    {
                        case BtrOpCode.SingleRecord:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.MultiRecord:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }
        
        /// <summary>
        /// Copies the buffer back whatever the status, then throws if the base reports the record
        /// as already locked. Otherwise it returns true only for `NoError`.
        /// </summary>
        public bool LockMultiRecord(ref Suspect2 commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }

            return (_btrStatus == BtrStatus.NoError);
        }

        /// <summary>
        /// Behaves like `LockMultiRecord` but requests a single-record lock. The buffer is
        /// refreshed even when the lock fails.
        /// </summary>
        public bool LockSingleRecord(ref Suspect2 commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }

            return _btrStatus == BtrStatus.NoError;
        }
        #endregion
    }
}
