/*
 * Reads and writes CodesRMS records in a keyed data file. The data file is opened through the
 * shared base class, and every call then goes through one record buffer on that file. Each read
 * copies the caller's object buffer into that record, runs a keyed or step operation, then copies
 * the result back on success or clears the object on failure. The status of the last operation is
 * kept in _btrStatus and is shared across calls, so Save depends on what ran just before it.
 * GetList walks the file forward from a starting key and gathers matching records until a field
 * stops matching.
 */
using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    public class CodesRMSDALC : _BaseDALC
    {
        public CodesRMSDALC()
        {
        }

        /// <summary>
        /// Opens the file at once and turns any non-success status into an exception. A missing
        /// file raises FileNotFoundException, and any other failure raises IOException with the
        /// status in its message, so a constructed instance always has an open file. The
        /// parameterless constructor leaves the file unopened, so OpenFile must be called before
        /// any other member.
        /// </summary>
        public CodesRMSDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = 0, int cacheTimeout = -1, string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            switch (_btrStatus)
            {
                case BtrStatus.Success:
                    break;
                case BtrStatus.FileNotFoundError:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
            }
        }

        /// <summary>
        /// Stores the open status in _btrStatus as well as returning it, so later code that checks
        /// _btrStatus sees the open result. The eight fixed integers are passed through unchanged
        /// to the base overload.
        /// </summary>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = 0, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            _btrStatus = OpenFile(
                            datFileName,
                            accessMode,
                            cacheTimeout,
                            enableTimestamp,
                            userId,
                            systemId,
                            298,
                            306,
                            310,
                            317,
                            216,
                            224,
                            228,
                            235);
            return _btrStatus;
        }
        #region GET

        /// <summary>
        /// Works exactly like Get: a GetEqual on the given key. On a hit, commonObject is filled
        /// with the stored record. On a miss, it is cleared with tClearRec. Callers that only want
        /// a yes or no still lose their buffer contents.
        /// </summary>
        public bool Exists(ref CodesRMS commonObject, short keyNumber = 0)
        {
            return Get(ref commonObject, keyNumber);
        }

        public bool Get(ref CodesRMS commonObject, short keyNumber = 0)
        {
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.Success;
        }

        public BtrStatus GetEqual(ref CodesRMS commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref CodesRMS commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref CodesRMS commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref CodesRMS commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref CodesRMS commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref CodesRMS commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref CodesRMS commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns every record from a start point forward that matches the filter in commonObject.
        /// keyNumber -1 lists the whole file in key 0 order without filtering. Key 0 and key 1
        /// filter on their fields, compared after Trim and ToUpper. Any other non-negative key
        /// throws ArgumentException, but only once a first record has been read; an empty or
        /// unreadable start returns an empty list.
        /// </summary>
        public List<CodesRMS> GetList(CodesRMS commonObject, short keyNumber)
        {
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            List<CodesRMS> list = new List<CodesRMS>();
            bool useResults = true;

            //Start at the beginning
            if (keyNumber == -1)
            {
                // With keyNumber -1, commonObject is never read, so null is allowed here and only
                // checked on the keyed path.
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

                // Positions the file at the first record whose key is at or above the caller's
                // values. Records that sort below the filter are never visited.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            while (_btrStatus == BtrStatus.Success && useResults)
            {
                using (CodesRMS tempCommonObject = new CodesRMS())
                {
                    // tempCommonObject only exposes the current record's fields for comparison and
                    // is disposed each pass. Each list entry is a separate object built by
                    // GetRecordData.
                    tempCommonObject.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1:
                            list.Add(GetRecordData());
                            break;
                        // Agency must match or the walk ends. A blank Table or KeyCode in the
                        // filter matches anything. A break inside the inner if leaves only the
                        // switch, so the loop still advances unless useResults was cleared.
                        case 0: //Agency/Table/KeyCode
                            if (tempCommonObject.AgencyCode.Trim().ToUpper() == commonObject.AgencyCode.Trim().ToUpper())
                            {
                                if (tempCommonObject.Table.Trim().ToUpper() != commonObject.Table.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Table.Trim()))
                                {
                                    useResults = false;
                                    break;
                                }

                                if (tempCommonObject.KeyCode.Trim().ToUpper() != commonObject.KeyCode.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.KeyCode.Trim()))
                                {
                                    // A KeyCode mismatch ends the walk only when a Table was
                                    // given. With a blank Table, the record is skipped and
                                    // scanning continues across the agency. Example: filter A /
                                    // blank / X over A/T1/X, A/T1/Y, A/T2/X, B/T1/X adds the two X
                                    // rows in A, skips A/T1/Y, and stops at B.
                                    useResults = string.IsNullOrEmpty(commonObject.Table.Trim());
                                    break;
                                }

                                list.Add(GetRecordData());
                            }
                            else
                            {
                                useResults = false;
                            }
                            break;
                        // ModifiedDate must match exactly; a non-blank ModifiedTime that differs
                        // ends the walk rather than skipping the record.
                        case 1: //Modified date/Time
                            if (tempCommonObject.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper())
                            {
                                if (tempCommonObject.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ModifiedTime.Trim()))
                                {
                                    useResults = false;
                                    break;
                                }

                                list.Add(GetRecordData());
                            }
                            else
                            {
                                useResults = false;
                            }
                            break;
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    }
                }

                // Advances along the same key used for the start, key 0 for a full listing. A
                // non-success status, such as reaching the end of the file, ends the loop.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }
            return list;
        }

        public BtrStatus GetNext(ref CodesRMS commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref CodesRMS commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Jumps to the bookmark stored on the data file, using the key saved with it. If no
        /// bookmark is set, the status becomes BookmarkNotAvailable and commonObject is left
        /// untouched, unlike a failed read, which clears it.
        /// </summary>
        public BtrStatus GoToBookMark(ref CodesRMS commonObject)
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
            _btrStatus = BtrStatus.BookmarkNotAvailable;
            return _btrStatus;
        }

        /// <summary>
        /// Step operations take no key; the keyNumber argument of ExecuteBtrieveGetOperation is
        /// left at its default and ignored.
        /// </summary>
        public BtrStatus StepFirst(ref CodesRMS commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        public BtrStatus StepLast(ref CodesRMS commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        public BtrStatus StepNext(ref CodesRMS commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        public BtrStatus StepPrevious(ref CodesRMS commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        /// <summary>
        /// Builds a fresh object from the current record, so entries added by GetList do not share
        /// the disposed temporary object.
        /// </summary>
        private CodesRMS GetRecordData()
        {
            CodesRMS result = new CodesRMS();
            result.tRecBuffer = _datFile.Record.ValueRaw;
            return result;
        }

        /// <summary>
        /// Central read path for every Get and Step method. The caller's buffer is loaded first
        /// because keyed reads take their search values from the record. _btrStatus is overwritten
        /// by the operation.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref CodesRMS commonObject, short keyNumber = 0)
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
            // On failure the object is cleared, not left with the search key, so callers that
            // retry must set their key fields again.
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

        #endregion GET

        #region UPDATE
        /// <summary>
        /// Exists loads the matching record through GetEqual before DeleteLast runs, and the same
        /// object is used, so the caller's instance is refilled on a hit or cleared on a miss.
        /// Returns false both when no record matches and when the delete fails.
        /// </summary>
        public bool Delete(CodesRMS commonObject, short keyNumber = 0)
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

        public BtrStatus Insert(ref CodesRMS commonObject)
        {
            // On success the record returned by the file is copied back, so any values the file
            // sets on insert reach the caller.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// The caller's buffer is taken into commonObject2 before Exists runs. Exists replaces
        /// commonObject's contents with the stored record on a hit, or clears them on a miss. The
        /// following Update or Insert is done from commonObject2, so the caller's own values are
        /// what get written.
        /// </summary>
        public bool InsertOrUpdate(CodesRMS commonObject, short keyNumber = 0)
        {
            CodesRMS commonObject2 = new CodesRMS();
            commonObject2.tRecBuffer = commonObject.tRecBuffer;

            if (Exists(ref commonObject, keyNumber) == true)
            {
                return Update(ref commonObject2) == BtrStatus.Success;
            }
            else
            {
                return Insert(ref commonObject2) == BtrStatus.Success;
            }
        }

        /// <summary>
        /// Because Save picks update or insert from the current _btrStatus, the outcome depends on
        /// whatever call on this instance ran last, for example a Get just before this one.
        /// </summary>
        public BtrStatus SaveAndLockMulti(CodesRMS commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.SingleTransactionMulti);
        }

        public BtrStatus SaveAndLockSingle(CodesRMS commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.SingleTransaction);
        }

        /// <summary>
        /// No key is passed and no lookup is made. The buffer is handed straight to UpdateRecord,
        /// as InsertOrUpdate does right after Exists.
        /// </summary>
        public BtrStatus Update(ref CodesRMS commonObject)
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
        /// Chooses update or insert from the status of the previous operation on this instance, not
        /// from a lookup of its own. A successful read just before Save means update; anything else
        /// means insert. BtrOpCode.None means save without locking, and any other value besides
        /// the two transaction codes is rejected.
        /// </summary>
        private BtrStatus Save(CodesRMS commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            if (lockType != BtrOpCode.None && lockType != BtrOpCode.SingleTransaction && lockType != BtrOpCode.SingleTransactionMulti)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }
            // The buffer is loaded on both paths, so the record written is always the one in
            // commonObject.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            if (_btrStatus == QuaveVik.Zalvero.Common.Enumerations.BtrStatus.Success)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                // A lock is taken only after a successful insert; the update path returns without
                // locking. The lock call reassigns _btrStatus, so after an insert Save returns the
                // lock status, not the insert status.
                if (_btrStatus == QuaveVik.Zalvero.Common.Enumerations.BtrStatus.Success)
                {
                    switch (lockType)
                    {
                        case BtrOpCode.SingleTransaction:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.SingleTransactionMulti:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }
            return _btrStatus;
        }

        /// <summary>
        /// The buffer is copied back whatever the status. A record reported as locked by the base
        /// RecordWasLocked check raises RecordLockedException instead of returning false.
        /// </summary>
        public bool LockMultiRecord(ref CodesRMS commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked == true)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            else
            {
                return _btrStatus == BtrStatus.Success;
            }
        }

        /// <summary>
        /// Same flow as LockMultiRecord but with the single-record lock. The buffer is copied back
        /// regardless of outcome, and a lock conflict is raised as RecordLockedException.
        /// </summary>
        public bool LockSingleRecord(ref CodesRMS commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked == true)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            else
            {
                return _btrStatus == BtrStatus.Success;
            }
        }

        #endregion UPDATE
    }
}
