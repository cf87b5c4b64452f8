namespace QuaveVik.Zalvero.Common.DataAccess
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using QuaveVik.Zalvero.Common.Enumerations;
    using QuaveVik.Zalvero.Common.Objects;
    using QuaveVik.Zalvero.Database;

    /// <summary>
    /// Data access layer for the AcOhCtrl object.
    /// </summary>
    public class AcOhCtrlDALC : _BaseDALC
    {
        #region Constructors and Destructor

        /// <summary>
        /// Creates a new AcOhCtrlDALC instance.
        /// </summary>
        public AcOhCtrlDALC()
        {
        }

        /// <summary>
        /// Creates a DAL with a new btrieve table instance assigned to it.
        /// </summary>
        /// <param name="datFileName">Complete path to the DAT file.</param>
        /// <param name="userId">Login ID of the current user.</param>
        /// <param name="enableTimestamp">Flag to enable timestamping.</param>
        /// <param name="accessMode">How the file should be opened.</param>
        /// <param name="cacheTimeout">Block timeout value.</param>
        /// <param name="systemId">Workstation ID</param>
        public AcOhCtrlDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            // The open status decides the outcome. A missing file throws FileNotFoundException,
            // and any other failure throws IOException with the status in the message. The object
            // is therefore never left built with an unopened file.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            switch (_btrStatus)
            {
                case BtrStatus.NO_ERROR:
                    {
                        break;
                    }
                case BtrStatus.FILE_NOT_FOUND:
                    {
                        throw new FileNotFoundException("Could not find DAT file.", datFileName);
                    }
                default:
                    {
                        throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
                    }
            }
        }

        #endregion Constructors and Destructor

        #region Public Methods

        /// <summary>
        /// Opens and assigns a new DAT file to this object.
        /// </summary>
        /// <param name="datFileName">Complete path to the DAT file.</param>
        /// <param name="accessMode">How the file should be opened.</param>
        /// <param name="cacheTimeout">Block timeout value.</param>
        /// <param name="enableTimestamp">Flag to enable timestamping.</param>
        /// <param name="userId">Login ID of the current user.</param>
        /// <param name="systemId">Workstation ID.</param>
        /// <returns>Status of Open operation.</returns>
        public new BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // This hides the base OpenFile and passes -1 for each of the eight trailing arguments.
            // The status is also kept in _btrStatus for the constructor's check.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, -1, -1, -1, -1);

            return _btrStatus;
        }

        #region Get Operations

        /// <summary>
        /// Check for existence of the specified record based on key.
        /// </summary>
        /// <param name="commonObject">[in, out] The commonObject to overwrite with the record data.</param>
        /// <param name="keyNumber">The key index to search.</param>
        /// <returns>true if record exists, false otherwise.</returns>
        public bool Exists(ref AcOhCtrl commonObject, short keyNumber = 0)
        {
            // Despite the name, this reads the record. On a hit commonObject is overwritten with
            // the stored data, and on a miss it is cleared. It also makes the matched record the
            // current position, which Delete and InsertOrUpdate depend on.
            return this.Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieve the first record based on key range.
        /// </summary>
        /// <param name="commonObject">[in,out] The commonObject to overwrite with the information retrieved from the data source.</param>
        /// <param name="keyNumber">The key index to search.</param>
        /// <returns>true if successful.</returns>
        public bool Get(ref AcOhCtrl commonObject, short keyNumber = 0)
        {
            // Every status other than NO_ERROR, including errors other than not found, is reported
            // as false.
            return (this.GetEqual(ref commonObject, keyNumber) == BtrStatus.NO_ERROR);
        }

        /// <summary>
        /// Retrieves the exact match record based on key specified.
        /// </summary>
        /// <param name="commonObject">[in,out] The commonObject to overwrite with the information retrieved from the data source.</param>
        /// <param name="keyNumber">The key index to search.</param>
        /// <returns>The status of the operation.</returns>
        public BtrStatus GetEqual(ref AcOhCtrl commonObject, short keyNumber = 0)
        {
            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GET_EQUAL, ref commonObject, keyNumber);

            return _btrStatus;
        }

        /// <summary>
        /// Retrieves the first record for the given key path.
        /// </summary>
        /// <param name="commonObject">[in,out] The commonObject to overwrite with the information retrieved from the data source.</param>
        /// <param name="keyNumber">The key index to search.</param>
        /// <returns>The status of the operation.</returns>
        public BtrStatus GetFirst(ref AcOhCtrl commonObject, short keyNumber = 0)
        {
            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GET_FIRST, ref commonObject, keyNumber);

            return _btrStatus;
        }

        /// <summary>
        /// Retrieves the next record greater than the current key position.
        /// </summary>
        /// <param name="commonObject">[in,out] The commonObject to overwrite with the information retrieved from the data source.</param>
        /// <param name="keyNumber">The key index to search.</param>
        /// <returns>The status of the operation.</returns>
        public BtrStatus GetGreater(ref AcOhCtrl commonObject, short keyNumber = 0)
        {
            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GET_GREATER, ref commonObject, keyNumber);

            return _btrStatus;
        }

        /// <summary>
        /// Retrieves the next record greater than or equal to the current key position.
        /// </summary>
        /// <param name="commonObject">[in,out] The commonObject to overwrite with the information retrieved from the data source.</param>
        /// <param name="keyNumber">The key index to search.</param>
        /// <returns>The status of the operation.</returns>
        public BtrStatus GetGreaterOrEqual(ref AcOhCtrl commonObject, short keyNumber = 0)
        {
            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GET_GREATER_OR_EQUAL, ref commonObject, keyNumber);

            return _btrStatus;
        }

        /// <summary>
        /// Retrieves the last record in the current key path sequence.
        /// </summary>
        /// <param name="commonObject">[in,out] The commonObject to overwrite with the information retrieved from the data source.</param>
        /// <param name="keyNumber">The key index to search.</param>
        /// <returns>The status of the operation.</returns>
        public BtrStatus GetLast(ref AcOhCtrl commonObject, short keyNumber = 0)
        {
            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GET_LAST, ref commonObject, keyNumber);

            return _btrStatus;
        }

        /// <summary>
        /// Retrieves the previous record based on key position.
        /// </summary>
        /// <param name="commonObject">[in,out] The commonObject to overwrite with the information retrieved from the data source.</param>
        /// <param name="keyNumber">The key index to search.</param>
        /// <returns>The status of the operation.</returns>
        public BtrStatus GetLess(ref AcOhCtrl commonObject, short keyNumber = 0)
        {
            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GET_LESS, ref commonObject, keyNumber);

            return _btrStatus;
        }

        /// <summary>
        /// Retrieves the previous record based on key position.
        /// </summary>
        /// <param name="commonObject">[in,out] The commonObject to overwrite with the information retrieved from the data source.</param>
        /// <param name="keyNumber">The key index to search.</param>
        /// <returns>The status of the operation.</returns>
        public BtrStatus GetLessOrEqual(ref AcOhCtrl commonObject, short keyNumber = 0)
        {
            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GET_LESS_OR_EQUAL, ref commonObject, keyNumber);

            return _btrStatus;
        }

        /// <summary>
        /// Retrieve all results for the selected index.
        /// </summary>
        /// <param name="commonObject">[in] The record to use as key reference.</param>
        /// <param name="keyNumber">The key index to search.</param>
        /// <returns>The list of records retrieved from the data source.</returns>
        public List<AcOhCtrl> GetList(AcOhCtrl commonObject, short keyNumber)
        {
            // Values below -1 are rejected before any file access. -1 and 0 are the only keys
            // handled by the loop.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            List<AcOhCtrl> lstData = new List<AcOhCtrl>();

            bool blnMatched = true;

            // Key -1 reads every record in key 0 order and needs no commonObject, so null is
            // allowed here. Every other key needs commonObject as the search value.
            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                if (null == (commonObject))
                {
                    throw new ArgumentNullException("commonObject");
                }

                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                // This positions on the first record whose key is greater than or equal to the one
                // in commonObject. With no such record, or an empty file, the loop never runs and
                // an empty list is returned.
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            while (_btrStatus == BtrStatus.NO_ERROR && blnMatched)
            {
                using (AcOhCtrl record = new AcOhCtrl())
                {
                    record.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1:
                            {
                                lstData.Add(GetRecordData());
                                
                                break;
                            }
                        // Case Number
                        case 0:
                            {
                                // Matching ignores case and surrounding spaces, so " ab12 "
                                // matches "AB12". The loop stops at the first record that does not
                                // match. This relies on key 0 keeping equal case numbers next to
                                // each other after the starting position.
                                if (record.CaseNumber.Trim().ToUpper() == commonObject.CaseNumber.Trim().ToUpper())
                                {
                                    lstData.Add(GetRecordData());
                                }
                                else
                                {
                                    blnMatched = false;
                                }
                                break;
                            }
                        // A key other than -1 or 0 throws only once a record has actually been
                        // read. If the positioning read fails, the method returns an empty list
                        // without throwing.
                        default:
                            {
                                throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                            }
                    }
                }

                // The next read must use the same key path as the first read; mixing paths would
                // change the order in which records are visited.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return lstData;
        }

        /// <summary>
        /// Retrieves the next record based on key position.
        /// </summary>
        /// <param name="commonObject">[in,out] The commonObject to overwrite with the information retrieved from the data source.</param>
        /// <param name="keyNumber">The key index to search.</param>
        /// <returns>The status of the operation.</returns>
        public BtrStatus GetNext(ref AcOhCtrl commonObject, short keyNumber = 0)
        {
            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GET_NEXT, ref commonObject, keyNumber);

            return _btrStatus;
        }

        /// <summary>
        /// Retrieves the previous record based on key position.
        /// </summary>
        /// <param name="commonObject">[in,out] The commonObject to overwrite with the information retrieved from the data source.</param>
        /// <param name="keyNumber">The key index to search.</param>
        /// <returns>The status of the operation.</returns>
        public BtrStatus GetPrevious(ref AcOhCtrl commonObject, short keyNumber = 0)
        {
            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GET_PREVIOUS, ref commonObject, keyNumber);

            return _btrStatus;
        }

        /// <summary>
        /// Retrieves the record that the data access object has marked using the SetBookmark function.
        /// </summary>
        /// <param name="commonObject">[in,out] The commonObject to overwrite with the information retrieved from the data source.</param>
        /// <returns>The status of the operation.</returns>
        public BtrStatus GoToBookMark(ref AcOhCtrl commonObject)
        {
            // Without a bookmark, no file call is made and commonObject is left unchanged.
            // CONVERT_FAIL is returned as the marker for that case.
            if (_datFile.BookmarkIsSet)
            {
                // This reads the record stored at the bookmark and uses the key that was saved
                // with it.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

                // On a failed read the caller's object is cleared, so data from an earlier record
                // is not left in it.
                if (_btrStatus == BtrStatus.NO_ERROR)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    commonObject.tClearRec();
                }

                return _btrStatus;
            }

            _btrStatus = BtrStatus.CONVERT_FAIL;

            return _btrStatus;
        }

        /// <summary>
        /// Retrieves the first record in the datafile.
        /// </summary>
        /// <param name="commonObject">[in,out] The commonObject to overwrite with the information retrieved from the data source.</param>
        /// <returns>The status of the operation.</returns>
        public BtrStatus StepFirst(ref AcOhCtrl commonObject)
        {
            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.STEP_FIRST, ref commonObject);

            return _btrStatus;
        }

        /// <summary>
        /// Retrieves the last record in the datafile.
        /// </summary>
        /// <param name="commonObject">[in,out] The commonObject to overwrite with the information retrieved from the data source.</param>
        /// <returns>The status of the operation.</returns>
        public BtrStatus StepLast(ref AcOhCtrl commonObject)
        {
            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.STEP_LAST, ref commonObject);

            return _btrStatus;
        }

        /// <summary>
        /// Retrieves the next record in the datafile.
        /// </summary>
        /// <param name="commonObject">[in,out] The commonObject to overwrite with the information retrieved from the data source.</param>
        /// <returns>The status of the operation.</returns>
        public BtrStatus StepNext(ref AcOhCtrl commonObject)
        {
            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.STEP_NEXT, ref commonObject);

            return _btrStatus;
        }

        /// <summary>
        /// Retrieves the previous record in the datafile.
        /// </summary>
        /// <param name="commonObject">[in,out] The commonObject to overwrite with the information retrieved from the data source.</param>
        /// <returns>The status of the operation.</returns>
        public BtrStatus StepPrevious(ref AcOhCtrl commonObject)
        {
            _btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.STEP_PREVIOUS, ref commonObject);

            return _btrStatus;
        }
        #endregion Get Operations

        #region Private methods

        /// <summary>
        /// Captures the data from Btrieve and stores it in an AcOhCtrl object.
        /// </summary>
        /// <returns>The data retrieved from the data source.</returns>
        private AcOhCtrl GetRecordData()
        {
            AcOhCtrl record = new AcOhCtrl();
            record.tRecBuffer = _datFile.Record.ValueRaw;

            return record;
        }

        /// <summary>
        /// Executes the given operation.
        /// </summary>
        /// <param name="operation">Operation to execute.</param>
        /// <param name="commonObject">Data sent to the data source.</param>
        /// <param name="keyNumber">Index key to perform operation on.</param>
        /// <returns>The status of the operation.</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref AcOhCtrl commonObject, short keyNumber = 0)
        {
            // The search values are taken from the record buffer, so the caller's data must be
            // copied in before the keyed reads. The step operations read in file order and ignore
            // keyNumber.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            switch (operation)
            {
                case BtrOpCode.GET_EQUAL:
                    {
                        _btrStatus = _datFile.GetEqual(keyNumber);
                        break;
                    }
                case BtrOpCode.GET_FIRST:
                    {
                        _btrStatus = _datFile.GetFirst(keyNumber);
                        break;
                    }
                case BtrOpCode.GET_GREATER:
                    {
                        _btrStatus = _datFile.GetGreater(keyNumber);
                        break;
                    }
                case BtrOpCode.GET_GREATER_OR_EQUAL:
                    {
                        _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                        break;
                    }
                case BtrOpCode.GET_LAST:
                    {
                        _btrStatus = _datFile.GetLast(keyNumber);
                        break;
                    }
                case BtrOpCode.GET_LESS:
                    {
                        _btrStatus = _datFile.GetLess(keyNumber);
                        break;
                    }
                case BtrOpCode.GET_LESS_OR_EQUAL:
                    {
                        _btrStatus = _datFile.GetLessOrEqual(keyNumber);
                        break;
                    }
                case BtrOpCode.GET_NEXT:
                    {
                        _btrStatus = _datFile.GetNext(keyNumber);
                        break;
                    }
                case BtrOpCode.GET_PREVIOUS:
                    {
                        _btrStatus = _datFile.GetPrevious(keyNumber);
                        break;
                    }
                case BtrOpCode.STEP_FIRST:
                    {
                        _btrStatus = _datFile.StepFirst();
                        break;
                    }
                case BtrOpCode.STEP_LAST:
                    {
                        _btrStatus = _datFile.StepLast();
                        break;
                    }
                case BtrOpCode.STEP_NEXT:
                    {
                        _btrStatus = _datFile.StepNext();
                        break;
                    }
                case BtrOpCode.STEP_PREVIOUS:
                    {
                        _btrStatus = _datFile.StepPrevious();
                        break;
                    }
            }

            // On failure the caller's object is cleared, so a failed read never leaves the
            // previous record's data in it.
            if (_btrStatus == BtrStatus.NO_ERROR)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                commonObject.tClearRec();
            }

            return _btrStatus;
        }

        #endregion Private methods

        #region Delete Operation

        /// <summary>
        /// Delete the specified record.
        /// </summary>
        /// <param name="commonObject">[in] The record to delete.</param>
        /// <param name="keyNumber">The key index to search.</param>
        /// <returns>true if operation was successful, false otherwise.</returns>
        public bool Delete(AcOhCtrl commonObject, short keyNumber = 0)
        {
            // Exists leaves the file positioned on the matched record, and the delete is issued
            // against that position. On a miss nothing is deleted and false is returned.
            // commonObject is overwritten or cleared along the way, as in Exists.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();

                if (_btrStatus == BtrStatus.NO_ERROR)
                {
                    return true;
                }
            }
            return false;
        }
        #endregion Delete Operation

        #region Insert Operation
        /// <summary>
        /// Insert a new record.
        /// </summary>
        /// <param name="commonObject">[in, out] The commonObject to insert and replace with the record data.</param>
        /// <returns>The status of the operation.</returns>
        public BtrStatus Insert(ref AcOhCtrl commonObject)
        {
            // The insert writes whatever is in the buffer. On success the buffer is copied back,
            // so the caller sees the record as it was stored.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            
            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.NO_ERROR)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Insert or update a record
        /// </summary>
        /// <param name="commonObject">[in] The record to attempt to add.</param>
        /// <param name="keyNumber">The key index to search.</param>
        /// <returns>True if the operation was successful, false otherwise.</returns>
        public bool InsertOrUpdate(AcOhCtrl commonObject, short keyNumber = 0)
        {
            // This is a separate copy of the caller's values. Exists below overwrites
            // commonObject, and the copy is what gets written.
            AcOhCtrl record = new AcOhCtrl();
            record.tRecBuffer = commonObject.tRecBuffer;

            // Exists overwrites commonObject with the stored record, or clears it when there is no
            // match. That is why the caller's values were copied into record first. The caller's
            // object ends up holding the stored record as it was before the update, or a cleared
            // record.
            if (Exists(ref commonObject, keyNumber))
            {
                // The update relies on the GetEqual inside Exists having made the matched record
                // the current one. No other file call may come between them.
                _btrStatus = Update(ref record);
            }
            else
            {
                // The insert does not depend on any position. The copy is written as a new record,
                // and the caller's object keeps whatever Exists left in it.
                _btrStatus = Insert(ref record);
            }

            return _btrStatus == BtrStatus.NO_ERROR;
        }
        #endregion Insert Operation

        #region "Lock Operations"

        #region "Save Operations"

        /// <summary>
        /// Performs an InsertOrUpdate operation and locks the record for multiple retrievals..
        /// </summary>
        /// <param name="commonObject">[in] The record to attempt to add.</param>
        /// <param name="keyNumber">The key index to search.</param>
        /// <returns>The status of the operation.</returns>
        public BtrStatus SaveAndLockMulti(AcOhCtrl commonObject, short keyNumber = 0)
        {
            // This goes through Save, so whether it updates or inserts depends on the status left
            // by the caller's last read.
            _btrStatus = Save(commonObject, keyNumber, BtrOpCode.LOCK_MULTI_RECORD);

            return _btrStatus;
        }

        /// <summary>
        /// Performs an InsertOrUpdate operation and locks the record for single retrieval.
        /// </summary>
        /// <param name="commonObject">[in] The record to attempt to add.</param>
        /// <param name="keyNumber">The key index to search.</param>
        /// <returns>The status of the operation.</returns>
        public BtrStatus SaveAndLockSingle(AcOhCtrl commonObject, short keyNumber = 0)
        {
            // As with SaveAndLockMulti, the caller's last read decides between update and insert.
            // A single-record lock is taken only when a new record is inserted.
            _btrStatus = this.Save(commonObject, keyNumber, BtrOpCode.LOCK_SINGLE_RECORD);

            return _btrStatus;
        }
        #endregion "Save Operations"

        #region Save and Update Operations

        /// <summary>
        /// Updates the specified record.
        /// </summary>
        /// <param name="commonObject">[in/out] The commonObject to update and replace with new data.</param>
        /// <returns>The status of the operation.</returns>
        public BtrStatus Update(ref AcOhCtrl commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The update applies to the current record, so a read positioned on this record must
            // come first. The caller's object is refreshed only on success and keeps its own
            // values on failure.
            _btrStatus = _datFile.UpdateRecord(-1);

            if (_btrStatus == BtrStatus.NO_ERROR)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }
        #endregion Save and Update Operations

        #region Private Methods

        /// <summary>
        /// Attempts to perform the given lock operation on the given record.
        /// </summary>
        /// <param name="commonObject">[in/out] The record that will be locked and replace with new record data.</param>
        /// <param name="keyNumber">The key index to search.</param>
        /// <param name="lockType">The type of lock to execute.</param>
        /// <returns>The status of the operation.</returns>
        private BtrStatus Save(AcOhCtrl commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // Only -1 (no lock), LOCK_SINGLE_RECORD and LOCK_MULTI_RECORD are accepted. -1 is the
            // default and means the record is saved without taking a lock.
            if ((int)lockType != -1 && lockType != BtrOpCode.LOCK_SINGLE_RECORD && lockType != BtrOpCode.LOCK_MULTI_RECORD)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // The choice between update and insert depends on the status left by the previous call
            // on this object, not on a lookup made here. A caller must first run a read such as
            // Exists or GetEqual for this record. NO_ERROR then means the record was found and is
            // the current position, so it is updated. Any other status leads to an insert.
            if (_btrStatus == BtrStatus.NO_ERROR)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();

                if (_btrStatus == BtrStatus.NO_ERROR)
                {
                    // A lock is taken only on the insert branch. The update branch returns the
                    // update status without locking.
                    switch (lockType)
                    {
                        case BtrOpCode.LOCK_SINGLE_RECORD:
                            {
                                LockSingleRecord(ref commonObject, keyNumber);

                                break;
                            }
                        case BtrOpCode.LOCK_MULTI_RECORD:
                            {
                                LockMultiRecord(ref commonObject, keyNumber);

                                break;
                            }
                        default:
                            {
                                break;
                            }
                    }
                }
            }

            return _btrStatus;
        }

        #endregion Private Methods

        #region Public Methods

        /// <summary>
        /// Locks the record for use by multiple users.
        /// </summary>
        /// <param name="commonObject">[in,out] Record data to replace with file data.</param>
        /// <param name="keyNumber">Key to use to find the record.</param>
        /// <returns>true if record is locked, false otherwise.</returns>
        public bool LockMultiRecord(ref AcOhCtrl commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockMultiRecord(keyNumber);

            // The buffer is copied back whatever the lock status, so on failure the caller's
            // object holds whatever the file layer left in the record.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // When the record or file is in use, the method throws RecordLockedException and does
            // not return false. Other failures return false.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return _btrStatus == BtrStatus.NO_ERROR;
        }

        /// <summary>
        /// Locks the record for use by a single user.
        /// </summary>
        /// <param name="commonObject">[in/out] Record data to replace with file data.</param>
        /// <param name="keyNumber">Key to use to find the record.</param>
        /// <returns>true if record is locked, false otherwise.</returns>
        public bool LockSingleRecord(ref AcOhCtrl commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockSingleRecord(keyNumber);

            // As with the multi-record lock, the buffer is copied back regardless of status.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A record already in use throws RecordLockedException. Any other failure to lock
            // returns false.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return _btrStatus == BtrStatus.NO_ERROR;
        }
        #endregion Public Methods
        #endregion "Lock Operations"

        #endregion Public Methods
    }
}
