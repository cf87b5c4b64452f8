/*
 * Reads, lists, writes and locks Nms1N records in one data file, through the file handle
 * `_datFile` and the status field `_btrStatus` inherited from `_BaseDALC`. Every keyed operation
 * follows the same path: it copies the object's `tRecBuffer` into `_datFile.Record.ValueRaw`, runs
 * one file operation, stores the result in `_btrStatus`, then copies the record buffer back into
 * the object. Read operations clear the object when they fail. Because `_btrStatus` lasts between
 * calls, `Save` decides whether to update or insert from whatever status the previous call left
 * behind. A read or an `Exists` call therefore has to come right before a save.
 */
using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    public class Nms1NDALC : _BaseDALC
    {
        #region Constructors

        public Nms1NDALC()
        {
        }

        /// <summary>
        /// Opens the file at once and turns a failed open into an exception: `FileNotFound` becomes
        /// `FileNotFoundException`, and any other status that is not `Ok` becomes `IOException`
        /// with that status in the message.
        /// </summary>
        public Nms1NDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            switch (_btrStatus)
            {
                case BtrStatus.Ok:
                    break;
                case BtrStatus.FileNotFound:
                    throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
            }
        }
        #endregion

        #region File Operation Methods

        /// <summary>
        /// Passes the caller's settings plus a fixed set of integer arguments to the base open, and
        /// keeps the result in `_btrStatus` so later calls can read it.
        /// </summary>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = 0, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            return _btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 44, 52, 56, -1, 25, 33, 37, -1);
        }
        #endregion

        #region GetXXX Operation Methods

        /// <summary>
        /// Does the same lookup as `Get`. The caller's object is overwritten with the matching
        /// record, or cleared when none matches.
        /// </summary>
        public bool Exists(ref Nms1N commonObject, short keyNumber = 0)
        {
            return Get(ref commonObject, keyNumber);
        }

        public bool Get(ref Nms1N commonObject, short keyNumber = 0)
        {
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok;
        }

        public BtrStatus GetEqual(ref Nms1N commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref Nms1N commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref Nms1N commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref Nms1N commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref Nms1N commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref Nms1N commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref Nms1N commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// With `keyNumber` -1, collects every record, starting from `GetFirst` and moving by
        /// `GetNext`, and `commonObject` may be null. With key 0, starts at the first record
        /// greater than or equal to `commonObject` and stops at the first record that fails the
        /// filter, so matches further on are never reached. Example: SSN "123", ORI "A", blank Seq
        /// returns records while SSN is "123" and ORI is "A", and ends at the first other ORI. Any
        /// other key throws on the first record found, but returns an empty list when positioning
        /// finds nothing. Values below -1 throw.
        /// </summary>
        public List<Nms1N> GetList(Nms1N commonObject, short keyNumber)
        {
            if (keyNumber < -1) { throw new ArgumentOutOfRangeException("keyNumber"); }

            var xRetVal = new List<Nms1N>();
            var xContinue = true;
            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst();
            }
            else
            {
                if (commonObject == null) { throw new ArgumentNullException("commonObject"); }
                // The key value used for positioning comes from the caller's buffer, so key 0
                // needs at least SSN set.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }


            while (_btrStatus == BtrStatus.Ok && xContinue)
            {
                // `cData` only holds the current record for the comparisons and is disposed each
                // pass. The list receives separate objects from `GetRecordData`.
                using (var cData = new Nms1N())
                {
                    cData.tRecBuffer = _datFile.Record.ValueRaw;
                    switch (keyNumber)
                    {
                        case -1:
                            xRetVal.Add(GetRecordData());
                            break;
                        case 0:
                            // Compares trimmed, upper-cased values, so case and padding
                            // differences still match. A blank ORI or Seq in `commonObject`
                            // switches that filter off.
                            if (cData.SSN.Trim().ToUpper() == commonObject.SSN.Trim().ToUpper())
                            {
                                if (cData.ORI.Trim().ToUpper() != commonObject.ORI.Trim().ToUpper() &&
                                    string.IsNullOrEmpty(commonObject.ORI.Trim()) == false)
                                {
                                    xContinue = false;
                                }
                                else if (cData.Seq.Trim().ToUpper() != commonObject.Seq.Trim().ToUpper() &&
                                         string.IsNullOrEmpty(commonObject.Seq.Trim()) == false)
                                {
                                    xContinue = false;
                                }
                                else
                                {
                                    xRetVal.Add(GetRecordData());
                                }
                            }
                            else
                            {
                                xContinue = false;
                            }
                            break;
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    }
                }

                // Moves in the same mode it started in: without a key for the full scan, and along
                // the chosen key for the filtered scan.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext();
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return xRetVal;
        }

        public BtrStatus GetNext(ref Nms1N commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref Nms1N commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Reads the record at the stored bookmark, using the key saved with it. When no bookmark
        /// is set, it returns `InvalidRecordAddress` and leaves `commonObject` untouched.
        /// </summary>
        public BtrStatus GoToBookMark(ref Nms1N commonObject)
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
            else
            {
                return _btrStatus = BtrStatus.InvalidRecordAddress;
            }
        }

        /// <summary>
        /// Step operations take no key, so 0 is passed only to fill the parameter.
        /// </summary>
        public BtrStatus StepFirst(ref Nms1N commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
        }

        public BtrStatus StepLast(ref Nms1N commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
        }

        public BtrStatus StepNext(ref Nms1N commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
        }

        public BtrStatus StepPrevious(ref Nms1N commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
        }

        /// <summary>
        /// Wraps a new object around the record currently in the file buffer, so each list entry
        /// gets its own instance.
        /// </summary>
        private Nms1N GetRecordData()
        {
            var cRet = new Nms1N();
            cRet.tRecBuffer = _datFile.Record.ValueRaw;
            return cRet;
        }

        /// <summary>
        /// Shared by all single-record reads. The caller's buffer is loaded first because keyed
        /// reads such as `GetEqual` take their search value from it. On success the object receives
        /// the record that was found; on failure it is cleared, so a failed lookup never leaves
        /// stale data in it.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Nms1N commonObject, short keyNumber = 0)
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
        #endregion

        #region Database Write Operation Methods

        /// <summary>
        /// `Exists` positions the file on the matching record, and `DeleteLast` runs right after
        /// that lookup. Returns true only when the lookup and the delete both succeed. As a side
        /// effect, `Exists` loads the matched record into `commonObject`.
        /// </summary>
        public bool Delete(Nms1N commonObject, short keyNumber = 0)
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
        /// The object receives the buffer back only when the insert succeeds. On failure the object
        /// keeps its data and is not cleared, unlike a failed read.
        /// </summary>
        public BtrStatus Insert(ref Nms1N commonObject)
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
        /// `xCommonObject` takes the caller's buffer before `Exists` runs, because `Exists`
        /// replaces `commonObject`'s buffer with the stored record or clears it. The write
        /// therefore uses the caller's values. `Update` relies on `Exists` having just positioned
        /// the file on the record.
        /// </summary>
        public bool InsertOrUpdate(Nms1N commonObject, short keyNumber = 0)
        {
            var xCommonObject = new Nms1N();
            xCommonObject.tRecBuffer = commonObject.tRecBuffer;

            if (Exists(ref commonObject, keyNumber))
            {
                return Update(ref xCommonObject) == BtrStatus.Ok;
            }
            return Insert(ref xCommonObject) == BtrStatus.Ok;
        }

        /// <summary>
        /// Inserts and locks, or only updates, depending on the status left by the previous call.
        /// See `Save`.
        /// </summary>
        public BtrStatus SaveAndLockMulti(Nms1N commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.MultiLocking);
        }

        public BtrStatus SaveAndLockSingle(Nms1N commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.SingleLocking);
        }

        /// <summary>
        /// Writes the record the file is currently positioned on, so a successful read of that
        /// record must come first. The object keeps its data if the update fails.
        /// </summary>
        public BtrStatus Update(ref Nms1N commonObject)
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
        /// Treats an `Ok` status from the previous operation as meaning the record already exists:
        /// it updates and applies no lock. Any other status leads to an insert, and only a
        /// successful insert is then locked. Example: after `GetEqual` returns a not-found status,
        /// `SaveAndLockSingle` inserts and then calls `LockSingleRecord`. The returned status is
        /// then the lock's status, and a held lock throws `RecordLockedException`.
        /// </summary>
        private BtrStatus Save(Nms1N commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // Only `None`, `SingleLocking` and `MultiLocking` are accepted; any other lock type
            // throws.
            if (lockType != BtrOpCode.None && lockType != BtrOpCode.SingleLocking && lockType != BtrOpCode.MultiLocking)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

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
                        case BtrOpCode.SingleLocking:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.MultiLocking:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }
        #endregion

        #region Locking Methods

        /// <summary>
        /// Unlike the reads, this copies the buffer back whatever the status. When the base reports
        /// the record as locked by someone else, it throws `RecordLockedException` instead of
        /// returning false. Otherwise it returns true only for `Ok`.
        /// </summary>
        public bool LockMultiRecord(ref Nms1N commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return _btrStatus == BtrStatus.Ok;
        }

        /// <summary>
        /// Follows the same buffer and exception rules as `LockMultiRecord`, but asks the file for
        /// a single-record lock.
        /// </summary>
        public bool LockSingleRecord(ref Nms1N commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return _btrStatus == BtrStatus.Ok;
        }
        #endregion
    }
}
