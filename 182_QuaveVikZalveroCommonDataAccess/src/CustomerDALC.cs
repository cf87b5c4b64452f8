using System;
using System.Collections.Generic;
using System.Linq;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    ///<summary>
    /// DO NOT MODIFY THIS FILE!!
    /// This DALC class contains all common methods required for PARADISE.  
    ///</summary>
    public class CustomerDALC : _BaseDALC
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public CustomerDALC()
        {
        }

        /// <summary>
        /// Creates new instance of the dalc class and opens the specified DatFile
        /// </summary>
        public CustomerDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // OpenFile stores its result in _btrStatus. Any status other than NoError makes the
            // constructor throw, so a constructed instance always has its file open.
            switch (_btrStatus)
            {
                case BtrStatus.NoError: break;  //File opened
                case BtrStatus.FileNotFound:
                    // A missing file gets its own exception type carrying the path, so callers can
                    // tell it apart from other open failures, which all become IOException with
                    // the status name.
                    throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }

        /// <summary>
        /// Attempts to open the DAT file at the specified file path using the key layout of the customer table.
        /// </summary>
        /// <param name="datFileName">The DAT file path and name</param>
        /// <param name="accessMode">Specifies how the DAT file should be opened</param>
        /// <param name="cacheTimeout"> Time in milliseconds which represents how long cached records should be kept in memory before they are automatically updated from the Btreive file.  -1 = default</param>
        /// <param name="enableTimestamp">Specifies if the Btrieve data file supports auto-timestamping for data integrity</param>
        /// <param name="userId">Specifies the logged in user ID to append to user-fields in the table and to store lock information on</param>
        /// <param name="systemId">Specifies the terminal or system ID to store on lock information (typically the same as userId)</param>
        /// <returns>A BTR status code indicating a successful operation</returns>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // These numbers are passed by position to the base OpenFile overload, so their order
            // must match that overload's parameter list. This overload also keeps the result in
            // _btrStatus for later checks.
            _btrStatus = OpenFile(
                    datFileName, 
                    accessMode,
                    cacheTimeout,
                    enableTimestamp,
                    userId,
                    systemId,
                    242,
                    250,
                    254,
                    -1,
                    261,
                    269,
                    273,
                    -1);

            return _btrStatus;
        }
             
        /// <summary>
        /// Attempts to load the current DAT file using the specified <paramref name="keyNumber"/>.  The <paramref name="keyNumber"/> can be passed in as either 
        /// the actual key number (0-15) or the friendly key name returned from the KeyName enumeration.
        /// </summary>
        /// <param name="commonObject">Caller-supplied object that's value we are looking for</param>
        /// <param name="keyNumber">The optional key number to use for the searching operation (if keyname is passed it is evaled as the index)</param>
        /// <returns>A bool value indicating if the operation was successful</returns>
        public bool Exists(ref Customer commonObject, short keyNumber = 0)
        {
            // Exists is Get under another name. On a match it also fills commonObject and leaves
            // the file positioned on that record.
            return Get(ref commonObject, keyNumber);
        }
        
        /// <summary>
        /// Attempts to load the current DAT file using the specified <paramref name="keyNumber"/>.  The <paramref name="keyNumber"/> can be passed in as either 
        /// the actual key number (0-15) or the friendly key name returned from the KeyName enumeration.
        /// </summary>
        /// <param name="commonObject">Caller-supplied buffer that's value we are looking for</param>
        /// <param name="keyNumber">The optional key number to use for the searching operation (if keyname is passed it is evaled as the index)</param>
        /// <returns>A bool value indicating if the operation was successful</returns>
        public bool Get(ref Customer commonObject, short keyNumber = 0)
        {
            // Collapses the status to a bool, so not-found and every other failure both come back
            // as false.
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError;
        }

        /// <summary>
        /// Attempts to match a record based on the specified criteria and key path.  If multiple records are matched only one is returned to the caller.
        /// For successful operations the supplied buffer object will be populated with the data record from the data file
        /// </summary>
        /// <param name="commonObject">Object in which the results of the match will be written out to, source data that is matched ref passed in</param>
        /// <param name="keyNumber">Key path that will be used in Btrieve search operation (if keyname is passed it is evaled as the index)</param>
        /// <returns>A BTR status code indicating a successful operation</returns>
        public BtrStatus GetEqual(ref Customer commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Attempts to match a record based on the specified criteria and key path.  If multiple records are matched only one is returned to the caller.
        /// For successful operations current buffer will be populated with the data record from the data file
        /// </summary>
        /// <param name="commonObject">Object in which the results of the match will be written out to</param>
        /// <param name="keyNumber">Key path that will be used in Btrieve search operation (if keyname is passed it is evaled as the index)</param>
        /// <returns>A BTR status code indicating a successful operation</returns>
        public BtrStatus GetFirst(ref Customer commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Attempts to match a record based on the specified criteria and key path.  If multiple records are matched only one is returned to the caller.
        /// For successful operations current buffer will be populated with the data record from the data file
        /// </summary>
        /// <param name="commonObject">Object in which the results of the match will be written out to</param>
        /// <param name="keyNumber">Key path that will be used in Btrieve search operation (if keyname is passed it is evaled as the index)</param>
        /// <returns>A BTR status code indicating a successful operation</returns>
        public BtrStatus GetGreater(ref Customer commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Attempts to match a record based on the specified criteria and key path.  If multiple records are matched only one is returned to the caller.
        /// For successful operations current buffer will be populated with the data record from the data file
        /// </summary>
        /// <param name="commonObject">Object in which the results of the match will be written out to</param>
        /// <param name="keyNumber">Key path that will be used in Btrieve search operation (if keyname is passed it is evaled as the index)</param>
        /// <returns>A BTR status code indicating a successful operation</returns>
        public BtrStatus GetGreaterOrEqual(ref Customer commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }
        
        /// <summary>
        /// Attempts to match a record based on the specified criteria and key path.  If multiple records are matched only one is returned to the caller.
        /// For successful operations current buffer will be populated with the data record from the data file
        /// </summary>
        /// <param name="commonObject">Object in which the results of the match will be written out to</param>
        /// <param name="keyNumber">Key path that will be used in Btrieve search operation (if keyname is passed it is evaled as the index)</param>
        /// <returns>A BTR status code indicating a successful operation</returns>
        public BtrStatus GetLast(ref Customer commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Attempts to match a record based on the specified criteria and key path.  If multiple records are matched only one is returned to the caller.
        /// For successful operations current buffer will be populated with the data record from the data file
        /// </summary>
        /// <param name="commonObject">Object in which the results of the match will be written out to</param>
        /// <param name="keyNumber">Key path that will be used in Btrieve search operation (if keyname is passed it is evaled as the index)</param>
        /// <returns>A BTR status code indicating a successful operation</returns>
        public BtrStatus GetLess(ref Customer commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Attempts to match a record based on the specified criteria and key path.  If multiple records are matched only one is returned to the caller.
        /// For successful operations current buffer will be populated with the data record from the data file
        /// </summary>
        /// <param name="commonObject">Object in which the results of the match will be written out to</param>
        /// <param name="keyNumber">Key path that will be used in Btrieve search operation (if keyname is passed it is evaled as the index)</param>
        /// <returns>A BTR status code indicating a successful operation</returns>
        public BtrStatus GetLessOrEqual(ref Customer commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }
        
        /// <summary>
        /// Creates a list of customers that match the passed in object based on its key.  If KeyNumber is -1, the entire table is returned.
        /// This function will iterate the entire table and therefore should only be used when its not possible to preload the records at startup
        /// to avoid the penalty of reading the physical file.
        /// </summary>
        /// <param name="commonObject">The object that contains the value that is being searched for (if keyNumber is not -1).  Only used when key is specified, can be passed in as null when keyNumber is -1</param>
        /// <param name="keyNumber">The key to search (-1 for all objects)</param>
        /// <returns>A non null List of objects that match the passed in key values</returns>
        public List<Customer> GetList(Customer commonObject, short keyNumber)
        {
            // -1 means all records and 0 and up are key numbers. Anything below -1 is rejected
            // before the file is touched.
            if (keyNumber < -1)
            { throw new ArgumentOutOfRangeException("keyNumber"); }

            List<Customer> returnList = new List<Customer>();

            //Iterate all records?
            bool statusOk = true; 
            if (keyNumber == -1)
            {
                // With -1, commonObject is never read and may be null. The whole table is walked
                // in key 0 order, so every record that key 0 reaches is returned.
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

                // Set current values.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                // The search starts from the caller's buffer, so the key fields in commonObject
                // decide where the scan begins. Other fields do not matter to the search.
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }
                        
            // Only keys -1 and 0 are handled inside the loop. Any other key throws, but only once
            // a first record is found. If GetGreaterOrEqual finds nothing, an unsupported key
            // returns an empty list with no exception.
            while (_btrStatus == BtrStatus.NoError && statusOk)
            {
                // Save current values.
                using (Customer existingCommonObject = new Customer { tRecBuffer = _datFile.Record.ValueRaw })
                {
                    // Each record's buffer is wrapped and disposed within this pass, so it can be
                    // compared before the file moves on.
                    switch (keyNumber)
                    {
                        case -1:
                            returnList.Add(GetRecordData());
                            break;

                        case 0:  //VendorID - [string]
                            // The comparison trims and upper-cases both sides, so a search value
                            // of " ab " matches a stored "AB". The loop ends at the first record
                            // that differs, because GetGreaterOrEqual followed by GetNext walks
                            // key 0 in order and every matching VendorID sits in one run.
                            if (existingCommonObject.VendorID.Trim().ToUpper() == commonObject.VendorID.Trim().ToUpper())
                            {
                                returnList.Add(GetRecordData());
                            }
                            else
                            {
                                //This key does not match.  We can simply exit the loop because we called GetGreaterOrEqual which 
                                //assumes that there can and probably will be more rows that begin with VendorID.  We just need to exit when we're done with it.
                                statusOk = false;
                            }
                            break;
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }

                // GetNext must use the same key the scan started on. Switching keys mid-walk would
                // change the order and break the early exit that depends on matching values being
                // adjacent.
                switch (keyNumber)
                {
                    case -1:
                        _btrStatus = _datFile.GetNext(0);
                        break;
                    default:
                        _btrStatus = _datFile.GetNext(keyNumber);
                        break;
                }
            }

            return returnList;
        }
        
        /// <summary>
        /// Retrieves the next matching record from the Btrieve file for the key most recently used
        /// </summary>
        /// <param name="commonObject">Data to store for the current operation</param>
        /// <param name="keyNumber">The optional key number to use for the searching operation (if keyname is passed it is evaled as the string)</param>
        /// <returns>A BTR status code indicating a successful operation</returns>
        public BtrStatus GetNext(ref Customer commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }
        
        /// <summary>
        /// Retrieves the previous matching record from the Btrieve file for the key most recently used
        /// </summary>
        /// <param name="commonObject">Data to store for the current operation</param>
        /// <param name="keyNumber">The optional key number to use for the searching operation (if keyname is passed it is evaled as the index)</param>
        /// <returns>A BTR status code indicating a successful operation</returns>
        public BtrStatus GetPrevious(ref Customer commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }
        
        /// <summary>
        /// Retrieves a specific record based on a previously saved bookmark 
        /// </summary>
        /// <param name="commonObject">Data to write out the results of the operation</param>
        /// <remarks>If no bookmark is set, the status is set to InvalidPositioning and returned.</remarks>
        public BtrStatus GoToBookMark(ref Customer commonObject)
        {
            if (_datFile.BookmarkIsSet)
            {
                // Returns to the saved record using the key that was active when the bookmark was
                // taken, so later GetNext or GetPrevious calls follow that key's order.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

                //Set out the current values
                if (_btrStatus == BtrStatus.NoError)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    commonObject.tClearRec();
                }

                return _btrStatus;
            }

            // Without a bookmark the file is not touched and commonObject is left as it was,
            // unlike a failed GetDirect, which clears it.
            _btrStatus = BtrStatus.InvalidPositioning;
            return _btrStatus;
        }

        /// <summary>
        /// Physical-order walk. The key number is ignored.
        /// </summary>
        public BtrStatus StepFirst(ref Customer commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
        }

        public BtrStatus StepLast(ref Customer commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
        }

        public BtrStatus StepNext(ref Customer commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
        }

        public BtrStatus StepPrevious(ref Customer commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
        }
        #region Private methods

        /// <summary>
        /// Create a new Customer and set its tData based on the values from table.
        /// </summary>
        private Customer GetRecordData()
        {
            Customer customer = new Customer();
            customer.tRecBuffer = _datFile.Record.ValueRaw;
            return customer;
            
        }
                
        /// <summary>
        /// Executes the specified operation and maps in the supplied object as input. 
        /// </summary>
        /// <param name="operation">The Btrieve operation code that should be executed</param>
        /// <param name="commonObject">Object data to be used during the operation, sent by reference for values set back out after the call</param>
        /// <param name="keyNumber">The key number to use for the specified operation</param>
        /// <returns>The BtrStatus code generaetd during the operation</returns>
        /// <remarks>The type of operation specified is not currently checked to ensure it's a valid get operation</remarks>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Customer commonObject, short keyNumber = 0)
        {
            // Set current values.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            switch (operation)
            {
                case BtrOpCode.GetEqual:
                    _btrStatus = _datFile.GetEqual(keyNumber);
                    break ;
                case BtrOpCode.GetFirst:
                    _btrStatus = _datFile.GetFirst(keyNumber);
                    break ;
                case BtrOpCode.GetGreater:
                    _btrStatus = _datFile.GetGreater(keyNumber);
                    break ;
                case BtrOpCode.GetGreaterOrEqual:
                    _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                    break ;
                case BtrOpCode.GetLast:
                    _btrStatus = _datFile.GetLast(keyNumber);
                    break ;
                case BtrOpCode.GetLess:
                    _btrStatus = _datFile.GetLess(keyNumber);
                    break ;
                case BtrOpCode.GetLessOrEqual:
                    _btrStatus = _datFile.GetLessOrEqual(keyNumber);
                    break ;
                case BtrOpCode.GetNext:
                    _btrStatus = _datFile.GetNext(keyNumber);
                    break ;
                case BtrOpCode.GetPrevious:
                    _btrStatus = _datFile.GetPrevious(keyNumber);
                    break ;
                case BtrOpCode.StepFirst:
                    // Step operations move in physical order and take no key. The public Step
                    // methods pass 0 only to satisfy this signature.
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
                    break ;
            }

            // On success the caller's object holds the record that was found. On any failure it is
            // cleared, so after a miss it no longer holds the search key and must be refilled
            // before a retry.
            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                commonObject.tClearRec();
            }

            return _btrStatus;
        }
        #endregion

        #region Customer Data Operations (Delete, Insert, Update)
        /// <summary>
        ///  Attempts to delete the current record in the active DAT file
        /// </summary>
        /// <param name="commonObject">The ICommonObject to store during the operation</param>
        /// <param name="keyNumber">The key to use for the Btrieve get operation used to find the matching record</param>
        /// <returns>True if the delete operation deletes a file or false otherwise</returns>
        /// <remarks>This is a convenience method that does a get equal and then a delete of the current record if found.</remarks>
        public bool Delete(Customer commonObject, short keyNumber = 0)
        {
            if (this.Exists(ref commonObject, keyNumber))
            {
                // DeleteLast relies on Exists having just positioned the file on the matching
                // record. Exists returns false for any non-NoError status, not only for a missing
                // record, so a read failure also returns false here without deleting.
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.NoError)
                {
                    return true;
                }
                //could not delete the current record
                return false;
            }
            //Record is not in database, no need to continue
            return false;
        }

        /// <summary>
        /// Attempts to insert a new record into the database based on the passed in object.
        /// </summary>
        /// <param name="commonObject">Object to store during the operation which contains all the values we should use for the insert.  This object is associated to the current position of the DAT file.</param>
        /// <returns>A BtrStatus code indicating if the operation was successful or not.  BtrStatus.NoError indicates successfull operation</returns>
        public BtrStatus Insert(ref Customer commonObject)
        {
            // Set current values.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.InsertRecord();

            // On failure commonObject keeps the values the caller supplied, unlike a failed get,
            // which clears it. The caller can therefore retry the insert with the same object.
            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            
            return _btrStatus;
        }

        /// <summary>
        /// Attempts to insert a new record into the database based on the passed values
        /// </summary>
        /// <param name="commonObject">Object to store during the operation which contains all the values we should use for the insert or update.  This object is associated to the current position of the DAT file.</param>
        /// <param name="keyNumber">The key to use to check if this is a duplicate entry</param>
        /// <returns>True if the operation is successfull or False otherwise</returns>
        public bool InsertOrUpdate(Customer commonObject, short keyNumber = 0)
        {
            // The second Customer is built from the incoming buffer before Exists runs. Exists
            // writes the found record into commonObject, or clears it on a miss, so the Update or
            // Insert is made from the values the caller passed in.
            Customer customer = new Customer() { tRecBuffer = commonObject.tRecBuffer };
            if (this.Exists(ref commonObject, keyNumber))
            {
                // Update works on the position that Exists just established. No other file
                // operation may run between the two calls, or a different record would be
                // rewritten.
                return Update(ref customer) == BtrStatus.NoError;
            }
            else
            {
                return Insert(ref customer) == BtrStatus.NoError;
            }
        }

        /// <summary>
        /// Attempts to save the current ICommonObject data to a physical file table using a multi lock on insert.  Multi locks insert but does 
        /// not lock the physical file during the update
        /// </summary>
        /// <param name="commonObject">Object to save to the database</param>
        /// <param name="keyNumber">The specific key to use for the operation(0 - 31)</param>
        /// <returns>A BtrStatus code indicating the status of the operation</returns>
        public BtrStatus SaveAndLockMulti(Customer commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.GetLockMulti);    
        }

        /// <summary>
        /// Attempts to save the current ICommonObject data to a physical file table using a single lock on insert.
        /// </summary>
        /// <param name="commonObject">Object to save to the database</param>
        /// <param name="keyNumber">The specific key to use for the operation(0 - 31)</param>
        /// <returns>A BtrStatus code indicating the status of the operation</returns>
        public BtrStatus SaveAndLockSingle(Customer commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.GetLockSingle);
        }
        
        /// <summary>
        /// Attempts to update an existing record in the database based on the current position and values passed in
        /// </summary>
        /// <param name="commonObject">Object to save to the database</param>
        /// <returns>A BtrStatus code indicating a successful update of the record</returns>
        /// <remarks>The object passed in represents the new record data that should be saved for the current position in the DAT file</remarks>
        public BtrStatus Update(ref Customer commonObject)
        {
            // Set current values.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.UpdateRecord(-1);
            
            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Attempts to save the current tData to the physical file.  If the last operation succeeded the current record is updated,
        /// otherwise a new record is inserted and locked with the specified lock type
        /// </summary>
        /// <param name="commonObject">Object to save to the database</param>
        /// <param name="keyNumber">The specific key to use for the operation(0 - 31)</param>
        /// <param name="lockType">The specific lock type to use on commit</param>
        /// <returns>A BtrStatus code indicating the status of the operation</returns>
        private BtrStatus Save(Customer commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.UNDEF_OPCODE)
        {
            // Only no lock, a single lock or a multi lock is accepted. Other op codes are rejected
            // before the record buffer or the file is changed.
            if(lockType != BtrOpCode.UNDEF_OPCODE && lockType != BtrOpCode.GetLockSingle && lockType != BtrOpCode.GetLockMulti)
            { 
                throw new ArgumentOutOfRangeException("lockType"); 
            }
            
            // Set current values.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // if a record exists, update it
            if (_btrStatus == BtrStatus.NoError)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                // otherwise insert a new one
                _btrStatus = _datFile.InsertRecord();
                // The lock runs only after a successful insert and never after an update. Its lock
                // call can throw RecordLockedException, and it replaces _btrStatus, so the
                // returned status is the lock's status rather than the insert's.
                if (_btrStatus == BtrStatus.NoError)
                {
                    switch (lockType)
                    {
                        case BtrOpCode.GetLockSingle:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.GetLockMulti:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break ;
                    }
                }
            }

            return _btrStatus;
        }
        #endregion

        #region Customer Record Locking

        /// <summary>
        /// Attempts to find the record using the current object sepcified using the associated key.  If the record exists the data for that record is set in the referenced object.
        /// A multi lock is then performed on the retrieved file.
        /// </summary>
        /// <param name="commonObject">Object that describes a specific record to lock.  The key passed in must be able to find the object passed in.</param>
        /// <param name="keyNumber">Key to use for this operation.</param>
        /// <returns>True if a multi lock was successfully acquired or False otherwise</returns>
        /// <exception cref="QuaveVik.Zalvero.Common.DataAccess.RecordLockedException">Whenever the record cannot be successfully locked because it may be in use</exception>
        public bool LockMultiRecord(ref Customer commonObject, short keyNumber)
        {
            // Set current values.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            
            // Save current values.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            
            // A record held by someone else is reported by throwing rather than by returning
            // false. False therefore means some other non-NoError status.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return _btrStatus == BtrStatus.NoError;
        }

        /// <summary>
        /// Attempts to find the record using the current object sepcified using the associated key.  If the record exists the data for that record is set in the referenced object.
        /// A single lock is then performed on the retrieved file.
        /// </summary>
        /// <param name="commonObject">Object that describes a specific record to lock.  The key passed in must be able to find the object passed in.</param>
        /// <param name="keyNumber">Key to use for this operation.</param>
        /// <returns>True if a single lock was successfully acquired or False otherwise</returns>
        /// <exception cref="QuaveVik.Zalvero.Common.DataAccess.RecordLockedException">Whenever the record cannot be successfully locked because it may be in use</exception>
        public bool LockSingleRecord(ref Customer commonObject, short keyNumber)
        {
            // Set current values.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockSingleRecord(keyNumber);

            // Save current values.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // Same rule as LockMultiRecord: a record already in use throws RecordLockedException,
            // and any other failure returns false.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return _btrStatus == BtrStatus.NoError;
        }
        #endregion
    }
}
