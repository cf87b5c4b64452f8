using System;
using System.IO;
using System.Collections.Generic;

using QuaveVik.Zalvero.Database;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
	// DALC accessRights = "CRUD"
    public class  VehInvDALC : _BaseDALC
	{
		#region Constructors
		// Do not place get procedures in a constructor.  This will cause the Get to happen anytime the class is constructed.
		/// <summary>
		///  Default constructor.  Does not open any files.
		/// </summary>
		public VehInvDALC():base() { }

        /// <summary>
        /// Constructor.  Creates a class of type VehInvDALC and opens the requested file.
        /// </summary>
        /// <param name="datFileName">The filename to open.</param>
        /// <param name="userId">UserID under which the file should be opened.</param>
        /// <param name="accessMode">The access mode in which the file should be opened.</param>
        /// <param name="cacheTimeout">The amount of time that the file should remain cached after it is needed.  BaseDATFile.NO_CACHE_TIMEOUT will force the file to close immediately after the object is disposed.</param>
        /// <param name="enableTimestamp">True to enable timestamping for the file.  False to disable timestamping.  If your files do not have timestamp capabilities, set this to false.</param>
        /// <param name="systemId">The workstation ID to use when opening the file.</param>
        public VehInvDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
            : this()
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // Any status other than OK throws, so no half-opened instance is returned.
            // FILE_NOT_FOUND gets its own exception type, which lets callers tell a missing file
            // from other open failures.
            switch (_btrStatus)
            {
                case BtrStatus.BTR_STATUS_OK:
                break;

                case BtrStatus.BTR_STATUS_FILE_NOT_FOUND:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                    
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }
		#endregion

		#region FileOpertations
		/// <summary>
		/// Opens the specified file with the specified options.
		/// </summary>
        /// <param name="datFileName">The filename to open.</param>
        /// <param name="accessMode">The access mode to open the file with. (Normal, Readonly, Large Record)</param>
        /// <param name="cacheTimeout">The amount of time that the file should remain cached after it is needed.  BaseDATFile.NO_CACHE_TIMEOUT will force the file to close immediately after the object is disposed.</param>
        /// <param name="enableTimestamp">True to enable timestamping for the file.  False to disable timestamping.  If your files do not have timestamp capabilities, set this to false.</param>
        /// <param name="userId">UserID under which the file should be opened.</param>
        /// <param name="systemId">The workstation ID to use when opening the file.</param>
		/// <returns>value of <see cref="_btrStatus"/></returns>
		/// <exception cref="DALC_COMException" />
		/// <exception cref="BtrieveException" />
		public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
		{
            // The result is stored in _btrStatus as well as returned, and the constructor reads it
            // from there. The fixed numbers are forwarded to the base overload as they stand.
            return _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId,
									systemId, 289, 297, 
									301, -1, 
									308, 316, 320, -1);
		}
		#endregion

		#region Retrieve Access Routines
		/// <summary>
		/// Determines if a record exists in the DAT File for the record provided
		/// </summary>
		/// <param name="commonObject">The record being searched for</param>
		/// <param name="keyNumber"> The key on which you wish to search</param>
		/// <returns><c>true if the record exists; otherwise, <c>false</c>.</returns>
		public bool Exists(ref VehInv commonObject, short keyNumber = 0)
		{
			// Exists is a full Get. On a hit commonObject is overwritten with the stored record,
			// and on a miss it is cleared.
			return Get(ref commonObject, keyNumber);
		}

		/// <summary>
		/// Retrieves the equal matching record.
		/// </summary>
		/// <param name="keyNumber">The key number.</param>
		/// <param name="commonObject">The common object.</param>
		/// <returns><c>true if the record exists; otherwise, <c>false</c>.</returns>
		public bool Get(ref VehInv commonObject, short keyNumber = 0)
		{
			// Any status other than OK reads as false, so a missing record and a read error look
			// the same to the caller.
			return (GetEqual(ref commonObject, keyNumber) == BtrStatus.BTR_STATUS_OK);
		}

		public BtrStatus GetEqual(ref VehInv commonObject, short keyNumber = 0)
		{
            return ExecuteBtrieveGetOperation(BtrOpCode.BTR_OP_GET_EQUAL, ref commonObject, keyNumber);
		}
				
		public BtrStatus GetFirst(ref VehInv commonObject, short keyNumber = 0)
		{
            return ExecuteBtrieveGetOperation(BtrOpCode.BTR_OP_GET_FIRST, ref commonObject, keyNumber);
		}

		public BtrStatus GetGreater(ref VehInv commonObject, short keyNumber = 0)
		{
            return ExecuteBtrieveGetOperation(BtrOpCode.BTR_OP_GET_GREATER, ref commonObject, keyNumber);
		}
				
		public BtrStatus GetGreaterOrEqual(ref VehInv commonObject, short keyNumber = 0)
		{
            return ExecuteBtrieveGetOperation(BtrOpCode.BTR_OP_GET_GREATEROREQUAL, ref commonObject, keyNumber);
		}
				
		public BtrStatus GetLast(ref VehInv commonObject, short keyNumber = 0)
		{
            return ExecuteBtrieveGetOperation(BtrOpCode.BTR_OP_GET_LAST, ref commonObject, keyNumber);
		}

		public BtrStatus GetLess(ref VehInv commonObject, short keyNumber = 0)
		{
            return ExecuteBtrieveGetOperation(BtrOpCode.BTR_OP_GET_LESS, ref commonObject, keyNumber);
		}

		public BtrStatus GetLessOrEqual(ref VehInv commonObject, short keyNumber = 0)
		{
            return ExecuteBtrieveGetOperation(BtrOpCode.BTR_OP_GET_LESSOREQUAL, ref commonObject, keyNumber);
		}

        /// <summary>
        /// Returns a list of matching records starting form the current record.
        /// </summary>
        /// <param name="commonObject">The common object containing the match parameters.</param>
        /// <param name="keyNumber">The key number to use in the search.</param>
        /// <returns></returns>
        public List<VehInv> GetList(VehInv commonObject, short keyNumber)
        {
            // -1 lists every record in the file, and 0 lists the range that starts at
            // commonObject's key value. A key above 0 passes this check but throws once the first
            // record is read; if no record is found it returns an empty list instead.
            if (keyNumber < -1) { throw new ArgumentOutOfRangeException("keyNumber"); }

            var allRecords = new List<VehInv>();
            var doAdd = true;

            // -1 means to find all records in the file.
            if (keyNumber == -1)
            {
                // This call takes no key number, and the walk below advances with a keyless
                // GetNext to match it.
                _btrStatus = _datFile.GetFirst();
            }
            else
            {
                // commonObject serves only as the search key, so it may be null when keyNumber is
                // -1.
                if (commonObject == null) { throw new ArgumentNullException("commonObject"); }

                // The search value is read from the record buffer, so commonObject's key fields
                // must be filled before the call.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            while (_btrStatus == BtrStatus.BTR_STATUS_OK && doAdd)
            {
                using (var currentRecord = new VehInv())
                {
                    // currentRecord is used only for comparison; the returned entries are built by
                    // GetRecordData.
                    currentRecord.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1:
                            // Don't break, have to read through the rest of the file.
                            allRecords.Add(GetRecordData());
                            break;
                        case 0:
                            // The key 0 range ends at the first record whose InvestigativeNum
                            // differs, compared trimmed and case-insensitive. For example, a
                            // search value of "ab12 " also matches a stored "AB12".
                            if (currentRecord.InvestigativeNum.Trim().ToUpper() != commonObject.InvestigativeNum.Trim().ToUpper())
                            {
                                doAdd = false;
                            }
                            else
                            {
                            // A blank Seq accepts every Seq under the same InvestigativeNum. A
                            // filled Seq stops the walk at the first record with a different Seq,
                            // so only the run of records with that Seq is returned.
                            if ((commonObject.Seq.Trim().ToUpper() == currentRecord.Seq.Trim().ToUpper()) || (string.IsNullOrEmpty(commonObject.Seq.Trim())))
                                {
                                    allRecords.Add(GetRecordData());
                            }
                            else
                            {
                                // End of matching range - break.
                                doAdd = false;
                            }
                            }
                            
                            break;

                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }

                // if the user wants all records, then we have to get The Next file, otherwise, just the next record on the keynumber
                switch (keyNumber)
                {
                    case -1:
                        // record was already added earlier for this usage.
                        _btrStatus = _datFile.GetNext();
                        break;

                    default:
                        // Stepping on the same key keeps records in key order, so the first record
                        // that does not match marks the end of the range.
                        _btrStatus = _datFile.GetNext(keyNumber);
                        break;
                }
            }

            return allRecords;
        }

		/// <summary>
		/// Retrieves the next matching record in reference to the current record.
		/// </summary>
		/// <param name="keyNumber">The key number.</param>
		/// <param name="commonObject">The common object containing the current record.</param>
		/// <returns></returns>
		public BtrStatus GetNext(ref VehInv commonObject, short keyNumber = 0)
		{
            return ExecuteBtrieveGetOperation(BtrOpCode.BTR_OP_GET_NEXT, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Retrieves the preceding matching record in reference to the current record.
		/// </summary>
		/// <param name="commonObject">The common object containing the current record.</param>
		/// <param name="keyNumber">The key number.</param>
		/// <returns></returns>
		public BtrStatus GetPrevious(ref VehInv commonObject, short keyNumber = 0)
		{
            return ExecuteBtrieveGetOperation(BtrOpCode.BTR_OP_GET_PREVIOUS, ref commonObject, keyNumber);
		}

		#endregion


		#region Bookmarks
		/// <summary>
		/// Retrieves the row refered to by the bookmark.
		/// </summary>
		/// <param name="commonObject">The common object.</param>
		/// <returns></returns>
		public BtrStatus GoToBookMark(ref VehInv commonObject)
		{
			// Without a bookmark, INVALID_RECORD_ADDRESS is returned and the caller's object is
			// left as it was. If the jump fails, the object is cleared.
			if (_datFile.BookmarkIsSet)
			{
				_btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
				if (_btrStatus == BtrStatus.BTR_STATUS_OK)
				{
					commonObject.tRecBuffer = _datFile.Record.ValueRaw;
					return _btrStatus;
				}
				else
				{
					commonObject.tClearRec();
				}
			}
			else
			{
				// no bookmark is set, return an invalid record address
				_btrStatus = BtrStatus.BTR_STATUS_INVALID_RECORD_ADDRESS;
				return _btrStatus;
			}
			return _btrStatus;
		}
		#endregion


		#region Step Access Routines

		/// <summary>
		/// Retrieves the first record in the Btrieve file.
		/// </summary>
		/// <param name="commonObject">The common object.</param>
		/// <returns></returns>
		public BtrStatus StepFirst(ref VehInv commonObject)
		{
            return ExecuteBtrieveGetOperation(BtrOpCode.BTR_OP_STEP_FIRST, ref commonObject);
		}

		/// <summary>
		/// Retrieves the last record in the Btrieve file.
		/// </summary>
		/// <param name="commonObject">The common object.</param>
		/// <returns></returns>
		public BtrStatus StepLast(ref VehInv commonObject)
		{
            return ExecuteBtrieveGetOperation(BtrOpCode.BTR_OP_STEP_LAST, ref commonObject);
		}

		/// <summary>
		/// Retrieves the next record in the Btrieve file.
		/// </summary>
		/// <param name="commonObject">The common object.</param>
		/// <returns></returns>
		public BtrStatus StepNext(ref VehInv commonObject)
		{
            return ExecuteBtrieveGetOperation(BtrOpCode.BTR_OP_STEP_NEXT, ref commonObject);
        }
        
		/// <summary>
		/// Retrieves the preceding record in the Btrieve file.
		/// </summary>
		/// <param name="commonObject">The common object.</param>
		/// <returns></returns>
		public BtrStatus StepPrevious(ref VehInv commonObject)
		{
            return ExecuteBtrieveGetOperation(BtrOpCode.BTR_OP_STEP_PREVIOUS, ref commonObject);
		}
		#endregion

        /// <summary>
        /// Builds a VehInv from the record the file is currently positioned on, so it must run
        /// right after a successful read.
        /// </summary>
        private VehInv GetRecordData()
        {
            var commonObject = new VehInv();
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return commonObject;
        }

		#region Private Methods

        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref VehInv commonObject, short keyNumber = 0)
		{
			// The caller's buffer is loaded first because key-based gets read the search value
			// from the record buffer. Step operations ignore it.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // The public methods of this class pass only the codes listed here. Any other code
            // leaves _btrStatus as it was.
            switch (operation)
            {
                case BtrOpCode.BTR_OP_GET_EQUAL:
                    _btrStatus = _datFile.GetEqual(keyNumber);
                    break;
                
                case BtrOpCode.BTR_OP_GET_FIRST:
                    _btrStatus = _datFile.GetFirst(keyNumber);
                    break;
                
                case BtrOpCode.BTR_OP_GET_GREATER:
                    _btrStatus = _datFile.GetGreater(keyNumber);
                    break;
                
                case BtrOpCode.BTR_OP_GET_GREATEROREQUAL:
                    _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                    break;
                
                case BtrOpCode.BTR_OP_GET_LAST:
                    _btrStatus = _datFile.GetLast(keyNumber);
                    break;
                
                case BtrOpCode.BTR_OP_GET_LESS:
                    _btrStatus = _datFile.GetLess(keyNumber);
                    break;
                
                case BtrOpCode.BTR_OP_GET_LESSOREQUAL:
                    _btrStatus = _datFile.GetLessOrEqual(keyNumber);
                    break;
                
                case BtrOpCode.BTR_OP_GET_NEXT:
                    _btrStatus = _datFile.GetNext(keyNumber);
                    break;
                
                case BtrOpCode.BTR_OP_GET_PREVIOUS:
                    _btrStatus = _datFile.GetPrevious(keyNumber);
                    break;

                case BtrOpCode.BTR_OP_STEP_FIRST:
                    _btrStatus = _datFile.StepFirst();
                    break;
                
                case BtrOpCode.BTR_OP_STEP_LAST:
                    _btrStatus = _datFile.StepLast();
                    break;
                
                case BtrOpCode.BTR_OP_STEP_NEXT:
                    _btrStatus = _datFile.StepNext();
                    break;
                
                case BtrOpCode.BTR_OP_STEP_PREVIOUS:
                    _btrStatus = _datFile.StepPrevious();
                    break;
            }

            // On failure the caller's object is cleared, so after a miss its search values are
            // gone and must be filled again before a retry.
            if (_btrStatus == BtrStatus.BTR_STATUS_OK)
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



        public  bool  Delete(VehInv commonObject, short keyNumber = 0)
        {
            // Exists positions the file on the matching record, and DeleteLast removes whichever
            // record was read last. No other file operation may run between the two calls.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.BTR_STATUS_OK)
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

        #region InsertUpdate

        /// <summary>
        /// Inserts the specified common object.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <returns></returns>
        public BtrStatus Insert(ref VehInv commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.BTR_STATUS_OK)
            {
                // On success the buffer is copied back, so the caller sees the record as it was
                // stored.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Inserts or updates the record based on existing the existence of the record.
        /// </summary>
        /// <param name="commonObject">The Record to insert.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns><c>true if the record exist; otherwise, <c>false</c>.</returns>
        public bool InsertOrUpdate(VehInv commonObject, short keyNumber = 0)
        {
            // create a copy to allow Get operation to not destory the original
            var copyObject = new VehInv();
            // Exists writes the stored record into commonObject on a hit and clears it on a miss.
            // The caller's values survive only in this copy, and the copy is what gets written.
            copyObject.tRecBuffer = commonObject.tRecBuffer;

            if (Exists(ref commonObject, keyNumber))
            {
                return Update(ref copyObject) == BtrStatus.BTR_STATUS_OK;
            }
            return Insert(ref copyObject) == BtrStatus.BTR_STATUS_OK;
        }

        /// <summary>
        /// Inserts or updates and locks multi.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns></returns>
        public BtrStatus SaveAndLockMulti(VehInv commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.BTR_OP_GET_EQUAL_LOCK_MULTI);
        }

        /// <summary>
        /// Inserts or updates and locks single.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns></returns>
        public BtrStatus SaveAndLockSingle(VehInv commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.BTR_OP_GET_EQUAL_LOCK_SINGLE);
        }

        /// <summary>
        /// Updates the specified object.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <returns></returns>
        public BtrStatus Update(ref VehInv commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The update applies to the record the file is currently positioned on, so a
            // successful Get of the same record must come first. -1 is forwarded as it stands.
            _btrStatus = _datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.BTR_STATUS_OK)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }
        #endregion


        #region Locking
        /// <summary>
        /// Saves the specified object.
        /// </summary>
        /// <param name="commonObject">The common object to save.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <param name="lockType">Type of the lock.</param>
        /// <returns>value of <see cref="_btrStatus"/></returns>
        /// <exception cref="ArgumentOutOfRangeException">If the lockType is invalid.</exception>
        private BtrStatus Save(VehInv commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.BTR_OP_INVALID)
        {
            // BTR_OP_INVALID means save without locking. Any other code apart from the two lock
            // codes is rejected before the file is touched.
            if (lockType != BtrOpCode.BTR_OP_INVALID && lockType != BtrOpCode.BTR_OP_GET_EQUAL_LOCK_SINGLE && lockType != BtrOpCode.BTR_OP_GET_EQUAL_LOCK_MULTI)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            
            // Update or insert is chosen from the status left by the last operation run on this
            // object, not from a fresh lookup. A caller must run a successful Get for the same
            // record just before this, so the file is positioned on it. Any earlier failure,
            // including a simple miss, leads to an insert.
            if (_btrStatus == BtrStatus.BTR_STATUS_OK)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.BTR_STATUS_OK)
                {
                    // A lock is taken only after a fresh insert; the update path takes no new
                    // lock. The lock methods find the record again by key, so keyNumber must name
                    // a key whose value is filled in commonObject.
                    switch (lockType)
                    {
                        case BtrOpCode.BTR_OP_GET_EQUAL_LOCK_SINGLE:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.BTR_OP_GET_EQUAL_LOCK_MULTI:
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
        /// Locks the record for Multi-User Modification (Get Lock).
        /// </summary>
        /// <param name="commonObject">The common object to search for and lock.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns>value of <see cref="_btrStatus"/></returns>
        /// <exception cref="RecordLockedException">Thrown if the record can not be locked.</exception>
        public bool  LockMultiRecord(ref VehInv commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back even when the lock fails. The get routines differ here:
            // they clear the object on failure.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A record held elsewhere raises RecordLockedException. Any other failure, such as a
            // missing record, only returns false.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return _btrStatus == BtrStatus.BTR_STATUS_OK;
        }

        /// <summary>
        /// Locks the record for Single-User Modification (Get Lock).
        /// </summary>
        /// <param name="commonObject">The common object to search for and lock.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns>value of <see cref="_btrStatus"/></returns>
        /// <exception cref="RecordLockedException">Thrown if the record can not be locked.</exception>
        public bool LockSingleRecord(ref VehInv commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A record held elsewhere raises RecordLockedException. Any other failure, such as a
            // missing record, only returns false.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return _btrStatus == BtrStatus.BTR_STATUS_OK;
        }
        #endregion
    }
}
