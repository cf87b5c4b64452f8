/*
 * Reads and writes Settings records in a Btrieve-style DAT file, using the `_datFile` and
 * `_btrStatus` members inherited from `_BaseDALC`. Each key or step read copies the caller's
 * record buffer into `_datFile.Record` and runs one file operation. It then copies the resulting
 * raw bytes back into the Settings object, or clears that object when the status is not Ok. Almost
 * every method leaves its status in the shared `_btrStatus`, and later calls read that value; for
 * example, Save picks update or insert from whatever the previous call left there. GetList
 * positions on a key, then walks forward with GetNext, collecting records while they still match
 * the fields the caller filled in.
 */
using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;
namespace QuaveVik.Zalvero.Common.DataAccess {
    public class SettingsDALC : _BaseDALC {
        #region Constructors

        /// <summary>
        /// Does not call OpenFile, unlike the other constructor, so the caller must open the file
        /// separately before reading or writing.
        /// </summary>
        public SettingsDALC() {}

        /// <summary>
        /// Opens the file at once and turns any status other than Ok into an exception:
        /// FileNotFound becomes FileNotFoundException, and every other status becomes an
        /// IOException whose message includes that status.
        /// </summary>
        public SettingsDALC(string datFileName, string userId = " ", bool enableTimestamp = true,
                            BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ") {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            switch (_btrStatus) {
                case BtrStatus.Ok:
                    break;
                case BtrStatus.FileNotFound:
                    throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
            }
        }
        #endregion

        #region Database Access Methods

