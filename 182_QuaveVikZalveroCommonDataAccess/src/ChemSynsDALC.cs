namespace QuaveVik.Zalvero.Common.DataAccess
{
	using System;
	using System.Collections.Generic;

	using QuaveVik.Zalvero.Common.Enumerations;
	using QuaveVik.Zalvero.Common.Objects;
	using QuaveVik.Zalvero.Database;

	/// <summary>
	/// This class is responsible for handling the Btrieve file-access logic required to persist 
	/// and retrieve data from the Btrieve database file related to the associated ChemSyns.  
	/// </summary>
	public partial class ChemSynsDALC : _BaseDALC
	{
		/// <summary> 
		/// Constructor
		/// </summary>
		public ChemSynsDALC() { }
		
		/// <summary> 
		/// Constructor 
		/// </summary>
		/// <param name="datFileName">Name of the Btrieve .dat file.</param> 
		/// <param name="userId">User ID assigned to the client.</param>
		/// <param name="enableTimestamp">Specifies whether to timestamp changes.</param>
		/// <param name="accessMode">Specifies the mode in which the .dat file will be opened.</param> 
		/// <param name="cacheTimeout">Specifies the amount of time to use the cached .dat file before forcing an re-open.</param> 
		/// <param name="systemId">System ID assigned to the client. This is required if timestamping is enabled</param>
		public ChemSynsDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ") 
		{
			// Any status other than Ok makes construction fail. A missing file raises
			// FileNotFoundException; every other status raises IOException carrying the status
			// name.
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
			switch (_btrStatus) 
 			{ 
				case BtrStatus.Ok: 
					break;
 
				case BtrStatus.FileNotFound: 
					throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);

				default: 
					throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'"); 
			} 
		} 

		/// <summary>
		/// Open the Btrieve file for additional processing.
		/// </summary>
		/// <param name="datFileName">Name of the Btrieve .dat file.</param>
		/// <param name="accessMode">Specifies the mode in which the .dat file will be opened.</param>
		/// <param name="cacheTimeout">Specifies the amount of time to use the cached .dat file before forcing an re-open.</param>
		/// <param name="enableTimestamp">Specifies whether to timestamp changes.</param>
		/// <param name="userId">User ID assigned to the client.</param>
		/// <param name="systemId">System ID assigned to the client. This is required if timestamping is enabled</param>
		public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
		{
			// The status is kept in _btrStatus as well as returned. Save later reads it to choose
			// between update and insert.
			_btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, 66, 74, 78, -1);
			return _btrStatus;
		} 
 
		/// <summary>
		/// Checks for the existence of the ChemSyns specified by the populated ChemSyns object for the current ChemSynsDALC. 
		/// </summary>
		/// <param name="commonObject">Populated ChemSyns object</param>
		/// <param name="keyNumber">Key number to utilize when checking for existence</param>
		public bool Exists(ref ChemSyns commonObject, short keyNumber = 0)
		{
			bool returnValue = false;

			// Exists is a full GetEqual read. On success it overwrites commonObject with the
			// stored record and leaves the file positioned on it, and on failure it clears
			// commonObject. Delete and InsertOrUpdate both depend on that position.
			returnValue = this.Get(ref commonObject, keyNumber);

			return returnValue;
		}

		/// <summary>
		/// Retrieves the record matching the specified key.
		/// This method is an alias to GetEqual.  The actual 
		/// operation used is the same.
		/// </summary>
		/// <param name="commonObject">Populated ChemSyns object</param>
		/// <param name="keyNumber">Key number to utilize when getting the record</param>
		/// <returns>True if successful, false if unsuccessful</returns>
		public bool Get(ref ChemSyns commonObject, short keyNumber = 0)
		{
			bool returnValue = false;

			// Any status other than Ok, including not found and lock errors, yields false. Call
			// GetEqual when the reason matters.
			returnValue = (this.GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok);

			return returnValue;
		}

		/// <summary>
		/// Retrieve the record equal to the specified key.
		/// </summary>
		/// <param name="commonObject">Populated ChemSyns object</param>
		/// <param name="keyNumber">Key number to utilize when getting the record</param>
		/// <returns>Status code of the operation</returns>
		public BtrStatus GetEqual(ref ChemSyns commonObject, short keyNumber = 0)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Retrieve the first record for the specified key.
		/// </summary>
		/// <param name="commonObject">Populated ChemSyns object</param>
		/// <param name="keyNumber">Key number to utilize when getting first</param>
		/// <returns>Status code of the operation</returns>
		public BtrStatus GetFirst(ref ChemSyns commonObject, short keyNumber = 0)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Retrieve the record greater than the specified key.
		/// </summary>
		/// <param name="commonObject">Populated ChemSyns object</param>
		/// <param name="keyNumber">Key number to utilize when getting the record</param>
		/// <returns>Status code of the operation</returns>
		public BtrStatus GetGreater(ref ChemSyns commonObject, short keyNumber = 0)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
		}
		
		/// <summary>
		/// Retrieve the record greater than or equal to the specified key.
		/// </summary>
		/// <param name="commonObject">Populated ChemSyns object</param>
		/// <param name="keyNumber">Key number to utilize when getting the record</param>
		/// <returns>Status code of the operation</returns>
		public BtrStatus GetGreaterOrEqual(ref ChemSyns commonObject, short keyNumber = 0)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Retrieve the last record for the specified key.
		/// </summary>
		/// <param name="commonObject">Populated ChemSyns object</param>
		/// <param name="keyNumber">Key number to utilize when getting last</param>
		/// <returns>Status code of the operation</returns>
		public BtrStatus GetLast(ref ChemSyns commonObject, short keyNumber = 0)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Retrieve the record less than the specified key.
		/// </summary>
		/// <param name="commonObject">Populated ChemSyns object</param>
		/// <param name="keyNumber">Key number to utilize when getting the record</param>
		/// <returns>Status code of the operation</returns>
		public BtrStatus GetLess(ref ChemSyns commonObject, short keyNumber = 0)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
		}
		
		/// <summary>
		/// Retrieve the record less than or equal to the specified key.
		/// </summary>
		/// <param name="commonObject">Populated ChemSyns object</param>
		/// <param name="keyNumber">Key number to utilize when getting the record</param>
		/// <returns>Status code of the operation</returns>
		public BtrStatus GetLessOrEqual(ref ChemSyns commonObject, short keyNumber = 0)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber); 
		}

		/// <summary> 
		/// Get a collection of ChemSyns objects that satisfy the criteria defined by the parameters.
		///  
		/// keyNumber -1: performs a GetFirst/GetNext sequence and returns all ChemSyns in the datafile. 
		///   The commonObject is not used. 
		///  
		/// keyNumber 0 or 1: performs a GetGreaterOrEqual/GetNext sequence on the specified index, starting 
		///   with the record described by commonObject, and returns records as long as they match it. 
		///   Key 0 compares ChemSyn; key 1 compares ModifiedDate, and ModifiedTime unless the ModifiedTime 
		///   of commonObject is blank.  Comparisons ignore case and surrounding spaces.  Reading stops at the 
		///   first record that does not match. 
		///  
		/// For example:    GetList(singleRecord, -1)     -- Get all records 
		///                 GetList(singleRecord, 0)      -- Get all records matching the object specified on key 0
		///                 GetList(singleRecord, 1)      -- Get all records matching the object specified on key 1
		/// </summary> 
		///  
		/// <param name="commonObject">ChemSyns commonObject used for selecting ChemSyns from the datafile.</param>
		/// <param name="keyNumber">Index to select the subset of records from the ChemSyns datafile.</param>
 
		public List<ChemSyns> GetList(ChemSyns commonObject, short keyNumber) 
 		{ 
			bool matchesCriteria = true;

			// Only -1, 0 and 1 are accepted. Values below -1 fail at once. Values above 1 reach
			// the default case and throw only if the first read succeeds; otherwise an empty list
			// is returned.
			if (keyNumber < -1)
			{
				throw new ArgumentOutOfRangeException("keyNumber");
			}

 			List<ChemSyns> returnValue = new List<ChemSyns>();

			// Key -1 reads every record with GetFirst and GetNext without a key, so commonObject
			// is never read and may be null.
			if (keyNumber == -1) 
			{ 
				// Get first from the file 
				this._btrStatus = this._datFile.GetFirst(); 
			} 
			else 
			{ 
				if (commonObject == null) 
				{ 
					throw new ArgumentNullException("commonObject"); 
				} 
 
				// Get first based on the key specified 
				this._datFile.Record.ValueRaw = commonObject.tRecBuffer; 
				// The search key comes from commonObject's record buffer, so its key fields must
				// be filled for the chosen key.
				this._btrStatus = this._datFile.GetGreaterOrEqual(keyNumber); 
			} 

			// Reading stops at the first record that fails the comparison, so matching records
			// must be adjacent in key order. An empty file or a key beyond the last record returns
			// an empty list.
			while (this._btrStatus == BtrStatus.Ok && matchesCriteria)
			{
				using (ChemSyns commonObjectTemp = new ChemSyns())
				{
					// The current record is copied into a scratch object only to compare fields.
					// The list receives a separate copy from GetRecordData.
					commonObjectTemp.tRecBuffer = this._datFile.Record.ValueRaw;

					switch (keyNumber)
					{ 
						case -1: 
							returnValue.Add(GetRecordData()); 
							break; 
 
						case 0:
							{
								if (commonObjectTemp.ChemSyn.Trim().ToUpper() == commonObject.ChemSyn.Trim().ToUpper()) 
								{ 
									returnValue.Add(GetRecordData()); 
								} 
								else
								{
									matchesCriteria = false;
								}

								break;
							}
 
						case 1:
							{
								if (commonObjectTemp.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper()) 
								{ 
									// A ModifiedTime in commonObject that trims to empty matches
									// any time on the same date. For example, "   " trims to "",
									// so only ModifiedDate is compared.
									if (commonObjectTemp.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper() 
										&& (!string.IsNullOrEmpty(commonObject.ModifiedTime.Trim()))) 
									{ 
										matchesCriteria = false;
										// This break leaves only the switch. The false flag ends
										// the while loop, but only after the GetNext below.
										break;
									} 
									returnValue.Add(GetRecordData()); 
								} 
								else
								{
									matchesCriteria = false;
								}

								break;
							}
 
						default: 
							throw new System.ArgumentException("Invalid keyNumber parameter specified."  
								+ "  Key[" + keyNumber.ToString() + "]");
					} 
				}
 
				// A read is issued even after the last match. On return, _btrStatus and the file
				// position reflect that extra read, not the last record added.
				if (keyNumber == -1) 
				{ 
					this._btrStatus = this._datFile.GetNext(); 
				} 
				else 
				{ 
					this._btrStatus = this._datFile.GetNext(keyNumber); 
				} 
			} 
  			return returnValue; 
		} 

		/// <summary> 
		/// Get the next matching record based on the keyNumber index 
		/// </summary> 
		/// <param name="commonObject">Populated ChemSyns object</param>
		/// <param name="keyNumber">Key number to utilize when getting next</param>
		public BtrStatus GetNext(ref ChemSyns commonObject, short keyNumber = 0) 
		{ 
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
		} 

		/// <summary> 
		/// Get the previous matching record based on the keyNumber index 
		/// </summary> 
		/// <param name="commonObject">Populated ChemSyns object</param>
		/// <param name="keyNumber">Key number to utilize when getting previous</param>
		public BtrStatus GetPrevious(ref ChemSyns commonObject, short keyNumber = 0) 
		{ 
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
		} 
 

		/// <summary>
		/// Reads the record at the bookmarked position of the file.  If no 
		/// bookmark has been set, no record is read and an invalid 
		/// record address status is returned.
		/// </summary>
		/// <returns>Status of the operation</returns>
		public BtrStatus GoToBookMark(ref ChemSyns commonObject)
		{
			// Without a bookmark, commonObject is left untouched, unlike a failed read, which
			// clears it.
			if (this._datFile.BookmarkIsSet)
			{
				_btrStatus = this._datFile.GetDirect(this._datFile.Bookmark, this._datFile.BookmarkKey);
				if (_btrStatus == BtrStatus.Ok)
				{
					commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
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
		/// Step to the first record in the database.
		/// </summary>
		/// <param name="commonObject">commonObject to update with step result</param>
		/// <returns>Status of the operation</returns>
		public BtrStatus StepFirst(ref ChemSyns commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
		}

		/// <summary>
		/// Step to the last record in the database.
		/// </summary>
		/// <param name="commonObject">commonObject to update with step result</param>
		/// <returns>Status of the operation</returns>
		public BtrStatus StepLast(ref ChemSyns commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
		}

		/// <summary>
		/// Step to the next record in the database.
		/// </summary>
		/// <param name="commonObject">commonObject to update with step result</param>
		/// <returns>Status of the operation</returns>
		public BtrStatus StepNext(ref ChemSyns commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
		}

		/// <summary>
		/// Step to the previous record in the database.
		/// </summary>
		/// <param name="commonObject">commonObject to update with step result</param>
		/// <returns>Status of the operation</returns>
		public BtrStatus StepPrevious(ref ChemSyns commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
		}

		/// <summary>
		/// Reads the data from the .dat file and presents it in 
		/// an object format for external manipulation.
		/// </summary>
		/// <returns>Populated ChemSyns object</returns>
		private ChemSyns GetRecordData()
		{
			ChemSyns commonObject = new ChemSyns();
			commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
			return commonObject;
		}

		/// <summary>
		/// Executes the specified get operation against the context's
		/// Btrieve file.
		/// </summary>
		/// <param name="operation">The operation code for the get operation</param>
		/// <param name="commonObject">Populated instance of the common object representing the record</param>
		/// <param name="keyNumber">The key of reference to utilize for the get operation</param>
		/// <returns>The Btrieve status code for the get operation</returns>
		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref ChemSyns commonObject, short keyNumber = 0)
		{
			//initialize/reset the buffer to be sent to Btrieve
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// Only the opcodes below are handled, and the public wrappers pass nothing else. Step
			// operations ignore keyNumber and read in physical order rather than key order.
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
			// On failure the object is cleared, so the key values the caller set are lost. Refill
			// them before retrying a lookup.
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
	}
}
