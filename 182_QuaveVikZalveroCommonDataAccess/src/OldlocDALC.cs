using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{	
	/// <summary>
	/// Access to Oldlocs.dat DAT file
	/// </summary>
	public class OldlocDALC : _BaseDALC
	{
		#region Constructors

		/// <summary>
		/// Instantiates DALC object
		/// </summary>
		public OldlocDALC() 
			: base() {}

		/// <summary>
		/// Instantiates DALC object and opens the specified DAT file.
		/// </summary>
		/// <param name="datFileName"></param>
		/// <param name="userId"></param>
		/// <param name="enableTimestamp"></param>
		/// <param name="accessMode"></param>
		/// <param name="cacheTimeout"></param>
		/// <param name="systemId"></param>
		public OldlocDALC(string datFileName, string userId = " ", bool enableTimestamp = true, 
				BtrFileMode accessMode = default(BtrFileMode), int cacheTimeout = -1, string systemId = " ")
			: base()
		{
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

			// OpenFile leaves its result in _btrStatus. A missing file and every other failure
			// become exceptions, so construction only completes after a successful open.
			switch (_btrStatus)
			{
				case BtrStatus.SUCCESS:
					break;
				case BtrStatus.FILE_NOT_FOUND:
					throw new FileNotFoundException("Could not find DAT file.", datFileName);
				default:
					throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
			}

		}

		#endregion


		#region Open


		/// <summary>
		/// Opens specified DAT file and builds Btrieve field info.
		/// </summary>
		/// <param name="datFileName">Full path and name of the DAT file. (Insert "~\" for current app directory.)</param>
		/// <param name="accessMode">Type of access needed normal or read-only etc.</param>
		/// <param name="cacheTimeout">Length of time (in msec) to cache the data</param>
		/// <param name="enableTimestamp">Whether or not to update CD and LD timestamps</param>
		/// <param name="userId">UserId for logging and changed by stamp</param>
		/// <param name="systemId">SystemId for logging</param>
		/// <returns></returns>
		public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = default(BtrFileMode), int cacheTimeout = -1, 
				bool enableTimestamp = true, string userId = " ", string systemId = " ")
		{
			// The status is kept in _btrStatus as well as returned, since later calls such as Save
			// branch on it.
			this._btrStatus =  OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId,
										-1, -1, -1, -1, -1, -1, -1, -1);
			return _btrStatus;
		}
		#endregion Open

		#region Get

		/// <summary>
		/// Convenience method for GetEqual(..) where you only expect 1 record.
		/// </summary>
		/// <param name="commonObject">Oldloc common object</param>
		/// <param name="keyNumber">Key number</param>
		/// <returns>True if record exists; false otherwise</returns>
		public bool Exists(ref Oldloc commonObject, short keyNumber = 0)
		{
			// Like every get here, this overwrites commonObject on success and clears it on
			// failure.
			return Get(ref commonObject, keyNumber);
		}


		/// <summary>
		/// Convenience method for GetEqual(..) where result status code is of less importance.  
		/// Note: you can call synonym method Exists(..) as well.
		/// </summary>
		/// <param name="commonObject">Oldloc common object</param>
		/// <param name="keyNumber">Key number</param>
		/// <returns>True if record exists; false otherwise</returns>
		public bool Get(ref Oldloc commonObject, short keyNumber = 0)
		{
			// The full status stays in _btrStatus for callers that need more than found or not
			// found.
			return GetEqual(ref commonObject, keyNumber) == BtrStatus.SUCCESS;
		}


		/// <summary>
		/// Get using a specific index. Must set commonObject's properties to 
		/// the search criteria of the primary key.
		/// </summary>
		/// <param name="commonObject">Oldloc common object</param>
		/// <param name="keyNumber">Key number to use in the search.</param>
		/// <returns>Status code</returns>
		public BtrStatus GetEqual(ref Oldloc commonObject, short keyNumber=0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GET_EQUAL, ref commonObject, keyNumber);
		}


		/// <summary>
		/// Get the first record in the file ordered by the specified index Key Number.
		/// </summary>
		/// <param name="commonObject">Oldloc common object</param>
		/// <param name="keyNumber">Key number to use in the search.</param>
		/// <returns>Status code</returns>
		public BtrStatus GetFirst(ref Oldloc commonObject, short keyNumber=0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GET_FIRST, ref commonObject, keyNumber);
		}


		/// <summary>
		/// Get the next record with a greater value than the specified index.
		/// </summary>
		/// <param name="commonObject">Oldloc common object</param>
		/// <param name="keyNumber">Key number to use in the search.</param>
		/// <returns>Status code</returns>
		public BtrStatus GetGreater(ref Oldloc commonObject, short keyNumber=0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GET_GREATER_THAN, ref commonObject, keyNumber);
		}


		/// <summary>
		/// Get the first record with a greater or equal value than the specified index.
		/// </summary>
		/// <param name="commonObject">Oldloc common object</param>
		/// <param name="keyNumber">Key number to use in the search.</param>
		/// <returns>Status code</returns>
		public BtrStatus GetGreaterOrEqual(ref Oldloc commonObject, short keyNumber=0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GET_GREATER_OR_EQUAL, ref commonObject, keyNumber);
		}


		/// <summary>
		/// Get the last record in the file ordered by the specified index Key Number.
		/// </summary>
		/// <param name="commonObject">Oldloc common object</param>
		/// <param name="keyNumber">Key number to use in the search.</param>
		/// <returns>Status code</returns>
		public BtrStatus GetLast(ref Oldloc commonObject, short keyNumber=0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GET_LAST, ref commonObject, keyNumber);
		}


		/// <summary>
		/// Get the next record with a smaller value than the specified index.
		/// </summary>
		/// <param name="commonObject">Oldloc common object</param>
		/// <param name="keyNumber">Key number to use in the search.</param>
		/// <returns>Status code</returns>
		public BtrStatus GetLess(ref Oldloc commonObject, short keyNumber=0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GET_LESS_THAN, ref commonObject, keyNumber);
		}


		/// <summary>
		/// Get the first record with a smaller or equal value than the specified index.
		/// </summary>
		/// <param name="commonObject">Oldloc common object</param>
		/// <param name="keyNumber">Key number to use in the search.</param>
		/// <returns>Status code</returns>
		public BtrStatus GetLessOrEqual(ref Oldloc commonObject, short keyNumber=0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GET_LESS_OR_EQUAL, ref commonObject, keyNumber);
		}


		/// <summary>
		/// Get the following record having the specified index greater than 
		/// the specified commonObject in the cursor.
		/// </summary>
		/// <param name="commonObject">Oldloc common object</param>
		/// <param name="keyNumber">Key number to use in the search. If keyNumber is s 
		/// not specified or it's s 0 less than 0, it's s assumed to 
		/// be the current key. If keyNumber is equal to -1, physical order is s assumed.</param>
		/// <returns>Status code</returns>
		public BtrStatus GetNext(ref Oldloc commonObject, short keyNumber=0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GET_NEXT, ref commonObject, keyNumber);
		}


		/// <summary>
		/// Get the preceding record having the specified  index less than 
		/// the specified commonObject in the cursor.
		/// </summary>
		/// <param name="commonObject">Oldloc common object</param>
		/// <param name="keyNumber">Key number to use in the search. If keyNumber is s 
		/// not specified or it's s 0 less than 0, it's s assumed to 
		/// be the current key. If keyNumber is equal to -1, physical order is s assumed.</param>
		/// <returns>Status code</returns>
		public BtrStatus GetPrevious(ref Oldloc commonObject, short keyNumber=0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GET_PREVIOUS, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Retrieves list of records associated to commonObject provided based on search parameters.
		/// </summary>
		/// <param name="commonObject">DB Oldloc object</param>
		/// <param name="keyNumber">Key number that specifies search results.</param>
		/// <returns>List of Oldloc common objects</returns>
		public List<Oldloc> GetList(Oldloc commonObject, short keyNumber)
		{
			// Allowed keys are -1, which reads the whole file and accepts a null commonObject, and
			// 0 or more, which need commonObject to supply the search values.
			if (keyNumber < -1)
			{
				throw new ArgumentOutOfRangeException("keyNumber");
			}

			else if (keyNumber >= 0 && commonObject == null)
			{
				throw new ArgumentNullException("commonObject");
			}
		
			List <Oldloc> list = new List<Oldloc>();
			bool moveNext = true;
			
			//-1: Get All
			if (keyNumber == -1)
			{
				// Starts from the first record with no key argument, so commonObject is not read
				// on this path.
				_btrStatus = _datFile.GetFirst();
			}

			else 
			{
				//Set the current pointer to the record matching the parameter object.
				_datFile.Record.ValueRaw = commonObject.tRecBuffer;
				// Positions on the first record whose key is at or after the values in
				// commonObject, which is where the comparison below begins.
				_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
			}


			while (_btrStatus == BtrStatus.SUCCESS && moveNext)
			{
				using (Oldloc dalcRecord = new Oldloc())
				{
					dalcRecord.tRecBuffer = _datFile.Record.ValueRaw;

					// Only key numbers -1 and 0 produce results; any other key throws here as soon
					// as a record is read. If no record is found at all, an empty list is
					// returned.
					switch (keyNumber)
					{
						case -1:		// Return all items found.
						{
							list.Add(GetRecordData());
	
							break;
						} //case

						case 0:			// Return only one item.
						{
							//compare
							if (dalcRecord.E1.Trim().ToUpper() == commonObject.E1.Trim().ToUpper())

							{
								list.Add(GetRecordData());
							}
							else
							{
								moveNext = false;
							}

							break;
						} //case

						// Invalid keyNumber
						default:
						{
							throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
						}


					} //switch
					

					//Move
					if (keyNumber == -1)
					{
						_btrStatus = _datFile.GetNext();
					}

					else
					{
						// Steps with the same key used for the initial positioning so the scan
						// keeps that key's order.
						_btrStatus = _datFile.GetNext(keyNumber);
					}
				} //using
			} //while

			return list;
		}

		/// <summary>
		/// Retrieves the record at the bookmarked position.
		/// </summary>
		/// <param name="commonObject">Oldloc common object to populate.</param>
		/// <returns></returns>
		public BtrStatus GoToBookMark(ref Oldloc commonObject)
		{

			// Without a bookmark, commonObject is left unchanged and INVALID_POSITION is returned,
			// unlike a failed read, which clears it.
			if (_datFile.BookmarkIsSet)
			{
				_btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

				if (_btrStatus == BtrStatus.SUCCESS)
				{
					commonObject.tRecBuffer = _datFile.Record.ValueRaw;
				}

				else
				{
					commonObject.tClearRec();
				}

				return _btrStatus;
			}

			this._btrStatus = BtrStatus.INVALID_POSITION;
			return _btrStatus;
		}


		/// <summary>
		/// The step cursor methods allow you to access data by moving the cursor through 
		/// an entire file by index in increments of one record. A cursor is defined as a 
		/// self-maintained position pointer into any record. Cursors are used to scroll 
		/// through the file to get Next or Prev records.
		/// </summary>
		/// <param name="commonObject">Oldloc common object</param>
		/// <returns>Status code</returns>
		public BtrStatus StepFirst(ref Oldloc commonObject)
		{
			// No key number is passed to the step operations, so this ignores any key the caller
			// has in mind.
			return ExecuteBtrieveGetOperation(BtrOpCode.STEP_FIRST, ref commonObject);
		}


		/// <summary>
		/// The step cursor methods allow you to access data by moving the cursor through 
		/// an entire file by index in increments of one record. A cursor is defined as a 
		/// self-maintained position pointer into any record. Cursors are used to scroll 
		/// through the file to get Next or Prev records.
		/// </summary>
		/// <param name="commonObject">Oldloc common object</param>
		/// <returns>Status code</returns>
		public BtrStatus StepLast(ref Oldloc commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.STEP_LAST, ref commonObject);
		}


		/// <summary>
		/// Similar to convenience method GetNext(). Gets the next record in the following order.
		/// </summary>
		/// <param name="commonObject">Oldloc common object</param>
		/// <returns>Status code</returns>
		public BtrStatus StepNext(ref Oldloc commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.STEP_NEXT, ref commonObject);
		}


		/// <summary>
		/// Similar to convenience method GetPrevious(). Gets the previous record in the following order.
		/// </summary>
		/// <param name="commonObject">Oldloc common object</param>
		/// <returns>Status code</returns>
		public BtrStatus StepPrevious(ref Oldloc commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.STEP_PREVIOUS, ref commonObject);
		}

		/// <summary>
		/// Returns 'shell' version of current record
		/// </summary>
		/// <returns></returns>
		private Oldloc GetRecordData()
		{
			Oldloc rec = new Oldloc();
			rec.tRecBuffer = _datFile.Record.ValueRaw;
			return rec;
		}

		/// <summary>
		/// Executes the specified Get opcode
		/// </summary>
		/// <param name="operation">get opcode</param>
		/// <param name="commonObject">Oldloc common object</param>
		/// <param name="keyNumber">Key number to use in the search. If keyNumber is s 
		/// not specified or it's s 0 less than 0, it's s assumed to 
		/// be the current key. If keyNumber is equal to -1, physical order is s assumed.</param>
		/// <returns>btrieve status code</returns>
		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Oldloc commonObject, short keyNumber = 0)
		{
			//Set the current pointer to the record matching the parameter object.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			// The record buffer is loaded from commonObject first because the keyed gets take
			// their search values from it. The step operations pass neither the buffer values nor
			// keyNumber on.
			switch (operation)
			{
				case BtrOpCode.GET_EQUAL:
					_btrStatus = _datFile.GetEqual(keyNumber);
					break;
				case BtrOpCode.GET_FIRST:
					_btrStatus = _datFile.GetFirst(keyNumber);
					break;
				case BtrOpCode.GET_GREATER_THAN:
					_btrStatus = _datFile.GetGreater(keyNumber);
					break;
				case BtrOpCode.GET_GREATER_OR_EQUAL:
					_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
					break;
				case BtrOpCode.GET_LAST:
					_btrStatus = _datFile.GetLast(keyNumber);
					break;
				case BtrOpCode.GET_LESS_THAN:
					_btrStatus = _datFile.GetLess(keyNumber);
					break;
				case BtrOpCode.GET_LESS_OR_EQUAL:
					_btrStatus = _datFile.GetLessOrEqual(keyNumber);
					break;
				case BtrOpCode.GET_NEXT:
					_btrStatus = _datFile.GetNext(keyNumber);
					break;
				case BtrOpCode.GET_PREVIOUS:
					_btrStatus = _datFile.GetPrevious(keyNumber);
					break;
				case BtrOpCode.STEP_FIRST:
					_btrStatus = _datFile.StepFirst();
					break;
				case BtrOpCode.STEP_LAST:
					_btrStatus = _datFile.StepLast();
					break;
				case BtrOpCode.STEP_NEXT:
					_btrStatus = _datFile.StepNext();
					break;
				case BtrOpCode.STEP_PREVIOUS:
					_btrStatus = _datFile.StepPrevious();
					break;
				default:
					break;
			}

			if (_btrStatus == BtrStatus.SUCCESS)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}

			else
			{
				// On any failure commonObject is cleared, so its search values do not survive a
				// missed lookup. Callers that still need them must keep a copy first.
				commonObject.tClearRec();
			}

			return _btrStatus;
		}

		#endregion Get


		#region Delete


		/// <summary>
		/// Convenenient Delete method that 1st retrieves the data and, if exists, 
		/// deletes the record positioned.
		/// </summary>
		/// <param name="commonObject">Oldloc common object</param>
		/// <param name="keyNumber">Key number to use in the search. If keyNumber is s 
		/// not specified or it's s 0 less than 0, it's s assumed to 
		/// be the current key. If keyNumber is equal to -1, physical order is s assumed.</param>
		/// <returns>True if delete was successful.</returns>
		public bool Delete(Oldloc commonObject, short keyNumber = 0)
		{		
			if(Exists(ref commonObject, keyNumber))
			{
				// DeleteLast is called straight after Exists so that the record just found is the
				// one positioned on.
				_btrStatus = DeleteLast();

				if(_btrStatus == BtrStatus.SUCCESS)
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

		#endregion Delete

		#region Insert/Update

		/// <summary>
		/// Insert/appends a new record of Oldloc data to Oldlocs.
		/// </summary>
		/// <param name="commonObject">Oldloc common object</param>
		/// <returns></returns>
		public BtrStatus Insert(ref Oldloc commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// On success the buffer is read back so commonObject holds the record as the file now
			// stores it.
			this._btrStatus = _datFile.InsertRecord();

			if(this._btrStatus == BtrStatus.SUCCESS)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}

			return this._btrStatus;
		}


		/// <summary>
		/// Convenient method to call by a controller or BLC that will handle the logic to call insert or update methods based on existence.
		/// </summary>
		/// <param name="commonObject">Oldloc common object</param>
		/// <param name="keyNumber">Key number to use in the search. If keyNumber is s 
		/// not specified or it's s 0 less than 0, it's s assumed to 
		/// be the current key. If keyNumber is equal to -1, physical order is s assumed.</param>
		/// <returns>True if successful</returns>
		public bool InsertOrUpdate(Oldloc commonObject, short keyNumber = 0)
		{
			Oldloc tmpObj = new Oldloc();
			// The copy is taken before Exists because Exists overwrites commonObject with the
			// stored record when found and clears it when not, so the values to save would
			// otherwise be lost.
			tmpObj.tRecBuffer = commonObject.tRecBuffer;
			if(Exists(ref commonObject, keyNumber))
			{
				// Update relies on Exists having just positioned the cursor on the matching
				// record, so nothing may run between the two.
				return Update(ref tmpObj) == BtrStatus.SUCCESS;
			}
			else
			{
				return Insert(ref tmpObj) == BtrStatus.SUCCESS;
			}
		}


		/// <summary>
		/// Non-transactional Insert that saves/inserts data and locks record for editing. 
		/// </summary>
		/// <param name="commonObject">Oldloc common object</param>
		/// <param name="keyNumber">Key number to use in the search. If keyNumber is s 
		/// not specified or it's s 0 less than 0, it's s assumed to 
		/// be the current key. If keyNumber is equal to -1, physical order is s assumed.</param>
		/// <returns>btrieve status code</returns>
		public BtrStatus SaveAndLockMulti(Oldloc commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.LOCK_MULTI_NO_WAIT);
		}
		
		/// <summary>
		/// Non-transactional Insert that saves/inserts data and locks record for editing.
		/// </summary>
		/// <param name="commonObject">Oldloc common object</param>
		/// <param name="keyNumber">Key number to use in the search. If keyNumber is s 
		/// not specified or it's s 0 less than 0, it's s assumed to 
		/// be the current key. If keyNumber is equal to -1, physical order is s assumed.</param>
		/// <returns>btrieve status code</returns>
		public BtrStatus SaveAndLockSingle(Oldloc commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.LOCK_SINGLE_NO_WAIT);
		}

		/// <summary>
		/// Updates a record.
		/// </summary>
		/// <param name="commonObject">Oldloc common object</param>
		/// <returns>Status code</returns>
		public BtrStatus Update(ref Oldloc commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			this._btrStatus = _datFile.UpdateRecord();

			if(this._btrStatus == BtrStatus.SUCCESS)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}

			return this._btrStatus;
		}

		/// <summary>
		/// Updates the record if the last operation succeeded, otherwise inserts it 
		/// and locks the new record as requested.
		/// </summary>
		/// <param name="commonObject">Object with record to be saved</param>
		private BtrStatus Save(Oldloc commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.LOCK_NONE)
		{
			// LOCK_NONE is accepted and means insert or update without taking any lock.
			if(lockType != BtrOpCode.LOCK_NONE 
				&& lockType != BtrOpCode.LOCK_SINGLE_NO_WAIT 
				&& lockType != BtrOpCode.LOCK_MULTI_NO_WAIT)
			{
				throw new ArgumentOutOfRangeException("lockType");
			}
			
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			// The choice between update and insert rests on the status left by whatever operation
			// last ran on this instance. A successful Get or Exists just before this call makes it
			// update the record under the cursor, while any failure, including not found, makes it
			// insert.
			if (this._btrStatus == BtrStatus.SUCCESS)
			{
				this._btrStatus = _datFile.UpdateRecord();
			}
			else
			{
				this._btrStatus = _datFile.InsertRecord();

				if(this._btrStatus == BtrStatus.SUCCESS)
				{
					// Only a freshly inserted record is locked; the update path never takes a
					// lock. When a lock is taken, the status returned is the lock's status, not
					// the insert's.
					switch (lockType)
					{
						case BtrOpCode.LOCK_SINGLE_NO_WAIT:
                            LockSingleRecord(ref commonObject, keyNumber);
							break;
						case BtrOpCode.LOCK_MULTI_NO_WAIT:
                            LockMultiRecord(ref commonObject, keyNumber);
							break;

					}
				}
			}
			return this._btrStatus;
		}

		#endregion

		#region Lock

		/// <summary>
		/// Method for getting a record with the intent of updating it, sets lock = 400
		/// </summary>
		/// <param name="commonObject">Object to be locked</param>
		/// <param name="keyNumber">Key number to use in the search. If keyNumber is s 
		/// not specified or it's s 0 less than 0, it's s assumed to 
		/// be the current key. If keyNumber is equal to -1, physical order is s assumed.</param>
		public bool LockMultiRecord(ref Oldloc commonObject, short keyNumber)
		{
			//Set the current pointer to the record matching the parameter object.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			this._btrStatus = _datFile.LockMultiRecord(keyNumber);
			// The buffer is copied back whatever the status, unlike the get methods, which clear
			// commonObject on failure.
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			// A lock conflict is reported by exception rather than by the return value; other
			// failures return false.
			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
			}
			return this._btrStatus == BtrStatus.SUCCESS; 

		}

		/// <summary>
		/// Method for getting a record with the intent of updating it, sets lock = 200
		/// </summary>
		/// <param name="commonObject">Object to be locked</param>
		/// <param name="keyNumber">Key number to use in the search. If keyNumber is s 
		/// not specified or it's s 0 less than 0, it's s assumed to 
		/// be the current key. If keyNumber is equal to -1, physical order is s assumed.</param>
		public bool LockSingleRecord(ref Oldloc commonObject, short keyNumber)
		{
			//Set the current pointer to the record matching the parameter object.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			this._btrStatus = _datFile.LockSingleRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
			}

			return this._btrStatus == BtrStatus.SUCCESS;
		}

		#endregion
	}
}
