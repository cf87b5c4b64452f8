namespace QuaveVik.Zalvero.Common.DataAccess
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using QuaveVik.Zalvero.Common.Objects;
    using QuaveVik.Zalvero.Database;
    using QuaveVik.Zalvero.Common.Enumerations;

    public class CallprtyDALC : _BaseDALC
    {
        #region Constructors

        public CallprtyDALC() { }

        public CallprtyDALC(string datFileName, string userId = " ", bool enableTimestamp = true,
            BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            // OpenFile stores its result in _btrStatus, which is read here. A missing file is
            // mapped to FileNotFoundException, and every other failing status to IOException with
            // the status in the message.
            switch (_btrStatus)
            {
                case BtrStatus.NoError:
                    break;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" +
                                          _btrStatus.ToString() + "'");
            }
        }

        #endregion Constructors

		#region Basic File Methods

		#region OpenFile

		/// <summary>
		/// Opens the specified file with the specified optional arguments.
		/// </summary>
		/// <param name="datFileName">Name of the file to open including path.</param>
		/// <param name="accessMode">Optional Argument.  Default is BtrFileMode.Normal mode.
		/// Indicates the file access mode to be used when this file is open.</param>
		/// <param name="cacheTimeout">Optional Argument.  Default is -1.
		/// The amount of time in seconds to cache this file.
		/// If -1, file stays cached as long as possible.</param>
		/// <param name="enableTimestamp">Optional Argument.  Default is True.
		/// A value indicating whether the timestamp should be updated on insert/update.
		/// </param>
		/// <param name="userId">Optional Argument.  Default is a single space.</param>
		/// <param name="systemId">Optional Argument.  Default is a single space.</param>
		/// <returns>Status from the open operation.</returns>
		public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1,
			bool enableTimestamp = true, string userId = " ", string systemId = " ")
		{

			// The trailing arguments are the same fixed values on every open of this file. The
			// status is kept in _btrStatus so later checks and the constructor can read it.
			_btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp,
			 userId, systemId, 16, 24, 30, -1, 310, 318, 322, -1);

			return _btrStatus;
		}

		#endregion OpenFile

		#endregion Basic File Methods

        /// <summary>
        /// Performs a GetEqual operation and returns whether the record was found.
        /// </summary>
        /// <param name="commonObject">Record to retrieve</param>
        /// <param name="keyNumber">Key to use for retrieval</param>
        /// <returns>True if record is found, False if otherwise</returns>
        public bool Exists(ref Callprty commonObject, short keyNumber = 0)
        {
            // This is the same lookup as Get, so it also repositions the file and overwrites or
            // clears commonObject.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Performs a find on the callprty file using the specified key and 
        /// provided callprty object.  If the record was found, leaves the callprty file
        /// positioned at that record.  If the record was not found, the callprty file position
        /// is undetermined.
        /// </summary>
        /// <param name="commonObject">Callprty object to use for the find operation.</param>
        /// <param name="keyNumber">Optional argument.  Key of type CallprtyFile.Key to use. Default is primary key.</param>
        /// <returns>True if record is found, False if otherwise</returns>
        public Boolean Get(ref Callprty commonObject, short keyNumber = 0)
        {
            // Only NoError counts as found. Any other status, including a lock conflict, gives
            // false, and commonObject is cleared.
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError);
        }

        /// <summary>
        /// Performs a get equal operation on the callprty file using the specified key and
        /// provided callprty object.  If the record was found, leaves the callprty file
        /// positioned at that record.  If the record was not found, the callprty file position
        /// is undetermined.
        /// </summary>
        /// <param name="commonObject">Callprty object to use for the find operation.</param>
        /// <param name="keyNumber">Optional argument.Called prty number and date key(segmented alpha).</param>
        /// <returns>Error status from GetEqual operation.</returns>
        public BtrStatus GetEqual(ref Callprty commonObject, short keyNumber = 0)
        {
            // Do Operation
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Performs a GetFirst operation on the Callprty file using the first physical key in the file.
        /// </summary>
        /// <param name="commonObject"> Callprty object where the retrieved data is stored.</param>
        /// <param name="keyNumber">Optional argument. Called prty number and date key(segmented alpha).</param>
        /// <returns>Error status from GetFirst operation.</returns>
        public BtrStatus GetFirst(ref Callprty commonObject, short keyNumber = 0)
        {
            // Do Operation
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Performs a GetGreater operation and returns the status.
        /// </summary>
        /// <param name="commonObject">Record to retrieve</param>
        /// <param name="keyNumber">Key to use for retrieval</param>
        /// <returns>Error status from GetGreater operation.</returns>
        public BtrStatus GetGreater(ref Callprty commonObject, short keyNumber = 0)
        {
            // Do Operation
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Performs a GetGreaterOrEqual operation and returns the status.
        /// </summary>
        /// <param name="commonObject">Record to retrieve</param>
        /// <param name="keyNumber">Key to use for retrieval</param>
        /// <returns>Error status from GetGreaterOrEqual operation.</returns>
        public BtrStatus GetGreaterOrEqual(ref Callprty commonObject, short keyNumber = 0)
        {
            // Do the action.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Performs a GetLast operation on the Callprty file using the last physical key in the file.
        /// </summary>
        /// <param name="commonObject"> Callprty object where the retrieved data is stored.</param>
        /// <param name="keyNumber"> Optional argument. Called prty number and date key(segmented alpha).</param>
        /// <returns>Error status from GetLast operation.</returns>
        public BtrStatus GetLast(ref Callprty commonObject, short keyNumber = 0)
        {
            // Do Operation
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Performs a GetLess operation and returns the status.
        /// </summary>
        /// <param name="commonObject">Record to retrieve</param>
        /// <param name="keyNumber">Key to use for retrieval</param>
        /// <returns>Error status from GetLess operation.</returns>
        public BtrStatus GetLess(ref Callprty commonObject, short keyNumber = 0)
        {
            // Do the action.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Performs a GetLessOrEqual operation and returns the status.
        /// </summary>
        /// <param name="commonObject">Record to retrieve</param>
        /// <param name="keyNumber">Key to use for retrieval</param>
        /// <returns>Error status from GetLessOrEqual operation.</returns>
        public BtrStatus GetLessOrEqual(ref Callprty commonObject, short keyNumber = 0)
        {
            // Do Operation
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        public List<Callprty> GetList(Callprty commonObject, short keyNumber)
        {
            #region Error Check

            // Values above 2 pass this check. They reach the default case and throw only if at
            // least one record is found; otherwise an empty list comes back.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            #endregion Error Check

            List<Callprty> resultList = new List<Callprty>();
            Boolean fieldsMatched = true;

            // Determine if this is a "Step" operation.
            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                #region Error Check

                // Only the keyed path reads commonObject, so a null object is accepted for the -1
                // walk.
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

                #endregion Error Check

                // Put Common Object data into DAT file and do GetGreaterOrEqual operation.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                // Positioning starts at the first record whose key is not less than the values in
                // commonObject's buffer.
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            while (_btrStatus == BtrStatus.NoError)
            {
                // Move last operation results back into Common Object.
                using (Callprty scratchObject = new Callprty())
                {
                    // The scratch copy is compared against the search values, so commonObject
                    // itself is never overwritten while listing.
                    scratchObject.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1:
                            // Step operation: no key fields to match.
                            resultList.Add(GetRecordData());
                            break;

                        case 0:
                            #region Callprty Number Index

                            // Match all fields in concatenated key 
                            if (scratchObject.CallNum.Trim().ToUpper() == commonObject.CallNum.Trim().ToUpper())
                            {
                                // Created date, time, seconds and ID act as wildcards when blank
                                // in commonObject. For example, a CallNum with an empty
                                // CreatedDate matches every date for that number. A filled field
                                // must match after trimming and ignoring case.
                                if ((scratchObject.CreatedDate.Trim().ToUpper() != commonObject.CreatedDate.Trim().ToUpper()) && (!String.IsNullOrEmpty(commonObject.CreatedDate.Trim())))
                                {
                                    fieldsMatched = false;
                                    // This break leaves only the switch, so the record is skipped.
                                    // The loop then stops once the next read succeeds, because
                                    // fieldsMatched stays false.
                                    break;
                                }
                                if ((scratchObject.CreatedTime.Trim().ToUpper() != commonObject.CreatedTime.Trim().ToUpper()) && (!String.IsNullOrEmpty(commonObject.CreatedTime.Trim())))
                                {
                                    fieldsMatched = false;
                                    break;
                                }
                                if ((scratchObject.CreatedSec.Trim().ToUpper() != commonObject.CreatedSec.Trim().ToUpper()) && (!String.IsNullOrEmpty(commonObject.CreatedSec.Trim())))
                                {
                                    fieldsMatched = false;
                                    break;
                                }
                                if ((scratchObject.CreatedID.Trim().ToUpper() != commonObject.CreatedID.Trim().ToUpper()) && (!String.IsNullOrEmpty(commonObject.CreatedID.Trim())))
                                {
                                    fieldsMatched = false;
                                    break;
                                }

                                resultList.Add(GetRecordData());
                            }
                            else
                            {
                                // Records come back in key order, so the first different call
                                // number ends the run of matches.
                                fieldsMatched = false;
                            }

                            break;

                            #endregion Callprty Number Index

                        case 1:
                            #region Created Date

                            // Match key field 
                            if (scratchObject.CreatedDate.Trim().ToUpper() == commonObject.CreatedDate.Trim().ToUpper())
                            {
                                resultList.Add(GetRecordData());
                            }
                            else
                            {
                                fieldsMatched = false;
                            }
                            break;

                            #endregion Created Date

                        case 2:
                            #region SSN

                            // Match key field 
                            if (scratchObject.SSN.Trim().ToUpper() == commonObject.SSN.Trim().ToUpper())
                            {
                                resultList.Add(GetRecordData());
                            }
                            else
                            {
                                fieldsMatched = false;
                            }
                            break;

                            #endregion SSN

                        // This also runs on the first record read, before any record has been
                        // added.
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }

                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    // Reading continues along the same key the run was positioned on, so results
                    // stay in that key's order.
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
                if (_btrStatus == BtrStatus.NoError)
                {
                    // The loop stops at the first record that fails to match. Records after it in
                    // key order are never read, and a failed GetNext also ends the loop.
                    if (!fieldsMatched)
                    {
                        break;
                    }
                }
            }

            return resultList;
        }

        /// <summary>
        /// Performs a GetNext operation and returns the status.
        /// </summary>
        /// <param name="commonObject">Record to retrieve</param>
        /// <param name="keyNumber">Key to use for retrieval</param>
        /// <returns>Error status from GetNext operation.</returns>
        public BtrStatus GetNext(ref Callprty commonObject, short keyNumber = 0)
        {
            // Do Operation
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Performs a GetPrevious operation and returns the status.
        /// </summary>
        /// <param name="commonObject">Record to retrieve</param>
        /// <param name="keyNumber">Key to use for retrieval</param>
        /// <returns>Error status from GetPrevious operation.</returns>
        public BtrStatus GetPrevious(ref Callprty commonObject, short keyNumber = 0)
        {
            // Do Operation
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Performs a GoToBookMark operation and returns the status.
        /// </summary>
        /// <param name="commonObject">Bookmark pointing to the record to retrieve</param>
        /// <returns>Error status from GoToBookMark operation.</returns>
        public BtrStatus GoToBookMark(ref Callprty commonObject)
        {
            // Without a bookmark, the file is not read and commonObject is left as it was.
            if (_datFile.BookmarkIsSet)
            {
                // Do the action.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.NoError)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    // A failed bookmark read clears the caller's record, as the keyed reads do.
                    commonObject.tClearRec();
                }

                return _btrStatus;
            }
            else
            {
                // A missing bookmark is reported through the same status channel as file errors
                // rather than by throwing.
                _btrStatus = BtrStatus.InvalidRecordAddress;
                return _btrStatus;
            }
        }

        /// <summary>
        /// Performs a StepFirst operation and returns the status.
        /// </summary>
        /// <param name="commonObject">Record to retrieve</param>
        /// <returns>Error status from StepFirst operation.</returns>
        public BtrStatus StepFirst(ref Callprty commonObject)
        {
            // Do Operation
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
        }

        /// <summary>
        /// Performs a StepLast operation and returns the status.
        /// </summary>
        /// <param name="commonObject">Record to retrieve</param>
        /// <returns>Error status from StepLast operation.</returns>
        public BtrStatus StepLast(ref Callprty commonObject)
        {
            // Do Operation
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
        }

        /// <summary>
        /// Performs a StepNext operation and returns the status.
        /// </summary>
        /// <param name="commonObject">Record to retrieve</param>
        /// <returns>Error status from StepNext operation.</returns>
        public BtrStatus StepNext(ref Callprty commonObject)
        {
            // Do the action.
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
        }

        /// <summary>
        /// Performs a StepPrevious operation and returns the status.
        /// </summary>
        /// <param name="commonObject">Record to retrieve</param>
        /// <returns>Error status from StepPrevious operation.</returns>
        public BtrStatus StepPrevious(ref Callprty commonObject)
        {
            // Do Operation
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
        }

        /// <summary>
        /// Retrieve the current data from the Callprty file.
        /// </summary>
        private Callprty GetRecordData()
        {
            Callprty transferObject = new Callprty();
            transferObject.tRecBuffer = _datFile.Record.ValueRaw;
            return transferObject;
        }

        /// <summary>
        /// Performs a Btrieve "Get" operation (does not perform a specific specialized get), returns all 
        /// status codes generated by the operation.
        /// </summary>
        /// <param name="operation">Btrieve operation</param>
        /// <param name="commonObject">Record to retrieve</param>
        /// <param name="keyNumber">Key to use for retrieval</param>
        /// <returns>Error status</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Callprty commonObject,
            short keyNumber = 0)
        {
            // Load Common Object data into DAT file Buffer.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // An operation not listed here leaves _btrStatus as the previous call set it.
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

            // On success the caller's object takes the record that was read, replacing the key
            // values it supplied.
            if (_btrStatus == BtrStatus.NoError)
            {
                // Move last operation results back into Common Object.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                // On any failure the caller's object is cleared, so key values supplied for the
                // search are lost.
                commonObject.tClearRec();
            }

            return _btrStatus;

        }

		#region Generic Common Database Methods

		#region Delete

		/// <summary>
		/// Delete the specified callprty record from the file.
		/// </summary>
		/// <param name="commonObject">Record to delete.</param>
		/// <param name="keyNumber">Key to use for deletion.</param>
		/// <returns>True if operation was successful, false otherwise (i.e., the record to be deleted was not found).</returns>
		public Boolean Delete(Callprty commonObject, short keyNumber = 0)
		{
			// Check to see if the record to be deleted actually exists.
			if (Exists(ref commonObject, keyNumber))
			{
				// Order matters: Exists has just positioned the file on the matching record, and
				// DeleteLast acts on that position.
				_btrStatus = DeleteLast();
				if (_btrStatus == BtrStatus.NoError)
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
				return false;   // Could not find record to delete.
			}
		}

		#endregion Delete

		#region Insert

		/// <summary>
		/// Performs a record insert of the provided callprty record.  Returns a Btrieve status code.
		/// </summary>
		/// <param name="commonObject">
		/// Callprty record to Insert.  Upon successful insertion
		/// returns with the data containted in the file.</param>
		/// <returns>Error status from Insert operation.</returns>
		public BtrStatus Insert(ref Callprty commonObject)
		{
			// Put common object into DAT file buffer
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			// Insert the record
			_btrStatus = _datFile.InsertRecord();

			// Perform post insertion actions
			if (_btrStatus == BtrStatus.NoError)
			{
				// On success the caller's object takes the buffer as the file returned it. On
				// failure it is left unchanged.
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}

			return _btrStatus;
		}

		#endregion Insert

		#region InsertOrUpdate

		/// <summary>
		/// Performs an InsertOrUpdate operation on the specified commonObject.  If commonObject.CallNum in the database, the table is updated.  If commonObject.CallNum isn't found, an insert operation occurs.
		/// </summary>
		/// <param name="commonObject">Record to insert or update.</param>
		/// <param name="keyNumber">Key to use for updating.</param>
		/// <returns>True if operation was successful, false otherwise (i.e., the record to be updated was not found or insert/update had an error).</returns>
		public Boolean InsertOrUpdate(Callprty commonObject, short keyNumber = 0)
		{
			// Exists runs on a copy, because it overwrites the object it is given with the found
			// record or clears it when nothing is found. The values written are therefore the
			// caller's values, and the caller's object keeps them.
			Callprty tempCommonObject = new Callprty();
			tempCommonObject.tRecBuffer = commonObject.tRecBuffer;

			if (Exists(ref tempCommonObject, keyNumber))
			{
				// Exists has just positioned the file on the matching record, and the update
				// applies to that position.
				return (this.Update(ref commonObject) == BtrStatus.NoError);
			}
			else
			{
				// The record is inserted from the caller's object, not from the copy that Exists
				// cleared.
				return (this.Insert(ref commonObject) == BtrStatus.NoError);
			}
		}

		#endregion InsertOrUpdate

		#region SaveAndLockMulti

		/// <summary>
		/// Performs a record save/insert of the provided callprty record and creates a multi-record lock.
		/// Returns a Btrieve status code.
		/// Method does an Update first.  If update status is record not found, attempts
		/// an Insert and locks the record based in lockType.
		/// </summary>
		/// <param name="commonObject">Callprty record to save.</param>
		/// <param name="keyNumber">Key to use when saving.</param>
		/// <returns>Btrieve status.</returns>
		public BtrStatus SaveAndLockMulti(Callprty commonObject, short keyNumber = 0)
		{
			// The lock is taken only when the save turns into an insert. An update does not lock.
			return Save(commonObject, keyNumber, BtrOpCode.insertMulti);
		}

		#endregion SaveAndLockMulti

		#region SaveAndLockSingle

		/// <summary>
		/// Performs a record save/insert of the provided callprty record and creates a single-record lock.
		/// Returns a Btrieve status code.
		/// Method does an Update first.  If update status is record not found, attempts
		/// an Insert and locks the record based in lockType.
		/// </summary>
		/// <param name="commonObject">Callprty record to save.</param>
		/// <param name="keyNumber">Key to use when saving.</param>
		/// <returns>Btrieve status.</returns>
		public BtrStatus SaveAndLockSingle(Callprty commonObject, short keyNumber = 0)
		{
			// The lock is taken only when the save turns into an insert. An update does not lock.
			return Save(commonObject, keyNumber, BtrOpCode.insertSingle);
		}

		#endregion SaveAndLockSingle

		#region Update

		/// <summary>
		/// Performs a record update of the provided callprty record.  Returns a Btrieve status.
		/// </summary>
		/// <param name="commonObject">Callprty to update.</param>
		/// <returns>Error status from update operation.</returns>
		public BtrStatus Update(ref Callprty commonObject)
		{
			// Update the DAT file with the provided common object data.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// This writes to the record the file is currently positioned on, so a read of that
			// record must come first.
			_btrStatus = _datFile.UpdateRecord(-1);

			// Perform post update action
			if (_btrStatus == BtrStatus.NoError)
			{
				// On success the caller's object takes the buffer as the file returned it. On
				// failure it is left unchanged.
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}

			return _btrStatus;
		}

		#endregion Update

		#region Private Methods

		#region Save

		/// <summary>
		/// Performs a record save on the callprty file.  
		/// Method does an Update first.  If update status is record not found, attempts
		/// an Insert and locks the record based in lockType.  Returns a Btrieve status code.
		/// </summary>
		/// <param name="commonObject">Callprty record to save.</param>
		/// <param name="keyNumber">Key to use when saving.</param>
		/// <param name="lockType">
		///	BtrOpCode.NoLock				Do not lock the record.	
		///	BtrOpCode.insertSingle			Insert the record and create a single-record lock.   A lock is only
		///							required if commonObject is used in additional database operations.
		///	BtrOpCode.insertMulti			The record will be locked using a multi-record lock.   A lock is only
		///							required if commonObject is used in additional database operations.
		///</param>
		/// <returns>Btrieve status.</returns>
		private BtrStatus Save(Callprty commonObject, short keyNumber = 0,
			BtrOpCode lockType = BtrOpCode.NoLock)
		{
			// Error checking
			if ((lockType != BtrOpCode.NoLock) && (lockType != BtrOpCode.insertSingle) && (lockType != BtrOpCode.insertMulti))
			{
				// Only NoLock, insertSingle and insertMulti are accepted; any other operation code
				// is rejected before the file buffer is touched.
				throw new ArgumentOutOfRangeException("lockType");
			}

			// Put the callprty object buffer into the DAT file buffer.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			// Does the record currently exist?  Update the record if it does; insert and lock the record if it doesn't.
			if (_btrStatus == BtrStatus.NoError)
			{
				_btrStatus = _datFile.UpdateRecord(-1);
			}
			else
			{
				_btrStatus = _datFile.InsertRecord();
				// The lock call below overwrites _btrStatus, so after a successful insert the
				// status returned is the lock's status, and a lock conflict surfaces as a
				// RecordLockedException instead.
				if (_btrStatus == BtrStatus.NoError)
				{
					// If lockType is insertSingle, lock the record with a single-record lock
					// If lockType is insertMulti, lock the record with a multi-record lock
					switch (lockType)
					{
						case BtrOpCode.insertSingle:
							LockSingleRecord(ref commonObject, keyNumber);
							break;
						case BtrOpCode.insertMulti:
							LockMultiRecord(ref commonObject, keyNumber);
							break;
					}
				}
			}

			return _btrStatus;
		}

		#endregion Save

		#region LockMultiRecord and LockSingleRecord
		/// <summary>
		/// The LockMultiRecord method will perform a multi-record record
		/// lock by reloading the currently positioned
		/// record, with multiple-record lock bias.  
		/// </summary>
		/// <param name="commonObject">Calllprty record to lock</param>
		/// <param name="keyNumber">Key to use for locking</param>
		/// <returns>
		/// Returns True if operation is successful (record was locked).
		/// Returns False if operation is unsuccessful.
		/// </returns>
		/// <remarks>Throws a RecordLockedException if the record
		/// was already locked.</remarks>
		public Boolean LockMultiRecord(ref Callprty commonObject, short keyNumber)
		{
			// Place the common object data into the DAT file record.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// This locks the record the file is currently positioned on, using the key given.
			_btrStatus = _datFile.LockMultiRecord(keyNumber);

			// Update the common object with the current DAT file record.
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			// The status is checked only after the buffer has been copied back, so commonObject
			// holds the file buffer's contents even when this throws.
			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}
			else
			{
				// Any other failure is reported as false, not as an exception.
				return (_btrStatus == BtrStatus.NoError);
			}
		}

		/// <summary>
		/// The LockSingleRecord method will perform a single-record record
		/// lock by reloading the currently positioned
		/// record, with single-record lock bias.  
		/// </summary>
		/// <param name="commonObject">Calllprty record to lock</param>
		/// <param name="keyNumber">Key to use for locking</param>
		/// <returns>
		/// Returns True if operation is successful (record was locked).
		/// Returns False if operation is unsuccessful.
		/// </returns>
		/// <remarks>Throws a RecordLockedException if the record
		/// was already locked.</remarks>
		public Boolean LockSingleRecord(ref Callprty commonObject, short keyNumber)
		{
			// Place the common object data into the DAT file record.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// This locks the record the file is currently positioned on, using the key given.
			_btrStatus = _datFile.LockSingleRecord(keyNumber);

			// Update the common object with the current DAT file record.
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			// A lock conflict throws instead of returning false, so callers must handle
			// RecordLockedException.
			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}
			else
			{
				// Any other failure is reported as false, not as an exception.
				return (_btrStatus == BtrStatus.NoError);
			}
		}
		#endregion LockMultiRecord and LockSingleRecord

		#endregion Private Methods

		#endregion Generic Common Database Methods
	}
}
