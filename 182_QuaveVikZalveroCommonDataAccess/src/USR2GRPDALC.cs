using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Data access layer class for USR2GRP record.
    /// </summary>
    public class USR2GRPDALC : _BaseDALC
    {
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="USR2GRPDALC"/> class.
        /// </summary>
        public USR2GRPDALC()
        {
        }

        // ReSharper disable InconsistentNaming

        /// <summary>
        /// Initializes a new instance of the <see cref="USR2GRPDALC"/> class.
        /// Makes existing file compatible with <see cref="BtrFileList"/>
        /// </summary>
        /// <param name="datFileName">DAT file name and path.</param>
        /// <param name="userId">Use ID of the current logged in user.</param>
        /// <param name="enableTimestamp">Specify true to automatically create and update timestamp fields in record.</param>
        /// <param name="accessMode">The btrieve file accessibility mode.</param>
        /// <param name="cacheTimeout">The cache expiration time in seconds.  Specify -1 for no expiration.</param>
        /// <param name="systemId">The system identifier.</param>
        /// <exception cref="BtrieveException">When unable to open btrieve file.</exception>
        public USR2GRPDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // FilenotFound becomes FileNotFoundException and every other failure an IOException
            // carrying the status, so construction succeeds only on NoError.
            switch (_btrStatus)
            {
                case BtrStatus.NoError:
                    break;
                case BtrStatus.FilenotFound:
                    throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
            }
        }

        #endregion

        #region Btrieve Methods

        /// <summary>
        /// Wrapper for OpenFile method.  Prepares instance of <see cref="BaseDATFile"/> to process database calls.
        /// </summary>
        /// <param name="datFileName">DAT file name and path.</param>
        /// <param name="accessMode">The parent DAT file access data mode.</param>
        /// <param name="cacheTimeout">The cache expiration time in seconds.  Specify -1 for no expiration.</param>
        /// <param name="enableTimestamp">Specify true to automatically create and update timestamp fields in record.</param>
        /// <param name="userId">Use ID of the current logged in user.</param>
        /// <param name="systemId">The system identifier.</param>
        /// <returns>Status of open operation.</returns>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ",  string systemId = " ")
        {
            // The result is also stored in _btrStatus, which the constructor checks and Save later
            // reads.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp,  userId, systemId, 15, 23, 27, -1, 34, 42, 46, -1);
            return _btrStatus;
        }

        /// <summary>
        /// Checks to see if a record matching the current record buffer exists in the database.
        /// Uses the default key to find a match.
        /// </summary>
        /// <param name="commonObject">A record object to match against.</param>
        /// <param name="keyNumber">The index key is used to search with.</param>
        /// <returns>True if record exists, False otherwise.</returns>
        public bool Exists(ref USR2GRP commonObject, short keyNumber = 0)
        {
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Attempts to find a record within the database that matches the current data buffer.  
        /// Uses the specified key index when comparing.
        /// </summary>
        /// <param name="commonObject">The object to find a match for and populate.</param>
        /// <param name="keyNumber">The key index to search by.  Defaults to 0.</param>
        /// <returns>True if exists</returns>
        public bool Get(ref USR2GRP commonObject, short keyNumber = 0)
        {
            // Any status other than NoError, not only a missing record, reads as false; the actual
            // status stays in _btrStatus.
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError;
        }

        /// <summary>
        /// OpCode 5.  Attempts to find a record within the database that matches the current data buffer.  
        /// Uses the specified key index when comparing.
        /// </summary>
        /// <param name="commonObject">The object to find a match for and populate.</param>
        /// <param name="keyNumber">The key index to search by.  Defaults to 0.</param>
        /// <returns>0 = success, else < 0 is a btrieve error code.</returns>
        public BtrStatus GetEqual(ref USR2GRP commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// OpCode 12.  Reads the first first record in sequence along with its data buffer.
        /// Uses the specified key index when comparing.
        /// </summary>
        /// <param name="commonObject">The object to find a match for and populate.</param>
        /// <param name="keyNumber">The key index to search by.  Defaults to 0.</param>
        /// <returns>0 = success, else < 0 is a btrieve error code.</returns>
        public BtrStatus GetFirst(ref USR2GRP commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// OpCode 8.  Retrieves the first record whose key value is strictly greater than the search value.
        /// Uses the specified key index when comparing.
        /// </summary>
        /// <param name="commonObject">The object to find a match for and populate.</param>
        /// <param name="keyNumber">The key index to search by.  Defaults to 0.</param>
        /// <returns>0 = success, else < 0 is a btrieve error code.</returns>
        public BtrStatus GetGreater(ref USR2GRP commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// OpCode 9.  Retrieves the next record whose key value greater than or equal to a search value.
        /// Uses the specified key index when comparing.
        /// </summary>
        /// <param name="commonObject">The object to find a match for and populate.</param>
        /// <param name="keyNumber">The key index to search by.  Defaults to 0.</param>
        /// <returns>0 = success, else < 0 is a btrieve error code.</returns>
        public BtrStatus GetGreaterOrEqual(ref USR2GRP commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// OpCode 13.  Reads the last record along with its data buffer.
        /// Uses the specified key index when comparing.
        /// </summary>
        /// <param name="commonObject">The object to find a match for and populate.</param>
        /// <param name="keyNumber">The key index to search by.  Defaults to 0.</param>
        /// <returns>0 = success, else < 0 is a btrieve error code.</returns>
        public BtrStatus GetLast(ref USR2GRP commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// OpCode 10.  Retrieves the first record whose key value is strictly less than the search value.
        /// Uses the specified key index when comparing.
        /// </summary>
        /// <param name="commonObject">The object to find a match for and populate.</param>
        /// <param name="keyNumber">The key index to search by.  Defaults to 0.</param>
        /// <returns>0 = success, else < 0 is a btrieve error code.</returns>
        public BtrStatus GetLess(ref USR2GRP commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// OpCode 11.  Retrieves the first record whose key value is less than or equal to the search value.
        /// Uses the specified key index when comparing.
        /// </summary>
        /// <param name="commonObject">The object to find a match for and populate.</param>
        /// <param name="keyNumber">The key index to search by.  Defaults to 0.</param>
        /// <returns>0 = success, else < 0 is a btrieve error code.</returns>
        public BtrStatus GetLessOrEqual(ref USR2GRP commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// OpCode -1.  Returns a collection of all records in the btrieve file that match the given key's values.
        /// A key of -1 will retrieve all records in the file.
        /// This method ignores the current position of the file and returns all matching records without regard to the file's cursor.
        /// </summary>
        /// <param name="commonObject">Object used to build a collection of DAT file objects.  </param>
        /// <param name="keyNumber">Defaults to -1 meaning retrieve all records. 
        /// Pass keyNumber 0 through 4 to match records on the 
        /// fields of that key.</param>
        /// <returns>Returns a list of matching <see cref="USR2GRP"/> found in database.</returns>
        public List<USR2GRP> GetList(USR2GRP commonObject, short keyNumber)
        {

            // -1 means every record; any lower value is rejected before the file is touched.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            var recordsList = new List<USR2GRP>();

            // Keep retrieving records only if the database item 
            // matches the item in the parameter object.  If not, 
            // we can stop because our unique key doesn't match any further records
            var keepGettingRecords = true;

            // With -1 the walk starts at the first record and commonObject is never read, so it
            // may be null.
            if (keyNumber == -1)
            {
                // If retreiving all records, no need to pass an 
                // item for comparison.
                _btrStatus = _datFile.GetFirst();
            }
            else
            {
                // Need object to compare against.
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }


                // The caller's buffer supplies the search value, and the walk starts at the first
                // record whose key is equal to or above it.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // After a mismatch the loop body still ends with one more GetNext before this test
            // stops it. The file is then left one record past the first non-match, and _btrStatus
            // holds that read's result. Any error status, end of file included, ends the loop
            // without an exception.
            while (_btrStatus == BtrStatus.NoError && keepGettingRecords)
            {
                using (var dbItem = new USR2GRP { tRecBuffer = _datFile.Record.ValueRaw })
                {
                    switch (keyNumber)
                    {

                        case -1: // no item to compare against.
                            recordsList.Add(GetRecordData());
                            break;

                        case 0: // GroupID_UserID
                            // Both sides are trimmed and upper-cased, so case and surrounding
                            // spaces are ignored. The walk stops at the first record that fails.
                            // It returns every match only when matching records sit together in
                            // this key's order, starting where GetGreaterOrEqual landed.
                            if (dbItem.GroupID.Trim().ToUpper() == commonObject.GroupID.Trim().ToUpper())
                            {
                                // This is a two-part key, and the first part must match. If the
                                // search ID is blank after trimming, every record with that
                                // GroupID is kept; otherwise a record whose ID differs stops the
                                // walk. For example, a search on GroupID "A" with a blank ID
                                // returns all "A" records in key order.
                                if (dbItem.ID.Trim().ToUpper() != commonObject.ID.Trim().ToUpper() &&  // binary not an empty string
                                     !string.IsNullOrEmpty(commonObject.ID.Trim()))
                                {       // jump ship if not the same
                                    keepGettingRecords = false;
                                    break;
                                }
                                
                                // right term is empty or both terms are positioned on same item 
                                // save the item
                                recordsList.Add(GetRecordData());
                            }
                            else
                            {
                                keepGettingRecords = false;
                            }
                            break;

                        case 1: // GroupID_U
                            // Key 1 compares GroupID only.
                            if (dbItem.GroupID.Trim().ToUpper() == commonObject.GroupID.Trim().ToUpper())
                            {
                                // save the item
                                recordsList.Add(GetRecordData());
                            }
                            else
                            {
                                keepGettingRecords = false;
                            }
                            break;

                        case 2: // U_GroupID
                            // Key 2 compares ID only; the GroupID part of the key is not checked.
                            if (dbItem.ID.Trim().ToUpper() == commonObject.ID.Trim().ToUpper())
                            {
                                // save the item
                                recordsList.Add(GetRecordData());
                            }
                            else
                            {
                                keepGettingRecords = false;
                            }
                            break;

                        case 3: // modDt_modTime
                            if (dbItem.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper())
                            {
                                // Same partial-key rule as key 0: ModifiedDate must match, and a
                                // blank ModifiedTime in the search accepts every time on that
                                // date.
                                if (dbItem.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper() &&  // binary not an empty string
                                     !string.IsNullOrEmpty(commonObject.ModifiedTime.Trim()))
                                {       // jump ship if not the same
                                    keepGettingRecords = false;
                                    break;
                                }                                

                                // save the item
                                recordsList.Add(GetRecordData());
                            }
                            else
                            {
                                keepGettingRecords = false;
                            }
                            break;

                        case 4: // crDt_crTime
                            if (dbItem.CreatedDate.Trim().ToUpper() == commonObject.CreatedDate.Trim().ToUpper())
                            {
                                // Same partial-key rule, on CreatedDate and CreatedTime.
                                if (dbItem.CreatedTime.Trim().ToUpper() != commonObject.CreatedTime.Trim().ToUpper() &&  // binary not an empty string
                                     !string.IsNullOrEmpty(commonObject.CreatedTime.Trim()))
                                {       // jump ship if not the same
                                    keepGettingRecords = false;
                                    break;
                                }                                

                                // save the item
                                recordsList.Add(GetRecordData());
                            }
                            else
                            {
                                keepGettingRecords = false;
                            }
                            break;

                        // A keyNumber above 4 is rejected only here, once a record has been read.
                        // When the search finds no record at all, the call returns an empty list
                        // instead of throwing.
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    }


                }

                // ReSharper disable PossibleNullReferenceException
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext();    // get next database item
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);    // get next database item
                }

                // ReSharper restore PossibleNullReferenceException
            }

            // An error that ends the walk is not reported. The list holds what was read up to
            // then, and _btrStatus keeps the last status for Save to act on.
            return recordsList;
        }

        /// <summary>
        /// OpCode 6.  Reads the next record in sequence along with its data buffer.
        /// Uses the specified key index when comparing.
        /// </summary>
        /// <param name="commonObject">The object to find a match for and populate.</param>
        /// <param name="keyNumber">The key index to search by.  Defaults to 0.</param>
        /// <returns>0 = success, else < 0 is a btrieve error code.</returns>
        public BtrStatus GetNext(ref USR2GRP commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// OpCode 7.  Reads the previous record in sequence along with its data buffer.
        /// Uses the specified key index when comparing.
        /// </summary>
        /// <param name="commonObject">The object to find a match for and populate.</param>
        /// <param name="keyNumber">The key index to search by.  Defaults to 0.</param>
        /// <returns>0 = success, else < 0 is a btrieve error code.</returns>
        public BtrStatus GetPrevious(ref USR2GRP commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Repositions the file on the bookmarked record and populates the object with its data.
        /// </summary>
        /// <param name="commonObject">The object to populate.</param>
        /// <returns>0 = success, else a btrieve error code.</returns>
        public BtrStatus GoToBookMark(ref USR2GRP commonObject)
        {
            if (_datFile.BookmarkIsSet)
            {
                // GetDirect moves the file to the bookmarked record, using the key kept with the
                // bookmark.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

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

            // With no bookmark nothing is read and commonObject keeps its data. The status is
            // still stored, so a following Save inserts.
            _btrStatus = BtrStatus.InvalidRecordAddress;
            return _btrStatus;
        }

        /// <summary>
        /// OpCode 33. Returns the first record within the objects current physical 
        /// positon in the btrieve file.
        /// </summary>
        /// <param name="commonObject">The object to match and populate.</param>
        /// <returns>0 = success, else < 0 is a btrieve error code.</returns>
        public BtrStatus StepFirst(ref USR2GRP commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>
        /// OpCode 34. Returns the last record within the objects current physical 
        /// positon in the btrieve file.
        /// </summary>
        /// <param name="commonObject">The object to match and populate.</param>
        /// <returns>0 = success, else < 0 is a btrieve error code.</returns>
        public BtrStatus StepLast(ref USR2GRP commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>
        /// OpCode 24. Returns the next record from the objects current physical 
        /// positon in the btrieve file.
        /// </summary>
        /// <param name="commonObject">The object to match and populate.</param>
        /// <returns>0 = success, else < 0 is a btrieve error code.</returns>
        public BtrStatus StepNext(ref USR2GRP commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        /// OpCode 35. Returns the previous record from the objects current physical 
        /// positon in the btrieve file.
        /// </summary>
        /// <param name="commonObject">The object to match and populate.</param>
        /// <returns>0 = success, else < 0 is a btrieve error code.</returns>
        public BtrStatus StepPrevious(ref USR2GRP commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        /// <summary>
        /// Wraps the file buffer as it stands, so call it only right after a successful read.
        /// </summary>
        private USR2GRP GetRecordData()
        {
            var newItem = new USR2GRP();
            newItem.tRecBuffer = _datFile.Record.ValueRaw;

            return newItem;
        }

        /// <summary>
        /// Executes a 'Get...' operation by restoring the byte array record buffer, 
        /// invoking the opcode, and if successful, populating the object's
        /// record buffer with current record data.
        /// Sets LastStatus to current btrieve status.
        /// </summary>
        /// <param name="operation">The desired opcode to use.</param>
        /// <param name="commonObject">The object used to discover match using its record buffer.  
        /// Also gets populated with record data when found.</param>
        /// <param name="keyNumber">The key index to search with.</param>
        /// <returns>0 = success, else < 0 is a btrieve error code.</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref USR2GRP commonObject, short keyNumber = 0)
        {
            // The object's buffer is loaded before every operation, because the Get... calls take
            // their search value from it. keyNumber is not passed to the Step... calls.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // An opcode with no case here makes no file call. The status from the previous call
            // then decides whether the object is filled or cleared below.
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
            }

            if (_btrStatus == BtrStatus.NoError)
            {
                // ReSharper disable once ExceptionNotDocumented
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                // A failed read clears the caller's object, search values included, so the object
                // must be refilled before retrying.
                commonObject.tClearRec();
            }

            return _btrStatus;
        }

        /// <summary>
        /// Deletes the record in the btrieve file that matches the data in the current buffer.
        /// </summary>
        /// <param name="commonObject">Object with a record buffer to match with.</param>
        /// <param name="keyNumber">Seach key to use when matching buffer data.</param>
        /// <returns>True if passed commonObject exists and was deleted.</returns>
        /// <exception cref="BtrieveException">When unknkown btrieve operation errors occur.</exception>
        /// <exception cref="QuaveVik.Zalvero.Database.RecordLockedException">When unable to lock record for update.</exception>
        public bool Delete(USR2GRP commonObject, short keyNumber = 0)
        {
            // Exists goes through GetEqual on keyNumber and writes into the caller's object: the
            // stored record on a match, a cleared record on a miss. A miss returns false without
            // any delete.
            if (Exists(ref commonObject, keyNumber))
            {
                // DeleteLast is given no record or key, so the match just found by Exists
                // identifies what it acts on. Keep it the call directly after Exists.
                _btrStatus = DeleteLast();

                if (_btrStatus == BtrStatus.NoError)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Inserts a new record into the parent BtrieveFileList based upon the current byte array record buffer.
        /// On success, populates passed commonObject record buffer with new inserted record data.
        /// </summary>
        /// <param name="commonObject">Object whose record buffer will be used to create new record with.</param>
        /// <returns>0 = success, else < 0 is a btrieve error code.</returns>
        public BtrStatus Insert(ref USR2GRP commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();

            // On failure the object is left as passed, unlike the Get... methods.
            if (_btrStatus == BtrStatus.NoError)
            {
                // ReSharper disable once ExceptionNotDocumented
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Utilitiy method to assist when saving record data to collapse the need 
        /// for checking an item's existence into a single method call.  Performs either 
        /// an insert or update operation depending upon whether the record exists.
        /// </summary>
        /// <param name="commonObject">Object to get matchable buffer off of.</param>
        /// <param name="keyNumber">Key index to match on.</param>
        /// <returns>Returns true if no errors occur.  False otherwise.</returns>
        public bool InsertOrUpdate(USR2GRP commonObject, short keyNumber = 0)
        {
            // newItem takes the caller's buffer before Exists runs, because Exists refills
            // commonObject from the matched record or clears it on a miss. The write below works
            // from newItem.
            var newItem = new USR2GRP { tRecBuffer = commonObject.tRecBuffer };

            if (Exists(ref commonObject, keyNumber))
            {
                // Update passes no key to the file. It depends on the file being positioned by the
                // successful GetEqual inside Exists, so no other file call may go between the two.
                return Update(ref newItem) == BtrStatus.NoError;
            }

            return Insert(ref newItem) == BtrStatus.NoError;
        }

        /// <summary>
        /// Wrapper for the Save method.  Saves the item and, when newly inserted,
        /// locks it as part of a multiple record lock.
        /// </summary>
        /// <param name="commonObject">Owner class object.</param>
        /// <param name="keyNumber">The search key to use.</param>
        /// <returns>0 = success, else < 0 is a btrieve error code.</returns>
        public BtrStatus SaveAndLockMulti(USR2GRP commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockMultiOnWait);
        }

        /// <summary>
        /// Wrapper for the Save method.  Saves the item and, when newly inserted,
        /// locks only this record.
        /// </summary>
        /// <param name="commonObject">Owner class object.</param>
        /// <param name="keyNumber">The search key to use.</param>
        /// <returns>0 = success, else < 0 is a btrieve error code.</returns>
        public BtrStatus SaveAndLockSingle(USR2GRP commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockSingleWait);
        }

        /// <summary>
        /// Updates the existing record buffer with the data in the current record buffer according to the parent BtrieveFileList.
        /// On success, populates passed commonObject record buffer with new inserted record data.
        /// </summary>
        /// <param name="commonObject">Object whose record buffer will be used to create new record with.</param>
        /// <returns>0 = success, else < 0 is a btrieve error code.</returns>
        public BtrStatus Update(ref USR2GRP commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord();

            if (_btrStatus == BtrStatus.NoError)
            {
                // ReSharper disable once ExceptionNotDocumented
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Saves current record to database. If the last btrieve operation succeeded, it updates
        /// the current record, otherwise it inserts a new one.
        /// </summary>
        /// <param name="commonObject">Object to save.</param>
        /// <param name="keyNumber">Index to use when locking a newly inserted record.</param>
        /// <param name="lockType">Optional OpCode lock operation type. Specify 200 for Single Wait, or 400 for Multi Wait.</param>
        /// <returns>0 = success, else < 0 is a btrieve error code.</returns>
        // ReSharper disable once InconsistentNaming
        private BtrStatus Save(USR2GRP commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.Invalid)
        {

            // Only no lock, LockSingleWait or LockMultiOnWait are accepted. The check runs before
            // the buffer is loaded, so a bad lockType leaves the file buffer untouched.
            if(lockType != BtrOpCode.Invalid && lockType != BtrOpCode.LockSingleWait && lockType != BtrOpCode.LockMultiOnWait)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Update versus insert is chosen by _btrStatus as left by whatever file call last ran
            // on this instance, not by looking the record up. A successful read or lock just
            // before Save makes it an update. A failed read or a missing bookmark makes it an
            // insert. GetList can leave either status, depending on whether a record follows the
            // last match.
            if (_btrStatus == BtrStatus.NoError)
            {
                _btrStatus = _datFile.UpdateRecord();
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();

                if (_btrStatus == BtrStatus.NoError)
                {
                    switch (lockType)
                    {
                        case BtrOpCode.LockSingleWait:
                            // Locking runs only after InsertRecord has returned NoError, so a
                            // RecordLockedException from either lock call arrives after the new
                            // record was inserted. Updates are never locked here.
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.LockMultiOnWait:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            // When a lock followed an insert, this is the lock's status rather than the insert's,
            // so a failure here does not by itself mean the insert failed.
            return _btrStatus;
        }

        #endregion Btrieve Methods

        #region File Locking Methods
        /// <summary>
        /// Wrapper method for performing BtrOpCode operation LockMultiOnWait = 400.
        /// </summary>
        /// <param name="commonObject">Object whose data to lock.</param>
        /// <param name="keyNumber">The btrieve key to base the lock on.</param>
        /// <returns>Whether or not the operation succeeded.</returns>
        /// <exception cref="QuaveVik.Zalvero.Database.RecordLockedException">When another user already has locked the file.</exception>
        public bool LockMultiRecord(ref USR2GRP commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whatever the lock status, unlike the Get... methods, which
            // clear the object on failure.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A lock held elsewhere throws instead of returning false. False means some other
            // failure, with the status left in _btrStatus.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }

            return _btrStatus == BtrStatus.NoError;
        }
        /// <summary>
        /// Wrapper method for performing BtrOpCode operation LockSingleWait = 200.
        /// </summary>
        /// <param name="commonObject">Object whose data to lock.</param>
        /// <param name="keyNumber">The btrieve key to base the lock on.</param>
        /// <returns>Whether or not the operation succeeded.</returns>
        /// <exception cref="QuaveVik.Zalvero.Database.RecordLockedException">When another user already has locked the file.</exception>
        public bool LockSingleRecord(ref USR2GRP commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            // Same copy-back and lock handling as LockMultiRecord.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }

            return _btrStatus == BtrStatus.NoError;
        }

        #endregion
    }
}
