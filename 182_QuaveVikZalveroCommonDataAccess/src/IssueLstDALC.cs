/*
 * Maps IssueLst objects onto records of one keyed DAT file through the record buffer and
 * last-status field inherited from _BaseDALC. Every operation copies the object's tRecBuffer into
 * _datFile.Record, runs one file call, stores the result in _btrStatus and then copies the record
 * back or clears the object. GetList builds on this by positioning on a key and reading forward
 * while key fields still match. Save, Delete and InsertOrUpdate depend on the position and status
 * left by an earlier read, so a read must come before them.
 */
using System;
using System.Collections.Generic;
using System.IO;

using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    public class IssueLstDALC : _BaseDALC
    {
        /// <summary>
        /// Key numbers used by this class. KeyNone (-1) asks GetList for a full scan, and KeyAll
        /// has the same value and is what Update passes to UpdateRecord.
        /// </summary>
        private static class DatKeys { internal const short KeyNone = -1, KeyAll = KeyNone, Key0 = 0, Key1 = 1, Key2 = 2; }
        #region Constructor(s)

        public IssueLstDALC()
            : base()
        {
            return;
        }

        /// <summary>
        /// Opens the file at once and turns any status other than Success into an exception, so a
        /// constructed instance always has an open file. A missing file gives
        /// FileNotFoundException, and every other status gives IOException with the status in the
        /// message.
        /// </summary>
        public IssueLstDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
            : base()
        {
            this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            switch (base._btrStatus)
            {
                case BtrStatus.Success:
                    break;

                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);

                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + base._btrStatus.ToString() + "'");
            }
        }
        #endregion

        #region Directory Based Commands
        /// <summary>
        /// Stores the status returned by the base open so that callers and the constructor can read
        /// it from _btrStatus.
        /// </summary>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            _btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, -1, -1, -1, -1);
            return _btrStatus;
        }
        #endregion

        #region IDataAccess Methods
        /// <summary>
        /// Performs the same read as Get. On success commonObject is overwritten with the stored
        /// record, and on failure it is cleared, so the caller's key values do not survive either
        /// way.
        /// </summary>
        public bool Exists(ref IssueLst commonObject, Int16 keyNumber = 0)
        {
            return Get(ref commonObject, keyNumber);
        }

        public bool Get(ref IssueLst commonObject, Int16 keyNumber = 0)
        {
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.Success;
        }

        public BtrStatus GetEqual(ref IssueLst commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref IssueLst commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref IssueLst commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref IssueLst commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref IssueLst commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref IssueLst commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref IssueLst commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Reads every record that shares the key values of commonObject, or every record when
        /// keyNumber is -1. A number below -1 throws before any read, and commonObject may be null
        /// only for -1.
        /// </summary>
        public List<IssueLst> GetList
        (
            IssueLst commonObject,
            Int16 keyNumber
        )
        {
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            List<IssueLst> rec = new List<IssueLst>();

            bool isMatched = true;
            // A full scan starts at the first record in key 0 order, ignores commonObject and
            // keeps going until a read fails.
            if (keyNumber == DatKeys.KeyNone)
            {
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }
                // The caller's buffer supplies the key values for the greater-or-equal seek. If
                // that seek fails, the loop never runs and an empty list comes back without the
                // key being checked.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }
            // Matching stops at the first record that differs, so this relies on matching records
            // lying next to each other in the key's order.
            while (_btrStatus == BtrStatus.Success && isMatched)
            {
                // workingObject is only used to compare fields. The record added to the list comes
                // from GetRecordData as a separate object, so disposing workingObject does not
                // touch the results.
                using (IssueLst workingObject = new IssueLst())
                {
                    workingObject.tRecBuffer = _datFile.Record.ValueRaw;
                    switch (keyNumber)
                    {
                        case DatKeys.KeyNone:
                            rec.Add(GetRecordData());
                            break;

                        case DatKeys.Key0:
                            // Fields are compared after Trim and ToUpper. With CallID "ab " and an
                            // IssueID that is blank after trimming, key 0 collects every record
                            // whose CallID becomes "AB". A non-blank IssueID also limits the
                            // result to that issue.
                            if (workingObject.CallID.Trim().ToUpper() == commonObject.CallID.Trim().ToUpper())
                            {
                                if (workingObject.IssueID.Trim().ToUpper() != commonObject.IssueID.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.IssueID.Trim()))
                                {
                                    isMatched = false;
                                }
                                else
                                {
                                    rec.Add(GetRecordData());
                                }
                            }
                            else
                            {
                                isMatched = false;
                            }
                            break;

                        case DatKeys.Key1:
                            if (workingObject.CallID.Trim().ToUpper() == commonObject.CallID.Trim().ToUpper())
                            {
                                rec.Add(GetRecordData());
                            }
                            else
                            {
                                isMatched = false;
                            }
                            break;

                        case DatKeys.Key2:
                            // Key 2 matches on IssueID alone, so each issue row with that ID is
                            // collected whatever its CallID.
                            if (workingObject.IssueID.Trim().ToUpper() == commonObject.IssueID.Trim().ToUpper())
                            {
                                rec.Add(GetRecordData());
                            }
                            else
                            {
                                isMatched = false;
                            }
                            break;

                        default:
                            // Reached only after a seek succeeds with a key above 2. An
                            // unsupported key on an empty file or a failed seek returns an empty
                            // list instead.
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                            
                    }
                }
                // One more read still happens after a mismatch. On return, _btrStatus therefore
                // holds the status of that read, not the status of the last matched record.
                if (keyNumber == DatKeys.KeyNone)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }
           
            return rec;
        }

        public BtrStatus GetNext(ref IssueLst commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref IssueLst commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Reads the record at the bookmark held in _datFile with the key stored alongside it. When
        /// no bookmark is set, commonObject is left as it is and NotSet is returned.
        /// </summary>
        public BtrStatus GoToBookMark(ref IssueLst commonObject)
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
            _btrStatus = BtrStatus.NotSet;
            return _btrStatus;
        }

        /// <summary>
        /// The Step methods ignore key order. They pass 0 only to fill the keyNumber argument, and
        /// ExecuteBtrieveGetOperation calls the Step functions without it.
        /// </summary>
        public BtrStatus StepFirst(ref IssueLst commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
        }

        public BtrStatus StepLast(ref IssueLst commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
        }

        public BtrStatus StepNext(ref IssueLst commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
        }

        public BtrStatus StepPrevious(ref IssueLst commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
        }

        #endregion

        #region Private Methods
        private IssueLst GetRecordData()
        {
            IssueLst returnValue = new IssueLst();
            returnValue.tRecBuffer = _datFile.Record.ValueRaw;
            return returnValue;
        }

        /// <summary>
        /// Shared body of every single-record read. The caller's buffer is loaded first because the
        /// Get functions take their key values from the record buffer.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref IssueLst commonObject, Int16 keyNumber = 0)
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

                // An unlisted op code makes no file call and leaves _btrStatus as the previous
                // operation set it. The copy-back below then acts on that older status.
                default:
                    break;
            }

            // On success the object takes the whole record that was read. On failure it is
            // cleared, so a failed read never leaves stale data from an earlier record.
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
        #endregion

        #region Instance Methods
        /// <summary>
        /// Reads the record by the given key and then calls DeleteLast, which depends on that read.
        /// False is returned both when the record is not found and when the delete fails. As a side
        /// effect, Exists overwrites or clears commonObject.
        /// </summary>
        public bool Delete(IssueLst commonObject, Int16 keyNumber = 0)
        {
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = base.DeleteLast();
                if (_btrStatus == BtrStatus.Success)
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// The buffer is copied back only on success, so after a failed insert the object still
        /// holds the values the caller sent.
        /// </summary>
        public BtrStatus Insert(ref IssueLst commonObject)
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
        /// The buffer is copied before Exists runs because Exists replaces or clears commonObject.
        /// The copy keeps the caller's values: if the key is found, Update writes them over the
        /// record just read, and if it is not found, Insert adds them.
        /// </summary>
        public bool InsertOrUpdate(IssueLst commonObject, Int16 keyNumber = 0)
        {
            IssueLst workingObject = new IssueLst();
            workingObject.tRecBuffer = commonObject.tRecBuffer;
            if (Exists(ref commonObject, keyNumber))
            {
                return (Update(ref workingObject) == BtrStatus.Success);
            }
            return (Insert(ref workingObject) == BtrStatus.Success);
        }

        /// <summary>
        /// Save writes the record and, only when it inserts, locks it. The returned status comes
        /// from the lock in that case, and a record already in use raises RecordLockedException.
        /// </summary>
        public BtrStatus SaveAndLockMulti(IssueLst commonObject, Int16 keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.GetMultiLock);
        }

        public BtrStatus SaveAndLockSingle(IssueLst commonObject, Int16 keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.GetSingleLock);
        }

        /// <summary>
        /// Rewrites the current record with the object's buffer, passing KeyAll (-1) as the key
        /// number. A read such as GetEqual must come before it to set the position.
        /// </summary>
        public BtrStatus Update(ref IssueLst commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord(DatKeys.KeyAll);
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }
        #endregion

        #region Multi-Step Callable Operations

        /// <summary>
        /// Chooses between update and insert from _btrStatus, which was left by whatever operation
        /// ran before. After a successful read the current record is rewritten, and after anything
        /// else a new record is inserted. Invalid, the default, means no lock, but both public
        /// callers pass a lock code.
        /// </summary>
        private BtrStatus Save(IssueLst commonObject, Int16 keyNumber = 0, BtrOpCode lockType = BtrOpCode.Invalid)
        {
            if (lockType != BtrOpCode.Invalid && lockType != BtrOpCode.GetSingleLock && lockType != BtrOpCode.GetMultiLock)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            if (_btrStatus == BtrStatus.Success)
            {
                _btrStatus = _datFile.UpdateRecord(DatKeys.KeyAll);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.Success)
                {
                    // The lock seeks with the caller's buffer and key number. The buffer is not
                    // refreshed from the insert, so any values the file set on insert are not part
                    // of the seek.
                    switch (lockType)
                    {
                        case BtrOpCode.GetSingleLock:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.GetMultiLock:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }
            
            return _btrStatus;
        }
        /// <summary>
        /// Unlike the read methods, this copies the buffer back to the object even when the lock
        /// fails. It throws RecordLockedException when the base reports RecordWasLocked, and
        /// otherwise reports whether the status is Success.
        /// </summary>
        public bool LockMultiRecord(ref IssueLst commonObject, Int16 keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return (_btrStatus == BtrStatus.Success);
        }

        /// <summary>
        /// Works like LockMultiRecord but asks the file for a single-record lock. It has the same
        /// copy-back and the same exception when the record or file is in use.
        /// </summary>
        public bool LockSingleRecord(ref IssueLst commonObject, Int16 keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return (_btrStatus == BtrStatus.Success);
        }
        #endregion

    }
}
