/*
 * Gives typed read, list, insert, update, delete and lock access to one evidence-intake DAT file,
 * where each record travels as a PropTake whose tRecBuffer holds the raw record bytes. Nearly
 * every method follows the same path: copy the object's buffer into the shared _datFile.Record,
 * run one file operation, store the result in the shared _btrStatus, then copy the record back
 * into the object or clear it. Positioned calls such as GetNext, GetPrevious and the Step methods
 * continue from wherever the last operation left the file. Save reads _btrStatus from the call
 * before it, so call order matters.
 */
using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;
#pragma warning disable 1591

namespace QuaveVik.Zalvero.Common.DataAccess {
    //******************************************
    //** Generated Class: PropTakeDALC      ***
    //**                                   ***
    //******************************************
    /// <summary>Handles all access methods for taking propery records into the agencies evidence possesion.</summary>
    public class PropTakeDALC : _BaseDALC {
        #region Constructors

        /// <summary>
        /// Opens nothing, so OpenFile must be called before any access method is used.
        /// </summary>
        public PropTakeDALC() {
        }
        /// <summary>
        /// Opens the file immediately and turns any non-Ok status into an exception, so a
        /// constructed instance is always open. The single-space defaults for userId and systemId
        /// are passed through unchanged.
        /// </summary>
        public PropTakeDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ") {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // FileNotFound gets its own exception type carrying the file name. Every other non-Ok
            // status becomes an IOException that names the status.
            switch (_btrStatus) {
                case BtrStatus.Ok:
                    break;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }
        #endregion Constructors

        #region Database Access methods
        /// <summary>
        /// Records the open status in _btrStatus and also returns it. The parameterless constructor
        /// relies on this, because it does not throw on failure.
        /// </summary>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ") {
            _btrStatus = base.OpenFile
                (datFileName
                ,accessMode
                ,cacheTimeout
                ,enableTimestamp
                ,userId,systemId
                ,166, 174, 178, -1 // CreatedDate, CreatedTime, CreatedID stamp positions (1-based)
                ,185, 193, 159, -1); // ModifiedDate, ModifiedTime, ModifiedID
            return _btrStatus;
        }
        #endregion // Database Access methods

