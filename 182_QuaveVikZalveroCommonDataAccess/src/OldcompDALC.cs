using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess {
    public class OldcompDALC : _BaseDALC {
        #region ------------------ Constructors ---------------------------

        public OldcompDALC() {
        }

        /// <summary>
        ///   This constructor opens the file
        /// </summary>
        /// <param name="datFileName"></param>
        /// <param name="userId"></param>
        /// <param name="enableTimestamp"></param>
        /// <param name="accessMode"></param>
        /// <param name="cacheTimeout"></param>
        /// <param name="systemId"></param>
        public OldcompDALC(string datFileName, string userId = " ", bool enableTimestamp = true,
                           BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1,
                           string systemId = " ") {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            // FileNotFound becomes FileNotFoundException. Every other non-success status becomes
            // IOException naming that status, so a constructed instance always has an open file.
            switch (_btrStatus) {
            case BtrStatus.Success:
                break;
            case BtrStatus.FileNotFound:
                throw new FileNotFoundException("Could not find DAT file.", datFileName);
            default:
                throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
            }
        }

        #endregion ------------- Constructors -------------------------

        #region ------------- OpenFile ------------------

        /// <summary>
        ///   Open Oldcomp File.
        /// </summary>
        /// <param name="datFileName">Name of the DAT file.</param>
        /// <param name="accessMode">Access mode of the DAT file.</param>
        /// <param name="cacheTimeout">The cache timeout.</param>
        /// <param name="enableTimestamp">if set to <c>true</c> [enable timestamp].</param>
        /// <param name="userId">The user id.</param>
        /// <param name="systemId">The system id.</param>
        /// <returns></returns>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal,
                                  int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ",
                                  string systemId = " ") {
            // The status is kept in _btrStatus as well as returned, because later calls such as
            // Save read it.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId,
                                  -1, -1, -1, -1, -1, -1, -1, -1);
            return _btrStatus;
        }

        #endregion ----------------------------------

        #region ------------- BtrGet ------------------

        /// <summary>
        ///   Checks to see if this Oldcomp already exists in the file.  If so, it copies the data to the Oldcomp object.
        /// </summary>
        /// <param name="commonObject">The Oldcomp object</param>
        /// <param name="keyNumber"></param>
        /// <returns>Returns True if the data already exists in the file</returns>
        public bool Exists(ref Oldcomp commonObject, short keyNumber = 0) {
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        ///   Checks to see if this Oldcomp already exists in the file.  If so, it copies the data to the Oldcomp object.
        /// </summary>
        /// <param name="commonObject">The Oldcomp object</param>
        /// <param name="keyNumber"></param>
        /// <returns>Returns True if the data already exists in the file</returns>
        public bool Get(ref Oldcomp commonObject, short keyNumber = 0) {
            // True only for Success. Not-found, lock and I/O statuses all give false, so check
            // _btrStatus to tell them apart.
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.Success;
        }

        /// <summary>
        ///   Retrieves the Oldcomp that has the requested key.  If the record is not found, the commonObject is cleared.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns>BtrError.Success if successful.  Returns the Btrieve error code if an error occurs. </returns>
        public BtrStatus GetEqual(ref Oldcomp commonObject, short keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref Oldcomp commonObject, short keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref Oldcomp commonObject, short keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref Oldcomp commonObject, short keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref Oldcomp commonObject, short keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref Oldcomp commonObject, short keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref Oldcomp commonObject, short keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        ///   Retrieves a list of all records in ascending order that meet the specified restriction values.  
        ///   Restriction values are set in the tRecBuffer before calling this function.
        ///   A keyNumber of -1 returns all records.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns>Returns a list of objects</returns>
        public List<Oldcomp> GetList(Oldcomp commonObject, short keyNumber) {
            if (keyNumber < -1) {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            var objs = new List<Oldcomp>();

            bool bRestrictionMatched = true;

            // With -1, commonObject is not read and may be null. The scan walks key 0 from its
            // first entry to the end.
            if (keyNumber == -1) {
                //Treat as a full scan
                _btrStatus = _datFile.GetFirst(0);
            } else {
                if (commonObject == null) {
                    throw new ArgumentNullException("commonObject");
                }

                // The caller's buffer supplies the starting key value. GetGreaterOrEqual positions
                // on the first record at or after it.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            while (_btrStatus == BtrStatus.Success) {
                using (var dataRecord = new Oldcomp()) {
                    dataRecord.tRecBuffer = _datFile.Record.ValueRaw;
                    // Only -1 and 0 are handled. Any other key number throws here, but only if the
                    // first read succeeded. If the seek finds nothing, the result is an empty list
                    // and no exception.
                    switch (keyNumber) {
                    case -1:
                        objs.Add(GetRecordData());
                        break;
                    case 0:
                        //Id not set, just match first value
                        if (dataRecord.E1.Trim().ToUpper() == commonObject.E1.Trim().ToUpper()) {
                            objs.Add(GetRecordData());
                        } else {
                            bRestrictionMatched = false;
                        }
                        break;
                    default:
                        throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    }
                }

                //get the next record
                if (keyNumber == -1) {
                    _btrStatus = _datFile.GetNext(0);
                } else {
                    // The next record is fetched before the mismatch is checked. After a stopped
                    // scan, the file sits one past the last non-matching record.
                    _btrStatus = _datFile.GetNext(keyNumber);
                }

                // The loop also ends on end-of-file or any error. The list built so far is
                // returned, and the ending status stays in _btrStatus.
                if ((_btrStatus != BtrStatus.Success) || (!bRestrictionMatched)) {
                    break;
                }
            }

            return objs;
        }

        public BtrStatus GetNext(ref Oldcomp commonObject, short keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref Oldcomp commonObject, short keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        ///   This function will go to the cursor value that is saved in the FileRec.  
        ///   This value always points to the last record retrieved.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <returns></returns>
        public BtrStatus GoToBookMark(ref Oldcomp commonObject) {
            // With no bookmark, the status becomes InvalidPositioning and the object is left as
            // passed. It is not cleared as it is on a failed read.
            if (_datFile.BookmarkIsSet) {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

                if (_btrStatus == BtrStatus.Success)
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                else {
                    commonObject.tClearRec();
                }
                return _btrStatus;
            }
            _btrStatus = BtrStatus.InvalidPositioning;
            return _btrStatus;
        }

        public BtrStatus StepFirst(ref Oldcomp commonObject) {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
        }

        public BtrStatus StepLast(ref Oldcomp commonObject) {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
        }

        public BtrStatus StepNext(ref Oldcomp commonObject) {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
        }

        public BtrStatus StepPrevious(ref Oldcomp commonObject) {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
        }

        /// <summary>
        /// Returns a copy of the commonObject with its data set
        /// </summary>
        /// <returns></returns>
        private Oldcomp GetRecordData() {
            var data = new Oldcomp();
            data.tRecBuffer = _datFile.Record.ValueRaw;
            return data;
        }

        /// <summary>
        ///   This function provides a single method for performing all get operations except for GetDirect. 
        ///   This method performs the specified operation (using the appropriate Btrieve function calls), 
        ///   moves any returned data into the commonObject (or clears it on failure), and sets the error status.
        /// </summary>
        /// <param name="operation"></param>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Oldcomp commonObject, short keyNumber = 0) {
            // Keyed operations read their key value from this buffer, so the caller's key fields
            // must be set first. The Step operations ignore both the key and keyNumber.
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

            // On any failure the object is cleared rather than left holding a previous record.
            // Callers must not rely on its old contents after a miss.
            if (_btrStatus == BtrStatus.Success)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            else {
                commonObject.tClearRec();
            }

            return _btrStatus;
        }

        #endregion ----------------------------------

        #region ------------- BtrSet ------------------

        /// <summary>
        ///   Deletes the currently loaded Oldcomp from the data file if it exists.  
        ///   Returns False if the Oldcomp did not exist or if an error occurred while deleting the data.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public bool Delete(Oldcomp commonObject, short keyNumber = 0) {
            // Exists fills or clears the caller's object as a side effect. Deletion relies on the
            // file being positioned by that GetEqual, so any lookup failure, not only a missing
            // record, returns false with nothing deleted.
            if (Exists(ref commonObject, keyNumber)) {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.Success) {
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// The buffer is copied back only on success. On failure the caller's object keeps exactly
        /// what was passed in.
        /// </summary>
        public BtrStatus Insert(ref Oldcomp commonObject) {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.Success)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            return _btrStatus;
        }

        public bool InsertOrUpdate(Oldcomp commonObject, short keyNumber = 0) {
            //Create a dummy Oldcomp with the same data as the passed Oldcomp in cases where
            //the caller still wants to use the data
            var dummyOldcomp = new Oldcomp();
            dummyOldcomp.tRecBuffer = commonObject.tRecBuffer;

            // Exists overwrites commonObject with the stored record, or clears it, which is why
            // the copy above is taken first. Exists also positions the file on the matching
            // record, and Update then writes the copy over it.
            if (Exists(ref commonObject, keyNumber)) {
                return Update(ref dummyOldcomp) == BtrStatus.Success;
            }
            return Insert(ref dummyOldcomp) == BtrStatus.Success;
        }


        /// <summary>
        /// The multi-record lock is applied only when Save inserts. Updating an existing record
        /// leaves it unlocked.
        /// </summary>
        public BtrStatus SaveAndLockMulti(Oldcomp commonObject, short keyNumber = 0) {
            return Save(commonObject, keyNumber, BtrOpCode.LockMulti);
        }

        /// <summary>
        /// The single-record lock is applied only when Save inserts. Updating an existing record
        /// leaves it unlocked.
        /// </summary>
        public BtrStatus SaveAndLockSingle(Oldcomp commonObject, short keyNumber = 0) {
            return Save(commonObject, keyNumber, BtrOpCode.LockSingle);
        }

        /// <summary>
        /// The record written is the one at the file's current position, so position on it with a
        /// Get or lock first. The buffer is copied back only on success.
        /// </summary>
        public BtrStatus Update(ref Oldcomp commonObject) {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord(-1);

            if (_btrStatus == BtrStatus.Success)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            return _btrStatus;
        }

        /// <summary>
        /// run btrieve operation
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <param name="lockType"></param>
        /// <returns></returns>
        private BtrStatus Save(Oldcomp commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.NONE) {
            if (lockType != BtrOpCode.NONE && lockType != BtrOpCode.LockSingle && lockType != BtrOpCode.LockMulti) {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Save never looks the record up itself. It updates when the status left by the
            // previous call on this instance was Success, and inserts otherwise. Run Exists or a
            // Get for the same key immediately before it so that _btrStatus and the file position
            // describe this record.
            if (_btrStatus == BtrStatus.Success) {
                _btrStatus = _datFile.UpdateRecord(-1);
            } else {
                // A lock is taken only after a successful insert; the update branch takes none.
                // After an insert, the returned status is the lock's status, and a held lock
                // surfaces as RecordLockedException.
                _btrStatus = _datFile.InsertRecord();
                /* If the record was inserted successfully lock it
                 * with the requested lock type. */
                if (_btrStatus == BtrStatus.Success) {
                    switch (lockType) {
                    case BtrOpCode.LockSingle:
                        LockSingleRecord(ref commonObject, keyNumber);
                        break;
                    case BtrOpCode.LockMulti:
                        LockMultiRecord(ref commonObject, keyNumber);
                        break;
                    }
                }
            }
            return _btrStatus;
        }

        #endregion ----------------------------------

        #region ------------- BtrLock ------------------

        /// <summary>
        /// Locks the record with a multi-record lock
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public bool LockMultiRecord(ref Oldcomp commonObject, short keyNumber) {
            // The buffer is copied back whatever the status, so a failed lock can still change the
            // caller's object. A lock held by someone else throws; other failures return false.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            return (_btrStatus == BtrStatus.Success);
        }

        /// <summary>
        /// Locks the record with a single-record lock
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public bool LockSingleRecord(ref Oldcomp commonObject, short keyNumber) {
            // The buffer is copied back whatever the status. A lock held by someone else throws
            // rather than returning false.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            return (_btrStatus == BtrStatus.Success);
        }

        #endregion ----------------------------------
    }
}
