using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Database;
using QuaveVik.Zalvero.Common.Objects;





namespace QuaveVik.Zalvero.Common.DataAccess
{
	/// <summary>
	/// DAL module generated with the Data Access Tool
	/// Accesses the NEAHEAD DAT file through 
	/// Btrieve methods.
	/// </summary>
	public class NoteHeadDALC: _BaseDALC
	{
		#region Constructor
		
		///<summary>
		///Class constructor
		///</summary>
		public NoteHeadDALC()
		{
		}	//end constructor
		
		
		/// <summary>
		/// ADO.NET helper overload of constructor.  This
		/// constructor provides the caller with a method
		/// of creating and opening a non-open data file.
		/// </summary>
		/// <param name="datFileName">Name of data file with path</param>
		/// <param name="accessMode">file access mode</param>
		/// <param name="cacheTimeout">timeout in seconds</param>
		/// <param name="enableTimestamp">TRUE if timestamps are to be set(only works for add/updts)</param>
		/// <param name="userId">string - username to set for timestamps</param>
		/// <param name="systemId">string - hostname of caller to be set for timestamps </param>
		public NoteHeadDALC(string datFileName, string userId = " ", bool enableTimestamp = true, QuaveVik.Zalvero.Common.Enumerations.BtrFileMode accessMode = QuaveVik.Zalvero.Common.Enumerations.BtrFileMode.BtrOpen, int cacheTimeout = -1, string systemId = " ")
		{
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
			// Only a missing file gets its own exception type; every other non-success status
			// becomes an IOException that carries the status.
			switch (_btrStatus)
			{
				case BtrStatus.Success:
					break;
				case BtrStatus.FileNotFoundDuringOpen:
					throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);
			default:
				throw new System.IO.IOException("Unable to open file '" + datFileName +
					"'.  LastStatus = '" + _btrStatus + "'");					
			}
		}

		#endregion

