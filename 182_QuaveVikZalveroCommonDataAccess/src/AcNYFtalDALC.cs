/*
 * Reads and writes one kind of record in a Btrieve-style data file through the `_datFile` and
 * `_btrStatus` members inherited from `_BaseDALC`. Almost every operation copies the caller's
 * `AcNYFtal` buffer into `_datFile.Record.ValueRaw` and runs one file call. On success it copies
 * the record buffer back into the object; reads that fail clear the object instead. `_btrStatus`
 * holds the result of the most recent call and is shared by every method. Some methods depend on
 * it: `Save` decides between update and insert from the status left by whatever ran before it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;


namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Data access class for `AcNYFtal` records; an instance is unusable for record calls until a
    /// file has been opened, either by the file-name constructor or by `OpenFile`.
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    public class AcNYFtalDALC : _BaseDALC
    {
        public AcNYFtalDALC()
        {
        }

        /// <summary>
        /// Opens the file immediately and turns a failed open into an exception, so a constructed
        /// instance always has an open file.
        /// </summary>
        public AcNYFtalDALC(
            string datFileName,
            string userId = " ",
            bool enableTimestamp = true,
            BtrFileMode accessMode = BtrFileMode.NormalReadWrite,
            int cacheTimeout = -1,
            string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // A missing file raises `FileNotFoundException` carrying the path; any other
            // non-`NoError` status raises `IOException` with the status name in its message.
            switch (_btrStatus)
            {
                case BtrStatus.NoError:
                    break;
                case BtrStatus.FileNotFound:
                    throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
            }
        }

        /// <summary>
        /// Unlike the constructor, reports failure only through the returned status, so callers
        /// using the parameterless constructor must check it themselves.
        /// </summary>
        public BtrStatus OpenFile(
            string datFileName,
            BtrFileMode accessMode = BtrFileMode.NormalReadWrite,
            int cacheTimeout = -1,
            bool enableTimestamp = true,
            string userId = " ",
            string systemId = " ")

        {
            // The caller's settings are followed by a fixed run of integers that no parameter of
            // this method changes.
            _btrStatus = base.OpenFile(
                datFileName,
                accessMode,
                cacheTimeout,
                enableTimestamp,
                userId,
                systemId,
                208,
                216,
                220,
                -1,
                227,
                235,
                239,
                -1);

            return _btrStatus;
        }

        /// <summary>
        /// Performs a real equal-key read, so the object passed in is overwritten with the stored
        /// record when found, or cleared when not.
        /// </summary>
        public bool Exists(ref AcNYFtal commonObject, short keyNumber = 0)
        {
            return Get(ref commonObject, keyNumber);
        }

        public bool Get(ref AcNYFtal commonObject, short keyNumber = 0)
        {
            // True only for `NoError`; any other status, including not-found and lock errors,
            // reads as false.
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError;
        }

        public BtrStatus GetEqual(ref AcNYFtal commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Get_GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Each positioned read seeds the key from the object's current buffer, so the key fields
        /// must be filled in before calling.
        /// </summary>
        public BtrStatus GetFirst(ref AcNYFtal commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Get_GetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref AcNYFtal commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Get_GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref AcNYFtal commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Get_GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref AcNYFtal commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Get_GetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref AcNYFtal commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Get_GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref AcNYFtal commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Get_GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns a list of records. Key -1 returns every record in key 0 order. Key 0 returns the
        /// run of records, starting at the object's key, that match its `CaseNumber` and any
        /// non-blank `EntityNum` and `Seq`. An empty list means nothing matched or the first read
        /// failed.
        /// </summary>
        public List<AcNYFtal> GetList(
            AcNYFtal commonObject,
            short keyNumber)
        {
            // Only -1 and values from 0 upward get past this check.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            switch (keyNumber)
            {
                // Reading all records ignores `commonObject`, so null is accepted here but not for
                // keyed reads.
                case -1:
                    _btrStatus = _datFile.GetFirst(0);
                    break;
                default:
                    if (commonObject == null)
                    {
                        throw new ArgumentNullException("commonObject");
                    }

                    // The filter object's buffer supplies the start key, so the scan begins at the
                    // first record whose key is at or after it.
                    _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                    _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                    break;
            }

            List<AcNYFtal> listOfRecords = new List<AcNYFtal>();

            bool keyMatches = true;

            while (_btrStatus == BtrStatus.NoError && (true == keyMatches))
            {
                // `foundRecord` is disposed at the end of every pass, so it is used only for
                // comparison; the list receives a separate object built by `GetRecordData`.
                using (AcNYFtal foundRecord = new AcNYFtal())
                {
                    foundRecord.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1:
                            // Return ALL Records
                            listOfRecords.Add(GetRecordData());
                            break;
                        case 0:
                            // Comparison is trimmed and case-insensitive. For example, filter
                            // `CaseNumber` "a1 " with blank `EntityNum` collects every "A1" record
                            // whatever its entity. With `EntityNum` "E2", the scan ends at the
                            // first "A1" record whose entity differs.
                            if (foundRecord.CaseNumber.Trim().ToUpper() == commonObject.CaseNumber.Trim().ToUpper())
                            {
                                if (foundRecord.EntityNum.Trim().ToUpper() != commonObject.EntityNum.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.EntityNum.Trim()))
                                {
                                    // This `break` leaves only the switch; setting `keyMatches` is
                                    // what ends the while loop once the next read has run.
                                    keyMatches = false;
                                    break;
                                }
                                if (foundRecord.Seq.Trim().ToUpper() != commonObject.Seq.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.Seq.Trim()))
                                {
                                    keyMatches = false;
                                    break;
                                }
                                listOfRecords.Add(GetRecordData());
                            }
                            else
                            {
                                // Records arrive in key order, so the first record with a
                                // different case number means no later one can match.
                                keyMatches = false;
                            }
                            break;
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    }
                }

                // Advances on the same key used to position, so iteration follows that key's
                // order; the read still runs after a mismatch, but the loop ends regardless.
                switch (keyNumber)
                {
                    case -1:
                        _btrStatus = _datFile.GetNext(0);
                        break;
                    default:
                        _btrStatus = _datFile.GetNext(keyNumber);
                        break;
                }
            }

            return listOfRecords;
        }

        public BtrStatus GetNext(ref AcNYFtal commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Get_GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref AcNYFtal commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Get_GetPrevious, ref commonObject, keyNumber);
        }



        /// <summary>
        /// Re-reads the bookmarked record directly using the bookmark's own key, then copies or
        /// clears the object like the other reads.
        /// </summary>
        public BtrStatus GoToBookMark(ref AcNYFtal commonObject)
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

            // Without a bookmark the file is not touched, the object is left unchanged, and
            // `BadCursorPosition` is reported.
            _btrStatus = BtrStatus.BadCursorPosition;
            return _btrStatus;
        }

        /// <summary>
        /// Step operations take no key number, unlike the Get operations.
        /// </summary>
        public BtrStatus StepFirst(ref AcNYFtal commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Step_First, ref commonObject);
        }

        public BtrStatus StepLast(ref AcNYFtal commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Step_Last, ref commonObject);
        }

        public BtrStatus StepNext(ref AcNYFtal commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Step_Next, ref commonObject);
        }

        public BtrStatus StepPrevious(ref AcNYFtal commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Step_Previous, ref commonObject);
        }

        /// <summary>
        /// Builds a new object from the current record buffer so each list entry owns its own copy
        /// of the data.
        /// </summary>
        private AcNYFtal GetRecordData()
        {
            AcNYFtal recordData = new AcNYFtal();
            recordData.tRecBuffer = _datFile.Record.ValueRaw;
            return recordData;
        }

        /// <summary>
        /// Shared body of every single-record read: seed the buffer, run the operation chosen by
        /// `operation`, then copy the result back or clear the object.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref AcNYFtal commonObject, short keyNumber = 0)
        {
            // Loading the caller's buffer first is what lets equal, greater and less reads search
            // by the object's key values.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            switch (operation)
            {
                case BtrOpCode.Get_GetEqual:
                    _btrStatus = _datFile.GetEqual(keyNumber);
                    break;
                case BtrOpCode.Get_GetFirst:
                    _btrStatus = _datFile.GetFirst(keyNumber);
                    break;
                case BtrOpCode.Get_GetGreater:
                    _btrStatus = _datFile.GetGreater(keyNumber);
                    break;
                case BtrOpCode.Get_GetGreaterOrEqual:
                    _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                    break;
                case BtrOpCode.Get_GetLast:
                    _btrStatus = _datFile.GetLast(keyNumber);
                    break;
                case BtrOpCode.Get_GetLess:
                    _btrStatus = _datFile.GetLess(keyNumber);
                    break;
                case BtrOpCode.Get_GetLessOrEqual:
                    _btrStatus = _datFile.GetLessOrEqual(keyNumber);
                    break;
                case BtrOpCode.Get_GetNext:
                    _btrStatus = _datFile.GetNext(keyNumber);
                    break;
                case BtrOpCode.Get_GetPrevious:
                    _btrStatus = _datFile.GetPrevious(keyNumber);
                    break;
                case BtrOpCode.Step_First:
                    _btrStatus = _datFile.StepFirst();
                    break;
                case BtrOpCode.Step_Last:
                    _btrStatus = _datFile.StepLast();
                    break;
                case BtrOpCode.Step_Next:
                    _btrStatus = _datFile.StepNext();
                    break;
                case BtrOpCode.Step_Previous:
                    _btrStatus = _datFile.StepPrevious();
                    break;
                default:
                    break;
            }

            // On failure the object is cleared rather than left holding its old values, so a
            // failed read cannot be mistaken for a found record.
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

        /// <summary>
        /// Deletes the record matching the object's key on `keyNumber`. The caller's object is
        /// updated in place by the lookup, so it is cleared when no match exists.
        /// </summary>
        public bool Delete(
            AcNYFtal commonObject,
            short keyNumber = 0)
        {
            if (Exists(ref commonObject, keyNumber))
            {
                // `DeleteLast` is reached only after the equal-key read in `Exists` has succeeded
                // for this record.
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.NoError)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// The object is refreshed from the file buffer only on success; after a failed insert it
        /// keeps the values it was given.
        /// </summary>
        public BtrStatus Insert(ref AcNYFtal commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Writes the object's values with an update if a record with the same key exists,
        /// otherwise with an insert.
        /// </summary>
        public bool InsertOrUpdate(AcNYFtal commonObject, short keyNumber = 0)
        {
            // The copy is taken before `Exists`, because that lookup replaces `commonObject`'s
            // contents with the stored record or clears them. The caller's original values
            // therefore survive only in `workingCopyOfObject`, which is what gets written.
            AcNYFtal workingCopyOfObject = new AcNYFtal();
            workingCopyOfObject.tRecBuffer = commonObject.tRecBuffer;

            if (this.Exists(ref commonObject, keyNumber))
            {
                return (Update(ref workingCopyOfObject) == BtrStatus.NoError);
            }
            else
            {
                return (Insert(ref workingCopyOfObject) == BtrStatus.NoError);
            }
        }

        /// <summary>
        /// Both public save methods differ only in which lock type they pass to `Save`.
        /// </summary>
        public BtrStatus SaveAndLockMulti(AcNYFtal commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.GetEqual_Multi_Update);
        }

        public BtrStatus SaveAndLockSingle(AcNYFtal commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.GetEqual_Single_Update);
        }

        public BtrStatus Update(ref AcNYFtal commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Only `None` and the two GetEqual update lock codes are accepted; any other opcode throws
        /// before the file is touched.
        /// </summary>
        private BtrStatus Save(AcNYFtal commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            switch (lockType)
            {
                case BtrOpCode.None:
                    break;
                case BtrOpCode.GetEqual_Single_Update:
                case BtrOpCode.GetEqual_Multi_Update:
                    break;
                default:
                    throw new ArgumentOutOfRangeException("lockType");
            }
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // No lookup happens here: `NoError` left by the previous call means update, anything
            // else means insert. A lookup for this record must therefore run immediately before.
            if (_btrStatus == BtrStatus.NoError)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                // Locking follows only a successful insert. The lock call overwrites `_btrStatus`,
                // so the returned status is the lock result, and a held lock raises
                // `RecordLockedException`.
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.NoError)
                {
                    switch (lockType)
                    {
                        case BtrOpCode.GetEqual_Single_Update:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.GetEqual_Multi_Update:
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
        /// Locks the record matching the object's key on `keyNumber` and refreshes the object from
        /// the buffer, whatever the outcome.
        /// </summary>
        public bool LockMultiRecord(ref AcNYFtal commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // A lock already held elsewhere surfaces as an exception rather than a false return;
            // false covers other failures.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return _btrStatus == BtrStatus.NoError;
        }

        /// <summary>
        /// Same sequence as `LockMultiRecord`, but requests a single-record lock.
        /// </summary>
        public bool LockSingleRecord(ref AcNYFtal commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return _btrStatus == BtrStatus.NoError;
        }
    }
}
