using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
	/// <summary>
	/// All operations share one record buffer and one _btrStatus per instance. Each call changes
	/// what the next one sees, so calls on one instance must not interleave.
	/// </summary>
	public class CitDetDALC : _BaseDALC
	{
		/// <summary>
		/// Opens no file; call OpenFile before any record operation.
		/// </summary>
		public CitDetDALC() : base() {}

		public CitDetDALC(
			string datFileName,
			string userId = " ",
			bool enableTimestamp = true,
			BtrFileMode accessMode = BtrFileMode.Normal,
			int cacheTimeout = -1,
			string systemId = " ") : base()
		{
			// OpenFile takes the same values in a different order from this constructor's
			// parameters.
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
			if (_btrStatus != BtrStatus.Ok)
			{
				// A missing file raises FileNotFoundException. Any other non-Ok status raises
				// IOException naming that status.
				if (_btrStatus == BtrStatus.FileNotFound)
					throw new FileNotFoundException("Could not find DAT file.", datFileName);
				else
					throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
			}
		}

		//Utilize only this method to open the DAT file
		public new BtrStatus OpenFile(string datFileName,
			BtrFileMode accessMode = BtrFileMode.Normal,
			int cacheTimeout = -1,
			bool enableTimestamp = true,
			string userId = " ",
			string systemId = " ")
		{
			// The numeric arguments are the same on every open of this class and are passed to
			// base OpenFile in this exact order.
			_btrStatus = base.OpenFile(datFileName,
				accessMode,
				cacheTimeout,
				enableTimestamp,
				userId,
				systemId,
				172,
				180,
				184,
				-1,
				191,
				199,
				203,
				-1);
			return _btrStatus;
		}

		///<summary>
		///Determines if the specified record exists.
		///Commonly used to pre-determine if a Btrieve Insert operation would be successful.
		///</summary>
		/// <param name="commonObject">Business Object containing data to use when executing a record exists check.</param>
		/// <param name="keyNumber">Zero-based key index to optimize record retrieval.  Default is key 0.</param>
		///<returns>True = The specified record exists in the DAT file. False otherwise.</returns>
		new public bool Exists(ref CitDet commonObject, short keyNumber = 0)
		{
			// Get clears commonObject when the lookup fails. On a hit it replaces the caller's
			// buffer with the stored record.
			System.Nullable<bool> returnValue = false;

			returnValue = Get(ref commonObject, keyNumber);

			return returnValue.GetValueOrDefault();
		}

		///<summary>
		///Retrieves the record that matches the specified key criteria.
		///Failed results will result in an empty data structure.
		///</summary>
		/// <Status>Tested.</Status>
		/// <param name="commonObject">Business Object containing data to use when executing the get equal operation.</param>
		/// <param name="keyNumber">Zero-based key index to optimize record retrieval.  Default is key 0.</param>
		///<returns>True = The expected record was successfully retrieved from the DAT file. False otherwise.</returns>
		public bool Get(ref CitDet commonObject, short keyNumber = 0)
		{
			// Only Ok counts as found; end-of-file and every other status give false.
			return GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok;
		}

		///<summary>
		///Retrieves the record that matches the specified key criteria.
		///Failed results will result in an empty data structure.
		///</summary>
		/// <Status>Tested.</Status>
		/// <param name="commonObject">Business Object containing data to use when executing the get equal operation.</param>
		/// <param name="keyNumber">Associated key of the supplied key value to use for the equality check. Default is key 0.</param>
		///<returns>BTRSTATUS_CODES.Ok = The expected record was successfully retrieved from the DAT file, 
		///a status code greater than 0 indicates a failure >> BTRSTATUS_CODES.EndOfFile.</returns>
		public BtrStatus GetEqual(ref CitDet commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.B_GET_EQUAL, ref commonObject, keyNumber);
		}

		///<summary>
		///Retrieves the record with the lowest key value.
		///Failed results will result in an empty data structure.
		///</summary>
		/// <Status>Tested.</Status>
		/// <param name="commonObject">Business Object to populate with DAT records.</param>
		/// <param name="keyNumber">Zero-based key index to optimize record retrieval.  Default is key 0.</param>
		///<returns>BTRSTATUS_CODES.Ok = The expected record was successfully retrieved from the DAT file, 
		///a status code greater than 0 indicates a failure >> BTRSTATUS_CODES.EndOfFile.</returns>
		public BtrStatus GetFirst(ref CitDet commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.B_GET_FIRST, ref commonObject, keyNumber);
		}

		///<summary>
		///Retrieves the first record with a key value greater than the specified KeyValue.
		///Failed results will result in an empty data structure.
		///</summary>
		/// <Status>Tested.</Status>
		/// <param name="commonObject">Business Object to populate with DAT records.</param>
		/// <param name="keyNumber">Associated key of the supplied key value to use for the greater than check. Default is key 0.</param>
		///<returns>BTRSTATUS_CODES.Ok = The expected record was successfully retrieved from the DAT file, 
		///a status code greater than 0 indicates a failure >> BTRSTATUS_CODES.EndOfFile.</returns>
		public BtrStatus GetGreater(ref CitDet commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.B_GET_GT, ref commonObject, keyNumber);
		}

		///<summary>
		///Retrieves the first record with a key value greater than or equal to the specified KeyValue.
		///Failed results will result in an empty data structure.
		///</summary>
		/// <Status>Tested.</Status>
		/// <param name="commonObject">Business Object to populate with DAT records.</param>
		/// <param name="keyNumber">Associated key of the supplied key value to use for the greater than or equal check. 
		/// Optional parameter, default is key 0.</param>
		///<returns>BTRSTATUS_CODES.Ok = The expected record was successfully retrieved from the DAT file, 
		///a status code greater than 0 indicates a failure >> BTRSTATUS_CODES.EndOfFile.</returns>
		public BtrStatus GetGreaterOrEqual(ref CitDet commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.B_GET_GE, ref commonObject, keyNumber);
		}

		///<summary>
		///Gets the last record.
		///Failed results will result in an empty data structure.
		///</summary>
		/// <Status>Tested.</Status>
		/// <param name="commonObject">Business Object to populate with the DAT record.</param>
		/// <param name="keyNumber">Zero-based key index to optimize record retrieval.  Default is key 0.</param>
		///<returns>BTRSTATUS_CODES.Ok = The expected record was successfully retrieved from the DAT file, 
		///a status code greater than 0 indicates a failure >> BTRSTATUS_CODES.EndOfFile.</returns>
		public BtrStatus GetLast(ref CitDet commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.B_GET_LAST, ref commonObject, keyNumber);
		}

		///<summary>
		///Gets the first record with a key value less than the specified key value.
		///Failed results will result in an empty data structure.
		///</summary>
		/// <Status>Tested.</Status>
		/// <param name="commonObject">Business Object to populate with the DAT record.</param>
		/// <param name="keyNumber">Associated key of the supplied key value to use for the less than check.  Default is key 0.</param>
		///<returns>BTRSTATUS_CODES.Ok = The expected record was successfully retrieved from the DAT file, 
		///a status code greater than 0 indicates a failure >> BTRSTATUS_CODES.EndOfFile.</returns>
		public BtrStatus GetLess(ref CitDet commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.B_GET_LT, ref commonObject, keyNumber);
		}

		///<summary>
		///Gets the first record with a key value less than or equal to the specified key value.
		///Failed results will result in an empty data structure.
		///</summary>
		/// <Status>Tested.</Status>
		/// <param name="commonObject">Business Object to populate with the DAT record.</param>
		/// <param name="keyNumber">Associated key of the supplied key value to use for the less than or equal check.  Default is key 0.</param>
		///<returns>BTRSTATUS_CODES.Ok = The expected record was successfully retrieved from the DAT file, 
		///a status code greater than 0 indicates a failure >> BTRSTATUS_CODES.EndOfFile.</returns>
		public BtrStatus GetLessOrEqual(ref CitDet commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.B_GET_LE, ref commonObject, keyNumber);
		}

        /// <summary>
        /// Lists records in key order. keyNumber -1 returns every record by key 0 and ignores
        /// commonObject, which may then be null. keyNumber 0 starts at the first key at or above
        /// commonObject's buffer and collects records while CitationNum matches. For citation
        /// "C100" with a blank Seq it returns every detail line of C100 and stops at the first
        /// record of another citation. Any other key number throws ArgumentException, but only once
        /// a first record was found. If the first fetch fails, the list is empty and _btrStatus
        /// keeps that failure status.
        /// </summary>
        public List<CitDet> GetList(CitDet commonObject, short keyNumber)
        {
            // Values above 0 pass this check and are rejected inside the loop.
            if (keyNumber < -1)
                throw new ArgumentOutOfRangeException("keyNumber");
            var returnList = new List<CitDet>();
            var moreToGet = true;
            //Get all records
            if (keyNumber == -1)
                _btrStatus = _datFile.GetFirst(0);
            else
            {
                //Make sure something is passed in.
                if (commonObject == null)
                    throw new ArgumentNullException("commonObject");
                //Set the record buffer
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                //get the first key greater
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }
            //Loop through returned rows until EOF or desired result found
            while (_btrStatus == BtrStatus.Ok && moreToGet == true)
            {
                // tempRecord is only used for the comparisons below. Each entry added to the list
                // is a separate object built by GetRecordData.
                using (CitDet tempRecord = new CitDet())
                {
                    //Copy the record buffer, no need to update unless bookmarking...
                    tempRecord.tRecBuffer = _datFile.Record.ValueRaw;
                    

                    //Determine if more to be retrieved
                    if (keyNumber == -1)
                    {
                        returnList.Add(GetRecordData());
                    }
                    else if (keyNumber == 0)
                    {
                        String compareVal;                        
                        // Trim and ToUpper on both sides make "c100 " and "C100" count as the same
                        // citation.
                        compareVal = tempRecord.CitationNum.Trim().ToUpper();

                        if (compareVal == commonObject.CitationNum.Trim().ToUpper() )
                        {
                            //Random process.  The database may not start all records on the index requested
                            //so a GTE may return other records that are on a later segment then requested...
                            if (tempRecord.Seq.Trim().ToUpper() != commonObject.Seq.Trim().ToUpper() && String.IsNullOrEmpty(commonObject.Seq.Trim()) == false)
                            {
                                // Reached only when the caller gave a nonblank Seq and this record
                                // of the same citation carries another one. The list ends at the
                                // first such record, even if more lines of the citation follow.
                                moreToGet = false;
                            }
                            else //ok do your business
                            {
                                returnList.Add(GetRecordData());
                            }
                        }
                        else //sorry not any more available
                        {
                            // The scan ends at the first record of another citation; matching
                            // records stored after it are not reached.
                            moreToGet = false;
                        }
                    }
                    else
                        throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                }

                //Get Next record
                if (keyNumber == -1)
                    _btrStatus = _datFile.GetNext(0);
                else
                    _btrStatus = _datFile.GetNext(keyNumber);
            }

            // GetNext runs even after moreToGet turns false, so the file is left one record past
            // the record that ended the loop.
            return returnList;
        }
        

		///<summary>
		///Gets the next record.
		///Failed results will result in an empty data structure.
		///</summary>
		/// <Status>Tested.</Status>
		/// <param name="commonObject">Business Object containing data to use when executing the get next operation.</param>
		/// <param name="keyNumber">Zero-based key index to optimize record retrieval.  Default is key 0.</param>
		///<returns>BTRSTATUS_CODES.Ok = The expected record was successfully retrieved from the DAT file, 
		///a status code greater than 0 indicates a failure >> BTRSTATUS_CODES.EndOfFile.</returns>
		public BtrStatus GetNext(ref CitDet commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.B_GET_NEXT, ref commonObject, keyNumber);
		}

		///<summary>
		///Gets the previous record.
		///Failed results will result in an empty business object.
		///</summary>
		/// <Status>Tested.</Status>
		/// <param name="commonObject">Business Object containing data to use when executing the get previous operation.</param>
		/// <param name="keyNumber">Zero-based key index to optimize record retrieval.  Default is key 0.</param>
		///<returns>BTRSTATUS_CODES.Ok = The expected record was successfully retrieved from the DAT file, 
		///a status code greater than 0 indicates a failure >> BTRSTATUS_CODES.EndOfFile.</returns>
		public BtrStatus GetPrevious(ref CitDet commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.B_GET_PREVIOUS, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Retrieves the previously bookmarked record using the B_GET_DIRECT operation code.
		/// Note that this operation can be used to prevent the execution of full record scans.
		/// </summary>
		/// <Status>Tested.</Status>
		/// <param name="commonObject">Reference to the Common Data Object to populate.</param>
		/// <returns>BTRSTATUS_CODES.Ok = The expected record was successfully retrieved from the DAT file, 
		///a status code greater than 0 indicates a failure >> BTRSTATUS_CODES.EndOfFile.</returns>
		public BtrStatus GoToBookMark(ref CitDet commonObject)
		{
			// Without a bookmark no file call is made and commonObject is left unchanged, unlike a
			// failed fetch, which clears it.
			if (_datFile.BookmarkIsSet)
			{
				_btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

				if (_btrStatus == BtrStatus.Ok)
					commonObject.tRecBuffer = _datFile.Record.ValueRaw;
				else
					commonObject.tClearRec();

				return _btrStatus;
			}
			else
			{
				// PositionError is set here by this class itself. It is not a status returned by
				// the file.
				_btrStatus = BtrStatus.PositionError;
				return _btrStatus;
			}
		}

		///<summary>
		///Steps to the first record.
		///Not theoretically dependant on a supplied key number because the DAT file must be in stepping state.
		///Failed results will result in an empty business object.
		///</summary>
		/// <Status>Tested.</Status>
		/// <param name="commonObject">Business Object containing data to use when executing the operation.</param>
		///<returns>BTRSTATUS_CODES.Ok = The expected record was successfully retrieved from the DAT file, 
		///a status code greater than 0 indicates a failure >> BTRSTATUS_CODES.EndOfFile.</returns>
		public BtrStatus StepFirst(ref CitDet commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.B_STEP_FIRST, ref commonObject);
		}

		///<summary>
		///Steps to the last record.
		///Not theoretically dependant on a supplied key number because the DAT file must be in stepping state.
		///Failed results will result in an empty business object.
		///</summary>
		/// <Status>Tested.</Status>
		/// <param name="commonObject">Business Object containing data to use when executing the operation.</param>
		///<returns>BTRSTATUS_CODES.Ok = The expected record was successfully retrieved from the DAT file, 
		///a status code greater than 0 indicates a failure >> BTRSTATUS_CODES.EndOfFile.</returns>
		public BtrStatus StepLast(ref CitDet commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.B_STEP_LAST, ref commonObject);
		}

		///<summary>
		///Steps to the next record.
		///Not theoretically dependant on a supplied key number because the DAT file must be in stepping state.
		///Failed results will result in an empty business object.
		///</summary>
		/// <Status>Tested.</Status>
		/// <param name="commonObject">Business Object containing data to use when executing the operation.</param>
		///<returns>BTRSTATUS_CODES.Ok = The expected record was successfully retrieved from the DAT file, 
		///a status code greater than 0 indicates a failure >> BTRSTATUS_CODES.EndOfFile.</returns>
		public BtrStatus StepNext(ref CitDet commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.B_STEP_NEXT, ref commonObject);
		}

		///<summary>
		///Steps to the previous record.
		///Not theoretically dependant on a supplied key number because the DAT file must be in stepping state.
		///Failed results will result in an empty business object.
		///</summary>
		/// <Status>Tested.</Status>
		/// <param name="commonObject">Business Object containing data to use when executing the operation.</param>
		///<returns>BTRSTATUS_CODES.Ok = The expected record was successfully retrieved from the DAT file, 
		///a status code greater than 0 indicates a failure >> BTRSTATUS_CODES.EndOfFile.</returns>
		public BtrStatus StepPrevious(ref CitDet commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.B_STEP_PREVIOUS, ref commonObject);
		}

		/// <summary>
		/// Returns a new CitDet holding the buffer of the record the file is currently on.
		/// </summary>
		private CitDet GetRecordData()
		{
			CitDet returnObject = new CitDet();
			//Copy the record buffer
			returnObject.tRecBuffer = _datFile.Record.ValueRaw;

			return returnObject;
		}

		/// <summary>
		/// Loads commonObject's buffer into the file record first, so the keyed operations search
		/// on the caller's key values. On success commonObject takes the fetched record. On any
		/// failure it is cleared, so a caller never keeps the values it searched with.
		/// </summary>
		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref CitDet commonObject, short keyNumber = 0)
		{
			//Set the DAT files record buffer with our common data buffer
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			//Execute the btrieve operation specified
			switch (operation)
			{
				case BtrOpCode.B_GET_EQUAL:
					_btrStatus = _datFile.GetEqual(keyNumber);
					break;

				case BtrOpCode.B_GET_FIRST:
					_btrStatus = _datFile.GetFirst(keyNumber);
					break;

				case BtrOpCode.B_GET_GT:
					_btrStatus = _datFile.GetGreater(keyNumber);
					break;

				case BtrOpCode.B_GET_GE:
					_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
					break;

				case BtrOpCode.B_GET_LAST:
					_btrStatus = _datFile.GetLast(keyNumber);
					break;

				case BtrOpCode.B_GET_LT:
					_btrStatus = _datFile.GetLess(keyNumber);
					break;

				case BtrOpCode.B_GET_LE:
					_btrStatus = _datFile.GetLessOrEqual(keyNumber);
					break;

				case BtrOpCode.B_GET_NEXT:
					_btrStatus = _datFile.GetNext(keyNumber);
					break;

				case BtrOpCode.B_GET_PREVIOUS:
					_btrStatus = _datFile.GetPrevious(keyNumber);
					break;

				// Step operations pass no key number, so keyNumber has no effect on the four step
				// cases.
				case BtrOpCode.B_STEP_FIRST:
					_btrStatus = _datFile.StepFirst();
					break;

				case BtrOpCode.B_STEP_LAST:
					_btrStatus = _datFile.StepLast();
					break;

				case BtrOpCode.B_STEP_NEXT:
					_btrStatus = _datFile.StepNext();
					break;

				case BtrOpCode.B_STEP_PREVIOUS:
					_btrStatus = _datFile.StepPrevious();
					break;
			}

			//Get the record buffer from the DAT file record... or clear it.
			if (_btrStatus == BtrStatus.Ok)
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			else
				commonObject.tClearRec();

			//Return the last status code record
			return _btrStatus;
		}

		///<summary>
		///Delete record that matches the supplied key(s).
		///</summary>
		/// <Status>Tested.</Status>
		/// <param name="commonObject">Business Object containing data to use when executing the delete operation.  The business object must have all of its keys populated.</param>
		/// <param name="keyNumber">Associated key of the supplied key value to use for the equal comparison check.  Default is key 0.</param>
		///<returns>True = The expected record was successfully deleted from the DAT file. False otherwise.</returns>
		public bool Delete(CitDet commonObject, short keyNumber = 0)
		{
			// Exists refills the caller's object with the stored record on a hit and clears it on
			// a miss. It returns false for a missing record and for any other lookup failure
			// alike.
			if (Exists(ref commonObject, keyNumber))
			{
				// DeleteLast runs right after the successful lookup, with no other file call in
				// between.
				_btrStatus = DeleteLast();
				if (_btrStatus == BtrStatus.Ok)
					return true;
				else
					return false;
			}
			else
				return false;
		}

		///<summary>
		///Insert the supplied DataObject into the DAT file.  
		///The record will be committed immediately.
		///</summary>
		/// <Status>Tested.</Status>
		/// <param name="commonObject">Business Object containing data to use when executing the insert operation.</param>
		///<returns>BTRSTATUS_CODES.Ok = The expected record was successfully insert into the DAT file, 
		///a status code greater than 0 indicates a failure >> BTRSTATUS_CODES.EndOfFile.</returns>
		public BtrStatus Insert(ref CitDet commonObject)
		{
			//Set the DAT files record buffer with our common data buffer
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			//Execute the insert operation, if successful, set the supplied common object
			//back with the results of the operation...
			_btrStatus = _datFile.InsertRecord();
			// On failure commonObject keeps the buffer it was given and is not cleared, unlike the
			// get operations.
			if (_btrStatus == BtrStatus.Ok)
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			//Return the status
			return _btrStatus;
		}

		///<summary>
		///Insert or update the specified record if it doesn't or does exist respectively.  
		///You MUST know the state of the record to insert or update BEFORE using this method.
		///Inserts with this method are not locked for multiple update...
		///</summary>
		/// <Status>Tested.</Status>
		/// <param name="commonObject">Business Object containing data to use when executing the operation.</param>
		/// <param name="keyNumber">Associated key number to execute calls to the exists method.</param>
		///<returns>True = The expected record was successfully inserted/updated from the DAT file. False otherwise.</returns>
		public bool InsertOrUpdate(CitDet commonObject, short keyNumber = 0)
		{
			// tempRecord takes the caller's buffer before Exists runs, because Exists refills
			// commonObject from the file on a hit and clears it on a miss. Update and Insert then
			// work from tempRecord, so commonObject is left holding the lookup result rather than
			// the data just written.
			CitDet tempRecord = new CitDet();
			tempRecord.tRecBuffer = commonObject.tRecBuffer;

			//Determine if exists
			if (Exists(ref commonObject, keyNumber))
				return Update(ref tempRecord) == BtrStatus.Ok;
			else
				return Insert(ref tempRecord) == BtrStatus.Ok;
		}

		///<summary>
		///Save and retain the lock on the record.
		///<seealso cref="SaveAndLockSingle"/>
		///</summary>
		/// <param name="commonObject">Business Object containing data to use when executing the operation.</param>
		/// <param name="keyNumber">Zero-based key index to optimize record retrieval.  Default is key 0.</param>
		///<returns>BTRSTATUS_CODES.Ok = The expected record was successfully saved to the DAT file, 
		///a status code greater than 0 indicates a failure >> BTRSTATUS_CODES.EndOfFile.</returns>
		public BtrStatus SaveAndLockMulti(CitDet commonObject, short keyNumber = 0)
		{
			// Locking happens only when Save inserts. When Save updates, no lock is taken here.
			return Save(commonObject, keyNumber, BtrOpCode.B_SAVE_AND_LOCK_MULTIPLE);
		}

		///<summary>
		///Save and retain the lock on the record.
		///Only the client will be able to lock this record for editing, other
		///clients attempting to do so will result in a BTRSTATUS_CODES.RecordInUse error code.
		///<seealso cref="SaveAndLockMulti"/>
		///</summary>
		///<param name="commonObject">Business Object containing data to use when executing the operation.</param>
		///<param name="keyNumber">Zero-based key index to optimize record retrieval.  Default is key 0.</param>
		///<returns>BTRSTATUS_CODES.Ok = The expected record was successfully saved to the DAT file, 
		///a status code greater than 0 indicates a failure >> BTRSTATUS_CODES.EndOfFile.</returns>
		public BtrStatus SaveAndLockSingle(CitDet commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.B_SAVE_AND_LOCK_SINGLE);
		}

		///<summary>
		///Commits changes made to the record.  If the record does not exist, data will be inserted instead.  
		///Edit locks are retained and no bookmarks are retained.
		///Save and retain the lock on a currently locked record.
		///Pass through operation code from the user so that we can pass through this parameter.
		///</summary>
		/// <Status>Tested.</Status>
		/// <param name="commonObject">Business Object containing data to use when executing the operation.</param>
		/// <param name="keyNumber">Zero-based key index to optimize record retrieval.  Default is key 0.</param>
		/// <param name="lockType">Retain locks once data has been updated?</param>
		///<returns>BTRSTATUS_CODES.Ok = The expected record was successfully saved to the DAT file, 
		///a status code greater than 0 indicates a failure >> BTRSTATUS_CODES.EndOfFile.</returns>
		private BtrStatus Save(CitDet commonObject, short keyNumber = 0, BtrOpCode lockType = BtrConstants.DefaultLockType)
		{
			//Validate the lock type
			if (lockType != BtrConstants.DefaultLockType && lockType != BtrOpCode.B_SAVE_AND_LOCK_SINGLE && lockType != BtrOpCode.B_SAVE_AND_LOCK_MULTIPLE)
				throw new ArgumentOutOfRangeException("lockType");

			//Set the DAT files record buffer with our common data buffer
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			//Attempt to update the record
			//User responsible for checking existance of record and doing an 
			//insert if the update fails on a record not found error...
			if (_btrStatus == BtrStatus.Ok)
				_btrStatus = _datFile.UpdateRecord(-1);
			else
			{
				//Insert the record
				_btrStatus = _datFile.InsertRecord();
				// Save reaches this insert whenever the status left by the previous call on this
				// instance was not Ok. A failed lookup just before Save therefore inserts, and a
				// successful one takes the update branch above, which never applies a lock.
				if (_btrStatus == BtrStatus.Ok)
				{
					// The lock call overwrites _btrStatus, so the status returned is the lock's,
					// not the insert's. A record another client holds raises RecordLockedException
					// after the insert has already been committed. With the default lock type
					// neither case matches and the new record stays unlocked.
					switch(lockType)
					{
						case BtrOpCode.B_SAVE_AND_LOCK_SINGLE:
							LockSingleRecord(ref commonObject, keyNumber);
							break;

						case BtrOpCode.B_SAVE_AND_LOCK_MULTIPLE:
							LockMultiRecord(ref commonObject, keyNumber);
							break;
					}
				}
			}
			//Return our last status code
			return _btrStatus;
		}

		///<summary>
		///Update the existing record with the contents of the common object.  
		///This can only be completed once an explicit lock on the DAT file has been retrieved.
		///The record will be committed immediately.
		/// Edit locks are retained and no bookmarks are retained.
		///<seealso cref="LockSingleRecord"/>
		///<seealso cref="LockSystemFile"/>
		///</summary>
		/// <Status>Tested.</Status>
		/// <param name="commonObject">Business Object in use and must be locked for update. </param>
		///<returns>BTRSTATUS_CODES.Ok = The expected record was successfully updated in the DAT file, 
		///a status code greater than 0 indicates a failure >> BTRSTATUS_CODES.EndOfFile.</returns>
		public BtrStatus Update(ref CitDet commonObject)
		{
			//Set the DAT files record buffer with our common data buffer
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			//Execute the operation, if successful, set the supplied common object
			//back with the results of the operation...
			_btrStatus = _datFile.UpdateRecord(-1);
			// On failure commonObject keeps the data the caller supplied, so the update can be
			// retried with the same object.
			if (_btrStatus == BtrStatus.Ok)
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			//Return the status
			return _btrStatus;
		}

		///<summary>
		///Obtain a lock on multiple records.
		///<seealso cref="LockSingleRecord"/>
		///<seealso cref="LockSystemFile"/>
		///</summary>
		/// <Status>Tested.</Status>
		/// <param name="commonObject">Business Object of the record being locked for update. The object is passed by reference to allow for proper bookmarking with the underlying DAT file.</param>
		/// <param name="keyNumber">Exposed parameter of a multi part key segment to use when applying the lock.</param>
		///<returns>True = The DAT file was successfully locked for updates/edits. An exception will be thrown if the record is in use.</returns>
		public bool LockMultiRecord(ref CitDet commonObject, short keyNumber)
		{
			//Set the DAT files record buffer with our common data buffer
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			//Obtain Lock
			_btrStatus = _datFile.LockMultiRecord(keyNumber);

			//Capture the changes from the DAT file record buffer to our supplied common data object record buffer.
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			//Send exception if record was locked...
			if (RecordWasLocked)
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);

			//Return status
			return _btrStatus == BtrStatus.Ok;
		}

		///<summary>
		///Obtain a lock on this record.  This call should be wrapped with a Try/Catch block to prevent exceptions explicit for
		///the locking of records/DAT files.
		///<seealso cref="LockMultiRecord"/>
		///<seealso cref="LockSystemFile"/>
		///</summary>
		/// <Status>Tested.</Status>
		/// <param name="commonObject">Business Object of the record being locked for update. The object is passed by reference to allow for proper bookmarking with the underlying DAT file.</param>
		/// <param name="keyNumber">Exposed parameter of a single part key segment to use when applying the lock.</param>
		///<returns>True = The DAT file was successfully locked for updates/edits. An exception will be thrown if the record is in use.</returns>
		public bool LockSingleRecord(ref CitDet commonObject, short keyNumber)
		{
			//Set the DAT files record buffer with our common data buffer
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			//Obtain Lock
			_btrStatus = _datFile.LockSingleRecord(keyNumber);

			//Capture the changes from the DAT file record buffer to our supplied common data object record buffer.
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			//Send exception if record was locked...
			if (RecordWasLocked)
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);

			//Return status
			return _btrStatus == BtrStatus.Ok;
		}
	}
}
