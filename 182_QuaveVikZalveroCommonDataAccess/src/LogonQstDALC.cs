#region Using clauses

using System;
using System.Collections.Generic;
using System.IO;

using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

#endregion

namespace QuaveVik.Zalvero.Common.DataAccess {
    /// <summary>
    /// Provides Methods to manipulate records in the LogonQst table.
    /// </summary>
    public class LogonQstDALC : _BaseDALC {

        /// <summary>
        /// Default constructor.
        /// </summary>
        public LogonQstDALC() {}

        /// <summary>
        /// Basic constructor to quickly open the file specified.  If File is already loaded, this will unload
        /// the existing and reload with the new FilePath.
        /// </summary>
        /// <param name="datFileName">Full Path of the DAT file to open.</param>
        /// <param name="userId">Id supplied by the user</param>
        /// <param name="enableTimestamp">Should the timestamp functionality be enabled for this file</param>
        /// <param name="accessMode">Optional File access mode flags.</param>
        /// <param name="cacheTimeout">Optional Cache Timeout value in seconds.</param>
        /// <param name="systemId">Unique Id of the system that sets the Id field value</param>
        /// <exception cref="FileNotFoundException">Thrown if,the file specified, is not found.</exception>
        public LogonQstDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ") {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // Only Success returns normally. A missing file gives FileNotFoundException and any
            // other status an IOException that names the status.
            switch (_btrStatus) {
                case BtrStatus.Success:
                    return;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
            }
        }

