/*
 * Reads and writes N5_Exprt records in a keyed data file through the file handle and status field
 * inherited from _BaseDALC. Each operation copies the object's tRecBuffer into the file's record
 * buffer, runs one file call, stores its result in _btrStatus and, for reads, copies the record
 * found back into the object or clears it. The file must be opened, through the constructor or
 * OpenFile, before any other call. Some methods read the status or file position left by the
 * previous call, so the order of calls on one instance matters. GetList walks one key in order and
 * returns copies of the records that match a partial filter.
 */
using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// One instance wraps one open data file; _btrStatus always holds the outcome of the most
    /// recent file call made through it.
    /// </summary>
    public class N5_ExprtDALC : _BaseDALC
    {
        public N5_ExprtDALC() { }

        /// <summary>
        /// Opens the file straight away and turns any status other than Success into an exception,
        /// so a constructed instance always has an open file.
        /// </summary>
        public N5_ExprtDALC(string datFileName,
                                string userId = " ",
                                bool enableTimestamp = true,
                                BtrFileMode accessMode = BtrFileMode.Normal,
                                int cacheTimeout = -1,
                                string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // FileNotFound gets its own exception type carrying the file name; every other failure
            // becomes a generic IOException that includes the status text.
            switch (_btrStatus)
            {
                case BtrStatus.Success:
                    // no need to do anything -- constructor is done processing...
                    break;
                case BtrStatus.FileNotFound:
                    throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }

        /// <summary>
        /// Forwards to the base overload with the eight trailing arguments fixed at -1, then keeps
        /// and returns the resulting status.
        /// </summary>
        public BtrStatus OpenFile(string datFileName,
                                  BtrFileMode accessMode = BtrFileMode.Normal,
                                  int cacheTimeout = -1,
                                  bool enableTimestamp = true,
                                  string userId = " ",
                                  string systemId = " ")
        {
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, -1, -1, -1, -1);
            return _btrStatus;
        }

        /// <summary>
        /// Same as Get; on success the file is positioned on the matching record, which Delete and
        /// InsertOrUpdate rely on.
        /// </summary>
        public bool Exists(ref N5_Exprt commonObject,
                           short keyNumber = 0)
        {
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// True only when an equal lookup on the given key returns Success; on failure the object's
        /// record is cleared.
        /// </summary>
        public bool Get(ref N5_Exprt commonObject,
                        short keyNumber = 0)
        {
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.Success;
        }

        /// <summary>
        /// The object's current field values are the search key; on success they are replaced by
        /// the full stored record.
        /// </summary>
        public BtrStatus GetEqual(ref N5_Exprt commonObject,
                                  short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// The positional reads (first, greater, last, less and their variants) all share
        /// ExecuteBtrieveGetOperation, so each one overwrites the object on success and clears it
        /// on failure.
        /// </summary>
        public BtrStatus GetFirst(ref N5_Exprt commonObject,
                                  short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref N5_Exprt commonObject,
                                    short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref N5_Exprt commonObject,
                                           short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref N5_Exprt commonObject,
                                 short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref N5_Exprt commonObject,
                                 short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref N5_Exprt commonObject,
                                        short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Key -1 returns every record in key 0 order and ignores commonObject; keys 0, 1 and 2
        /// start at the first record not less than commonObject's key and collect records while
        /// they match it.
        /// </summary>
        public List<N5_Exprt> GetList(N5_Exprt commonObject,
                                      short keyNumber)
        {
            // Only -1 and non-negative keys get past this point; keys above 2 fail later, in the
            // default case.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            var results = new List<N5_Exprt>();
            var isMatch = true;

            // A full scan needs no search values, so commonObject may be null only on this path.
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
                
                // Loads the filter record so GetGreaterOrEqual searches on its key fields.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // The loop ends at the first failed read or at the first non-matching record. If the
            // opening read fails, an empty list comes back, even for a key number that would
            // otherwise throw.
            while (_btrStatus == BtrStatus.Success && isMatch)
            {
                // A temporary view of the current record, used only for comparisons and disposed
                // every pass; the objects added to results are separate copies made by
                // GetRecordData.
                using (var compareCommonObject = new N5_Exprt{tRecBuffer = _datFile.Record.ValueRaw})
                {
                    // The `break` inside each nested `if` leaves the switch, not the loop. Setting
                    // isMatch false then ends the whole scan rather than skipping one record.
                    switch (keyNumber)
                    {
                        case -1:
                            results.Add(GetRecordData());
                            break;
                        // The leading field of the filter (Year here, DeptState for keys 1 and 2)
                        // must always match. Each later field is checked only when it is non-blank
                        // in the filter. All comparisons are trimmed and case-insensitive.
                        // Example: a filter with Year "2021", DeptState "TX" and other fields
                        // blank collects records with Year " 2021" and DeptState "tx". The first
                        // record with Year 2021 and DeptState "OK" stops the scan, even if later
                        // records would match.
                        case 0:
                            if (compareCommonObject.Year.Trim().ToUpper() == commonObject.Year.Trim().ToUpper())
                            {
                                if (compareCommonObject.Month.Trim().ToUpper() != commonObject.Month.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.Month.Trim()))
                                {
                                    isMatch = false;
                                    break;
                                }                                
                                if (compareCommonObject.DeptState.Trim().ToUpper() != commonObject.DeptState.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.DeptState.Trim()))
                                {
                                    isMatch = false;
                                    break;
                                }                                
                                if (compareCommonObject.DeptFDID.Trim().ToUpper() != commonObject.DeptFDID.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.DeptFDID.Trim()))
                                {
                                    isMatch = false;
                                    break;
                                }                                
                                if (compareCommonObject.IncidentNum.Trim().ToUpper() != commonObject.IncidentNum.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.IncidentNum.Trim()))
                                {
                                    isMatch = false;
                                    break;
                                }                                
                                if (compareCommonObject.Action.Trim().ToUpper() != commonObject.Action.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.Action.Trim()))
                                {
                                    isMatch = false;
                                    break;
                                }                                
                                results.Add(GetRecordData());
                            }
                            else
                            {
                                // The leading field differs, so the scan has run past the records
                                // for this filter value and stops.
                                isMatch = false;
                            }
                            break;
                        // Key 1 leads with DeptState and also checks DeptFDID, IncidentNum, Action
                        // and ExportedYN.
                        case 1:
                            if (compareCommonObject.DeptState.Trim().ToUpper() == commonObject.DeptState.Trim().ToUpper())
                            {
                                if (compareCommonObject.DeptFDID.Trim().ToUpper() != commonObject.DeptFDID.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.DeptFDID.Trim()))
                                {
                                    isMatch = false;
                                    break;
                                }
                                if (compareCommonObject.IncidentNum.Trim().ToUpper() != commonObject.IncidentNum.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.IncidentNum.Trim()))
                                {
                                    isMatch = false;
                                    break;
                                }
                                if (compareCommonObject.Action.Trim().ToUpper() != commonObject.Action.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.Action.Trim()))
                                {
                                    isMatch = false;
                                    break;
                                }
                                if (compareCommonObject.ExportedYN.Trim().ToUpper() != commonObject.ExportedYN.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.ExportedYN.Trim()))
                                {
                                    isMatch = false;
                                    break;
                                }
                                results.Add(GetRecordData());
                            }
                            else
                            {
                                isMatch = false;
                            }
                            break;
                        // Key 2 leads with DeptState and also checks DeptFDID, Year, Month,
                        // IncidentNum and Action.
                        case 2:
                            if (compareCommonObject.DeptState.Trim().ToUpper() == commonObject.DeptState.Trim().ToUpper())
                            {
                                if (compareCommonObject.DeptFDID.Trim().ToUpper() != commonObject.DeptFDID.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.DeptFDID.Trim()))
                                {
                                    isMatch = false;
                                    break;
                                }
                                if (compareCommonObject.Year.Trim().ToUpper() != commonObject.Year.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.Year.Trim()))
                                {
                                    isMatch = false;
                                    break;
                                }
                                if (compareCommonObject.Month.Trim().ToUpper() != commonObject.Month.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.Month.Trim()))
                                {
                                    isMatch = false;
                                    break;
                                }
                                if (compareCommonObject.IncidentNum.Trim().ToUpper() != commonObject.IncidentNum.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.IncidentNum.Trim()))
                                {
                                    isMatch = false;
                                    break;
                                }
                                if (compareCommonObject.Action.Trim().ToUpper() != commonObject.Action.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.Action.Trim()))
                                {
                                    isMatch = false;
                                    break;
                                }
                                results.Add(GetRecordData());
                            }
                            else
                            {
                                isMatch = false;
                            }
                            break;
                        // Reached only for key numbers above 2, and only after the opening read
                        // found a record.
                        default:
                            throw new ArgumentException(string.Format("Invalid keyNumber parameter specified.  Key[{0}]", keyNumber.ToString()));
                    }
                }

                // Advances along the same key used to position the scan (key 0 for a full scan),
                // so records come back in that key's order.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return results;
        }

        /// <summary>
        /// Continues from the file's current position on the key, so a read on that key must come
        /// first.
        /// </summary>
        public BtrStatus GetNext(ref N5_Exprt commonObject,
                                 short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref N5_Exprt commonObject,
                                     short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Reads the bookmarked record directly by its stored position and key, copying it into the
        /// object on success or clearing the object on failure.
        /// </summary>
        public BtrStatus GoToBookMark(ref N5_Exprt commonObject)
        {
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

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

            // With no bookmark set, the object is left untouched and the status is set to
            // InvalidRecordAddress.
            _btrStatus = BtrStatus.InvalidRecordAddress;
            return _btrStatus;
        }

        /// <summary>
        /// Physical step operations take no key; the keyNumber parameter keeps its default and is
        /// not passed on.
        /// </summary>
        public BtrStatus StepFirst(ref N5_Exprt commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        public BtrStatus StepLast(ref N5_Exprt commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        public BtrStatus StepNext(ref N5_Exprt commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        public BtrStatus StepPrevious(ref N5_Exprt commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        /// <summary>
        /// Builds a new N5_Exprt from the current record buffer; each one GetList returns is owned
        /// by the caller.
        /// </summary>
        private N5_Exprt GetRecordData()
        {
            var commonObject = new N5_Exprt {tRecBuffer = _datFile.Record.ValueRaw};
            return commonObject;
        }

        /// <summary>
        /// Shared by every public read. The record buffer is loaded from the object first because
        /// keyed reads take their search values from it.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation,
                                                     ref N5_Exprt commonObject,
                                                     short keyNumber = 0)
        {
            // Without this copy the keyed reads would search with whatever record the previous
            // call left in the buffer.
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

            // A successful read copies the stored record back into the caller's object.
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                // A failed read clears the object, so its original search values are lost; callers
                // that still need them must copy them first, as InsertOrUpdate does.
                commonObject.tClearRec();
            }

            return _btrStatus;
        }

        /// <summary>
        /// Deletes only after an equal lookup on the key succeeds and positions the file. Returns
        /// false both when no record matches and when DeleteLast fails.
        /// </summary>
        public bool Delete(N5_Exprt commonObject,
                           short keyNumber = 0)
        {
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();

                if (_btrStatus == BtrStatus.Success)
                {
                    return true;
                }

                return false;
            }

            return false;
        }

        /// <summary>
        /// On success the object takes back the record buffer as the file holds it after the
        /// insert; on failure the object is left unchanged, unlike the read methods.
        /// </summary>
        public BtrStatus Insert(ref N5_Exprt commonObject)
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
        /// Updates the record with a matching key, or inserts it when none exists.
        /// </summary>
        public bool InsertOrUpdate(N5_Exprt commonObject, short keyNumber = 0)
        {
            // Exists overwrites or clears commonObject, so the caller's values are copied into
            // updateObj beforehand and written from there.
            N5_Exprt updateObj = new N5_Exprt();
            updateObj.tRecBuffer = commonObject.tRecBuffer;
            // A successful lookup leaves the file on the existing record, and Update follows
            // directly, before any other file call.
            if (Exists(ref commonObject, keyNumber))
            {
                // record already exists...
                return Update(ref updateObj) == BtrStatus.Success;
            }

            return Insert(ref updateObj) == BtrStatus.Success;
        }

        /// <summary>
        /// Inserts and applies a multi-record lock; if the last call on this instance succeeded, it
        /// updates instead (see Save).
        /// </summary>
        public BtrStatus SaveAndLockMulti(N5_Exprt commonObject,
                                          short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.SaveAndLockMulti);
        }

        public BtrStatus SaveAndLockSingle(N5_Exprt commonObject,
                                           short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.SaveAndLockSingle);
        }

        /// <summary>
        /// Writes the object over the current record with the fixed argument -1; the file must
        /// already be positioned, usually by a successful read.
        /// </summary>
        public BtrStatus Update(ref N5_Exprt commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord(-1);

            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Chooses between update and insert from the status of the previous call on this instance,
        /// not from a lookup of its own. After a successful read it updates; after a failed or
        /// missing read it inserts.
        /// </summary>
        private BtrStatus Save(N5_Exprt commonObject,
                               short keyNumber = 0,
                               BtrOpCode lockType = BtrOpCode.Unknown)
        {
            // Unknown means save without locking; any other operation code is rejected.
            if (lockType != BtrOpCode.Unknown &&
                lockType != BtrOpCode.SaveAndLockMulti &&
                lockType != BtrOpCode.SaveAndLockSingle)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // No lock is taken on this update path, whatever lockType is.
            if (_btrStatus == BtrStatus.Success)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                // After a successful insert, the requested lock runs and its status replaces
                // _btrStatus, so Save returns the lock result. The lock methods' bool result is
                // ignored, and they may throw RecordLockedException.
                if (_btrStatus == BtrStatus.Success)
                {
					switch (lockType)
					{
						case BtrOpCode.SaveAndLockSingle:
							LockSingleRecord(ref commonObject, keyNumber);
							break;
						case BtrOpCode.SaveAndLockMulti:
							LockMultiRecord(ref commonObject, keyNumber);
							break;
					}
                }
            }

            return _btrStatus;
        }

        /// <summary>
        /// Locks the record found by the key in the object's buffer, allowing more than one lock,
        /// and returns true on Success.
        /// </summary>
        public bool LockMultiRecord(ref N5_Exprt commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The object is refreshed from the record buffer whether or not the lock succeeded.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A record that another user holds is reported by exception rather than by the false
            // return value.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return _btrStatus == BtrStatus.Success;
        }

        /// <summary>
        /// Same sequence as LockMultiRecord, using the single-record lock call.
        /// </summary>
        public bool LockSingleRecord(ref N5_Exprt commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return _btrStatus == BtrStatus.Success;
        }

    }
}
