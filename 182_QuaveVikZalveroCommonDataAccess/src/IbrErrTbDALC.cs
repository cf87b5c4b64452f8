/*
 * Wraps one record file of IbrErrTb records and turns calls into operations on the shared
 * `_datFile` record buffer. Each call first loads the caller's `tRecBuffer` into that buffer, runs
 * one file operation, then copies the result back into the caller's object or clears it. Each
 * operation leaves its outcome in `_btrStatus`, and later calls read it: the constructor checks it
 * after opening, and `Save` chooses between update and insert from the status of the previous
 * operation. `GetList` walks the file and builds a list of fresh record objects, either every
 * record in key 0 order or the run matching an ErrorCode.
 */
namespace QuaveVik.Zalvero.Common.DataAccess {
    using System;
    using System.Collections.Generic;
    using QuaveVik.Zalvero.Common.Enumerations;
    using QuaveVik.Zalvero.Common.Objects;
    using System.IO;

    public class IbrErrTbDALC : _BaseDALC {
        /// <summary>
        /// Key 0, the first enum member, so its value is 0. It is kept as a constant because a
        /// switch case label in `GetList` needs a compile-time constant.
        /// </summary>
        private const short CONST_DAT_KEY_0 = (short)DatabaseKeyNumbers.Key0;
        private enum DatabaseKeyNumbers : short { Key0 }
        public IbrErrTbDALC() { }

        /// <summary>
        /// Opens the file at once. A FileNotFound status becomes `FileNotFoundException`, and any
        /// other status other than Okay becomes `IOException` with the status in its message, so a
        /// constructed instance always has an open file.
        /// </summary>
        public IbrErrTbDALC(string datFileName, string userId = " ", bool enableTimestamp = true, Common.Enumerations.BtrFileMode accessMode = QuaveVik.Zalvero.Common.Enumerations.BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ") {
            OpenFile(datFileName: datFileName, accessMode: accessMode, cacheTimeout: cacheTimeout, enableTimestamp: enableTimestamp, userId: userId, systemId: systemId);
            if (_btrStatus != BtrStatus.Okay) {
                if (_btrStatus == BtrStatus.FileNotFound) {
                    throw new FileNotFoundException(message: "Could not find DAT file.", fileName: datFileName);
                } else {
                    throw new IOException(message: "Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
                }
            }
        }

        /// <summary>
        /// Passes the named options to the base overload, fixing its eight trailing arguments at
        /// -1. It stores the status in `_btrStatus` as well as returning it.
        /// </summary>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ") {
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, -1, -1, -1, -1);
            return _btrStatus;
        }

        /// <summary>
        /// Same as `Get`, so on success the passed object is overwritten with the found record, and
        /// on failure it is cleared.
        /// </summary>
        public bool Exists(ref IbrErrTb commonObject, short keyNumber = (short)DatabaseKeyNumbers.Key0) { return Get(ref commonObject, keyNumber); }

        public bool Get(ref IbrErrTb commonObject, short keyNumber = (short)DatabaseKeyNumbers.Key0) { return GetEqual(ref commonObject, keyNumber) == BtrStatus.Okay; }

        public BtrStatus GetEqual(ref IbrErrTb commonObject, short keyNumber = (short)DatabaseKeyNumbers.Key0) { return ExecuteBtrieveGetOperation(operation: BtrOpCode.GetEqual, commonObject: ref commonObject, keyNumber: keyNumber); }

        public BtrStatus GetFirst(ref IbrErrTb commonObject, short keyNumber = (short)DatabaseKeyNumbers.Key0) { return ExecuteBtrieveGetOperation(operation: BtrOpCode.GetFirst, commonObject: ref commonObject, keyNumber: keyNumber); }

        public BtrStatus GetGreater(ref IbrErrTb commonObject, short keyNumber = (short)DatabaseKeyNumbers.Key0) { return ExecuteBtrieveGetOperation(operation: BtrOpCode.GetGreater, commonObject: ref commonObject, keyNumber: keyNumber); }

        public BtrStatus GetGreaterOrEqual(ref IbrErrTb commonObject, short keyNumber = (short)DatabaseKeyNumbers.Key0) { return ExecuteBtrieveGetOperation(operation: BtrOpCode.GetGreaterOrEqual, commonObject: ref commonObject, keyNumber: keyNumber); }

