/*
 * Reads and writes RunMovTo records in a Btrieve-style DAT file through the _datFile handle
 * inherited from _BaseDALC. Every operation moves bytes between the object's tRecBuffer and
 * _datFile.Record.ValueRaw: the object's buffer is loaded before a call and, on success, the
 * record buffer is copied back. Each call stores its status in the shared _btrStatus field.
 * Several methods depend on what the previous call left there and on the file position it set, so
 * call order matters: Delete, Update and Save act on the record the last lookup found. GetList
 * builds on the same positioning to scan a run of records that partially match a key.
 */
#region Using Directives

using System;

using System.Collections.Generic;
using System.IO;

using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

#endregion

///
/// This is a generated file. Do not alter the contents or your changes will be lost.
///

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// The parameterless constructor opens nothing, so OpenFile must run before members that use
    /// the file.
    /// </summary>
    public class RunMovToDALC: _BaseDALC
    {
        /// <summary>
        /// Passed as a short to UpdateRecord by Update and Save; -1 is the only value defined here.
        /// </summary>
        private enum BtrRecordChangeOperations : short { Update = -1 }
        public RunMovToDALC()
        {
        }

        /// <summary>
        /// Opens the file at once and turns any failed status into an exception, so a constructed
        /// instance has an open file. FileNotFound becomes FileNotFoundException carrying the path,
        /// and any other non-Ok status becomes an IOException that names the status.
        /// </summary>
        public RunMovToDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            switch(_btrStatus)
            {
                case BtrStatus.Ok:
                    break;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }

        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // Forwards to the base overload with a fixed set of trailing arguments and records the
            // status in _btrStatus, where the constructor and later calls can inspect it.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, 39, 47, 51, -1);
            return _btrStatus;
        }

        /// <summary>
        /// Same as Get. Besides returning the bool, it leaves the file positioned on the found
        /// record and replaces commonObject's buffer with that record, or clears it when none
        /// matches. Delete and InsertOrUpdate rely on this positioning.
        /// </summary>
        public bool Exists(ref RunMovTo commonObject, short keyNumber = 0)
        {
            return Get(ref commonObject, keyNumber);
        }

        #region KeyPath: 0

        public bool Get(ref RunMovTo commonObject, short keyNumber = 0)
        {
            // Any status other than Ok yields false, not just a missing key; the actual status
            // stays available in _btrStatus.
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok;
        }

        /// <summary>
        /// Looks up the record whose key keyNumber equals the key fields already set in
        /// commonObject; the object is filled on success and cleared on failure.
        /// </summary>
        public BtrStatus GetEqual(ref RunMovTo commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref RunMovTo commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref RunMovTo commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref RunMovTo commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref RunMovTo commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref RunMovTo commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref RunMovTo commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }
        /// <summary>
        /// Returns every record, in key order, that matches commonObject on key keyNumber, or the
        /// whole file in key-0 order when keyNumber is -1. A match needs the first key segment to
        /// be equal, ignoring case and surrounding spaces. Each later segment is checked only when
        /// the caller's value is non-blank, so blank fields act as wildcards. The scan starts at
        /// GetGreaterOrEqual and stops at the first record that fails, at an error status, or at
        /// end of file. If the first positioning fails, the list is empty.
        /// </summary>
        public List<RunMovTo> GetList(RunMovTo commonObject, short keyNumber)
        {
            // Starts true and turns false once a record fails the match; it is checked after the
            // move to the next record, which ends the loop.
            bool partialBuffer;
            // -1 selects whole-file mode; lower values are rejected before any file access.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }
            var recordsFound = new List<RunMovTo>();
            partialBuffer = true;
            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                // commonObject is only required when it supplies key values; in whole-file mode it
                // may be null.
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

                // Set to the start of the partial match (or the approximate place for it)
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                // Uses the caller's key fields to place the file on the first record whose key is
                // not below them, which is where a run of partial matches begins.
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // As long as we have a winner, or are enumerating the whole record set, check for other matches
            if (_btrStatus == BtrStatus.Ok)
            {
                while (true)
                {
                    // A disposable view of the current record, used only for comparison. Matching
                    // records are added as separate objects built by GetRecordData, because
                    // tempObject is disposed at the end of each pass.
                    using (var tempObject = new RunMovTo())
                    {
                        tempObject.tRecBuffer = _datFile.Record.ValueRaw;


                        // Inside these cases, break leaves only the switch, not the while loop;
                        // the loop ends further down once partialBuffer is false.
                        switch (keyNumber)
                        {
                            case -1:
                                // Enumerate the whole file, add this to our list of records
                                recordsFound.Add(GetRecordData());

                                // Next
                                break;
                            case 0:
                                // Key 0 segments in order: Jur must match, and SiteNum, Reason,
                                // District, ApparatusType, DegradedMode, DayTime and Seq are
                                // compared only when the caller set them. Example: the caller sets
                                // Jur "ab" and Reason "X" and leaves the rest blank. A record with
                                // Jur "AB " and Reason "x" is added, while one with Jur "AB" and
                                // Reason "Y" ends the scan.
                                if (tempObject.Jur.Trim().ToUpper() == commonObject.Jur.Trim().ToUpper())
                                {
                                    if (tempObject.SiteNum.Trim().ToUpper() != commonObject.SiteNum.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.SiteNum.Trim()))
                                    {
                                        partialBuffer = false;
                                        break;
                                    }
                                    if (tempObject.Reason.Trim().ToUpper() != commonObject.Reason.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Reason.Trim()))
                                    {
                                        partialBuffer = false;
                                        break;
                                    }
                                    if (tempObject.District.Trim().ToUpper() != commonObject.District.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.District.Trim()))
                                    {
                                        partialBuffer = false;
                                        break;
                                    }
                                    if (tempObject.ApparatusType.Trim().ToUpper() != commonObject.ApparatusType.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ApparatusType.Trim()))
                                    {
                                        partialBuffer = false;
                                        break;
                                    }
                                    if (tempObject.DegradedMode.Trim().ToUpper() != commonObject.DegradedMode.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.DegradedMode.Trim()))
                                    {
                                        partialBuffer = false;
                                        break;
                                    }
                                    if (tempObject.DayTime.Trim().ToUpper() != commonObject.DayTime.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.DayTime.Trim()))
                                    {
                                        partialBuffer = false;
                                        break;
                                    }
                                    if (tempObject.Seq.Trim().ToUpper() != commonObject.Seq.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Seq.Trim()))
                                    {
                                        partialBuffer = false;
                                        break;
                                    }
                                    recordsFound.Add(GetRecordData());
                                }
                                else
                                {
                                    partialBuffer = false;
                                }
                                break;
                            case 1:
                                // Key 1 shares its first six segments with key 0 but ends with
                                // Station and StationSlot instead of Seq.
                                if (tempObject.Jur.Trim().ToUpper() == commonObject.Jur.Trim().ToUpper())
                                {
                                    if (tempObject.SiteNum.Trim().ToUpper() != commonObject.SiteNum.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.SiteNum.Trim()))
                                    {
                                        partialBuffer = false;
                                        break;
                                    }
                                    if (tempObject.Reason.Trim().ToUpper() != commonObject.Reason.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Reason.Trim()))
                                    {
                                        partialBuffer = false;
                                        break;
                                    }
                                    if (tempObject.District.Trim().ToUpper() != commonObject.District.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.District.Trim()))
                                    {
                                        partialBuffer = false;
                                        break;
                                    }
                                    if (tempObject.ApparatusType.Trim().ToUpper() != commonObject.ApparatusType.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ApparatusType.Trim()))
                                    {
                                        partialBuffer = false;
                                        break;
                                    }
                                    if (tempObject.DegradedMode.Trim().ToUpper() != commonObject.DegradedMode.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.DegradedMode.Trim()))
                                    {
                                        partialBuffer = false;
                                        break;
                                    }
                                    if (tempObject.DayTime.Trim().ToUpper() != commonObject.DayTime.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.DayTime.Trim()))
                                    {
                                        partialBuffer = false;
                                        break;
                                    }
                                    if (tempObject.Station.Trim().ToUpper() != commonObject.Station.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Station.Trim()))
                                    {
                                        partialBuffer = false;
                                        break;
                                    }
                                    if (tempObject.StationSlot.Trim().ToUpper() != commonObject.StationSlot.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.StationSlot.Trim()))
                                    {
                                        partialBuffer = false;
                                        break;
                                    }
                                    recordsFound.Add(GetRecordData());
                                }
                                else
                                {
                                    partialBuffer = false;
                                }
                                break;
                            case 2:
                                // Key 2 matches on ModifiedDate, with ModifiedTime as an optional
                                // second segment.
                                if (tempObject.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper())
                                {
                                    if (tempObject.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ModifiedTime.Trim()))
                                    {
                                        partialBuffer = false;
                                        break;
                                    }
                                    recordsFound.Add(GetRecordData());
                                }
                                else
                                {
                                    partialBuffer = false;
                                }
                                break;
                            default:
                                // Key numbers above 2 reach this only after the first positioning
                                // call returned Ok; otherwise GetList returns an empty list
                                // without raising it.
                                throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                        }
                    }

                    // Go to the next record and keep enumerating...
                    if (keyNumber == -1)
                    {
                        // Whole-file mode walks key 0, matching the GetFirst(0) that started it.
                        _btrStatus = _datFile.GetNext(0);
                    }
                    else
                    {
                        _btrStatus = _datFile.GetNext(keyNumber);
                    }

                    // If exiting due to error condition...
                    if (_btrStatus != BtrStatus.Ok)
                    {
                        break;
                    }

                    // If we are exiting due to mismatched key results...
                    if (!partialBuffer)
                    {
                        break;
                    }
                }
            }

            return recordsFound;
        }

        public BtrStatus GetNext(ref RunMovTo commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref RunMovTo commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Reads the record saved by the base class's bookmark through a direct access using the
        /// bookmark's key. Without a set bookmark the file is not touched, InvalidPosition is
        /// returned, and commonObject is left as it was.
        /// </summary>
        public BtrStatus GoToBookMark(ref RunMovTo commonObject)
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
        /// The Step operations walk records in physical order rather than by key, so 0 is passed
        /// and the key number plays no part.
        /// </summary>
        public BtrStatus StepFirst(ref RunMovTo commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Step_First, ref commonObject, 0);
        }

        public BtrStatus StepLast(ref RunMovTo commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Step_Last, ref commonObject, 0);
        }

        public BtrStatus StepNext(ref RunMovTo commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Step_Next, ref commonObject, 0);
        }

        public BtrStatus StepPrevious(ref RunMovTo commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Step_Previous, ref commonObject, 0);
        }

        #endregion

        /// <summary>
        /// Wraps the current record buffer in a new RunMovTo for the GetList results; each one is a
        /// separate object owned by the caller.
        /// </summary>
        private RunMovTo GetRecordData()
        {
            var tempObject2 = new RunMovTo();
            tempObject2.tRecBuffer = _datFile.Record.ValueRaw;
            return tempObject2;
        }

        /// <summary>
        /// Shared body of every Get and Step method. The caller's buffer goes into the record
        /// buffer first, so key-based operations search on the caller's key fields. After the call
        /// the object receives the read record on Ok and is cleared otherwise, so a failed lookup
        /// never leaves the caller's old data looking like a result.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref RunMovTo commonObject, short keyNumber = 0)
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

        #region Action Methods

        /// <summary>
        /// Performs transactioned deletion of the record.
        /// </summary>
        /// <returns>True if successful, false if unsuccessful</returns>
        public bool Delete(RunMovTo commonObject, short keyNumber = 0)
        {
            // Exists both checks and positions. Any failed lookup, including an error status
            // rather than a missing record, returns false without deleting.
            if (Exists(ref commonObject, keyNumber))
            {
                // We can rely on the last operation to have set the operating record.  Just delete...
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
            return false;
        }

        /// <summary>
        /// Writes commonObject as a new record. On failure the object keeps what was passed in; on
        /// success it receives the record buffer as it stands after the insert.
        /// </summary>
        public BtrStatus Insert(ref RunMovTo commonObject)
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
        /// Attempts to update unless the record does not exist.
        /// </summary>
        /// <returns>True if the update or insert succeeded, otherwise false</returns>
        public bool InsertOrUpdate(RunMovTo commonObject, short keyNumber = 0)
        {
            // tempRecord is loaded from the caller's data before Exists runs, because Exists
            // overwrites commonObject with the stored record, or clears it.
            var tempRecord = new RunMovTo();
            tempRecord.tRecBuffer = commonObject.tRecBuffer;

            if (Exists(ref commonObject, keyNumber)) // If some record exists.
            {
                // Update writes at the position Exists just set, replacing the found record with
                // the caller's data.
                return Update(ref tempRecord) == BtrStatus.Ok;
            }
            else
            // ..no matching record, insert
            {
                return Insert(ref tempRecord) == BtrStatus.Ok;
            }
        }

        /// <summary>
        /// A newly inserted record is then locked with the multiple-record lock; an existing record
        /// is updated without taking a lock.
        /// </summary>
        public BtrStatus SaveAndLockMulti(RunMovTo commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.GetLockMulti);
        }

        public BtrStatus SaveAndLockSingle(RunMovTo commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.GetLockSingle);
        }

        /// <summary>
        /// Rewrites the record the file is currently positioned on, so a lookup or lock on that
        /// record must come first. The key fields in the buffer do not choose which record changes.
        /// </summary>
        public BtrStatus Update(ref RunMovTo commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord((short)BtrRecordChangeOperations.Update);
            if (_btrStatus == BtrStatus.Ok)
            {
                // Get our updated record
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Chooses between update and insert from _btrStatus as left by the previous call on this
        /// instance; it does no lookup of its own. Ok means the file is positioned on an existing
        /// record, so callers should run Get or Exists on the same key first. Stop, the default,
        /// means no lock is taken after an insert.
        /// </summary>
        private BtrStatus Save(RunMovTo commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.Stop)
        {
            // Only Stop, GetLockSingle and GetLockMulti are accepted.
            if (lockType != BtrOpCode.Stop && lockType != BtrOpCode.GetLockSingle && lockType != BtrOpCode.GetLockMulti)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            if (_btrStatus == BtrStatus.Ok)
                // Then update the record.
            {
                _btrStatus = _datFile.UpdateRecord((short)BtrRecordChangeOperations.Update);
            }
            else
                // Insert a new one.
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.Ok)
                {
                    // The lock methods' results are not returned. Only a RecordLockedException
                    // from them reaches the caller, and _btrStatus then reflects the lock call
                    // rather than the insert.
                    switch (lockType)
                    {
                        case BtrOpCode.GetLockSingle:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.GetLockMulti:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }
            return _btrStatus;
        }

        #endregion

        #region Lock/Protected Functions

        /// <summary>
        /// Locks the record matching commonObject's key keyNumber through the file's
        /// multiple-record lock. The record buffer is copied back whatever the status, so after a
        /// failure commonObject holds whatever the record buffer contains.
        /// </summary>
        public bool LockMultiRecord(ref RunMovTo commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // RecordWasLocked comes from the base class and is checked before the status, so a
            // lock held elsewhere raises an exception instead of returning false.
            if (RecordWasLocked)
                // Another user has locked the record.
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return _btrStatus == BtrStatus.Ok;
        }

        /// <summary>
        /// Attempts to lock the record for update. This will throw an exception if the record has already been locked.
        /// </summary>
        /// <returns>True if the record was successfully locked, False if the record could not be located</returns>
        public bool LockSingleRecord(ref RunMovTo commonObject, short keyNumber)
        {
            // Same flow as LockMultiRecord, but through the single-record lock; the buffer is
            // copied back regardless of status.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked)
                // Another user has locked the record.
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return _btrStatus == BtrStatus.Ok;
        }

        #endregion
    }
}
