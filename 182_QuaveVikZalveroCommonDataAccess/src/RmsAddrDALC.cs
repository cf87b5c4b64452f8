using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
	/// <summary>
	/// Every call stores its result in the shared _btrStatus, and Save reads that value to choose
	/// between update and insert, so the order of calls on one instance matters.
	/// </summary>
	public class RmsAddrDALC : _BaseDALC
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="RmsAddrDALC"/> class.
		/// </summary>
		public RmsAddrDALC()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="RmsAddrDALC"/> class.
		/// </summary>
		/// <param name="datFileName">Name of the dat file.</param>
		public RmsAddrDALC(string datFileName, 
						   string userId = " ", 
						   bool enableTimestamp = true,
						   BtrFileMode accessMode = BtrFileMode.Normal,
						   int cacheTimeout = -1,
						   string systemId = " ")
		{
			// Open the DAT file and verify it opened.
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

			// Any status other than Success throws, so an instance built through this constructor
			// always has its file open. FileNotFound gets its own exception type, and every other
			// status is named in the IOException message.
			if (_btrStatus != BtrStatus.Success)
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

		/// <summary>
		/// Opens the DAT file specified.  
		/// </summary>
		/// <remarks>Method overloading is not used here because this method may be exposed to the consumer.  This will 
		/// help clarify exactly what parameters must be set for this method.</remarks>
		public BtrStatus OpenFile(string datFileName, 
								  BtrFileMode accessMode = BtrFileMode.Normal, 
								  int cacheTimeout = -1,
								  bool enableTimestamp = true,
								  string userId = " ",
								  string systemId = " ")
        {
			// The fixed numbers are passed through unchanged to the base OpenFile. The status is
			// kept in _btrStatus as well as returned.
			_btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId,
									  371,
									  379,
									  383,
									  -1,
									  352,
									  360,
									  364,
									  -1);

			return _btrStatus;
        }
		
		/// <summary>
		/// Checks to see if an RmsAddr record exists in the DAT file and loads it if it does.
		/// </summary>
		/// <param name="commonObject">The object to check for existence.  If the object exists, it will be loaded with the 
		/// data from the DAT file.  Otherwise, it will be cleared.</param>
		/// <returns>True if the record was found and loaded, otherwise false.</returns>
		/// <remarks>Use this method to verify the existence of a record, but do not 
		/// save it as it will find a record that has the same key values if you 
		/// fill those key values.</remarks>
		public bool Exists(ref RmsAddr commonObject, short keyNumber = 0)
        {
			return this.Get(ref commonObject, keyNumber);
        }


		/// <summary>
		/// Gets an RmsAddr record from the DAT file that belongs to the key number provided.
		/// </summary>
		/// <remarks>Method overloading is not used here because this method may be exposed to the facade.  This will 
		/// help clarify exactly what parameters must be set for this method.</remarks>
		public bool Get(ref RmsAddr commonObject, short keyNumber = 0)
        {
			// Only Success counts as found. The exact status is still available in _btrStatus.
			return (this.GetEqual(ref commonObject, keyNumber) == BtrStatus.Success);
        }
		
		/// <summary>
		/// Gets an RmsAddr record from the DAT file that has the same key value and key number.
		/// </summary>
		/// <remarks>Method overloading is not used here because this method may be exposed to the 
		/// consumer.  This will help clarify exactly what parameters must be set for this method.</remarks>
		public BtrStatus GetEqual(ref RmsAddr commonObject, short keyNumber = 0)
        {
			// Exists and Get both come through here, so a miss clears the object they were given.
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Gets the first RmsAddr record from the DAT file for the key number provided.
		/// </summary>
		/// <remarks>Method overloading is not used here because this method may be exposed to the 
		/// consumer.  This will help clarify exactly what parameters must be set for this method.</remarks>
		public BtrStatus GetFirst(ref RmsAddr commonObject, short keyNumber = 0)
        {
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
		}
		
		/// <summary>
		/// Gets the first RmsAddr record from the DAT file that is greater in value than the key number provided.
		/// </summary>
		public BtrStatus GetGreater(ref RmsAddr commonObject, short keyNumber = 0)
        {
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
			
		}


		/// <summary>
		/// Gets the first RmsAddr record from the DAT file that is greater in value than or equal to the key number provided.
		/// </summary>
		public BtrStatus GetGreaterOrEqual(ref RmsAddr commonObject, short keyNumber = 0)
        {
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
		}


		/// <summary>
		/// Gets the last RmsAddr record from the DAT file for the key number provided.
		/// </summary>
		public BtrStatus GetLast(ref RmsAddr commonObject, short keyNumber = 0)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Gets the first RmsAddr record from the DAT file that is less than the value of the key number provided.
		/// </summary>
		public BtrStatus GetLess(ref RmsAddr commonObject, short keyNumber = 0)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Gets the first RmsAddr record from the DAT file that is less than or matches the value of the key number provided.
		/// </summary>
		public BtrStatus GetLessOrEqual(ref RmsAddr commonObject, short keyNumber = 0)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Gets a list of RmsAddr records that match the key value and key number provided.
		/// </summary>
		/// <param name="commonObject">The record holding the key values to match.</param>
		/// <param name="keyNumber">The key number to use, or -1 to get every record.</param>
		public List<RmsAddr> GetList(RmsAddr commonObject, short keyNumber)
		{
			// -1 lists the whole file on key 0 and ignores commonObject, which may then be null.
			// Any lower value is rejected.
			if (keyNumber < -1)
			{
				throw new ArgumentOutOfRangeException("keyNumber");
			}

			// Create a return list object.
			List<RmsAddr> returnList = new List<RmsAddr>();
			
			bool addToList = true;


			// Fetch the first record from the DAT file if it exists.
			if (keyNumber == -1)
			{
				// The full listing starts on key 0, and the GetNext(0) below must stay on that
				// same key to walk in the same order.
				_btrStatus = _datFile.GetFirst(0);
			}
			else
			{
				if (commonObject == null)
				{
					throw new ArgumentNullException("commonObject");
				}

				// Send the DAT file what record/key we're looking for.
				_datFile.Record.ValueRaw = commonObject.tRecBuffer;

				// Get the first record from the DAT file with any record that matches and is greater in value than or matches the key number provided.
				_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
			}
						
			
			// Loop through the DAT file and get all the records that we need.
			while (_btrStatus == BtrStatus.Success)
			{
				using (RmsAddr tmpCommonObject = new RmsAddr())
				{
					// Load this modified repeating group with the data from the DAT file.
					tmpCommonObject.tRecBuffer = _datFile.Record.ValueRaw;

					// Key 0 filters on CaseNumber, PersonType and PersonSeq, and key 1 adds
					// AddressType. Comparisons are trimmed and case-insensitive. A blank
					// PersonType, PersonSeq or AddressType matches anything, but CaseNumber is
					// compared even when blank. For example, CaseNumber "a1 " with a blank
					// PersonType returns every record whose case number reads "A1", in key order.
					switch(keyNumber) 
					{
						// Get every record in this DAT file.
						case -1:
							returnList.Add(this.GetRecordData());
							break;

							// Get a list of records that match the key value and key number provided.
						case 0:
							// Get the List out of the dat file that all match the Key Segment provided. 
							if ((tmpCommonObject.CaseNumber.Trim().ToUpper() == commonObject.CaseNumber.Trim().ToUpper()))
							{
								if (((tmpCommonObject.PersonType.Trim().ToUpper() != commonObject.PersonType.Trim().ToUpper())
								   && (!string.IsNullOrEmpty(commonObject.PersonType.Trim()))))
								{
									// Inside a switch, break leaves only the switch. The while
									// loop ends once the next record has been read, because
									// addToList is now false.
									addToList = false;
									break;
								}
			    
								if (((tmpCommonObject.PersonSeq.Trim().ToUpper() != commonObject.PersonSeq.Trim().ToUpper())
								   && (!string.IsNullOrEmpty(commonObject.PersonSeq.Trim()))))
								{
									addToList = false;
									break;
								}
			    	

								// Add this row to the data row list to return.
								returnList.Add(this.GetRecordData());
							}
							else
							{
								addToList = false;
							}
							break;
						case 1:
							// Get the List out of the dat file that all match the Key Segment provided. 
							if ((tmpCommonObject.CaseNumber.Trim().ToUpper() == commonObject.CaseNumber.Trim().ToUpper()))
							{
								if (((tmpCommonObject.PersonType.Trim().ToUpper() != commonObject.PersonType.Trim().ToUpper())
								   && (!string.IsNullOrEmpty(commonObject.PersonType.Trim()))))
								{
									addToList = false;
									break;
								}
			    
								if (((tmpCommonObject.PersonSeq.Trim().ToUpper() != commonObject.PersonSeq.Trim().ToUpper())
								   && (!string.IsNullOrEmpty(commonObject.PersonSeq.Trim()))))
								{
									addToList = false;
									break;
								}
			    
								if (((tmpCommonObject.AddressType.Trim().ToUpper() != commonObject.AddressType.Trim().ToUpper())
								   && (!string.IsNullOrEmpty(commonObject.AddressType.Trim()))))
								{
									addToList = false;
									break;
								}
			    

								// Add this row to the data row list to return.
								returnList.Add(this.GetRecordData());
							}
							else
							{
								addToList = false;
							}
							break;
						
						default:
							// A key other than -1, 0 or 1 is caught only here, after the first
							// read succeeded. If that read fails, an empty list comes back without
							// this exception.
							throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
    
					}
				}

				// Get the next record to look at.
				if (keyNumber == -1)
				{
					_btrStatus = _datFile.GetNext(0);
				}
				else
				{
					_btrStatus = _datFile.GetNext(keyNumber);
				}
				

				// Stop once a record no longer matches.
				if (addToList == false)
				{
					// The next record has already been read here, so the file is left one past the
					// last record examined.
					break;
				}
			}
			

			return returnList;
		}

		/// <summary>
		/// Gets the first RmsAddr record from the DAT file that has the same key value and key number of the last record used.
		/// </summary>
		public BtrStatus GetNext(ref RmsAddr commonObject, short keyNumber = 0)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
		}
		
		/// <summary>
		/// Gets the first RmsAddr record from the DAT file that has the same key value and key number of the last record used 
		/// and is prior to the record used by the previous get.
		/// </summary>
		public BtrStatus GetPrevious(ref RmsAddr commonObject, short keyNumber = 0)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Repositions the DAT file on the bookmarked record and loads it into the RmsAddr passed in.
		/// If no bookmark is set, the status is set to an error and the object is left as it is.
		/// </summary>
		public BtrStatus GoToBookMark(ref RmsAddr commonObject)
		{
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
			}
			else
			{
				// InvalidDataCombination stands for "no bookmark set". Only in this case is the
				// object left untouched; a failed GetDirect clears it.
				_btrStatus = BtrStatus.InvalidDataCombination;
			}

			return _btrStatus;
		}

		/// <summary>
		/// Gets the first RmsAddr record from the DAT file and sets it to the RmsAddr passed in.
		/// </summary>
		public BtrStatus StepFirst(ref RmsAddr commonObject)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
		}
		
		/// <summary>
		/// Gets the last RmsAddr record from the DAT file and sets it to the RmsAddr passed in.
		/// </summary>
		public BtrStatus StepLast(ref RmsAddr commonObject)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
		}
		
		/// <summary>
		/// Gets the next RmsAddr record from the DAT file and sets it to the RmsAddr passed in. 
		/// </summary>
		public BtrStatus StepNext(ref RmsAddr commonObject)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
		}
		
		/// <summary>
		/// Gets the previous RmsAddr record from the DAT file and sets it to the RmsAddr passed in.
		/// </summary>
		public BtrStatus StepPrevious(ref RmsAddr commonObject)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
		}

		/// <summary>
		/// Creates a new RmsAddr from the current record of the DAT file.
		/// </summary>
		/// <remarks>This method exists so that you can get the record data 
		/// without passing a reference to the RmsAddr object instead, it 
		/// goes against the standard to have a public method that does 
		/// not take a reference to a specific RmsAddr object to fill.</remarks>
		private RmsAddr GetRecordData()
		{
			RmsAddr commonObject = new RmsAddr();
			{
				// The object is filled from whichever record the file is currently positioned on.
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
				return commonObject; ;
			}
		}
		
		
		/// <summary>
		/// This method is used to actually call the correct Btrieve Operation on the underlying DAT file.
		/// </summary>
		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref RmsAddr commonObject, short keyNumber = 0)
		{
			// Send the DAT file what record/key we're looking for.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			// Call the Btrieve Get operation specified.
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


				// Step operations ignore keyNumber and move through the file in physical order
				// rather than key order.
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

			// If the get was successful, update the RmsAddr with the data , otherwise clear the data in the RmsAddr.
			if (_btrStatus == BtrStatus.Success)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			else
			{
				// On any status other than Success the caller's object is cleared, so the key
				// values it carried are lost. Callers that need them afterwards must keep a copy,
				// as InsertOrUpdate does.
				commonObject.tClearRec();
			}


			return _btrStatus;
		}
		#region ---  CALL_PARENT_CHILDREN_ACTION CODE:  NOT GENERATED WITH OBJECT  ---

		/// <summary>
		/// Safely deletes an existing record from the database.
		/// </summary>
		/// <param name="commonObject">The object to delete from the DAT file.</param>
		/// <param name="keyNumber">The key number to use to find the record.</param>
		/// <returns>True if the record was deleted successfully, otherwise false.</returns>
		/// <remarks>Use this method to delete existing records in the DAT file, 
		/// it validates that the record exists before deleting it.</remarks>
		public bool Delete(RmsAddr commonObject, short keyNumber = 0)
		{
			// DeleteLast runs only after this lookup has found the record and positioned the file
			// on it. The lookup also loads commonObject with the stored data, or clears it when
			// nothing matches.
			if (this.Exists(ref commonObject, keyNumber))
			{
				// The record was found, so remove it.
				_btrStatus = this.DeleteLast();

				if (_btrStatus == BtrStatus.Success)
				{
					return true;
				}
				return false;
			}
			else
			{
				// The record was not found.
				return false;
			}
		}

		/// <summary>
		/// Inserts a new RmsAddr record into the DAT file with the data provided.
		/// </summary>
		/// <remarks>This method will fail if the DAT file already has a record that 
		/// matches all constraints that the commonObject has.</remarks>
		public BtrStatus Insert(ref RmsAddr commonObject)
		{
			// Tell the DAT file what record to inset, and insert it.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.InsertRecord();

			// A failed insert leaves the object with the caller's values. Only a successful insert
			// refreshes it from the file buffer.
			if (_btrStatus == BtrStatus.Success)
			{
				// Update the RmsAddr with the data that was just inserted to verify our data stayed constant.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}

			return _btrStatus;
		}

		/// <summary>
		/// Method InsertOrUpdate - Generic Action/Event Method:
		/// 
		/// Checks to see if a record exists, and if so, updates it, 
		/// otherwise it inserts the object passed in.
		/// </summary>
		public bool InsertOrUpdate(RmsAddr commonObject, short keyNumber = 0)
		{
			// The copy is taken before Exists because Exists replaces commonObject's data with the
			// stored record, or clears it when none is found. The copy keeps the caller's values
			// to write.
			RmsAddr tmp = new RmsAddr();
			tmp.tRecBuffer = commonObject.tRecBuffer;

			if (Exists(ref commonObject, keyNumber))
			{
				// Update relies on Exists having just positioned the file on the matching record.
				return (Update(ref tmp) == BtrStatus.Success);
			}
			else
			{
				return (Insert(ref tmp) == BtrStatus.Success);
			}
		}
		#endregion

		#region --- LOCKING CALLS ---
		/// <summary>
		/// Method SaveAndLockMulti:
		/// 
		/// Saves the record and, if it was newly inserted, locks it with a multiple record lock.
		/// </summary>
		public BtrStatus SaveAndLockMulti(RmsAddr commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.NormalGetLockMultipleWait);
		}

		/// <summary>
		/// Method SaveAndLockSingle:
		/// 
		/// Saves the record and, if it was newly inserted, locks it with a single record lock.
		/// </summary>
		public BtrStatus SaveAndLockSingle(RmsAddr commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.NormalGetLockSingleWait);
		}

		/// <summary>
		/// Method Update - Generic Action/Event Method
		/// Gets the active RmsAddr, sets the necessary flags and updates this record with its new
		/// values.  This method will fail if there is not already a record that matches the insertion
		/// record.
		/// </summary>
		public BtrStatus Update(ref RmsAddr commonObject)
		{
			// Tell the DAT file what record to update, and update it.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// UpdateRecord acts on the record the file is currently positioned on, so a successful
			// get of that record must come first.
			_btrStatus = _datFile.UpdateRecord(-1);

			// A failed update leaves the object with the caller's values.
			if (_btrStatus == BtrStatus.Success)
			{
				// Update the RmsAddr with the data that was just inserted to get 
				// the identity field and timestamps in the common object.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}

			return _btrStatus;
		}

		/// <summary>
		/// Method Save - Generic Action/Event Method
		/// Gets the active RmsAddr, sets the necessary flags and writes this record to the segmented 
		/// RmsAddr data file which includes both UPDATE and INSERT.
		/// </summary>
		/// <remarks>You can use this method to insert or update a record as needed.</remarks>
		/// <returns>The result of the insert.</returns>
		private BtrStatus Save(RmsAddr commonObject, short  keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
		{
			// BtrOpCode.None is the no-lock default. Only the two wait-lock op codes are
			// accepted, and anything else throws before the file is touched.
			if (lockType != BtrOpCode.None &&
				lockType != BtrOpCode.NormalGetLockSingleWait &&
				lockType != BtrOpCode.NormalGetLockMultipleWait)
			{
				throw new ArgumentOutOfRangeException("lockType");
			}

			// Tell the DAT file what record to inset, and insert/update it.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			// If the last operation succeeded, the record exists and is updated; otherwise it is inserted.
			if (_btrStatus == BtrStatus.Success)
			{
				// Update or insert is decided by the _btrStatus left by whatever call ran before
				// Save. The record must just have been found with a get, for example Exists, for
				// an update to happen. After a failed or unrelated call, a new record is inserted
				// instead.
				_btrStatus = _datFile.UpdateRecord(-1);
			}
			else
			{
				_btrStatus = _datFile.InsertRecord();

				// If the new record was inserted, but it needs locked after insertion, do so now.
				if (_btrStatus == BtrStatus.Success)
				{
					// A lock is taken only for a newly inserted record, never on the update path.
					// The lock call overwrites _btrStatus, so Save then returns the lock's status
					// rather than the insert's. A record already in use raises
					// RecordLockedException out of Save.
					switch (lockType)
					{
						case BtrOpCode.NormalGetLockSingleWait:
							LockSingleRecord(ref commonObject, keyNumber);
							break;

						case BtrOpCode.NormalGetLockMultipleWait:
							LockMultiRecord(ref commonObject, keyNumber);
							break;
							
					}
				}
			}

			return _btrStatus;
		}

		/// <summary>
		/// Method LockMultiRecord:
		/// 
		/// Locks the record with a multiple record lock and loads it into the object passed in.
		/// Throws a RecordLockedException when the record or file is already in use.
		/// </summary>
		public bool LockMultiRecord(ref RmsAddr commonObject, short keyNumber)
		{
			// Tell the data file what to lock, and how to lock it.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			_btrStatus = _datFile.LockMultiRecord(keyNumber);

			// The object takes the file's record buffer whatever the outcome, including when the
			// lock fails.
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			// RecordWasLocked is tested before the status, so an in-use record raises
			// RecordLockedException instead of returning false.
			if (this.RecordWasLocked)
			{
				// Throw an exception to let the developer know that the record they 
				// are trying to access a record that is locked, and this is not right.
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}
			else if (_btrStatus == BtrStatus.Success)
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Method LockSingleRecord:
		/// 
		/// Locks the record with a single record lock and loads it into the object passed in.
		/// Throws a RecordLockedException when the record or file is already in use.
		/// </summary>
		public bool LockSingleRecord(ref RmsAddr commonObject, short keyNumber)
		{
			// Tell the data file what to lock, and how to lock it.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			_btrStatus = _datFile.LockSingleRecord(keyNumber);

			// The object takes the file's record buffer whatever the outcome, including when the
			// lock fails.
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			// RecordWasLocked is tested before the status, so an in-use record raises
			// RecordLockedException instead of returning false.
			if (this.RecordWasLocked)
			{
				// Throw an exception to let the developer know that the record they 
				// are trying to access a record that is locked, and this is not right.
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}
			else if (_btrStatus == BtrStatus.Success)
			{
				return true;
			}

			return false;
		}
		#endregion
	}
}
