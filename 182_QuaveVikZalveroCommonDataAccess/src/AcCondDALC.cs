using System;
using System.IO;
using System.Collections.Generic;
using QuaveVik.Zalvero.Database;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.DataAccess
{  
	/// <summary>
	/// Class for retrieving, storing, updating, deleting AcCond data from the database.
	/// </summary>
    public class AcCondDALC : _BaseDALC
    {
        public AcCondDALC()
        { 
        }

        /// <summary>
        /// Creates a new instance of the DALC and opens the database file specified in the parameters.
        /// </summary>

        /// <param name="datFileName">Path and filename of the DAT (data) file to open.</param>
        /// <param name="userId">User ID of the person accessing this data.  Used for logging and tracking.</param>		
        /// <param name="enableTimestamp">Specifies whether records will be timestamped.  If False, record data is not read from or saved to the rTrail field.</param>		
        /// <param name="accessMode">Specifies the access mode used to open the file in the database.</param>
        /// <param name="cacheTimeout">The number of milliseconds to wait before clearing all cached data for this DALC. Specify 0 or negative to never clear the cache.</param>
        /// <param name="systemId">SystemID utilized to add to the user ID.  If not sending a system ID, then leave this parameter out.</param>
        public AcCondDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = default(BtrFileMode), int cacheTimeout = -1, string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            switch (_btrStatus)
            {
                case (BtrStatus.Success):
                    // No error - no problem
                    break;
                // A missing file becomes FileNotFoundException; every other non-success status
                // becomes IOException naming the status.
                case (BtrStatus.FileNotFound00):
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }


 
		/// <summary>
		/// Opens a database DAT file with specified AccessMode, CacheTimeout, Timeout, and UserID.
		/// </summary>
		/// <param name="datFileName">Path and filename of the DAT (data) file to open.</param>
		/// <param name="accessMode">Denotes access mode of operation to perform on open of the database DAT file.</param>
		/// <param name="cacheTimeout">Time, in seconds, the DATFile cache data remains valid before re-reading it.  Specify 0 to enforce unlimited cache time.</param>
		/// <param name="enableTimestamp">Specifies whether records will be timestamped.  If False, record data is not read from or saved to the rTrail field.</param>		
		/// <param name="userId">User ID of the person accessing this data.  Used for logging and tracking.</param>
		/// <param name="systemId">SystemID utilized to add to the user ID.  If not sending a system ID, then leave this parameter out.</param>
		public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = default(BtrFileMode), int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
		{
			_btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, -1, -1, -1, -1);
			return _btrStatus;
		}

		/// <summary>
		/// Returns TRUE/FALSE whether the specified Common object data is valid in the database.
		/// </summary>
		/// <param name="commonObject">The Common object to search for in the DAT file.</param>
		/// <param name="keyNumber">Key segment number to search by.</param>
		public bool Exists(ref AcCond commonObject, short keyNumber = 0)
		{
			// Exists is Get under another name and has the same side effect of overwriting or
			// clearing commonObject.
			return Get(ref commonObject, keyNumber);
		}

		/// <summary>
		/// Returns TRUE/FALSE whether the specified Common object data is valid in the database.
		/// </summary>
		/// <param name="commonObject">The Common object to search for in the DAT file.</param>
		/// <param name="keyNumber">Key segment number to search by.</param>
		public bool Get(ref AcCond commonObject, short keyNumber = 0)
		{
			// Any non-success status, not only record not found, gives false; the object then
			// holds the found record or has been cleared.
			return GetEqual(ref commonObject, keyNumber) == BtrStatus.Success;
		}

		/// <summary>
		/// Gets the Common object with the matching data that equals the object's key value.  Returns BTRStatus.Success(Zero) on success.
		/// </summary>
		/// <param name="commonObject">The Common object to search for in the DAT file.</param>
		/// <param name="keyNumber">Key segment number to search by.</param>
		public BtrStatus GetEqual(ref AcCond commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
		}
			
		/// <summary>
		/// Retrieves the first record by the specified key.  Returns BTRStatus.Success(Zero) on success.
		/// </summary>
		/// <param name="commonObject">The Common object to search for in the DAT file.</param>
		/// <param name="keyNumber">Key segment number to search by.</param>
		public BtrStatus GetFirst(ref AcCond commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Retrieves the next record greater than the specified commonObject.  Returns BTRStatus.Success(Zero) on success.
		/// </summary>
		/// <param name="commonObject">The Common object to search for in the DAT file.</param>
		/// <param name="keyNumber">Key segment number to search by.</param>
		public BtrStatus GetGreater(ref AcCond commonObject, short keyNumber = 0)
		{			
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterThan, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Retrieves the next record greater than or equal to the specified commonObject.  Returns BTRStatus.Success(Zero) on success.
		/// </summary>
		/// <param name="commonObject">The Common object to search for in the DAT file.</param>
		/// <param name="keyNumber">Key segment number to search by.</param>
		public BtrStatus GetGreaterOrEqual(ref AcCond commonObject, short keyNumber = 0)
		{			
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterThanOrEqual, ref commonObject, keyNumber);
		}
		
		/// <summary>
		/// Retrieves the last record by the specified key.  Returns BTRStatus.Success(Zero) on success.
		/// </summary>	
		/// <param name="commonObject">The Common object to search for in the DAT file.</param>
		/// <param name="keyNumber">Key segment number to search by.</param>
		public BtrStatus GetLast(ref AcCond commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Retrieves the record less than the specified commonObject.  Returns BTRStatus.Success(Zero) on success.
		/// </summary>
		/// <param name="commonObject">The Common object to search for in the DAT file.</param>
		/// <param name="keyNumber">Key segment number to search by.</param>
		public BtrStatus GetLess(ref AcCond commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLessThan, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Retrieves the record less than or equal to the specified commonObject.  Returns BTRStatus.Success(Zero) on success.
		/// </summary>
		/// <param name="commonObject">The Common object to search for in the DAT file.</param>
		/// <param name="keyNumber">Key segment number to search by.</param>
		public BtrStatus GetLessOrEqual(ref AcCond commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLessThanOrEqual, ref commonObject, keyNumber);
		}

        /// <summary>
        /// Retrieves list of AcCond objects from database where AcCond Object equals keyNumber object.
        /// </summary>
        /// <param name="commonObject">The AcCond object to search for.</param>
        /// <param name="keyNumber">Key number to search by.</param>
        /// <returns>List of AcCond type objects.</returns>
        public List<AcCond> GetList(AcCond commonObject, short keyNumber)
        {
            // The accepted values are -1, for all records, and 0, for records matching
            // commonObject.AccidentNum.
            if (keyNumber < -1) throw new ArgumentOutOfRangeException("keyNumber");

            var myList = new List<AcCond>();
            var addValue = true;
            
            // -1 reads every record in key 0 order and uses no search object; only then may
            // commonObject be null.
            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                if (commonObject == null) throw new ArgumentNullException("commonObject");
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                // Positions on the first record at or after the search key, so matching records
                // are read from there in key order.
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }
            
            // Ends on the first non-success status, such as the end of the file, or once a key 0
            // record stops matching; that status is left in _btrStatus.
            while (_btrStatus == BtrStatus.Success && addValue)
            {
                using (var c = new AcCond())
                {
                    // The key 0 filter compares against this copy of the current record.
                    c.tRecBuffer = _datFile.Record.ValueRaw;
                    switch (keyNumber)
                    {
                        case -1:
                            myList.Add(GetRecordData());
                            break;
                        case 0:
                            if (c.AccidentNum.Trim().ToUpper() == commonObject.AccidentNum.Trim().ToUpper())
                            {
                                myList.Add(GetRecordData());
                            }
                            else
                            {
                                // The loop stops at the first record whose accident number
                                // differs, trimmed and case-insensitively, from the search value,
                                // and records after it are not examined. Example: searching "A12"
                                // from the first A12 over A12, a12, A13, A12 yields two records
                                // and stops at A13.
                                addValue = false;
                            }
                            break;
                        default:
                            // Key numbers above 0 are rejected only once a record has been found;
                            // if the starting positioning fails, the method returns an empty list
                            // without throwing.
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    } // switch

                    // -1 keeps walking on key 0 because it opened with GetFirst(0); other keys
                    // continue on the key they started with.
                    if (keyNumber == -1)
                        _btrStatus = _datFile.GetNext(0);
                    else
                        _btrStatus = _datFile.GetNext(keyNumber);

                } // using
            } // while

            return myList;
        }

		/// <summary>
		/// Retrieves the next record greater than the specified commonObject.  Returns BTRStatus.Success(Zero) on success.
		/// </summary>
		/// <param name="commonObject">The Common object to search for in the DAT file.</param>
		/// <param name="keyNumber">Key segment number to search by.</param>
		public BtrStatus GetNext(ref AcCond commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Retrieves the previous record before the specified commonObject.  Returns BTRStatus.Success(Zero) on success.
		/// </summary>
		/// <param name="commonObject">The Common object to search for in the DAT file.</param>
		/// <param name="keyNumber">Key segment number to search by.</param>
		public BtrStatus GetPrevious(ref AcCond commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
		}
		
		/// <summary>
		/// Fetches a record directly from the table based on the specified BookMark value.  Set(SetBookMark)'s value before using this method.
		/// </summary>
		/// <param name="commonObject">The Common object to search for in the DAT file.</param>
		public BtrStatus GoToBookMark(ref AcCond commonObject)
		{
			// Without a bookmark the object is left untouched and InvalidBookMark is returned.
			if (_datFile.BookmarkIsSet)
			{
				_btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
				if (_btrStatus == BtrStatus.Success)
				{
					commonObject.tRecBuffer = _datFile.Record.ValueRaw;
				}
				else
				{
					// On a failed direct fetch the object is cleared, matching the behaviour of
					// the keyed Get methods.
					commonObject.tClearRec();
				}
				return _btrStatus;
			}
			_btrStatus = BtrStatus.InvalidBookMark;
			return _btrStatus;
		}
		
		/// <summary>
		/// Retrieves the first record based on the current Position.  Returns BTRStatus.Success(Zero) on success.
		/// </summary>
		/// <param name="commonObject">The Common object to search for in the DAT file.</param>
		public BtrStatus StepFirst(ref AcCond commonObject)
		{
			// The 0 is passed only to satisfy the signature; step operations do not use it.
			return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
		}
		
		/// <summary>
		/// Retrieves the last record based on the current Position.  Returns BTRStatus.Success(Zero) on success.
		/// </summary>
		/// <param name="commonObject">The Common object to search for in the DAT file.</param>
		public BtrStatus StepLast(ref AcCond commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
		}
		
		/// <summary>
		/// Retrieves the next record based on the current Position.  Returns BTRStatus.Success(Zero) on success.
		/// </summary>
		/// <param name="commonObject">The Common object to search for in the DAT file.</param>
		public BtrStatus StepNext(ref AcCond commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
		}
		
		/// <summary>
		/// Retrieves the previous record based on the current Position.  Returns BTRStatus.Success(Zero) on success.
		/// </summary>
		/// <param name="commonObject">The Common object to search for in the DAT file.</param>
		public BtrStatus StepPrevious(ref AcCond commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
		}
		
		private AcCond GetRecordData()
		{
			var c = new AcCond();
			c.tRecBuffer = _datFile.Record.ValueRaw;
			return c;
		}

		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref AcCond commonObject, short keyNumber = 0)
		{
			// The caller's buffer serves as the key buffer for the search, so its key fields must
			// be set before any Get call.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			
            switch (operation)
            {
                // Only the listed codes are handled; an unlisted one would leave _btrStatus as the
                // previous call set it. Every caller in this class passes a listed code.
                case BtrOpCode.GetEqual:
					_btrStatus = _datFile.GetEqual(keyNumber);
					break;
                case BtrOpCode.GetFirst:
					_btrStatus = _datFile.GetFirst(keyNumber);
					break;
                case BtrOpCode.GetGreaterThan:
					_btrStatus = _datFile.GetGreater(keyNumber);
					break;
                case BtrOpCode.GetGreaterThanOrEqual:
					_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
					break;
                case BtrOpCode.GetLast:
					_btrStatus = _datFile.GetLast(keyNumber);
					break;
                case BtrOpCode.GetLessThan:
					_btrStatus = _datFile.GetLess(keyNumber);
					break;
                case BtrOpCode.GetLessThanOrEqual:
					_btrStatus = _datFile.GetLessOrEqual(keyNumber);
					break;
				case BtrOpCode.GetNext:
					_btrStatus = _datFile.GetNext(keyNumber);
					break;
                case BtrOpCode.GetPrevious:
					_btrStatus = _datFile.GetPrevious(keyNumber);
					break;
                // Step operations take no key number, so the keyNumber argument plays no part
                // here.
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
			
            // On failure the object is cleared rather than left holding stale data, so callers
            // must check the status before reading fields.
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

		/// <summary>
		/// Deletes the specified AcCond from the database file.  Returns TRUE on success.
		/// </summary>
		/// <param name="commonObject">The Common Object to perform the operation on.</param>
		/// <param name="keyNumber">Key segment number to perform the operation with.</param>
		public bool Delete(AcCond commonObject, short keyNumber = 0)
		{
			if (Exists(ref commonObject, keyNumber))
			{
				// DeleteLast is reached only after Exists has found the matching record; a failed
				// lookup returns false without deleting anything.
				_btrStatus = DeleteLast();
				if (_btrStatus == BtrStatus.Success)
				{
					return true;
				}
				return false;
			}
			return false;
		}
		
		/// <summary>
		/// Inserts a new record into the database file for the specified AcCond.
		/// </summary>
		/// <param name="commonObject">The Common Object to perform the operation on.</param>
		public BtrStatus Insert(ref AcCond commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.InsertRecord();
			// Only on success is the stored buffer copied back; on failure the object keeps the
			// values passed in.
			if (_btrStatus == BtrStatus.Success)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			return _btrStatus; 
		}
		
		/// <summary>
		/// Updates (if already in DAT file) or inserts a new record into the database file for the specified AcCond.
		/// </summary>
		/// <param name="commonObject">The Common Object to perform the operation on.</param>
		/// <param name="keyNumber">Key segment number to perform the operation with.</param>
		public bool InsertOrUpdate(AcCond commonObject, short keyNumber = 0)
		{
			// The copy keeps the caller's values, because Exists overwrites commonObject with the
			// stored record when found and clears it when not; the write must therefore come from
			// localCopy.
			var localCopy = new AcCond();
			localCopy.tRecBuffer = commonObject.tRecBuffer;
			if (Exists(ref commonObject, keyNumber))
				return (Update(ref localCopy) == BtrStatus.Success);
			
			return (Insert(ref localCopy) == BtrStatus.Success);
		}

        /// <summary>
        /// Locks the first record found using the keybuffer (with multiple wait).  If record is locked a new temporary record is automatically created by the Win32 component.  Returns BTRStatus.Success(Zero) on success.
        /// </summary>
        /// <param name="commonObject">The Common object to search for in the DAT file.</param>
        /// <param name="keyNumber">Key segment number to search by.</param>
		public BtrStatus SaveAndLockMulti(AcCond commonObject, short keyNumber = 0)
		{
            return Save(commonObject, keyNumber, BtrOpCode.LockMulti);
		}
		
		/// <summary>
		/// Locks the first record found using the keybuffer (with single wait).  If record is locked a new temporary record is automatically created by the Win32 component.  Returns BTRStatus.Success(Zero) on success.
		/// </summary>
		/// <param name="commonObject">The Common object to search for in the DAT file.</param>
		/// <param name="keyNumber">Key segment number to search by.</param>
		public BtrStatus SaveAndLockSingle(AcCond commonObject, short keyNumber = 0)
		{
		    return Save(commonObject, keyNumber, BtrOpCode.LockSingle);
		}

		/// <summary>
		/// Updates the specified AcCond to the database.
		/// </summary>
		/// <param name="commonObject">The Common Object to perform the operation on.</param>
		public BtrStatus Update(ref AcCond commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.UpdateRecord(-1);
			// Only on success is the stored buffer copied back; on failure the object keeps the
			// values passed in.
			if (_btrStatus == BtrStatus.Success)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			return _btrStatus; 
		}
		
		/// <summary>
		/// Updates (if already in DAT file) or inserts a new record into the database file for the specified database AcCond.
		/// </summary>
		/// <param name="commonObject">The Common Object to perform the operation on.</param>
		/// <param name="keyNumber">Key segment number to perform the operation with.</param>
		/// <param name="lockType">Denotes access mode of lock operation to perform before updating or inserting new record.</param>
		private BtrStatus Save(AcCond commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
		{
			// None, LockSingle and LockMulti are the only accepted lock types; any other opcode
			// throws before the record buffer is touched.
			if (lockType != BtrOpCode.None && lockType != BtrOpCode.LockSingle &&
                lockType != BtrOpCode.LockMulti)
				throw new ArgumentOutOfRangeException("lockType");

			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Which branch runs depends on the status left by the previous call on this instance:
            // Update when it was Success, Insert otherwise. The SaveAndLock methods call straight
            // into Save with no lookup of their own, so whatever call ran last decides whether the
            // record is rewritten or added.
            if (_btrStatus == BtrStatus.Success)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
		        _btrStatus = _datFile.InsertRecord();
		        if (_btrStatus == BtrStatus.Success)
		        {
		            // Only a freshly inserted record is locked; the update branch returns without
		            // taking any lock.
		            switch (lockType)
		            {
		                case BtrOpCode.LockSingle:
		                    LockSingleRecord(ref commonObject, keyNumber);
		                    break;
		                case BtrOpCode.LockMulti:
                            LockMultiRecord(ref commonObject, keyNumber);
		                    break;
		            } // switch
		        } // if
            }

			return _btrStatus;
		}

	    /// <summary>
        /// Locks the first record found using the keybuffer (with multiple wait).  If record is locked a new temporary record is automatically created by the Win32 component.
	    /// </summary>
	    /// <param name="commonObject">The Common Object to perform the operation on.</param>
	    /// <param name="keyNumber">Key segment number to perform the operation with.</param>
	    public bool LockMultiRecord(ref AcCond commonObject, short keyNumber)
	    {
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockMultiRecord(keyNumber);
			// The buffer is copied back whatever the status, so the object reflects the buffer
			// after a failed lock as well.
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			// A lock held elsewhere is raised as RecordLockedException instead of a false return;
			// the buffer has already been copied back by then.
			if (RecordWasLocked)
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			return _btrStatus == BtrStatus.Success; 
	    }

        /// <summary>
        /// Locks the first record found using the keybuffer (with single wait).  If record is locked a new temporary record is automatically created by the Win32 component.
        /// </summary>
        /// <param name="commonObject">The Common Object to perform the operation on.</param>
        /// <param name="keyNumber">Key segment number to perform the operation with.</param>
        public bool LockSingleRecord(ref AcCond commonObject, short keyNumber)
        {            
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockSingleRecord(keyNumber);
			// The buffer is copied back whatever the status, so the object reflects the buffer
			// after a failed lock as well.
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			// A lock held elsewhere is raised as RecordLockedException instead of a false return;
			// the buffer has already been copied back by then.
			if (RecordWasLocked)
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			return _btrStatus == BtrStatus.Success; 
        }
    }
}
