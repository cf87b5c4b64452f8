namespace QuaveVik.Zalvero.Common.DataAccess
{   
    #region Using Directives

    
using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

    #endregion Using Directives

/// <summary>
/// Reads and writes HazmatME records through _datFile. Every operation stores its result in
/// _btrStatus, and Save, Delete and InsertOrUpdate depend on the position or status the previous
/// call left behind. Calls on one instance must not interleave.
/// </summary>
public class HazmatMEDALC : _BaseDALC
    {
        private enum Keys : short { k0_HazmatNumber, k1_Description, k2_ModifiedDateAndTime }
        #region Constructors
        
        /// <summary>
        /// Opens no file; OpenFile must be called before any record method.
        /// </summary>
        public HazmatMEDALC()
        {
        }
        
        /// <summary>
        /// Constructor that opens the specified DAT file.
        /// </summary>
        public HazmatMEDALC(string datFileName, string userId = " ", bool enableTimestamp = true, 
            BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            // OpenFile stores its result in _btrStatus, which the switch below reads. A
            // constructed object therefore always has an open file.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            switch(_btrStatus)
            {
                case BtrStatus.Ok:
                    break;
                // Only this status maps to FileNotFoundException. Every other non-Ok status
                // becomes an IOException that carries the status name.
                case BtrStatus.ZALVEROFileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" +
                        _btrStatus.ToString() + "'");
            }
        }
        #endregion Constructors
        #region Methods

        //----------------------------------------------------------------------
        // Various CRUD methods.
        //----------------------------------------------------------------------

        /// <summary>
        /// Opens the specified btrieve DAT file for use.
        /// </summary>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal,
            int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The trailing arguments go to the base OpenFile unchanged. The result is kept in
            // _btrStatus as well as returned, so the constructor can inspect it.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId,
                -1, -1, -1, -1, 122, 130, 134, -1);
            return _btrStatus;
        }
        
        /// <summary>
        /// Evaluates if a record exists with the information provided for the specified key.
        /// </summary>
        /// <param name="commonObject">The common object that contains the information that you wish to evaluate.</param>
        /// <param name="keyNumber">The key number that you wish to evaluate.</param>
        /// <returns>True if a record exists.  False if a record does not exist.</returns>
        public bool Exists(ref HazmatME commonObject, short keyNumber = (short)Keys.k0_HazmatNumber)
        {
            // This is a Get, so the object passed by ref is overwritten with the found record, or
            // cleared when no record is found.
            bool recordFound = Get(ref commonObject, keyNumber);
            return recordFound;
        }
        
        /// <summary>
        /// Evaluates if a record exists using the object's propertys for the specified key.
        /// </summary>
        /// <param name="commonObject">The common object that contains the information that you wish to evaluate.</param>
        /// <param name="keyNumber">The key number that you wish to evaluate.</param>
        /// <returns>True if a record exists.  False if a record does not exist.</returns>
        public bool Get(ref HazmatME commonObject, short keyNumber = (short)Keys.k0_HazmatNumber)
        {
            // Any status other than Ok gives false, so a not-found result and an I/O error look
            // the same here. The status stays in _btrStatus for callers that need to tell them
            // apart.
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok);
        }

        /// <summary>
        /// Retrieves the record based on the provided key.
        /// </summary>
        public BtrStatus GetEqual(ref HazmatME commonObject, short keyNumber = (short)Keys.k0_HazmatNumber)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }
        
        /// <summary>
        /// Retrieves the first available record based on the provided key.
        /// </summary>
        public BtrStatus GetFirst(ref HazmatME commonObject, short keyNumber = (short)Keys.k0_HazmatNumber)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the record with a key greater than the requested key value.
        /// </summary>
        public BtrStatus GetGreater(ref HazmatME commonObject, short keyNumber = (short)Keys.k0_HazmatNumber)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns a record with a key greated than or equal to the requested key value.
        /// </summary>
        public BtrStatus GetGreaterOrEqual(ref HazmatME commonObject, short keyNumber = (short)Keys.k0_HazmatNumber)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns the last record according to the key provided.
        /// </summary>
        public BtrStatus GetLast(ref HazmatME commonObject, short keyNumber = (short)Keys.k0_HazmatNumber)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns the record with a key less than the requested key value.
        /// </summary>
        public BtrStatus GetLess(ref HazmatME commonObject, short keyNumber = (short)Keys.k0_HazmatNumber)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns the record with a key less than or equal to the requested key value.
        /// </summary>
        public BtrStatus GetLessOrEqual(ref HazmatME commonObject, short keyNumber = (short)Keys.k0_HazmatNumber)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns a List of all records found using the filter object based on the specified key number.  
        /// If no records are found an empty list is returned.
        /// </summary>
        /// <param name="commonObject">The common object containing the data to use for filtering.</param>
        /// <param name="keyNumber">The key number used for scanning the list and comparing against the filter commonObject.  Use -1 for a full
        /// table scan without any comparison against the filter commonObject</param>
        public List<HazmatME> GetList(HazmatME commonObject, short keyNumber)
        {
            bool isMatch = true;

            //Is it a valid key number.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            //Initialize the list.
            List<HazmatME> records = new List<HazmatME>();
            
            // With -1 the filter object is never read and may be null. Every record is returned in
            // the order GetFirst and GetNext produce.
            if (keyNumber == -1)
            {
                //Get the first record.
                _btrStatus = _datFile.GetFirst();
            }
            else
            {
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }
                
                //Set the btrieve record buffer.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;

                //Go to the specified key, but ensure that the key is greater than or equal to the specified record.
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }
            while (_btrStatus == BtrStatus.Ok && isMatch)
            {
                //Get the value from the current position.
                using (HazmatME tempRecordData = new HazmatME())
                {
                    // tempRecordData is only used to compare the current record against the
                    // filter. The record added to the list comes from GetRecordData.
                    tempRecordData.tRecBuffer = _datFile.Record.ValueRaw;
    
                    switch (keyNumber)
                    {
                        case -1:
                            //Any record can be returned.
                            records.Add(GetRecordData());
                            break;

                        case (short)Keys.k0_HazmatNumber:
                            // The scan stops at the first record whose field differs. This relies
                            // on matching records lying together in key order from the
                            // GetGreaterOrEqual start. The comparison trims and upper-cases both
                            // sides, so a filter of "ab" also matches a stored "AB ".
                            if (tempRecordData.HazmatNumber.Trim().ToUpper() == commonObject.HazmatNumber.Trim().ToUpper())
                            {
                                records.Add(GetRecordData());
                            }
                            else
                            {
                                isMatch = false;
                            }
                            break;

                        case (short)Keys.k1_Description:
                            if (tempRecordData.Description.Trim().ToUpper() == commonObject.Description.Trim().ToUpper())
                            {
                                records.Add(GetRecordData());
                            }
                            else
                            {
                                isMatch = false;
                            }
                            break;

                        case (short)Keys.k2_ModifiedDateAndTime:
                            if (tempRecordData.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper())
                            {
                                // The date must match. The time is compared only when the filter's
                                // time is not blank, so a filter with a date and a blank time
                                // returns every record from that date in key order.
                                if ((tempRecordData.Modifiedtime.Trim().ToUpper() != commonObject.Modifiedtime.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.Modifiedtime.Trim()))
                                {
                                    isMatch = false;
                                }
                                else
                                {
                                	records.Add(GetRecordData());
                                }
                            }
                            else
                            {
                                isMatch = false;
                            }
                            break;
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }

                // The full scan steps without a key number to match the keyless GetFirst above.
                // The filtered scan keeps stepping in the same key it started in.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext();
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return records;
        }
    
        /// <summary>
        /// Retrieves the next available record based on the provided key.
        /// </summary>
        public BtrStatus GetNext(ref HazmatME commonObject, short keyNumber = (short)Keys.k0_HazmatNumber)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the previous available record according to the provided key.
        /// </summary>
        public BtrStatus GetPrevious(ref HazmatME commonObject, short keyNumber = (short)Keys.k0_HazmatNumber)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves a record that has been saved in memory based on the previous GetFirst(), GetLast(), etc. operations.
        /// </summary>
        /// <param name="commonObject">The common object that will be populated from the file record.</param>
        public BtrStatus GoToBookMark(ref HazmatME commonObject)
        {
            // Without a bookmark this returns ZALVERONotSupported and leaves commonObject as it
            // was.
            if (_datFile.BookmarkIsSet == true)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.Ok)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    commonObject.tClearRec();
                }
            }
            else
            {
                _btrStatus = BtrStatus.ZALVERONotSupported;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Retrieves the first record in the collating sequence according to the provided key.  After successfully
        /// retrieving a record, subsequent step operations can be performed.  When used for the first time after an 
        /// open the step to the first position is returned.  If a record has been deleted, you cannot step to it.
        /// </summary>
        public BtrStatus StepFirst(ref HazmatME commonObject)
        {
            //Key parameter is not used here.
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>
        /// Retrieves the last record in the collating sequence according to the provided key.  After successfully
        /// retrieving a record, subsequent step operations can be performed.  When used for the first time after an 
        /// open the step to the last position is returned.  If a record has been deleted, you cannot step to it.
        /// </summary>
        public BtrStatus StepLast(ref HazmatME commonObject)
        {
            //Key parameter is not used here.
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>
        /// Retrieves the next record in the collating sequence according to the provided key.  When used for the first 
        /// time after an open it returns the first record in the key sequence.
        /// </summary>
        public BtrStatus StepNext(ref HazmatME commonObject)
        {
            //Key parameter is not used here.
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        /// Retrieves the previous record in the collating sequence according to the provided key.
        /// </summary>
        public BtrStatus StepPrevious(ref HazmatME commonObject)
        {
            //Key parameter is not used here.
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        private HazmatME GetRecordData()
        {
           HazmatME tempCommon = new HazmatME();
            //Get the Btrieve record.
            tempCommon.tRecBuffer = _datFile.Record.ValueRaw;
            return (tempCommon);
        }

        /// <summary>
        /// This method executes a GET operation against the DAT file (datasets in Iris).  
        /// </summary>
        /// <param name="operation">The operation to execute.</param>
        /// <param name="commonObject">The common object to set for the file record.</param>
        /// <param name="keyNumber">Is required for get and step operations.</param>
        /// <returns>BtrStatus.</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref HazmatME commonObject, short keyNumber = 0)
        {
            //Set the btrieve record buffer.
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
                default:
                    break;
            }

            //Get the value from the Btrieve file record.
            if (_btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                commonObject.tClearRec();
            }
            return _btrStatus;
        }

        /// <summary>
        /// Deletes the record provided based on the data values specified using the "does exists" method to search for the record.
        /// </summary>
        /// <param name="commonObject">The common object with the data value to search for and delete.</param>
        /// <param name="keyNumber">The key number that you wish to evaluate in the "does exist" search.</param>
        /// <returns>True if deleted successful.  False if deletion failed.</returns>
        public bool Delete(HazmatME commonObject, short keyNumber = (short)Keys.k0_HazmatNumber)
        {
            // Exists positions the file on the matching record before DeleteLast runs. It also
            // loads the stored record into commonObject, or runs tClearRec on it, so the caller's
            // object changes even though it is not passed by ref.
            if (Exists(ref commonObject, keyNumber) == true)
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.Ok)
                {
                    return (true);
                }
                else
                {
                    return (false);
                }
            }
            else
            {
                return (false);
            }
        }

        /// <summary>
        /// Inserts the data values provided into a new record.
        /// </summary>
        /// <param name="commonObject">The common object with the data values to use for the GetEqual.</param>
        /// <returns>The BtrStatus for the operation.</returns>
        public BtrStatus Insert(ref HazmatME commonObject)
        {
            //Set the in-memory record to the common object values.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            //Perform the actually insert.
            _btrStatus = _datFile.InsertRecord();

            //For inserts the data portion of the file contains the same values as the common object.
            if (_btrStatus == BtrStatus.Ok)
            {
                // The buffer is copied back only on success. On failure commonObject keeps the
                // values the caller supplied.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Checks if the record exists based on the data values provided.  If the record exists the existing record is updated.  If the
        /// record does not exist a new record is inserted.
        /// </summary>
        /// <param name="commonObject">The common object with the data value to search for and update.</param>
        /// <param name="keyNumber">The key number that you wish to evaluate in the "does exist" search.</param>
        /// <returns>True if record is successfully inserted or updated.  False if record cannot be inserted or updated.</returns>
        public bool InsertOrUpdate(HazmatME commonObject, short keyNumber = (short)Keys.k0_HazmatNumber)
        {
            //Need a copy of the object so existing is not overwritten if it is present.
            HazmatME tempObject = new HazmatME();
            // tempObject is loaded before Exists runs, because Exists rewrites commonObject's
            // record with the stored one, or runs tClearRec on it when nothing is found. The write
            // then uses the caller's values, not what Exists left behind.
            tempObject.tRecBuffer = commonObject.tRecBuffer;

            //Determine how to save the object.
            if (Exists(ref commonObject, keyNumber) == true)
            {
                // Update works on the record Exists has just positioned on, so no other file
                // operation may run between the two calls.
                return (Update(ref tempObject) == BtrStatus.Ok);
            }
            else
            {
                return (Insert(ref tempObject) == BtrStatus.Ok);
            }
        }

        /// <summary>
        /// Saves the record.  If the record already exists, an update is performed, otherwise an insert is performed.
        /// </summary>
        /// <param name="commonObject">The common object with the data value to search for and update.</param>
        /// <param name="keyNumber">The key number that you wish to evaluate in the "does exist" search.</param>
        /// <returns>The BtrStatus for the operation.</returns>
        public BtrStatus SaveAndLockMulti(HazmatME commonObject, short keyNumber = (short)Keys.k0_HazmatNumber)
        {
            return (Save(commonObject, keyNumber, BtrOpCode.MultipleLock));
        }

        /// <summary>
        /// Saves the record.  If the record already exists, an update is performed, otherwise an insert is performed.
        /// </summary>
        /// <param name="commonObject">The common object with the data value to search for and update.</param>
        /// <param name="keyNumber">The key number that you wish to evaluate in the "does exist" search.</param>
        /// <returns>The BtrStatus for the operation.</returns>
        public BtrStatus SaveAndLockSingle(HazmatME commonObject, short keyNumber = (short)Keys.k0_HazmatNumber)
        {
            return (Save(commonObject, keyNumber, BtrOpCode.SingleLock));
        }

        /// <summary>
        /// Updates the currently looked up record using the data values provided.
        /// </summary>
        /// <param name="commonObject">The common object with the data value to search for and update.</param>
        /// <returns>The BtrStatus for the operation.</returns>
        public BtrStatus Update(ref HazmatME commonObject)
        {
            //Set the in-memory record to the data object values.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            //Perform the actual update.
            _btrStatus = _datFile.UpdateRecord(-1);

            //Update the common object with the in-memory record, this is necessary to retrieve
            //modifed timestamp, and running sequence end number.
            if (_btrStatus == BtrStatus.Ok)
            {
                // The buffer is copied back only on success. On failure commonObject keeps the
                // values the caller supplied.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Saves the provided record using the provided bookmark information.
        /// </summary>
        /// <param name="commonObject">The common object to save.</param>
        /// <param name="keyNumber">The key number that you wish to evaluate in the "does exist" search.</param>
        /// <param name="lockType">The type of lock to use when retrieve the object being saved.  Specify -1 for no lock.  Specify 200 for single lock.  
        /// Specify 400 for multiple lock.</param>
        /// <returns>The status of the save operation.</returns>
        private BtrStatus Save(HazmatME commonObject, short keyNumber = (short)Keys.k0_HazmatNumber, 
            BtrOpCode lockType = BtrOpCode.Undefined)
        {
            // Undefined means no lock. Any lock code other than SingleLock or MultipleLock is
            // rejected before the record buffer is touched.
            if ((lockType != BtrOpCode.Undefined) && (lockType != BtrOpCode.SingleLock) && (lockType != BtrOpCode.MultipleLock))
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            //See if the record can be updated.
            if (_btrStatus == BtrStatus.Ok)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                //Record does not exist so insert it.
                _btrStatus = _datFile.InsertRecord();

                // A lock is taken only after a successful insert; the update path returns without
                // locking. The lock's own result is not returned; only its exception, if any,
                // reaches the caller.
                if (_btrStatus == BtrStatus.Ok)
                {
                    //Lock the record.
                    switch (lockType)
                    {
                        case BtrOpCode.SingleLock:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;

                        case BtrOpCode.MultipleLock:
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
        /// This lock retrieves a record using the supplied key number and the supplied object.  It then re-retrieves the record using a multiple lock
        /// and returns the object.  This should be used when updating or deleting the record later.  If record was locked previously, an exception will
        /// be thrown.
        /// </summary>
        /// <param name="commonObject">The common object used for performing the search (the object will be set to the locked object if successful.</param>
        /// <param name="keyNumber">The key number to use for performing the search</param>
        public bool LockMultiRecord(ref HazmatME commonObject, short keyNumber)
        {
            //Set the btrieve record buffer.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);

            //Get the value from the Btrieve file record.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            //Tell the caller that the record was locked.
            if (RecordWasLocked == true)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (_btrStatus == BtrStatus.Ok);
        }

        /// <summary>
        /// This lock retrieves a record using the supplied key number and the supplied object.  It then re-retrieves the record using a single lock
        /// and returns the object.  This should be used when updating or deleting the record later.  If record was locked previously, an exception will
        /// be thrown.
        /// </summary>
        /// <param name="commonObject">The common object used for performing the search (the object will be set to the locked object if successful.</param>
        /// <param name="keyNumber">The key number to use for performing the search</param>
        /// <returns>True if lock was successful.  False if it has failed.</returns>
        public bool LockSingleRecord(ref HazmatME commonObject, short keyNumber)
        {
            //Set the btrieve record buffer.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);

            //Get the value from the Btrieve file record.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            //Tell the caller that the record was locked.
            if (RecordWasLocked == true)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (_btrStatus == BtrStatus.Ok);
        }
        #endregion Methods
    }
}
