namespace QuaveVik.Zalvero.Common.DataAccess
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	
	using QuaveVik.Zalvero.Common;
	using QuaveVik.Zalvero.Database;
	using QuaveVik.Zalvero.Common.Enumerations;
	using QuaveVik.Zalvero.Common.Objects;

	/// <summary>
	/// Data Access Layer Component for the assignment record
	/// </summary>
	public class AssignDALC : _BaseDALC
	{
		// Key 0 troop, key 1 assignment date then ID, key 2 ID then date.
		private enum AssignKeys : short { Troop, AssignDate, ID }
		/// <summary>
		/// Base constructor.
		/// </summary>
		public AssignDALC() {}

		/// <summary>
		/// Constructor for Real-Time data in the standard data directory, accesssed in normal or read-only mode.
		/// </summary>
		/// <param name="datFileName">Database FileName with .dat extension.</param>
		/// <param name="userId">User's ID that is performing the data access.</param>
		/// <param name="enableTimestamp">Whether or not to automatically enable timestamps.</param>
		/// <param name="accessMode">Mode to open file in (Normal, ReadOnly, or Exclusive).</param>
		/// <param name="cacheTimeout">Value for the Cache's timeout.</param>
		/// <param name="systemId">ID of the System.</param>
		/// <exception cref="FileNotFoundException">Raised when the Data file cannot be located.</exception>
		/// <exception cref="IOException">Raised when otherwise unable to open the Data file.</exception>
		public AssignDALC(
			string datFileName,
			string userId = " ",
			bool enableTimestamp = true,
			BtrFileMode accessMode = BtrFileMode.Normal,
			int cacheTimeout = -1,
			string systemId = " "
			)
		{
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

			// Only Ok lets construction finish. A missing file becomes FileNotFoundException, and
			// any other status becomes IOException with the status name in the message.
			switch (_btrStatus)
			{
				case BtrStatus.Ok:
				break;

				case BtrStatus.NoFile:
					throw new FileNotFoundException("Could not find DAT file.", datFileName);

				default:
					throw new IOException( "Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'" );
			}
		}
	
		/// <summary>
		/// Opens the Data file.
		/// </summary>
		/// <param name="datFileName">Database FileName with .dat extension</param>
		/// <param name="accessMode">Mode to open the file in (normal, read only, or exclusive).</param>
		/// <param name="cacheTimeout">Value for the Cache's timeout.</param>
		/// <param name="enableTimestamp">Whether or not to enable Timestamping</param>
		/// <param name="userId">Record locking UserId value</param>
		/// <param name="systemId">ID of the system that originated the change.</param>
		/// <returns></returns>
		public BtrStatus OpenFile(
			string datFileName, 
			BtrFileMode accessMode = BtrFileMode.Normal, 
			int cacheTimeout = -1,
			bool enableTimestamp = true,
			string userId = " ", 
			string systemId = " "
			)
		{
			_btrStatus = OpenFile( datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId,
									59, 67, 71, -1,
									78, 86, 90, -1
				);

			return _btrStatus;
		}

		/// <summary>
		/// Confirms the existence of a given record.
		/// </summary>
		/// <param name="commonObject">Common Object</param>
		/// <param name="keyNumber">Integer value between 0 and 2 indicating which index to use [Optional].</param>
		/// <returns></returns>
		public bool Exists(ref Assign commonObject, short keyNumber = (short)AssignKeys.Troop)
		{
			// Same call as Get, with the same side effect on commonObject's buffer.
			return Get(ref commonObject, keyNumber);
		}

		/// <summary>
		/// Retrieves the specified record.
		/// </summary>
		/// <param name="commonObject">Common Object</param>
		/// <param name="keyNumber">Integer value between 0 and 2 indicating which index to use [Optional].</param>
		/// <returns></returns>
		public bool Get(ref Assign commonObject, short keyNumber = (short)AssignKeys.Troop)
		{
			// Any status other than Ok, including errors unrelated to the record not being found,
			// is reported as false. The object is overwritten with the stored record or cleared,
			// as in GetEqual.
			return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok);
		}

		/// <summary>
		/// Retrieves the record that matches the specified key where keyNumber defines the key index.
		/// </summary>
		/// <param name="commonObject">Common Object</param>
		/// <param name="keyNumber">Integer value between 0 and 2 indicating which index to use [Optional].</param>
		/// <returns></returns>
		public BtrStatus GetEqual(ref Assign commonObject, short keyNumber = (short)AssignKeys.Troop)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Retrieves the first record in the database based on the specified key where keyNumber defines the key index.
		/// </summary>
		/// <param name="commonObject">Common Object</param>
		/// <param name="keyNumber">Integer value between 0 and 2 indicating which index to use [Optional].</param>
		/// <returns></returns>
		public BtrStatus GetFirst(ref Assign commonObject, short keyNumber = (short)AssignKeys.Troop)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
		}
		
		/// <summary>
		/// Retrieves the record greater than the position of the record field NOT the key elements.
		/// </summary>
		/// <param name="commonObject">Common Object</param>
		/// <param name="keyNumber">Integer value between 0 and 2 indicating which index to use [Optional].</param>
		/// <returns></returns>
		public BtrStatus GetGreater(ref Assign commonObject, short keyNumber = (short)AssignKeys.Troop)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
		}
		
		/// <summary>
		/// Retrieves the record that is greater than or equal to the position of the record field that the key 
		/// numberspecifies [opposed to having a specific key value].
		/// </summary>
		/// <param name="commonObject">Common Object</param>
		/// <param name="keyNumber">Integer value between 0 and 2 indicating which index to use [Optional].</param>
		/// <returns></returns>
		public BtrStatus GetGreaterOrEqual(ref Assign commonObject, short keyNumber = (short)AssignKeys.Troop)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
		}
		
		/// <summary>
		/// Retrieves the last record in the database based on the specified key where keyNumber defines the key index.
		/// </summary>
		/// <param name="commonObject">Common Object</param>
		/// <param name="keyNumber">Integer value between 0 and 2 indicating which index to use [Optional].</param>
		/// <returns></returns>
		public BtrStatus GetLast(ref Assign commonObject, short keyNumber = (short)AssignKeys.Troop)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
		}
		
		/// <summary>
		/// Retrieves the record less than the position of the record field NOT the key elements.
		/// </summary>
		/// <param name="commonObject">Common Object</param>
		/// <param name="keyNumber">Integer value between 0 and 2 indicating which index to use [Optional].</param>
		/// <returns></returns>
		public BtrStatus GetLess(ref Assign commonObject, short keyNumber = (short)AssignKeys.Troop)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
		}
		
		/// <summary>
		/// Retrieves the record less than or equal to the position of the record field that the key number specifies 
		/// [opposed to having a specific key value].
		/// </summary>
		/// <param name="commonObject">Common Object</param>
		/// <param name="keyNumber">Integer value between 0 and 2 indicating which index to use [Optional].</param>
		/// <returns></returns>
		public BtrStatus GetLessOrEqual(ref Assign commonObject, short keyNumber = (short)AssignKeys.Troop)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
		}
		
		/// <summary>
		/// Retrieves a list of records based on the parameters passed in.
		/// </summary>
		/// <param name="commonObject">Common Object against which to filter by.</param>
		/// <param name="keyNumber">
		/// Key to use - [{-1} GetFirst/GetNext    [ 0] Troop/Barracks/Assigndate/Division/Subdivision/SequenceNumber
		///				 [ 1] Assigndate/ID    [ 2] ID/Assigndate]</param>
		/// <returns>List of Common Objects</returns>
		public List<Assign> GetList(Assign commonObject, short keyNumber)
		{
			// Only values below -1 are rejected here. A key above 2 reaches the default case below
			// only when the first seek returns Ok.
			if(keyNumber < -1)
			{
				throw new ArgumentOutOfRangeException("keyNumber");
			}
			 
			List<Assign> returnValue	= new List<Assign>();
			bool match					= true;
			
			// With -1 there is no filter: every record is returned in key 0 order.
			if (keyNumber == -1)
			{
				_btrStatus = _datFile.GetFirst(0);
			}
			else
			{
				if (commonObject == null) // Checking down here because if key is -1, we are just perforimg a get Next and don't need Obj
				{
					throw new ArgumentNullException("commonObject");
				}

				// The filter object's fields go into the record buffer so the seek starts at the
				// first record whose key is at or after them.
				_datFile.Record.ValueRaw = commonObject.tRecBuffer;
				_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
			}

			// Records arrive in key order, so matches sit together from the seek position. The
			// first record that fails any filled-in criterion ends the scan instead of being
			// skipped. An empty file, or a seek that finds nothing, returns an empty list.
			while( _btrStatus == BtrStatus.Ok && match )
			{
				using ( Assign tempCommonObject = new Assign() )
				{
				// A scratch object is used to read the fields of the record just fetched, for
				// comparison with the filter.
				tempCommonObject.tRecBuffer = _datFile.Record.ValueRaw;

				switch (keyNumber)
				{
					case -1:
						returnValue.Add( GetRecordData() );
						break;

					// All comparisons ignore case and surrounding spaces. Blank criteria act as
					// wildcards for the secondary fields, but the leading field is always
					// compared. A blank Troop therefore matches only records whose Troop is blank.
					// For example, Troop "a1 " with Barracks blank matches stored "A1" under any
					// Barracks.
					case (short)AssignKeys.Troop:
						if (tempCommonObject.Troop.Trim().ToUpper() == commonObject.Troop.Trim().ToUpper())
						{
							// With Troop "A1" and Date "X": A1/B1/X is added, then A1/B1/Y stops
							// the loop. A later A1/B2/X is not reached.
							if (tempCommonObject.Barracks.Trim().ToUpper() != commonObject.Barracks.Trim().ToUpper()
							&& !String.IsNullOrEmpty(commonObject.Barracks.Trim()))
							{	// Barracks not matched
								match = false;
							}
							else if (tempCommonObject.AssignDate.Trim().ToUpper() != commonObject.AssignDate.Trim().ToUpper()
							&& !String.IsNullOrEmpty(commonObject.AssignDate.Trim()))
							{	// Date not matched
								match = false;
							}
							else if (tempCommonObject.Division.Trim().ToUpper() != commonObject.Division.Trim().ToUpper()
							&& !String.IsNullOrEmpty(commonObject.Division.Trim()))
							{	// Division not matched
								match = false;
							}
							else if (tempCommonObject.SubDivision.Trim().ToUpper() != commonObject.SubDivision.Trim().ToUpper()
							&& !String.IsNullOrEmpty(commonObject.SubDivision.Trim()))
							{	// SubDivision not matched
								match = false;
							}
							else if (tempCommonObject.Seq.Trim().ToUpper() != commonObject.Seq.Trim().ToUpper()
							&& !String.IsNullOrEmpty(commonObject.Seq.Trim()))
							{	// Sequence not matched
								match = false;
							}
							else
							{	// All fields match
								returnValue.Add(GetRecordData());
							}
						}
						else
						{	// Troops do not match
							match = false;
						}
						break;

					// Key 1 is ordered by date then ID. An empty ID returns every record on that
					// date.
					case (short)AssignKeys.AssignDate:
						if (tempCommonObject.AssignDate.Trim().ToUpper() == commonObject.AssignDate.Trim().ToUpper())
						{
							if (tempCommonObject.ID.Trim().ToUpper() != commonObject.ID.Trim().ToUpper()
							&& !String.IsNullOrEmpty(commonObject.ID.Trim()))
							{	// ID not matched
								match = false;
							}
							else
							{	// All fields match
								returnValue.Add( GetRecordData() );
							}
						}
						else
						{	// Date does not match
							match = false;
						}
						break;

					// Key 2 is ordered by ID then date. An empty date returns every record for
					// that ID.
					case (short)AssignKeys.ID:
						if (tempCommonObject.ID.Trim().ToUpper() == commonObject.ID.Trim().ToUpper())
						{
							if (tempCommonObject.AssignDate.Trim().ToUpper() != commonObject.AssignDate.Trim().ToUpper()
							&& !String.IsNullOrEmpty(commonObject.AssignDate.Trim()))
							{	// Date not matched
								match = false;
							}
							else
							{
								returnValue.Add( GetRecordData() );
							}
						}
						else
						{	// ids do not match
							match = false;
						}
						break;

					default:
						throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
					} 	// end switch
				} // end using
				
				// Stepping must use the same key the scan started on, so that GetNext follows the
				// same order. Key 0 is used when keyNumber is -1.
				if (keyNumber == -1)
				{
					_btrStatus = _datFile.GetNext(0);
				}
				else
				{
					_btrStatus = _datFile.GetNext(keyNumber);
				}
			}
	
			return returnValue;
		}

		/// <summary>
		/// Retrieves the next record in the database based on the specified key where keyNumber defines the key index.
		/// </summary>
		/// <param name="commonObject">Common Object against which to filter by.</param>
		/// <param name="keyNumber">Integer value between 0 and 2 indicating which index to use [Optional].</param>
		/// <returns></returns>
		public BtrStatus GetNext(ref Assign commonObject, short keyNumber = (short)AssignKeys.Troop)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
		}
		
		/// <summary>
		/// Retrieves the previous record in the database based on the specified key where keyNumber defines the key index.
		/// </summary>
		/// <param name="commonObject">Common Object against which to filter by.</param>
		/// <param name="keyNumber">Integer value between 0 and 2 indicating which index to use [Optional].</param>
		/// <returns></returns>
		public BtrStatus GetPrevious(ref Assign commonObject, short keyNumber = (short)AssignKeys.Troop)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
		}
		
		/// <summary>
		/// Retrieves the record of the bokmark that was set.
		/// </summary>
		/// <param name="commonObject">Common Object into which to place the retrieved Data Record Information</param>
		/// <returns></returns>
		public BtrStatus GoToBookMark(ref Assign commonObject)
		{		
			// When no bookmark is set, the object is left untouched and InvalidRecordAddress is
			// reported. When the direct read fails, the object is cleared.
			if (_datFile.BookmarkIsSet)
			{
				_btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
				if (_btrStatus == BtrStatus.Ok)
				{
					commonObject.tRecBuffer = _datFile.Record.ValueRaw;
				}
				else 
					commonObject.tClearRec();
			}
			else
			{
				_btrStatus = BtrStatus.InvalidRecordAddress; // Bookmark is not set.
			}

			return _btrStatus;
		}
		
		/// <summary>
		/// Retrieves the first availablae record that was modified since this application instance accessed the database.
		/// </summary>
		/// <param name="commonObject">Common Object into which to place the retrieved Data Record Information</param>
		/// <returns></returns>
		public BtrStatus StepFirst(ref Assign commonObject)
		{
			// Step operations walk physical record order and take no key.
			return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
		}
		
		/// <summary>
		/// Stepping method.
		/// </summary>
		/// <param name="commonObject">Common Object into which to place the retrieved Data Record Information</param>
		/// <returns></returns>
		public BtrStatus StepLast(ref Assign commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
		}
		
		/// <summary>
		/// Stepping method.
		/// </summary>
		/// <param name="commonObject">Common Object into which to place the retrieved Data Record Information</param>
		/// <returns></returns>
		public BtrStatus StepNext(ref Assign commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
		}
		
		/// <summary>
		/// Stepping method.
		/// </summary>
		/// <param name="commonObject">Common Object into which to place the retrieved Data Record Information</param>
		/// <returns></returns>
		public BtrStatus StepPrevious(ref Assign commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
		}
		
		/// <summary>
		/// Retrieves data from to database.
		/// </summary>
		/// <returns>
		/// The record data from the record currently referenced in the dictionary object.
		/// </returns>
		private Assign GetRecordData()
		{
			Assign returnValue = new Assign();
			returnValue.tRecBuffer = _datFile.Record.ValueRaw;
			return returnValue;
		}
		
		/// <summary>
		/// Executes Record Get operation.
		/// </summary>
		/// <param name="operation">Get operation to perform (i.e. GetFirst, GetNext...).</param>
		/// <param name="commonObject">Common Object into which to place the retrieved Data Record Information.</param>
		/// <param name="keyNumber">Key to use for seek operation.</param>
		/// <returns></returns>
		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Assign commonObject, short keyNumber = (short)AssignKeys.Troop)
		{
			// The object's buffer is loaded first so the seek can use the key fields it holds.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			// Opcodes not listed here leave _btrStatus as the previous operation set it. The copy
			// or clear below then follows that older status. The step operations ignore keyNumber.
			switch(operation)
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
			
			// On any failure the caller's object is cleared, including the search values it was
			// passed with. A retry must fill them in again.
			if(_btrStatus == BtrStatus.Ok)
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
		/// Deletes the specified record.
		/// </summary>
		/// <param name="commonObject">Common Object into which to place the retrieved Data Record Information</param>
		/// <param name="keyNumber">Integer value between 0 and 2 indicating which index to use.  [Optional].</param>
		/// <returns>True if deleted or False if not.</returns>
		public bool Delete(Assign commonObject, short keyNumber = (short)AssignKeys.Troop)
		{
			// This is a GetEqual on commonObject's own buffer. The caller's object ends up holding
			// the stored record, or cleared if none matched.
			if (!Exists(ref commonObject, keyNumber))
			{
				return false;
			}

			// Relies on the GetEqual inside Exists having just positioned on the record. No other
			// file operation may run between the two.
			_btrStatus = DeleteLast();
			if (_btrStatus == BtrStatus.Ok)
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Inserts data contained in the Common Object.
		/// </summary>
		/// <param name="commonObject">Common Object containing the data to insert.</param>
		/// <returns>Btrieve Operation Status</returns>
		public BtrStatus Insert(ref Assign commonObject)
		{  
			// The object is refreshed only on success. After a failed insert it still holds the
			// data the caller supplied.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			_btrStatus = _datFile.InsertRecord();
			if (_btrStatus == BtrStatus.Ok)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}

			return _btrStatus;
		}
		
		/// <summary>
		/// Inserts or Updates data contained in the Common Object based on whether a similar record exists on the index specified.
		/// </summary>
		/// <param name="commonObject">Common Object to update or Insert.</param>
		/// <param name="keyNumber">Key number to use for finding an existing record.</param>
		/// <returns>True if successful, otherwise False.</returns>
		public bool InsertOrUpdate(Assign commonObject, short keyNumber = (short)AssignKeys.Troop)
		{
			// The copy is taken before Exists because Exists works on the buffer it is given. It
			// overwrites it with the stored record on a hit and clears it on a miss. Using temp
			// for the lookup makes sure the caller's own data is what gets written.
			Assign temp		= new Assign();
			temp.tRecBuffer = commonObject.tRecBuffer;
			
			if (Exists(ref temp, keyNumber))
			{
				// Exists has just positioned on the matching record, so the update writes temp
				// over that record.
				return (Update(ref commonObject) == BtrStatus.Ok);
			}

			return (Insert(ref commonObject) == BtrStatus.Ok);
		}

		/// <summary>
		/// Saves modified data by locking all records.
		/// </summary>
		/// <param name="commonObject">Common Object to update or Insert.</param>
		/// <param name="keyNumber">Key number to use for finding an existing record.</param>
		/// <returns>result - Operation Status</returns>
		public BtrStatus SaveAndLockMulti(Assign commonObject, short keyNumber = (short)AssignKeys.Troop)
		{
			return Save(commonObject, keyNumber, BtrOpCode.MultipleNoWait);
		}

		/// <summary>
		/// Saves modified data by locking only the destination record.
		/// </summary>
		/// <param name="commonObject">Common Object to update or Insert.</param>
		/// <param name="keyNumber">Key number to use for finding an existing record.</param>
		/// <returns>result - Operation Status</returns>
		public BtrStatus SaveAndLockSingle(Assign commonObject, short keyNumber = (short)AssignKeys.Troop)
		{
			return Save(commonObject, keyNumber, BtrOpCode.SingleNoWait);	
		}

		/// <summary>
		/// Updates (without locking). (But still requires some data such as STAMP.)
		/// </summary>
		/// <param name="commonObject">Common Object containing the data to insert.</param>
		/// <returns>result - Operation Status</returns>
		public BtrStatus Update(ref Assign commonObject)
		{
			// The object is refreshed only on success. After a failed update it still holds the
			// data the caller supplied.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			
			_btrStatus = _datFile.UpdateRecord();
			if (_btrStatus == BtrStatus.Ok)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			
			return _btrStatus;
		}
		
		/// <summary>
		/// Desingated as private becuase all the save functions wrap this function.
		/// </summary>
		/// <param name="commonObject">Common Object containing the data to insert.</param>
		/// <param name="keyNumber">Integer value between 0 and 2 indicating which index to use [Optional].</param>
		/// <param name="lockType">Integer value indicating Btrieve record locking type.</param>
		/// <returns></returns>
		private BtrStatus Save(Assign commonObject, short keyNumber = (short)AssignKeys.Troop, BtrOpCode lockType = BtrOpCode.None)
		{
			// BtrOpCode.None means "no lock". Otherwise only the two no-wait lock codes are
			// accepted.
			if (lockType != BtrOpCode.None && lockType != BtrOpCode.SingleNoWait && lockType != BtrOpCode.MultipleNoWait)
			{
				throw new ArgumentOutOfRangeException("lockType");
			}

			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			// Save does no lookup of its own. It picks update or insert from the status left by
			// the previous operation on this instance, so a Get on the same key must run just
			// before it. The keyNumber is used only to take the lock after an insert.
			if (_btrStatus == BtrStatus.Ok)
			{
				_btrStatus = _datFile.UpdateRecord();
			}
			else
			{
				_btrStatus = _datFile.InsertRecord();

				if (_btrStatus == BtrStatus.Ok)
				{
					// A lock is taken only on the insert path, and only when the insert succeeded.
					// A failed lock can throw RecordLockedException even though the record has
					// already been inserted.
					switch (lockType)
					{
						case BtrOpCode.SingleNoWait:
							LockSingleRecord(ref commonObject, keyNumber);
							break;
						case BtrOpCode.MultipleNoWait:
							LockMultiRecord(ref commonObject, keyNumber);
							break;
					}
				}
			}

			return _btrStatus;
		}
	
		/// <summary>
		/// Locks the record, allowing multiple records to be locked at the same time.
		/// </summary>
		/// <param name="commonObject">Common Object into which to place the retrieved Data Record Information.</param>
		/// <param name="keyNumber">Integer value between 0 and 2 indicating which index to use.</param>
		public bool LockMultiRecord(ref Assign commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			_btrStatus = _datFile.LockMultiRecord(keyNumber);

			// The buffer is copied back whether or not the lock succeeded. This differs from the
			// get methods, which clear the object on failure.
			commonObject.tRecBuffer		= _datFile.Record.ValueRaw;

			// A record already in use raises RecordLockedException instead of returning false.
			// False is left for other non-zero statuses.
			if (RecordWasLocked)
			{ 
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}

			return (_btrStatus == BtrStatus.Ok);
		}
		

		/// <summary>
		/// Locks only the reocrds being modified
		/// </summary>
		/// <param name="commonObject">Common Object into which to place the retrieved Data Record Information.</param>
		/// <param name="keyNumber">Integer value between 0 and 2 indicating which index to use.</param>
		public bool LockSingleRecord(ref Assign commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			_btrStatus = _datFile.LockSingleRecord(keyNumber);

			commonObject.tRecBuffer		= _datFile.Record.ValueRaw;

			// A record already in use raises RecordLockedException instead of returning false.
			// False is left for other non-zero statuses.
			if (RecordWasLocked)
			{ 
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}

			return (_btrStatus == BtrStatus.Ok);
		}
	}
}
