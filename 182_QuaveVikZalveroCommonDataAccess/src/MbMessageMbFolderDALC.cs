using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Wraps one database file holding message-to-folder links. Every method shares a single record
    /// buffer and current position, and the last status is kept in _btrStatus, so calls on one
    /// instance must not be interleaved.
    /// </summary>
    public class MbMessageMbFolderDALC : _BaseDALC
    {
        /// <summary>
        /// Empty constructor.  Must call OpenFile before any interaction with the database
        /// </summary>
        public MbMessageMbFolderDALC()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the MbMessageMbFolderDALC which has opened the database
        /// </summary>
        /// <param name="datFileName">Full path and filename of the database</param>
        /// <param name="userId">Client driver User Id.  Default = " "</param>
        /// <param name="enableTimestamp">Client driver Enable Timestamp.  Default = true</param>
        /// <param name="accessMode">Client driver Accelerated/Anti-Virus Mode (TBLP_ACCESS_MODE).  Default = BtrFileMode.Normal</param>
        /// <param name="cacheTimeout">Client driver force element cache update timeout in seconds (ZALVERO_CACHE_REFRESH).  Default = -1</param>
        /// <param name="systemId">Security System ID</param>
        public MbMessageMbFolderDALC(string datFileName, string userId = " ", bool enableTimestamp = true,
                                     BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // Any status other than Success throws, so an instance built with this constructor is
            // always open. A missing file raises FileNotFoundException; every other failure raises
            // IOException carrying the status.
            switch (_btrStatus)
            {
                case BtrStatus.Success:
                    break;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" +
                                          _btrStatus.ToString() + "'");
            }
        }

        /// <summary>
        /// Opens the database
        /// </summary>
        /// <param name="datFileName">Path and file name of database to open</param>
        /// <param name="accessMode">Non-Accelerated/Accelerated/Anti-Virus Mode ( 0/800/2000 )</param>
        /// <param name="cacheTimeout">Force element cache update timeout in seconds</param>
        /// <param name="enableTimestamp">Enable Time Stamp</param>
        /// <param name="userId">User Id</param>
        /// <param name="systemId">Security System ID</param>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, -1, -1, -1, -1);
            // The status is also stored in _btrStatus, so a later Save sees a successful open as a
            // successful prior operation.
            return _btrStatus;
        }

        /// <summary>
        /// Am alias method for Get.
        /// </summary>
        /// <param name="commonObject">[out] Retrieved object / Out parameter</param>
        /// <param name="keyNumber">Key to use for browsing</param>
        /// <returns></returns>
        public bool Exists(ref MbMessageMbFolder commonObject, short keyNumber = 0)
        {
            // A successful lookup replaces commonObject's contents with the stored record, so
            // callers should not expect it to keep their values.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Attempts to retrieve the record which has equal value matching the current 
        /// values in commonObject
        /// </summary>
        /// <param name="commonObject">[out] Retrieved object / Out parameter</param>
        /// <param name="keyNumber">Key to use. Default is 0</param>
        /// <returns></returns>
        public bool Get(ref MbMessageMbFolder commonObject, short keyNumber = 0)
        {
            // Every non-success status becomes false, so a missing record and a file error cannot
            // be told apart here. Check _btrStatus to distinguish them.
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Success);
        }

        /// <summary>
        /// Retrieves the record whose value matches commonObj based on the given keyNumber
        /// </summary>
        /// <param name="commonObject">[out] Retrieved object / Out parameter</param>
        /// <param name="keyNumber">Key to use. Default is 0</param>
        /// <returns>BTRStatus code</returns>
        public BtrStatus GetEqual(ref MbMessageMbFolder commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the first record for the given keyNumber
        /// </summary>
        /// <param name="commonObject">[out] Retrieved object / Out parameter</param>
        /// <param name="keyNumber">Key to use. Default is 0</param>
        /// <returns>BTRStatus code</returns>
        public BtrStatus GetFirst(ref MbMessageMbFolder commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the record whose value is greater than the matching values in 
        /// commonObj based on the given keyNumber.
        /// </summary>
        /// <param name="commonObject">[out] Retrieved object / Out parameter</param>
        /// <param name="keyNumber">Key to use. Default is 0</param>
        /// <returns>BTRStatus code</returns>
        public BtrStatus GetGreater(ref MbMessageMbFolder commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the record(s) whose value is greater than or equal to the matching values in 
        /// commonObj based on the given keyNumber.
        /// </summary>
        /// <param name="commonObject">[out] Retrieved object / Out parameter</param>
        /// <param name="keyNumber">Key to use. Default is 0</param>
        /// <returns>BTRStatus code</returns>
        public BtrStatus GetGreaterOrEqual(ref MbMessageMbFolder commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the last record for the given keyNumber
        /// </summary>
        /// <param name="commonObject">[out] Retrieved object / Out parameter</param>
        /// <param name="keyNumber">Key to use. Default is 0</param>
        /// <returns>BTRStatus code</returns>
        public BtrStatus GetLast(ref MbMessageMbFolder commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the record whose value is less than the matching values in 
        /// commonObj based on the given keyNumber.
        /// </summary>
        /// <param name="commonObject">[out] Retrieved object / Out parameter</param>
        /// <param name="keyNumber">Key to use. Default is 0</param>
        /// <returns>BTRStatus code</returns>
        public BtrStatus GetLess(ref MbMessageMbFolder commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the record(s) whose value is less than or equal to the matching values in 
        /// commonObj based on the given keyNumber.
        /// </summary>
        /// <param name="commonObject">[out] Retrieved object / Out parameter</param>
        /// <param name="keyNumber">Key to use. Default is 0</param>
        /// <returns>BTRStatus code</returns>
        public BtrStatus GetLessOrEqual(ref MbMessageMbFolder commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the list of objects that match the MinKeyValue set in the supplied commonObj based on the given keyNumber
        /// </summary>
        /// <param name="commonObject">Values to use to compare to records in the database</param>
        /// <param name="keyNumber">Key to use</param>
        /// <returns></returns>
        public List<MbMessageMbFolder> GetList(MbMessageMbFolder commonObject, short keyNumber)
        {
            // Only -1 through 3 produce results; values below -1 are rejected here before the file
            // is touched.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            var results = new List<MbMessageMbFolder>();
            bool matchedFound = true;
            
            // Determine what the last status code is so that we can first REpopulate the keyNumber
            // with the first or last value that is set
            if(keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                if(commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

                _datFile.Record.ValueByteArray = commonObject.RecordByteArray;

                using (var tmp = new MbMessageMbFolder())
                {
				tmp.MbMessageID = "E09E03E3-83EF-442E-BB96-5CD2C7B9CA49";
				tmp.MbFolderID = "C016CB4F-809A-4D38-8966-ADDC201C9243";
                    _datFile.Record.ValueByteArray = tmp.RecordByteArray;

                    _btrStatus = _datFile.GetGreaterOrEqual(1);

                    tmp.RecordByteArray = _datFile.Record.ValueByteArray;

                    // Puts the caller's values back into the buffer so the lookup below searches
                    // on them rather than on tmp's values.
                    _datFile.Record.ValueByteArray = commonObject.RecordByteArray;
                }

                // This lookup sets the starting position for the loop. Its status also decides
                // whether the loop runs at all; if nothing is greater than or equal to the
                // caller's key, an empty list is returned.
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // Records come back in key order, so the loop stops at the first record whose key
            // field differs from the caller's value. Matching records must therefore be contiguous
            // from the starting position.
            while (_btrStatus == BtrStatus.Success && matchedFound)
            {
                // Found a greater match then the min value.  Lets go and loop through them
                var tmp = new MbMessageMbFolder();
                {
                    tmp.RecordByteArray = _datFile.Record.ValueByteArray;

                    switch (keyNumber)
                    {
                        case -1:
                            results.Add(tmp);
                            break;
                        case 0:
                            // Comparisons trim and upper-case both sides, so stored values
                            // differing only in padding or letter case still count as matches.
                            if (tmp.MbMessageMbFolderID.Trim().ToUpper() == commonObject.MbMessageMbFolderID.Trim().ToUpper())
                            {
                                results.Add(tmp);
                            }
                            else
                            {
                                matchedFound = false;
                            }
                            break;
                        case 1:
                            if (tmp.MbFolderID.Trim().ToUpper() == commonObject.MbFolderID.Trim().ToUpper())
                            {
                                results.Add(tmp);
                            }
                            else
                            {
                                matchedFound = false;
                            }
                            break;
                        case 2:
                            if (tmp.MbMessageID.Trim().ToUpper() == commonObject.MbMessageID.Trim().ToUpper())
                            {
                                results.Add(tmp);
                            }
                            else
                            {
                                matchedFound = false;
                            }
                            break;
                        case 3:
                            // Key 3 matches on the message ID and folder ID joined together, in
                            // that order. Only the ends of the joined string are trimmed, so
                            // padding between the two parts must agree.
                            if ((tmp.MbMessageID + tmp.MbFolderID).Trim().ToUpper() == (commonObject.MbMessageID + commonObject.MbFolderID).Trim().ToUpper())
                            {
                                results.Add(tmp);
                            }
                            else
                            {
                                matchedFound = false;
                            }
                            break;
                        // An unsupported key number is only detected once a record has been read.
                        // If the lookup finds nothing, the call returns an empty list without
                        // throwing.
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber +
                                                        "]");
                    }
                }

                // Do first or last differently then other keys if using key of 0
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return results;
        }

        /// <summary>
        /// Retrieves the next record in the database based on the key number provided (Not used with key# of -1)
        /// </summary>
        /// <param name="commonObject">[out] Retrieved object / Out parameter</param>
        /// <param name="keyNumber">Key to use. Default is 0</param>
        /// <returns>BTRStatus code</returns>
        public BtrStatus GetNext(ref MbMessageMbFolder commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the previous record in the database based on the key number provided (Not used with key# of -1)
        /// </summary>
        /// <param name="commonObject">[out] Retrieved object / Out parameter</param>
        /// <param name="keyNumber">Key to use. Default is 0</param>
        /// <returns>BTRStatus code</returns>
        public BtrStatus GetPrevious(ref MbMessageMbFolder commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns the bookmarked record that was last used in a LastRecord operation
        /// </summary>
        /// <param name="commonObject">[out] Retrieved object / Out parameter</param>        
        /// <returns>BTRStatus code</returns>
        public BtrStatus GoToBookMark(ref MbMessageMbFolder commonObject)
        {
            // Without a bookmark the file is not read at all; InvalidPositioning is returned and
            // commonObject is left unchanged.
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.Success)
                {
                    commonObject.RecordByteArray = _datFile.Record.ValueByteArray;
                }
                return _btrStatus;
            }

            _btrStatus = BtrStatus.InvalidPositioning;
            return _btrStatus;
        }

        /// <summary>
        /// Returns the first record in the database 
        /// </summary>
        /// <param name="commonObject">[out] Retrieved object / Out parameter</param>        
        /// <returns>BTRStatus code</returns>
        public BtrStatus StepFirst(ref MbMessageMbFolder commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
        }

        /// <summary>
        /// Returns the last record in the database
        /// </summary>
        /// <param name="commonObject">[out] Retrieved object / Out parameter</param>        
        /// <returns>BTRStatus code</returns>
        public BtrStatus StepLast(ref MbMessageMbFolder commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
        }

        /// <summary>
        /// Returns the next record in the database based on the last StepFirst or StepNext operation performed with Btrieve
        /// </summary>
        /// <param name="commonObject">[out] Retrieved object / Out parameter</param>        
        /// <returns>BTRStatus code</returns>
        public BtrStatus StepNext(ref MbMessageMbFolder commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
        }

        /// <summary>
        /// Returns the previous record in the database based on the last StepLast or StepPrevious operation performed with Btrieve
        /// </summary>
        /// <param name="commonObject">[out] Retrieved object / Out parameter</param>        
        /// <returns>BTRStatus code</returns>
        public BtrStatus StepPrevious(ref MbMessageMbFolder commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
        }

        /// <summary>
        /// Retrieves the record currently held in the database record buffer
        /// </summary>
        /// <returns>Current record from database</returns>
        private MbMessageMbFolder GetRecordData()
        {
            var results = new MbMessageMbFolder();
            results.RecordByteArray = _datFile.Record.ValueByteArray;

            return results;
        }

        /// <summary>
        /// Retrieve data from the database based on the BtrOpCode operation passed in
        /// </summary>
        /// <param name="operation">Operation GetFirst/GetLast/GetNext/GetPrevious/etc</param>
        /// <param name="commonObject">[out] Object retrieved from database / Out parameter</param>
        /// <param name="keyNumber">Key to use. Default is 0</param>
        /// <returns>BTRStatus code of the operation</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref MbMessageMbFolder commonObject, short keyNumber = 0)
        {
            // The caller's values are loaded first because the equal, greater and less lookups
            // search on the key values in the record buffer. commonObject must therefore be
            // non-null even for the step and first/last operations.
            _datFile.Record.ValueByteArray = commonObject.RecordByteArray;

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
                // Step operations ignore keyNumber and move in physical record order, which need
                // not match any key's order.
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
                // An operation not listed leaves _btrStatus as the previous call set it. In that
                // case the result depends on that earlier status, not on this call.
                default:
                    break;
            }

            // Return record if the status was successful
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.RecordByteArray = _datFile.Record.ValueByteArray;
            }

            return _btrStatus;
        }
        
        /// <summary>
        /// Deletes a record from the database, depending on which key is passed in
        /// </summary>
        /// <param name="commonObject">Data Access object to delete</param>
        /// <param name="keyNumber">Key to use. Default is 0</param>
        /// <returns>True if record was deleted; False if record could not be deleted</returns>
        public bool Delete(MbMessageMbFolder commonObject, short keyNumber = 0)
        {
            // DeleteLast only runs after an equal lookup on keyNumber has succeeded. If no record
            // matches, nothing is deleted, false is returned, and _btrStatus holds the lookup's
            // status.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = this.DeleteLast();
                return _btrStatus == BtrStatus.Success;
            }

            return false;
        }
        
        public BtrStatus Insert(ref MbMessageMbFolder commonObject)
        {
            _datFile.Record.ValueByteArray = commonObject.RecordByteArray;

            _btrStatus = _datFile.InsertRecord();

            // Return record if the status was successful
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.RecordByteArray = _datFile.Record.ValueByteArray;
            }

            return _btrStatus;
        }
        
        /// <summary>
        /// Attempts to insert the object and if there is already an object record with that key, update it
        /// </summary>
        /// <param name="commonObject">Data Access object to save.</param>
        /// <param name="keyNumber">Key to use for updating. Default is 0</param>
        /// <returns>True if record was saved; False if record could not be saved.</returns>
        public bool InsertOrUpdate(MbMessageMbFolder commonObject, short keyNumber = 0)
        {
            // The clone is taken from the caller's buffer before Exists runs, because a successful
            // lookup reads the stored record into commonObject. The insert or update is then
            // issued with the clone, and commonObject holds the stored record if one was found.
            var clone = new MbMessageMbFolder();
            clone.tRecBuffer = commonObject.tRecBuffer;

            return Exists(ref commonObject, keyNumber) ? (Update(ref clone) == BtrStatus.Success) : (Insert(ref clone) == BtrStatus.Success);
        }

        /// <summary>
        /// Attempts to insert the object and locks it using the given keyNumber to determine whether
        /// to include key 0.  Use SaveAndLockSingle or SaveAndLockMulti to automatically force
        /// a key depending on whether key zero is included or not.
        /// </summary>
        /// <param name="commonObject">Data Access object to save and lock.</param>
        /// <param name="keyNumber">Key to use for updating. Default is 0</param>
        /// <returns>BTRStatus code of the operation</returns>
        public BtrStatus SaveAndLockMulti(MbMessageMbFolder commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockMultiRecord);
        }

        /// <summary>
        /// Sets a record lock for the given record in the database.  Be sure to restore the
        /// updated object immediately after this method exits.
        /// 
        /// Note: This method will not update your original data structure.
        /// Make sure to copy all data from commonObject into your data access object
        /// right after this call manually to ensure that you are working with
        /// the same data as this access object.
        /// </summary>
        /// <param name="commonObject">Data Access object to save and lock.</param>
        /// <param name="keyNumber">Key to use for updating. Default is 0</param>
        /// <returns>BTRStatus code of the operation</returns>
        public BtrStatus SaveAndLockSingle(MbMessageMbFolder commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockSingleRecord);
        }
        
        /// <summary>
        /// Updates an existing record in the database
        /// </summary>
        /// <param name="commonObject">[out] Data Access object to update.  Out Parameter.</param>
        /// <returns>BTRStatus code of the operation</returns>
        public BtrStatus Update(ref MbMessageMbFolder commonObject)
        {
            _datFile.Record.ValueByteArray = commonObject.RecordByteArray;

            _btrStatus = _datFile.UpdateRecord();

            // Return record if the status was successful
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.RecordByteArray = _datFile.Record.ValueByteArray;
            }

            return _btrStatus;
        }

        private BtrStatus Save(MbMessageMbFolder commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // BtrOpCode.None means no lock; any other value besides the two lock codes is
            // rejected before the file is touched.
            if(lockType != BtrOpCode.None && 
               lockType != BtrOpCode.LockSingleRecord && 
               lockType != BtrOpCode.LockMultiRecord)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }
            
            _datFile.Record.ValueByteArray = commonObject.RecordByteArray;

            // The choice between update and insert comes from the status left by whichever
            // operation last ran on this instance, not from a lookup done here. After a successful
            // read the current record is updated; after any other status a new record is inserted.
            // Callers must position on the record first, or deliberately leave a non-success
            // status, before calling.
            if(_btrStatus == BtrStatus.Success)
            {
                _btrStatus = _datFile.UpdateRecord();
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();

                if (_btrStatus == BtrStatus.Success)
                {
                    // A lock is only taken after a successful insert; the update path never locks.
                    // The lock's status replaces the insert's status in _btrStatus, so a failed
                    // lock makes Save report that failure even though the record was written.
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
        }
        
        /// <summary>
        /// Obtains a multi-record lock to the object.  
        /// This is called internally by the Save method if specified.
        /// </summary>
        /// <param name="commonObject">Object to lock</param>
        /// <param name="keyNumber">Key to use to lock correct object</param>
        /// <returns>True if lock was acquired; False otherwise</returns>
        public bool LockMultiRecord(ref MbMessageMbFolder commonObject, short keyNumber)
        {
            // The record to lock is located by the key values in keyNumber, taken from the
            // caller's buffer.
            _datFile.Record.ValueByteArray = commonObject.RecordByteArray;

            _btrStatus = _datFile.LockMultiRecord(keyNumber);

            // A lock conflict is raised as RecordLockedException instead of being returned. Any
            // other failure comes back as false, with the status kept in _btrStatus.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }

            return _btrStatus == BtrStatus.Success;
        }

        /// <summary>
        /// Obtains a single-record lock to the object.  
        /// This is called internally by the Save method if specified.
        /// </summary>
        /// <param name="commonObject">Object to lock</param>
        /// <param name="keyNumber">Key to use to lock correct object</param>
        /// <returns>True if lock was acquired; False otherwise</returns>
        public bool LockSingleRecord(ref MbMessageMbFolder commonObject, short keyNumber)
        {
            // The record to lock is located by the key values in keyNumber, taken from the
            // caller's buffer, as for the multi-record lock.
            _datFile.Record.ValueByteArray = commonObject.RecordByteArray;

            _btrStatus = _datFile.LockSingleRecord(keyNumber);

            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }

            return _btrStatus == BtrStatus.Success;  
        }
    }
}
