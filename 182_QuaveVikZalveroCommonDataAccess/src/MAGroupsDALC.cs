using System;
using System.Collections.Generic;
using System.IO;

using QuaveVik.Zalvero.Database;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Enumerations;

using BaseCommonObject = QuaveVik.Zalvero.Common.Objects.MAGroups;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// This component serves as a "DAL Component" to access and manipulate MAGroups objects.
    /// </summary>
    /// <remarks>
    /// WARNING! This file is Auto-Generated and all manual modification 
    /// to it will be overwritten by the Code Generation Engine!
    /// </remarks>
    public class MAGroupsDALC : _BaseDALC
    {

        #region Constructors ---------------------------------------------------------------------


        /// <summary>
        /// Default contructor
        /// </summary>
        public MAGroupsDALC()
        {
        }


        /// <summary>
        /// Constructor that opens up the specified DAT file.  You can specify a userId, whether or not the file should be opened using Timestamps and the 
        /// File Access Mode. (Optional).  Default access mode is Normal.
        /// </summary>
        /// <param name="datFileName">Path to the data file to be loaded</param>
        /// <param name="userId">Current user's ZALVERO user id (defaults to blank).</param>
        /// <param name="enableTimestamp">Indicates whether or not the file should be opened using Timestamps.</param>
        /// <param name="accessMode">Indicates how the file should be opened for Access.  Default is Normal Access.</param>
        /// <param name="systemId">The Location code to use for timestaming (Optional).</param>
        public MAGroupsDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            // Open the file.
            this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // Check for any errors
            if (_btrStatus != BtrStatus.Success)
            {
                if (_btrStatus == BtrStatus.FileNotFound)
                {
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                }
                else
                {
                    throw new IOException(string.Format("Unable to open file '{0}'.  LastStatus = '{1}'", datFileName, _btrStatus.ToString()));
                }
            }
        }


        #endregion Constructors ------------------------------------------------------------------


        #region DALC Methods ---------------------------------------------------------------------


        #region Open File Methods

        /// <summary>
        /// Opens a Database (dat) file and prepares it for other operations.
        /// </summary>
        /// <param name="datFileName">Path to the data file to be loaded.</param>
        /// <param name="accessMode">Access mode for opening the file.</param>
        /// <param name="cacheTimeout">Cache Timeout for opening the file.</param>
        /// <param name="enableTimestamp">Boolean flag to indicate if timestamps should be used or not.</param>
        /// <param name="userId">User Id to be timestamped with.</param>
        /// <param name="systemId">System Id (aka Location) to be timestamped with.</param>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The status is both stored and returned, so callers can read it from either place.
            _btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, -1, -1, -1, -1);
            return _btrStatus;
        }

        #endregion

        #region Data Access Methods

        #region Get Methods

        /// <summary>
        /// Returns a value indicating whether or not the specified commonObject exists in the physical data file.
        /// </summary>
        /// <param name="commonObject">Common Object that should exist in the physical data file.</param>
        /// <param name="keyNumber">Key Number being searched.  Default is primary key.</param>
        public bool Exists(ref BaseCommonObject commonObject, short keyNumber = 0)
        {
            // This is the same call as Get, so commonObject is replaced by the record found or
            // cleared when none is found.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the contents of the specified commonObject from the physical data file and updates the RecBuffer value in the specified commonObject.
        /// </summary>
        /// <param name="commonObject">Common Object.</param>
        /// <param name="keyNumber">Key Number being searched.  Default is primary key.</param>
        /// <returns>Returns boolean flag to indicate if the specified commonObject exists in the physical data file.</returns>
        /// <remarks>This method is equivalent to calling the GetEqual method and does not indicate if the commonObject 
        /// is unique in the data file based on the key number.</remarks>
        public bool Get(ref BaseCommonObject commonObject, short keyNumber = 0)
        {
            // Any status other than Success, including RecordNotFound or an error, is reported as
            // false.
            return this.GetEqual(ref commonObject, keyNumber) == BtrStatus.Success;
        }

        /// <summary>
        /// Gets the record in the file that matches the search criteria of the commonObject.
        /// </summary>
        /// <param name="commonObject">Object that matches the search criteria.</param>
        /// <param name="keyNumber">Key Number being searched.  Default is primary key.</param>
        /// <returns>Status of the operation</returns>
        public BtrStatus GetEqual(ref BaseCommonObject commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the first record from the data file.
        /// </summary>
        /// <param name="commonObject">Object that matches the search criteria.</param>
        /// <param name="keyNumber">Key Number being searched.  Default is primary key.</param>
        /// <returns>Status of the operation</returns>
        public BtrStatus GetFirst(ref BaseCommonObject commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the next record from the file that matches the search criteria of the commonObject and is greater
        /// than the commonObject.
        /// </summary>
        /// <param name="commonObject">Object that matches the search criteria.</param>
        /// <param name="keyNumber">Key Number being searched.  Default is primary key.</param>
        /// <returns>Status of the operation</returns>
        public BtrStatus GetGreater(ref BaseCommonObject commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the record in the file that matches the search criteria of the commonObject and is greater than
        /// or equal to the commonObject.
        /// </summary>
        /// <param name="commonObject">Object that matches the search criteria.</param>
        /// <param name="keyNumber">Key Number being searched.  Default is primary key.</param>
        /// <returns>Status of the operation</returns>
        public BtrStatus GetGreaterOrEqual(ref BaseCommonObject commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the last record from the data file.
        /// </summary>
        /// <param name="commonObject">Object that matches the search criteria.</param>
        /// <param name="keyNumber">Key Number being searched.  Default is primary key.</param>
        /// <returns>Status of the operation</returns>
        public BtrStatus GetLast(ref BaseCommonObject commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the record from the file that matches the search criteria of the commonObject and is less
        /// than the commonObject.
        /// </summary>
        /// <param name="commonObject">Object that matches the search criteria.</param>
        /// <param name="keyNumber">Key Number being searched.  Default is primary key.</param>
        /// <returns>Status of the operation</returns>
        public BtrStatus GetLess(ref BaseCommonObject commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the record from the file that matches the search criteria of the commonObject and is less
        /// than or equal to the commonObject.
        /// </summary>
        /// <param name="commonObject">Object that matches the search criteria.</param>
        /// <param name="keyNumber">Key Number being searched.  Default is primary key.</param>
        /// <returns>Status of the operation</returns>
        public BtrStatus GetLessOrEqual(ref BaseCommonObject commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets a list of records from the file that match the search criteria of the commonObject.  
        /// If no records match the commonObject, an empty list is returned.
        /// </summary>
        /// <param name="commonObject">Object that matches the search criteria.</param>
        /// <param name="keyNumber">Key Number being searched.</param>
        /// <returns>List of rows that match the search criteria.</returns>
        public List<BaseCommonObject> GetList(BaseCommonObject commonObject, short keyNumber)
        {
            // -1 is the lowest key accepted. Anything below it is rejected before the file is
            // touched.
            if (keyNumber < -1)
                throw new ArgumentOutOfRangeException("keyNumber");

            // Create a new instance of List variable to store all the rows that fit the criteria
            List<BaseCommonObject> returnList = new List<BaseCommonObject>();

            bool allKeysMatch = true;

            // The 'All Records' List should return everything
            if (keyNumber == -1)
            {
                // Get the first record
                _btrStatus = _datFile.GetFirst(0);
            }
            else // Search with key in the dat file
            {
                // commonObject is only required for keyed searches, because its buffer supplies
                // the starting key.
                if (commonObject == null)
                    throw new ArgumentNullException("commonObject");

                // Set the record in the dataFile buffer
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber); 
            }

            // Read records in between using GetNext until we get an error or the key no longer matches
            while (_btrStatus == BtrStatus.Success && allKeysMatch)
            {
                // returnObject is only used to read the key of the current record for comparison.
                // The list entries come from GetRecordData.
                using (BaseCommonObject returnObject = new BaseCommonObject())
                {
                    returnObject.tRecBuffer = _datFile.Record.ValueRaw;                              
                    
                    switch (keyNumber)
                    {
                        // The 'All Records' list uses -1 as the key; 
                        // all records are returned, so we just add every
                        // object that we're pulling back from the list.
                        case -1:
                            BaseCommonObject newObject = GetRecordData();
                            returnList.Add(newObject);
                            break;
                        case 0:
                            // Both sides are trimmed and upper-cased, so a stored " ab " matches a
                            // search value of "AB". GetGreaterOrEqual starts at the first key at
                            // or past the search value, so the first record that fails this test
                            // ends the list.
                            if (returnObject.GroupID.Trim().ToUpper() == commonObject.GroupID.Trim().ToUpper())
                            {
                                BaseCommonObject newObject1 = GetRecordData();
                                returnList.Add(newObject1);
                            }
                            else
                            {
                                //This exits the while loop...
                                allKeysMatch = false;
                            }
                            break;
                        // Any key other than -1 or 0 throws only once a record has been read. If
                        // the first read fails, an empty list is returned with no exception.
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }
                
                // Move to next row; NOTE: No GetNext function with key number -1 (All Records), so you need this.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }
            // Reading stops on the first non-Success status, including the end of the file, so
            // _btrStatus holds that status afterwards.
            return returnList;
        }

        /// <summary>
        /// Gets the next record from the file that matches the search criteria of the commonObject.
        /// </summary>
        /// <param name="commonObject">Object that matches the search criteria.</param>
        /// <param name="keyNumber">Key Number being searched.  Default is primary key.</param>
        /// <returns>Status of the operation</returns>
        public BtrStatus GetNext(ref BaseCommonObject commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the previous record from the file that matches the search criteria of the commonObject.
        /// </summary>
        /// <param name="commonObject">Object that matches the search criteria.</param>
        /// <param name="keyNumber">Key Number being searched.  Default is primary key.</param>
        /// <returns>Status of the operation</returns>
        public BtrStatus GetPrevious(ref BaseCommonObject commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the record from the bookmark value that was previously saved.
        /// </summary>
        /// <param name="commonObject">Resulting record read from datafile.</param>
        /// <returns>Status of the operation</returns>
        public BtrStatus GoToBookMark(ref BaseCommonObject commonObject)
        {
            // Without a bookmark, the status is set to InvalidRecordAddress and commonObject is
            // left unchanged. It is cleared only when GetDirect itself fails.
            if (_datFile.BookmarkIsSet)
            {
                // The record is read back using the key that was current when the bookmark was
                // set.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

                // Check for errors
                if (_btrStatus == BtrStatus.Success)
                {
                    commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
                }
                else
                {
                    commonObject.tClearRec();
                }
            }
            else
            {
                _btrStatus = BtrStatus.InvalidRecordAddress;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Gets the first record from the file that matches the search criteria of the commonObject.
        /// </summary>
        /// <param name="commonObject">Object that matches the search criteria.</param>
        /// <returns>Status of the operation</returns>
        public BtrStatus StepFirst(ref BaseCommonObject commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>
        /// Gets the last record from the file that matches the search criteria of the commonObject.
        /// </summary>
        /// <param name="commonObject">Object that matches the search criteria.</param>
        /// <returns>Status of the operation</returns>
        public BtrStatus StepLast(ref BaseCommonObject commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>
        /// Gets the next record from the file that matches the search criteria of the commonObject.
        /// </summary>
        /// <param name="commonObject">Object that matches the search criteria.</param>
        /// <returns>Status of the operation</returns>
        public BtrStatus StepNext(ref BaseCommonObject commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        /// Gets the previous record from the file that matches the search criteria of the commonObject.
        /// </summary>
        /// <param name="commonObject">Object that matches the search criteria.</param>
        /// <returns>Status of the operation</returns>
        public BtrStatus StepPrevious(ref BaseCommonObject commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        /// <summary>
        /// Gets the Record Data
        /// </summary>
        private BaseCommonObject GetRecordData()
        {
            // The object's buffer is filled from whatever record the data file buffer holds at the
            // moment of the call.
            BaseCommonObject commonObject = new BaseCommonObject();
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            return commonObject;
        }

        /// <summary>
        /// Executes the specified operation.  Used to abstract some of the similar calls.  Also, facilitates future expansion
        /// of a Get Method that may need to track some information for each call.
        /// </summary>
        /// <param name="operation">Type of Btrieve CoOP that needs to be executed</param>
        /// <param name="commonObject">Common Object that contains the search criteria.</param>
        /// <param name="keyNumber">Key Number being searched.</param>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref BaseCommonObject commonObject, short keyNumber = 0)
        {
            // Set the record in the dataFile buffer
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Run the operation specified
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
                // Any other opcode runs nothing, so the status tested below is the one left by the
                // previous operation on this instance.
                default:
                    break;
            }

            // Check for errors
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }
            else
            {
                // After a failed read, commonObject no longer holds the search values it came in
                // with. Reload them before retrying or stepping from it.
                commonObject.tClearRec();
            }

            return _btrStatus;
        }
        #endregion

        #region Delete Methods

        /// <summary>
        /// Deletes the specified commonObject from the physical data file.
        /// </summary>
        /// <param name="commonObject">Common Object that should exist in the physical data file.</param>
        /// <param name="keyNumber">Key Number being searched.  Default is primary key.</param>
        /// <returns>Boolean flag to indicate whether the commonObject was deleted.</returns>
        /// <remarks>Please be sure to call LockSingle or LockMulti before calling this function, if you 
        /// have not locked the file first, this function will return RecordNotLocked.</remarks>
        public bool Delete(BaseCommonObject commonObject, short keyNumber = 0)
        {
            // Exists runs a GetEqual on keyNumber, and DeleteLast acts on the record that read
            // positioned on. The delete is attempted only when that read succeeded, so a missing
            // record returns false without touching the file.
            if (Exists(ref commonObject, keyNumber))
            {
                this._btrStatus = this.DeleteLast();

                if (this._btrStatus == BtrStatus.Success)
                {
                    return true;
                }
                else
                { return false; }
            }
            else
            { return false; }
        }

        #endregion

        #region Insert Methods

        /// <summary>
        /// Inserts the specified commonObject into the physical data file.
        /// </summary>
        /// <param name="commonObject">Common Object that should be inserted into the physical data file.</param>
        /// <returns>Status of the operation</returns>
        public BtrStatus Insert(ref BaseCommonObject commonObject)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // The object's buffer is refreshed only on success, so that it holds what the data
            // file buffer contains after the write. On failure it keeps the caller's content.
            this._btrStatus = this._datFile.InsertRecord();

            if (this._btrStatus == BtrStatus.Success)
            {
                // Update the buffer with the latest content, if insert was successful.
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }
            return this._btrStatus;
        }

        /// <summary>
        /// Inserts or updates the specified commonObject into the physical data file.
        /// </summary>
        /// <param name="commonObject">Common Object that should be inserted/updated into the physical data file.</param>
        /// <param name="keyNumber">Key Number being searched.  Default is primary key.</param>
        /// <returns>Boolean flag to indicate whether the commonObject was inserted or updated.</returns>
        /// <remarks>Please be sure to call LockSingle or LockMulti before calling this function, if you 
        /// have not locked the file first, this function will return RecordNotLocked.</remarks>
        public bool InsertOrUpdate(BaseCommonObject commonObject, short keyNumber = 0)
        {
            // The caller's buffer is handed to tempObject before Exists runs, because Exists loads
            // the found record into commonObject or clears it. The update or insert then writes
            // from tempObject.
            BaseCommonObject tempObject = new BaseCommonObject();
            tempObject.tRecBuffer = commonObject.tRecBuffer;

            if (Exists(ref commonObject, keyNumber))
            {
                //Update the record; it already exists in the data file.
                return Update(ref tempObject) == BtrStatus.Success;
            }
            else
            {
                //Insert the record; it doesn't already exist in the data file.
                return Insert(ref tempObject) == BtrStatus.Success;
            }
        }

        /// <summary>
        /// Calls SaveAndLock with a LockType of Multi.
        /// </summary>
        /// <param name="commonObject">Common Object that should be inserted/updated into the physical data file.</param>
        /// <param name="keyNumber">Key Number being searched.  Default is primary key.</param>
        /// <returns>Returns an enum indicating if the record was inserted or updated.</returns>
        public BtrStatus SaveAndLockMulti(BaseCommonObject commonObject, short keyNumber = 0)
        {
            // keyNumber is passed through to the lock taken after an insert.
            return Save(commonObject, keyNumber, BtrOpCode.Multi);
        }

        /// <summary>
        /// Calls SaveAndLock with a LockType of Single.
        /// </summary>
        /// <param name="commonObject">Common Object that should be inserted/updated into the physical data file.</param>
        /// <param name="keyNumber">Key Number being searched.  Default is primary key.</param>
        /// <returns>Returns an enum indicating if the record was inserted or updated.</returns>
        public BtrStatus SaveAndLockSingle(BaseCommonObject commonObject, short keyNumber = 0)
        {
            // This is the same as SaveAndLockMulti, except that a successful insert is followed by
            // a single-record lock.
            return Save(commonObject, keyNumber, BtrOpCode.Single);
        }

        #endregion

        #region Update Methods

        /// <summary>
        /// Updates the specified commonObject into the physical data file.
        /// </summary>
        /// <param name="commonObject">Common Object that should be inserted into the physical data file.</param>
        /// <returns>Status of the operation</returns>
        public BtrStatus Update(ref BaseCommonObject commonObject)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // UpdateRecord writes the data file buffer loaded just above. On failure commonObject
            // keeps the caller's content.
            this._btrStatus = this._datFile.UpdateRecord();

            if (this._btrStatus == BtrStatus.Success)
            {
                // Update the buffer with the latest content, if insert was successful.
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }
            return this._btrStatus;
        }

        #endregion
        
        #region Save / Lock Methods

        /// <summary>
        /// Contains the save (insert/update) +  lock (single/multi) logic.
        /// </summary>
        /// <returns>Returns an enum indicating if the record was inserted or updated.</returns>
        private BtrStatus Save(BaseCommonObject commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // -1 is the only value outside Single and Multi that is accepted, and it means save
            // without locking.
            if (lockType != BtrOpCode.None && lockType != BtrOpCode.Single && lockType != BtrOpCode.Multi)
                throw new ArgumentOutOfRangeException("lockType");

            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

            //if update was successful, _btrStatus will be set to BtrStatus.Success
            //if the record does not exist, _btrStatus will = BtrStatus.RecordNotFound
            if (this._btrStatus == BtrStatus.Success)
            {
                this._btrStatus = this._datFile.UpdateRecord();    
            }
            else    // insert
            {
                this._btrStatus = this._datFile.InsertRecord();
                if (this._btrStatus == BtrStatus.Success)
                {
                    // A lock is taken only after a successful insert. The update path takes no
                    // lock here, and a lockType of -1 means no lock at all.
                    switch (lockType)
                    {
                        case BtrOpCode.Single:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.Multi:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                        default:
                            break;
                    }   
                }                
            }

            return this._btrStatus;
        }
        
        ///<summary>
        /// Locks the current record in the file so that no other records can be
        /// inserted/updated until the current record is unlocked.
        ///</summary>
        ///<param name="commonObject">Object that contains the search criteria.</param>
        ///<param name="keyNumber">Key Number being searched.  Default is primary key.</param> 
        ///<returns>Boolean flag to indicate whether the record was locked</returns>          
        public bool LockMultiRecord(ref BaseCommonObject commonObject, short keyNumber)
        {
            // Set the value of the record in the dataFile buffer
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            this._btrStatus = this._datFile.LockMultiRecord(keyNumber);
            // Update the commonObject with updates
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            
            // A lock held elsewhere raises RecordLockedException instead of returning false. False
            // covers the remaining failures.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return this._btrStatus == BtrStatus.Success;
        }

        ///<summary>
        /// Locks the current record in the file for updates and reads.  No other computer/application
        /// can access the record until the record or file is unlocked.
        ///</summary>
        ///<param name="commonObject">Object that contains the search criteria.</param>
        ///<param name="keyNumber">Key Number being searched.  Default is primary key.</param>
        ///<returns>Boolean flag to indicate whether the record was locked</returns>
        public bool LockSingleRecord(ref BaseCommonObject commonObject, short keyNumber)
        {
            // Set the value of the record in the dataFile buffer
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // This follows the same pattern as LockMultiRecord: load the buffer, lock on
            // keyNumber, copy the buffer back, then throw if the record was locked elsewhere.
            this._btrStatus = this._datFile.LockSingleRecord(keyNumber);
            // Update the commonObject with updates
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return this._btrStatus == BtrStatus.Success;
        }

        #endregion

        #endregion

        #endregion


    }

}
