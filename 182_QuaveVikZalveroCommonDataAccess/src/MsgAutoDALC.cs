using System;
using System.Collections.Generic;
using System.IO;

using QuaveVik.Zalvero.Database;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;


namespace QuaveVik.Zalvero.Common.DataAccess {
    #region MsgAutoDALC Object Class
    /// <summary>
    /// Class for accessing [MsgAuto] DAL client data.
    /// </summary>
    public class MsgAutoDALC : _BaseDALC {

        #region Constructors


        /// <summary>
        /// Initializes a new instance of the <see cref="MsgAutoDALC"/> class.
        /// </summary>
        public MsgAutoDALC() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="MsgAutoDALC"/> class.
        /// </summary>
        /// <param name="datFileName">Name of the dat file.</param>
        /// <param name="userId">The user id.</param>
        /// <param name="enableTimestamp">if set to <c>true</c> [enable timestamp].</param>
        /// <param name="accessMode">The access mode.</param>
        /// <param name="cacheTimeout">The cache timeout.</param>
        /// <param name="systemId">The system id.</param>
        /// <exception cref="System.IO.FileNotFoundException">Could not find DAT file.</exception>
        /// <exception cref="System.IO.IOException">Unable to open file '{datFileName}'.  LastStatus = '{_btrStatus.ToString()}'</exception>
        public MsgAutoDALC(String datFileName,  String userId = " ", Boolean enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, String systemId = " ") {
            // The status from OpenFile is turned into exceptions so that a constructed instance
            // always has the file open. A missing file is reported separately from every other
            // failure.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            switch (_btrStatus) {
                case BtrStatus.Success:
                    break;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    // The raw status text is included because every failure other than a missing
                    // file shares this one message.
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
            
        }


        /// <summary>
        /// Opens the file.
        /// </summary>
        /// <param name="datFileName">Name of the dat file.</param>
        /// <param name="accessMode">The access mode.</param>
        /// <param name="cacheTimeout">The cache timeout.</param>
        /// <param name="enableTimestamp">if set to <c>true</c> [enable timestamp].</param>
        /// <param name="userId">The user id.</param>
        /// <param name="systemId">The system id.</param>
        /// <returns></returns>
        public BtrStatus OpenFile(string datFileName,
                                  BtrFileMode accessMode = BtrFileMode.Normal,
                                  int cacheTimeout = -1,
                                  Boolean enableTimestamp = true,
                                  String userId = " ",
                                  String systemId = " ") {
            #region "Open table and setup for access"
            const int TABLE_IDENTIFIER = 81;
            const int TRNLOG_IDENTIFIER = 89;
            const int FORMAT_IDENTIFIER = 74;
            const int COMPOSITE_KEY = -1;
            const int UPPER_ALT_COL = 100;
            const int LOWER_ALT_COL = 108;
            #endregion

            // The shared open sets _btrStatus here as well, so the status can be read back through
            // this instance after the call.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId
                                    ,TABLE_IDENTIFIER
                                    ,TRNLOG_IDENTIFIER
                                    ,FORMAT_IDENTIFIER
                                    ,COMPOSITE_KEY
                                    ,UPPER_ALT_COL
                                    ,LOWER_ALT_COL
                                    ,93
                                    ,-1);
            
            return _btrStatus;
        }

        #endregion Constructors

        #region Data Access Methods

        /// <summary>
        /// Returns a value indicating whether the record of the current file exists.
        /// </summary>
        /// <returns>True if the record exist</returns>
        public Boolean Exists(ref MsgAuto commonObject, short keyNumber = 0) {
            // The same as Get, including its side effect: the object is loaded with the stored
            // record when it is found and cleared when it is not.
            return (Get(ref commonObject, keyNumber));
        }