        /// <summary>
        /// Opens the file.
        /// </summary>
        /// <param name="datFileName">The DAT file name.</param>
        /// <param name="accessMode">The access mode.</param>
        /// <param name="cacheTimeout">The cache timeout.</param>
        /// <param name="enableTimestamp">Should the timestamp functionality be enabled for this file</param>
        /// <param name="userId">Id supplied by the user</param>
        /// <param name="systemId">Unique Id of the system that sets the Id field value</param>
        /// <returns>Appropriate status code...</returns>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ") {
            // The numeric arguments after systemId are fixed for this record type and cannot be
            // overridden by callers.
            _btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 267, 275, 260, -1, 286, 294, 279, -1);
            return _btrStatus;
        }

        /// <summary>
        /// Checks for the existence of the record specified, on the key path indicated.
        /// </summary>
        /// <param name="commonObject">Contains record data which dictates the index value to get(unique index?)</param>
        /// <param name="keyNumber">must be one of the following values;  0[Id] or 1[ModifiedStamp].</param>
        /// <returns>False If record doesn't exist, or unable to get record, or invalid arguments were specified.</returns>
        public bool Exists(ref LogonQst commonObject, Int16 keyNumber = 0) {
            // Same as Get: on success commonObject holds the stored record, on a miss it is
            // cleared. The status is kept for a following Save or Delete.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieve the record that matches the record sought, on the key path indicated.
        /// </summary>
        /// <param name="commonObject">Object in which to load values in.</param>
        /// <param name="keyNumber">must be one of the following values;  0[Id] or 1[ModifiedStamp].</param>
        /// <returns>True if a record was loaded, False otherwise.</returns>
        public bool Get(ref LogonQst commonObject, Int16 keyNumber = 0) {
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Success);
        }

        /// <summary>
        /// Retrieve the record that matches the record sought, on the key path indicated.
        /// </summary>
        /// <param name="commonObject">Object in which to load values in.</param>
        /// <param name="keyNumber">must be one of the following values;  0[Id] or 1[ModifiedStamp].</param>
        /// <returns>Appropriate status code...</returns>
        public BtrStatus GetEqual(ref LogonQst commonObject, Int16 keyNumber = 0) {
            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
            return _btrStatus;
        }

        /// <summary>
        /// Retrieve the first record, on the key path indicated.
        /// </summary>
        /// <param name="commonObject">Object in which to load values in.</param>
        /// <param name="keyNumber">must be one of the following values;  0[Id] or 1[ModifiedStamp].</param>
        /// <returns>Appropriate status code...</returns>
        public BtrStatus GetFirst(ref LogonQst commonObject, Int16 keyNumber = 0) {
            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
            return _btrStatus;
        }

        /// <summary>
        /// Retrieve the first record that is greater than the record sought, on the key path indicated.
        /// </summary>
        /// <param name="commonObject">Object in which to load values in.</param>
        /// <param name="keyNumber">must be one of the following values;  0[Id] or 1[ModifiedStamp].</param>
        /// <returns>Appropriate status code...</returns>
        public BtrStatus GetGreater(ref LogonQst commonObject, Int16 keyNumber = 0) {
            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
            return _btrStatus;
        }

        /// <summary>
        /// Retrieve the first record that is greater than or equal to the record sought, on the key path indicated.
        /// </summary>
        /// <param name="commonObject">Object in which to load values in.</param>
        /// <param name="keyNumber">must be one of the following values;  0[Id] or 1[ModifiedStamp].</param>
        /// <returns>Appropriate status code...</returns>
        public BtrStatus GetGreaterOrEqual(ref LogonQst commonObject, Int16 keyNumber = 0) {
            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
            return _btrStatus;
        }

        /// <summary>
        /// Retrieve the last record, on the key path indicated.
        /// </summary>
        /// <param name="commonObject">Object in which to load values in.</param>
        /// <param name="keyNumber">must be one of the following values;  0[Id] or 1[ModifiedStamp].</param>
        /// <returns>Appropriate status code...</returns>
        public BtrStatus GetLast(ref LogonQst commonObject, Int16 keyNumber = 0) {
            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
            return _btrStatus;
        }

        /// <summary>
        /// Retrieve the first record that is less than the record sought, on the key path indicated.
        /// </summary>
        /// <param name="commonObject">Object in which to load values in.</param>
        /// <param name="keyNumber">must be one of the following values;  0[Id] or 1[ModifiedStamp].</param>
        /// <returns>Appropriate status code...</returns>
        public BtrStatus GetLess(ref LogonQst commonObject, Int16 keyNumber = 0) {
            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
            return _btrStatus;
        }

        /// <summary>
        /// Retrieve the first record that is less than or equal to the record sought, on the key path indicated.
        /// </summary>
        /// <param name="commonObject">Object in which to load values in.</param>
        /// <param name="keyNumber">must be one of the following values;  0[Id] or 1[ModifiedStamp].</param>
        /// <returns>Appropriate status code...</returns>
        public BtrStatus GetLessOrEqual(ref LogonQst commonObject, Int16 keyNumber = 0) {
            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
            return _btrStatus;
        }

        /// <summary>
        /// Retrieve the list of records that meets the record sought, based on the key path indicated.
        /// </summary>
        /// <param name="commonObject">Object in which to load values in.</param>
        /// <param name="keyNumber">use one of the following values; -1 = All recordset, 0[Id] or 1[ModifiedStamp].</param>
        /// <returns>The list of matching records.</returns>
        public List<LogonQst> GetList(LogonQst commonObject, Int16 keyNumber) {
            // Values below -1 are rejected up front; -1 means every record, read in key 0 order.
            if (keyNumber < -1) {
                throw new ArgumentOutOfRangeException("keyNumber");
            }
            var records = new List<LogonQst>();
            var isEqual = true;

            // get correct starting point
            if (keyNumber == -1) {
                _btrStatus = _datFile.GetFirst(0);
            } else {
                // The search object is only needed for a keyed list; with -1 it may be null.
                if (commonObject == null) {
                    throw new ArgumentNullException("commonObject");
                }
                // The search values go into the file buffer so GetGreaterOrEqual starts at the
                // first record at or after them.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            while (_btrStatus == BtrStatus.Success) {
                using (var newrec = new LogonQst()) {
                    // newrec is only used to compare keys of the current record; the list gets its
                    // own object from GetRecordData.
                    newrec.tRecBuffer = _datFile.Record.ValueRaw;
                    switch (keyNumber) {
                        case -1:
                            records.Add(GetRecordData());
                            break;
                        case 0:
                            // Keys are compared trimmed and upper-cased, so records differing only
                            // in case or trailing/leading spaces count as matches.
                            if (newrec.Index.Trim().ToUpper() == commonObject.Index.Trim().ToUpper()) {
                                records.Add(GetRecordData());
                            } else {
                                // A mismatch does not stop the loop here; one more GetNext runs
                                // below, then the loop ends because isEqual is false. Records come
                                // in key order, so the first mismatch ends the run that started at
                                // the search value.
                                isEqual = false;
                            }
                            break;
                        case 1:
                            if (newrec.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper()) {
                                // A blank time on the search object matches every time on that
                                // date, so a date alone lists all records of the day. A non-blank
                                // time must match as well.
                                if ((newrec.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper()) && (!string.IsNullOrEmpty(commonObject.ModifiedTime.Trim()))) {
                                    isEqual = false;
                                } else {
                                    records.Add(GetRecordData());
                                }
                            } else {
                                isEqual = false;
                            }
                            break;
                        default:
                            // A keyNumber above 1 only throws once a record has been found; if the
                            // starting read fails, an empty list is returned without error.
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    }
                }

                // get next
                if (keyNumber == -1) {
                    // With -1 the walk stays on key 0, matching the GetFirst on key 0 that started
                    // it.
                    _btrStatus = _datFile.GetNext(0);
                } else {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }

                if (_btrStatus == BtrStatus.Success) {
                    if (isEqual) {
                        continue;
                    }
                }
                // The loop ends on the first failed read, which includes reaching the end of the
                // file, or after a non-matching record. _btrStatus is then left non-success, which
                // decides how a later Save behaves.
                break;
            }
            return records;
        }

        /// <summary>
        /// Retrieve the next record relative to the current position, on the key path indicated.
        /// </summary>
        /// <param name="commonObject">Object in which to load values in.</param>
        /// <param name="keyNumber">must be one of the following values;  0[Id] or 1[ModifiedStamp].</param>
        /// <returns>Appropriate status code...</returns>
        public BtrStatus GetNext(ref LogonQst commonObject, Int16 keyNumber = 0) {
            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
            return _btrStatus;
        }

        /// <summary>
        /// Retrieve the previous record relative to the current position, on the key path indicated.
        /// </summary>
        /// <param name="commonObject">Object in which to load values in.</param>
        /// <param name="keyNumber">must be one of the following values;  0[Id] or 1[ModifiedStamp].</param>
        /// <returns>Appropriate status code...</returns>
        public BtrStatus GetPrevious(ref LogonQst commonObject, Int16 keyNumber = 0) {
            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
            return _btrStatus;
        }

        /// <summary>
        /// Retrieve the record pointed to by the bookmark.
        /// </summary>
        /// <param name="commonObject">Object in which to load values in.</param>
        /// <returns>Appropriate status code...</returns>
        public BtrStatus GoToBookMark(ref LogonQst commonObject) {
            // if the book mark has been set...
            if (_datFile.BookmarkIsSet) {
                // Reads the record at the bookmark using the key the bookmark was stored with.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

                if (_btrStatus == BtrStatus.Success) {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                } else {
                    commonObject.tClearRec();
                }
                return _btrStatus;
            }
            // Without a bookmark the object is left untouched, unlike a failed read, and
            // CouldNotGetPosition is returned.
            _btrStatus = BtrStatus.CouldNotGetPosition;
            return _btrStatus;
        }

        /// <summary>
        /// Retrieve the first record that is relative to the current position, on the DEFAULT key path, pursuant to StepCtrlFlag.
        /// </summary>
        /// <param name="commonObject">Object in which to load values in.</param>
        /// <returns>Appropriate status code...</returns>
        public BtrStatus StepFirst(ref LogonQst commonObject) {
            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
            return _btrStatus;
        }

        /// <summary>
        /// Retrieve the last record that is relative to the current position, on the DEFAULT key path, pursuant to StepCtrlFlag.
        /// </summary>
        /// <param name="commonObject">Object in which to load values in.</param>
        /// <returns>Appropriate status code...</returns>
        public BtrStatus StepLast(ref LogonQst commonObject) {
            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
            return _btrStatus;
        }

        /// <summary>
        /// Retrieve the next record that is relative to the current position, on the DEFAULT key path, pursuant to StepCtrlFlag.
        /// </summary>
        /// <param name="commonObject">Object in which to load values in.</param>
        /// <returns>Appropriate status code...</returns>
        public BtrStatus StepNext(ref LogonQst commonObject) {
            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
            return _btrStatus;
        }

        /// <summary>
        /// Retrieve the previous record that is relative to the current position, on the DEFAULT key path, pursuant to StepCtrlFlag.
        /// </summary>
        /// <param name="commonObject">Object in which to load values in.</param>
        /// <returns>Appropriate status code...</returns>
        public BtrStatus StepPrevious(ref LogonQst commonObject) {
            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
            return _btrStatus;
        }

        private LogonQst GetRecordData() {
            var commonObject2 = new LogonQst();
            commonObject2.tRecBuffer = _datFile.Record.ValueRaw;
            return commonObject2;
        }

        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref LogonQst commonObject, Int16 keyNumber = 0) {
            // The caller's buffer is copied in first so its key fields act as the search value for
            // keyed reads.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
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
                // Step operations take no key; keyNumber is ignored for them.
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
            if (_btrStatus == BtrStatus.Success) {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            } else {
                // On any failed read the caller's object is cleared, so its search values are
                // lost; callers must keep a copy if they need them again.
                commonObject.tClearRec();
            }
            return _btrStatus;
        }

        /// <summary>
        /// delete the specified Common Object, if it exists on the key path indicated.
        /// </summary>
        /// <param name="commonObject">object to delete</param>
        /// <param name="keyNumber">must be one of the following values;  0[Id] or 1[ModifiedStamp].</param>
        /// <returns>True if the record was deleted.</returns>
        public bool Delete(LogonQst commonObject, Int16 keyNumber = 0) {
            // Get the item
            if (Exists(ref commonObject, keyNumber)) {
                // Exists has just read the record on the chosen key, so the delete acts on the
                // record found there. A miss or a failed delete returns false.
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.Success) {
                    return true;
                }
            }

            // Either way the passed object has been loaded with the stored record or cleared by
            // the lookup.
            return false;
        }

        /// <summary>
        /// Performs an Insert into the DAT file, the record contained in the DAT buffer will be inserted.
        /// </summary>
        /// <param name="commonObject">Object to insert.</param>
        /// <returns>A status of 0 is successful, otherwise use the BtrStatus, enum for more information.</returns>
        public BtrStatus Insert(ref LogonQst commonObject) {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.Success) {
                // The buffer is copied back only on success, so the caller sees whatever the file
                // layer left in it after the insert. On failure the object is left as passed.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Allows items to be updated with out the need to check for existence.
        /// </summary>
        /// <param name="commonObject">object to insert or update.</param>
        /// <param name="keyNumber">must be one of the following values;  0[Id] or 1[ModifiedStamp].</param>
        /// <returns>True if the record was inserted/updated.</returns>
        public bool InsertOrUpdate(LogonQst commonObject, Int16 keyNumber = 0) {
            // A copy of the buffer is taken before Exists because the lookup loads the found
            // record into commonObject or clears it on a miss. The copy keeps the caller's values
            // to write.
            var newCommonObject = new LogonQst { tRecBuffer = commonObject.tRecBuffer };

            // The update runs right after the lookup, while the file is still on the record just
            // found.
            return (Exists(ref commonObject, keyNumber) ? (Update(ref newCommonObject) == BtrStatus.Success) : (Insert(ref newCommonObject) == BtrStatus.Success));
        }

        /// <summary>
        /// Saves the passed record.
        /// Will perform an update if the last operation succeeded,
        /// Otherwise, will perform an insert.  Also, performs a multi lock after an insert.
        /// </summary>
        /// <param name="commonObject">object to save.</param>
        /// <param name="keyNumber">must be one of the following values;  0[Id] or 1[ModifiedStamp].</param>
        /// <returns>Appropriate status code...</returns>
        public BtrStatus SaveAndLockMulti(LogonQst commonObject, Int16 keyNumber = 0) {
            _btrStatus = Save(commonObject, keyNumber, BtrOpCode.MultiLockRec);
            return _btrStatus;
        }

        /// <summary>
        /// Saves the passed record.
        /// Will perform an update if the last operation succeeded,
        /// Otherwise, will perform an insert.  Also, performs a single lock after an insert.
        /// </summary>
        /// <param name="commonObject">object to save.</param>
        /// <param name="keyNumber">must be one of the following values;  0[Id] or 1[ModifiedStamp].</param>
        /// <returns>Appropriate status code...</returns>
        public BtrStatus SaveAndLockSingle(LogonQst commonObject, Int16 keyNumber = 0) {
            _btrStatus = Save(commonObject, keyNumber, BtrOpCode.SingleLockRec);
            return _btrStatus;
        }

        /// <summary>
        /// Performs an Update to the DAT file, the record contained in the DAT buffer will be used to update.
        /// </summary>
        /// <param name="commonObject">Object to update.</param>
        /// <returns>A status of 0 is successful, otherwise use the BtrStatus, enum for more information.</returns>
        public BtrStatus Update(ref LogonQst commonObject) {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.UpdateRecord(-1);

            if (_btrStatus == BtrStatus.Success) {
                // As with Insert, the buffer is copied back only on success; on failure the object
                // keeps the values that were meant to be written.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        //_________________________________________________________________________________________________
        // General  Save
        // inserts or updates the passed record, returning to the caller the status of that operation
        // an optional flag allows to lock the inserted record for use
        // INPUT
        //		commonObject	object to save
        //		keyNumber		must be one of the following values;  0[Id] or 1[ModifiedStamp].
        //      lockType        specify a locking type, single record, multiple record, or none
        // RETURNS
        //		appropriate status code
        private BtrStatus Save(LogonQst commonObject, Int16 keyNumber = 0, BtrOpCode lockType = BtrOpCode.None) {
            // Only no lock (-1), SingleLockRec and MultiLockRec are accepted; any other code
            // throws before the file buffer is touched.
            if (((lockType != BtrOpCode.None) && (lockType != BtrOpCode.SingleLockRec)) && (lockType != BtrOpCode.MultiLockRec)) {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The choice between update and insert rests only on the status left by the previous
            // call on this instance. Read the record with a Get or Exists immediately before
            // saving; a failed lookup, or a GetList that ran to its end, leaves a non-success
            // status and turns the save into an insert.
            if (_btrStatus == BtrStatus.Success) {
                _btrStatus = _datFile.UpdateRecord(-1);
            } else {
                // Locking is applied only after an insert; an update never locks, whatever
                // lockType says.
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.Success) {
                    switch (lockType) {
                        case BtrOpCode.SingleLockRec:
                            // The lock calls overwrite _btrStatus, so after an insert with locking
                            // the returned status is that of the lock, not of the insert. If the
                            // lock throws RecordLockedException, the record has already been
                            // inserted.
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.MultiLockRec:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }

        //_________________________________________________________________________________________________
        // General  LockMultiRecord
        // Performs a lock on the passed record, so that user has Singly controlled access to the record
        // and can lock multiple records
        // INPUT
        //		commonObject	Object for which to retrieve the data from
        // RETURNS
        //		true if successfully locked record at this time
        //		throws RecordLockedException if the record is already in use
        public bool LockMultiRecord(ref LogonQst commonObject, Int16 keyNumber) {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whether or not the lock succeeded.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // A record already in use raises RecordLockedException rather than returning false;
            // other failures return false.
            if (RecordWasLocked) {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return (_btrStatus == BtrStatus.Success);
        }

        //_________________________________________________________________________________________________
        // General  LockSingleRecord
        // Performs a lock on the passed record, so that user has Singly controlled access to the record
        // INPUT
        //		commonObject	Object for which to retrieve the data from
        // RETURNS
        //		true if successfully locked record at this time
        //		throws RecordLockedException if the record is already in use
        public bool LockSingleRecord(ref LogonQst commonObject, Int16 keyNumber) {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            // The buffer is copied back whether or not the lock succeeded.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // A record already in use raises RecordLockedException rather than returning false;
            // other failures return false.
            if (RecordWasLocked) {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return (_btrStatus == BtrStatus.Success);
        }
    }
}
