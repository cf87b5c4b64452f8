/*
 * Reads, lists, inserts, updates, deletes and locks ZalveroTrack records in a Btrieve DAT file
 * through the _datFile handle inherited from _BaseDALC. Each operation copies the object's
 * tRecBuffer into _datFile.Record.ValueRaw, runs one file call, and on success copies the
 * resulting buffer back into the object. Every call stores its outcome in the shared _btrStatus
 * field, and some methods read that field afterwards, so the order of calls matters. Save, for
 * example, chooses between update and insert from the status left by the previous call. Callers
 * must open the file first, through the file-name constructor or OpenFile.
 */
#region

using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
#region Using Directives

#endregion

#endregion

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// All state lives in the base class: _datFile holds the open file, its record buffer, its
    /// bookmark and its position, and _btrStatus holds the last result; the methods here only move
    /// data between that buffer and ZalveroTrack objects.
    /// </summary>
    public class ZalveroTrackDALC
        : _BaseDALC
    {
        #region Construction

        /// <summary>
        /// Opens no file, so OpenFile has to be called before any read, write or lock; until then
        /// the _datFile calls run against whatever the base class leaves there.
        /// </summary>
        public ZalveroTrackDALC()
        {
        }

        /// <summary>
        /// Unlike OpenFile, this constructor turns a failed open into an exception, so a
        /// constructed instance always has a successfully opened file.
        /// </summary>
        public ZalveroTrackDALC(string datFileName,
                            string userId = " ",
                            bool enableTimestamp = true,
                            BtrFileMode accessMode = BtrFileMode.ReadWriteAccessMode,
                            int cacheTimeout = -1,
                            string systemId = " ")
        {
            // The single-space defaults for userId and systemId are passed through unchanged to
            // the base OpenFile.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            switch (_btrStatus)
            {
                case BtrStatus.Success:
                    //everything is good!
                    break;

                // A missing file gets its own FileNotFoundException carrying the path; every other
                // non-success status becomes an IOException whose message includes the status.
                case BtrStatus.ER_OpenErrMissingFile:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);

                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '"
                                          + _btrStatus + "'");
            }
        }

        /// <summary>
        /// Returns the status instead of throwing, so callers using the parameterless constructor
        /// must check it themselves.
        /// </summary>
        public BtrStatus OpenFile(string datFileName,
                                  BtrFileMode accessMode = BtrFileMode.ReadWriteAccessMode,
                                  int cacheTimeout = -1,
                                  bool enableTimestamp = true,
                                  string userId = " ",
                                  string systemId = " ")
        {
            // Forwards to the base OpenFile, supplying -1 for all eight trailing arguments, and
            // keeps the result in _btrStatus so later methods can read it.
            _btrStatus = OpenFile(datFileName,
                                 accessMode,
                                 cacheTimeout,
                                 enableTimestamp,
                                 userId,
                                 systemId,
                                 -1,
                                 -1,
                                 -1,
                                 -1,
                                 -1,
                                 -1,
                                 -1,
                                 -1);
            return _btrStatus;
        }

        #endregion

        #region Btrieve Methods

        #region Read

        /// <summary>
        /// Behaves exactly like Get, including its side effect: commonObject is overwritten with
        /// the found record, or cleared by tClearRec when no equal key exists.
        /// </summary>
        public bool Exists(ref ZalveroTrack commonObject,
                           short keyNumber = 0)
        {
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Only the key fields for keyNumber need to be set in commonObject; the whole record is
        /// loaded into it on a match.
        /// </summary>
        public bool Get(ref ZalveroTrack commonObject,
                        short keyNumber = 0)
        {
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.Success;
        }

        public BtrStatus GetEqual(ref ZalveroTrack commonObject,
                                  short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref ZalveroTrack commonObject,
                                  short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref ZalveroTrack commonObject,
                                    short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref ZalveroTrack commonObject,
                                           short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref ZalveroTrack commonObject,
                                 short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref ZalveroTrack commonObject,
                                 short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref ZalveroTrack commonObject,
                                        short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns a run of consecutive records that starts at the first key greater than or equal
        /// to the one in commonObject, and stops at the first record that does not match. Key 0
        /// matches on ControlNum, key 1 on AccessDate, key 2 on ActivityType. Further fields are
        /// checked only when they are non-blank in commonObject. Comparisons trim and uppercase
        /// both sides, so "a1 " equals "A1".
        /// </summary>
        public List<ZalveroTrack> GetList(ZalveroTrack commonObject,
                                      short keyNumber)
        {
            //special note:  Key (-1) means to retrieve all records, regardless of specified key values

            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            var retVal = new List<ZalveroTrack>();
            var continueWithRetrieval = true;

            // Key -1 ignores commonObject entirely, so null is accepted here, and the scan starts
            // at the first record.
            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst();
            }
            else
            {
                // Keys 0 and above need commonObject both to seed the key and to compare fields in
                // the loop.
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

                // The key value is read from the loaded record buffer, so every key field of
                // commonObject must already be set.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer; //Load the key
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // If the first read fails, the loop never runs and an empty list is returned. That
            // includes keys above 2, which then throw nothing.
            while (_btrStatus == BtrStatus.Success && continueWithRetrieval)
            {
                // tempCommonObject is used only to read the current record's fields for
                // comparison; the list gets a separate copy from GetRecordData, because
                // tempCommonObject is disposed when this block ends.
                using (var tempCommonObject = new ZalveroTrack())
                {
                    tempCommonObject.tRecBuffer = _datFile.Record.ValueRaw;

                    // A break inside a nested if leaves the switch, not the while; setting
                    // continueWithRetrieval to false is what ends the scan.
                    switch (keyNumber)
                    {
                        case -1: //Key -1 means to retrieve all records, disregarding key comparisons
                            retVal.Add(GetRecordData());
                            break;

                        // Example: with ControlNum "A1", ControlType "X" and the other fields
                        // blank, the scan collects records while ControlNum is "A1" and
                        // ControlType is "X". It stops at the first record where either differs,
                        // even if later records would match again.
                        case 0:
                            if (tempCommonObject.ControlNum.Trim().ToUpper()
                                == commonObject.ControlNum.Trim().ToUpper())
                            {
                                if ((tempCommonObject.ControlType.Trim().ToUpper()
                                     != commonObject.ControlType.Trim().ToUpper())
                                    && !string.IsNullOrEmpty(commonObject.ControlType.Trim()))
                                {
                                    // A mismatch on a non-blank filter field ends the whole scan
                                    // instead of skipping this record.
                                    continueWithRetrieval = false;
                                    break;
                                }

                                if ((tempCommonObject.AccessDate.Trim().ToUpper()
                                     != commonObject.AccessDate.Trim().ToUpper())
                                    && !string.IsNullOrEmpty(commonObject.AccessDate.Trim()))
                                {
                                    continueWithRetrieval = false;
                                    break;
                                }

                                if ((tempCommonObject.AccessTime.Trim().ToUpper()
                                     != commonObject.AccessTime.Trim().ToUpper())
                                    && !string.IsNullOrEmpty(commonObject.AccessTime.Trim()))
                                {
                                    continueWithRetrieval = false;
                                    break;
                                }

                                if ((tempCommonObject.AccessSecond.Trim().ToUpper()
                                     != commonObject.AccessSecond.Trim().ToUpper())
                                    && !string.IsNullOrEmpty(commonObject.AccessSecond.Trim()))
                                {
                                    continueWithRetrieval = false;
                                    break;
                                }

                                retVal.Add(GetRecordData());
                            }
                            else
                            {
                                continueWithRetrieval = false;
                            }
                            break;

                        // Key 1 requires AccessDate to match and checks AccessTime only when it is
                        // given; AccessSecond and the other fields are ignored.
                        case 1:
                            if (tempCommonObject.AccessDate.Trim().ToUpper()
                                == commonObject.AccessDate.Trim().ToUpper())
                            {
                                if ((tempCommonObject.AccessTime.Trim().ToUpper()
                                     != commonObject.AccessTime.Trim().ToUpper())
                                    && !string.IsNullOrEmpty(commonObject.AccessTime.Trim()))
                                {
                                    continueWithRetrieval = false;
                                    break;
                                }

                                retVal.Add(GetRecordData());
                            }
                            else
                            {
                                continueWithRetrieval = false;
                            }
                            break;

                        // Key 2 requires ActivityType to match, then checks AccessDate and
                        // AccessTime, each only when it is non-blank.
                        case 2:
                            if (tempCommonObject.ActivityType.Trim().ToUpper()
                                == commonObject.ActivityType.Trim().ToUpper())
                            {
                                if ((tempCommonObject.AccessDate.Trim().ToUpper()
                                     != commonObject.AccessDate.Trim().ToUpper())
                                    && !string.IsNullOrEmpty(commonObject.AccessDate.Trim()))
                                {
                                    continueWithRetrieval = false;
                                    break;
                                }

                                if ((tempCommonObject.AccessTime.Trim().ToUpper()
                                     != commonObject.AccessTime.Trim().ToUpper())
                                    && !string.IsNullOrEmpty(commonObject.AccessTime.Trim()))
                                {
                                    continueWithRetrieval = false;
                                    break;
                                }

                                retVal.Add(GetRecordData());
                            }
                            else
                            {
                                continueWithRetrieval = false;
                            }
                            break;

                        // Reached only after a record was read successfully, so an unsupported key
                        // throws only when the file has a record at or after the key.
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key["
                                                        + keyNumber + "]");
                    }
                }

                // The unkeyed GetNext matches the unkeyed GetFirst used for key -1; keyed scans
                // advance along the same index they started on.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext();
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return retVal;
        }

        public BtrStatus GetNext(ref ZalveroTrack commonObject,
                                 short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref ZalveroTrack commonObject,
                                     short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Moves to the position saved in _datFile's bookmark, reading it with the bookmark's own
        /// key. commonObject receives that record on success and is cleared on failure.
        /// </summary>
        public BtrStatus GoToBookMark(ref ZalveroTrack commonObject)
        {
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark,
                                               _datFile.BookmarkKey);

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

            // With no bookmark set, no file call is made, commonObject is left untouched, and the
            // status is set to ER_DosInvalidBookmark.
            _btrStatus = BtrStatus.ER_DosInvalidBookmark;
            return _btrStatus;
        }

        /// <summary>
        /// The Step methods call _datFile without a key, so the default keyNumber passed to
        /// ExecuteBtrieveGetOperation has no effect on them.
        /// </summary>
        public BtrStatus StepFirst(ref ZalveroTrack commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirstIndexed, ref commonObject);
        }

        public BtrStatus StepLast(ref ZalveroTrack commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLastIndexed, ref commonObject);
        }

        public BtrStatus StepNext(ref ZalveroTrack commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNextIndexed, ref commonObject);
        }

        public BtrStatus StepPrevious(ref ZalveroTrack commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPreviousIndexed, ref commonObject);
        }

        /// <summary>
        /// Builds a new ZalveroTrack from whatever record _datFile currently holds, so it must be
        /// called right after a successful read.
        /// </summary>
        private ZalveroTrack GetRecordData()
        {
            var retVal = new ZalveroTrack();
            retVal.tRecBuffer = _datFile.Record.ValueRaw;
            return retVal;
        }

        /// <summary>
        /// Shared body of every single-record read. It loads the caller's buffer, performs the
        /// operation, and then either copies the result back or clears the object. Callers in this
        /// class pass only the opcodes handled in the switch.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation,
                                                    ref ZalveroTrack commonObject,
                                                    short keyNumber = 0)
        {
            // Key-based reads take their search value from the current buffer, so the caller's key
            // fields must be loaded before the call.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer; //Record or Key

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
                case BtrOpCode.StepFirstIndexed:
                    _btrStatus = _datFile.StepFirst();
                    break;
                case BtrOpCode.StepLastIndexed:
                    _btrStatus = _datFile.StepLast();
                    break;
                case BtrOpCode.StepNextIndexed:
                    _btrStatus = _datFile.StepNext();
                    break;
                case BtrOpCode.StepPreviousIndexed:
                    _btrStatus = _datFile.StepPrevious();
                    break;
            }

            // On failure the object is cleared instead of keeping its old contents, so a caller
            // cannot mistake its search key for a found record.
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

        #region Delete

        /// <summary>
        /// Deletes the record whose key matches commonObject under keyNumber. As a side effect,
        /// commonObject is overwritten with the stored record, or cleared when none exists.
        /// </summary>
        public bool Delete(ZalveroTrack commonObject,
                           short keyNumber = 0)
        {
            if (Exists(ref commonObject, keyNumber))
            {
                // DeleteLast runs right after the successful GetEqual in Exists, with no other
                // file call between them.
                _btrStatus = DeleteLast();

                return _btrStatus == BtrStatus.Success;
            }

            return false;
        }

        #endregion

        #region Write

        /// <summary>
        /// On failure the object keeps the data the caller supplied; on success it receives the
        /// buffer as _datFile holds it after the insert.
        /// </summary>
        public BtrStatus Insert(ref ZalveroTrack commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();

            // Only a successful insert copies the buffer back, so a failed insert leaves the
            // caller's data intact for a retry.
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Checks for the key first, then updates the existing record or inserts a new one. It
        /// returns true only when that write succeeds.
        /// </summary>
        public bool InsertOrUpdate(ZalveroTrack commonObject,
                                    short keyNumber = 0)
        {
            // The copy is taken before Exists, because Exists overwrites commonObject with the
            // stored record or clears it; the copy keeps the caller's data for the write.
            var commonObjectTemp = new ZalveroTrack();
            commonObjectTemp.tRecBuffer = commonObject.tRecBuffer;

            if (Exists(ref commonObject, keyNumber))
            {
                return Update(ref commonObjectTemp) == BtrStatus.Success;
            }

            return Insert(ref commonObjectTemp) == BtrStatus.Success;
        }

        /// <summary>
        /// Inserts and then takes a multi-record lock, or updates without locking, depending on the
        /// status of the previous call.
        /// </summary>
        public BtrStatus SaveAndLockMulti(ZalveroTrack commonObject,
                                          short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.CreateMulti);
        }

        public BtrStatus SaveAndLockSingle(ZalveroTrack commonObject,
                                           short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.CreateSingle);
        }

        public BtrStatus Update(ref ZalveroTrack commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord();

            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Performs no read of its own. It updates when the _btrStatus left by the previous call is
        /// Success and inserts otherwise, so callers should run a read such as GetEqual on the same
        /// key first. keyNumber is used only for the lock that follows an insert.
        /// </summary>
        private BtrStatus Save(ZalveroTrack commonObject,
                               short keyNumber = 0,
                               BtrOpCode lockType = BtrOpCode.Stop)
        {
            // Stop means save without locking; any opcode other than the three listed is rejected
            // before the file is touched.
            if ((lockType != BtrOpCode.Stop) && (lockType != BtrOpCode.CreateSingle)
                && (lockType != BtrOpCode.CreateMulti))
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // An update here writes over whatever record the last successful call left current in
            // _datFile.
            if (_btrStatus == BtrStatus.Success)
            {
                //record already exists; do update
                _btrStatus = _datFile.UpdateRecord();
            }
            else
            {
                //record does not already exist; do insert
                _btrStatus = _datFile.InsertRecord();

                // Only newly inserted records are locked. A RecordLockedException thrown by the
                // lock methods propagates to the caller, and _btrStatus then holds the lock's
                // status, which is what gets returned.
                if (_btrStatus == BtrStatus.Success)
                {
                    switch (lockType)
                    {
                        case BtrOpCode.CreateSingle:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;

                        case BtrOpCode.CreateMulti:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }

        #endregion

        #region Lock

        /// <summary>
        /// Locks the record matching the key in commonObject through _datFile. Returns true on
        /// success, and throws RecordLockedException when RecordWasLocked reports that the record
        /// or file is in use.
        /// </summary>
        public bool LockMultiRecord(ref ZalveroTrack commonObject,
                                    short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whatever the status, so on failure commonObject receives
            // whatever the lock call left in the buffer.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // RecordWasLocked comes from the base class and is checked after the lock call, so a
            // lock conflict is reported as an exception rather than as a false return.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "",
                                                "", 0);
            }

            return _btrStatus == BtrStatus.Success;
        }

        public bool LockSingleRecord(ref ZalveroTrack commonObject,
                                     short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "",
                                                "", 0);
            }

            return _btrStatus == BtrStatus.Success;
        }

        #endregion

        #endregion
    }
}