		/// <summary>
		/// Returns the status and also keeps it in _btrStatus, which the constructor and Save read.
		/// </summary>
		public QuaveVik.Zalvero.Common.Enumerations.BtrStatus OpenFile(string datFileName, QuaveVik.Zalvero.Common.Enumerations.BtrFileMode accessMode = QuaveVik.Zalvero.Common.Enumerations.BtrFileMode.BtrOpen, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
		{
			_btrStatus = base.OpenFile(datFileName, 
				accessMode, 
				cacheTimeout, 
				enableTimestamp, 
				userId, 
				systemId,
				93,
				101,
				105,
				-1,
				112,
				120,
				124,
				-1
			);
			return _btrStatus;
		}
		
		#region Database methods

		/// <summary>
		/// Checks for the existence of a specified record.  This 
		/// performs a getEqual on the key specified.
		/// 
		/// Parameters:	commonObject	referenced NoteHead - passed by reference
		///						keyNumber		short
		/// </summary>
		/// <param name="commonObject">NoteHead Object (by reference)</param>
		/// <param name="keyNumber">Index/Key Number</param>
		/// <returns>Boolean - TRUE exists, FALSE doesn't</returns>
		public bool Exists(ref NoteHead commonObject, short keyNumber = 0)
		{
			// Purpose: 	checks to see if a record exists at a given key based on the object passed
			// Arguments: 
			// Returns:	boolean
			
			bool boolRecordExists = false;
			// Get fills commonObject with the stored record when found and clears it when not, so
			// the caller's key values do not survive a miss.
			if(Get(ref commonObject, keyNumber))
			{	
				boolRecordExists = true;
			}		//end outer if

			return boolRecordExists;
		}//end Exists


		/// <summary>
		/// Performs a getEqual with commonObject passed - keyNumber default 0=NHEDID
		/// if a record is found, commonObject is filled with the contents of the record
		/// 
		/// Parameters:	commonObject	referenced NoteHead- passed by reference
		///						keyNumber		short
		/// </summary>
		/// <param name="commonObject">NoteHead Object (by reference)</param>
		/// <param name="keyNumber">Index/Key Number</param>
		/// <returns>Boolean- True if data is found</returns>
		public bool Get(ref NoteHead commonObject, short keyNumber = 0)
		{
			// Purpose: 	tries to find the specified record and loads the correct
			//				values into the commonObject defined in the class
			// Arguments: 	commonObject	NoteHead 
			//				keyNumber		short
			// Returns:	boolean	- TRUE if record is found
			bool boolRecordFound = false;		
			// Only Success counts as found; every other status, including errors, reads as not
			// found.
			if(GetEqual(ref commonObject, keyNumber) == BtrStatus.Success)
			{
				boolRecordFound = true;					
			}		//end outer if
			return boolRecordFound;					
		}	//end get


		/// <summary>
		/// Performs a getEqual with commonObject passed - keyNumber default 0=NHEDID
		/// if a record is found, commonObject is filled with the contents of the record
		/// Parameters:	commonObject	referenced NoteHead - passed by reference
		///						keyNumber		short
		/// </summary>
		/// <param name="commonObject">NoteHead Object (by reference)</param>
		/// <param name="keyNumber">Index/Key Number; default = 0</param>
		/// <returns>int BtrStatus Value</returns>
		public BtrStatus GetEqual(ref NoteHead commonObject, short keyNumber = 0)
		{
			// Purpose: 	tries to find the specified record and loads the correct
			//				values into the commonObject defined in the class
			// Arguments: 	commonObject	NoteHead 
			//				keyNumber		short

			return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
		}	//end GetEqual


		/// <summary>
		/// Performs a GetFirst on the given key and places the record in commonObject.
		/// 
		/// Parameters:	commonObject	referenced NoteHead
		///						keyNumber		short
		/// </summary>
		/// <param name="commonObject">NoteHead Object (by reference)</param>
		/// <param name="keyNumber">Index/Key Number</param>
		/// <returns>BtrStatus code</returns>
		public BtrStatus GetFirst(ref NoteHead commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
		}	//end 


		/// <summary>
		/// Performs a GetGreater on the given key and places the record in commonObject.
		/// 
		/// Parameters:	commonObject	referenced NoteHead
		///						keyNumber		short
		/// </summary>
		/// <param name="commonObject">NoteHead Object (by reference)</param>
		/// <param name="keyNumber">Index/Key Number</param>
		/// <returns>BtrStatus code</returns>
		public BtrStatus GetGreater(ref NoteHead commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
		}	//end 


		/// <summary>
		/// Performs a GetGreaterOrEqual on the given key and places the record in commonObject.
		/// 
		/// Parameters:	commonObject	referenced NoteHead
		///						keyNumber		short
		/// </summary>
		/// <param name="commonObject">NoteHead Object (by reference)</param>
		/// <param name="keyNumber">Index/Key Number</param>
		/// <returns>BtrStatus code</returns>
		public BtrStatus GetGreaterOrEqual(ref NoteHead commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
		}	//end 


		/// <summary>
		/// Performs a GetLast on the given key and places the record in commonObject.
		/// 
		/// Parameters:	commonObject	referenced NoteHead
		///						keyNumber		short
		/// </summary>
		/// <param name="commonObject">NoteHead Object (by reference)</param>
		/// <param name="keyNumber">Index/Key Number</param>
		/// <returns>BtrStatus code</returns>
		public BtrStatus GetLast(ref NoteHead commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
		}	//end 


		/// <summary>
		/// Performs a GetLess on the given key and places the record in commonObject.
		/// 
		/// Parameters:	commonObject	referenced NoteHead
		///						keyNumber		short
		/// </summary>
		/// <param name="commonObject">NoteHead Object (by reference)</param>
		/// <param name="keyNumber">Index/Key Number</param>
		/// <returns>BtrStatus code</returns>
		public BtrStatus GetLess(ref NoteHead commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
		}	//end 

		/// <summary>
		/// Performs a GetLessOrEqual on the given key and places the record in commonObject.
		/// 
		/// Parameters:	commonObject	referenced NoteHead
		///						keyNumber		short
		/// </summary>
		/// <param name="commonObject">NoteHead Object (by reference)</param>
		/// <param name="keyNumber">Index/Key Number</param>
		/// <returns>BtrStatus code</returns>
		public BtrStatus GetLessOrEqual(ref NoteHead commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
		}	//end 

		#region GetList methods
		/// <summary>
		/// Retrieves all records from the DAT starting with the given commonObject or the
		/// first record, if keyNumber is -1.
		///
		/// This method loops through the records according to the keyNumber
		/// given until a record belongs to a different group of
		/// keys than commonObject, or there are no remaining records.
		/// </summary>
		/// <param name="commonObject">An initial record related to the record set that should be retrieved</param>
		/// <param name="keyNumber">Index number (-1 = all records, 0, 1 or 2)</param>
		/// <returns>List of NoteHead Objects</returns>
		/// <exception cref="System.ArgumentNullException">If commonObject is NULL - unless keyNumber is -1</exception>
		/// <exception cref="System.ArgumentException">If keyNumber is not in the specified range</exception>
		/// <exception cref="System.ArgumentOutOfRangeException">If keyNumber is less than -1</exception>
		public List<NoteHead> GetList(NoteHead commonObject, short keyNumber)
		{
			if (keyNumber < -1) { throw new ArgumentOutOfRangeException("keyNumber"); }

			List<NoteHead> returnList = new List<NoteHead>();

			bool continueCheck = true;
			
			//	No commonObject needs to be defined if we are just getting the first record
			//	in the file; so if keyNumber = -1, do not check commonObject
			if (keyNumber == -1)
			{	_btrStatus = _datFile.GetFirst(0); }
			else {
				if (commonObject == null)
				{
					throw new System.ArgumentNullException("commonObject");
				}
				else
				{
					//	Load the record buffer with the commonObject record
					//	Retrieve the first record from this index
					_datFile.Record.ValueRaw = commonObject.tRecBuffer;
					// GetGreaterOrEqual starts at the first key not below commonObject's. If that
					// record is already outside the group, the first check ends the loop with an
					// empty list.
					_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
				}
			}
			// The loop ends on the first failed fetch, such as end of file, or on the first record
			// outside the group.
			while (		_btrStatus == BtrStatus.Success
					&&	continueCheck)
			{
				using (NoteHead nextData = new NoteHead())
				{
					nextData.tRecBuffer = _datFile.Record.ValueRaw;
					// A keyNumber above 2 only throws once a first record is found; if positioning
					// fails the loop never runs and an empty list is returned.
					switch (keyNumber)
					{
						case -1:
							returnList.Add(GetRecordData());
							break;
						case 0:
							// Key 0 groups by ID. With a blank Seq every record for the ID is
							// listed; with a Seq set, the list stops at the first record whose Seq
							// differs. Comparisons ignore case and surrounding spaces.
							if (nextData.ID.Trim().ToUpper() == commonObject.ID.Trim().ToUpper())
							{
								if (nextData.Seq.Trim().ToUpper() != commonObject.Seq.Trim().ToUpper()
										&& !String.IsNullOrEmpty(commonObject.Seq.Trim()))
								{
									continueCheck = false;
								}
								else
								{
									returnList.Add(GetRecordData());
								}
							}
							else
							{
								continueCheck = false;
							}
							break;
						case 1:
							// Key 1 lists the run of records whose NoteDate matches, ignoring case
							// and surrounding spaces.
							if (nextData.NoteDate.Trim().ToUpper() == commonObject.NoteDate.Trim().ToUpper())
							{
								returnList.Add(GetRecordData());
							}
							else
							{
								continueCheck = false;
							}
							break;
						case 2:
							// Key 2 lists the run of records whose FollowUpDate matches, ignoring
							// case and surrounding spaces.
							if (nextData.FollowUpDate.Trim().ToUpper() == commonObject.FollowUpDate.Trim().ToUpper())
							{
								returnList.Add(GetRecordData());
							}
							else
							{
								continueCheck = false;
							}
							break;
						default:
							throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
					}	//	end switch
				}	//	end using
				// Stepping must use the same key as the positioning call, otherwise the group test
				// would see records in a different order.
				if (keyNumber == -1)
				{	_btrStatus = _datFile.GetNext(0); }
				else
				{	_btrStatus = _datFile.GetNext(keyNumber); }
			}	//	end while
			return returnList;
		}	//	end getList
		#endregion

		/// <summary>
		/// Performs a GetNext on the given key and places the record in commonObject.
		/// 
		/// Parameters:	commonObject	referenced NoteHead
		///						keyNumber		short
		/// </summary>
		/// <param name="commonObject">NoteHead Object (by reference)</param>
		/// <param name="keyNumber">Index/Key Number</param>
		/// <returns>BtrStatus code</returns>
		public BtrStatus GetNext(ref NoteHead commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
		}	//end 


		/// <summary>
		/// Performs a GetPrevious on the given key and places the record in commonObject.
		/// 
		/// Parameters:	commonObject	referenced NoteHead
		///						keyNumber		short
		/// </summary>
		/// <param name="commonObject">NoteHead Object (by reference)</param>
		/// <param name="keyNumber">Index/Key Number</param>
		/// <returns>BtrStatus code</returns>
		public BtrStatus GetPrevious(ref NoteHead commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Retrieves the bookmarked record with a getdirect operation and updates the caller's
		/// commonObject with its contents.
		/// </summary>
		/// <returns>BtrStatus code</returns>
		public BtrStatus GoToBookMark(ref NoteHead commonObject)
		{
			// With no bookmark set, BadPosition is returned and commonObject is left untouched.
			if (_datFile.BookmarkIsSet)
			{
				_btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
				if (_btrStatus == BtrStatus.Success)
				{
					commonObject.tRecBuffer = _datFile.Record.ValueRaw;
				}
				else
				{
					// A failed direct get clears commonObject, the same as the other get
					// operations.
					commonObject.tClearRec();
				}
			}
			else
			{ _btrStatus = BtrStatus.BadPosition; }
			return _btrStatus;
		}	//	end goToBookMark

		/// <summary>
		/// Steps to the first record and places it in commonObject.
		/// 
		/// Parameters:	commonObject	referenced NoteHead
		/// </summary>
		/// <param name="commonObject">NoteHead Object (by reference)</param>
		/// <returns>BtrStatus code</returns>
		public BtrStatus StepFirst(ref NoteHead commonObject)
		{
			// Step operations move in physical order, so the key number is passed as 0 and
			// ignored.
			return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
		}	//end stepFirst

		/// <summary>
		/// Steps to the last record and places it in commonObject.
		/// 
		/// Parameters:	commonObject	referenced NoteHead
		/// </summary>
		/// <param name="commonObject">NoteHead Object (by reference)</param>
		/// <returns>BtrStatus code</returns>
		public BtrStatus StepLast(ref NoteHead commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
		}	
		/// <summary>
		/// Steps to the next record and places it in commonObject.
		/// 
		/// Parameters:	commonObject	referenced NoteHead
		/// </summary>
		/// <param name="commonObject">NoteHead Object (by reference)</param>
		/// <returns>BtrStatus code</returns>
		public BtrStatus StepNext(ref NoteHead commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
		}	
		/// <summary>
		/// Steps to the previous record and places it in commonObject.
		/// 
		/// Parameters:	commonObject	referenced NoteHead
		/// </summary>
		/// <param name="commonObject">NoteHead Object (by reference)</param>
		/// <returns>BtrStatus code</returns>
		public BtrStatus StepPrevious(ref NoteHead commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
		}	//end 

		private NoteHead GetRecordData()
		{
			NoteHead returnData = new NoteHead();
			returnData.tRecBuffer = _datFile.Record.ValueRaw;
			return returnData;
		}	//	end getRecordData

		/// <summary>
		/// Utilized by the get methods to perform a btrieve get operation 
		/// in a common way.
		/// 
		/// Parameters:	commonObject	referenced NoteHead
		///						keyNumber		short
		/// </summary>
		/// <param name="commonObject">NoteHead Object (by reference)</param>
		/// <param name="keyNumber">Index/Key Number</param>
		/// <returns>BtrStatus code</returns>
		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref NoteHead commonObject, short keyNumber = 0)
		{
			//	Load the record buffer with the commonObject record
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			//	Retrieve the specified record.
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
				default:
					break;
			}	//	end switch
			
			// On failure the caller's object is cleared, so its previous contents are gone after
			// any unsuccessful get or step.
			if (_btrStatus == BtrStatus.Success)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			else
			{ commonObject.tClearRec(); }

			return _btrStatus;
		}	//end ExecuteBtrieveGetOperation

