using System;
using System.Diagnostics.CodeAnalysis;

using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{ 
	public class N5_2_TDALC : _BaseDALC
	{
		public N5_2_TDALC()
		{
		}

        /// <summary>
        /// This constructor throws when the file cannot be opened, so an instance built this way
        /// always starts with an open file. The parameterless constructor leaves opening to a later
        /// OpenFile call.
        /// </summary>
        public N5_2_TDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.ReadWriteNonExclusive, int cacheTimeout = -1, string systemId = " ")
		{
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
			
			// Throw exceptions if file wasn't opened.
			switch (_btrStatus)
			{
				case BtrStatus.NoError:
				{
					break;
				}
 
				case BtrStatus.FileNotFound:
				{
					throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);
				}
 
				default:
				{
					throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
				}
			}
		}

        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.ReadWriteNonExclusive, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
		{
			_btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 256, 264, 268, -1, 275, 283, 287, -1);

			return _btrStatus;
		}

		/// <summary>
		/// Returns true/false indicating if the record exists in the database.
		/// </summary>
		/// <param name="commonObject"></param>
		/// <param name="keyNumber"></param>
		public bool Exists(ref N5_2_T commonObject, short keyNumber = 0)
		{
			// This is a GetEqual with side effects: it replaces commonObject with the stored
			// record, or clears it, and moves the current file position.
			return Get(ref commonObject, keyNumber);
		}

		/// <summary>
		/// Returns true/false indicating if the record exists in the database.
		/// </summary>
		/// <param name="commonObject"></param>
		/// <param name="keyNumber"></param>
		public bool Get(ref N5_2_T commonObject, short keyNumber = 0)
		{
			return GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError;
		}

		/// <summary>
		/// Performs a Btrieve GetEqual operation.
		/// </summary>
		/// <param name="commonObject"></param>
		/// <param name="keyNumber"></param>
		public BtrStatus GetEqual(ref N5_2_T commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.EqualKey, ref commonObject, keyNumber);
		}
 
		/// <summary>
		/// Performs a Btrieve GetFirst operation.
		/// </summary>
		/// <param name="commonObject"></param>
		/// <param name="keyNumber"></param>
		public BtrStatus GetFirst(ref N5_2_T commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.FirstKey, ref commonObject, keyNumber);
		}
 
		/// <summary>
		/// Performs a Btrieve GetGreater operation.
		/// </summary>
		/// <param name="commonObject"></param>
		/// <param name="keyNumber"></param>
		public BtrStatus GetGreater(ref N5_2_T commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GreaterThanKey, ref commonObject, keyNumber);
		}
 
		/// <summary>
		/// Performs a Btrieve GetGreaterOrEqual operation.
		/// </summary>
		/// <param name="commonObject"></param>
		/// <param name="keyNumber"></param>
		public BtrStatus GetGreaterOrEqual(ref N5_2_T commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GreaterThanOrEqual, ref commonObject, keyNumber);
		}
 
		/// <summary>
		/// Performs a Btrieve GetLast operation.
		/// </summary>
		/// <param name="commonObject"></param>
		/// <param name="keyNumber"></param>
		public BtrStatus GetLast(ref N5_2_T commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.LastKey, ref commonObject, keyNumber);
		}
 
		/// <summary>
		/// Performs a Btrieve GetLess operation.
		/// </summary>
		/// <param name="commonObject"></param>
		/// <param name="keyNumber"></param>
		public BtrStatus GetLess(ref N5_2_T commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.LessThanKey, ref commonObject, keyNumber);
		}
 
		/// <summary>
		/// Performs a Btrieve GetLessOrEqual operation.
		/// </summary>
		/// <param name="commonObject"></param>
		/// <param name="keyNumber"></param>
		public BtrStatus GetLessOrEqual(ref N5_2_T commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.LessThanOrEqual, ref commonObject, keyNumber);
		}
		
		/// <summary>
		/// Returns a list of objects of the specified type.  If the keyNumber parameter is
		/// set to -1, then the entire table will be returned.  Otherwise, the commonObject
		/// parameter will be used to specify a Btrieve "GetGreaterOrEqual" operation.
		/// </summary>
		/// <param name="commonObject"></param>
		/// <param name="keyNumber"></param>
		public System.Collections.Generic.List<N5_2_T> GetList(N5_2_T commonObject, short keyNumber)
		{
            if (keyNumber < -1)
			{
				throw new ArgumentOutOfRangeException("keyNumber");
			}

			System.Collections.Generic.List<N5_2_T> retVal = new System.Collections.Generic.List<N5_2_T>();

			bool recordMatched = true;

			//Get the first record from the file
			if (keyNumber == -1)
            {
				_btrStatus = _datFile.GetFirst(0);
			}
			else if (commonObject != null)
			{
				_datFile.Record.ValueRaw = commonObject.tRecBuffer;
				// Any keyNumber of 0 or above starts here. An unsupported key throws only once a
				// record is found, so an unsupported key on a file with nothing at or past the
				// search value returns an empty list.
				_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
			}
			else
			{
				throw new ArgumentNullException("commonObject");
			}

			while (_btrStatus == BtrStatus.NoError && recordMatched)
			{
				using (N5_2_T currentRecord = new N5_2_T())
				{
					currentRecord.tRecBuffer = _datFile.Record.ValueRaw;

					switch (keyNumber)
					{
						case -1:
						{
							//Return all records.
							retVal.Add(GetRecordData());
							break;
						}
						case 0:
						{
							//Return matching records.
							if (currentRecord.DeptState.Trim().ToUpper() == commonObject.DeptState.Trim().ToUpper())
							{
								if (currentRecord.DeptFDID.Trim().ToUpper() != commonObject.DeptFDID.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.DeptFDID.Trim()))
								{
									recordMatched = false;
								}
								else if (currentRecord.IncidentNum.Trim().ToUpper() != commonObject.IncidentNum.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.IncidentNum.Trim()))
								{
									recordMatched = false;
								}
								else if (currentRecord.Exposure.Trim().ToUpper() != commonObject.Exposure.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Exposure.Trim()))
								{
									recordMatched = false;
								}
								else
								{
									retVal.Add(GetRecordData());
								}
							}
							else
							{
								//No more matching records.
								recordMatched = false;
							}
							break;
						}
						case 1:
						{
							//Return matching records.
							if (currentRecord.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper())
							{
								if (currentRecord.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ModifiedTime.Trim()))
								{
									recordMatched = false;
								}
								else
								{
									retVal.Add(GetRecordData());
								}
							}
							else
							{
								//No more matching records.
								recordMatched = false;
							}
							break;
						}
						default:
						{
							//Specified key not supported.
							throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
						}
					}
				}

				if (keyNumber == -1)
				{
					_btrStatus = _datFile.GetNext(0);
				}
				else
				{
					_btrStatus = _datFile.GetNext(keyNumber);
				}
			}
			return retVal;
		}
 
		/// <summary>
		/// Performs a Btrieve GetNext operation.
		/// </summary>
		/// <param name="commonObject"></param>
		/// <param name="keyNumber"></param>
		public BtrStatus GetNext(ref N5_2_T commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.NextKey, ref commonObject, keyNumber);
		}
 
		/// <summary>
		/// Performs a Btrieve GetPrevious operation.
		/// </summary>
		/// <param name="commonObject"></param>
		/// <param name="keyNumber"></param>
		public BtrStatus GetPrevious(ref N5_2_T commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.PriorKey, ref commonObject, keyNumber);
		}
 
		/// <summary>
		/// Retrieves the record at the bookmarked position.
		/// </summary>
		/// <param name="commonObject"></param>
		public BtrStatus GoToBookMark(ref N5_2_T commonObject)
		{
			// Without a bookmark, commonObject is left untouched and InvalidRecordAddress is
			// reported.
			if (_datFile.BookmarkIsSet)
			{
				_btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

				if (_btrStatus == BtrStatus.NoError)
				{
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
				_btrStatus = BtrStatus.InvalidRecordAddress;
				return _btrStatus;
			}
		}
		 
		/// <summary>
		/// Performs a Btrieve StepFirst operation.
		/// </summary>
		/// <param name="commonObject"></param>
		public BtrStatus StepFirst(ref N5_2_T commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
		}
		 
		/// <summary>
		/// Performs a Btrieve StepLast operation.
		/// </summary>
		/// <param name="commonObject"></param>
		public BtrStatus StepLast(ref N5_2_T commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
		}
		 
		/// <summary>
		/// Performs a Btrieve StepNext operation.
		/// </summary>
		/// <param name="commonObject"></param>
		public BtrStatus StepNext(ref N5_2_T commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
		}
		 
		/// <summary>
		/// Performs a Btrieve StepPrevious operation.
		/// </summary>
		/// <param name="commonObject"></param>
		public BtrStatus StepPrevious(ref N5_2_T commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
		}
		/// <summary>
		/// Uses the data in the internal buffer to constract a N5_2_T object and return it.
		/// </summary>
		private N5_2_T GetRecordData()
		{
			N5_2_T tempObject = new N5_2_T();

			tempObject.tRecBuffer = _datFile.Record.ValueRaw;

			return tempObject;
		}
		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref N5_2_T commonObject, short keyNumber = 0)
		{
			// The caller's buffer supplies the key value for the search operations and is ignored
			// by the step operations.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			// An operation not listed here leaves _btrStatus as it was before the call.
			switch (operation)
			{
				case BtrOpCode.EqualKey:
				{
					_btrStatus = _datFile.GetEqual(keyNumber);
					break;
				}
				case BtrOpCode.FirstKey:
				{
					_btrStatus = _datFile.GetFirst(keyNumber);
					break;
				}
				case BtrOpCode.GreaterThanKey:
				{
					_btrStatus = _datFile.GetGreater(keyNumber);
					break;
				}
				case BtrOpCode.GreaterThanOrEqual:
				{
					_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
					break;
				}
				case BtrOpCode.LastKey:
				{
					_btrStatus = _datFile.GetLast(keyNumber);
					break;
				}
				case BtrOpCode.LessThanKey:
				{
					_btrStatus = _datFile.GetLess(keyNumber);
					break;
				}
				case BtrOpCode.LessThanOrEqual:
				{
					_btrStatus = _datFile.GetLessOrEqual(keyNumber);
					break;
				}
				case BtrOpCode.NextKey:
				{
					_btrStatus = _datFile.GetNext(keyNumber);
					break;
				}
				case BtrOpCode.PriorKey:
				{
					_btrStatus = _datFile.GetPrevious(keyNumber);
					break;
				}
				case BtrOpCode.StepFirst:
				{
					_btrStatus = _datFile.StepFirst();
					break;
				}
				case BtrOpCode.StepLast:
				{
					_btrStatus = _datFile.StepLast();
					break;
				}
				case BtrOpCode.StepNext:
				{
					_btrStatus = _datFile.StepNext();
					break;
				}
				case BtrOpCode.StepPrevious:
				{
					_btrStatus = _datFile.StepPrevious();
					break;
				}
			}

			// On failure the object is cleared rather than left holding old data. Callers
			// therefore cannot tell "not found" from a blank record by looking at the object, only
			// by the returned status.
			if (_btrStatus == BtrStatus.NoError)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			else
			{
				commonObject.tClearRec();
			}

			return _btrStatus;
		}

		
		public bool Delete(N5_2_T commonObject, short keyNumber = 0)
		{ 
			// Exists positions the file on the matching record, and DeleteLast then removes that
			// current record. Any file operation between the two would move the position, and the
			// wrong record would be deleted.
			if (Exists(ref commonObject, keyNumber))
			{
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
				return false;
			}
		}
		public BtrStatus Insert(ref N5_2_T commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			_btrStatus = _datFile.InsertRecord();
			
			if (_btrStatus == BtrStatus.NoError)
			{
				// The buffer is copied back only on success, so after a failed insert the object
				// keeps exactly what the caller supplied.
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}

			return _btrStatus;
		}
		
		public bool InsertOrUpdate(N5_2_T commonObject, short keyNumber = 0)
		{
			N5_2_T tempSearchObject = new N5_2_T();

			//Create a copy for inserting/updating.
			tempSearchObject.tRecBuffer = commonObject.tRecBuffer;

			// Exists overwrites commonObject with the stored record, or clears it when nothing
			// matches. For that reason the caller's data was copied first, and that copy is what
			// gets written. The update relies on the position Exists just set.
			if (Exists(ref commonObject, keyNumber))
			{
				//Update the record.
				return (Update(ref tempSearchObject) == BtrStatus.NoError);
			}
			else
			{
				//Insert the record.
				return (Insert(ref tempSearchObject) == BtrStatus.NoError);
			}
		}

		public BtrStatus SaveAndLockMulti(N5_2_T commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.GetEqualAndLockMultiple);
		}

		public BtrStatus SaveAndLockSingle(N5_2_T commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.GetEqualAndLockSingle);
		}

		public BtrStatus Update(ref N5_2_T commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			_btrStatus = _datFile.UpdateRecord(-1);

			if (_btrStatus == BtrStatus.NoError)
			{
				// On a failed update the object keeps the caller's data rather than the stored
				// record.
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			
			return _btrStatus;
		}

		private BtrStatus Save(N5_2_T commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
		{ 
			// Minus one means "save without locking". Any other lock type apart from single or
			// multiple is rejected before the file is touched.
			if (unchecked((int)lockType) != (-1) && lockType != BtrOpCode.GetEqualAndLockSingle && lockType != BtrOpCode.GetEqualAndLockMultiple)
			{
				throw new ArgumentOutOfRangeException("lockType");
			}

			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			// The branch keys off the status left by whatever Btrieve call ran last on this
			// object, not by this method. A successful prior read or lock means the current record
			// is replaced in place, and any failure means a new record is inserted. The caller
			// must position on the record immediately beforehand.
			if (_btrStatus == BtrStatus.NoError)
			{
				_btrStatus = _datFile.UpdateRecord(-1);
			}
			else
			{
				_btrStatus = _datFile.InsertRecord();

				// A lock is requested only after a fresh insert. The update path assumes the
				// caller already holds whatever lock it needs.
				if (_btrStatus == BtrStatus.NoError)
				{
					switch (lockType)
					{
						case BtrOpCode.GetEqualAndLockSingle:
						{
							LockSingleRecord(ref commonObject, keyNumber);
							break;
						}
						case BtrOpCode.GetEqualAndLockMultiple:
						{
							LockMultiRecord(ref commonObject, keyNumber);
							break;
						}
						default:
						{
							break;
						}
					}
				}
			}

			return _btrStatus;
		}
 
		public bool LockMultiRecord(ref N5_2_T commonObject, short keyNumber)
		{ 
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			// The buffer is copied back even when the lock fails. A lock refused because another
			// user holds the record throws instead of returning false. Other failures return
			// false.
			_btrStatus = _datFile.LockMultiRecord(keyNumber);

			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			if (RecordWasLocked == true)
			{ 
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing."); 
			}
 
			return _btrStatus == BtrStatus.NoError;
		}
 
		/// <remarks>
		/// The chosen keyNumber must be one of:
		/// 
		///    0: DeptState + DeptFDID + IncidentNum + Exposure
		///    1: ModifiedDate + ModifiedTime
		/// </remarks>
		public bool LockSingleRecord(ref N5_2_T commonObject, short keyNumber)
		{ 
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
 
			// The buffer is copied back even when the lock fails. A lock refused because another
			// user holds the record throws instead of returning false. Other failures return
			// false.
			_btrStatus = _datFile.LockSingleRecord(keyNumber);

			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			if (RecordWasLocked == true)
			{ 
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing."); 
			}
 
			return _btrStatus == BtrStatus.NoError;
		}
	}
}
