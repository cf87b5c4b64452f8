using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess {

    public class JRNLUNITDALC : _BaseDALC {

        #region Constructors

        public JRNLUNITDALC() {
        }

        /// <summary>
        /// Initialize all data file connections
        /// </summary>
        /// <param name="datFileName">Name of the Btrieve data file to open</param>
        /// <param name="userId">The practical identifier of the user accessing the Btrieve data file</param>
        /// <param name="enableTimestamp">Should timestamping and audit keep be enabled on updates to the Btrieve data file?</param>
        /// <param name="accessMode">The file access mode to use when opening the Btrieve data file</param>
        /// <param name="cacheTimeout">The time in milliseconds to cache the Btrieve data file before allowing it to be accessed</param>
        /// <param name="systemId">The identification code of the entity that is accessing the Btrieve data file.</param>
        public JRNLUNITDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ") {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // Any open status other than Ok makes this constructor throw, so an instance built
            // through it has opened its file. A missing file gets FileNotFoundException so callers
            // can tell it apart from other open errors, which carry the status in the message.
            switch (_btrStatus) {
                case BtrStatus.Ok:
                    break;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }

        /// <summary>
        /// Opens datFile and returns Btrieve status
        /// </summary>
        /// <param name="datFileName">The full name of the .DAT file to open (ie "c:\temp\Mine.dat")</param>
        /// <param name="accessMode">Method in which to open the specified data file</param>
        /// <param name="cacheTimeout">Milliseconds to timeout if the file is exclusively locked by another process.</param>
        /// <param name="enableTimestamp">Should timestamping and audit keep be enabled on updates to the Btrieve data file?</param>
        /// <param name="userId">The practical identifier of the user accessing the Btrieve data file</param>
        /// <param name="systemId">The identification code of the entity that is accessing the Btrieve data file.</param>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ") {
            // The status is also kept in _btrStatus, which Save later reads to choose between
            // update and insert.
            _btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 53, 61, 65, -1, 72, 80, 84, -1);
            return _btrStatus;
        }

        #endregion Constructors

        #region Public Methods

        /// <summary>
        /// Determines if the specified common object exists in the dataset collection.
        /// </summary>
        public bool Exists(ref JRNLUNIT commonObject, short keyNumber = 0) {
            // This is a full GetEqual, not only a check. It moves the file position and rewrites
            // or clears commonObject.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Invokes the GetEqual method and retuns if the operation was successful.
        /// </summary>
        public bool Get(ref JRNLUNIT commonObject, short keyNumber = 0) {
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok);
        }

        /// <summary>
        /// Retrieves the record in the Data File whose key equals the specified key value.
        /// </summary>
        public BtrStatus GetEqual(ref JRNLUNIT commonObject, short keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEQ, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the first record in the Data File according to the sort order defined by the requested key.
        /// </summary>
        public BtrStatus GetFirst(ref JRNLUNIT commonObject, short keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the record in the Data File with the next key after the specified position according to the requested key path.
        /// </summary>
        public BtrStatus GetGreater(ref JRNLUNIT commonObject, short keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the record in the Data File with the same or next key after the specified position according to the requested key path.
        /// </summary>
        public BtrStatus GetGreaterOrEqual(ref JRNLUNIT commonObject, short keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the last record in the Data File according to the sort order defined by the requested key.
        /// </summary>
        public BtrStatus GetLast(ref JRNLUNIT commonObject, short keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the record in the Data File with the previous key before the specified position according to the requested key path.
        /// </summary>
        public BtrStatus GetLess(ref JRNLUNIT commonObject, short keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the record in the Data File with the same or previous key before the specified position according to the requested key path.
        /// </summary>
        public BtrStatus GetLessOrEqual(ref JRNLUNIT commonObject, short keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves all records applicable to the matching object and key specified.
        /// </summary>
        /// <param name="commonObject">The common object containing the filter values</param>
        /// <param name="keyNumber">The key to utilize when retrieving the records from the collection</param>
        public List<JRNLUNIT> GetList(JRNLUNIT commonObject, short keyNumber) {
            // Negative keys other than -1 are rejected before the file is read.
            if (keyNumber < -1) {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            List<JRNLUNIT> recordList = new List<JRNLUNIT>();
            bool include = true;

            // With keyNumber -1 every record is returned in key 0 order, and commonObject is not
            // used, so it may be null. Any other key starts at the first record whose key is at or
            // after the filter values.
            if (keyNumber == -1) {
                _btrStatus = _datFile.GetFirst(0);
            } else {
                if (commonObject == null) {
                    throw new ArgumentNullException("commonObject");
                }
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // Records arrive in key order, so the scan stops at the first record outside the
            // filter rather than skipping it. A read error or end of file also ends the scan and
            // returns what was gathered so far, which is empty if the first read fails.
            while (_btrStatus == BtrStatus.Ok && include) {
                using (JRNLUNIT comparisonRecord = new JRNLUNIT()) {
                    comparisonRecord.tRecBuffer = _datFile.Record.ValueRaw;

                    // Only keys -1 and 0 are handled. Another key throws once a record is found,
                    // but returns an empty list if the initial positioning fails.
                    switch (keyNumber) {
                        case -1: //Retrieve the entire collection
                            recordList.Add(GetRecordData());
                            break;
                        case 0: //JournalID 
                            // The comparison ignores case and surrounding spaces, so " ab "
                            // matches "AB".
                            if (comparisonRecord.JournalID.Trim().ToUpper() != commonObject.JournalID.Trim().ToUpper()) {
                                include = false;
                                break;
                            }
                            if (comparisonRecord.UnitID.Trim().ToUpper() != commonObject.UnitID.Trim().ToUpper()) {
                                // A blank UnitID in the filter acts as a wildcard, so every unit
                                // of the journal is returned. A non-blank UnitID must match after
                                // trimming and upper-casing.
                                if (!String.IsNullOrEmpty(commonObject.UnitID.Trim())) {
                                    include = false;
                                    break;
                                }
                            }
                            recordList.Add(GetRecordData());
                            break;
                        default: //unknown
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }

                // Advancing must use the same key the scan was positioned with. Otherwise the
                // order no longer lines up with the stop test above. A keyNumber of -1 walks key
                // 0.
                if (keyNumber == -1) {
                    _btrStatus = _datFile.GetNext(0);
                } else {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return recordList;
        }


        /// <summary>
        /// Retrieves the next record in the Data File according to the sort order defined by the requested key.
        /// </summary>
        public BtrStatus GetNext(ref JRNLUNIT commonObject, short keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the previous record in the Data File according to the sort order defined by the requested key.
        /// </summary>
        public BtrStatus GetPrevious(ref JRNLUNIT commonObject, short keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// GoToBookMark returns the last record retrieved with BookMarkIsSet true.
        /// </summary>
        public BtrStatus GoToBookMark(ref JRNLUNIT commonObject) {
            // Without a bookmark no read is made, commonObject is left untouched, and ReqCurrency
            // is returned.
            if (_datFile.BookmarkIsSet) {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.Ok) {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                } else {
                    commonObject.tClearRec();
                }
                return _btrStatus;
            } else {
                _btrStatus = BtrStatus.ReqCurrency;
                return _btrStatus;
            }
        }

        /// <summary>
        /// Retrieves the first record in the Data File.
        /// </summary>
        public BtrStatus StepFirst(ref JRNLUNIT commonObject) {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>
        /// Retrieves the last record in the Data File.
        /// </summary>
        public BtrStatus StepLast(ref JRNLUNIT commonObject) {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>
        /// Retrieves the next record in the Data File (Relative to the current record).
        /// </summary>
        public BtrStatus StepNext(ref JRNLUNIT commonObject) {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        /// Retrieves the previous record in the Data File (Relative to the current record).
        /// </summary>
        public BtrStatus StepPrevious(ref JRNLUNIT commonObject) {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        private JRNLUNIT GetRecordData() {
            JRNLUNIT result = new JRNLUNIT();
            result.tRecBuffer = _datFile.Record.ValueRaw;
            return result;
        }
        #endregion Public Get Methods

        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref JRNLUNIT commonObject, short keyNumber = 0) {
            // The buffer is loaded first because the keyed operations take their key value from
            // it. The Step operations ignore keyNumber.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            switch (operation) {
                case BtrOpCode.GetEQ:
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
                // None of the public methods here pass an unlisted code. If one were passed, the
                // status from the previous operation would be reused.
                default:
                    break;
            }

            // On failure commonObject is cleared instead of being left with its previous contents,
            // so callers must check the returned status before reading its fields.
            if (_btrStatus == BtrStatus.Ok) {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            } else {
                commonObject.tClearRec();
            }

            return _btrStatus;
        }

        // "If you call this method without clearing first then the last record read is deleted.  If you want to delete a partial key field you need to read it first.  The cleanest way is to look to look at it this way.  If you GetFirst it reads the first record in the file and sets a bit saying for next operation to read this, so delete after GetFirst deletes this record."
        public bool Delete(JRNLUNIT commonObject, short keyNumber = 0) {
            // Exists overwrites commonObject's buffer with the stored record, or clears it when no
            // match is found. On a miss nothing is deleted and false is returned.
            if (Exists(ref commonObject, keyNumber)) {
                // Order matters here. Exists leaves the matched record as the current one, and
                // DeleteLast removes the last record read, so nothing may run on this file between
                // the two calls.
                _btrStatus = DeleteLast();
                return _btrStatus == BtrStatus.Ok;
            }
            return false;
        }

        /// <summary>
        /// Insert a record into the JRNLUNIT Btrieve database using the JRNLUNIT class object passed
        /// </summary>
        /// <param name="commonObject">Common object that will be written to the file.</param>
        public BtrStatus Insert(ref JRNLUNIT commonObject) {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();

            // On failure commonObject keeps the values it was given. On success it takes the
            // record buffer back from the file.
            if (_btrStatus == BtrStatus.Ok) {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Determines if the record already exists in the file.  If it does exist then the method
        /// performs an update.  Otherwise it performs an insert.
        /// </summary>
        /// <param name="commonObject">The common object to perform the check for</param>
        /// <param name="keyNumber">The key to utilize when performing the check</param>
        public bool InsertOrUpdate(JRNLUNIT commonObject, short keyNumber = 0) {
            JRNLUNIT CommonerSubModule = new JRNLUNIT();
            CommonerSubModule.tRecBuffer = commonObject.tRecBuffer;

            // Exists rewrites or clears commonObject's buffer, so the values to write are set on a
            // separate object before the lookup. When the record is found, Update then writes over
            // the record that Exists has just made current.
            if (Exists(ref commonObject, keyNumber)) {
                return (Update(ref CommonerSubModule) == BtrStatus.Ok);
            }

            return (Insert(ref CommonerSubModule) == BtrStatus.Ok);
        }

        /// <summary>
        /// Performs a lock on a record even if the record does exist.
        /// </summary>
        /// <param name="commonObject">The common object to save against</param>
        /// <param name="keyNumber">The key specifying how to look up the record</param>
        public BtrStatus SaveAndLockMulti(JRNLUNIT commonObject, short keyNumber = 0) {
            return Save(commonObject, keyNumber, BtrOpCode.GetEQMulti);
        }

        /// <summary>
        /// Performs a lock on a record even if the record does exist.
        /// </summary>
        /// <param name="commonObject">The common object to save against</param>
        /// <param name="keyNumber">The key specifying how to look up the record</param>
        public BtrStatus SaveAndLockSingle(JRNLUNIT commonObject, short keyNumber = 0) {
            return Save(commonObject, keyNumber, BtrOpCode.GetEQSingle);
        }

        /// <summary>
        /// Update the current record in Database using the JRNLUNIT class object passed
        /// </summary>
        /// <param name="commonObject">Class to update to presistant data storage</param>
        public BtrStatus Update(ref JRNLUNIT commonObject) {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Update does no lookup of its own and writes over the current record, so a successful
            // read of that record must come first.
            _btrStatus = _datFile.UpdateRecord(-1);

            if (_btrStatus == BtrStatus.Ok) {
                //refresh the objects data with all of the data just returned from the database
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        //Save the current record in Database using the JRNLUNIT class object passed
        private BtrStatus Save(JRNLUNIT commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.Error) {
            // BtrOpCode.Error is the default and means no lock. Any code other than GetEQSingle or
            // GetEQMulti is rejected before the file is touched.
            if (lockType != BtrOpCode.Error) {
                if (lockType != BtrOpCode.GetEQSingle && lockType != BtrOpCode.GetEQMulti) {
                    throw new ArgumentOutOfRangeException("lockType");
                }
            }
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            //Update if the last operation succeeded, otherwise insert
            if (_btrStatus == BtrStatus.Ok) {
                _btrStatus = _datFile.UpdateRecord(-1);
            } else {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.Ok) {
                    // A lock is taken only on the insert path, and only after the insert has
                    // succeeded. The update path applies no lock here.
                    switch (lockType) {
                        case BtrOpCode.GetEQSingle:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;

                        case BtrOpCode.GetEQMulti:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }

        //This method exist incase the calling application wants to retrieve a record but doesn't want to actually open the record for editing yet.
        public bool LockMultiRecord(ref JRNLUNIT commonObject, short keyNumber) {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // commonObject takes the record buffer back whatever the outcome, so check the return
            // value before relying on its contents.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A lock conflict is reported by exception, not by the return value. A false return
            // means some other failure.
            if (RecordWasLocked) {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (_btrStatus == BtrStatus.Ok);
        }

        //This method exist incase the calling application wants to retrieve a record but doesn't want to actually open the record for editing yet.
        public bool LockSingleRecord(ref JRNLUNIT commonObject, short keyNumber) {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            // commonObject takes the record buffer back whatever the outcome, so check the return
            // value before relying on its contents.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A lock conflict is reported by exception, not by the return value. A false return
            // means some other failure.
            if (RecordWasLocked) {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (_btrStatus == BtrStatus.Ok);
        }
    }
}