		/// <summary>
		/// Deletes a specified record.  This method will clear the current record buffer
		/// and puts the specified record in it.  Index default is 0 = NHEDID,SEQ all index 
		/// member are set in the passing commonObject.
		/// 
		/// *NOTE: This method clears the current record buffer if the 
		/// specified record does not exist.  This will also clear the 
		/// return status to something other than BtrStatus.Success.  Call the lastret()
		/// property to get this value if needed.
		/// 
		/// Parameters: commonObject NoteHead
		///				keyNumber short
		/// </summary>
		/// <param name="commonObject">constant NoteHead Object</param>
		/// <param name="keyNumber">Index/Key Number</param>
		/// <returns>Boolean - TRUE success, FALSE failure</returns>
		public bool Delete(NoteHead commonObject, short keyNumber = 0)
		{
			// Purpose:	deletes a record if it can find the record specified
			//			at the specified index (if supplied - default=0)
			//			
			//*NOTE: this method clears the current record buffer if the 
			//	specified record does not exist.  This will also clear the 
			//	return status to something other than 0.  Call the 
			//	lastret() property to get this value if needed.
			
			
			bool returnBool = false;
			// Exists positions the file on the record to remove before base.DeleteLast runs. On a
			// miss nothing is deleted and commonObject is cleared.
			if(this.Exists(ref commonObject, keyNumber))
			{
				this._btrStatus = base.DeleteLast();
				if(this._btrStatus == BtrStatus.Success)
				{
					returnBool = true;
				}
				else
				{
					returnBool = false;
				}
			}
			else
			{
				returnBool =  false;
			}

			return returnBool;
			
		}	//end delete


