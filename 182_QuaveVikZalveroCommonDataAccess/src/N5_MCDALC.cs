using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
	/// <summary>
	/// Data Access
	/// </summary>
	public class N5_MCDALC : _BaseDALC
	{
		public N5_MCDALC()
		{
		}

		public N5_MCDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
		{
			// OpenFile sets _btrStatus, and the switch below reads that field rather than a return
			// value.
			this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

			switch (_btrStatus)
			{
				case BtrStatus.NoError:
					break;

				// A missing file is reported apart from other open failures so callers can tell
				// the two cases apart.
				case BtrStatus.FileNotFound:
					throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);

				default:
					// The status is put in the message because every other open failure shares
					// this one exception type.
					throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
			} // end switch
		}

		/// <summary>
		/// Opens the file
		/// </summary>
		/// <param name="cacheTimeout">Amount of time, in seconds, to hold pages in cache.</param>
		/// <param name="datFileName"></param>
		/// <param name="accessMode"></param>
		/// <param name="enableTimestamp"></param>
		/// <param name="userId"></param>
		/// <param name="systemId"></param>
		/// <returns></returns>
		public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
		{
			_btrStatus = this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, -1, -1, -1, -1);

			return _btrStatus;
		} // end OpenFile()

		#region Document Methods

		/// <summary>
		/// Checks existence of current document
		/// </summary>
		/// <param name="commonObject">Common object to use as where conditions.</param>
		/// <param name="keyNumber">Uses primary key [0].</param>
		/// <returns></returns>
		public bool Exists(ref N5_MC commonObject, short keyNumber = 0)
		{
			// Because commonObject is passed by ref, this check replaces it with the stored record
			// when found and clears it when not.
			return this.Get(ref commonObject, keyNumber);
		} // end Exists()

		/// <summary>
		/// Gets the document for the specified where conditions of the common object passed in using the key specified.
		/// </summary>
		/// <param name="commonObject">Common object to use as where conditions.</param>
		/// <param name="keyNumber">Uses primary key [0].</param>
		/// <returns></returns>
		public bool Get(ref N5_MC commonObject, short keyNumber = 0)
		{
			// Any status other than NoError, including end of file or a missing key, gives false.
			// On false, commonObject has been cleared.
			return this.GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError;
		} // end Get()

		/// <summary>
		/// Retrieves the record that has key fields exactly equal to the corresponding value fields in the Data Buffer example 
		/// </summary>
		/// <param name="commonObject">Common object to use as where conditions.</param>
		/// <param name="keyNumber">Uses primary key [0].</param>
		/// <returns></returns>
		public BtrStatus GetEqual(ref N5_MC commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
		} // end GetEqual()

		/// <summary>
		/// Retrieves the first record in the file according to the specified key
		/// </summary>
		/// <param name="commonObject">Common object to use as where conditions.</param>
		/// <param name="keyNumber">Uses primary key [0].</param>
		/// <returns></returns>
		public BtrStatus GetFirst(ref N5_MC commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetFirstRecord, ref commonObject, keyNumber);
		} // end GetFirst()

		/// <summary>
		/// Retrieves the record whose key fields have values that are greater than the corresponding key field values in the Data Buffer 
		/// </summary>
		/// <param name="commonObject">Common object to use as where conditions.</param>
		/// <param name="keyNumber">Uses primary key [0].</param>
		/// <returns></returns>
		public BtrStatus GetGreater(ref N5_MC commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreatorThan, ref commonObject, keyNumber);
		} // end GetGreater()

		/// <summary>
		/// Retrieves the record, whose key fields have the same value or greater values, than the corresponding fields in the Data Buffer 
		/// </summary>
		/// <param name="commonObject">Common object to use as where conditions.</param>
		/// <param name="keyNumber">Uses primary key [0].</param>
		/// <returns></returns>
		public BtrStatus GetGreaterOrEqual(ref N5_MC commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
		} // end GetGreaterOrEqual()

		/// <summary>
		/// Retrieves the last record in the file, according to the specified key 
		/// </summary>
		/// <param name="commonObject">Common object to use as where conditions.</param>
		/// <param name="keyNumber">Uses primary key [0].</param>
		/// <returns></returns>
		public BtrStatus GetLast(ref N5_MC commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLastRecord, ref commonObject, keyNumber);
		} // end GetLast()

		/// <summary>
		/// Retrieves the record whose key fields have values, that are less than the corresponding key field values in the Data Buffer 
		/// </summary>
		/// <param name="commonObject">Common object to use as where conditions.</param>
		/// <param name="keyNumber">Uses primary key [0].</param>
		/// <returns></returns>
		public BtrStatus GetLess(ref N5_MC commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLessThan, ref commonObject, keyNumber);
		} // end GetLess()

		/// <summary>
		/// Retrieves the record, whose key fields have the same value or less value than the corresponding key field in the Data Buffer
		/// </summary>
		/// <param name="commonObject">Common object to use as where conditions.</param>
		/// <param name="keyNumber">Uses primary key [0].</param>
		/// <returns></returns>
		public BtrStatus GetLessOrEqual(ref N5_MC commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLessThanOrEqual, ref commonObject, keyNumber);
		} // end GetLessOrEqual()

		/// <summary>
		/// Gets a list of common objects in the specified order based on the key number.
		/// </summary>
		/// <param name="commonObject">Common object to use as where conditions.  If keyNumber is set to -1, the where condition is ignored.</param>
		/// <param name="keyNumber">0 or Greater : Returns a list of common objects in the specified order based on the key number.  If the common object is specified, the list starts at the specified keyNumber and the common object.<para>-1 : The key number and comon object parameter will also be ignored and the full list will be retrieved.</para></param>
		/// <returns></returns>
		/// <exception cref="System.ArgumentOutOfRangeException"></exception>
		/// <exception cref="System.ArgumentNullException"></exception>
		/// <exception cref="System.ArgumentException"></exception>
		public List<N5_MC> GetList(N5_MC commonObject, short keyNumber)
		{
			if (keyNumber < -1)
			{
				throw new ArgumentOutOfRangeException("keyNumber");
			} // end if
			// else, key number is valid

			List<N5_MC> list = new List<N5_MC>();
			// Cleared at the first non-matching record. This ends the loop even though the next
			// record has already been read.
			bool addToList = true;

			// specify starting point
			if (keyNumber == -1)
			{
				_btrStatus = _datFile.GetFirst(0);
			} // end if
			else
			{
				if (commonObject == null)
				{
					throw new ArgumentNullException("commonObject");
				} // end if
				// else, common object is valid

				_datFile.Record.ValueRaw = commonObject.tRecBuffer;
				// Starts at the first record whose key is equal to or greater than the filter's
				// buffer. The matching checks below decide where the run ends.
				_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
			} // end else

			// while we have successful records on the file that still match
			while (_btrStatus == BtrStatus.NoError && addToList)
			{
				using (N5_MC tempCommonObject = new N5_MC())
				{
					// Holds the current record only for the comparisons. The list gets its own
					// object from GetRecordData.
					tempCommonObject.tRecBuffer = _datFile.Record.ValueRaw;

					switch (keyNumber)
					{
						case -1:
							list.Add(this.GetRecordData());
							break;

						case 0:
							// DeptState must always match, compared trimmed and case-insensitive,
							// so " ab " equals "AB". A blank DeptState in the filter matches only
							// a record whose DeptState is also blank.
							if (tempCommonObject.DeptState.Trim().ToUpper() == commonObject.DeptState.Trim().ToUpper())
							{
								// For every field after DeptState, a blank filter value matches
								// anything. The first record that differs on a non-blank field
								// ends the whole walk; it is not skipped. The break leaves only
								// the switch, and the loop then stops on addToList.
								if (tempCommonObject.DeptFDID.Trim().ToUpper() != commonObject.DeptFDID.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.DeptFDID.Trim()))
								{
									addToList = false;
									break;
								} // end if

								if (tempCommonObject.IncidentNum.Trim().ToUpper() != commonObject.IncidentNum.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.IncidentNum.Trim()))
								{
									addToList = false;
									break;
								} // end if

								if (tempCommonObject.Exposure.Trim().ToUpper() != commonObject.Exposure.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.Exposure.Trim()))
								{
									addToList = false;
									break;
								} // end if

								if (tempCommonObject.SeqDate.Trim().ToUpper() != commonObject.SeqDate.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.SeqDate.Trim()))
								{
									addToList = false;
									break;
								} // end if

								if (tempCommonObject.SeqTime.Trim().ToUpper() != commonObject.SeqTime.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.SeqTime.Trim()))
								{
									addToList = false;
									break;
								} // end if

								if (tempCommonObject.Module.Trim().ToUpper() != commonObject.Module.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.Module.Trim()))
								{
									addToList = false;
									break;
								} // end if

								if (tempCommonObject.Section.Trim().ToUpper() != commonObject.Section.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.Section.Trim()))
								{
									addToList = false;
									break;
								} // end if

								if (tempCommonObject.Field.Trim().ToUpper() != commonObject.Field.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.Field.Trim()))
								{
									addToList = false;
									break;
								} // end if

								list.Add(this.GetRecordData());
							}
							else
							{
								addToList = false;
							}

							break;

						default:
							// A key above 0 is rejected only after the starting read finds a
							// record. If nothing is found at or past the start, an empty list
							// comes back with no exception.
							throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
					} // end switch
				} // end using tempCommonObject

				// retrieve next record
				if (keyNumber == -1)
				{
					_btrStatus = _datFile.GetNext(0);
				} // end if
				else
				{
					_btrStatus = _datFile.GetNext(keyNumber);
				} // end else
			} // end while

			return list;
		} // end GetList()

		/// <summary>
		/// Retrieves the next record in the file according to the specified key
		/// </summary>
		/// <param name="commonObject">Common object to use as where conditions.</param>
		/// <param name="keyNumber">Uses primary key [0].</param>
		/// <returns></returns>
		public BtrStatus GetNext(ref N5_MC commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetNextRecord, ref commonObject, keyNumber);
		} // end GetNext()

		/// <summary>
		/// Retrieves the previous record in the file according to the specified key 
		/// </summary>
		/// <param name="commonObject">Common object to use as where conditions.</param>
		/// <param name="keyNumber">Uses primary key [0].</param>
		/// <returns></returns>
		public BtrStatus GetPrevious(ref N5_MC commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetPreviousRecord, ref commonObject, keyNumber);
		} // end GetPrevious

		/// <summary>
		/// Goes to the bookmarked record.  If one has never been set, returns Operation Not Performed error.
		/// </summary>
		/// <param name="commonObject"></param>
		/// <returns></returns>
		public BtrStatus GoToBookMark(ref N5_MC commonObject)
		{
			// If no bookmark has been set, commonObject is left as it was, and
			// OperationNotPermited is returned without touching the file.
			if (this._datFile.BookmarkIsSet)
			{
				_btrStatus = this._datFile.GetDirect(this._datFile.Bookmark, this._datFile.BookmarkKey);

				if (_btrStatus == BtrStatus.NoError)
				{
					commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
				}
				else
				{
					// A failed jump clears the object, so stale data from the caller is not
					// mistaken for the bookmarked record.
					commonObject.tClearRec();
				}

				return _btrStatus;
			} // end if
			else
			{
				_btrStatus = BtrStatus.OperationNotPermited;

				return _btrStatus;
			} // end else
		} // end GoToBookMark()

		/// <summary>
		/// Step functions position the record pointer in the DataFile to the first record in the data file and return the record as an output parameter.
		/// </summary>
		/// <param name="commonObject">Common object is populated with data if found.</param>
		/// <returns></returns>
		public BtrStatus StepFirst(ref N5_MC commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
		} // end StepFirst()

		/// <summary>
		/// Step functions position the record pointer in the DataFile to the last record in the data file and return the record as an output parameter.
		/// </summary>
		/// <param name="commonObject">Common object is populated with data if found.</param>
		/// <returns></returns>
		public BtrStatus StepLast(ref N5_MC commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
		} // end StepLast()

		/// <summary>
		/// Step functions position the record pointer in the DataFile to the next record and return the record as an output parameter.  
		/// Unlike in other data access operations Step Next advances the record pointer even if the function fails. For example, if the 
		/// record pointer is currently at the last record, in the data file, and a Step Next operation is performed, then the returned 
		/// status is "EOF" and the record pointer is then set to the File Eof, unlike other Get operations which leave the record pointer 
		/// unchanged when they fail.
		/// </summary>
		/// <param name="commonObject">Common object is populated with data if found.</param>
		/// <returns></returns>
		public BtrStatus StepNext(ref N5_MC commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
		} // end StepNext()

		/// <summary>
		/// Step functions position the record pointer in the DataFile to the previous record and return the record as an output parameter.
		/// </summary>
		/// <param name="commonObject">Common object is populated with data if found.</param>
		/// <returns></returns>
		public BtrStatus StepPrevious(ref N5_MC commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
		} // end StepPrevious()

		private N5_MC GetRecordData()
		{
			N5_MC dataObject = new N5_MC();

			dataObject.tRecBuffer = _datFile.Record.ValueRaw;

			return dataObject;
		} // end GetRecordData()

		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref N5_MC commonObject, short keyNumber = 0)
		{
			// The caller's values are loaded first so the key-based reads can search on them. On
			// any failure the caller's object is cleared, so its search values are lost.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			switch (operation)
			{
				case BtrOpCode.GetEqual:
					_btrStatus = _datFile.GetEqual(keyNumber);
					break;

				case BtrOpCode.GetFirstRecord:
					_btrStatus = _datFile.GetFirst(keyNumber);
					break;

				case BtrOpCode.GetGreatorThan:
					_btrStatus = _datFile.GetGreater(keyNumber);
					break;

				case BtrOpCode.GetGreaterOrEqual:
					_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
					break;

				case BtrOpCode.GetLastRecord:
					_btrStatus = _datFile.GetLast(keyNumber);
					break;

				case BtrOpCode.GetLessThan:
					_btrStatus = _datFile.GetLess(keyNumber);
					break;

				case BtrOpCode.GetLessThanOrEqual:
					_btrStatus = _datFile.GetLessOrEqual(keyNumber);
					break;

				case BtrOpCode.GetNextRecord:
					_btrStatus = _datFile.GetNext(keyNumber);
					break;

				case BtrOpCode.GetPreviousRecord:
					_btrStatus = _datFile.GetPrevious(keyNumber);
					break;

				// Step operations move in physical order and take no key, so keyNumber is ignored
				// for them.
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
			} // end switch (operation)

			if (_btrStatus == BtrStatus.NoError)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			} // end if
			else
			{
				commonObject.tClearRec();
			} // end else

			return _btrStatus;
		} // end ExecuteBtrieveGetOperation()

		#endregion Document Methods

		#region Insert/Update Methods

		/// <summary>
		/// Deletes document based on primary key.
		/// </summary>	
		public bool Delete(N5_MC commonObject, short keyNumber = 0)
		{
			// The lookup has to come first so that the matching record is the one last read before
			// DeleteLast. A missing record returns false with nothing deleted.
			if (this.Exists(ref commonObject, keyNumber))
			{
				_btrStatus = this.DeleteLast();

				if (_btrStatus == BtrStatus.NoError)
					return true;
				else
					return false;
			}

			return false;
		} // end Delete()

		/// <summary>
		/// Insert a document.  Document can be updated after call returns by accessing the valueRaw of the document.
		/// </summary>
		/// <param name="commonObject">Common object is populated with data if found.</param>
		/// <returns></returns>
		public BtrStatus Insert(ref N5_MC commonObject)
		{
			// On success the buffer is copied back, so values the file sets during the insert show
			// up in the caller's object.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			_btrStatus = this._datFile.InsertRecord();

			// On failure the caller's object is left as it was, unlike the get operations, which
			// clear it.
			if (_btrStatus == BtrStatus.NoError)
			{
				commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
			}
			return _btrStatus;
		} // end Insert()

        /// <summary>
        /// Insert a document. Requires that the commonObject.tRecBuffer object is set.
        /// </summary>		
        public bool InsertOrUpdate(N5_MC commonObject, short keyNumber = 0)
        {
            // Inserting or Updating must create a copy and use an output parameter to insert or update
            N5_MC tempCommonObject = new N5_MC();
			tempCommonObject.tRecBuffer = commonObject.tRecBuffer;

			// This read also makes the found record current, which the update relies on.
			if (Exists(ref commonObject, keyNumber))
            {
                return (Update(ref tempCommonObject) == BtrStatus.NoError);
            }
            else
            {
                return (Insert(ref tempCommonObject) == BtrStatus.NoError);
            }
        } // end InsertOrUpdate()

		/// <summary>
		/// Saves and locks a Common object of the document multiple times.  Locks are removed when Unlock() method is called or when record locked page is freed.
		/// </summary>
		/// <param name="commonObject">Common object to use as where conditions.</param>
		/// <param name="keyNumber">Uses primary key [0].</param>
		/// <returns></returns>
		public BtrStatus SaveAndLockMulti(N5_MC commonObject, short keyNumber = 0)
        {
			return Save(commonObject, keyNumber, BtrOpCode.LockMulti);
        } // end SaveAndLockMulti()

		/// <summary>
		/// Saves and locks a Common object of the document once.  Any attempt to lock again will raise an exception.  Locks are removed when Unlock() method is called or when record locked page is freed.
		/// </summary>
		/// <param name="commonObject">Common object to use as where conditions.</param>
		/// <param name="keyNumber">Uses primary key [0].</param>
		/// <returns></returns>
		public BtrStatus SaveAndLockSingle(N5_MC commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.LockSingle);
		} // end SaveAndLockSingle()

		/// <summary>
		/// Updates document based on primary key.
		/// </summary>
		/// <param name="commonObject">Common object is populated with data if found and updated with the changes.</param>
		/// <returns></returns>
		public BtrStatus Update(ref N5_MC commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			// Updates the record that is current in the file. A read of the target record must
			// come before this call.
			_btrStatus = this._datFile.UpdateRecord();

			// On failure the caller's object is left as it was.
			if (_btrStatus == BtrStatus.NoError)
			{
				commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
			}

			return _btrStatus;
		} // end Update()

		/// <summary>
		/// Saves the specified common object in to the database, and locks it with the corresponding lock type.
		/// </summary>
		/// <param name="commonObject">The common object we are going to save.  It will include updated data.</param>
		/// <param name="lockType">Type of lock to use for locking the common object.</param>
		/// <returns></returns>
		/// <exception cref="QuaveVik.Zalvero.Database.RecordLockedException"></exception>
		private BtrStatus Save(N5_MC commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
		{
			switch (lockType)
			{
				// BtrOpCode.None means save with no lock. Any other op code besides the two lock
				// types is refused before anything is written.
				case BtrOpCode.None:
				case BtrOpCode.LockSingle:
				case BtrOpCode.LockMulti:
					// proceed with whatever is passed in.
					break;

				default:
					throw new ArgumentOutOfRangeException("lockType");
			} // end switch

			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			// try to update an existing row
			if (_btrStatus == BtrStatus.NoError)
			{
				// perform update operation
				_btrStatus = _datFile.UpdateRecord();
			} // end if
			else
			{
				// else, the row did not exist or failed to update row so treat operation as insert instead.

				// perform insert operation
				_btrStatus = _datFile.InsertRecord();

				// A lock is taken only after a successful insert. The update branch never locks,
				// and a failed insert returns its status without locking.
				if (_btrStatus == BtrStatus.NoError)
				{
					switch (lockType)
					{
						case BtrOpCode.LockSingle:
							// These calls throw RecordLockedException if the record is held
							// elsewhere. The exception then propagates out of Save.
							this.LockSingleRecord(ref commonObject, keyNumber);
							break;

						case BtrOpCode.LockMulti:
							this.LockMultiRecord(ref commonObject, keyNumber);
							break;
					} // end switch
				} // end if
			} // end else

			return _btrStatus;
		} // end Save()

		#endregion Insert/Update Methods

		#region Lock/Unlock Methods

		/// <summary>
		/// Locks record or throws an exception if unable to do so.
		/// </summary>
		/// <returns>Returns true on successful update.  False otherwise.</returns>
		/// <param name="commonObject">Common object to set the lock on.</param>
		/// <param name="keyNumber">Key number to use as the context for the lock.</param>
		/// <exception cref="QuaveVik.Zalvero.Database.RecordLockedException"></exception>
		public bool LockMultiRecord(ref N5_MC commonObject, short keyNumber)
		{
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            
			_btrStatus = this._datFile.LockMultiRecord(keyNumber);

            // The buffer is copied back whether or not the lock succeeded, so the caller sees
            // whatever the file left in it.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // if we don't have the lock...throw an exception to provide the information to lets the caller know exactly what happened
            if (this.RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
			} // end if
			
			return _btrStatus == BtrStatus.NoError;
		} // end LockMultiRecord()

        /// <summary>
        /// Lock for editing (typically results in a record lock [if supported by file system])
        /// </summary>
        /// <param name="commonObject">Common object to set the lock on.</param>
        /// <param name="keyNumber">Key number to use as the context for the lock.</param>
        /// <returns>True if success.  Otherwise, false.</returns>
        public bool LockSingleRecord(ref N5_MC commonObject, short keyNumber)
		{
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            
			_btrStatus = this._datFile.LockSingleRecord(keyNumber);

            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // As in LockMultiRecord, a lock held elsewhere throws rather than returning false.
            if (this.RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
			} // end if

			return _btrStatus == BtrStatus.NoError;
        } // end LockSingleRecord()
        
        #endregion Lock/Unlock Methods
    }
}
