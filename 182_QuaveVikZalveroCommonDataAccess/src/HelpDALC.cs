using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Every operation leaves its Btrieve status in _btrStatus, and Save picks update or insert
    /// from that field, so the order of calls on one instance matters. All reads and writes pass
    /// through the file's single record buffer, which each method loads from the Help object first.
    /// </summary>
    public class HelpDALC : _BaseDALC
    {
        #region Constructors

        /// <summary>
        /// Default constructor for OEM Export\Import of the .CSV files
        /// </summary>
        public HelpDALC()
        {
        }

        /// <summary>
        /// Class constructor.
        /// </summary>
        /// <exception cref="IOException">Thrown when the DAT file cannot be opened.</exception>
        /// <exception cref="FileNotFoundException">Thrown when the DAT File does not exist (or CD).</exception>
        /// <param name="datFileName">The name (and path) of the DAT file to use.</param>
        /// <param name="userId">
        /// The ID of the user accessing the DAT File.
        /// Note: This value should not contain a space in the first character because it will terminate the UserID in 
        /// the Btrieve Record Header. (However, the UserID will be automatically trimmed, so trailing spaces are ok.)
        /// </param>
        /// <param name="enableTimestamp">
        /// Indicates if the Btrieve file's Timestamp should be updated or not.
        /// When TRUE, a timestamp is added to the Btrieve Header that contains the date and time that this 
        /// Btrieve File was opened, as well as the UserID that opened it.
        /// When FALSE, Btrieve will not add the timestamp to the header, thereby keeping the Btrieve File size 
        /// smaller than usual. A timestamp will not be recorded for this database.
        /// </param>
        /// <param name="accessMode">The type of access permission that is allotted to this file.</param>
        /// <param name="systemId">The System ID. This should *always* be " ".</param>
        /// <param name="cacheTimeout">
        /// The number of minutes that a file's cache is valid.
        /// A value of -1 indicates no caching (default). 
        /// </param>
        /// <remarks>
        /// This constructor will automatically open the DAT file that is specified, and is available for 
        /// use upon successful return from the call. If the file fails to open, an exception will be raised.
        /// </remarks>
        public HelpDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = default(BtrFileMode), int cacheTimeout = -1, string systemId = " ")
        {
            // OpenFile stores its status in _btrStatus, and the check below reads that field.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            if (_btrStatus != BtrStatus.Success)
            {
                // A missing file becomes FileNotFoundException; every other failing status becomes
                // IOException carrying the status in its message.
                if (_btrStatus == BtrStatus.FileNotFound)
                {
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                }
                else
                {
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
                }
            }
        }

        /// <summary>
        /// Opens a DAT File.
        /// </summary>
        /// <param name="datFileName">The name of the DAT File to open.</param>
        /// <param name="accessMode">The type of access permission that is allotted to this file.</param>
        /// <param name="cacheTimeout">
        /// The number of minutes that a file's cache is valid.
        /// A value of -1 indicates no caching (default). 
        /// </param>
        /// <param name="enableTimestamp">
        /// Indicates if the Btrieve file's Timestamp should be updated or not.
        /// When TRUE, a timestamp is added to the Btrieve Header that contains the date and time that this 
        /// Btrieve File was opened, as well as the UserID that opened it.
        /// When FALSE, Btrieve will not add the timestamp to the header, thereby keeping the Btrieve File size 
        /// smaller than usual. A timestamp will not be recorded for this database.
        /// </param>
        /// <param name="userId">
        /// The ID of the user accessing the DAT File.
        /// Note: This value should not contain a space in the first character because it will terminate the UserID in 
        /// the Btrieve Record Header. (However, the UserID will be automatically trimmed, so trailing spaces are ok.)
        /// </param>
        /// <param name="systemId">The System ID. This should *always* be " ".</param>
        /// <returns>The status of the file open operation.</returns>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = default(BtrFileMode), int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The status is kept in _btrStatus as well as returned, because the constructor and
            // Save read that field.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, -1, -1, -1, -1);
            return _btrStatus;
        }
        #endregion //constructors

        #region Exists()
        /// <summary>
        /// Attempts to 'get' the specified record and returns whether or not it exists.
        /// </summary>
        /// <param name="commonObject">(Input, Output) The common object to search by and fill in with available data.</param>
        /// <param name="keyNumber">(Input) The key number to search by when finding the record.</param>
        /// <returns>True when the record is found, false when it is not.</returns>
        public bool Exists(ref Help commonObject, short keyNumber = 0) { return Get(ref commonObject, keyNumber); }
        #endregion Exists()
        #region Get()
        /// <summary>
        /// Attempts to 'get' the specified record and returns true if the operation was successful.
        /// </summary>
        /// <param name="commonObject">(Input, Output) The common object to search by and fill in with available data.</param>
        /// <param name="keyNumber">(Input) The key number to search by when finding the record.</param>
        /// <returns>True when the operation was successful, false if not.</returns>
        public bool Get(ref Help commonObject, short keyNumber = 0) { return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Success); }
        #endregion Get()

        #region GetEqual()
        /// <summary>
        /// Gets the first Help record where the data equals the specified key's value.
        /// </summary>
        /// <param name="commonObject">(Input, Output) The common object to search by and fill in with available data.</param>
        /// <param name="keyNumber">(Input) The key number to search by when finding the record.</param>
        /// <returns>The status of the data operation.</returns>
        public BtrStatus GetEqual(ref Help commonObject, short keyNumber = 0)
        {
            // Any non-success status, not only a missing record, makes Get and Exists return
            // false; the exact status stays in _btrStatus.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }
        #endregion GetEqual()
        #region GetFirst()
        /// <summary>
        /// Positions the cursor on the first physical Help record and returns it to the calling routine.
        /// </summary>
        /// <param name="commonObject">(Output) The common object that will be filled in with the data that was retrieved.</param>
        /// <param name="keyNumber">(Input) The key number to search by (which determines record order).</param>
        /// <returns>The status of the data operation.</returns>
        public BtrStatus GetFirst(ref Help commonObject, short keyNumber = 0)
        {
            // The order of the first record follows keyNumber, not the physical layout; StepFirst
            // is the keyless form.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }
        #endregion GetFirst()
        #region GetGreater()
        /// <summary>
        /// Gets the first Help record where the data is just greater than the search argument.
        /// </summary>
        /// <param name="commonObject">(Input, Output) The common object to search by and fill in with available data.</param>
        /// <param name="keyNumber">(Input) The key number to search by when finding the record.</param>
        /// <returns>The status of the data operation.</returns>
        public BtrStatus GetGreater(ref Help commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }
        #endregion GetGreater()
        #region GetGreaterOrEqual()
        /// <summary>
        /// Gets the first Help record where the data is greater than or equal to the search argument.
        /// </summary>
        /// <param name="commonObject">(Input, Output) The common object to search by and fill in with available data.</param>
        /// <param name="keyNumber">(Input) The key number to search by when finding the record.</param>
        /// <returns>The status of the data operation.</returns>
        public BtrStatus GetGreaterOrEqual(ref Help commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }
        #endregion GetGreaterOrEqual()
        #region GetLast()
        /// <summary>
        /// Positions the cursor on the last record and returns it to the calling routine.
        /// </summary>
        /// <param name="commonObject">(Output) The Help Common object that receives the record.</param>
        /// <param name="keyNumber">(Input) The key number to search by (which determines record order).</param>
        /// <returns>The status of the data operation.</returns>
        public BtrStatus GetLast(ref Help commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }
        #endregion GetLast()
        #region GetLess()
        /// <summary>
        /// Searches for and returns the record whose key is less than the specified search value.
        /// </summary>
        /// <param name="commonObject">(Input, Output) The common object to search by and fill in with available data.</param>
        /// <param name="keyNumber">(Input) The key number to search by when finding the record.</param>
        /// <returns>The status of the data operation.</returns>
        public BtrStatus GetLess(ref Help commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }
        #endregion GetLess()
        #region GetLessOrEqual()
        /// <summary>
        /// Searches for and returns the record less than or equal to the specified value.
        /// </summary>
        /// <param name="commonObject">(Input, Output) The common object to search by and fill in with available data.</param>
        /// <param name="keyNumber">(Input) The key number to search by when finding the record.</param>
        /// <returns>The status of the data operation.</returns>
        public BtrStatus GetLessOrEqual(ref Help commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }
        #endregion GetLessOrEqual()
        #region GetList()
        /// <summary>
        /// Gets a list of all Help records.
        /// </summary>
        public List<Help> GetList(Help commonObject, short keyNumber)
        {
            // -1 selects "all records" and anything lower is rejected. Keys above 1 are rejected
            // only by the switch below, which runs only once a record has been read. On an empty
            // file, or when no record is at or after the search key, an empty list comes back
            // instead of an exception.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            List<Help> list = new List<Help>();
            bool match = true;

            // For -1 the walk always runs on key 0 from its first record, and commonObject is
            // never read on this path, so it may be null.
            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                if (commonObject == null) { throw new ArgumentNullException("commonObject"); }

                // The search value comes from the filter's record buffer, so the walk starts at
                // the first record whose key is at or after that value.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // Any non-success status ends the walk, end of file or otherwise, and the list
            // gathered so far is returned.
            while (_btrStatus == BtrStatus.Success && match)
            {
                using (Help data = new Help())
                {
                    // data is a scratch copy used only for field comparisons; the item added to
                    // the list is built separately from the same buffer.
                    data.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        #region "All records"
                        case -1:
                            list.Add(GetRecordData());
                            break;
                        #endregion

                        #region "HelpName + MapID + Seq"
                        case 0:
                            // Comparisons ignore case and surrounding spaces. A blank MapID or Seq
                            // in the filter matches any value. The first record that fails stops
                            // the whole walk instead of being skipped, so the result is only the
                            // run of matching records that sit next to each other in key order.
                            // For example, a filter of HelpName "A", MapID "M1" and a blank Seq
                            // collects A/M1 records as they are read and stops at the first A/M2
                            // or B record.
                            if (data.HelpName.Trim().ToUpper() == commonObject.HelpName.Trim().ToUpper())
                            {
                                if (data.MapID.Trim().ToUpper() != commonObject.MapID.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.MapID.Trim()))
                                {
                                    match = false;
                                }
                                else if (data.Seq.Trim().ToUpper() != commonObject.Seq.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Seq.Trim()))
                                {
                                    match = false;
                                }
                                else
                                {
                                    // Matched all keys, so add it.
                                    list.Add(GetRecordData());
                                }
                            }
                            else
                            {
                                // HelpName didn't match, so we must be done here.
                                match = false;
                            }
                            break;
                        #endregion

                        #region "HelpName + TopicID + Seq"
                        case 1:
                            // Same rules as key 0, with TopicID in place of MapID. A blank TopicID
                            // or Seq matches any value, and the first mismatch ends the walk.
                            if (data.HelpName.Trim().ToUpper() == commonObject.HelpName.Trim().ToUpper())
                            {
                                if (data.TopicID.Trim().ToUpper() != commonObject.TopicID.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.TopicID.Trim()))
                                {
                                    match = false;
                                }
                                else if (data.Seq.Trim().ToUpper() != commonObject.Seq.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Seq.Trim()))
                                {
                                    match = false;
                                }
                                else
                                {
                                    // Matched all keys, so add it.
                                    list.Add(GetRecordData());
                                }
                            }
                            else
                            {
                                // HelpName didn't match, so we must be done here.
                                match = false;
                            }
                            break;
                        #endregion

                        default:
                            // Reached only after a record has been read; see the range check at
                            // the top.
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    }
                }

                // The next record is read on the same key the walk started on, which is key 0 for
                // -1.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return list;
        }
        #endregion GetList()
        #region GetNext()
        /// <summary>
        /// Gets the next Help Common object from the map.
        /// </summary>
        /// <param name="commonObject">(Input, Output) The Help Common object to find the next item from.</param>
        /// <param name="keyNumber">(Input) The key number to search by (which determines record order).</param>
        /// <returns>The Next Help Common object from the map.</returns>
        public BtrStatus GetNext(ref Help commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }
        #endregion GetNext()
        #region GetPrevious()
        /// <summary>
        /// Gets the previous Help Common object from the map.
        /// </summary>
        /// <param name="commonObject">(Input, Output) The Help Common object to find the next item from.</param>
        /// <param name="keyNumber">(Input) The key number to search by (which determines record order).</param>
        /// <returns>The Previous Help Common object from the map.</returns>
        public BtrStatus GetPrevious(ref Help commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }
        #endregion GetPrevious()

        #region GoToBookMark()
        /// <summary>
        /// Returns the record of the the primary key that was specified in the last call to one of the 
        /// Step or GetKeyed functions (database-wide).
        /// </summary>
        /// <param name="commonObject">(Ouput) The Help Common Object to update.</param>
        /// <remarks>This method should only be used in conjunction with Transactional databases.</remarks>
        public BtrStatus GoToBookMark(ref Help commonObject)
        {
            /*******************************************************************************************************
             * The bookmark is only useful for certain operations.  
             * 
             * Returns the record of the the primary key that was specified in the last call to one of the Step or 
             * GetKeyed functions (all files in a transaction).
             * 
             * The bookmark is maintained on a database basis.  The bookmark can only be used to position on the 
             * database (or file) for which it was set.
            ********************************************************************************************************/

            if (_datFile.BookmarkIsSet)
            {
                // Bookmark and BookmarkKey come from the file object. On success the object takes
                // the record; on failure it is cleared like the other reads.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

                if (_btrStatus == BtrStatus.Success)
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
                // With no bookmark set the file is not read and commonObject is left unchanged.
                _btrStatus = BtrStatus.GoToBookmarkFailed;
                return _btrStatus;
            }
        }
        #endregion GoToBookMark()

        #region StepFirst()
        /// <summary>
        /// Positions the cursor on the first Help record and returns it to the calling routine.
        /// </summary>
        /// <param name="commonObject">(Output) The common object that will be filled in with the data that was retrieved.</param>
        /// <returns>The status of the data operation.</returns>
        public BtrStatus StepFirst(ref Help commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }
        #endregion
        #region StepLast()
        /// <summary>
        /// Positions the cursor on the last Help record and returns it to the calling routine.
        /// </summary>
        /// <param name="commonObject">(Output) The common object that will be filled in with the data that was retrieved.</param>
        /// <returns>The status of the data operation.</returns>
        public BtrStatus StepLast(ref Help commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }
        #endregion
        #region StepNext()
        /// <summary>
        /// Positions the cursor on the next Help record and returns it to the calling routine.
        /// </summary>
        /// <param name="commonObject">(Input, Output) The common object to reference (input) and fill in (output).</param>
        /// <returns>The status of the data operation.</returns>
        public BtrStatus StepNext(ref Help commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }
        #endregion
        #region StepPrevious()
        /// <summary>
        /// Positions the cursor on the previous Help record and returns it to the calling routine.
        /// </summary>
        /// <param name="commonObject">(Output) The common object that will be filled in with the data that was retrieved.</param>
        /// <returns>The status of the data operation.</returns>
        public BtrStatus StepPrevious(ref Help commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }
        #endregion

        #region GetRecordData()
        /// <summary>
        /// Helper method for the GetList() function.  Retrieves the Common Object representing the current record.
        /// </summary>
        /// <returns>The current Help Common object.</returns>
        private Help GetRecordData()
        {
            Help item = new Help();
            // Copies the current record buffer into a new Help for GetList, which reads it
            // after positioning on each record.
            item.tRecBuffer = _datFile.Record.ValueRaw;
            return item;
        }
        #endregion
        #region ExecuteBtrieveGetOperation()
        /// <summary>
        /// Gets the Common Object of the specified type using the correct Btrieve Operation 
        /// based on the operation specified.
        /// </summary>
        /// <param name="operation">The operation to perform.</param>
        /// <param name="commonObject">The common object to search by and fill-in with result data.</param>
        /// <param name="keyNumber">A keyNumber to search by.</param>
        /// <returns>The status of the Btrieve operation.</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Help commonObject, short keyNumber = 0)
        {
            // Get operations take their search value from the record buffer, so the caller's data
            // is loaded before the call. Step operations take no key number, so keyNumber has no
            // effect for them.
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
            }

            // On failure the object is cleared with tClearRec, so a caller does not keep data from
            // an earlier record after a failed read.
            if (_btrStatus == BtrStatus.Success)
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

        #region Delete()
        /// <summary>
        /// Deletes the current Help record.
        /// </summary>
        /// <param name="commonObject">(Input) The common object to search by and delete data from.</param>
        /// <param name="keyNumber">(Input) The key number to search by when finding the record.</param>
        /// <returns>True when the delete succeeds, false when it fails.</returns>
        /// <remarks>
        /// This method will delete based on the most-recently retrieved data - the received common object's 
        /// data will be irrelevant.
        /// </remarks>
        public bool Delete(Help commonObject, short keyNumber = 0)
        {
            // Exists uses GetEqual, which confirms the record and makes it the current position
            // that DeleteLast then removes. It also replaces the passed object's record data, or
            // clears it when no record matches.
            if (Exists(ref commonObject, keyNumber))
            {
                // DeleteLast acts on the position set by the lookup just above, so no other file
                // operation may run between the two calls.
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.Success)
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
        }
        #endregion Delete()
        #region Insert()
        /// <summary>
        /// Inserts the specified commonObject into the database.
        /// </summary>
        /// <param name="commonObject">(Input, Output) The common object to add and applies changes to.</param>
        /// <returns>The status of the data operation.</returns>
        public BtrStatus Insert(ref Help commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // On failure commonObject is left exactly as passed, unlike the get operations, which
            // clear it.
            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.Success)
            {
                // The buffer is read back after the insert so the object holds what the file
                // returned for the new record.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }
        #endregion Insert()
        #region InsertOrUpdate()
        /// <summary>
        /// Inserts or updates the specified commonObject based on whether or not the record already exists.
        /// </summary>
        /// <param name="commonObject">(Input) The common object to upsert.</param>
        /// <param name="keyNumber">The keyNumber to base the insert or update on.</param>
        /// <returns>True when the record is upserted, false when it fails..</returns>
        public bool InsertOrUpdate(Help commonObject, short keyNumber = 0)
        {
            Help item = new Help();
            // The caller's buffer is copied before Exists runs, because Exists replaces
            // commonObject's record data with the stored record, or clears it when none is found.
            // Without this copy the caller's new values would be lost before the write.
            item.tRecBuffer = commonObject.tRecBuffer;                          // Sets the key structure based on what we are adding/updating.

            if (Exists(ref commonObject, keyNumber))
            {
                // Exists has just positioned the file on the matching record, and Update writes to
                // that current position. Afterwards commonObject holds the stored record as found,
                // not the saved values; only item receives the result of the write.
                return (Update(ref item) == BtrStatus.Success);         // Update
            }
            else
            {
                return (Insert(ref item) == BtrStatus.Success);         // Add
            }
        }
        #endregion InsertOrUpdate()
        #region SaveAndLockMulti()
        /// <summary>
        /// Calls the Save() method for this object using a multi-record lock.
        /// </summary>
        /// <param name="commonObject">(Input) The common object to save.</param>
        /// <param name="keyNumber">(Input) The key number that applies to the common object.</param>
        /// <returns>The Btrieve status of the lock operation.</returns>
        /// <remarks>
        /// Use this method if you will need to lock multiple records while saving your data. 
        /// 
        /// This method Saves the specified object using a Multi-Record Lock.
        /// 
        /// If the Save succeeds and an insert operation was used, a 'GetPosition' call will be issued, followed 
        /// by a 'GetDirect' call with a 'WaitLock' immediately thereafter.
        /// </remarks>
        public BtrStatus SaveAndLockMulti(Help commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.WaitLockMulti);
        }
        #endregion SaveAndLockMulti()
        #region SaveAndLockSingle()
        /// <summary>
        /// Calls the Save() method for this object using a single-record lock.
        /// </summary>
        /// <param name="commonObject">(Input) The common object to save.</param>
        /// <param name="keyNumber">(Input) The key number that applies to the common object.</param>
        /// <returns>The Btrieve status of the lock operation.</returns>
        /// <remarks>
        /// Use this method if you will need to lock a single record while saving your data. 
        /// 
        /// This method Saves the specified object using a Single-Record Lock.
        /// 
        /// If the Save succeeds and an insert operation was used, a 'GetPosition' call will be issued, followed 
        /// by a 'GetDirect' call with a 'WaitLock' immediately thereafter.
        /// </remarks>
        public BtrStatus SaveAndLockSingle(Help commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.WaitLockSingle);
        }
        #endregion SaveAndLockSingle()
        #region Update()
        /// <summary>
        /// Updates a record's information.
        /// </summary>
        /// <param name="commonObject">(Input, Output) The common object to update and applies the changes to.</param>
        /// <returns>The status of the data operation.</returns>
        public BtrStatus Update(ref Help commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // UpdateRecord writes to the file's current position, so a Get or Step that lands on
            // the target record has to come before this call. On failure commonObject keeps the
            // data the caller passed.
            _btrStatus = _datFile.UpdateRecord(-1);

            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        private BtrStatus Save(Help commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // Only None, WaitLockSingle and WaitLockMulti are accepted. Any other op code throws
            // before the record buffer is touched.
            if (lockType != BtrOpCode.None
                && lockType != BtrOpCode.WaitLockSingle
                && lockType != BtrOpCode.WaitLockMulti)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }
            // Both the update and the insert read the record from the file's buffer, so the
            // caller's data is loaded first.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Update versus insert is decided here by the status of whatever operation last ran on
            // this instance, not by a lookup. A successful Get just before this call leads to an
            // update of that record. A failed prior operation leads to an insert.
            if (_btrStatus == BtrStatus.Success)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.Success)
                {
                    // Locking happens only on the insert path; an updated record is not locked
                    // here. The lock call overwrites _btrStatus, so after an insert the returned
                    // value is the lock's status, and a lock conflict surfaces as
                    // RecordLockedException.
                    switch (lockType)
                    {
                        case BtrOpCode.WaitLockSingle:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.WaitLockMulti:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                        default:
                            // Lock Type not specified.  Do nothing.
                            break;
                    }
                }
            }
            return _btrStatus;
        }
        #endregion Save()
        #region LockMultiRecord()
        /// <summary>
        /// Uses the Btrieve Multi-Record Lock operation to lock down the current file 
        /// so no one else can edit the record while we work on it.
        /// </summary>
        /// <param name="commonObject">(Input, Output) The current common object to re-align using its record data.</param>
        /// <param name="keyNumber">The key number to base the lock upon.</param>
        /// <returns>True when the Multi-Record lock succeeds, false if not.</returns>
        /// <remarks>
        /// This lock is not available for all databases.
        /// This method will re-query the DAT File data (base on the record position) to ensure that no 
        /// changes were made to the collection by another user after this local copy was retrieved.
        /// </remarks>
        public bool LockMultiRecord(ref Help commonObject, short keyNumber)
        {
            bool result = false;
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The object takes the file's buffer after the lock call whatever the outcome, so on
            // success it holds the record as it now stands in the file.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // RecordWasLocked is checked before the status, so a conflict with another user throws
            // RecordLockedException rather than returning false. Any other failing status returns
            // false.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            if (_btrStatus == BtrStatus.Success)
            {
                result = true;
            }

            return result;
        }
        #endregion LockMultiRecord()
        #region LockSingleRecord()
        /// <summary>
        /// Uses the Btrieve Single-Record Lock operation to lock down the current record 
        /// so no one else can edit the record while we work on it.
        /// </summary>
        /// <param name="commonObject">(Input, Output) The current common object to re-align using its record data.</param>
        /// <param name="keyNumber">The key number to base the lock upon.</param>
        /// <returns>True when the Single-Record lock succeeds, false if not.</returns>
        /// <remarks>This method will re-query the DAT File data (base on the record position) to ensure that no 
        /// changes were made to the collection by another user after this local copy was retrieved.</remarks>
        public bool LockSingleRecord(ref Help commonObject, short keyNumber)
        {
            bool result = false;
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            // Copied back regardless of the status, as in LockMultiRecord.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // Same order as LockMultiRecord: a lock conflict throws, any other failure returns
            // false.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            if (_btrStatus == BtrStatus.Success)
            {
                result = true;
            }

            return result;
        }
        #endregion LockSingleRecord()
    }
}
