/*
 * Reads and writes records of one record file through a DVSA object by copying the object's raw
 * buffer (tRecBuffer) into the file's current record before each operation, and copying it back
 * afterwards. Single-record navigation runs through ExecuteBtrieveGetOperation, which stores the
 * result in the shared _btrStatus and clears the object when the read fails. Writes depend on
 * where an earlier call left the file and on the status it left behind. Delete and InsertOrUpdate
 * run Exists first, and Save branches on whatever _btrStatus the previous call set. GetList seeks
 * once and then walks forward, collecting records until their key fields stop matching.
 */
using System;
using System.IO;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess {
    /// <summary>
    /// _datFile and _btrStatus come from _BaseDALC and are shared by every method here, so one
    /// instance has one file position and one last status that each call overwrites.
    /// </summary>
    public class DVSADALC : _BaseDALC {
        /// <summary>
        /// Opens no file itself, so call OpenFile before any record method.
        /// </summary>
        public DVSADALC() : base() {
        }

        /// <summary>
        /// Opens the file at once and converts a bad status into an exception: FileNotFound becomes
        /// FileNotFoundException, and any other non-NoError status becomes IOException naming the
        /// status.
        /// </summary>
        public DVSADALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
            : base() {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            switch (_btrStatus) {
                case BtrStatus.NoError: break;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }

        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ") {
            // Passes a fixed set of extra arguments to the base overload and keeps the result in
            // _btrStatus, so callers can also inspect it later.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 120, 128, 132, -1, 139, 147, 151, -1);
            return (_btrStatus);
        }

        /// <summary>
        /// Same as Get, so it has the same side effects: commonObject is overwritten with the found
        /// record or cleared on a miss, and the file is left positioned for a following DeleteLast
        /// or Update.
        /// </summary>
        public bool Exists(ref DVSA commonObject, short keyNumber = 0) {
            return (Get(ref commonObject, keyNumber));
        }

        public bool Get(ref DVSA commonObject, short keyNumber = 0) {
            // The key value comes from commonObject's buffer for keyNumber, and only NoError
            // counts as found.
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError);
        }

        public BtrStatus GetEqual(ref DVSA commonObject, short keyNumber = 0) {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber));
        }

        public BtrStatus GetFirst(ref DVSA commonObject, short keyNumber = 0) {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber));
        }

        public BtrStatus GetGreater(ref DVSA commonObject, short keyNumber = 0) {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber));
        }

        public BtrStatus GetGreaterOrEqual(ref DVSA commonObject, short keyNumber = 0) {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber));
        }

        public BtrStatus GetLast(ref DVSA commonObject, short keyNumber = 0) {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber));
        }

        public BtrStatus GetLess(ref DVSA commonObject, short keyNumber = 0) {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber));
        }

        public BtrStatus GetLessOrEqual(ref DVSA commonObject, short keyNumber = 0) {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber));
        }

        /// <summary>
        /// keyNumber -1 scans the whole file in key 0 order and ignores commonObject, which may
        /// then be null. Keys 0 to 2 seek the first record at or after commonObject's key and
        /// collect while fields match, trimmed and compared case-insensitively. A failed seek
        /// returns an empty list. A key above 2 throws only once a record has actually been found.
        /// </summary>
        public List<DVSA> GetList(DVSA commonObject, short keyNumber) {
            if (keyNumber < -1) { throw new ArgumentOutOfRangeException("keyNumber"); }
            List<DVSA> returnList = new List<DVSA>();
            bool appendToList = true;
            if (keyNumber == -1) {
                _btrStatus = _datFile.GetFirst(0);
            } else {
                if (commonObject == null) { throw new ArgumentNullException("commonObject"); }
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }
            while (_btrStatus == BtrStatus.NoError && appendToList) {
                // The temporary object exists only for comparing fields and is disposed every
                // pass, so stored items are built separately by GetRecordData.
                using (DVSA tempCommonObject = new DVSA()) {
                    tempCommonObject.tRecBuffer = _datFile.Record.ValueRaw;
                    switch (keyNumber) {
                        case -1:
                            returnList.Add(GetRecordData());
                            break;
                        case 0:
                            if (tempCommonObject.DVSANumber.Trim().ToUpper() == commonObject.DVSANumber.Trim().ToUpper()) {
                                returnList.Add(GetRecordData());
                            } else {
                                appendToList = false;
                            }
                            break;
                        case 1:
                            if (tempCommonObject.ReportDate.Trim().ToUpper() == commonObject.ReportDate.Trim().ToUpper()) {
                                returnList.Add(GetRecordData());
                            } else {
                                appendToList = false;
                            }
                            break;
                        // Troop must match, while Barracks and ReportDate act as filters only when
                        // non-blank in commonObject. For example, Troop "A" with a blank Barracks
                        // and ReportDate collects every Troop A record until the Troop changes.
                        case 2:
                            if (tempCommonObject.Troop.Trim().ToUpper() == commonObject.Troop.Trim().ToUpper()) {
                                if (tempCommonObject.Barracks.Trim().ToUpper() != commonObject.Barracks.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Barracks.Trim())) {
                                    appendToList = false;
                                } else if (tempCommonObject.ReportDate.Trim().ToUpper() != commonObject.ReportDate.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ReportDate.Trim())) {
                                    appendToList = false;
                                } else {
                                    returnList.Add(GetRecordData());
                                }
                            } else {
                                appendToList = false;
                            }
                            break;
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                    // Steps along the same key the scan started on, and -1 uses key 0 to match the
                    // GetFirst(0) above.
                    if (keyNumber == -1) {
                        _btrStatus = _datFile.GetNext(0);
                    } else {
                        _btrStatus = _datFile.GetNext(keyNumber);
                    }
                }
            }
            return (returnList);
        }

        public BtrStatus GetNext(ref DVSA commonObject, short keyNumber = 0) {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber));
        }

        public BtrStatus GetPrevious(ref DVSA commonObject, short keyNumber = 0) {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber));
        }

        /// <summary>
        /// Reads directly at the stored bookmark. With no bookmark set it returns InvalidPosition
        /// and leaves commonObject untouched. A failed read clears it.
        /// </summary>
        public BtrStatus GoToBookMark(ref DVSA commonObject) {
            if (_datFile.BookmarkIsSet) {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.NoError) {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                } else {
                    commonObject.tClearRec();
                }
            } else {
                _btrStatus = BtrStatus.InvalidPosition;
            }
            return (_btrStatus);
        }

        /// <summary>
        /// The Step operations take no key; the 0 passed here is ignored by
        /// ExecuteBtrieveGetOperation.
        /// </summary>
        public BtrStatus StepFirst(ref DVSA commonObject) {
            return (ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0));
        }

        public BtrStatus StepLast(ref DVSA commonObject) {
            return (ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0));
        }

        public BtrStatus StepNext(ref DVSA commonObject) {
            return (ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0));
        }

        public BtrStatus StepPrevious(ref DVSA commonObject) {
            return (ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0));
        }

        /// <summary>
        /// Returns a new object holding a copy of the current record buffer, so list entries do not
        /// share the disposed comparison object.
        /// </summary>
        private DVSA GetRecordData() {
            DVSA returnCommonObject = new DVSA();
            returnCommonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return (returnCommonObject);
        }

        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref DVSA commonObject, short keyNumber = 0) {
            // Loads the caller's buffer first so the operation starts from the caller's key
            // values.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // An opcode with no case here leaves _btrStatus as it was, and the result below is
            // then decided by that earlier status.
            switch (operation) {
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
            if (_btrStatus == BtrStatus.NoError) {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            } else {
                commonObject.tClearRec();
            }
            return (_btrStatus);
        }

        /// <summary>
        /// Exists positions the file on the matching record, which DeleteLast then removes. Returns
        /// false without deleting when no record matches.
        /// </summary>
        public bool Delete(DVSA commonObject, short keyNumber = 0) {
            if (Exists(ref commonObject, keyNumber)) {
                _btrStatus = DeleteLast();
                return (_btrStatus == BtrStatus.NoError);
            } else {
                return false;
            }
        }

        public BtrStatus Insert(ref DVSA commonObject) {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.NoError) {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return (_btrStatus);
        }

        public bool InsertOrUpdate(DVSA commonObject, short keyNumber = 0) {
            // The buffer is copied before Exists because Exists overwrites commonObject or clears
            // it. For example, on a miss commonObject is blanked, and inserting it would write an
            // empty record; the copy keeps the caller's new values.
            DVSA tempCommonObject = new DVSA();
            tempCommonObject.tRecBuffer = commonObject.tRecBuffer;
            if (Exists(ref commonObject, keyNumber)) {
                return (Update(ref tempCommonObject) == BtrStatus.NoError);
            } else {
                return (Insert(ref tempCommonObject) == BtrStatus.NoError);
            }
        }

        public BtrStatus SaveAndLockMulti(DVSA commonObject, short keyNumber = 0) {
            return (Save(commonObject, keyNumber, BtrOpCode.CreateNewThenMultiLock));
        }

        public BtrStatus SaveAndLockSingle(DVSA commonObject, short keyNumber = 0) {
            return (Save(commonObject, keyNumber, BtrOpCode.CreateNewThenSingleLock));
        }

        /// <summary>
        /// Writes the object's buffer with UpdateRecord(-1) and refreshes the object only on
        /// success, so it relies on an earlier read having positioned the file.
        /// </summary>
        public BtrStatus Update(ref DVSA commonObject) {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.NoError) {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return (_btrStatus);
        }

        /// <summary>
        /// Chooses update or insert from the status of the previous call, not from a fresh lookup.
        /// For example, after a GetEqual that returned NoError it updates, and after one that
        /// failed it inserts. A lock is taken only after a successful insert, and the lock's status
        /// then becomes the return value.
        /// </summary>
        private BtrStatus Save(DVSA commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.CreateNewThenClearLock) {
            // Only the three create-new lock opcodes are accepted; any other opcode throws before
            // the file is touched.
            if (lockType != BtrOpCode.CreateNewThenClearLock && lockType != BtrOpCode.CreateNewThenSingleLock && lockType != BtrOpCode.CreateNewThenMultiLock) {
                throw new ArgumentOutOfRangeException("lockType");
            }
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            if (_btrStatus == BtrStatus.NoError) {
                _btrStatus = _datFile.UpdateRecord(-1);
            } else {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.NoError) {
                    switch (lockType) {
                        case BtrOpCode.CreateNewThenSingleLock:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.CreateNewThenMultiLock:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }
            return (_btrStatus);
        }

        /// <summary>
        /// Copies the buffer back whatever the status, then throws RecordLockedException when
        /// RecordWasLocked is true. Otherwise it returns whether the lock call gave NoError.
        /// </summary>
        public bool LockMultiRecord(ref DVSA commonObject, short keyNumber) {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked) {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return (_btrStatus == BtrStatus.NoError);
        }

        /// <summary>
        /// Works like LockMultiRecord but requests a single-record lock, and throws the same
        /// RecordLockedException when RecordWasLocked is true.
        /// </summary>
        public bool LockSingleRecord(ref DVSA commonObject, short keyNumber) {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked) {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return (_btrStatus == BtrStatus.NoError);
        }
    }
}