        public BtrStatus GetLast(ref IbrErrTb commonObject, short keyNumber = (short)DatabaseKeyNumbers.Key0) { return ExecuteBtrieveGetOperation(operation: BtrOpCode.GetLast, commonObject: ref commonObject, keyNumber: keyNumber); }

        public BtrStatus GetLess(ref IbrErrTb commonObject, short keyNumber = (short)DatabaseKeyNumbers.Key0) { return ExecuteBtrieveGetOperation(operation: BtrOpCode.GetLess, commonObject: ref commonObject, keyNumber: keyNumber); }

        public BtrStatus GetLessOrEqual(ref IbrErrTb commonObject, short keyNumber = (short)DatabaseKeyNumbers.Key0) { return ExecuteBtrieveGetOperation(operation: BtrOpCode.GetLessOrEqual, commonObject: ref commonObject, keyNumber: keyNumber); }

        /// <summary>
        ///     Retrieves a list of records from the database as directed by the method parameters.
        /// </summary>
        /// <param name="commonObject">A Common Object record used to get a criteria for the object to retrieve.</param>
        /// <param name="keyNumber">
        ///     The key number to use for this operation.  A typical value is 0.
        ///     <para>Use -1 to retrieve all of the records in the database regardless of search criteria.</para>
        ///     <para>Specify other key numbers to match records against the values in the record passed by commonObject parameter.</para>
        /// </param>
        /// <returns> A list of objects that match the criteria specified in the parameters.  If no records match, the list will be empty.</returns>
        public List<IbrErrTb> GetList(IbrErrTb commonObject, short keyNumber) {
            // Values below `GET_ALL_RECORDS` are rejected before anything touches the file.
            if (keyNumber < Database.BaseDATFile.GET_ALL_RECORDS) { throw new ArgumentOutOfRangeException(paramName: "keyNumber"); }

            List<IbrErrTb> objectList = new List<IbrErrTb>();

            bool doAdd = true;
            switch (keyNumber) {
                // The all-records path ignores `commonObject`, which may be null here, and always
                // walks key 0 from its first record.
                case Database.BaseDATFile.GET_ALL_RECORDS: _btrStatus = _datFile.GetFirst(CONST_DAT_KEY_0); break;
                default:
                    if (commonObject == null) { throw new ArgumentNullException(paramName: "commonObject"); }
                    // The caller's buffer supplies the key value, so GetGreaterOrEqual positions
                    // on the first record whose key is not below it.
                    _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                    _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                    break;
            }

            // The loop ends on the first status other than Okay, usually end of file, or after a
            // key-0 mismatch clears `doAdd`. If the first positioning fails, the list comes back
            // empty and `_btrStatus` keeps that failing status.
            while (_btrStatus == BtrStatus.Okay && doAdd) {
                // `curObject` is only used for comparison. Records added to the list come from
                // `GetRecordData` as separate instances, so disposing `curObject` does not affect
                // them.
                using (IbrErrTb curObject = new IbrErrTb()) {
                    curObject.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber) {
                        case Database.BaseDATFile.GET_ALL_RECORDS:        //Get All Records
                            objectList.Add(GetRecordData());
                            break;
                        case CONST_DAT_KEY_0:   //Match ErrorCode
                            // Comparison is trimmed and case-insensitive, so a search for "e01 "
                            // matches a stored "E01". Because key 0 is ordered, the first mismatch
                            // marks the end of the matching run.
                            doAdd = curObject.ErrorCode.Trim().ToUpper() == commonObject.ErrorCode.Trim().ToUpper();
                            if(doAdd) {
                                objectList.Add(GetRecordData());
                            } else {
                                break;
                            }
                            
                            break;
                        // Key numbers other than the all-records value and 0 only reach this when
                        // a record was found, so they throw here. If no record was found, they
                        // return an empty list instead.
                        default: throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }


                    //Get Next Value
                    if (keyNumber == Database.BaseDATFile.GET_ALL_RECORDS) {
                        // After a key-0 mismatch, one more GetNext still runs before the loop test
                        // sees `doAdd` false. The final `_btrStatus` reflects that read.
                        _btrStatus = _datFile.GetNext(CONST_DAT_KEY_0);
                    } else {
                        _btrStatus = _datFile.GetNext(keyNumber);
                    }
                }
            }
            return objectList;
        }

        public BtrStatus GetNext(ref IbrErrTb commonObject, short keyNumber = (short)DatabaseKeyNumbers.Key0) { return ExecuteBtrieveGetOperation(operation: BtrOpCode.GetNext, commonObject: ref commonObject, keyNumber: keyNumber); }

        public BtrStatus GetPrevious(ref IbrErrTb commonObject, short keyNumber = (short)DatabaseKeyNumbers.Key0) { return ExecuteBtrieveGetOperation(operation: BtrOpCode.GetPrevious, commonObject: ref commonObject, keyNumber: keyNumber); }

        /// <summary>
        /// Reads the record at the bookmark held by `_datFile`. If none is set, it returns
        /// FileBookmarkNotSet and leaves `commonObject` untouched; otherwise it fills or clears the
        /// object like the other reads.
        /// </summary>
        public BtrStatus GoToBookMark(ref IbrErrTb commonObject) {
            if (_datFile.BookmarkIsSet) {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.Okay) {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                } else {
                    commonObject.tClearRec();
                }
            } else {
                _btrStatus = BtrStatus.FileBookmarkNotSet;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Step operations take no key number; the key argument of `ExecuteBtrieveGetOperation`
        /// defaults and is ignored for them.
        /// </summary>
        public BtrStatus StepFirst(ref IbrErrTb commonObject) { return ExecuteBtrieveGetOperation(operation: BtrOpCode.StepFirst, commonObject: ref commonObject); }

        public BtrStatus StepLast(ref IbrErrTb commonObject) { return ExecuteBtrieveGetOperation(operation: BtrOpCode.StepLast, commonObject: ref commonObject); }

        public BtrStatus StepNext(ref IbrErrTb commonObject) { return ExecuteBtrieveGetOperation(operation: BtrOpCode.StepNext, commonObject: ref commonObject); }

        public BtrStatus StepPrevious(ref IbrErrTb commonObject) { return ExecuteBtrieveGetOperation(operation: BtrOpCode.StepPrevious, commonObject: ref commonObject); }

        /// <summary>
        /// Builds a new object from the current record buffer, so each list entry is independent of
        /// the loop's temporary object.
        /// </summary>
        private IbrErrTb GetRecordData() { IbrErrTb commonObject = new IbrErrTb(); commonObject.tRecBuffer = _datFile.Record.ValueRaw; return commonObject; }

        /// <summary>
        /// Single dispatcher behind every keyed and step read. It first loads the caller's buffer
        /// because keyed reads take their search value from it.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref IbrErrTb commonObject, short keyNumber = (short)DatabaseKeyNumbers.Key0) {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // An opcode not listed here leaves `_btrStatus` at its previous value, and the
            // copy-back below then follows that old status.
            switch (operation) {
                case BtrOpCode.GetEqual: _btrStatus = _datFile.GetEqual(keyNumber); break;
                case BtrOpCode.GetFirst: _btrStatus = _datFile.GetFirst(keyNumber); break;
                case BtrOpCode.GetGreater: _btrStatus = _datFile.GetGreater(keyNumber); break;
                case BtrOpCode.GetGreaterOrEqual: _btrStatus = _datFile.GetGreaterOrEqual(keyNumber); break;
                case BtrOpCode.GetLast: _btrStatus = _datFile.GetLast(keyNumber); break;
                case BtrOpCode.GetLess: _btrStatus = _datFile.GetLess(keyNumber); break;
                case BtrOpCode.GetLessOrEqual: _btrStatus = _datFile.GetLessOrEqual(keyNumber); break;
                case BtrOpCode.GetNext: _btrStatus = _datFile.GetNext(keyNumber); break;
                case BtrOpCode.GetPrevious: _btrStatus = _datFile.GetPrevious(keyNumber); break;
                case BtrOpCode.StepFirst: _btrStatus = _datFile.StepFirst(); break;
                case BtrOpCode.StepLast: _btrStatus = _datFile.StepLast(); break;
                case BtrOpCode.StepNext: _btrStatus = _datFile.StepNext(); break;
                case BtrOpCode.StepPrevious: _btrStatus = _datFile.StepPrevious(); break;
            }


            // On success the caller's object holds the record that was read; on any failure it is
            // cleared, so stale data is not left in it.
            if (_btrStatus == BtrStatus.Okay) {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            } else {
                commonObject.tClearRec();
            }
            return _btrStatus;
        }

        #region Database Modification Functions
        /// <summary>
        /// A record is deleted only after `Exists` finds a match on `keyNumber`, which positions
        /// the file on that record. As a side effect, the passed object's buffer is overwritten
        /// with the found record or cleared.
        /// </summary>
        public bool Delete(IbrErrTb commonObject, short keyNumber = (short)DatabaseKeyNumbers.Key0) {
            if (Exists(ref commonObject, keyNumber)) {
                _btrStatus = DeleteLast();
                return _btrStatus == BtrStatus.Okay;
            } else {
                return false;
            }
        }

        /// <summary>
        /// On success the buffer is copied back, so the caller sees the record as the file layer
        /// left it; on failure the caller's object is left as given.
        /// </summary>
        public BtrStatus Insert(ref IbrErrTb commonObject) {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.Okay) {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        public bool InsertOrUpdate(IbrErrTb commonObject, short keyNumber = (short)DatabaseKeyNumbers.Key0) {
            // `Exists` overwrites or clears the buffer of the object it is given. The temporary
            // object therefore takes the caller's buffer first, and that saved value is what gets
            // updated or inserted.
            IbrErrTb tempCommonObject = new IbrErrTb(); //We need to scramble the object passed :(
            tempCommonObject.tRecBuffer = commonObject.tRecBuffer;
            
            if(Exists(ref commonObject, keyNumber)) {
                
                // Update acts on the record `Exists` just positioned on.
                return Update(ref tempCommonObject) == BtrStatus.Okay;
            } else {
                return Insert(ref tempCommonObject) == BtrStatus.Okay;
            }
        }

        /// <summary>
        /// Delegates to `Save` with a lock type. The lock is applied only when `Save` ends up
        /// inserting.
        /// </summary>
        public BtrStatus SaveAndLockMulti(IbrErrTb commonObject, short keyNumber = (short)DatabaseKeyNumbers.Key0) { return Save(commonObject: commonObject, keyNumber: keyNumber, lockType: BtrOpCode.LockMulti); }

        public BtrStatus SaveAndLockSingle(IbrErrTb commonObject, short keyNumber = (short)DatabaseKeyNumbers.Key0) { return Save(commonObject: commonObject, keyNumber: keyNumber, lockType: BtrOpCode.LockSingle); }

        /// <summary>
        /// Mirrors `Insert`: the caller's buffer is written over the current record, and it is
        /// refreshed from the file only on success.
        /// </summary>
        public BtrStatus Update(ref IbrErrTb commonObject) {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord();
            if (_btrStatus == BtrStatus.Okay) {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Only Unknown (no lock), LockSingle and LockMulti are accepted for `lockType`.
        /// </summary>
        private BtrStatus Save(IbrErrTb commonObject, short keyNumber = (short)DatabaseKeyNumbers.Key0, BtrOpCode lockType = BtrOpCode.Unknown) {
            if ((lockType != BtrOpCode.Unknown) && (lockType != BtrOpCode.LockSingle) && (lockType != BtrOpCode.LockMulti)) { throw new ArgumentOutOfRangeException("lockType"); }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // The choice depends on `_btrStatus` from whatever operation ran last. An Okay status,
            // for example after a successful `GetEqual`, leads to an update of the current record;
            // any other status leads to an insert.
            if (_btrStatus == BtrStatus.Okay) {
                _btrStatus = _datFile.UpdateRecord();
            } else {
                _btrStatus = _datFile.InsertRecord();

                // After a successful insert, the lock call re-reads the record on `keyNumber` and
                // updates `_btrStatus`. Its boolean result is discarded, and a
                // `RecordLockedException` from it propagates out of `Save`.
                if (_btrStatus == BtrStatus.Okay) {
                    switch (lockType) {
                        case BtrOpCode.LockSingle: LockSingleRecord(ref commonObject, keyNumber); break;
                        case BtrOpCode.LockMulti: LockMultiRecord(ref commonObject, keyNumber); break;
                    }
                }
            }

            return _btrStatus;
        }
        #endregion

        /// <summary>
        /// The buffer is copied back whatever the status is. When `RecordWasLocked` reports that
        /// another holder has the record, `RecordLockedException` is thrown instead of returning
        /// false.
        /// </summary>
        public bool LockMultiRecord(ref IbrErrTb commonObject, short keyNumber) {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked) { throw new RecordLockedException(); }
            return _btrStatus == BtrStatus.Okay;
        }

        /// <summary>
        /// Same flow as `LockMultiRecord`, but it asks the file for a single-record lock.
        /// </summary>
        public bool LockSingleRecord(ref IbrErrTb commonObject, short keyNumber) {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked) { throw new RecordLockedException(); }
            return _btrStatus == BtrStatus.Okay;
        }
    }
}
