using System;
using System.Collections.Generic;
using System.IO;

using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    public class LicAssnDALC : _BaseDALC
    {
        #region Constructors

        /// <summary>
        /// Opens no file, so OpenFile has to return OK before any read or write on this instance.
        /// </summary>
        public LicAssnDALC()
            : base()
        {
            return;
        } // end default constructor

        public LicAssnDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
            : base()
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // Every status other than OK becomes an exception, so a constructed instance always
            // has its file open.
            switch (_btrStatus)
            {
                case BtrStatus.OK:
                    break;

                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);

                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" +
                                          _btrStatus.ToString() + "'");
            }

            return;
        } // end specialized constructor

        #endregion Constructors


        // ==========================================================================
        #region Public Methods
        // ==========================================================================


        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // _btrStatus keeps the open result so the constructor can check it after this call
            // returns.
            _btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 73, 81, 85, -1, 93, 101, 105, -1);

            return _btrStatus;
        } // end OpenFile()

        /// <summary>
        /// Checks to see if the received record exists based
        /// on positioning of the cursor using GetEqual.
        /// </summary>
        /// <param name="commonObject">the record holding the key to search for</param>
        /// <param name="keyNumber">key to access DAT file</param>
        /// <returns>true if the requested record exists in the file, false otherwise</returns>
        public Boolean Exists(ref LicAssn commonObject, short keyNumber = 0)
        {
            Boolean retVal = false;

            // On a miss the caller's object is cleared, not left as it was passed in.
            retVal = Get(ref commonObject, keyNumber);

            return retVal;
        } // end Exists()

        public Boolean Get(ref LicAssn commonObject, short keyNumber = 0)
        {
            _btrStatus = GetEqual(ref commonObject, keyNumber);

            return (_btrStatus == BtrStatus.OK);
        } // end Get()

        /// <summary>
        /// Returns an object containing the requested record.
        /// </summary>
        /// <param name="keyNumber">key to access DAT file</param>
        /// <returns>BtrStatus code indicating the result of the operation</returns>
        public BtrStatus GetEqual(ref LicAssn commonObject, short keyNumber = 0)
        {
            BtrStatus retVal = BtrStatus.OK;

            retVal = ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);

            return retVal;
        } // end GetEqual()

        /// <summary>
        /// Returns an object containing the requested record.
        /// </summary>
        /// <param name="keyNumber">key to access DAT file</param>
        /// <returns>BtrStatus code indicating the result of the operation</returns>
        public BtrStatus GetFirst(ref LicAssn commonObject, short keyNumber = 0)
        {
            BtrStatus retVal = BtrStatus.OK;

            retVal = ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);

            return retVal;
        } // end GetFirstLicAssn

        /// <summary>
        /// Returns an object containing the requested record.
        /// </summary>
        /// <param name="keyNumber">key to access DAT file</param>
        /// <returns>BtrStatus code indicating the result of the operation</returns>
        public BtrStatus GetGreater(ref LicAssn commonObject, short keyNumber = 0)
        {
            BtrStatus retVal = BtrStatus.OK;

            retVal = ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);

            return retVal;
        } // end GetGreater()

        /// <summary>
        /// Returns an object containing the requested record.
        /// </summary>
        /// <param name="keyNumber">key to access DAT file</param>
        /// <returns>BtrStatus code indicating the result of the operation</returns>
        public BtrStatus GetGreaterOrEqual(ref LicAssn commonObject, short keyNumber = 0)
        {
            BtrStatus retVal = BtrStatus.OK;

            retVal = ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);

            return retVal;
        } // end GetGreaterOrEqual()

        public BtrStatus GetLast(ref LicAssn commonObject, short keyNumber = 0)
        {
            BtrStatus retVal = BtrStatus.OK;

            retVal = ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);

            return retVal;
        } // end GetLastLicAssn

        /// <summary>
        /// Returns an object containing the requested record.
        /// </summary>
        /// <param name="keyNumber">key to access DAT file</param>
        /// <returns>BtrStatus code indicating the result of the operation</returns>
        public BtrStatus GetLess(ref LicAssn commonObject, short keyNumber = 0)
        {
            BtrStatus retVal = BtrStatus.OK;

            retVal = ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);

            return retVal;
        } // end GetLess()

        public BtrStatus GetLessOrEqual(ref LicAssn commonObject, short keyNumber = 0)
        {
            BtrStatus retVal = BtrStatus.OK;

            retVal = ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);

            return retVal;
        } // end GetLessOrEqual()

        /// <summary>
        /// Lists records whose key fields match commonObject, starting at the partial key and
        /// reading forward. A keyNumber of -1 lists every record in key 0 order and ignores
        /// commonObject, which may then be null. Keys 0, 1 and 2 are supported, and text
        /// comparisons trim and ignore case.
        /// </summary>
        public List<LicAssn> GetList(LicAssn commonObject, short keyNumber)
        {
            // Values above 2 are not rejected here. They throw from the switch only once a first
            // record has been read, so when no record is at or past the key an empty list comes
            // back instead.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            List<LicAssn> retVal = new List<LicAssn>();
            Boolean includeInResults = true;

            if (keyNumber == -1)
            {
                // No search criteria - get first record
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

                // Use the partial key to position the cursor
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                // GetGreaterOrEqual lands on the first record whose key is at or past the partial
                // key. The field checks below then decide whether that record still belongs to the
                // requested key value.
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // Any non-OK status, end of file included, ends the scan and is not reported; only the
            // list is returned. The scan also ends at the first record that fails any check, so
            // the result is the leading run of matches in key order. For key 1 with SerialNum
            // "ABC" and a blank WorkstationName and LicenseType, all ABC records come back. With
            // WorkstationName "WS1" as well, the scan stops at the first ABC record for another
            // workstation.
            while (_btrStatus == BtrStatus.OK)
            {
                using (LicAssn tempObject = new LicAssn())
                {
                    // tempObject only supplies the current record's fields for the comparisons
                    // below.
                    tempObject.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1:
                            retVal.Add(GetRecordData());
                            break;
                        case 0:
                            // Key #0 - LicenseNum
                            if (tempObject.LicenseNum.Trim().ToUpper() == commonObject.LicenseNum.Trim().ToUpper())
                            {
                                retVal.Add(GetRecordData());
                            }
                            else
                            {
                                // includeInResults is never set back to true, so one failing
                                // record stops the loop after the following read.
                                includeInResults = false;
                            }
                            break;
                        case 1:
                            // Key #1 - SerialNum + WorkstationName + LicenseType
                            if (tempObject.SerialNum.Trim().ToUpper() == commonObject.SerialNum.Trim().ToUpper())
                            {
                                // A blank WorkstationName or LicenseType in commonObject matches
                                // any value, while SerialNum must always match.
                                if (tempObject.WorkstationName.Trim().ToUpper() != commonObject.WorkstationName.Trim().ToUpper() &&
                                    !String.IsNullOrEmpty(commonObject.WorkstationName.Trim()))
                                {
                                    includeInResults = false;
                                    // This break leaves only the switch. The loop ends through
                                    // includeInResults after the next read.
                                    break;
                                }

                                if (tempObject.LicenseType.Trim().ToUpper() != commonObject.LicenseType.Trim().ToUpper() &&
                                    !String.IsNullOrEmpty(commonObject.LicenseType.Trim()))
                                {
                                    includeInResults = false;
                                    break;
                                }

                                retVal.Add(GetRecordData());
                            }
                            else
                            {
                                includeInResults = false;
                            }
                            break;
                        case 2:
                            // Key #2 - ModifiedDate + ModifiedTime
                            if (tempObject.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper())
                            {
                                // A blank ModifiedTime matches any time on the requested
                                // ModifiedDate.
                                if (tempObject.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper() &&
                                    !String.IsNullOrEmpty(commonObject.ModifiedTime.Trim()))
                                {
                                    includeInResults = false;
                                    break;
                                }

                                retVal.Add(GetRecordData());
                            }
                            else
                            {
                                includeInResults = false;
                            }
                            break;
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    } // end switch (keyNumber)
                }

                // Retrieve the next record
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }

                // Did we stop because the criteria did not match?
                if ((_btrStatus == BtrStatus.OK)
                    &&
                    (!includeInResults))
                {
                    // End the loop to save time
                    break;
                }
            } // End while

            return retVal;
        } // End GetList()

        /// <summary>
        /// Returns an object containing the requested record.
        /// </summary>
        /// <param name="keyNumber">key to access DAT file</param>
        /// <returns>BtrStatus code indicating the result of the operation</returns>
        public BtrStatus GetNext(ref LicAssn commonObject, short keyNumber = 0)
        {
            BtrStatus retVal = BtrStatus.OK;

            retVal = ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);

            return retVal;
        } // end GetNextLicAssn

        public BtrStatus GetPrevious(ref LicAssn commonObject, short keyNumber = 0)
        {
            BtrStatus retVal = BtrStatus.OK;

            retVal = ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);

            return retVal;
        } // end GetPrevious()

        /// <summary>
        /// Passes back an object containing the requested record.
        /// </summary>
        /// <param name="commonObject">Object to fill</param>
        /// <returns>BtrStatus indicating the results of the the operation</returns>
        public BtrStatus GoToBookMark(ref LicAssn commonObject)
        {
            // Without a bookmark the call returns InvalidRecordAddress and leaves commonObject
            // untouched. A failed GetDirect clears it.
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

                if (_btrStatus == BtrStatus.OK)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    commonObject.tClearRec();
                }

                return _btrStatus;
            }
            else
            {
                _btrStatus = BtrStatus.InvalidRecordAddress;
                return _btrStatus;
            }
        } // end GoToBookMark

        /// <summary>
        /// Returns an object containing the first record in the arbitrary
        /// client's personal copy of the DAT file.
        /// </summary>
        /// <param name="commonObject">LicAssn object containing the data</param>
        /// <returns>BtrStatus code indicating the result of the operation</returns>
        public BtrStatus StepFirst(ref LicAssn commonObject)
        {
            // Step operations ignore keys and walk the file in physical order, so no keyNumber is
            // passed.
            BtrStatus retVal = BtrStatus.OK;

            retVal = ExecuteBtrieveGetOperation(BtrOpCode.StepFirstInstance, ref commonObject);

            return retVal;
        } // end StepFirst()

        /// <summary>
        /// Returns an object containing the last record in the arbitrary
        /// client's personal copy of the DAT file.
        /// </summary>
        /// <param name="commonObject">LicAssn object containing the data</param>
        /// <returns>BtrStatus code indicating the result of the operation</returns>
        public BtrStatus StepLast(ref LicAssn commonObject)
        {
            BtrStatus retVal = BtrStatus.OK;

            retVal = ExecuteBtrieveGetOperation(BtrOpCode.StepLastInstance, ref commonObject);

            return retVal;
        } // end StepLast()

        /// <summary>
        /// Returns an object containing the next record in the arbitrary
        /// client's personal copy of the DAT file.
        /// </summary>
        /// <param name="commonObject">LicAssn object containing the data</param>
        /// <returns>BtrStatus code indicating the result of the operation</returns>
        public BtrStatus StepNext(ref LicAssn commonObject)
        {
            BtrStatus retVal = BtrStatus.OK;

            retVal = ExecuteBtrieveGetOperation(BtrOpCode.StepNextInstance, ref commonObject);

            return retVal;
        } // end StepNext()

        /// <summary>
        /// Returns an object containing the prior record in the arbitrary
        /// client's personal copy of the DAT file.
        /// </summary>
        /// <param name="commonObject">LicAssn object containing the data</param>
        /// <returns>BtrStatus code indicating the result of the operation</returns>
        public BtrStatus StepPrevious(ref LicAssn commonObject)
        {
            BtrStatus retVal = BtrStatus.OK;

            retVal = ExecuteBtrieveGetOperation(BtrOpCode.StepPreviousInstance, ref commonObject);

            return retVal;
        } // end StepPrevious()

        #endregion Public Methods

        // ==========================================================================
        #region Private Methods
        // ==========================================================================

        private LicAssn GetRecordData()
        {
            LicAssn returnObject = new LicAssn();
            returnObject.tRecBuffer = _datFile.Record.ValueRaw;

            return returnObject;
        } // end GetRecordData()

        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref LicAssn commonObject, short keyNumber = 0)
        {
            // The key value for every Get operation is read from the caller's buffer, so it has to
            // be loaded into the file record before the call.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            switch (operation)
            {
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
                case BtrOpCode.StepFirstInstance:
                    _btrStatus = _datFile.StepFirst();
                    break;
                case BtrOpCode.StepLastInstance:
                    _btrStatus = _datFile.StepLast();
                    break;
                case BtrOpCode.StepNextInstance:
                    _btrStatus = _datFile.StepNext();
                    break;
                case BtrOpCode.StepPreviousInstance:
                    _btrStatus = _datFile.StepPrevious();
                    break;
                default:
                    // Do nothing, but should not have been called
                    break;
            } // end switch (operation)

            // On success the caller gets the record just read. On any failure, end of file
            // included, its buffer is cleared, so search values do not survive a failed lookup.
            if (_btrStatus == BtrStatus.OK)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                commonObject.tClearRec();
            }

            return _btrStatus;
        } // End ExecuteBtrieveGetOperation

        #endregion Private Methods

        // ==========================================================================
        #region File Maintenance
        // ==========================================================================


        public bool Delete(LicAssn commonObject, short keyNumber = 0)
        {
            // Exists overwrites commonObject with the stored record, or clears it when nothing
            // matches, so the caller's object changes either way. DeleteLast is called only after
            // that lookup succeeded.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();

                if (_btrStatus == BtrStatus.OK)
                {
                    return true;
                }

                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        } // end Delete()

        /// <summary>
        /// Inserts an object containing the specified data into the file,
        /// assuming it doesn't already exist.
        /// </summary>
        /// <param name="commonObject">LicAssn object containing the data to insert.</param>
        /// <returns>The results of the operation</returns>
        public BtrStatus Insert(ref LicAssn commonObject)
        {
            // On failure commonObject is left as passed in, unlike the Get methods, which clear
            // it.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.OK)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        } // end Insert()

        /// <summary>
        /// Inserts or Updates a record depending on existence of record in dat file
        /// Does not return the last Btrieve Status like _DALC.Insert or _DALC.Update
        /// and therefore cannot pass back the record buffer to the calling class.
        /// </summary>
        /// <param name="commonObject">LicAssn object containing the data to insert or update.</param>
        /// <returns>boolean true if successful, else false</returns>
        public bool InsertOrUpdate(LicAssn commonObject, short keyNumber = 0)
        {
            Boolean retVal = false;

            // existingObject takes the caller's buffer before Exists runs. Exists writes the
            // stored record into commonObject on a hit and clears it on a miss. The update or
            // insert then works from existingObject.
            LicAssn existingObject = new LicAssn();
            existingObject.tRecBuffer = commonObject.tRecBuffer;

            // On a hit, the GetEqual inside Exists also leaves the file positioned on the record
            // that Update then rewrites.
            if (Exists(ref commonObject, keyNumber))
            {
                // Update object since it already exists
                retVal = (Update(ref existingObject) == BtrStatus.OK);
            }
            else
            {
                // Insert since it doesn't exist
                retVal = (Insert(ref existingObject) == BtrStatus.OK);
            }

            return retVal;
        } // end InsertOrUpdate

        /// <summary>
        /// If the record exists, the defined single record is updated.
        /// Otherwise, a single record is inserted.
        /// </summary>
        /// <param name="commonObject">LicAssn object containing the data to insert or update.</param>
        /// <returns>BtrStatus code indicating the result of the operation</returns>
        public BtrStatus SaveAndLockMulti(LicAssn commonObject, short keyNumber = 0)
        {
            // Whether this updates or inserts depends on the status of the previous call on this
            // instance, as in Save.
            return Save(commonObject, keyNumber, BtrOpCode.LockMultiRecord);
        } // end SaveAndLockMulti()

        /// <summary>
        /// If the record exists, the defined single record is updated.
        /// Otherwise, a single record is inserted.
        /// </summary>
        /// <param name="commonObject">LicAssn object containing the data to insert or update.</param>
        /// <returns>BtrStatus code indicating the result of the operation</returns>
        public BtrStatus SaveAndLockSingle(LicAssn commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockSingleRecord);
        } // end SaveAndLockSingle()

        /// <summary>
        /// Updates the object's underlying record in the DAT file
        /// </summary>
        /// <param name="commonObject">LicAssn object containing the data</param>
        /// <returns>BtrStatus code indicating the result of the operation</returns>
        public BtrStatus Update(ref LicAssn commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // UpdateRecord rewrites the record the file is currently positioned on, so a
            // successful get or lock of the same record has to come first.
            _btrStatus = _datFile.UpdateRecord(-1);

            if (_btrStatus == BtrStatus.OK)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        } // end Update()

        /// <summary>
        /// Chooses between update and insert from the _btrStatus left by the previous call on this
        /// instance, not from a fresh lookup, so a Get or Exists for the same record must run just
        /// before. A lockType of BtrOpCode.None means no lock. Any value other than that and the
        /// two lock codes throws.
        /// </summary>
        private BtrStatus Save(LicAssn commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            if ((lockType != BtrOpCode.None)
                &&
                (lockType != BtrOpCode.LockSingleRecord) && (lockType != BtrOpCode.LockMultiRecord))
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Is it an existing record?
            if (_btrStatus == BtrStatus.OK)
            {
                // An existing record is updated in place and is never locked here, whatever
                // lockType says.
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();

                if (_btrStatus == BtrStatus.OK)
                {
                    // The lock runs only after a successful insert. Its result replaces
                    // _btrStatus, so Save returns the lock status rather than the insert status. A
                    // RecordLockedException from the lock escapes after the insert has already
                    // been written.
                    switch (lockType)
                    {
                        case BtrOpCode.LockSingleRecord:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;

                        case BtrOpCode.LockMultiRecord:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        } // end Save()

        #endregion File Maintenance

        // ==========================================================================
        #region Lock Support
        // ==========================================================================


        /// <summary>
        /// Locks the current record
        /// </summary>
        /// <param name="commonObject">LicAssn object containing the record</param>
        /// <returns>True if lock succeeded, else false</returns>
        public bool LockMultiRecord(ref LicAssn commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whatever the lock status, so after a failed lock
            // commonObject holds whatever the file record then contains.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // When RecordWasLocked is true the call throws instead of returning false. A false
            // return is left for other non-OK statuses.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (_btrStatus == BtrStatus.OK);
        } // end LockMultiRecord()

        /// <summary>
        /// Locks the current record
        /// </summary>
        /// <param name="commonObject">LicAssn object containing the record</param>
        /// <param name="keyNumber">key to use for lock</param>
        /// <returns>True if lock succeeded, else false</returns>
        public bool LockSingleRecord(ref LicAssn commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (_btrStatus == BtrStatus.OK);
        } // end LockSingleRecord()

        #endregion Lock Support

    } // end class LicAssnDALC
} // end namespace QuaveVik.Zalvero.Common.DataAccess
