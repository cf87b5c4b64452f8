using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Database;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
	/// <summary>
	/// Associates specific Btrieve functions with the specified CustmFrmDALC data object.
	/// </summary>
	public class CustmFrmDALC : _BaseDALC
	{
		/// <summary>
		/// Data access layer component for accessing data stored in the CustmFrm.DAT file.
		/// </summary>
		public CustmFrmDALC()
		{
		}

		/// <summary>
		/// Data access layer component for accessing data stored in the CustmFrm.DAT file.
		/// </summary>
		/// <param name="datFileName">Name of the data file.</param>
		/// <param name="userId">ID of the user currently logged into the system.</param>
		/// <param name="enableTimestamp">Enables or disables the application of the CreateDate, CreateTime, ModifiedDate, ModifiedTime, ModifiedUser, and ModifiedWorkstation components.</param>
		/// <param name="accessMode">Mode in which the data file is opened.</param>
		/// <param name="cacheTimeout">Cache timeout for the data file.</param>
		/// <param name="systemId">ID of the system where the data affected by the current process originated.</param>
		public CustmFrmDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
		{
			//  Open the file...
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

			//  Check the status of the file...
			switch (_btrStatus)
			{
				// The constructor throws on any status other than Success, so a constructed
				// instance always has its file open.
				case BtrStatus.Success:
					break;

				// A missing file is reported separately from other open failures, so callers can
				// catch FileNotFoundException on its own.
				case BtrStatus.FileNotFound:
					throw new FileNotFoundException("Could not find DAT file.", datFileName);

				default:
					throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
			}
		}

		/// <summary>
		/// Opens the specified data file.
		/// </summary>
		/// <param name="datFileName">Name of the data file.</param>
		/// <param name="accessMode">Mode in which the data file is opened.</param>
		/// <param name="cacheTimeout">Cache timeout for the data file.</param>
		/// <param name="enableTimestamp">Enables or disables the application of the timestamp components.</param>
		/// <param name="userId">ID of the user currently logged into the system.</param>
		/// <param name="systemId">ID of the system where the data affected by the current process originated.</param>
		/// <returns>
		/// Status of the open operation.
		/// </returns>
		public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
		{
			_btrStatus = OpenFile(datFileName,
									accessMode,
									cacheTimeout,
									enableTimestamp,
									userId,
									systemId,
									300,
									308,
									312,
									319,
									322,
									330,
									334,
									341);
			// The status is also kept in _btrStatus, which the constructor checks right after this
			// call.
			return _btrStatus;
		}

		#region Get Functions..
		/// <summary>
		/// Checks whether a record matching the key of the common object exists.
		/// </summary>
		/// <param name="commonObject">Object where data will be stored.</param>
		/// <param name="keyNumber">Key where the record should be retrieved.</param>
		/// <returns>True if the record was retrieved, otherwise false.</returns>
		public bool Exists(ref CustmFrm commonObject, short keyNumber = 0)
		{
			// Same lookup as Get. On a hit the object is filled with the stored record, and on a
			// miss it is cleared.
			return (Get(ref commonObject, keyNumber));
		}

		/// <summary>
		/// Retrieves the record matching the key of the common object.
		/// </summary>
		/// <param name="commonObject">Object where data will be stored.</param>
		/// <param name="keyNumber">Key where the record should be retrieved.</param>
		/// <returns>True if the record was retrieved, otherwise false.</returns>
		public bool Get(ref CustmFrm commonObject, short keyNumber = 0)
		{
			return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Success);
		}

		/// <summary>
		/// Gets the record whose key equals the key of the common object.
		/// </summary>
		/// <param name="commonObject">Object where data will be stored.</param>
		/// <param name="keyNumber">Key where the record should be retrieved.</param>
		/// <returns>
		/// Status of the operation.
		/// </returns>
		public BtrStatus GetEqual(ref CustmFrm commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual_Key, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Gets the first record of the specified key.
		/// </summary>
		/// <param name="commonObject">Object where data will be stored.</param>
		/// <param name="keyNumber">Key where the record should be retrieved.</param>
		/// <returns>
		/// Status of the operation.
		/// </returns>
		public BtrStatus GetFirst(ref CustmFrm commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst_Key, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Gets the first record whose key is greater than the key of the common object.
		/// </summary>
		/// <param name="commonObject">Object where data will be stored.</param>
		/// <param name="keyNumber">Key where the record should be retrieved.</param>
		/// <returns>
		/// Status of the operation.
		/// </returns>
		public BtrStatus GetGreater(ref CustmFrm commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater_Key, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Gets the first record whose key is greater than or equal to the key of the common object.
		/// </summary>
		/// <param name="commonObject">Object where data will be stored.</param>
		/// <param name="keyNumber">Key where the record should be retrieved.</param>
		/// <returns>
		/// Status of the operation.
		/// </returns>
		public BtrStatus GetGreaterOrEqual(ref CustmFrm commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterThanOrEqual_Key, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Gets the last record of the specified key.
		/// </summary>
		/// <param name="commonObject">Object where data will be stored.</param>
		/// <param name="keyNumber">Key where the record should be retrieved.</param>
		/// <returns>
		/// Status of the operation.
		/// </returns>
		public BtrStatus GetLast(ref CustmFrm commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLast_Key, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Gets the first record whose key is less than the key of the common object.
		/// </summary>
		/// <param name="commonObject">Object where data will be stored.</param>
		/// <param name="keyNumber">Key where the record should be retrieved.</param>
		/// <returns>
		/// Status of the operation.
		/// </returns>
		public BtrStatus GetLess(ref CustmFrm commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLess_Key, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Gets the first record whose key is less than or equal to the key of the common object.
		/// </summary>
		/// <param name="commonObject">Object where data will be stored.</param>
		/// <param name="keyNumber">Key where the record should be retrieved.</param>
		/// <returns>
		/// Status of the operation.
		/// </returns>
		public BtrStatus GetLessOrEqual(ref CustmFrm commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLessThanOrEqual_Key, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Locates all records that fulfil the specified parameters and returns them as a list.
		/// </summary>
		/// <param name="commonObject">Object where data will be stored.</param>
		/// <param name="keyNumber">Key where the records should be retrieved.</param>
		/// <returns>
		/// List of all records that meet the specified parameters.
		/// </returns>
		public List<CustmFrm> GetList(CustmFrm commonObject, short keyNumber)
		{
			//Parameter evaluation...
			if (keyNumber < -1)
			{
				throw new ArgumentOutOfRangeException("keyNumber");
			}
			List<CustmFrm> RetValue = new List<CustmFrm>();
			Boolean GetNextRecord = true;
			// A key number of -1 means "all records": no filter object is needed, and the whole
			// file is read in key 0 order.
			if (keyNumber == -1)
			{
				_btrStatus = _datFile.GetFirst(0);
			}
			else
			{
				if (commonObject == null)
				{
					throw new ArgumentNullException("commonObject");
				}
				_datFile.Record.ValueRaw = commonObject.tRecBuffer;
				// Positions on the first record at or after the filter's key value. If no such
				// record exists, the loop never runs and an empty list is returned.
				_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
			}
			// The scan relies on records coming back in key order: the first record that falls
			// outside the filter ends the loop instead of being skipped, so later matching records
			// are never reached.
			while ((_btrStatus == BtrStatus.Success) && (GetNextRecord == true))
			{
				using (CustmFrm TestCommonObject = new CustmFrm())
				{
					TestCommonObject.tRecBuffer = _datFile.Record.ValueRaw;
					switch (keyNumber)
					{
						case -1:
							RetValue.Add(GetRecordData());
							break;

						case 0:
							// Comparisons ignore case and surrounding spaces, so " abc" in the
							// filter matches "ABC" in the file.
							if (TestCommonObject.System.Trim().ToUpper() == commonObject.System.Trim().ToUpper())
							{
								// An empty or all-space Section, SubSection or FrmName in the
								// filter acts as a wildcard. System is always compared, so a blank
								// System matches only records whose System trims to empty.
								if ((TestCommonObject.Section.Trim().ToUpper() != commonObject.Section.Trim().ToUpper()) && !String.IsNullOrEmpty(commonObject.Section.Trim()))
								{
									GetNextRecord = false;
									// This break leaves only the switch; it is the GetNextRecord
									// flag that ends the while loop after the GetNext call below.
									break;
								}
								if ((TestCommonObject.SubSection.Trim().ToUpper() != commonObject.SubSection.Trim().ToUpper()) && !String.IsNullOrEmpty(commonObject.SubSection.Trim()))
								{
									GetNextRecord = false;
									break;
								}
								if ((TestCommonObject.FrmName.Trim().ToUpper() != commonObject.FrmName.Trim().ToUpper()) && !String.IsNullOrEmpty(commonObject.FrmName.Trim()))
								{
									GetNextRecord = false;
									break;
								}
								RetValue.Add(GetRecordData());
							}
							else
							{
								GetNextRecord = false;
							}
							break;

						case 1:
							if (TestCommonObject.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper())
							{
								if ((TestCommonObject.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper()) && !String.IsNullOrEmpty(commonObject.ModifiedTime.Trim()))
								{
									GetNextRecord = false;
									break;
								}
								RetValue.Add(GetRecordData());
							}
							else
							{
								GetNextRecord = false;
							}
							break;

						// Only keys 0 and 1 have a filter. Any other non-negative key throws here,
						// but only once a record has been read; if the positioning call finds
						// nothing, an empty list is returned with no exception.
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
					// Must step along the same key used for positioning, or the early stop above
					// would no longer hold.
					_btrStatus = _datFile.GetNext(keyNumber);
				}
			}
			return RetValue;
		}

		/// <summary>
		/// Gets the next record of the specified key.
		/// </summary>
		/// <param name="commonObject">Object where data will be stored.</param>
		/// <param name="keyNumber">Key where the record should be retrieved.</param>
		/// <returns>
		/// Status of the operation.
		/// </returns>
		public BtrStatus GetNext(ref CustmFrm commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetNext_Key, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Gets the previous record of the specified key.
		/// </summary>
		/// <param name="commonObject">Object where data will be stored.</param>
		/// <param name="keyNumber">Key where the record should be retrieved.</param>
		/// <returns>
		/// Status of the operation.
		/// </returns>
		public BtrStatus GetPrevious(ref CustmFrm commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious_Key, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Gets the record at the bookmarked position, if a bookmark is set.
		/// </summary>
		/// <param name="commonObject">Object where the data should be stored.</param>
		/// <returns>
		/// Status of the operation.
		/// </returns>
		public BtrStatus GoToBookMark(ref CustmFrm commonObject)
		{
			// Without a bookmark, neither the file position nor commonObject is changed.
			if (_datFile.BookmarkIsSet)
			{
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
			_btrStatus = BtrStatus.BookmarkNotSet;
			return _btrStatus;
		}

		/// <summary>
		/// Gets the first record in physical order.
		/// </summary>
		/// <param name="commonObject">Object where data will be stored.</param>
		/// <returns>
		/// Status of the operation.
		/// </returns>
		public BtrStatus StepFirst(ref CustmFrm commonObject)
		{
			// Step operations move in physical order and ignore keys, so the key number passed
			// here is always 0.
			return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
		}

		/// <summary>
		/// Gets the last record in physical order.
		/// </summary>
		/// <param name="commonObject">Object where data will be stored.</param>
		/// <returns>
		/// Status of the operation.
		/// </returns>
		public BtrStatus StepLast(ref CustmFrm commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
		}

		/// <summary>
		/// Gets the next record in physical order.
		/// </summary>
		/// <param name="commonObject">Object where data will be stored.</param>
		/// <returns>
		/// Status of the operation.
		/// </returns>
		public BtrStatus StepNext(ref CustmFrm commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
		}

		/// <summary>
		/// Gets the previous record in physical order.
		/// </summary>
		/// <param name="commonObject">Object where data will be stored.</param>
		/// <returns>
		/// Status of the operation.
		/// </returns>
		public BtrStatus StepPrevious(ref CustmFrm commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
		}

		#region Get Helper Functions..
		/// <summary>
		/// Assembles the current record contained in _datFile.
		/// </summary>
		/// <returns>A CustmFrm Object that contains all of the database record data.</returns>
		private CustmFrm GetRecordData()
		{
			CustmFrm RetValue = new CustmFrm();
			RetValue.tRecBuffer = _datFile.Record.ValueRaw;
			return RetValue;
		}

		/// <summary>
		/// Executes the specified Btrieve GET operation.
		/// </summary>
		/// <param name="operation">Type of Btrieve operation that is to be executed.</param>
		/// <param name="commonObject">Object where the data should be stored.</param>
		/// <param name="keyNumber">Key where the record should be retrieved.</param>
		/// <returns>
		/// Status of the operation.
		/// </returns>
		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref CustmFrm commonObject, short keyNumber = 0)
		{
			// The key value used by the Get operations is read from the record buffer, so the
			// common object's buffer is loaded before the call.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			switch (operation)
			{
				case BtrOpCode.GetEqual_Key:
					_btrStatus = _datFile.GetEqual(keyNumber);
					break;

				case BtrOpCode.GetFirst_Key:
					_btrStatus = _datFile.GetFirst(keyNumber);
					break;

				case BtrOpCode.GetGreater_Key:
					_btrStatus = _datFile.GetGreater(keyNumber);
					break;

				case BtrOpCode.GetGreaterThanOrEqual_Key:
					_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
					break;

				case BtrOpCode.GetLast_Key:
					_btrStatus = _datFile.GetLast(keyNumber);
					break;

				case BtrOpCode.GetLess_Key:
					_btrStatus = _datFile.GetLess(keyNumber);
					break;

				case BtrOpCode.GetLessThanOrEqual_Key:
					_btrStatus = _datFile.GetLessOrEqual(keyNumber);
					break;

				case BtrOpCode.GetNext_Key:
					_btrStatus = _datFile.GetNext(keyNumber);
					break;

				case BtrOpCode.GetPrevious_Key:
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
			if (_btrStatus == BtrStatus.Success)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			else
			{
				// A failed read clears the object so that it never holds data from an earlier
				// record; callers must test the returned status rather than the object's contents.
				commonObject.tClearRec();
			}
			return _btrStatus;
		}
		#endregion
		#endregion

		#region Insert/Update Functions...
		/// <summary>
		/// Deletes the record matching the key of the common object, if it exists.
		/// </summary>
		/// <param name="commonObject">Object containing the key of the record to be deleted.</param>
		/// <param name="keyNumber">Key where the record should be found.</param>
		/// <returns>
		/// True if the record was deleted, otherwise false.
		/// </returns>
		public Boolean Delete(CustmFrm commonObject, short keyNumber = 0)
		{
			// On a miss, Exists clears commonObject through the GET helper, so the caller's key
			// values do not survive a failed delete.
			if (Exists(ref commonObject, keyNumber))
			{
				// DeleteLast acts on the record Exists has just positioned on. Reversing or
				// separating these steps would delete whichever record was current before.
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
		/// Inserts a new record and populates the common object with whatever values were saved to the database.
		/// </summary>
		/// <param name="commonObject">Object containing the data to be inserted.</param>
		/// <returns>
		/// Status of the operation.
		/// </returns>
		public BtrStatus Insert(ref CustmFrm commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.InsertRecord();
			if (_btrStatus == BtrStatus.Success)
			{
				// The object is refreshed from the buffer after the insert, so any values set
				// during the write are carried back to the caller.
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			return _btrStatus;
		}

		/// <summary>
		/// Checks to see if the current record exists in the database and if so updates it.  If not, the record is then inserted in the database.
		/// </summary>
		/// <param name="commonObject">Object containing the data to be inserted or updated.</param>
		/// <param name="keyNumber">Key where the record should be found.</param>
		/// <returns>True if the record was inserted or updated, otherwise false.</returns>
		public Boolean InsertOrUpdate(CustmFrm commonObject, short keyNumber = 0)
		{
			// The caller's data is copied first because Exists overwrites commonObject with the
			// stored record on a hit and clears it on a miss. TempObject keeps the values to be
			// written.
			CustmFrm TempObject = new CustmFrm();
			TempObject.tRecBuffer = commonObject.tRecBuffer;
			if (Exists(ref commonObject, keyNumber))
			{
				// Update writes to the record Exists just positioned on, so nothing may touch the
				// file between these two calls.
				return (Update(ref TempObject) == BtrStatus.Success);
			}
			else
			{
				return (Insert(ref TempObject) == BtrStatus.Success);
			}
		}

		/// <summary>
		/// Saves the common object's value to the database and locks the record with a multiple record lock.
		/// </summary>
		/// <param name="commonObject">Object containing the data to be inserted or updated.</param>
		/// <param name="keyNumber">Key where the record should be found.</param>
		/// <returns>
		/// Status of the operation.
		/// </returns>
		public BtrStatus SaveAndLockMulti(CustmFrm commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.Get_MultiLock);
		}

		/// <summary>
		/// Saves the common object's value to the database and locks the record with a single record lock.
		/// </summary>
		/// <param name="commonObject">Object containing the data to be inserted or updated.</param>
		/// <param name="keyNumber">Key where the record should be found.</param>
		/// <returns>
		/// Status of the operation.
		/// </returns>
		public BtrStatus SaveAndLockSingle(CustmFrm commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.Get_SingleLock);
		}

		/// <summary>
		/// Updates the current record.
		/// </summary>
		/// <param name="commonObject">Object containing the data to be updated.</param>
		/// <returns>
		/// Status of the operation.
		/// </returns>
		public BtrStatus Update(ref CustmFrm commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.UpdateRecord(-1);

			//If the update operation was successful, update the common object with the newly generated data...
			if (_btrStatus == BtrStatus.Success)
			{
				// As with Insert, the caller sees the record as it was actually stored.
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			return _btrStatus;
		}

		#region Locking Helper Functions...
		/// <summary>
		/// Saves the common object's value to the database.
		/// </summary>
		/// <param name="commonObject">Object containing the data to be inserted or updated.</param>
		/// <param name="keyNumber">Key where the record should be found.</param>
		/// <param name="lockType">Specifies if the record is to be locked.</param>
		/// <returns>Status of the operation.</returns>
		private BtrStatus Save(CustmFrm commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
		{
			// Only the three lock choices are accepted. Any other opcode is rejected before the
			// file is touched.
			if ((lockType != BtrOpCode.None) && (lockType != BtrOpCode.Get_SingleLock) && (lockType != BtrOpCode.Get_MultiLock))
			{
				throw new ArgumentOutOfRangeException("lockType");
			}
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// The choice between update and insert comes from the status left by the previous
			// operation on this instance, not from a fresh lookup. Callers must position on the
			// record first to get an update.
			if (_btrStatus == BtrStatus.Success)
			{
				_btrStatus = _datFile.UpdateRecord(-1);
			}
			else
			{
				_btrStatus = _datFile.InsertRecord();
				if (_btrStatus == BtrStatus.Success)
				{
					// Locking is applied only after a successful insert; an update returns without
					// taking a lock.
					switch (lockType)
					{
						case BtrOpCode.Get_SingleLock:
							LockSingleRecord(ref commonObject, keyNumber);
							break;

						case BtrOpCode.Get_MultiLock:
							LockMultiRecord(ref commonObject, keyNumber);
							break;
					}
				}
			}
			return _btrStatus;
		}

		/// <summary>
		/// Locks a specific record for editing with a multiple record lock.
		/// </summary>
		/// <param name="commonObject">Object containing the key of the record to be locked.</param>
		/// <param name="keyNumber">Key where the record should be found.</param>
		/// <returns>
		/// True if the function succeeds, otherwise false.
		/// </returns>
		public Boolean LockMultiRecord(ref CustmFrm commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockMultiRecord(keyNumber);
			// The buffer is copied back whether or not the lock succeeded.
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			// A lock held by someone else is reported as an exception rather than as a false
			// return; false covers every other failure.
			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}
			else
			{
				return (_btrStatus == BtrStatus.Success);
			}
		}

		/// <summary>
		/// Locks a specific record for editing.
		/// </summary>
		/// <param name="commonObject">Object containing the key of the record to be locked.</param>
		/// <param name="keyNumber">Key where the record should be found.</param>
		/// <returns>
		/// True if the function succeeds, otherwise false.
		/// </returns>
		public Boolean LockSingleRecord(ref CustmFrm commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockSingleRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}
			else
			{
				return (_btrStatus == BtrStatus.Success);
			}
		}
		#endregion
		#endregion
	}
}
