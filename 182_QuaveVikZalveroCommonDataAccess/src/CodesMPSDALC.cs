/*
 * Reads and writes CodesMPS records through the shared `_datFile` record buffer and keeps the last
 * status in `_btrStatus`. Each keyed read copies the caller's `tRecBuffer` into that buffer, runs
 * one positioning operation, then copies the found record back or clears the caller's object.
 * `GetList` positions once and walks forward on the same key while the stored fields still match
 * the caller's values. `Delete` and `InsertOrUpdate` first look the record up with `GetEqual`.
 * `Save` picks update or insert from whatever status the previous call left, so it must follow a
 * read of the same record.
 */
using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Relies on `_datFile`, `_btrStatus`, `DeleteLast` and `RecordWasLocked`, none of which are
    /// declared here, so all of them come from `_BaseDALC`; every method below shares that one
    /// record buffer and status.
    /// </summary>
    public class CodesMPSDALC : _BaseDALC
    { 
        #region Constructors 

        /// <summary>
        /// Opens no file, so `OpenFile` must be called before any other method, since all of them
        /// go through `_datFile`.
        /// </summary>
        public CodesMPSDALC()
        {
            /* Constructor does nothing. */
        }

        /// <summary>
        /// Opens the file at once and turns any failing status into an exception, so a successfully
        /// constructed object always has an open file.
        /// </summary>
        public CodesMPSDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // `NoDatFile` becomes a `FileNotFoundException` carrying the path; any other status
            // besides `NoError` becomes an `IOException` whose message includes the status name.
            switch (_btrStatus)
            {
                case BtrStatus.NoError:
                    break;
                case BtrStatus.NoDatFile:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }
        #endregion

        #region Public Methods 

        /// <summary>
        /// Stores the result in `_btrStatus` as well as returning it, so a later `Save` sees the
        /// open status if no read comes in between.
        /// </summary>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ",
            string systemId = " ")
        {
            // The eight trailing numbers are fixed constants handed unchanged to the base
            // `OpenFile` overload.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 188, 196, 200, -1, 121, 129, 133, 140);
            return _btrStatus;
        }

        /// <summary>
        /// Same as `Get`: a hit overwrites the caller's buffer with the stored record and a miss
        /// clears it, which `Delete` and `InsertOrUpdate` depend on.
        /// </summary>
        public bool Exists(ref CodesMPS commonObject, short keyNumber = 0)
        {
            return (Get(ref commonObject, keyNumber));
        }

        public bool Get(ref CodesMPS commonObject, short keyNumber = 0)
        {
            // Every status other than `NoError` collapses to false, so "not found" and a file
            // error look the same to the caller.
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError);
        }

        public BtrStatus GetEqual(ref CodesMPS commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref CodesMPS commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref CodesMPS commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref CodesMPS commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref CodesMPS commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref CodesMPS commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref CodesMPS commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns the records that match `commonObject` on the chosen key, scanning forward from
        /// the first record at or after its key values and stopping at the first record that fails
        /// the rules below or at the first failing read. In each key's first field, Table in keys
        /// 1, 2, 3 and 5, AgencyCode in key 0 and ModifiedDate in key 4, values must equal after
        /// trimming and upper-casing. A later field that is blank in `commonObject` matches
        /// anything. With key -1 all records are returned in key 0 order.
        /// </summary>
        public List<CodesMPS> GetList(CodesMPS commonObject, short keyNumber)
        {
            // Values below -1 are rejected here. Values above 5 only reach the throwing default
            // inside the loop, so if positioning fails first, such a key returns an empty list
            // instead.
            if (keyNumber < -1) throw new ArgumentOutOfRangeException("keyNumber");

            var result = new List<CodesMPS>();
            var isMatch = true;

            if (keyNumber == -1)
            {
                // With key -1, `commonObject` is never read and may be null.
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                if (ReferenceEquals(commonObject, null)) throw new ArgumentNullException("commonObject");
                // The start position comes from the key fields in the caller's buffer, so blank
                // trailing fields sort low and the scan starts at the first record with the
                // leading fields.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus =  _datFile.GetGreaterOrEqual(keyNumber);
            }

            while (_btrStatus == BtrStatus.NoError && isMatch)
            {
                // The temporary object is used only to read fields for comparison; each added
                // record is a separate copy made by `GetRecordData`.
                using (var tempCodesMPS = new CodesMPS())
                {
                    tempCodesMPS.tRecBuffer = _datFile.Record.ValueRaw;
                    switch (keyNumber)
                    {
                        case -1: 
                            // Get all records.
                            result.Add(GetRecordData());
                            break;
                        // A `break` inside an `if` leaves the switch without adding the record;
                        // the scan then stops only if `isMatch` was set to false.
                        case 0: // AGENCY, TABLE, KEYCODE
                            if (tempCodesMPS.AgencyCode.Trim().ToUpper() != commonObject.AgencyCode.Trim().ToUpper())
                            {
                                isMatch = false;
                                break;
                            }
                            if (tempCodesMPS.Table.Trim().ToUpper() != commonObject.Table.Trim().ToUpper())
                            {
                                // A blank Table in the query makes a Table mismatch acceptable, so
                                // with only AgencyCode given, every table of that agency is
                                // returned.
                                if (!String.IsNullOrEmpty(commonObject.Table.Trim()))
                                {
                                    isMatch = false;
                                    break;
                                }
                            }
                            if (tempCodesMPS.KeyCode.Trim().ToUpper() != commonObject.KeyCode.Trim().ToUpper())
                            {
                                if (!String.IsNullOrEmpty(commonObject.KeyCode.Trim()))
                                {
                                    // Example: AgencyCode "A", Table blank, KeyCode "X". A record
                                    // with KeyCode "Y" is skipped, but the scan continues because
                                    // Table is blank. With Table "T" given, the same mismatch ends
                                    // the scan.
                                    isMatch = String.IsNullOrEmpty(commonObject.Table.Trim());
                                    break;
                                }
                            }

                            result.Add(GetRecordData());

                            break;
                        // Table must match exactly; a blank Jur returns every record of that table
                        // from the start position on.
                        case 1: // TABLE, JUR
                            if (tempCodesMPS.Table.Trim().ToUpper() != commonObject.Table.Trim().ToUpper())
                            {
                                isMatch = false;
                                break;
                            }
                            if (tempCodesMPS.Jur.Trim().ToUpper() != commonObject.Jur.Trim().ToUpper())
                            {
                                if (!String.IsNullOrEmpty(commonObject.Jur.Trim()))
                                {
                                    isMatch = false;
                                    break;
                                }
                            }

                            result.Add(GetRecordData());

                            break;
                        // Troop and Barracks are each optional, but once one is given, the first
                        // stored record that differs ends the scan rather than being skipped.
                        case 2: // TABLE, TROOP, BARRACKS
                            if (tempCodesMPS.Table.Trim().ToUpper() != commonObject.Table.Trim().ToUpper())
                            {
                                isMatch = false;
                                break;
                            }
                            if (tempCodesMPS.Troop.Trim().ToUpper() != commonObject.Troop.Trim().ToUpper())
                            {
                                if (!String.IsNullOrEmpty(commonObject.Troop.Trim()))
                                {
                                    isMatch = false;
                                    break;
                                }
                            }
                            if (tempCodesMPS.Barracks.Trim().ToUpper() != commonObject.Barracks.Trim().ToUpper())
                            {
                                if (!String.IsNullOrEmpty(commonObject.Barracks.Trim()))
                                {
                                    isMatch = false;
                                    break;
                                }
                            }

                            result.Add(GetRecordData());

                            break;
                        // Example: Table "T", C1 "K", the rest blank, returns consecutive records
                        // with Table T and C1 K, stopping at the first whose C1 differs.
                        case 3: // TABLE, C1, JUR, A6, E1
                            if (tempCodesMPS.Table.Trim().ToUpper() != commonObject.Table.Trim().ToUpper())
                            {
                                isMatch = false;
                                break;
                            }
                            if (tempCodesMPS.C1.Trim().ToUpper() != commonObject.C1.Trim().ToUpper())
                            {
                                if (!String.IsNullOrEmpty(commonObject.C1.Trim()))
                                {
                                    isMatch = false;
                                    break;
                                }
                            }
                            if (tempCodesMPS.Jur.Trim().ToUpper() != commonObject.Jur.Trim().ToUpper())
                            {
                                if (!String.IsNullOrEmpty(commonObject.Jur.Trim()))
                                {
                                    isMatch = false;
                                    break;
                                }
                            }
                            if (tempCodesMPS.A6.Trim().ToUpper() != commonObject.A6.Trim().ToUpper())
                            {
                                if (!String.IsNullOrEmpty(commonObject.A6.Trim()))
                                {
                                    isMatch = false;
                                    break;
                                }
                            }
                            if (tempCodesMPS.E1.Trim().ToUpper() != commonObject.E1.Trim().ToUpper())
                            {
                                if (!String.IsNullOrEmpty(commonObject.E1.Trim()))
                                {
                                    isMatch = false;
                                    break;
                                }
                            }

                            result.Add(GetRecordData());

                            break;
                        // ModifiedDate must match exactly and ModifiedTime is optional, so a blank
                        // time lists every record changed on that date.
                        case 4: // MODIFIEDDATE, MODIFIEDTIME
                            if (tempCodesMPS.ModifiedDate.Trim().ToUpper() != commonObject.ModifiedDate.Trim().ToUpper())
                            {
                                isMatch = false;
                                break;
                            }
                            if (tempCodesMPS.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper())
                            {
                                if (!String.IsNullOrEmpty(commonObject.ModifiedTime.Trim()))
                                {
                                    isMatch = false;
                                    break;
                                }
                            }

                            result.Add(GetRecordData());

                            break;
                        // Same rules as key 3, with D in place of C1.
                        case 5: // TABLE, D, JUR, A6, E1
                            if (tempCodesMPS.Table.Trim().ToUpper() != commonObject.Table.Trim().ToUpper())
                            {
                                isMatch = false;
                                break;
                            }
                            if (tempCodesMPS.D.Trim().ToUpper() != commonObject.D.Trim().ToUpper())
                            {
                                if (!String.IsNullOrEmpty(commonObject.D.Trim()))
                                {
                                    isMatch = false;
                                    break;
                                }
                            }
                            if (tempCodesMPS.Jur.Trim().ToUpper() != commonObject.Jur.Trim().ToUpper())
                            {
                                if (!String.IsNullOrEmpty(commonObject.Jur.Trim()))
                                {
                                    isMatch = false;
                                    break;
                                }
                            }
                            if (tempCodesMPS.A6.Trim().ToUpper() != commonObject.A6.Trim().ToUpper())
                            {
                                if (!String.IsNullOrEmpty(commonObject.A6.Trim()))
                                {
                                    isMatch = false;
                                    break;
                                }
                            }
                            if (tempCodesMPS.E1.Trim().ToUpper() != commonObject.E1.Trim().ToUpper())
                            {
                                if (!String.IsNullOrEmpty(commonObject.E1.Trim()))
                                {
                                    isMatch = false;
                                    break;
                                }
                            }

                            result.Add(GetRecordData());

                            break;
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    }
                }

                // Key -1 keeps walking key 0 so the scan order matches the `GetFirst(0)` that
                // started it.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return (result);
        }

        public BtrStatus GetNext(ref CodesMPS commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref CodesMPS commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Reads the record at the base class's bookmark using the key saved with it. If no
        /// bookmark is set, it returns `DatHandleNotSet` without touching `commonObject`.
        /// </summary>
        public BtrStatus GoToBookMark(ref CodesMPS commonObject)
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
                return (_btrStatus);
            }
            _btrStatus = BtrStatus.DatHandleNotSet;
            return (_btrStatus);
        }

        /// <summary>
        /// The Step operations ignore keys and walk the file's own record order; the 0 passed on is
        /// not used by them.
        /// </summary>
        public BtrStatus StepFirst(ref CodesMPS commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
        }

        public BtrStatus StepLast(ref CodesMPS commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
        }

        public BtrStatus StepNext(ref CodesMPS commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
        }

        public BtrStatus StepPrevious(ref CodesMPS commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
        }
        #endregion

        #region Private Methods 

        #region BuildCommonObject 

        /// <summary>
        /// Builds a fresh object from the current record buffer; call it only right after a
        /// successful read so the buffer holds the intended record.
        /// </summary>
        private CodesMPS GetRecordData()
        {
            var commonObject = new CodesMPS();
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return (commonObject);
        }

        /// <summary>
        /// Runs every positioning read the same way; an operation not listed leaves `_btrStatus` as
        /// the previous call left it.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref CodesMPS commonObject, short keyNumber = 0)
        {
            // Must come first: keyed searches such as `GetEqual` take their search values from
            // this buffer.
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
            // Clearing on failure keeps a caller from mistaking the old contents for a found
            // record.
            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                commonObject.tClearRec();
            }
            return (_btrStatus);
        }
        #endregion

        #region DataEdit Methods 

        /// <summary>
        /// The lookup loads the stored record into `commonObject` and sets the position, and the
        /// delete runs only after that lookup succeeds. It returns false both when nothing matches
        /// and when the delete fails.
        /// </summary>
        public bool Delete(CodesMPS commonObject, short keyNumber = 0)
        {
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.NoError)
                {
                    return (true);
                }
                return (false);
            }
            return (false);
        }

        /// <summary>
        /// On success the buffer is copied back so the caller sees the record as it now stands in
        /// the record buffer; on failure the caller's object is left unchanged.
        /// </summary>
        public BtrStatus Insert(ref CodesMPS commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return (_btrStatus);
        }

        /// <summary>
        /// The copy is taken before `Exists` because `Exists` replaces `commonObject`'s buffer with
        /// the stored record, or clears it on a miss. Example: a caller edits one field of a
        /// record; `Exists` reloads the old version into `commonObject`, but `localcommonObject`
        /// still holds the edit and that is what gets written.
        /// </summary>
        public bool InsertOrUpdate(CodesMPS commonObject, short keyNumber = 0)
        {
            var localcommonObject = new CodesMPS();
            localcommonObject.tRecBuffer = commonObject.tRecBuffer;
            if (Exists(ref commonObject, keyNumber))
            {
                // Update follows the successful lookup, so the current position is the record just
                // matched.
                return (Update(ref localcommonObject) == BtrStatus.NoError);
            }
            return (Insert(ref localcommonObject) == BtrStatus.NoError);
        }

        /// <summary>
        /// The `UnlockMultiRecord` code only tells `Save` to call `LockMultiRecord` after an
        /// insert.
        /// </summary>
        public BtrStatus SaveAndLockMulti(CodesMPS commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.UnlockMultiRecord);
        }

        /// <summary>
        /// The `UnlockDoubleRecord` code only tells `Save` to call `LockSingleRecord` after an
        /// insert.
        /// </summary>
        public BtrStatus SaveAndLockSingle(CodesMPS commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.UnlockDoubleRecord);
        }

        /// <summary>
        /// Writes the caller's buffer over the current position, so a read of the record to change
        /// must come before it.
        /// </summary>
        public BtrStatus Update(ref CodesMPS commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return (_btrStatus);
        }

        /// <summary>
        /// No lookup happens here: a `NoError` status from the previous operation means update the
        /// current record, and any other status means insert. Example: after `GetEqual` finds the
        /// record, `SaveAndLockSingle` updates it without locking. After `GetEqual` misses, it
        /// inserts and then locks.
        /// </summary>
        BtrStatus Save(CodesMPS commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.Error)
        {
            // Only the three accepted values are allowed; `Error`, the default, means save without
            // locking.
            if (lockType != BtrOpCode.Error && lockType != BtrOpCode.UnlockDoubleRecord && lockType != BtrOpCode.UnlockMultiRecord) throw new ArgumentOutOfRangeException("lockType");
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            if (_btrStatus == BtrStatus.NoError)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.NoError)
                {
                    switch (lockType)
                    {
                        case BtrOpCode.UnlockDoubleRecord:
                            // The lock result is not returned as a bool, but the lock overwrites
                            // `_btrStatus`, so `Save` returns the lock status. A locked record
                            // makes it throw `RecordLockedException` after the insert has already
                            // happened.
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.UnlockMultiRecord:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                        default:
                            // If locktype is anything else, then we simply
                            // don't lock the record and do nothing.
                            break;
                    }
                }
            }
            return (_btrStatus);
        }

        /// <summary>
        /// Loads the record by the caller's key values with a multi-record lock and always copies
        /// the buffer back, even on failure. `RecordWasLocked` is checked after the call and turns
        /// a lock conflict into `RecordLockedException`; any other failure just returns false.
        /// </summary>
        public bool LockMultiRecord(ref CodesMPS commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
            {
                throw new RecordLockedException(
                    "Record or file is in use and cannot be locked for editing.",
                    string.Empty,
                    string.Empty,
                    0
                );
            }
            else
            {
                return _btrStatus == BtrStatus.NoError;
            }
        }

        /// <summary>
        /// Same pattern as `LockMultiRecord`, but with a single-record lock.
        /// </summary>
        public bool LockSingleRecord(ref CodesMPS commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
            {
                throw new RecordLockedException(
                    "Record or file is in use and cannot be locked for editing.",
                    string.Empty,
                    string.Empty,
                    0
                );
            }
            else
            {
                return _btrStatus == BtrStatus.NoError;
            }
        }
        #endregion
        #endregion
    }
}
