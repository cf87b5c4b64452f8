using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
	/// <summary>
	/// Data Access Layer Component for the FFCodesX file.
	/// </summary>
	public class FFCodesXDALC : _BaseDALC
	{
		private static class Constants { internal const BtrStatus SUCCESS = BtrStatus.OK, BAD_FILENAME = BtrStatus.FileNotFound, POSITION = BtrStatus.InvalidPosition; }
		/// <summary>
		/// Initializes a new instance of the <see cref="FFCodesXDALC"/> class.
		/// </summary>
		public FFCodesXDALC()
			: base()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="FFCodesXDALC"/> class.
		/// </summary>
		/// <param name="datFileName">The name of the file which will be connected to.</param>
		/// <param name="userId">The id of the current user.  ' ' user will be used if this parameter is not set.</param>
		/// <param name="enableTimestamp">Indicates if the time stamping feature is enabled.</param>
		/// <param name="accessMode">The DAL access mode for this connection.  NORMAL mode will be used if this parameter is not set.</param>
		/// <param name="cacheTimeout">The length of time in minutes that an idle cached file exists in the Btrieve Cache.  
		/// If negative, cached files do not time out.  If set to zero, files in the Btrieve Cache will not be retained when there are no connections to the file.</param>
		/// <param name="systemId">Client system id.</param>
		/// <exception cref="System.IO.FileNotFoundException">Thrown when the specified file does not exist.</exception>
		public FFCodesXDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
			: base()
		{
			// OpenFile stores its result in _btrStatus, which the switch below reads.
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

			switch (_btrStatus)
			{
				case Constants.SUCCESS:
					//Success, no errors found.
					break;
				// Only a bad filename becomes FileNotFoundException; any other failure becomes
				// IOException carrying the status.
				case Constants.BAD_FILENAME:
					throw new FileNotFoundException("Could not find DAT file.", datFileName);
				default:
					throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
			}
		}

		/// <summary>
		/// Open the Btrieve file for use in a/multiple connections.
		/// </summary>
		/// <param name="datFileName">The name of the file which will be opened.</param>
		/// <param name="accessMode">The DAL access mode for this connection.  A connection could be opened in EXCLUSIVE, READ_ONLY or NORMAL mode.
		/// The default value is NORMAL.</param>
		/// <param name="cacheTimeout">The length of time in minutes that an idle cached file exists in the Btrieve Cache.
		/// If negative, cached files do not time out.  If set to zero, files in the Btrieve Cache will not be retained when there are no connections to the file.
		/// The default value is -1.</param>
		/// <param name="enableTimestamp">Indicates if the time stamping feature is enabled.</param>
		/// <param name="userId">The id of the current user.  ' ' user will be used if this parameter is not set.</param>
		/// <param name="systemId">Client system id.</param>
		/// <returns>The result of the file open operation.</returns>
		public new BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
		{
			// The result is kept in _btrStatus as well as returned, so callers such as the
			// constructor can check it either way.
			_btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 20, 28, 32, -1, 39, 47, 51, -1);
			return _btrStatus;
		}

		#region COMMON DAO FUNCTIONS

		/// <summary>
		/// Checks if the record exists.
		/// </summary>
		/// <param name="commonObject">An instance of the FFCodesX object.</param>
		/// <param name="keyNumber">The key to use when searching for the specified object (Defaults to key 0).</param>
		/// <returns>Returns true if the object exists otherwise returns false.</returns>
		public bool Exists(ref FFCodesX commonObject, short keyNumber = 0)
		{
			return Get(ref commonObject, keyNumber);
		}

		/// <summary>
		/// Finds an instance of the FFCodesX object that matches the specified values using the specified key.
		/// </summary>
		/// <param name="commonObject">An instance of the FFCodesX object.</param>
		/// <param name="keyNumber">The key to use when searching for the specified object (Defaults to key 0).</param>
		/// <returns>Returns true if the read operation was successfull otherwise returns false.</returns>
		public bool Get(ref FFCodesX commonObject, short keyNumber = 0)
		{
			// Any non-success status, including an error and not only a key miss, gives false.
			return GetEqual(ref commonObject, keyNumber) == Constants.SUCCESS;
		}

		/// <summary>
		/// Gets an instance of the FFCodesX object that matches the specified values using the specified key.
		/// </summary>
		/// <param name="commonObject">An instance of the FFCodesX object.</param>
		/// <param name="keyNumber">The key to use when searching for the specified object (Defaults to key 0).</param>
		/// <returns>Returns the result of the read operation.</returns>
		public BtrStatus GetEqual(ref FFCodesX commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Gets an instance of the FFCodesX object that matches the specified values using the specified key.
		/// </summary>
		/// <param name="commonObject">An instance of the FFCodesX object.</param>
		/// <param name="keyNumber">The key to use when searching for the specified object (Defaults to key 0).</param>
		/// <returns>Returns the result of the read operation.</returns>
		public BtrStatus GetFirst(ref FFCodesX commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Gets an instance of the FFCodesX object that matches the specified values using the specified key.
		/// </summary>
		/// <param name="commonObject">An instance of the FFCodesX object.</param>
		/// <param name="keyNumber">The key to use when searching for the specified object (Defaults to key 0).</param>
		/// <returns>Returns the result of the read operation.</returns>
		public BtrStatus GetGreater(ref FFCodesX commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Gets an instance of the FFCodesX object that matches the specified values using the specified key.
		/// </summary>
		/// <param name="commonObject">An instance of the FFCodesX object.</param>
		/// <param name="keyNumber">The key to use when searching for the specified object (Defaults to key 0).</param>
		/// <returns>Returns the result of the read operation.</returns>
		public BtrStatus GetGreaterOrEqual(ref FFCodesX commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Gets an instance of the FFCodesX object that matches the specified values using the specified key.
		/// </summary>
		/// <param name="commonObject">An instance of the FFCodesX object.</param>
		/// <param name="keyNumber">The key to use when searching for the specified object (Defaults to key 0).</param>
		/// <returns>Returns the result of the read operation.</returns>
		public BtrStatus GetLast(ref FFCodesX commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Gets an instance of the FFCodesX object that matches the specified values using the specified key.
		/// </summary>
		/// <param name="commonObject">An instance of the FFCodesX object.</param>
		/// <param name="keyNumber">The key to use when searching for the specified object (Defaults to key 0).</param>
		/// <returns>Returns the result of the read operation.</returns>
		public BtrStatus GetLess(ref FFCodesX commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Gets an instance of the FFCodesX object that matches the specified values using the specified key.
		/// </summary>
		/// <param name="commonObject">An instance of the FFCodesX object.</param>
		/// <param name="keyNumber">The key to use when searching for the specified object (Defaults to key 0).</param>
		/// <returns>Returns the result of the read operation.</returns>
		public BtrStatus GetLessOrEqual(ref FFCodesX commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Gets a list of FFCodesX objects based on the specified criteria.
		/// </summary>
		/// <param name="commonObject">An instance of the FFCodesX object.</param>
		/// <param name="keyNumber">The key to use when retrieving data.  To retrieve all objects use -1 as the key.</param>
		/// <exception cref="System.ArgumentOutOfRangeException">Thrown when the specified key number is less then -1.</exception>
		/// <exception cref="System.ArgumentNullException">Thrown when the specified key number is greater then or equal to zero and the commonObject parameter was set to NULL.</exception>
		/// <exception cref="System.ArgumentException">Thrown when the specified key number is greater then 1.</exception>
		/// <returns>A list of FFCodesX objects.</returns>
		public List<FFCodesX> GetList(FFCodesX commonObject, short keyNumber)
		{
			// -1 lists every record in key 0 order, and commonObject may then be null. Keys 0 and
			// up need commonObject for the range values. Keys above 1 are rejected only after the
			// first read succeeds, so an empty file returns an empty list instead of throwing.
			if (keyNumber < -1)
			{
				throw new ArgumentOutOfRangeException("keyNumber");
			}

			List<FFCodesX> retValue = new List<FFCodesX>();
			bool keepReading = true;

			if (keyNumber == -1)
			{
				//If -1 select all records.
				_btrStatus = _datFile.GetFirst(0);
			}
			else
			{
				//Did not pass in all data.
				if (commonObject == null)
				{
					throw new ArgumentNullException("commonObject");
				}

				//Get the key buffer.
				_datFile.Record.ValueRaw = commonObject.tRecBuffer;

				//Read the first record in the specified range.
				_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
			}

			// Reading stops at the first non-success status, such as end of file, or once a record
			// falls outside the requested range.
			while (_btrStatus == Constants.SUCCESS && keepReading == true)
			{
				// Built from the current record only to compare its key fields with the requested
				// values; a separate object is built for the list.
				using (FFCodesX tempCommon = new FFCodesX())
				{
					//Get the key buffer.
					tempCommon.tRecBuffer = _datFile.Record.ValueRaw;

					switch (keyNumber)
					{
						case -1:
							retValue.Add(GetRecordData());
							break;
						// The range for key 0 is the run of records whose ID matches, ignoring
						// case and surrounding spaces; for example "ab " matches "AB". Matching
						// IDs sit next to each other in key order, so the first mismatch ends the
						// list.
						case 0:
							//Check to make sure we are still within the range.
							if (tempCommon.ID.Trim().ToUpper() == commonObject.ID.Trim().ToUpper())
							{
								retValue.Add(GetRecordData());
							}
							else
							{
								keepReading = false;
							}
							break;
							// Key 1 needs ModifiedDate to match. ModifiedTime must match too,
							// unless the requested time is empty after trimming, in which case
							// every record on that date is listed.
							case 1:
							//Check to make sure we are still within the range.
							if (tempCommon.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper())
							{
								//Incoming time is filled in?
								if (tempCommon.ModifiedTime.Trim().ToUpper() == commonObject.ModifiedTime.Trim().ToUpper() || string.IsNullOrEmpty(commonObject.ModifiedTime.Trim()))
								{
									retValue.Add(GetRecordData());
								}
								else
								{
									keepReading = false;
								}
							}
							else
							{
								keepReading = false;
							}
							break;
						// Reached only for key numbers above 1, after the first record was read.
						default:
							throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
					}
				}

				// -1 is not a real key, so the walk continues along key 0, the key the first read
				// used.
				if (keyNumber == -1)
				{
					_btrStatus = _datFile.GetNext(0);
				}
				else
				{
					_btrStatus = _datFile.GetNext(keyNumber);
				}
			}

			return retValue;
		}

		/// <summary>
		/// Read the next instance of the FFCodesX object with the specified values using the specified key.
		/// </summary>
		/// <param name="commonObject">An instance of the FFCodesX object.</param>
		/// <param name="keyNumber">The key to use when searching for the specified object (Defaults to key 0).</param>
		/// <returns>Returns the result of the read operation.</returns>
		public BtrStatus GetNext(ref FFCodesX commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Gets the previous instance of the FFCodesX object that matches the specified values using the specified key.
		/// </summary>
		/// <param name="commonObject">An instance of the FFCodesX object.</param>
		/// <param name="keyNumber">The key to use when searching for the specified object (Defaults to key 0).</param>
		/// <returns>Returns the result of the read operation.</returns>
		public BtrStatus GetPrevious(ref FFCodesX commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Read the current bookmarked instance of the FFCodesX object.
		/// </summary>
		/// <param name="commonObject">An instance of an FFCodesX object.</param>
		/// <returns>Returns the result of the read operation.</returns>
		public BtrStatus GoToBookMark(ref FFCodesX commonObject)
		{
			// Without a bookmark, POSITION is returned and the object is left untouched, unlike a
			// failed read, which clears it.
			if (_datFile.BookmarkIsSet)
			{
				_btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

				//Record found?
				if (_btrStatus == Constants.SUCCESS)
				{
					commonObject.tRecBuffer = _datFile.Record.ValueRaw;
				}
				//Record not found.
				else
				{
					commonObject.tClearRec();
				}

				//Return the current value.
				return _btrStatus;
			}
			else
			{
				_btrStatus = Constants.POSITION;
				return _btrStatus;
			}
		}

		/// <summary>
		/// Read the first instance of the FFCodesX object.
		/// </summary>
		/// <param name="commonObject">An instance of an FFCodesX object.</param>
		/// <returns>Returns the result of the read operation.</returns>
		public BtrStatus StepFirst(ref FFCodesX commonObject)
		{
			// Step operations take no key; the key number is left at its default and not used.
			return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
		}

		/// <summary>
		/// Read the last instance of the FFCodesX object.
		/// </summary>
		/// <param name="commonObject">An instance of an FFCodesX object.</param>
		/// <returns>Returns the result of the read operation.</returns>
		public BtrStatus StepLast(ref FFCodesX commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
		}

		/// <summary>
		/// Read the next instance of the FFCodesX object.
		/// </summary>
		/// <param name="commonObject">An instance of an FFCodesX object.</param>
		/// <returns>Returns the result of the read operation.</returns>
		public BtrStatus StepNext(ref FFCodesX commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
		}

		/// <summary>
		/// Read the previous instance of the FFCodesX object.
		/// </summary>
		/// <param name="commonObject">An instance of an FFCodesX object.</param>
		/// <returns>Returns the result of the read operation.</returns>
		public BtrStatus StepPrevious(ref FFCodesX commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
		}

		#region HELPER FUNCTIONS

		/// <summary>
		/// Builds an instance of the FFCodesX object  from the readBuffer.
		/// </summary>
		/// <returns>An instance of an FFCodesX object.</returns>
		private FFCodesX GetRecordData()
		{
			FFCodesX retValue = new FFCodesX();
			retValue.tRecBuffer = _datFile.Record.ValueRaw;
			return retValue;
		}

		/// <summary>
		/// Executes the specified Btrieve operation
		/// </summary>
		/// <param name="operation">The specific operation to execute.</param>
		/// <param name="commonObject">An instance of the FFCodesX object</param>
		/// <param name="keyNumber">The key to use for the operation.</param>
		/// <returns>Returns the result of the operation.</returns>
		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref FFCodesX commonObject, short keyNumber = 0)
		{
			//Get the key buffer.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			//Execute the correct operation.
			switch (operation)
			{
				// The object's record buffer serves as the key buffer, so the search values must
				// be set in the object before the call. Only the listed opcodes issue a read;
				// every caller in this class passes one of them.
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

			//Record found?
			if (_btrStatus == Constants.SUCCESS)
			{
				//Read the results from the database.
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			else
			{
				//Record not found.
				commonObject.tClearRec();
			}

			// On any non-success status, including end of file or a key miss, the passed object is
			// cleared through tClearRec, so its search values are gone after the call.
			return _btrStatus;
		}

		#endregion

		#endregion

		#region EXTENDED DAO FUNCTIONS

		/// <summary>
		/// Deletes the last read row from the database.
		/// </summary>
		/// <param name="commonObject">An instance of the FFCodesX object.</param>
		/// <param name="keyNumber">The key to use when searching for the specified object (Defaults to key 0).</param>
		/// <returns>Returns true if the delete operation was successfull otherwise returns false.</returns>
		public bool Delete(FFCodesX commonObject, short keyNumber = 0)
		{
			// The lookup must come first: DeleteLast removes the record the file was last
			// positioned on, which is the match Exists just read. On a miss nothing is deleted and
			// false is returned.
			if (Exists(ref commonObject, keyNumber))
			{
				//Delete the row.
				_btrStatus = DeleteLast();

				//No issue.
				if (_btrStatus == Constants.SUCCESS)
				{
					//Return true.
					return true;
				}
				//Issue.
				else
				{
					return false;
				}
			}
			else
			{
				//No data to delete.
				return false;
			}
		}

		/// <summary>
		/// Inserts a single instance of the FFCodesX object into the database.
		/// </summary>
		/// <param name="commonObject">An instance of the FFCodesX object.</param>
		/// <returns>Returns the result of the create operation.</returns>
		public BtrStatus Insert(ref FFCodesX commonObject)
		{
			//Get the row data.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			//Save changes to database.
			_btrStatus = _datFile.InsertRecord();

			//Read data from the database.
			if (_btrStatus == Constants.SUCCESS)
			{
				// On success the caller's object is reloaded from the file buffer, so it holds
				// what the file returned after the insert.
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}

			return _btrStatus;
		}

		/// <summary>
		/// Inserts or Updates a single instance of an FFCodesX object into the database.
		/// </summary>
		/// <param name="commonObject">An instance of an FFCodesX object.</param>
		/// <param name="keyNumber">The key to use when saving the specified object. (Defaults to key 0).</param>
		/// <returns>Returns true if the insert/update operation was successfull otherwise returns false.</returns>
		public bool InsertOrUpdate(FFCodesX commonObject, short keyNumber = 0)
		{
			// Exists also positions the file on the matching record, which the following Update
			// relies on; on a miss, the new record is inserted instead.
			FFCodesX updateObject = new FFCodesX();
			// Filled from the caller's record before Exists runs, because Exists replaces
			// commonObject's record with the stored one on a hit and clears it on a miss.
			updateObject.tRecBuffer = commonObject.tRecBuffer;

			//Found data?
			if (Exists(ref commonObject, keyNumber))
			{
				//Yes, update data.
				return Update(ref updateObject) == Constants.SUCCESS;
			}
			else
			{
				//Nope, insert new data.
				return Insert(ref updateObject) == Constants.SUCCESS;
			}
		}

		/// <summary>
		/// Inserts/Updates a single instance of an FFCodesX object into the database and returns locked.
		/// </summary>
		/// <param name="commonObject">An instance of an FFCodesX object.</param>
		/// <param name="keyNumber">The key to use when saving the specified object. (Defaults to key 0).</param>
		/// <returns>Returns the result of the operation.</returns>
		public BtrStatus SaveAndLockMulti(FFCodesX commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.UpdatePositionCurrentMultiLock);
		}

		/// <summary>
		/// Inserts/Updates a single instance of an FFCodesX object into the database and returns locked.
		/// </summary>
		/// <param name="commonObject">An instance of an FFCodesX object.</param>
		/// <param name="keyNumber">The key to use when saving the specified object. (Defaults to key 0).</param>
		/// <returns>Returns the result of the operation.</returns>
		public BtrStatus SaveAndLockSingle(FFCodesX commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.UpdatePositionCurrentSingleLock);
		}

		/// <summary>
		/// Updates a single instance of an FFCodesX object in the database.
		/// </summary>
		/// <param name="commonObject">An instance of the FFCodesX object.</param>
		/// <returns>Returns the result of the update operation.</returns>
		public BtrStatus Update(ref FFCodesX commonObject)
		{
			//Get the row data.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			//Save changes to database.
			_btrStatus = _datFile.UpdateRecord(-1);

			//Read data from the database.
			if (_btrStatus == Constants.SUCCESS)
			{
				// UpdateRecord acts on the record the file is currently positioned on, so a read
				// of that record must come first. On success the object is reloaded from the file
				// buffer.
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}

			return _btrStatus;
		}
		#region HELPER FUNCTIONS

		/// <summary>
		/// Saves the passed in common object.
		/// </summary>
		/// <param name="commonObject">An instance of the FFCodesX object.</param>
		/// <param name="keyNumber">The key to use when retrieving data.</param>
		/// <param name="lockType">The specified lock method to use.  If None the data will not be locked.</param>
		/// <returns>The result of the operation.</returns>
		private BtrStatus Save(FFCodesX commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
		{
			// Save does no lookup of its own. It updates when the previous operation on this
			// instance left _btrStatus at SUCCESS and inserts otherwise, so the read that sets the
			// status and the file position must come just before Save. A failed or missed read
			// before Save leads to an insert, not an update.
			if (lockType != BtrOpCode.None && lockType != BtrOpCode.UpdatePositionCurrentSingleLock && lockType != BtrOpCode.UpdatePositionCurrentMultiLock)
			{
				// Only None and the two UpdatePositionCurrent lock codes are accepted; any other
				// opcode is rejected before the record buffer is touched.
				throw new ArgumentOutOfRangeException("lockType");
			}

			//Get the key buffer.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			//Is this an update or insert.
			if (_btrStatus == Constants.SUCCESS)
			{
				//Update the record.
				_btrStatus = _datFile.UpdateRecord(-1);
			}
			else
			{
				//Create a new row.
				_btrStatus = _datFile.InsertRecord();

				// The lock runs only after a successful insert. The update branch returns the
				// update status without locking.
				if (_btrStatus == Constants.SUCCESS)
				{
					//Is the lock flag set
					if (lockType == BtrOpCode.UpdatePositionCurrentSingleLock)
					{
						// The lock call overwrites _btrStatus, so on this path Save returns the
						// lock result. A RecordLockedException from the lock passes straight out
						// of Save.
						LockSingleRecord(ref commonObject, keyNumber);
					}
					//Is the lock flag set
					else if (lockType == BtrOpCode.UpdatePositionCurrentMultiLock)
					{
						LockMultiRecord(ref commonObject, keyNumber);
					}
				}
			}

			// The caller's object is not refreshed here from the update or insert; only the lock
			// calls copy the file buffer back into it.
			return _btrStatus;
		}

		/// <summary>
		/// Locks the current row.
		/// </summary>
		/// <param name="commonObject">An instance of an FFCodesX object.</param>
		/// <param name="keyNumber">The key to use when retrieving the data.</param>
		/// <exception cref="QuaveVik.Zalvero.Common.DataAccess.RecordLockedException">Thrown if the specified record or file is in use and cannot be edited.</exception>
		/// <returns>True if the lock operation succeeded.</returns>
		public bool LockMultiRecord(ref FFCodesX commonObject, short keyNumber)
		{
			//Get the data.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			//Try to lock the record.
			_btrStatus = _datFile.LockMultiRecord(keyNumber);

			//Get the data.
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			//Was a locking error discovered?
			if (RecordWasLocked == true)
			{
				// The object was already reloaded from the file buffer above, so it holds what the
				// lock call returned even when this exception is thrown.
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}

			// A non-success status that is not a lock conflict returns false instead of throwing.
			return _btrStatus == Constants.SUCCESS;
		}

		/// <summary>
		/// Locks the current row.
		/// </summary>
		/// <param name="commonObject">An instance of an FFCodesX object.</param>
		/// <param name="keyNumber">The key to use when retrieving the data.</param>
		/// <exception cref="QuaveVik.Zalvero.Common.DataAccess.RecordLockedException">Thrown if the specified record or file is in use and cannot be edited.</exception>
		/// <returns>True if the lock operation succeeded.</returns>
		public bool LockSingleRecord(ref FFCodesX commonObject, short keyNumber)
		{
			//Get the data.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			//Try to lock the record.
			_btrStatus = _datFile.LockSingleRecord(keyNumber);

			//Get the data.
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			//Was a locking error discovered?
			if (RecordWasLocked == true)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}

			return _btrStatus == Constants.SUCCESS;
		}

		#endregion
		#endregion
	}
}