        /// <summary>
        /// The eight trailing numbers are fixed arguments of the base overload and are passed
        /// unchanged for every call; the status is both stored in `_btrStatus` and returned.
        /// </summary>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true,
        string userId = " ", string systemId = " ") {
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 
                                  -1, -1, -1, -1, 41, 49, 53, -1);
            return _btrStatus;
        }

        /// <summary>
        /// Performs a real GetEqual read, not a lightweight check. On success the caller's object
        /// is overwritten with the stored record, and the file is positioned on it. On failure the
        /// object is cleared through tClearRec. Delete and InsertOrUpdate depend on both effects.
        /// </summary>
        public bool Exists(ref Settings commonObject, short keyNumber = 0) {
            return (Get(ref commonObject, keyNumber));
        }

        public bool Get(ref Settings commonObject, short keyNumber = 0) {
            // Any status other than Ok, not only "not found", yields false; the exact status stays
            // readable in `_btrStatus`.
            bool retVal = (GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok);                        
            return retVal;
        }

        /// <summary>
        /// The key values searched for come from the buffer already held in commonObject, so the
        /// caller fills in the fields of the chosen key before calling.
        /// </summary>
        public BtrStatus GetEqual(ref Settings commonObject, short keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref Settings commonObject, short keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref Settings commonObject, short keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref Settings commonObject, short keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }
        
        public BtrStatus GetLast(ref Settings commonObject, short keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref Settings commonObject, short keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref Settings commonObject, short keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }
        
        /// <summary>
        /// keyNumber -1 lists the whole file in key 0 order; 0 to 3 list a filtered range; below -1
        /// throws at once. A number above 3 throws only once a record has been read inside the
        /// loop, so an empty file or a failed positioning returns an empty list instead.
        /// </summary>
        public List<Settings> GetList(Settings commonObject, short keyNumber) {
            if (keyNumber < -1) {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            List<Settings> recList = new List<Settings>();
            bool addRecord = true;

            // In this branch commonObject is never read, so null is accepted for a full listing.
            if (keyNumber == -1) { // -1 implies loop through the entire list
                _btrStatus = _datFile.GetFirst(0);
            } 
            else {
                if (commonObject == null) {
                    throw new ArgumentNullException("commonObject");
                }
                // Retrieve the first record equal to or greater than the one described by the keyNumber.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // Loop through the records while reads succeed and the records still match
            while (_btrStatus == BtrStatus.Ok && addRecord) {
                // tempSettings exists only to compare fields. Each record put in the list is a
                // separate object built by GetRecordData from the same raw bytes.
                using (Settings tempSettings = new Settings()) {
                    tempSettings.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber) {
                        case -1:
                            recList.Add(GetRecordData());

                            break;
                        case 0:
                            // For key 0, AgencyCode must match after trimming and upper-casing.
                            // UserID, System, SettingID and SeqOrCode filter only when the caller
                            // gave a non-blank value. For example, with AgencyCode "ab " and a
                            // blank UserID, a record with "AB" and any user is added, and one with
                            // "AC" ends the loop.
                            if (tempSettings.AgencyCode.Trim().ToUpper() == commonObject.AgencyCode.Trim().ToUpper()) {
                                if (tempSettings.UserID.Trim().ToUpper() != commonObject.UserID.Trim().ToUpper()
                                && !String.IsNullOrEmpty(commonObject.UserID.Trim())) {
                                    addRecord = false;
                                    // This break leaves only the switch. The loop then ends
                                    // through addRecord, but the GetNext below still runs once,
                                    // leaving the file positioned past the record that stopped the
                                    // listing.
                                    break;
                                }

                                if (tempSettings.System.Trim().ToUpper() != commonObject.System.Trim().ToUpper()
                                && !String.IsNullOrEmpty(commonObject.System.Trim())) {
                                    addRecord = false;
                                    break;
                                }

                                if (tempSettings.SettingID.Trim().ToUpper() != commonObject.SettingID.Trim().ToUpper()
                                && !String.IsNullOrEmpty(commonObject.SettingID.Trim())) {
                                    addRecord = false;
                                    break;
                                }

                                if (tempSettings.SeqOrCode.Trim().ToUpper() != commonObject.SeqOrCode.Trim().ToUpper()
                                && !String.IsNullOrEmpty(commonObject.SeqOrCode.Trim())) {
                                    addRecord = false;
                                    break;
                                }

                                recList.Add(GetRecordData());
                            }
                            else {
                                addRecord = false;
                            }

                            break;
                        case 1:
                            // For key 1, ModifiedDate must match exactly after trimming and
                            // upper-casing; ModifiedTime narrows the range only when the caller
                            // supplied one.
                            if (tempSettings.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper()) {
                                if (tempSettings.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper()
                                && !String.IsNullOrEmpty(commonObject.ModifiedTime.Trim())) {
                                    addRecord = false;
                                    break;
                                }

                                recList.Add(GetRecordData());
                            }
                            else {
                                addRecord = false;
                            }

                            break;
                        case 2:
                            // Key 2 tests the same optional fields as key 0, in a different order.
                            // Since any mismatch ends the loop, the order does not change which
                            // records are returned.
                            if (tempSettings.AgencyCode.Trim().ToUpper() == commonObject.AgencyCode.Trim().ToUpper()) {
                                if (tempSettings.System.Trim().ToUpper() != commonObject.System.Trim().ToUpper()
                                && !String.IsNullOrEmpty(commonObject.System.Trim())) {
                                    addRecord = false;
                                    break;
                                }
                                if (tempSettings.SettingID.Trim().ToUpper() != commonObject.SettingID.Trim().ToUpper()
                                && !String.IsNullOrEmpty(commonObject.SettingID.Trim())) {
                                    addRecord = false;
                                    break;
                                }
                                if (tempSettings.SeqOrCode.Trim().ToUpper() != commonObject.SeqOrCode.Trim().ToUpper()
                                && !String.IsNullOrEmpty(commonObject.SeqOrCode.Trim())) {
                                    addRecord = false;
                                    break;
                                }

                                if (tempSettings.UserID.Trim().ToUpper() != commonObject.UserID.Trim().ToUpper()
                                && !String.IsNullOrEmpty(commonObject.UserID.Trim())) {
                                    addRecord = false;
                                    break;
                                }
                                
                                recList.Add(GetRecordData());
                            }
                            else {
                                addRecord = false;
                            }

                            break;
                        case 3:
                            // Key 3 also requires a matching AgencyCode and tests SettingID,
                            // SeqOrCode, System and UserID only when they are non-blank.
                            if (tempSettings.AgencyCode.Trim().ToUpper() == commonObject.AgencyCode.Trim().ToUpper()) {
                                if (tempSettings.SettingID.Trim().ToUpper() != commonObject.SettingID.Trim().ToUpper()
                                && !String.IsNullOrEmpty(commonObject.SettingID.Trim())) {
                                    addRecord = false;
                                    break;
                                }
                                if (tempSettings.SeqOrCode.Trim().ToUpper() != commonObject.SeqOrCode.Trim().ToUpper()
                                && !String.IsNullOrEmpty(commonObject.SeqOrCode.Trim())) {
                                    addRecord = false;
                                    break;
                                }
                                if (tempSettings.System.Trim().ToUpper() != commonObject.System.Trim().ToUpper()
                                && !String.IsNullOrEmpty(commonObject.System.Trim())) {
                                    addRecord = false;
                                    break;
                                }

                                if (tempSettings.UserID.Trim().ToUpper() != commonObject.UserID.Trim().ToUpper()
                                && !String.IsNullOrEmpty(commonObject.UserID.Trim())) {
                                    addRecord = false;
                                    break;
                                }
                                
                                recList.Add(GetRecordData());
                            }
                            else {
                                addRecord = false;
                            }

                            break;
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    }
                }

                // The full listing was positioned with key 0, so it must continue on key 0. A
                // filtered listing continues on the key it was positioned with.
                if (keyNumber == -1) {
                    _btrStatus = _datFile.GetNext(0);
                } 
                else {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return recList;
        }

        public BtrStatus GetNext(ref Settings commonObject, short keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref Settings commonObject, short keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Reads the record at the stored bookmark using the key saved with it. Without a bookmark
        /// it returns InvalidPosition and leaves commonObject untouched.
        /// </summary>
        public BtrStatus GoToBookMark(ref Settings commonObject) {
            if (_datFile.BookmarkIsSet) {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.Ok) {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else {
                    commonObject.tClearRec();
                }

                return _btrStatus;
            }

            _btrStatus = BtrStatus.InvalidPosition;

            return _btrStatus;
        }

        /// <summary>
        /// The Step methods move in physical order without a key, so no keyNumber is passed.
        /// </summary>
        public BtrStatus StepFirst(ref Settings commonObject) {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        public BtrStatus StepLast(ref Settings commonObject) {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        public BtrStatus StepNext(ref Settings commonObject) {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        public BtrStatus StepPrevious(ref Settings commonObject) {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        /// <summary>
        /// Builds a fresh Settings from the current file buffer and leaves `_btrStatus` unchanged.
        /// </summary>
        private Settings GetRecordData() {
            Settings tempObject = new Settings();
            tempObject.tRecBuffer = _datFile.Record.ValueRaw;
            return tempObject;
        }

        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Settings commonObject, 
                                                     short keyNumber = 0) {
            // The buffer must be loaded before the switch, because the Equal, Greater and Less
            // reads search by the key values it holds.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // An operation code not listed here leaves `_btrStatus` as the previous call set it,
            // and the copy-back below follows that older status.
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

            // Clearing on failure keeps a stale record from being mistaken for the result of this
            // read.
            if (_btrStatus == BtrStatus.Ok) {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else {
                commonObject.tClearRec();
            }

            return _btrStatus;
        }
        #endregion

        #region CRUD Methods

        /// <summary>
        /// Exists reads the record by key, which both checks it and positions the file on it;
        /// DeleteLast then acts on that position. Because Exists writes through the same object,
        /// the caller's Settings is overwritten with the stored record or cleared, even though this
        /// parameter is not passed by ref.
        /// </summary>
        public bool Delete(Settings commonObject, short keyNumber = 0) {
            if (Exists(ref commonObject, keyNumber)) {
                _btrStatus = DeleteLast();

                if (_btrStatus == BtrStatus.Ok) {                    
                    return true;
                }
                return false;
            }
            return false;
        }

        public BtrStatus Insert(ref Settings commonObject) {
            // On failure the caller's object keeps the values it was given; only a successful
            // insert copies the buffer back.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.Ok) {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        public bool InsertOrUpdate(Settings commonObject, short keyNumber = 0) {
            Settings originalRef = new Settings();
            // Exists replaces or clears commonObject's record. The write therefore goes through
            // originalRef, which took commonObject's buffer before that read.
            originalRef.tRecBuffer = commonObject.tRecBuffer;

            if (Exists(ref commonObject, keyNumber)) {
                // Update relies on the position set by the successful read inside Exists.
                return Update(ref originalRef) == BtrStatus.Ok;
            }

            return Insert(ref originalRef) == BtrStatus.Ok;
        }

        /// <summary>
        /// Locks are taken only when Save inserts a new record; see Save.
        /// </summary>
        public BtrStatus SaveAndLockMulti(Settings commonObject, short keyNumber = 0) {
            return Save(commonObject, keyNumber, BtrOpCode.CreateMultiLock);
        }

        public BtrStatus SaveAndLockSingle(Settings commonObject, short keyNumber = 0) {
            return Save(commonObject, keyNumber, BtrOpCode.CreateSingleLock);
        }

        /// <summary>
        /// Updates the record at the current file position, so a read of the target record has to
        /// come first.
        /// </summary>
        public BtrStatus Update(ref Settings commonObject) {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord(-1);

            if (_btrStatus == BtrStatus.Ok) {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Does no read of its own and chooses between update and insert from the status of the
        /// previous call. For example, after a GetEqual that returned Ok it updates that record;
        /// after a failed Get it inserts. Lock types other than the three listed throw.
        /// </summary>
        private BtrStatus Save(Settings commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.UnsetLock) {
            if (lockType != BtrOpCode.UnsetLock && lockType != BtrOpCode.CreateSingleLock && lockType != BtrOpCode.CreateMultiLock) {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            if (_btrStatus == BtrStatus.Ok) {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else {
                _btrStatus = _datFile.InsertRecord();
                
                if (_btrStatus == BtrStatus.Ok) {
                    switch (lockType) {
                        case BtrOpCode.CreateSingleLock:
                            // The bool results are ignored, but the lock call overwrites
                            // `_btrStatus`, so Save returns the lock's status, and
                            // RecordLockedException can propagate out of Save.
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.CreateMultiLock:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }

        /// <summary>
        /// Unlike the Get methods, this copies the buffer back whatever the status and never clears
        /// it. When RecordWasLocked is set, it throws instead of returning false.
        /// </summary>
        public bool LockMultiRecord(ref Settings commonObject, short keyNumber) {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked) {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }

            return (_btrStatus == BtrStatus.Ok);
        }

        /// <summary>
        /// Same flow as LockMultiRecord, with a single-record lock. Callers must be ready for
        /// RecordLockedException as well as a false result.
        /// </summary>
        public bool LockSingleRecord(ref Settings commonObject, short keyNumber) {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked) {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }

            return (_btrStatus == BtrStatus.Ok);
        }
        #endregion
    }
}