        /// <summary>
        /// Attempts to retrieve a record that satisfies the parameter criteria.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns>True if successful, false otherwise.</returns>
        public Boolean Get(ref MsgAuto commonObject, short keyNumber = 0) {
            // Only Success counts as found. Every other status, such as not found or end of file,
            // gives false, and the object is cleared as well.
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Success);
        }

        /// <summary>
        /// Gets the equal.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns></returns>
        public BtrStatus GetEqual(ref MsgAuto commonObject, short keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the first.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns></returns>
        public BtrStatus GetFirst(ref MsgAuto commonObject, short keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the greater.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns></returns>
        public BtrStatus GetGreater(ref MsgAuto commonObject, short keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the greater or equal.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns></returns>
        public BtrStatus GetGreaterOrEqual(ref MsgAuto commonObject, short keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the last.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns></returns>
        public BtrStatus GetLast(ref MsgAuto commonObject, short keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the less.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns></returns>
        public BtrStatus GetLess(ref MsgAuto commonObject, short keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the less or equal.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns></returns>
        public BtrStatus GetLessOrEqual(ref MsgAuto commonObject, short keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the list.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns>List of MsgAuto objects.</returns>
        /// <exception cref="System.ArgumentOutOfRangeException">keyNumber</exception>
        /// <exception cref="System.ArgumentNullException">commonObject</exception>
        /// <exception cref="System.ArgumentException">Invalid keyNumber parameter specified.</exception>
        public List<MsgAuto> GetList(MsgAuto commonObject, short keyNumber) {
            // A key of -1 lists every record in key 0 order and ignores commonObject. Key 0 lists
            // the records sharing commonObject's ID. Values below -1 are rejected before the file
            // is touched.
            if (keyNumber < -1)
                throw new ArgumentOutOfRangeException("keyNumber");

            List<MsgAuto> srchItems = new List<MsgAuto>();
            bool itemMatchesCriteria = true;

            if (keyNumber == -1) {
                // Get first for all
                _btrStatus = _datFile.GetFirst(0);
            } else {
                // Some type of keyNumber 
                if (commonObject == null)
                    throw new ArgumentNullException("commonObject");

                // GetGreaterOrEqual takes its search value from the record buffer, so the caller's
                // key fields have to be loaded before the call.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            while (_btrStatus == BtrStatus.Success && itemMatchesCriteria) {
                // Each record is read into a new MsgAuto so that the search object in commonObject
                // is never overwritten during the scan.
                using (MsgAuto item = new MsgAuto()) {
                    item.tRecBuffer = _datFile.Record.ValueRaw;
                    if (keyNumber == -1) {
                        MsgAuto result = GetRecordData();
                        srchItems.Add(result);
                    } else if (keyNumber == 0) {
                        // Key 0 is walked in order from the given ID, so the first record whose ID
                        // differs ends the loop. The comparison trims and upper-cases both sides,
                        // so "ab " and "AB" count as the same ID.
                        if (item.ID.Trim().ToUpper() != commonObject.ID.Trim().ToUpper()) {
                            itemMatchesCriteria = false;
                        } else {
                            MsgAuto result = GetRecordData();
                            srchItems.Add(result);
                        }
                    } else {
                        // This is reached only after a record has been read, so an unsupported key
                        // with no record at or after the search value returns an empty list
                        // instead of throwing.
                        throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    }
                }
                // Get next
                _btrStatus = (keyNumber == -1) ? _datFile.GetNext(0) : _datFile.GetNext(keyNumber);
            }

            return srchItems;

        }

        /// <summary>
        /// Gets the next.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns></returns>
        public BtrStatus GetNext(ref MsgAuto commonObject, short keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the previous.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns></returns>
        public BtrStatus GetPrevious(ref MsgAuto commonObject, short keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets an object via bookmark.
        /// </summary>
        /// <param name="commonObject">The common object to load with bookmark's record.</param>
        /// <returns></returns>
        public BtrStatus GoToBookMark(ref MsgAuto commonObject) {
            if (_datFile.BookmarkIsSet) {
                // The bookmark's stored key is passed along, so the record is read back in the
                // same key path that was current when the bookmark was set.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.Success) {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                } else {
                    commonObject.tClearRec();
                }
            } else {
                // The object is left untouched when no bookmark is set, unlike a failed read,
                // which clears it.
                _btrStatus = BtrStatus.BookmarkNotSet;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Steps the first.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <returns></returns>
        public BtrStatus StepFirst(ref MsgAuto commonObject) {
            // Step operations move in physical record order and take no key number.
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>
        /// Steps the last.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <returns></returns>
        public BtrStatus StepLast(ref MsgAuto commonObject) {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>
        /// Steps the next.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <returns></returns>
        public BtrStatus StepNext(ref MsgAuto commonObject) {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        /// Steps the previous.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <returns></returns>
        public BtrStatus StepPrevious(ref MsgAuto commonObject) {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }


        /// <summary>
        /// Gets the record data.
        /// </summary>
        /// <returns></returns>
        private MsgAuto GetRecordData() {
            MsgAuto result = new MsgAuto();
            result.tRecBuffer = _datFile.Record.ValueRaw;
            return result;
        }

        /// <summary>
        /// Executes the btrieve get operation.
        /// </summary>
        /// <param name="operation">The operation.</param>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns></returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref MsgAuto commonObject, short keyNumber = 0) {
            //Move the object's data into the record buffer
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            switch (operation) {
                case (BtrOpCode.GetEqual):
                    _btrStatus = _datFile.GetEqual(keyNumber);
                    break;
                case (BtrOpCode.GetFirst):
                    _btrStatus = _datFile.GetFirst(keyNumber);
                    break;
                case (BtrOpCode.GetGreater):
                    _btrStatus = _datFile.GetGreater(keyNumber);
                    break;
                case (BtrOpCode.GetGreaterOrEqual):
                    _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                    break;
                case (BtrOpCode.GetLast):
                    _btrStatus = _datFile.GetLast(keyNumber);
                    break;
                case (BtrOpCode.GetLess):
                    _btrStatus = _datFile.GetLess(keyNumber);
                    break;
                case (BtrOpCode.GetLessOrEqual):
                    _btrStatus = _datFile.GetLessOrEqual(keyNumber);
                    break;
                case (BtrOpCode.GetNext):
                    _btrStatus = _datFile.GetNext(keyNumber);
                    break;
                case (BtrOpCode.GetPrevious):
                    _btrStatus = _datFile.GetPrevious(keyNumber);
                    break;
                case (BtrOpCode.StepFirst):
                    _btrStatus = _datFile.StepFirst();
                    break;
                case (BtrOpCode.StepLast):
                    _btrStatus = _datFile.StepLast();
                    break;
                case (BtrOpCode.StepNext):
                    _btrStatus = _datFile.StepNext();
                    break;
                case (BtrOpCode.StepPrevious):
                    _btrStatus = _datFile.StepPrevious();
                    break;
            }

            //If record exists, then move the record buffer into the object's data 
            if (_btrStatus == BtrStatus.Success) {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            } else {
                // On any failure the object is cleared, so the key values the caller searched with
                // are not kept after a miss or an end of file.
                commonObject.tClearRec();
            }

            return _btrStatus;
        }

        #endregion Data Access Methods

        #region Write Methods

        /// <summary>
        /// Attempts to delete the current database record that satisfies the view criteria.
        /// </summary>
        /// <param name="keyNumber">The key number.</param>
        /// <returns>True if successful, false otherwise.</returns>
        public Boolean Delete(MsgAuto commonObject, short keyNumber = 0) {
            if (Exists(ref commonObject, keyNumber)) {
                // This relies on the GetEqual inside Exists having just made the matching record
                // current; any other file call in between would change which record is current.
                _btrStatus = DeleteLast();

                if (_btrStatus == BtrStatus.Success)
                    return true;

                return false;
            }

            return false;
        }

        /// <summary>
        /// Inserts the record specified by the actual .
        /// </summary>
        /// <returns></returns>
        public BtrStatus Insert(ref MsgAuto commonObject) {
            //Move the object's data into the record buffer
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            //Insert data into the record buffer
            _btrStatus = _datFile.InsertRecord();

            //If insert was successful, then move the record buffer into the object's data 
            if (_btrStatus == BtrStatus.Success) {
                // On failure the object keeps the values it was given, so the caller can retry or
                // inspect them. Gets behave differently and clear the object.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Inserts the record if it does not exist, updates it otherwise.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns>True if successful, false otherwise.</returns>
        public Boolean InsertOrUpdate(MsgAuto commonObject, short keyNumber = 0) {
            MsgAuto clonedObject = new MsgAuto();
            clonedObject.tRecBuffer = commonObject.tRecBuffer;

            // Exists overwrites commonObject's buffer with the stored record when found and clears
            // it when not, so the caller's values are copied into clonedObject beforehand and the
            // copy is what gets written.
            if (Exists(ref commonObject, keyNumber))
                return (Update(ref clonedObject) == BtrStatus.Success);

            return (Insert(ref clonedObject) == BtrStatus.Success);
        }

        /// <summary>
        /// Saves and Multi locks the record.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns></returns>
        public BtrStatus SaveAndLockMulti(MsgAuto commonObject, short keyNumber = 0) {
            // The multiple no-wait code lets this session hold locks on several records at once.
            // The single variant below uses the single no-wait code instead.
            return Save(commonObject, keyNumber,BtrOpCode.MultiNoWait);
        }

        /// <summary>
        /// Saves and single locks the record.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns></returns>
        public BtrStatus SaveAndLockSingle(MsgAuto commonObject, short keyNumber = 0) {
            return Save(commonObject, keyNumber,BtrOpCode.SingleNoWait);
        }

        /// <summary>
        /// Updates the data of the current database record that satisfies the view criteria
        /// with the data of the actual object.
        /// </summary>
        /// <returns>BtrStatus.</returns>
        public BtrStatus Update(ref MsgAuto commonObject) {
            //Move the object's data into the record buffer
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            //Update data into the record buffer
            _btrStatus = _datFile.UpdateRecord(-1);

            //If update was successful, then move the record buffer into the object's data 
            if (_btrStatus == BtrStatus.Success) {
                // Update writes to the record made current by the last successful positioning
                // call. After a failed read there is no current record to update.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }


        /// <summary>
        /// Saves the specified lock type.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <param name="lockType">Type of the lock.</param>
        /// <returns></returns>
        /// <exception cref="System.ArgumentOutOfRangeException">lockType</exception>
        private BtrStatus Save(MsgAuto commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None) {

            // Only the no-lock, single no-wait and multiple no-wait codes are accepted. Any other
            // code is rejected before the record buffer is changed.
            if (lockType != BtrOpCode.None && lockType != BtrOpCode.SingleNoWait && lockType != BtrOpCode.MultiNoWait)
                throw new ArgumentOutOfRangeException("lockType");


            /*Move the object's data into the record buffer*/
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Save chooses between update and insert from the status left by the previous
            // operation on this instance, so call Exists, Get or a lock first: a successful lookup
            // leads to an update of the current record, and any other status leads to an insert.
            if (_btrStatus == BtrStatus.Success) {
                _btrStatus = _datFile.UpdateRecord(-1);
            } else {
                _btrStatus = _datFile.InsertRecord();

                if (_btrStatus == BtrStatus.Success) {
                    switch (lockType) {
                        case (BtrOpCode.SingleNoWait):
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case (BtrOpCode.MultiNoWait):
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }


        #endregion Write Methods

        /// <summary>
        /// Locks multi record.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns></returns>
        /// <exception cref="RecordLockedException">Record or file is in use and cannot be locked for editing.</exception>
        public Boolean LockMultiRecord(ref MsgAuto commonObject, short keyNumber) {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whatever the status, so after a failed lock the object
            // holds whatever the file left in the record buffer.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A lock held elsewhere raises RecordLockedException instead of returning false. False
            // is returned only for other failed statuses.
            if (RecordWasLocked)
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);

            return (_btrStatus == BtrStatus.Success);
        }

        /// <summary>
        /// Locks single record.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns></returns>
        /// <exception cref="RecordLockedException">Record or file is in use and cannot be locked for editing.</exception>
        public Boolean LockSingleRecord(ref MsgAuto commonObject, short keyNumber) {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            // The buffer is copied back even when the lock fails, so the object reflects the
            // file's record buffer after the call.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A lock held elsewhere raises RecordLockedException. Other failures come back as
            // false.
            if (RecordWasLocked)
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);

            return (_btrStatus == BtrStatus.Success);
        }
    }
    #endregion MsgAutoDALC Object Class
}
