using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    #region Class: BoatMakeDALC
	/// <summary>
	/// Each instance keeps the status of its last file operation in _btrStatus, and Save reads that
	/// value to decide between update and insert, so calls on one instance must not be interleaved.
	/// </summary>
	public class BoatMakeDALC : _BaseDALC
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public BoatMakeDALC()
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="datFileName">Name of the DAT file that should be opened.</param>
		/// <param name="userId">User ID to be used when modifying/creating a record.</param>
		/// <param name="enableTimestamp">Enable or disable the use of the record's timestamp.</param>
		/// <param name="accessMode">Btrieve Access Mode for DAT file.</param>
		/// <param name="cacheTimeout">Time in milliseconds in which records in the cache will be expired.</param>
		public BoatMakeDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
		{
            //
            // Open and traverse the file.
            // Throw error for what ever error we find, but don't handle...let the code that creats this instance try/catch.
            //
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // OpenFile stores its result in _btrStatus. Any status other than OK becomes an
            // exception, so a constructed instance always has the file open.
            switch ( _btrStatus )
            {
                case BtrStatus.OK:
                    break;

                // A missing file gets its own exception type carrying the file name, so callers
                // can tell it apart from other open failures.
                case BtrStatus.FileNotFound:
                    throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);

                default:
                    throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
		}

        /// <summary>
        /// Opens the file using the current settings.  This method should be called after optional properties are initialized.
        /// </summary>
        /// <param name="datFileName">Name of file to be opened.</param>
        /// <returns>Btrieve response code indicating result of operation.  StatusCode.OK indicates success.</returns>
        public BtrStatus OpenFile(String datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, String userId = " ", String systemId = " ")
        {
            // The trailing fixed arguments go to the base open unchanged on every call. The result
            // is stored in _btrStatus so the constructor can read it right after this call
            // returns.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, 130, 138, 142, -1);

            return _btrStatus;
        }

        /// <summary>
        /// Determines whether the record exists using the specified key number or not.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public bool Exists(ref BoatMake commonObject, short keyNumber = 0)
        {
            // Exists is exactly Get. On success commonObject holds the stored record, and on a
            // miss it is cleared.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets a specific record using the common object for search criteria.
        /// </summary>
        /// <param name="commonObject">Common oject that contains the key/s used for BtrieveGetEqual.</param>
        /// <returns>True if the record was retrieved successfully.  False if no record was found or there was some kind of error.</returns>
        public bool Get(ref BoatMake commonObject, short keyNumber = 0)
        {
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.OK);            
        }

        /// <summary>
        /// Retrieves the first instance of a record in the specified orientor.
        /// </summary>
        /// <param name="orientor">Unsigned character indexed buffer which holds the record.</param>
        /// <param name="keyNumber">KeyNumber of index to be used.</param>
        /// <returns>The first instance of a record in the specified orientor.</returns>
        public BtrStatus GetEqual(ref BoatMake commonObject, short keyNumber = 0)
        {
            // GetEqual on the chosen key needs the object's key fields filled in. On success the
            // object receives the whole stored record.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the first instance of a record in the specified orientor.
        /// </summary>
        /// <param name="orientor">Unsigned character indexed buffer which holds the record.</param>
        /// <param name="keyNumber">KeyNumber of index to be used.</param>
        /// <returns>The first instance of a record in the specified orientor.</returns>
        public BtrStatus GetFirst(ref BoatMake commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the greater instance of a record in the specified orientor.
        /// </summary>
        /// <param name="orientor">Unsigned character indexed buffer which holds the record.</param>
        /// <param name="keyNumber">KeyNumber of index to be used.</param>
        /// <returns>The greater instance of a record in the specified orientor.</returns>
        public BtrStatus GetGreater(ref BoatMake commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the greater or equal record in the specified orientor.
        /// </summary>
        /// <param name="orientor">Unsigned character indexed buffer which holds the record.</param>
        /// <param name="keyNumber">KeyNumber of index to be used.</param>
        /// <returns>The greater or equals record in the specified orientor.</returns>
        public BtrStatus GetGreaterOrEqual(ref BoatMake commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the last instance of a record in the specified orientor.
        /// </summary>
        /// <param name="orientor">Unsigned character indexed buffer which holds the record.</param>
        /// <param name="keyNumber">KeyNumber of index to be used.</param>
        /// <returns>The last instance of a record in the specified orientor.</returns>
        public BtrStatus GetLast(ref BoatMake commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the less instance of a record in the specified orientor.
        /// </summary>
        /// <param name="orientor">Unsigned character indexed buffer which holds the record.</param>
        /// <param name="keyNumber">KeyNumber of index to be used.</param>
        /// <returns>The less instance of a record in the specified orientor.</returns>
        public BtrStatus GetLess(ref BoatMake commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }
      
        /// <summary>
        /// Retrieves the less or equal instance of a record in the specified orientor.
        /// </summary>
        /// <param name="orientor">Unsigned character indexed buffer which holds the record.</param>
        /// <param name="keyNumber">KeyNumber of index to be used.</param>
        /// <returns>The less or equal instance of a record in the specified orientor.</returns>
        public BtrStatus GetLessOrEqual(ref BoatMake commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
		/// Gets a list of records that contain the same common property values of the common object passed in. 
		/// It will skip other properties that are empty and will only look for property values that are not empty.  
		/// This search is the same as calling BtrieveGetFirst/Next.
		/// </summary>
		/// <param name="commonObject">Record data common object to be used for getting a list.</param>
        /// <param name="keyNumber">KeyNumber of index to be used.  Use -1 for sequential traversal (i.e., no key algorithm).</param>
		/// <returns>True when the request has been completed successfully. This includes a whether a list if any data is returned or not. False will be returned on a major error.</returns>
        public List<BoatMake> GetList(BoatMake commonObject, short keyNumber)
        {
            // -1 selects the unkeyed listing. Any lower value is rejected before the file is
            // touched.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber"); //can't exists if data is not being sent
            }

            List<BoatMake> _dataList = new List<BoatMake>();

            bool valid = true;

            // With -1 there is no filter, so commonObject may be null. The walk starts at the
            // first entry of key 0, and the list comes back in key 0 order.
            if (keyNumber == -1)
            {
                // The record buffer is not seeded here, because GetFirst does not need a key
                // value.
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                // Keyed listings need the object, because its key fields are both the start point
                // and the match value.
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject"); // can't exists if data is not being sent
                }

                // Seeding the record buffer with the search values makes GetGreaterOrEqual land on
                // the first record whose key is at or after them.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // Records arrive in key order, so matching records sit together and the first
            // non-match ends the scan. If the first fetch fails, an empty list is returned without
            // error.
            while (_btrStatus == BtrStatus.OK && valid)
            {
                // temp only decodes the raw buffer so its key fields can be compared.
                using (BoatMake temp = new BoatMake())
                {
                    temp.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1: //retrieves a sequential list of all records
                            _dataList.Add(GetRecordData());
                            break;
                        case 0:
						    // Comparison ignores case and surrounding spaces. For example, " abc"
						    // in the file matches "ABC " in the search object.
						    if (temp.BoatID.Trim().ToUpper() == commonObject.BoatID.Trim().ToUpper())
						    {
                                _dataList.Add(GetRecordData());
                            }
						    else 
						    {
							    valid = false;
						    }
							break;
                        case 1:
						    if (temp.BoatCode.Trim().ToUpper() == commonObject.BoatCode.Trim().ToUpper())
						    {
                                _dataList.Add(GetRecordData());
                            }
						    else 
						    {
							    valid = false;
						    }
							break;
                        case 2:
						    if (temp.BoatName.Trim().ToUpper() == commonObject.BoatName.Trim().ToUpper())
						    {
                                _dataList.Add(GetRecordData());
                            }
						    else 
						    {
							    valid = false;
						    }
							break;
                        case 3:
						    if (temp.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper())
						    {
                                // An empty ModifiedTime in the search object matches any time on
                                // that date. When a time is given, the first record on that date
                                // with a different time ends the scan.
                                if (temp.ModifiedTime.Trim().ToUpper() == commonObject.ModifiedTime.Trim().ToUpper() || string.IsNullOrEmpty(commonObject.ModifiedTime.Trim()))
                                {
                                    _dataList.Add(GetRecordData());
                                }
                                else
                                {
                                    valid = false;
                                }
                            }
						    else 
						    {
							    valid = false;
						    }
							break;
                        // A key number above 3 throws only once a record has been fetched. If the
                        // first fetch fails, the method returns an empty list instead.
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");                    
					}
				}

                // Sequential mode keeps stepping key 0, matching the GetFirst(0) it started with.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    // The same key as the start keeps the walk in that index's order, which the
                    // early stop at a non-match depends on.
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }                

            return _dataList;
        }

        /// <summary>
        /// Retrieves the next instance of a record in the specified orientor.
        /// </summary>
        /// <param name="orientor">Unsigned character indexed buffer which holds the record.</param>
        /// <param name="keyNumber">KeyNumber of index to be used.</param>
        /// <returns>The next instance of a record in the specified orientor.</returns>
        public BtrStatus GetNext(ref BoatMake commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the previous instance of a record in the specified orientor.
        /// </summary>
        /// <param name="orientor">Unsigned character indexed buffer which holds the record.</param>
        /// <param name="keyNumber">KeyNumber of index to be used.</param>
        /// <returns>The previous instance of a record in the specified orientor.</returns>
        public BtrStatus GetPrevious(ref BoatMake commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

		/// <summary>
        /// Retrieves the record located at the internal bookmark/position marker.
        /// </summary>
        /// <param name="commonObject">The common object to receive the record data. If no record is found, it will be cleared.</param>
        /// <returns>The operation status of the request.</returns>
        public BtrStatus GoToBookMark(ref BoatMake commonObject)
        {
			// Without a bookmark the object is left untouched and InvalidPosition is returned and
			// stored.
			if (_datFile.BookmarkIsSet)
            {
                // The saved key number is passed along with the bookmark, so the current index
                // becomes the one in use when the bookmark was taken.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

                if ( _btrStatus == BtrStatus.OK )
				{
					commonObject.tRecBuffer = _datFile.Record.ValueRaw;
				}
				else
				{
					commonObject.tClearRec();
				}

                return _btrStatus;
			}

			_btrStatus = BtrStatus.InvalidPosition;
            return _btrStatus;
        }

        /// <summary>
        /// Returns the first record in the file by calling step procedures.
        /// </summary>
        /// <param name="commonObject">Record object to receive the retrieved record.</param>
        /// <returns>The operation status of the request.</returns>
        public BtrStatus StepFirst(ref BoatMake commonObject)
        {
            // Step operations walk the file without an index, so the key number passed here is
            // never used.
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
		}

        /// <summary>
        /// Retrieves the last record in the file by calling step procedures.
        /// </summary>
        /// <param name="commonObject">Record object to receive the retrieved record.</param>
        /// <returns>The operation status of the request.</returns>
        public BtrStatus StepLast(ref BoatMake commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
        }

        /// <summary>
        /// Retrieves the next record in the file after calling step procedures.
        /// </summary>
        /// <param name="commonObject">Record object to receive the retrieved record.</param>
        /// <returns>The operation status of the request.</returns>
        public BtrStatus StepNext(ref BoatMake commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
        }

        /// <summary>
        /// Retrieves the previous record in the file after calling step procedures.
        /// </summary>
        /// <param name="commonObject">Record object to receive the retrieved record.</param>
        /// <returns>The operation status of the request.</returns>
        public BtrStatus StepPrevious(ref BoatMake commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
        }

        /// <summary>
        /// Gets the record data currently in the common buffer.
        /// </summary>
        /// <returns>A new common object loaded with data from the common buffer.</returns>
        private BoatMake GetRecordData()
        {
            BoatMake record = new BoatMake();
            record.tRecBuffer = _datFile.Record.ValueRaw;
            return record;
        }

        /// <summary>
        /// Executes the specified Btrieve GetXXX operation.
        /// 
        /// This method should only be used for methods that perform a get operation.
        /// </summary>
        /// <param name="operation">The Btrieve operation code to execute.</param>
        /// <param name="commonObject">The common object to receive the data retrieved.</param>
        /// <param name="keyNumber">The key number indicating which index to use.</param>
        /// <returns>The resulting operation status code.</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref BoatMake commonObject, short keyNumber = 0)
        {
            // Every get first loads the object's buffer into the file record, because keyed
            // operations read their key value from it. commonObject must not be null, even for the
            // Step operations, which ignore keys.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            #region "Database Operation"
            // Any operation code not listed here leaves _btrStatus as the previous call set it,
            // and the result handling below acts on that older status.
            switch(operation)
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
                //when using the step methods, we're not indexed so we don't need to specify key numnber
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
            #endregion

            // On failure the object is cleared. A failed GetEqual therefore wipes the key values
            // the caller put in, and the caller must set them again before retrying.
            if ( _btrStatus == BtrStatus.OK )
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			else
			{
				commonObject.tClearRec();
			}

            return _btrStatus;
        }

        #region "Insert/Update/Delete"
        
        /// <summary>
        /// Deletes the specified record from the database if the current position matches the record specified.
        /// </summary>
        /// <param name="commonObject">The common object representing the record to be deleted.</param>
        /// <param name="keyNumber">Key number indicating index to be used for the get request.</param>
        /// <returns>True if the delete was successful.  False if the object could not be deleted because it wasn't found or some other error occurred.</returns>
        public bool Delete(BoatMake commonObject, short keyNumber = 0)
        {
            // Exists positions the file on the matching record, and DeleteLast relies on that
            // position. On a miss the passed object has tClearRec called on it and nothing is
            // deleted.
            if ( Exists(ref commonObject, keyNumber) )
            {
                _btrStatus = DeleteLast();

                if ( _btrStatus == BtrStatus.OK )
                {
                    return true;
                }

                return false;
            }

            return false;
        }

        /// <summary>
        /// Inserts the common object's record into the database and updates the common buffer with the inserted record data.
        /// </summary>
        /// <param name="commonObject">The common object to be inserted into the database.</param>
        /// <returns>Resulting correct status of object insertion.</returns>
        public BtrStatus Insert(ref BoatMake commonObject)
        {
            // Insert writes whatever the object's buffer holds. Only on success is the buffer
            // taken back, so the object reflects the record as it stands after the insert.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();

            if ( _btrStatus == BtrStatus.OK )
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Updates the specified record by replacing field values within the existing record.
        /// </summary>
        /// <param name="commonObject">The record to be updated/inserted (based on existing or not).</param>
        /// <returns>True if the operation was successful.  False if the record wasn't found, it could not be changed or some other error occurred.</returns>
        public bool InsertOrUpdate(BoatMake commonObject, short keyNumber = 0)
        {
            // The caller's data is copied first because Exists overwrites commonObject with the
            // stored record, or clears it on a miss. The copy keeps the new values to be written.
            BoatMake record = new BoatMake();
            record.tRecBuffer = commonObject.tRecBuffer;

            if (Exists(ref commonObject, keyNumber) )
            {
                // Update acts on the position that Exists just established, so no other file call
                // may run between the two.
                return (Update(ref record) == BtrStatus.OK);
            }
            else
            {
                return (Insert(ref record) == BtrStatus.OK);
            }
        }

        /// <summary>
        /// Saves the details of the common object record using a MULTIPLE lock, deferring locking the record until an inserting occurs.
        /// </summary>
        /// <param name="commonObject">The record to be updated/inserted (based on existing or not).</param>
        /// <param name="keyNumber">The key number indicating which index to use when determining if we're going to update or insert.</param>
        /// <returns>Resulting correct status of object insert or update.</returns>
        public BtrStatus SaveAndLockMulti(BoatMake commonObject, short keyNumber = 0)
        {
            // The multi lock is applied only when Save ends up inserting.
            return Save(commonObject, keyNumber, BtrOpCode.SaveAndUnlockMulti);
        }

        /// <summary>
        /// Saves the details of the common object record using a SINGLE lock, locking the specified record before the operation.
        /// </summary>
        /// <param name="commonObject">The record to be updated/inserted (based on existing or not).</param>
        /// <returns>Resulting correct status of object insert or update.</returns>
        public BtrStatus SaveAndLockSingle(BoatMake commonObject, short keyNumber = 0)
        {
            // The single lock is likewise applied only after an insert. An existing record is
            // updated without a lock.
            return Save(commonObject, keyNumber, BtrOpCode.SaveAndUnlockSingle);
        }

        /// <summary>
        /// Updates the record at the current position with the common object's record data.
        /// </summary>
        /// <param name="commonObject">The common object holding the record data.</param>
        /// <returns>Resulting correct status of object update.</returns>
        public BtrStatus Update(ref BoatMake commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The update replaces the record at the current position, so a get or lock on this
            // record must come right before it.
            _btrStatus = _datFile.UpdateRecord(-1);

            if ( _btrStatus == BtrStatus.OK )
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Saves the details of the common object record, using the specified lock if any to lock the record when an insert occurs.
        /// </summary>
        /// <param name="commonObject">The record to be updated/inserted (based on existing or not).</param>
        /// <param name="keyNumber">The key number indicating which index to use when determining if we're going to update or insert.</param>
        /// <param name="lockType">A response indicating the lock type to use when inserting: Specify None to simply save/replace without locking, any other value can be used to indicate locking is required.</param>
        /// <returns>Operational status of save operation.</returns>
        private BtrStatus Save(BoatMake commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.Undefined)
        {
            // Only these three codes are accepted. Anything else throws before the file record is
            // touched.
            switch(lockType)
            {
                    case BtrOpCode.Undefined:
                    case BtrOpCode.SaveAndUnlockSingle:
                    case BtrOpCode.SaveAndUnlockMulti:
                        break;
                    default:
                        throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
 
            //
            // If the record exists, replace it...
            if ( _btrStatus == BtrStatus.OK )
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            //
            // If it doesn't exists, insert it...
            //
            else
            {
                _btrStatus = _datFile.InsertRecord();

                //
                // If it's inserted and a lock is required, do it now...
                //
                if ( _btrStatus == BtrStatus.OK )
                {
                    // Locking only follows a successful insert; the update path never locks. The
                    // lock call overwrites _btrStatus, so Save then returns the lock's status. A
                    // RecordLockedException thrown here leaves the inserted record in the file.
                    switch ( lockType )
                    {
                        case BtrOpCode.SaveAndUnlockSingle:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.SaveAndUnlockMulti:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                   }
                }
            }

            return _btrStatus;
        }
        #endregion

        #region "Record lock/unlock methods"
		public bool LockMultiRecord(ref BoatMake commonObject, short keyNumber)
		{
            // The buffer is copied back whatever the status is, so after a failed lock the object
            // holds whatever the file record contains.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			// A record held elsewhere raises RecordLockedException rather than returning false.
			// False covers only other failures.
			if ( RecordWasLocked )
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}
			
			return ( _btrStatus == BtrStatus.OK );
		}

		public bool LockSingleRecord(ref BoatMake commonObject, short keyNumber)
		{
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			if ( RecordWasLocked )
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}
			
			return ( _btrStatus == BtrStatus.OK );
		}
        #endregion
	}

    #endregion
}