        #region Get methods
        /// <summary>
        /// Works exactly like Get. Because commonObject is passed by ref, a hit replaces the
        /// caller's buffer with the stored record, and a miss clears it.
        /// </summary>
        public bool Exists(ref PropTake commonObject, short keyNumber = 0) {
            return Get(ref commonObject, keyNumber);
        }
        /// <summary>
        /// Reduces GetEqual's status to a bool, so the reason for a failure is only available from
        /// the last status.
        /// </summary>
        public bool Get(ref PropTake commonObject, short keyNumber = 0) {
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok;
        }
        public BtrStatus GetEqual(ref PropTake commonObject, short keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }
        public BtrStatus GetFirst(ref PropTake commonObject, short keyNumber = 0) {
            // GetFirst only uses KeyNumber, all other fields are ignored.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }
        public BtrStatus GetGreater(ref PropTake commonObject, short keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }
        public BtrStatus GetGreaterOrEqual(ref PropTake commonObject, short keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }
        public BtrStatus GetLast(ref PropTake commonObject, short keyNumber = 0) {
            // GetLast only uses KeyNumber, all other fields are ignored.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }
        public BtrStatus GetLess(ref PropTake commonObject, short keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }
        public BtrStatus GetLessOrEqual(ref PropTake commonObject, short keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }
        /// <summary>
        /// Builds a list of detached copies, starting at the first key entry greater than or equal
        /// to commonObject's key values. It stops at the first record that does not match the key
        /// fields, and does not skip past it. For key -1, commonObject is never read and may be
        /// null.
        /// </summary>
        public List<PropTake> GetList(PropTake commonObject, short keyNumber) {
            if (keyNumber < -1) throw new ArgumentOutOfRangeException("keyNumber");

            // NOTE: -1 is a special key indicating no key, iterate the whole database.
            List<PropTake> returnList = new List<PropTake>();
            
            // Cleared by the first non-matching record. Together with a non-Ok read, it ends the
            // scan.
            bool dataMatched = true;

            // Key -1 starts at the first record with no key given. Any other key seeds the search
            // from the caller's buffer.
            if (keyNumber == -1) {
                _btrStatus = _datFile.GetFirst();
            } else {
                if (commonObject == null) throw new ArgumentNullException("commonObject");

                // The caller's key fields serve as the search value for GetGreaterOrEqual.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;

                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // With a key number of 2 or more, the default case throws only if a record was found.
            // On an empty file or a failed first read, an empty list is returned instead.
            while (_btrStatus == BtrStatus.Ok && dataMatched) {
                // This temporary object is used only to compare fields and is disposed after each
                // pass. The record that gets kept is a fresh copy made by GetRecordData.
                using (PropTake obj = new PropTake()) {
                    obj.tRecBuffer = _datFile.Record.ValueRaw;

                    // All comparisons trim and upper-case both sides, so " a1" matches "A1 ".
                    switch (keyNumber) {
                        case -1:
                            returnList.Add(GetRecordData());
                            break;
                        // An empty Seq acts as a wildcard. For Casenum "A1" with Seq "", every
                        // consecutive record with Casenum A1 is returned. With Seq "2", the scan
                        // stops at the first A1 record whose Seq is not 2.
                        case 0://Case number & sequence
                            if (obj.Casenum.Trim().ToUpper() == commonObject.Casenum.Trim().ToUpper()) {
                                // This break leaves only the switch. The while loop then ends
                                // because dataMatched is false.
                                if (obj.Seq.Trim().ToUpper() != commonObject.Seq.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Seq.Trim())) {
                                    dataMatched = false;
                                    break;
                                }

                                returnList.Add(GetRecordData());
                            } else {
                                dataMatched = false;
                            }
                            break;
                        // Same pattern as key 0. OnPremisis must match, while an empty Stored or
                        // an empty LockerNum matches any value. The first mismatch ends the whole
                        // scan.
                        case 1: //OnPremisis, Stored, LockerNum
                            if (obj.OnPremisis.Trim().ToUpper() == commonObject.OnPremisis.Trim().ToUpper()) {
                                if (obj.Stored.Trim().ToUpper() != commonObject.Stored.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Stored.Trim())) {
                                    dataMatched = false;
                                    break;
                                }
                                if (obj.LockerNum.Trim().ToUpper() != commonObject.LockerNum.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.LockerNum.Trim())) {
                                    dataMatched = false;
                                    break;
                                }

                                returnList.Add(GetRecordData());
                            } else {
                                dataMatched = false;
                            }
                            break;
                        // Reached only after a successful read, with a key other than -1, 0 or 1.
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }
                // Key -1 moves on with a GetNext that takes no key number, matching the keyless
                // GetFirst used to start the scan.
                if (keyNumber == -1) {//Iterate the entire DAT.
                    _btrStatus = _datFile.GetNext();
                } else {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }
            return returnList;
        }
        public BtrStatus GetNext(ref PropTake commonObject, short keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }
        public BtrStatus GetPrevious(ref PropTake commonObject, short keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }
        /// <summary>
        /// Returns to the bookmarked record using the key stored with the bookmark. The result is
        /// copied into commonObject on success, and commonObject is cleared on failure.
        /// </summary>
        public BtrStatus GoToBookMark(ref PropTake commonObject) {

            if (_datFile.BookmarkIsSet) {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

                if (_btrStatus == BtrStatus.Ok) {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                } else {
                    commonObject.tClearRec();
                }

                return _btrStatus;
            }
            // When no bookmark is set, commonObject is left untouched and only the status is
            // changed.
            _btrStatus = BtrStatus.InvalidPositioning;// Last BtrStatus should be "InvalidPositioning".
            return _btrStatus;
        }
        /// <summary>
        /// The Step methods use no key number, so the default of 0 passed to
        /// ExecuteBtrieveGetOperation is not used for them.
        /// </summary>
        public BtrStatus StepFirst(ref PropTake commonObject) {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }
        public BtrStatus StepLast(ref PropTake commonObject) {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }
        public BtrStatus StepNext(ref PropTake commonObject) {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }
        public BtrStatus StepPrevious(ref PropTake commonObject) {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        /// <summary>
        /// Returns a new, undisposed PropTake with its own copy of the current record. This keeps
        /// list entries independent of the loop's temporary object.
        /// </summary>
        private PropTake GetRecordData() {
            PropTake obj = new PropTake();
            obj.tRecBuffer = _datFile.Record.ValueRaw;
            return obj;
        }
        /// <summary>
        /// Shared by every single-record read. Loading the caller's buffer first lets key-based
        /// operations take their search values from it.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref PropTake commonObject, short keyNumber = 0) {
            // Move commonObjects TRecBuffer to the FCS dat file to utilize its GetXXX methods
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Only the listed opcodes change _btrStatus. Any other opcode would leave the previous
            // status and act on it below.
            switch (operation) {
                case BtrOpCode.GetEqual:
                    _btrStatus = _datFile.GetEqual(keyNumber);
                    break;
                case BtrOpCode.GetFirst:
                    // // NOTE: GetFirst only uses KeyNumber, all other fields are ignored.
                    _btrStatus = _datFile.GetFirst(keyNumber);
                    break;
                case BtrOpCode.GetGreater:
                    _btrStatus = _datFile.GetGreater(keyNumber);
                    break;
                case BtrOpCode.GetGreaterOrEqual:
                    _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                    break;
                case BtrOpCode.GetLast:
                    // NOTE: GetLast only uses KeyNumber, all other fields are ignored.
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

            // Move FCS Database.Record.Value to the commonobjects TRecBuffer
            if (_btrStatus == BtrStatus.Ok) {
                // On success the object now holds the record that was found, which can differ from
                // the search values, for example with GetGreater.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            } else {
                // On failure the object is cleared, so the caller's search values are lost.
                commonObject.tClearRec();
            }

            return _btrStatus;
        }
        #endregion Get methods

        #region Delete methods
        /// <summary>
        /// Exists first positions the file on the matching record. DeleteLast from the base class
        /// runs only after that lookup succeeds. Because commonObject is passed by value here, the
        /// caller's reference is not replaced.
        /// </summary>
        public bool Delete(PropTake commonObject, short keyNumber = 0) {
            if (Exists(ref commonObject, keyNumber)) {
                _btrStatus = DeleteLast(); // Polymorph call to _BaseDALC::DeleteLast()
                if (_btrStatus == BtrStatus.Ok) return true;
            }
            return false;
        }
        #endregion Delete methods

        #region Insert methods
        /// <summary>
        /// The object is loaded into the record before insertion. A failed insert leaves the
        /// caller's buffer as it was.
        /// </summary>
        public BtrStatus Insert(ref PropTake commonObject) {
            // Move commonObject.TRecBuffer to the FCS dat file to utilize its GetXXX methods
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // IF LOCKED: _btrStatus will be set to BtrStatus.ReadOnlyKeyValue

            _btrStatus = _datFile.InsertRecord();

            // The buffer is copied back only on success, so it picks up any fields the file sets
            // during insertion, such as the created stamps.
            if (_btrStatus == BtrStatus.Ok) {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }
        #endregion Insert Methods

        #region InsertOrUpdate methods
        /// <summary>
        /// Picks Update or Insert based on whether a record with the same key values exists, then
        /// reports only success as a bool.
        /// </summary>
        public bool InsertOrUpdate(PropTake commonObject, short keyNumber = 0) { 
            PropTake commonObjectClone = new PropTake();
            // Taken before Exists because Exists overwrites or clears commonObject's buffer. The
            // clone keeps the caller's data to write.
            commonObjectClone.tRecBuffer = commonObject.tRecBuffer;

            // The write goes through the clone, so after this call commonObject holds the stored
            // record or an empty one, not the data that was saved.
            if (Exists(ref commonObject, keyNumber)) {
                return Update(ref commonObjectClone) == BtrStatus.Ok;
            } else {
                return Insert(ref commonObjectClone) == BtrStatus.Ok;
            }
        }
        #endregion InsertOrUpdate methods

        #region SaveAndLock... Methods
        /// <summary>
        /// Both wrappers only select the lock type. Save applies the lock only when it inserts a
        /// record.
        /// </summary>
        public BtrStatus SaveAndLockMulti(PropTake commonObject, short keyNumber = 0) {
            return Save(commonObject, keyNumber, BtrOpCode.LockMulti);
        }
        public BtrStatus SaveAndLockSingle(PropTake commonObject, short keyNumber = 0) {
            return Save(commonObject, keyNumber, BtrOpCode.LockSingle);
        }
        public BtrStatus Update(ref PropTake commonObject) {
            // Move commonObject.TRecBuffer to the FCS dat file to utilize its GetXXX methods
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // NOTE: Wait indefinatly to update DB record.
            _btrStatus = _datFile.UpdateRecord(-1);

            if (_btrStatus == BtrStatus.Ok) {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }
        #endregion SaveAndLock... Methods

        #region Helper Methods
        /// <summary>
        /// Chooses between update and insert from the status left by the previous call, not from a
        /// fresh lookup. Call GetEqual or Exists on the same record just before, so that Ok means
        /// the record is present.
        /// </summary>
        private BtrStatus Save(PropTake commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.Undefined) {
            if (lockType != BtrOpCode.Undefined
                && lockType != BtrOpCode.LockSingle
                && lockType != BtrOpCode.LockMulti) throw new ArgumentOutOfRangeException("lockType");

            // Move commonObject.TRecBuffer to the FCS dat file to utilize its GetXXX methods
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Save the record to DAT
            if (_btrStatus == BtrStatus.Ok) {
                // An existing record is updated without being locked, even when a lock type was
                // requested.
                _btrStatus = _datFile.UpdateRecord(-1);
            } else {
                // The new record is locked only if the insert succeeds. The lock method's status
                // then replaces the insert status that gets returned.
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.Ok) {
                    switch (lockType) {
                        case BtrOpCode.LockSingle:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.LockMulti:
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
        /// Places a lock on the record named by the buffer's key that can sit alongside other
        /// locks. The bool result repeats whether the status is Ok.
        /// </summary>
        public bool LockMultiRecord(ref PropTake commonObject, short keyNumber) {
            // Move commonObject.TRecBuffer to the FCS dat file to utilize its GetXXX methods
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Lock the record in the DAT
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // Copied back whatever the status, so the caller's buffer always reflects the record
            // after the lock attempt.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // Check for exception
            if (RecordWasLocked) {
                // A record already locked elsewhere raises an exception. Other failures only
                // return false.
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return _btrStatus == BtrStatus.Ok;
        }
        /// <summary>
        /// Same flow as LockMultiRecord, but requests a single-record lock, and a record held
        /// elsewhere also throws.
        /// </summary>
        public bool LockSingleRecord(ref PropTake commonObject, short keyNumber) {
            // Move commonObject.TRecBuffer to the FCS dat file to utilize its GetXXX methods
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Lock the record in the DAT
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // Check for exception
            if (RecordWasLocked) {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return _btrStatus == BtrStatus.Ok;
        }
        #endregion Helper Methods
    }
}
#pragma warning restore 1591
