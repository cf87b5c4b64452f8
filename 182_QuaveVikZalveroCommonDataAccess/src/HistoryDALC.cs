/*
 * Reads and writes History records in a Btrieve DAT file opened through the _BaseDALC base. Every
 * operation goes through the shared _datFile record buffer: the History object's tRecBuffer is
 * copied in before a call and copied back out after it. The result of each call is kept in the
 * shared _btrStatus, which later calls such as Save read. Single-record gets go through
 * ExecuteBtrieveGetOperation, and GetList scans forward from a key position and filters on that
 * key's fields. The write methods insert, update, delete or lock, so the order of calls on one
 * instance matters: a later call can depend on the status an earlier one left.
 */
using System;
using System.Collections.Generic;

using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess {
    /// <summary>
    /// Holds no fields of its own besides two constants; the file handle _datFile and the status
    /// _btrStatus come from _BaseDALC.
    /// </summary>
    public class HistoryDALC : _BaseDALC {
        /// <summary>
        /// Default lock type for Save, meaning no lock is taken after an insert; Save accepts only
        /// this value and the two GetDirect lock codes.
        /// </summary>
        private const BtrOpCode NoLock = BtrOpCode.None;
        /// <summary>
        /// Status GoToBookMark reports when no bookmark is set, without reading anything.
        /// </summary>
        private const BtrStatus BookmarkNotSet = BtrStatus.BookmarkNotSet;

        #region Constructors
        /// <summary>
        /// Opens no file, so OpenFile has to succeed before the record methods are used.
        /// </summary>
        public HistoryDALC() {
        }
        public HistoryDALC(
            String datFileName,
            String userId = " ",
            Boolean enableTimestamp = true,
            BtrFileMode accessMode = BtrFileMode.Normal,
            int cacheTimeout = -1,
            String systemId = " ") {
            // This six-argument call binds to the public OpenFile below, which also stores its
            // result in _btrStatus, so the switch sees the same status that failed the check.
            if (OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId) != BtrStatus.OK) {
                switch (_btrStatus) {
                    // A missing file becomes FileNotFoundException carrying the path given by the
                    // caller.
                    case BtrStatus.FileNotFound:
                        throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);

                    // Any other non-OK status becomes an IOException whose message names that
                    // status.
                    default:
                        throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
                }
            }
        }
        #endregion

        #region OpenFile
        /// <summary>
        /// Passes the caller's options to the base overload together with a fixed numeric value for
        /// each labelled item, with two of the items given -1. The status is both stored in
        /// _btrStatus and returned, so callers can test either one.
        /// </summary>
        public BtrStatus OpenFile(
            String datFileName,
            BtrFileMode accessMode = BtrFileMode.Normal,
            int cacheTimeout = -1,
            Boolean enableTimestamp = true,
            String userId = " ",
            String systemId = " ") {
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId,
                /* Version */     139,
                /* Revision */    147,
                /* Time Stamp */  151,
                /* DAT File */    -1,
                /* User ID */     158,
                /* System ID */   166,
                /* Application */ 170,
                /* Ext Name */    -1);
            return _btrStatus;
        }
        #endregion

        #region Btrieve GET Operations
        /// <summary>
        /// Same as Get: true means a GetEqual on keyNumber found the record and commonObject now
        /// holds it. On a miss commonObject is cleared, so a caller who still needs its search
        /// values must copy them first, as InsertOrUpdate does.
        /// </summary>
        public Boolean Exists(ref History commonObject, short keyNumber = 0) {
            return Get(ref commonObject, keyNumber);
        }
        /// <summary>
        /// Reduces GetEqual's status to a bool and drops the reason for a failure; call GetEqual
        /// instead when that reason matters.
        /// </summary>
        public Boolean Get(ref History commonObject, short keyNumber = 0) {
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.OK;
        }
        /// <summary>
        /// The key fields for keyNumber must be filled in commonObject, because its buffer is the
        /// search value.
        /// </summary>
        public BtrStatus GetEqual(ref History commonObject, short keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEq, ref commonObject, keyNumber);
        }
        /// <summary>
        /// Like the other key-path gets, it loads the found record into commonObject or clears
        /// commonObject on failure.
        /// </summary>
        public BtrStatus GetFirst(ref History commonObject, short keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }
        public BtrStatus GetGreater(ref History commonObject, short keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGt, ref commonObject, keyNumber);
        }
        public BtrStatus GetGreaterOrEqual(ref History commonObject, short keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGtOrEq, ref commonObject, keyNumber);
        }
        public BtrStatus GetLast(ref History commonObject, short keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }
        public BtrStatus GetLess(ref History commonObject, short keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLt, ref commonObject, keyNumber);
        }
        public BtrStatus GetLessOrEqual(ref History commonObject, short keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLtOrEq, ref commonObject, keyNumber);
        }
        /// <summary>
        /// Returns a contiguous run of records read forward along keyNumber, starting at the first
        /// record at or after commonObject's key value. Key -1 instead reads the whole file in key
        /// 0 order and ignores commonObject, which may then be null. For keys 0 to 6 the first
        /// field of the key must match after trimming and upper-casing. The later fields are
        /// checked only when commonObject has them non-blank, and the scan stops at the first
        /// record that fails a check.
        /// </summary>
        public List<History> GetList(History commonObject, short keyNumber) {
            // -1 is the full-scan value; anything lower is rejected before any file access.
            if (keyNumber < -1) {
                throw new ArgumentOutOfRangeException("keyNumber");
            } else {
                var iList = new List<History>();
                var foundMatch = true;

                if (keyNumber == -1) {
                    // A full scan starts at the lowest key 0 value; an empty file gives a non-OK
                    // status and an empty list.
                    _btrStatus = _datFile.GetFirst(0);
                } else {
                    if (commonObject == null) {
                        throw new ArgumentNullException("commonObject");
                    } else {
                        // The search value is commonObject's own buffer, so its key fields decide
                        // where the scan starts.
                        _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                        _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                    }
                }
                // Ends on the first non-OK status, such as the end of the file, or once a record
                // fails the checks below.
                while (_btrStatus == BtrStatus.OK && foundMatch) {
                    // This History wraps the current buffer only for the comparisons and is
                    // disposed after each pass; the object added to the list comes from
                    // GetRecordData instead.
                    using (var record = new History()) {
                        record.tRecBuffer = _datFile.Record.ValueRaw;

                        // A break inside a nested if leaves the switch, not the loop; control
                        // still reaches the GetNext below, and the loop then stops on foundMatch.
                        switch (keyNumber) {
                            // A full scan keeps every record without any checks.
                            case -1: {
                                    iList.Add(GetRecordData());
                                    break;
                                }
                            // Key 0: HistoryDate must equal commonObject's even when that is
                            // blank, while HistoryTime, CodeType, Shift and Keycode are compared
                            // only when given. Example: with a date and a Shift set and the rest
                            // blank, records of that date and shift are kept until the first
                            // record on that date with another shift.
                            case 0: {
                                    if ((record.HistoryDate.Trim().ToUpper() == commonObject.HistoryDate.Trim().ToUpper())) {
                                        if ((record.HistoryTime.Trim().ToUpper() != commonObject.HistoryTime.Trim().ToUpper()) && (!string.IsNullOrEmpty(commonObject.HistoryTime.Trim()))) {
                                            foundMatch = false;
                                            break;
                                        }
                                        if ((record.CodeType.Trim().ToUpper() != commonObject.CodeType.Trim().ToUpper()) && (!string.IsNullOrEmpty(commonObject.CodeType.Trim()))) {
                                            foundMatch = false;
                                            break;
                                        }
                                        if ((record.Shift.Trim().ToUpper() != commonObject.Shift.Trim().ToUpper()) && (!string.IsNullOrEmpty(commonObject.Shift.Trim()))) {
                                            foundMatch = false;
                                            break;
                                        }
                                        if ((record.Keycode.Trim().ToUpper() != commonObject.Keycode.Trim().ToUpper()) && (!string.IsNullOrEmpty(commonObject.Keycode.Trim()))) {
                                            foundMatch = false;
                                            break;
                                        }
                                        iList.Add(GetRecordData());
                                        break;
                                    } else {
                                        foundMatch = false;
                                        break;
                                    }
                                }
                            // Key 1: UnitCode must match; HistoryDate and HistoryTime are compared
                            // only when given.
                            case 1: {
                                    if ((record.UnitCode.Trim().ToUpper() == commonObject.UnitCode.Trim().ToUpper())) {
                                        if ((record.HistoryDate.Trim().ToUpper() != commonObject.HistoryDate.Trim().ToUpper()) && (!string.IsNullOrEmpty(commonObject.HistoryDate.Trim()))) {
                                            foundMatch = false;
                                            break;
                                        }
                                        if ((record.HistoryTime.Trim().ToUpper() != commonObject.HistoryTime.Trim().ToUpper()) && (!string.IsNullOrEmpty(commonObject.HistoryTime.Trim()))) {
                                            foundMatch = false;
                                            break;
                                        }
                                        iList.Add(GetRecordData());
                                        break;
                                    } else {
                                        foundMatch = false;
                                        break;
                                    }
                                }
                            // Key 2: same pattern, with Officer1 as the required field.
                            case 2: {
                                    if ((record.Officer1.Trim().ToUpper() == commonObject.Officer1.Trim().ToUpper())) {
                                        if ((record.HistoryDate.Trim().ToUpper() != commonObject.HistoryDate.Trim().ToUpper()) && (!string.IsNullOrEmpty(commonObject.HistoryDate.Trim()))) {
                                            foundMatch = false;
                                            break;
                                        }
                                        if ((record.HistoryTime.Trim().ToUpper() != commonObject.HistoryTime.Trim().ToUpper()) && (!string.IsNullOrEmpty(commonObject.HistoryTime.Trim()))) {
                                            foundMatch = false;
                                            break;
                                        }
                                        iList.Add(GetRecordData());
                                        break;
                                    } else {
                                        foundMatch = false;
                                        break;
                                    }
                                }
                            // Key 3: same pattern, with Officer2 as the required field.
                            case 3: {
                                    if ((record.Officer2.Trim().ToUpper() == commonObject.Officer2.Trim().ToUpper())) {
                                        if ((record.HistoryDate.Trim().ToUpper() != commonObject.HistoryDate.Trim().ToUpper()) && (!string.IsNullOrEmpty(commonObject.HistoryDate.Trim()))) {
                                            foundMatch = false;
                                            break;
                                        }
                                        if ((record.HistoryTime.Trim().ToUpper() != commonObject.HistoryTime.Trim().ToUpper()) && (!string.IsNullOrEmpty(commonObject.HistoryTime.Trim()))) {
                                            foundMatch = false;
                                            break;
                                        }
                                        iList.Add(GetRecordData());
                                        break;
                                    } else {
                                        foundMatch = false;
                                        break;
                                    }
                                }
                            // Key 4: Troop must match; Barracks, HistoryDate and HistoryTime are
                            // compared only when given.
                            case 4: {
                                    if ((record.Troop.Trim().ToUpper() == commonObject.Troop.Trim().ToUpper())) {
                                        if ((record.Barracks.Trim().ToUpper() != commonObject.Barracks.Trim().ToUpper()) && (!string.IsNullOrEmpty(commonObject.Barracks.Trim()))) {
                                            foundMatch = false;
                                            break;
                                        }
                                        if ((record.HistoryDate.Trim().ToUpper() != commonObject.HistoryDate.Trim().ToUpper()) && (!string.IsNullOrEmpty(commonObject.HistoryDate.Trim()))) {
                                            foundMatch = false;
                                            break;
                                        }
                                        if ((record.HistoryTime.Trim().ToUpper() != commonObject.HistoryTime.Trim().ToUpper()) && (!string.IsNullOrEmpty(commonObject.HistoryTime.Trim()))) {
                                            foundMatch = false;
                                            break;
                                        }
                                        iList.Add(GetRecordData());
                                        break;
                                    } else {
                                        foundMatch = false;
                                        break;
                                    }
                                }
                            // Key 5: HistoryDate must match; HistoryTime is compared only when
                            // given.
                            case 5: {
                                    if ((record.HistoryDate.Trim().ToUpper() == commonObject.HistoryDate.Trim().ToUpper())) {
                                        if ((record.HistoryTime.Trim().ToUpper() != commonObject.HistoryTime.Trim().ToUpper()) && (!string.IsNullOrEmpty(commonObject.HistoryTime.Trim()))) {
                                            foundMatch = false;
                                            break;
                                        }
                                        iList.Add(GetRecordData());
                                        break;
                                    } else {
                                        foundMatch = false;
                                        break;
                                    }
                                }
                            // Key 6: CaseNum must match; CaseType is compared only when given.
                            case 6: {
                                    if ((record.CaseNum.Trim().ToUpper() == commonObject.CaseNum.Trim().ToUpper())) {
                                        if ((record.CaseType.Trim().ToUpper() != commonObject.CaseType.Trim().ToUpper()) && (!string.IsNullOrEmpty(commonObject.CaseType.Trim()))) {
                                            foundMatch = false;
                                            break;
                                        }
                                        iList.Add(GetRecordData());
                                        break;
                                    } else {
                                        foundMatch = false;
                                        break;
                                    }
                                }
                            // Keys above 6 throw only once a first record has been read; if the
                            // opening read fails, the call returns an empty list instead.
                            default: {
                                    throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                                }
                        }
                    }
                    // Advances on the same path that started the scan. After a failed check this
                    // still reads one more record, so the file is left past the record where the
                    // scan stopped.
                    if (keyNumber == -1) {
                        _btrStatus = _datFile.GetNext(0);
                    } else {
                        _btrStatus = _datFile.GetNext(keyNumber);
                    }
                }
                // A non-OK status ends the loop without an exception, and the list may be empty.
                return iList;
            }
        }
        public BtrStatus GetNext(ref History commonObject, short keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }
        public BtrStatus GetPrevious(ref History commonObject, short keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPervious, ref commonObject, keyNumber);
        }
        /// <summary>
        /// Reads the bookmarked record on the bookmark's own key, ignoring commonObject's current
        /// contents. Without a bookmark the status becomes BookmarkNotSet and commonObject is left
        /// as it was; with one, a failed read clears it.
        /// </summary>
        public BtrStatus GoToBookMark(ref History commonObject) {
            if (_datFile.BookmarkIsSet) {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.OK) {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                } else {
                    commonObject.tClearRec();
                }
            } else {
                _btrStatus = BookmarkNotSet;
            }
            return _btrStatus;
        }
        /// <summary>
        /// Step operations take no key; the 0 passed through is not used by
        /// ExecuteBtrieveGetOperation for the Step codes.
        /// </summary>
        public BtrStatus StepFirst(ref History commonObject) {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
        }
        public BtrStatus StepLast(ref History commonObject) {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
        }
        public BtrStatus StepNext(ref History commonObject) {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
        }
        public BtrStatus StepPrevious(ref History commonObject) {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
        }
        #endregion

        #region Util
        /// <summary>
        /// Builds a new History from the current buffer; unlike the per-pass object in GetList it
        /// is not disposed here, since it is handed out in the list.
        /// </summary>
        private History GetRecordData() {
            var record = new History();
            record.tRecBuffer = _datFile.Record.ValueRaw;
            return record;
        }
        /// <summary>
        /// Shared path of the single-record gets: the object's buffer goes in as the search value,
        /// one call runs on _datFile, and the result comes back out. Every caller in this class
        /// passes one of the codes handled below.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref History commonObject, short keyNumber = 0) {
            //Set common object data in record buffer for use in Btrieve operation...
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Get codes use keyNumber; Step codes call the keyless variants.
            switch (operation) {
                case BtrOpCode.GetEq:
                    _btrStatus = _datFile.GetEqual(keyNumber);
                    break;
                case BtrOpCode.GetFirst:
                    _btrStatus = _datFile.GetFirst(keyNumber);
                    break;
                case BtrOpCode.GetGt:
                    _btrStatus = _datFile.GetGreater(keyNumber);
                    break;
                case BtrOpCode.GetGtOrEq:
                    _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                    break;
                case BtrOpCode.GetLast:
                    _btrStatus = _datFile.GetLast(keyNumber);
                    break;
                case BtrOpCode.GetLt:
                    _btrStatus = _datFile.GetLess(keyNumber);
                    break;
                case BtrOpCode.GetLtOrEq:
                    _btrStatus = _datFile.GetLessOrEqual(keyNumber);
                    break;
                case BtrOpCode.GetNext:
                    _btrStatus = _datFile.GetNext(keyNumber);
                    break;
                case BtrOpCode.GetPervious:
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
            // On any failure, including a plain not-found, the caller's object is cleared, so
            // after a miss it no longer holds the key it was searched with.
            if (_btrStatus == BtrStatus.OK) {
                //Get Btrieve Result data from record buffer
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            } else {
                commonObject.tClearRec();
            }
            return _btrStatus;
        }
        #endregion

        #region Btrieve Operations
        /// <summary>
        /// Deletes only a record that Exists first found by GetEqual on keyNumber, with DeleteLast
        /// following straight after that read. On a hit commonObject is loaded with the stored
        /// record; on a miss it is cleared and false is returned. True comes back only for an OK
        /// delete.
        /// </summary>
        public Boolean Delete(History commonObject, short keyNumber = 0) {
            if (Exists(ref commonObject, keyNumber)) {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.OK) {
                    return true;
                } else {
                    return false;
                }
            } else {
                return false;
            }
        }
        /// <summary>
        /// Inserts commonObject's buffer; on OK the buffer is copied back so the object shows what
        /// was stored. On failure the object keeps its values, unlike the gets, and the returned
        /// status says why.
        /// </summary>
        public BtrStatus Insert(ref History commonObject) {
            //Set common object data in record buffer for use in Btrieve operation...
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();   //Update Btrieve Result in  DAT FILE CLASS RECORD BUFFER
            if (_btrStatus == BtrStatus.OK) {
                //Get Btrieve Result data from record buffer
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }
        /// <summary>
        /// Chooses between update and insert with a GetEqual on keyNumber. x copies the buffer
        /// first because Exists overwrites commonObject, loading the stored record on a hit or
        /// clearing it on a miss, while x keeps the caller's values for the write. Update runs
        /// right after that successful read. The caller's object ends up holding the record as it
        /// was before the update, or cleared.
        /// </summary>
        public Boolean InsertOrUpdate(History commonObject, short keyNumber = 0) {
            var x = new History();
            x.tRecBuffer = commonObject.tRecBuffer;
            if (Exists(ref commonObject, keyNumber)) {
                return Update(ref x) == BtrStatus.OK;
            } else {
                return Insert(ref x) == BtrStatus.OK;
            }
        }
        /// <summary>
        /// Save with a multi-record lock taken after an insert; Save explains when no lock is
        /// taken.
        /// </summary>
        public BtrStatus SaveAndLockMulti(History commonObject, short keyNumber = 0) {
            return Save(commonObject, keyNumber, BtrOpCode.GetDirectMulti);
        }
        public BtrStatus SaveAndLockSingle(History commonObject, short keyNumber = 0) {
            return Save(commonObject, keyNumber, BtrOpCode.GetDirectSingle);
        }
        /// <summary>
        /// Writes commonObject's buffer with UpdateRecord; on failure the object is left as passed
        /// in.
        /// </summary>
        public BtrStatus Update(ref History commonObject) {
            //Set common object data in record buffer for use in Btrieve operation...
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord(-1);   //Update Btrieve Result in  DAT FILE CLASS RECORD BUFFER
            if (_btrStatus == BtrStatus.OK) {
                //Get Btrieve Result data from record buffer
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }
        /// <summary>
        /// Chooses update or insert from _btrStatus as left by whatever ran earlier on this
        /// instance, not from a lookup of its own. Example: after a Get that returned OK, Save
        /// updates and takes no lock. After a failed Get it inserts and, if that works and a lock
        /// type was given, locks the new record on keyNumber. The lock methods overwrite
        /// _btrStatus, so the returned status is the lock's, and they can throw
        /// RecordLockedException.
        /// </summary>
        private BtrStatus Save(History commonObject, short keyNumber = 0, BtrOpCode lockType = NoLock) {
            // Only no lock, single or multi are accepted; other codes throw before any file work.
            if (lockType != NoLock &&
                lockType != BtrOpCode.GetDirectSingle &&
                lockType != BtrOpCode.GetDirectMulti) {
                throw new ArgumentOutOfRangeException("lockType");
            } else {
                // The buffer is set before both paths, so the update and the insert both write the
                // caller's values.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                if (_btrStatus == BtrStatus.OK) {
                    _btrStatus = _datFile.UpdateRecord(-1);
                } else {
                    _btrStatus = _datFile.InsertRecord();
                    if (_btrStatus == BtrStatus.OK) {
                        switch (lockType) {
                            case BtrOpCode.GetDirectSingle: {
                                    LockSingleRecord(ref commonObject, keyNumber);
                                    break;
                                }
                            case BtrOpCode.GetDirectMulti: {
                                    LockMultiRecord(ref commonObject, keyNumber);
                                    break;
                                }
                        }
                    }
                }
                return _btrStatus;
            }
        }
        /// <summary>
        /// Loads commonObject's buffer, asks _datFile for a multi-record lock on keyNumber, and
        /// copies the buffer back whatever the status, so the object is not cleared on failure.
        /// When RecordWasLocked is true it throws RecordLockedException; otherwise true means the
        /// lock call returned OK.
        /// </summary>
        public Boolean LockMultiRecord(ref History commonObject, short keyNumber) {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked) {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            } else {
                return _btrStatus == BtrStatus.OK;
            }
        }
        /// <summary>
        /// Same as LockMultiRecord, but asks for a single-record lock.
        /// </summary>
        public Boolean LockSingleRecord(ref History commonObject, short keyNumber) {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked) {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            } else {
                return _btrStatus == BtrStatus.OK;
            }
        }
        #endregion
    }
}