		/// <summary>
		/// Tries to insert a record from the given commonObject.
		/// 
		/// Parameters:	commonObject	referenced NoteHead
		/// </summary>
		/// <param name="commonObject">NoteHead Object (by reference)</param>
		/// <returns>BtrStatus Code</returns>
		public BtrStatus Insert(ref NoteHead commonObject)
		{			
			//	Assign the buffer to a local variable.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			
			//	Insert the specified record.
			_btrStatus = _datFile.InsertRecord();

			// Unlike the gets, a failed insert leaves commonObject holding the caller's data.
			if (_btrStatus == BtrStatus.Success)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}

			return _btrStatus;
			
		}	//end insert
		
		
		/// <summary>
		/// Inserts or updates a record in the File, data associated with the key 
		/// passed (default 0=NHEDID+SEQ).  if the record exists, the commonObject
		/// is updated, else the commonObject is inserted
		/// </summary>
		/// <param name="commonObject">NoteHead passed by value</param>
		/// <param name="keyNumber">Index/Key Number; default = 0 </param>
		/// <returns>Boolean - (TRUE=Success)</returns>
		public bool InsertOrUpdate(NoteHead commonObject, short keyNumber = 0)
		{
			//set up a temp object holding the record to write

			BtrStatus lastError;
			// The copy is taken before Exists because Exists rewrites commonObject. On a hit it
			// holds the stored record, and on a miss it is cleared. Without the copy, the caller's
			// new values would be lost before the write.
			NoteHead insertOrUpdateObject = new NoteHead();
			insertOrUpdateObject.tRecBuffer = commonObject.tRecBuffer;

			// Exists also positions the file on the matching record, which Update then writes
			// over.
			if(Exists(ref commonObject, keyNumber))
			{
				lastError = Update(ref insertOrUpdateObject);
				if(lastError == BtrStatus.Success)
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
				lastError = Insert(ref insertOrUpdateObject);
				if(lastError == BtrStatus.Success)
				{
					return true;
				}
				else 
				{
					return false;
				}
			}
		}//end InsertOrUpdate

		/// <summary>
		/// Saves the record and multi locks it after an insert.
		/// 
		/// Parameters:	commonObject	NoteHead
		///				keyNumber		short
		/// </summary>
		/// <param name="commonObject">NoteHead Object</param>
		/// <param name="keyNumber">Key index number that is defined in Input_Tables.xls </param>
		/// <returns>BtrStatus Code</returns>
		public BtrStatus SaveAndLockMulti(NoteHead commonObject, short keyNumber = 0)
		{
			// Locks only when Save takes the insert path; see Save.
			return Save(commonObject, keyNumber, QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.InsertWithMultiLock);
		}


		/// <summary>
		/// Saves the record and single locks it after an insert. 
		/// 
		/// Parameters:	commonObject	NoteHead
		///				keyNumber		short
		/// </summary>
		/// <param name="commonObject">NoteHead Object</param>
		/// <param name="keyNumber">Key index number that is defined in Input_Tables.xls </param>
		/// <returns>BtrStatus Code</returns>
		public BtrStatus SaveAndLockSingle(NoteHead commonObject, short keyNumber = 0)
		{
			// Locks only when Save takes the insert path; see Save.
			return Save(commonObject, keyNumber, QuaveVik.Zalvero.Common.Enumerations.BtrOpCode.InsertWithSingleLock);
		}


		/// <summary>
		/// Tries to update a record from the given commonObject.
		/// 
		/// Parameters:	commonObject	referenced NoteHead
		/// </summary>
		/// <param name="commonObject">NoteHead Object (by reference)</param>
		/// <returns>BtrStatus Code</returns>
		public BtrStatus Update(ref NoteHead commonObject)
		{
			//	Assign the buffer to a local variable.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			
			//	Update the specified record.
			_btrStatus = _datFile.UpdateRecord(-1);

			// A failed update leaves commonObject as passed in; only a success copies the file
			// buffer back.
			if (_btrStatus == BtrStatus.Success)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}

			return _btrStatus;
			
		}	//end update

		/// <summary>
		/// Saves the record : if the last operation succeeded update else insert
		/// </summary>
		/// <param name="commonObject">NoteHead object containing data of the insert.</param>
		/// <param name="keyNumber">key number (0-MAX_INDEX) to use in the save</param>
		/// <param name="lockType">BtrOpCode (defualt=-1 no lock), 200 SingleLock, 400 MultiLock, anything else not allowed</param>
		/// <returns>BtrStatus code result.</returns>
		private BtrStatus Save(NoteHead commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.NoSave)
		{
			// Only NoSave and the two insert-with-lock codes are accepted; any other BtrOpCode
			// throws before the file buffer is touched.
			if (lockType != BtrOpCode.NoSave 
				&& lockType != BtrOpCode.InsertWithSingleLock 
				&& lockType != BtrOpCode.InsertWithMultiLock)
			{
				throw new ArgumentOutOfRangeException("lockType");
			}

			//	Assign the record buffer to a local variable.
			//	This will contain either the insert or update.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			Boolean updateInsteadOfInsert = false;
			// Save picks update or insert from the status left by whatever call ran last on this
			// instance, not from a lookup of commonObject. A Get, Exists or lock on the target
			// record must come right before it. Any earlier success, even on another record, sends
			// it down the update path.
			if (_btrStatus == BtrStatus.Success)
			{
				updateInsteadOfInsert = true;
			}

			if (updateInsteadOfInsert)
			{
				_btrStatus = _datFile.UpdateRecord(-1);
			}
			else
			{
				_btrStatus = _datFile.InsertRecord();
				if (_btrStatus == BtrStatus.Success)
				{
					// Locking follows only a successful insert; the update path never locks. The
					// lock call overwrites _btrStatus, so Save then returns the lock's status, and
					// a held lock raises RecordLockedException out of Save.
					switch (lockType)
					{
						case BtrOpCode.InsertWithSingleLock:
							this.LockSingleRecord(ref commonObject, keyNumber);
							break;
						case BtrOpCode.InsertWithMultiLock:
							this.LockMultiRecord(ref commonObject, keyNumber);
							break;
						default:
							break;
					}
				}
			}
			return _btrStatus;
		}	//	end save

		/// <summary>
		/// Multi Lock a record using the commonObject passed
		/// by reference getEqual(keyNumber) from that object,
		/// upon return commonObject will contain the updated
		/// record buffer.
		/// </summary>
		/// <param name="commonObject">NoteHead Object</param>
		/// <param name="keyNumber">Index/Key Number</param>
		/// <returns>Bool; TRUE=Success</returns>
		public bool LockMultiRecord(ref NoteHead commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// The buffer is copied back whatever the status, so commonObject reflects the file
			// buffer after the lock call.
			_btrStatus = _datFile.LockMultiRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			// A record held elsewhere raises an exception rather than returning false; false
			// covers every other failure.
			if (base.RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}

			return (_btrStatus == BtrStatus.Success);
		}	//	end lockMultiRecord

		/// <summary>
		/// Single Lock a record using the commonObject passed
		/// by reference getEqual(keyNumber) from that object,
		/// upon return commonObject will contain the updated
		/// record buffer.
		/// </summary>
		/// <param name="commonObject">NoteHead Object</param>
		/// <param name="keyNumber">Index/Key Number</param>
		/// <returns>Bool; TRUE=Success</returns>
		public bool LockSingleRecord(ref NoteHead commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// The buffer is copied back whatever the status, so commonObject reflects the file
			// buffer after the lock call.
			_btrStatus = _datFile.LockSingleRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			// A record held elsewhere raises an exception rather than returning false; false
			// covers every other failure.
			if (base.RecordWasLocked)
			{ throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0); }

			return (_btrStatus == BtrStatus.Success);
		}	//	end lockSingleRecord

		#endregion
	}	//end NoteHeadDALC


}	//end namespace QuaveVik.Zalvero.Common.DataAccess
