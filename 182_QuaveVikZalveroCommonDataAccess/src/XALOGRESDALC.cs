namespace QuaveVik.Zalvero.Common.DataAccess
{
	using System;
	using System.Collections.Generic;

	using QuaveVik.Zalvero.Common.Enumerations;
	using QuaveVik.Zalvero.Common.Objects;
	using QuaveVik.Zalvero.Database;

	/// <summary>
	/// Data Access Layer Class for XALOGRES and is used for database 
	/// manipulation and as a wrapper for Btrieve.
	/// </summary>
	public class XALOGRESDALC : _BaseDALC
	{
		#region Constructors

		/// <summary>
		/// Default Constructor
		/// </summary>
		public XALOGRESDALC()
		{
		}

		/// <summary>
		/// Constructor, opens the DAT filename specified.
		/// Throws an IOException on failure. 
		/// </summary>
		/// <param name="datFileName">Path of the data file to be opened.</param>
		/// <param name="userId">User ID to be tracked by database.</param>
		/// <param name="enableTimestamp">Should this file be timestamped?</param>
		/// <param name="accessMode">The access mode for this file.</param>
		/// <param name="cacheTimeout">Cache time out in milliseconds.  -1 to disable cache.</param>
		/// <param name="systemId">System ID to be written to database.</param>
		public XALOGRESDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Read, int cacheTimeout = -1, string systemId = " ")
		{
			// The opened status stays in _btrStatus, so a Save called right after a successful
			// open takes the update path, not the insert path.
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

			// Failing to find the file raises FileNotFoundException; any other status other than
			// NoError raises IOException carrying that status name.
			if (_btrStatus != BtrStatus.NoError)
			{
				if (_btrStatus == BtrStatus.FileNotFound)
				{
					throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);
				}
				else
				{
					throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
				}
			}
		}
		#endregion

		#region Public Methods

		/// <summary>
		/// Opens a .DAT file.
		/// </summary>
		/// <param name="accessMode">The access mode for this file.</param>
		/// <param name="cacheTimeout">Cache time out in milliseconds.  -1 to disable cache.</param>
		/// <param name="enableTimestamp">Should this file be timestamped?</param>
		/// <param name="userId">User ID to be tracked by database.</param>
		/// <param name="systemId">System ID to be written to database.</param>
		/// <param name="datFileName">Filename to be opened.</param>
		/// <returns>The btrieve status code.</returns>
		public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Read, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
		{
			// The fixed values are passed through unchanged to the base overload. The status is
			// kept so later calls that test _btrStatus see the open result.
			_btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 62, 70, -1, -1, -1, -1, -1, -1);

			return _btrStatus;
		}

		/// <summary>
		/// Determines if a record exists in the database based on the information
		/// in the input parameter.
		/// </summary>
		/// <param name="commonObject">Initialized XALOGRES object.</param>
		/// <param name="keyNumber">Key number.</param>
		/// <returns>If True, the record exists.  Returns False otherwise.</returns>
		public bool Exists(ref XALOGRES commonObject, short keyNumber = 0)
		{
			// A successful lookup overwrites the caller's object with the stored record and leaves
			// the file positioned on it. A failed lookup clears the object.
			return Get(ref commonObject, keyNumber);
		}

		/// <summary>
		/// Queries the database using the XALOGRES object information
		/// and returns the results.
		/// </summary>
		/// <param name="commonObject">Object containing the query parameters.</param>
		/// <param name="keyNumber">The key number to use.</param>
		/// <returns>The results of the query.</returns>
		public bool Get(ref XALOGRES commonObject, short keyNumber = 0)
		{
			// Any status other than NoError, including not found, gives false.
			return GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError;
		}

		/// <summary>
		/// Get an XALOGRES object specified by the input parameter's values.
		/// Uses an equal operator.
		/// </summary>
		/// <param name="commonObject">Initialized XALOGRES object.</param>
		/// <param name="keyNumber">Key number.</param>
		/// <returns>The status code.</returns>
		public BtrStatus GetEqual(ref XALOGRES commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Get an XALOGRES object based on the first occurrence of an attribute.
		/// </summary>
		/// <param name="commonObject">Initialized XALOGRES object.</param>
		/// <param name="keyNumber">Key number.</param>
		/// <returns>The status code.</returns>
		public BtrStatus GetFirst(ref XALOGRES commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Get an XALOGRES object matching the input-parameter's information using a greater than
		/// operator.
		/// </summary>
		/// <param name="commonObject">Initialized XALOGRES object.</param>
		/// <param name="keyNumber">Key number.</param>
		/// <returns>The status code.</returns>
		public BtrStatus GetGreater(ref XALOGRES commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Get an XALOGRES object matching the input-parameter's information using a greater than or equal
		/// operator.
		/// </summary>
		/// <param name="commonObject">Initialized XALOGRES object.</param>
		/// <param name="keyNumber">Key number.</param>
		/// <returns>The status code.</returns>
		public BtrStatus GetGreaterOrEqual(ref XALOGRES commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Get an XALOGRES object based on the last instance of an attribute.
		/// </summary>
		/// <param name="commonObject">Initialized XALOGRES object.</param>
		/// <param name="keyNumber">Key number.</param>
		/// <returns>The status code.</returns>
		public BtrStatus GetLast(ref XALOGRES commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Get an XALOGRES object matching the input-parameter's information using a less than
		/// operator.
		/// </summary>
		/// <param name="commonObject">Initialized XALOGRES object.</param>
		/// <param name="keyNumber">Key number.</param>
		/// <returns>The status code.</returns>
		public BtrStatus GetLess(ref XALOGRES commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Get an XALOGRES object matching the input-parameter's information using a less than or equal
		/// operator.
		/// </summary>
		/// <param name="commonObject">Initialized XALOGRES object.</param>
		/// <param name="keyNumber">Key number.</param>
		/// <returns>The status code.</returns>
		public BtrStatus GetLessOrEqual(ref XALOGRES commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Queries the database using the XALOGRES object information
		/// and returns the results.
		/// </summary>
		/// <param name="commonObject">Object containing the query parameters.</param>
		/// <param name="keyNumber">The key number to use.  -1 to include 
		/// all records that match the commonObject parameter's fields, 0 to only include
		/// records with matching RequestingORI, XACorrID, and XACorrSeq fields, 1 to only include
		/// records with matching RequestingORI, RequestingID, and XAMsgType fields, 2 to only include
		/// records with matching CreatedDate, CreatedTime, and CreatedSec fields, 3 to only include
		/// records with matching XACorrID and XACorrSeq fields.</param>
		/// <returns>The results of the query.</returns>
		public List<XALOGRES> GetList(XALOGRES commonObject, short keyNumber)
		{
			// Keys above 3 are not rejected here. They throw only once a record has been read. If
			// the first positioning call fails, an empty list comes back instead.
			if (keyNumber < -1)
				throw new ArgumentOutOfRangeException("keyNumber");
			List<XALOGRES> resultsList = new List<XALOGRES>();
			bool match = true;

			// Key -1 reads every record in the file and never looks at commonObject, so a null
			// object is accepted only for this key.
			if (keyNumber == -1)
			{
				_btrStatus = _datFile.GetFirst();
			}
			else
			{
				if (commonObject == null)
					throw new ArgumentNullException("commonObject");
				// The search values must be in the record buffer before positioning, because the
				// key value is taken from it. Reading then starts at the first record whose key is
				// greater than or equal to them.
				_datFile.Record.ValueRaw = commonObject.tRecBuffer;
				_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
			}

			// The scan stops at the first record that fails the test, and no later records are
			// read.
			while (_btrStatus == BtrStatus.NoError && match == true)
			{
				using (XALOGRES instance = new XALOGRES())
				{
					// This copy is used only for comparing fields. The record added to the list is
					// built separately from the same buffer.
					instance.tRecBuffer = _datFile.Record.ValueRaw;
					switch (keyNumber)
					{
						case -1:
							resultsList.Add(GetRecordData());
							break;
						case 0:
							// Fields are compared after trimming and upper-casing, so padding and
							// letter case never cause a mismatch. The leading field must always
							// match. An empty value there matches only blank fields.
							if (instance.RequestingORI.Trim().ToUpper() == commonObject.RequestingORI.Trim().ToUpper())
							{
								// An empty or blank trailing field in commonObject acts as a
								// wildcard. A non-empty one must match.
								if (instance.XACorrID.Trim().ToUpper() != commonObject.XACorrID.Trim().ToUpper() &&!string.IsNullOrEmpty(commonObject.XACorrID.Trim()))
								{
									match = false;
								}
								else if (instance.XACorrSeq.Trim().ToUpper() != commonObject.XACorrSeq.Trim().ToUpper() &&!string.IsNullOrEmpty(commonObject.XACorrSeq.Trim()))
								{
									match = false;
								}
								else
								{
									resultsList.Add(GetRecordData());
								}
							}
							else
								match = false;

							break;
						case 1:
							if (instance.RequestingORI.Trim().ToUpper() == commonObject.RequestingORI.Trim().ToUpper())
							{
								if (instance.RequestingID.Trim().ToUpper() != commonObject.RequestingID.Trim().ToUpper() &&!string.IsNullOrEmpty(commonObject.RequestingID.Trim()))
								{
									match = false;
								}
								else if (instance.XAMsgType.Trim().ToUpper() != commonObject.XAMsgType.Trim().ToUpper() &&!string.IsNullOrEmpty(commonObject.XAMsgType.Trim()))
								{
									match = false;
								}
								else
								{
									resultsList.Add(GetRecordData());
								}
							}
							else
								match = false;

							break;
						case 2:
							// The date must match. The time and seconds fields are optional
							// filters, as in key 0.
							if (instance.CreatedDate.Trim().ToUpper() == commonObject.CreatedDate.Trim().ToUpper())
							{
								if (instance.CreatedTime.Trim().ToUpper() != commonObject.CreatedTime.Trim().ToUpper() &&!string.IsNullOrEmpty(commonObject.CreatedTime.Trim()))
								{
									match = false;
								}
								else if (instance.CreatedSec.Trim().ToUpper() != commonObject.CreatedSec.Trim().ToUpper() &&!string.IsNullOrEmpty(commonObject.CreatedSec.Trim()))
								{
									match = false;
								}
								else
								{
									resultsList.Add(GetRecordData());
								}
							}
							else
								match = false;

							break;
						case 3:
							// With key 3 the leading field is XACorrID, so an empty XACorrID
							// matches only records whose XACorrID is blank.
							if (instance.XACorrID.Trim().ToUpper() == commonObject.XACorrID.Trim().ToUpper())
							{
								if (instance.XACorrSeq.Trim().ToUpper() != commonObject.XACorrSeq.Trim().ToUpper() &&!string.IsNullOrEmpty(commonObject.XACorrSeq.Trim()))
								{
									match = false;
								}
								else
								{
									resultsList.Add(GetRecordData());
								}
							}
							else
								match = false;

							break;
						default:
							throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
					}
				}

				// The scan advances in the same order it was started in. Key -1 uses the calls
				// without a key number, and the other keys walk their own key order.
				if (keyNumber == -1)
					_btrStatus = _datFile.GetNext();
				else
					_btrStatus = _datFile.GetNext(keyNumber);
			}

			return resultsList;
		}

		/// <summary>
		/// Get an XALOGRES object record from the database.
		/// </summary>
		/// <param name="commonObject">Initialized XALOGRES object.</param>
		/// <param name="keyNumber">Key number.</param>
		/// <returns>The status code.</returns>
		public BtrStatus GetNext(ref XALOGRES commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Get an XALOGRES object based on the previousinstance of an attribute.
		/// </summary>
		/// <param name="commonObject">Initialized XALOGRES object.</param>
		/// <param name="keyNumber">Key number.</param>
		/// <returns>The status code.</returns>
		public BtrStatus GetPrevious(ref XALOGRES commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Retrieves the XALOGRES information from the database
		/// using the bookmark information.
		/// </summary>
		/// <param name="commonObject">Object to contain the results.</param>
		/// <returns>The result of the query.</returns>
		public BtrStatus GoToBookMark(ref XALOGRES commonObject)
		{
			// With no bookmark set, the file is not touched and commonObject is left unchanged.
			// The call reports InvalidPositioning.
			if (_datFile.BookmarkIsSet)
			{
				_btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
				if (_btrStatus == BtrStatus.NoError)
				{
					// Only a successful direct read replaces the object's contents. Any failure
					// clears it.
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
				_btrStatus = BtrStatus.InvalidPositioning;
				return _btrStatus;
			}
		}

		/// <summary>
		/// Get the first instance of an XALOGRES object record from the database.  This method utilizes
		/// the alpha orders.
		/// </summary>
		/// <param name="commonObject">Initialized XALOGRES object.</param>
		/// <returns>The status code.</returns>
		public BtrStatus StepFirst(ref XALOGRES commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
		}

		/// <summary>
		/// Get the last instance of an XALOGRES object record from the database.  This method utilizes
		/// the alpha orders.
		/// </summary>
		/// <param name="commonObject">Initialized XALOGRES object.</param>
		/// <returns>The status code.</returns>
		public BtrStatus StepLast(ref XALOGRES commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
		}

		/// <summary>
		/// Get the next instance of an XALOGRES object record from the database.  This method utilizes
		/// the alpha orders.
		/// </summary>
		/// <param name="commonObject">Initialized XALOGRES object.</param>
		/// <returns>The status code.</returns>
		public BtrStatus StepNext(ref XALOGRES commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
		}

		/// <summary>
		/// Get the previous instance of an XALOGRES object record from the database.  This method utilizes
		/// the alpha orders.
		/// </summary>
		/// <param name="commonObject">Initialized XALOGRES object.</param>
		/// <returns>The status code.</returns>
		public BtrStatus StepPrevious(ref XALOGRES commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
		}

		#endregion

		#region Private Methods

		private XALOGRES GetRecordData()
		{
			XALOGRES instance = new XALOGRES();
			instance.tRecBuffer = _datFile.Record.ValueRaw;
			return instance;
		}


		/// <summary>
		/// Executes a Btrieve get operation.
		/// </summary>
		/// <param name="operation">Btrieve operation code.</param>
		/// <param name="commonObject">XALOGRES object to contain the results.</param>
		/// <param name="keyNumber">Key number.</param>
		/// <returns>The result of the operation.</returns>
		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref XALOGRES commonObject, short keyNumber = 0)
		{
			// The caller's buffer is loaded first because the key-based gets read their search
			// value from it. The Step operations ignore both the buffer contents and keyNumber.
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

			if (_btrStatus == BtrStatus.NoError)
			{
				// On failure the object is cleared rather than left holding its old values.
				// Callers must therefore check the returned status before using the fields.
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			else
			{
				commonObject.tClearRec();
			}
			return _btrStatus;
		}
		#endregion

		#region Writing Methods

		/// <summary>
		/// Deletes the on-disk record that matches the XALOGRES object passed in as a parameter.
		/// WARNING: Only use this method to delete records returned by methods
		/// in classes which do not extend _BaseDALC.  A better way to delete a record
		/// is to use DeleteLastExact.
		/// </summary>
		/// <param name="commonObject">XALOGRES object containing the information of the record to be deleted.</param>
		/// <param name="keyNumber">Key number.</param>
		/// <returns>True if the record was successfully deleted.  False otherwise.</returns>
		public bool Delete(XALOGRES commonObject, short keyNumber = 0)
		{
			// Exists positions the file on the matching record, and DeleteLast then removes that
			// current record. Exists also overwrites the caller's object with the stored values.
			if (Exists(ref commonObject, keyNumber))
			{
				_btrStatus = DeleteLast();
				if (_btrStatus == BtrStatus.NoError)
					return true;
				else
					return false;
			}
			else
				return false;
		}

		/// <summary>
		/// Inserts the XALOGRES object into the database.
		/// </summary>
		/// <param name="commonObject">XALOGRES object to insert.</param>
		/// <returns>The btrieve status code.</returns>
		public BtrStatus Insert(ref XALOGRES commonObject)
		{
			// After a successful insert the object is refreshed from the record buffer, so it
			// holds what the file returned. After a failed insert it keeps the values passed in.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.InsertRecord();
			if (_btrStatus == BtrStatus.NoError)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			return _btrStatus;
		}

		/// <summary>
		/// Updates a record or inserts it if it does not exist.
		/// </summary>
		/// <param name="commonObject">Initialized XALOGRES object to update.</param>
		/// <param name="keyNumber">Key number.</param>
		/// <returns>True if the record was updated or inserted successfully.  False otherwise.</returns>
		public bool InsertOrUpdate(XALOGRES commonObject, short keyNumber = 0)
		{
			// The copy keeps the caller's values, because Exists overwrites commonObject with the
			// stored record, or clears it when none is found. The write uses the copy, so the
			// caller's own object ends up holding the found record or cleared data.
			XALOGRES tempObj = new XALOGRES();
			tempObj.tRecBuffer = commonObject.tRecBuffer;
			if (Exists(ref commonObject, keyNumber))
				return Update(ref tempObj) == BtrStatus.NoError;
			else
				return Insert(ref tempObj) == BtrStatus.NoError;
		}

		/// <summary>
		/// Saves changes made to the XALOGRES object into the database.
		/// A newly inserted record is locked with a multiple-record lock.
		/// </summary>
		/// <param name="commonObject">The record to save.</param>
		/// <param name="keyNumber">Key number.</param>
		/// <returns>The btrieve status code.</returns>
		public BtrStatus SaveAndLockMulti(XALOGRES commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.NormalUpdateMultiPositionLock);
		}

		/// <summary>
		/// Saves changes made to the XALOGRES object into the database.
		/// A newly inserted record is locked with a single-record lock.
		/// </summary>
		/// <param name="commonObject">XALOGRES object to save.</param>
		/// <param name="keyNumber">Key number.</param>
		/// <returns>The btrieve status code.</returns>
		public BtrStatus SaveAndLockSingle(XALOGRES commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.NormalUpdateSinglePositionLock);
		}

		/// <summary>
		/// Updates the database with the values in the XALOGRES object passed into the method.
		/// On success, the XALOGRES object will be updated.
		/// </summary>
		/// <param name="commonObject">XALOGRES object containing the updated
		/// information for the database.</param>
		/// <returns>The btrieve status code of the result of the method.</returns>
		public BtrStatus Update(ref XALOGRES commonObject)
		{
			// The update applies to the record the file is currently positioned on. A prior
			// successful get or insert must therefore establish that position.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.UpdateRecord();
			if (_btrStatus == BtrStatus.NoError)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			return _btrStatus;
		}

		/// <summary>
		/// Inserts or updates a record in the XALOGRES database.
		/// Updates when the last operation succeeded, inserts otherwise.
		/// </summary>
		/// <param name="commonObject">XALOGRES object to be saved.</param>
		/// <param name="keyNumber">Key number to use.</param>
		/// <param name="lockType">Lock type to use.  Only accepts NormalUpdateMultiPositionLock
		/// or NormalUpdateSinglePositionLock. Default value is Unknown.</param>
		/// <returns>The result of the method operation.</returns>
		private BtrStatus Save(XALOGRES commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.Unknown)
		{
			// Unknown is accepted and means an inserted record is not locked afterwards.
			if (lockType != BtrOpCode.Unknown &&
				lockType != BtrOpCode.NormalUpdateSinglePositionLock &&
				lockType != BtrOpCode.NormalUpdateMultiPositionLock)
			{
				throw new ArgumentOutOfRangeException("lockType");
			}

			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// The choice between update and insert depends only on the status of the previous
			// operation on this instance, not on whether the record exists. Any earlier failure,
			// including a not-found read, leads to an insert.
			if (_btrStatus == BtrStatus.NoError)
			{
				_btrStatus = _datFile.UpdateRecord();
			}
			else
			{
				_btrStatus = _datFile.InsertRecord();
				if (_btrStatus == BtrStatus.NoError)
				{
					// The lock call overwrites _btrStatus, so after an insert the returned status
					// is the lock result. A lock conflict surfaces as RecordLockedException
					// instead of a status.
					switch (lockType)
					{
						case BtrOpCode.NormalUpdateSinglePositionLock:
							LockSingleRecord(ref commonObject, keyNumber);
							break;
						case BtrOpCode.NormalUpdateMultiPositionLock:
							LockMultiRecord(ref commonObject, keyNumber);
							break;
					}
				}
			}
			return _btrStatus;
		}

		#endregion

		#region Locking Methods


		/// <summary>
		/// Locks a record with the specified key.
		/// Throws an exception if the record is already locked.
		/// </summary>
		/// <param name="commonObject">Record to lock.</param>
		/// <param name="keyNumber">Key number for locking.</param>
		/// <returns>True if the record successfully locked.  False otherwise.</returns>
		public bool LockMultiRecord(ref XALOGRES commonObject, short keyNumber)
		{
			// The buffer is copied back whether or not the lock succeeded, so commonObject always
			// reflects the record buffer after the call.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockMultiRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			// A lock conflict throws rather than returning false. False is returned only for other
			// non-success statuses.
			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.",
										string.Empty,
										string.Empty,
										0);
			}
			else
				return _btrStatus == BtrStatus.NoError;
		}

		/// <summary>
		/// Locks a record with the specified key.
		/// Throws an exception if the record is already locked.
		/// </summary>
		/// <param name="commonObject">Record to lock.</param>
		/// <param name="keyNumber">Key number for locking.</param>
		/// <returns>True if the record successfully locked.  False otherwise.</returns>
		public bool LockSingleRecord(ref XALOGRES commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockSingleRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			// As with the multi-record lock, a conflict throws and every other failure returns
			// false.
			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.",
										string.Empty,
										string.Empty,
										0);
			}
			else
				return _btrStatus == BtrStatus.NoError;
		}
		#endregion
	}
}
