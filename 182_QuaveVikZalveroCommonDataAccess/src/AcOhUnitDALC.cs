using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
	///<summary>
	///Base logic class for accessing and manipulating data.
	///</summary>
	///<remarks>
	///This class is suitable for inheritance but has no virtual functions.
	///</remarks>
	public class AcOhUnitDALC : _BaseDALC
	{
		#region Instantiation

		///<summary>
		///Instantiate this class without opening a file.
		///</summary>
		public AcOhUnitDALC()
		{
		}

		///<summary>
		///Instantiate this class and optionally open the specified file.
		///</summary>
		///<param name="datFileName">
		///The fully qualified name of the file to open.
		///</param>
		///<param name="userId">
		///An identification number for the user of this file.
		///</param>
		///<param name="enableTimestamp">
		///Determines if the timestamp method will be used on this file.  This can be used to limit some kinds of network traffic.
		///</param>
		///<param name="accessMode">
		///Determines whether the instance will operate as a single user file handle or share a connection with other processes.
		///</param>
		///<param name="cacheTimeout">
		///Number of seconds before the instance is destroyed.  Used in Dcp services.
		///</param>
		///<param name="systemId">
		///Sets the system portion of the UserId (some have this been rolled into the field.)
		///</param>
		public AcOhUnitDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
		{
			//Open the file.
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

			// Opening failures are raised as exceptions here, while OpenFile itself only returns a
			// status. The parameterless constructor opens nothing, so OpenFile must be called
			// before any access.
			if (_btrStatus != BtrStatus.Ok)
			{
				//Throw an exception.
				if (_btrStatus == BtrStatus.FileNotFound)
				{
					// Only a missing file is reported as FileNotFoundException. Every other non-Ok
					// status becomes an IOException that includes the status.
					throw new FileNotFoundException("Could not find DAT file.", datFileName);
				}
				throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
			}
		}

		#endregion //Instantiation

		#region File Open

		///<summary>
		///Open the file so it is accessible.
		///</summary>
		///<param name="datFileName">
		///The fully qualified name of the file to open.
		///</param>
		///<param name="accessMode">
		///Determines whether the instance will operate as a single user file handle or share a connection with other processes.
		///</param>
		///<param name="cacheTimeout">
		///Number of seconds before the instance is destroyed.  Used in Dcp services.
		///</param>
		///<param name="enableTimestamp">
		///Determines if the timestamp method will be used on this file.  This can be used to limit some kinds of network traffic.
		///</param>
		///<param name="userId">
		///An identification number for the user of this file.
		///</param>
		///<param name="systemId">
		///Sets the system portion of the UserId (some have this been rolled into the field.)
		///</param>
		///<returns>
		///The Status of the file open process.
		///</returns>
		public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
		{
		    // The result is kept in _btrStatus as well as returned, and Save reads it. An open
		    // that succeeds leads a following Save to update rather than insert.
		    _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, -1, -1, -1, -1);
			return _btrStatus;
		}

		#endregion //File Open

		#region Database Access Methods

		/// <summary>
		/// This method returns a boolean value indicating the existence of the record indicated by the parameter values.
		/// </summary>
		/// <param name="commonObject">
		/// The commonObject that contains the record to locate.
		/// </param>
		/// <param name="keyNumber">
		/// The key to search with.
		/// </param>
		/// <returns>
		/// Boolean indicating if the record exists.
		/// </returns>
		public bool Exists(ref AcOhUnit commonObject, short keyNumber = 0)
		{
			// Exists has the side effects of Get: it repositions the file and overwrites or clears
			// the caller's object.
			return Get(ref commonObject, keyNumber);
		}

		/// <summary>
		/// This method returns a boolean value indicating the existence of the record indicated by the parameter values.
		/// </summary>
		/// <param name="commonObject">
		/// The commonObject that contains the record to locate.
		/// </param>
		/// <param name="keyNumber">
		/// The key to search with.
		/// </param>
		/// <returns>
		/// Boolean indicating if the record exists.
		/// </returns>
		public bool Get(ref AcOhUnit commonObject, short keyNumber = 0)
		{
			BtrStatus status = GetEqual(ref commonObject, keyNumber);
			// Any status other than Ok counts as not found, including errors other than a missing
			// key.
			return status == BtrStatus.Ok;
		}

		/// <summary>
		/// This method will locate the record that has the value referenced in the provied instance.
		/// </summary>
		/// <param name="commonObject">
		/// The commonObject that contains the record to locate.
		/// </param>
		/// <param name="keyNumber">
		/// The key to search with.
		/// </param>
		/// <returns>
		/// The Btrieve Status of the operation.
		/// </returns>
		public BtrStatus GetEqual(ref AcOhUnit commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetEQ, ref commonObject, keyNumber);
		}

		/// <summary>
		/// This method will locate the first record that has the value referenced in the provided instance.
		/// </summary>
		/// <param name="commonObject">
		/// The commonObject that contains the record to locate.
		/// </param>
		/// <param name="keyNumber">
		/// The key to search with.
		/// </param>
		/// <returns>
		/// The Btrieve Status of the operation.
		/// </returns>
		public BtrStatus GetFirst(ref AcOhUnit commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
		}

		/// <summary>
		/// This method will locate the record that has the next higher value referenced in the provided instance.
		/// </summary>
		/// <param name="commonObject">
		/// The commonObject that contains the current position.
		/// </param>
		/// <param name="keyNumber">
		/// The key to search with.
		/// </param>
		/// <returns>
		/// The Btrieve Status of the operation.
		/// </returns>
		public BtrStatus GetGreater(ref AcOhUnit commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGT, ref commonObject, keyNumber);
		}

		/// <summary>
		/// This method will locate the record that has the next higher value referenced in the provided instance.  If the record exists and has the same value it will be returned.
		/// </summary>
		/// <param name="commonObject">
		/// The commonObject that contains the current position.
		/// </param>
		/// <param name="keyNumber">
		/// The key to search with.
		/// </param>
		/// <returns>
		/// The Btrieve Status of the operation.
		/// </returns>
		public BtrStatus GetGreaterOrEqual(ref AcOhUnit commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGE, ref commonObject, keyNumber);
		}

		/// <summary>
		/// This method will locate the last record that has the value referenced in the provided instance.
		/// </summary>
		/// <param name="commonObject">
		/// The commonObject that contains the current position.
		/// </param>
		/// <param name="keyNumber">
		/// The key to search with.
		/// </param>
		/// <returns>
		/// The Btrieve Status of the operation.
		/// </returns>
		public BtrStatus GetLast(ref AcOhUnit commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
		}

		/// <summary>
		/// This method will locate the record that has the next lower value referenced in the provided instance.
		/// </summary>
		/// <param name="commonObject">
		/// The commonObject that contains the current position.
		/// </param>
		/// <param name="keyNumber">
		/// The key to search with.
		/// </param>
		/// <returns>
		/// The Btrieve Status of the operation.
		/// </returns>
		public BtrStatus GetLess(ref AcOhUnit commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLT, ref commonObject, keyNumber);
		}

		/// <summary>
		/// This method will locate the record that has the next lower value referenced in the provided instance.  If this record exists and has the same value it will be returned.
		/// </summary>
		/// <param name="commonObject">
		/// The commonObject that contains the current position.
		/// </param>
		/// <param name="keyNumber">
		/// The key to search with.
		/// </param>
		/// <returns>
		/// The Btrieve Status of the operation.
		/// </returns>
		public BtrStatus GetLessOrEqual(ref AcOhUnit commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLE, ref commonObject, keyNumber);
		}

		/// <summary>
		/// This method can be used to generate a list of records for the user.  The instance specified members define the desired list.
		/// </summary>
		/// <param name="commonObject">
		/// The commonObject where some members should be set to limit the returned results.
		/// </param>
		/// <param name="keyNumber">
		/// The key number to use as the index for the return list.
		/// </param>
		/// <returns>
		/// A list of AcOhUnits containing the result set.
		/// </returns>
		public List<AcOhUnit> GetList(AcOhUnit commonObject, short keyNumber)
		{
		    // -1 lists every record in the file with no filtering, and commonObject may then be
		    // null. Values below -1 are rejected.
		    if (keyNumber < -1)
		    {
		        throw new ArgumentOutOfRangeException("keyNumber");
		    }

			var tempList = new List<AcOhUnit>();
			bool includeRow = true;

			//Locate the first row of the matching data.
			if (keyNumber == -1)
			{
				_btrStatus = _datFile.GetFirst();
			}
			else
			{
				// Null is checked only on this path, because the filtered keys read commonObject's
				// fields.
				if (commonObject == null) 
				{
					throw new ArgumentNullException("commonObject");
				}
				_datFile.Record.ValueRaw = commonObject.tRecBuffer;
				// The start position comes from the caller's buffer, so its key fields set where
				// the scan begins.
				_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
			}

			//Continue to get the rows until no more and until the filter stops returning rows.
			while ((_btrStatus == BtrStatus.Ok) && (includeRow))
			{
				// tempItem is used only for comparing fields; the item added to the list is built
				// by GetRecordData from the current record.
				using (var tempItem = new AcOhUnit())
				{
					tempItem.tRecBuffer = _datFile.Record.ValueRaw;

					switch (keyNumber)
					{
						case -1:
							tempList.Add(GetRecordData());
							break;
						case 0:
							//Case Number Is Unique
							if (tempItem.CaseNumber.Trim().ToUpper() == commonObject.CaseNumber.Trim().ToUpper())
							{
								//optional filter
								if ((tempItem.UnitNumber.Trim().ToUpper() != commonObject.UnitNumber.Trim().ToUpper())
								    && (!string.IsNullOrEmpty(commonObject.UnitNumber.Trim())))
								{
									includeRow = false;
								}
								else
								{
									tempList.Add(GetRecordData());
								}
							}
							else
							{
								includeRow = false;
							}
							break;
						// Any key above 0 is rejected only once a first record is found. If the
						// starting read fails, an empty list is returned without an exception.
						default:
							throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
					}
				}
				//Try and get the next row of the data.
				if (keyNumber == -1)
				{
					_btrStatus = _datFile.GetNext();
				}
				else
				{
					_btrStatus = _datFile.GetNext(keyNumber);
				}
			}
			return tempList;
		}

		/// <summary>
		/// This method will locate the next record that has the value referenced in the provided instance.  If the record indicated by the instance values does not exist the nearest item greater than would be returned.
		/// </summary>
		/// <param name="commonObject">
		/// The commonObject that contains the current position.
		/// </param>
		/// <param name="keyNumber">
		/// The key to search with.
		/// </param>
		/// <returns>
		/// The Btrieve Status of the operation.
		/// </returns>
		public BtrStatus GetNext(ref AcOhUnit commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
		}

		/// <summary>
		/// This method will locate the record that has the value referenced in the provided instance.  If the record indicated by the provided values does not exist the nearest item less than would be returned.
		/// </summary>
		/// <param name="commonObject">
		/// The commonObject that contains the current position.
		/// </param>
		/// <param name="keyNumber">
		/// The key to search with.
		/// </param>
		/// <returns>
		/// The Btrieve Status of the operation.
		/// </returns>
		public BtrStatus GetPrevious(ref AcOhUnit commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
		}

		/// <summary>
		/// This method will use the BookMark on this DALC instance to locate an item.
		/// </summary>
		/// <param name="commonObject">
		/// A commonObject that will be populated with the data from the record indicated by BookMark on this DALC instance.  If the record cannot be read, this object will be cleared.
		/// </param>
		/// <returns>
		/// The Btrieve Status of the operation.  
		/// </returns>
		/// <remarks>
		/// If the BookMark has yet to be set, BtrStatus.InvalidPositioning will be returned.
		/// </remarks>
		public BtrStatus GoToBookMark(ref AcOhUnit commonObject)
		{
			// If no bookmark is set, the file is not read and commonObject is left unchanged.
			if (_datFile.BookmarkIsSet)
			{
				_btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
				if (_btrStatus == BtrStatus.Ok)
				{
					commonObject.tRecBuffer = _datFile.Record.ValueRaw;
				}
				else
				{
					// If the bookmarked record cannot be read, the caller's object is cleared,
					// matching the Get operations.
					commonObject.tClearRec();
				}
			}
			else
			{
				_btrStatus = BtrStatus.InvalidPositioning;
			}
			return _btrStatus;
		}

		/// <summary>
		/// This method will locate the first record.
		/// </summary>
		/// <param name="commonObject">
		/// The commonObject that contains the current position.
		/// </param>
		/// <returns>
		/// The Btrieve Status of the operation.
		/// </returns>
		public BtrStatus StepFirst(ref AcOhUnit commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
		}

		/// <summary>
		/// This method will locate the last record.
		/// </summary>
		/// <param name="commonObject">
		/// The commonObject that contains the current position.
		/// </param>
		/// <returns>
		/// The Btrieve Status of the operation.
		/// </returns>
		public BtrStatus StepLast(ref AcOhUnit commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
		}

		/// <summary>
		/// This method will locate the next record.
		/// </summary>
		/// <param name="commonObject">
		/// The commonObject that contains the current position.
		/// </param>
		/// <returns>
		/// The Btrieve Status of the operation.
		/// </returns>
		public BtrStatus StepNext(ref AcOhUnit commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
		}

		/// <summary>
		/// This method will locate the previous record.
		/// </summary>
		/// <param name="commonObject">
		/// The commonObject that contains the current position.
		/// </param>
		/// <returns>
		/// The Btrieve Status of the operation.
		/// </returns>
		public BtrStatus StepPrevious(ref AcOhUnit commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
		}

		private AcOhUnit GetRecordData()
		{
			var returnObject = new AcOhUnit();
			returnObject.tRecBuffer = _datFile.Record.ValueRaw;
			return returnObject;
		}

		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref AcOhUnit commonObject, short keyNumber = 0)
		{
			// The caller's buffer is copied in first so the Get operations take their key value
			// from it. The Step operations ignore keyNumber.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			switch (operation)
			{
				case BtrOpCode.GetEQ:
					_btrStatus = _datFile.GetEqual(keyNumber);
					break;
				case BtrOpCode.GetFirst:
					_btrStatus = _datFile.GetFirst(keyNumber);
					break;
				case BtrOpCode.GetGT:
					_btrStatus = _datFile.GetGreater(keyNumber);
					break;
				case BtrOpCode.GetGE:
					_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
					break;
				case BtrOpCode.GetLast:
					_btrStatus = _datFile.GetLast(keyNumber);
					break;
				case BtrOpCode.GetLT:
					_btrStatus = _datFile.GetLess(keyNumber);
					break;
				case BtrOpCode.GetLE:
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

			// On any failure the caller's object is cleared, so a miss never leaves data from an
			// earlier record in it.
			if (_btrStatus == BtrStatus.Ok)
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
		/// This method can be used to delete the indicated record from the database.
		/// </summary>
		/// <param name="commonObject">
		/// The commonObject containing the values that should be used to locate the record to delete.
		/// </param>
		/// <param name="keyNumber">
		/// The key to search with.
		/// </param>
		/// <returns>
		/// A boolean value indicating the success or failure of the operation.  
		/// </returns>
		public bool Delete(AcOhUnit commonObject, short keyNumber = 0)
		{
			// Exists must run first. It positions the file on the record matched by keyNumber, and
			// DeleteLast then runs against that position.
			if (Exists(ref commonObject, keyNumber))
			{
				_btrStatus = DeleteLast();
				if (_btrStatus == BtrStatus.Ok)
				{
					return true;
				}
				return false;
			}
			return false;
		}

		/// <summary>
		/// This method can be used to insert the record into the database.
		/// </summary>
		/// <param name="commonObject">
		/// The commonObject that contains data to insert into the database.
		/// </param>
		/// <returns>
		/// The Btrieve Status of the operation.
		/// </returns>
		public BtrStatus Insert(ref AcOhUnit commonObject)
		{
			// The key values come from the caller's buffer. On failure the caller's object is left
			// as it was, not cleared.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.InsertRecord();
			if (_btrStatus == BtrStatus.Ok)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}

			return _btrStatus;
		}

		/// <summary>
		/// This method decides whether to call update or insert operations depending on the existence of a matching record in the database.  If the indicated record does not exist an insert will be executed, otherwise an update.
		/// </summary>
		/// <param name="commonObject">
		/// The commonObject that contains the data to be saved.
		/// </param>
		/// <param name="keyNumber">
		/// The key to search with.
		/// </param>
		/// <returns>
		/// A boolean value indicating the success or failure of the operation.  
		/// </returns>
		public bool InsertOrUpdate(AcOhUnit commonObject, short keyNumber = 0)
		{
			// The copy must be taken before Exists, because Exists overwrites the caller's object
			// with the stored record on a match and clears it on a miss. The caller's data
			// survives only in workCopy.
			var workCopy = new AcOhUnit();
			workCopy.tRecBuffer = commonObject.tRecBuffer;

			// Exists also positions the file on the matching record, which the following Update
			// depends on. Afterwards the caller's object holds the stored record or is cleared,
			// not the saved data.
			if (Exists(ref commonObject, keyNumber))
			{
				return (Update(ref workCopy) == BtrStatus.Ok);
			}
		    return (Insert(ref workCopy) == BtrStatus.Ok);
		}

		/// <summary>
		/// This method saves the provided record to the database and, when it is newly inserted, applies a multi record lock to it.
		/// </summary>
		/// <param name="commonObject">
		/// Common object containing the data to save.
		/// </param>
		/// <param name="keyNumber">
		/// The key to lock with.
		/// </param>
		/// <returns>
		/// The Btrieve Status of the operation.
		/// </returns>
		public BtrStatus SaveAndLockMulti(AcOhUnit commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.MultiLock);
		}

		/// <summary>
		/// This method saves the provided record to the database and, when it is newly inserted, applies a single record lock to it.
		/// </summary>
		/// <param name="commonObject">
		/// Common object containing the data to save.
		/// </param>
		/// <param name="keyNumber">
		/// The key to lock with.
		/// </param>
		/// <returns>
		/// The Btrieve Status of the operation.
		/// </returns>
		public BtrStatus SaveAndLockSingle(AcOhUnit commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.SingleLock);
		}

		/// <summary>
		/// This method updates the provided record in the database.
		/// </summary>
		/// <param name="commonObject">
		/// An object that has been initialized using the instance_Get operation.
		/// </param>
		/// <returns>
		/// The Btrieve Status of the operation.
		/// </returns>
		public BtrStatus Update(ref AcOhUnit commonObject)
		{
			// Btrieve updates the record the file is currently positioned on. An earlier get on
			// this instance must position it on this record.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.UpdateRecord();
			// On failure the caller's object keeps its own data; unlike the Get operations, it is
			// not cleared.
			if (_btrStatus == BtrStatus.Ok)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}

			return _btrStatus;
		}

		/// <summary>
		/// Update or insert is chosen from the status left in _btrStatus by the previous operation
		/// on this instance, not by a lookup here. A successful Get, Exists or open leads to an
		/// update of the positioned record; any failure status leads to an insert.
		/// </summary>
		private BtrStatus Save(AcOhUnit commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.NotSet)
		{
			// Only NotSet, SingleLock and MultiLock are accepted. NotSet saves the record without
			// locking it.
			if ((lockType != BtrOpCode.NotSet && lockType != BtrOpCode.SingleLock && lockType != BtrOpCode.MultiLock))
			{
				throw new ArgumentOutOfRangeException("lockType");
			}

			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// Save an existing record only straight after a successful get of it on this instance;
			// any other call in between changes the status this test reads.
			if (_btrStatus == BtrStatus.Ok)
			{
				_btrStatus = _datFile.UpdateRecord();
			}
			else
			{
				_btrStatus = _datFile.InsertRecord();
				if (_btrStatus == BtrStatus.Ok)
				{
					// Only a newly inserted record is locked; an update is never locked here. The
					// lock result is not checked, and a RecordLockedException from the lock call
					// is raised after the insert has already been written.
					switch (lockType)
					{
						case BtrOpCode.SingleLock:
							LockSingleRecord(ref commonObject, keyNumber);
							break;
						case BtrOpCode.MultiLock:
							LockMultiRecord(ref commonObject, keyNumber);
							break;
					}
				}
			}

			return _btrStatus;
		}
		#endregion //Database Access Methods

		#region Record Locking Methods

		/// <summary>
		/// This method will lock a multi record so it can be updated.  The method GetFirst and GetNext should be used to position the desired record for update after this method is called and the desired data is returned to the user.  Then UnlockMultiRecord can be called to release the record and save the changes.
		/// </summary>
		/// <param name="commonObject">
		/// The data object containing the data that will be kept locked.
		/// </param>
		/// <param name="keyNumber">
		/// The key number to use as the index for the lock operation.
		/// </param>
		/// <returns>
		/// The ability to lock the desired record.
		/// </returns>
		public bool LockMultiRecord(ref AcOhUnit commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockMultiRecord(keyNumber);
			// The buffer is copied back whatever the status, so the caller's object reflects the
			// lock attempt even when it fails.
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			// A lock conflict raises an exception instead of returning false; every other failure
			// status returns false.
			if (RecordWasLocked) //status = 84
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}
			return _btrStatus == BtrStatus.Ok;
		}

		/// <summary>
		/// This method will lock a single record so it can be updated, the method "GetFirst", "GetNext", or "GetEqual" should be used to populate the commonObject.  Then the data should be edited in the commonObject and the SetFields method called to save the changes to disk and release the lock.  UnLockSingleRecord will abort changes and then release the locks without saving them, you must call SetFields to update a locked record.
		/// </summary>
		/// <param name="commonObject">
		/// The data object containing the data that will be kept locked.
		/// </param>
		/// <param name="keyNumber">
		/// The key number to use as the index for the lock operation.
		/// </param>
		/// <returns>
		/// The ability to lock the desired record.
		/// </returns>
		public bool LockSingleRecord(ref AcOhUnit commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockSingleRecord(keyNumber);
			// The buffer is copied back whatever the status, so the caller's object reflects the
			// lock attempt even when it fails.
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			// A lock conflict raises an exception instead of returning false; every other failure
			// status returns false.
			if (RecordWasLocked) //status = 84
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}
			return _btrStatus == BtrStatus.Ok;
		}

		#endregion //Record Locking Methods

	}
}
