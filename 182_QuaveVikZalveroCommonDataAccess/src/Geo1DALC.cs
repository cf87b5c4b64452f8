using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;


namespace QuaveVik.Zalvero.Common.DataAccess
{
	public class Geo1DALC : _BaseDALC
	{
		/// <summary>
		/// Default Constructor
		/// </summary>
		public Geo1DALC() 
		{
		}
		
		public Geo1DALC(string datFileName, string userId = " ", bool enableTimestamp=true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
		{
			// Open the DAT file
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

			// Check DB connection
			switch(_btrStatus)
			{
				case BtrStatus.Ok:
					/* success */
					break;

				case BtrStatus.FileNotFound:
					throw new FileNotFoundException("Could not find DAT file.", datFileName);

				default:
					throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");

			}
		}
		
		/// <summary>
		/// Duplicate of the constructor to conform to general DALC format
		/// </summary>
		/// <param name="datFileName">Name of the Btrieve data file.</param>
		public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
		{
			// The status is stored because Save later branches on it. Right after opening it is
			// Ok, so a Save with no read in between takes the update branch.
			_btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId,
									872, 880, 
									884, 891,
									850, 858,
									862, 869);
			return _btrStatus;
		}
		
		/// <summary>
		/// Check to see if a Geo1 exists in the DAT file.
		/// </summary>
		public bool Exists(ref Geo1 commonObject, short keyNumber = 0)
		{
			// This is a full read. On success commonObject is replaced with the stored record; on
			// failure it is cleared.
			return Get(ref commonObject, keyNumber);
		}

		/// <summary>
		///  Get a Geo1 from the DAT file.
		/// </summary>
		public bool Get(ref Geo1 commonObject, short keyNumber = 0)
		{
			return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok);
		}

		/// <summary>
		/// Get the Geo1 which is equal to the one with the specified key value.
		/// </summary>
		public BtrStatus GetEqual(ref Geo1 commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Get first Geo1 from the DAT file.
		/// </summary>
		public BtrStatus GetFirst(ref Geo1 commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
		}
		
		/// <summary>
		/// Get Geo1 which is greater than the one with the specified key value.
		/// </summary>
		public BtrStatus GetGreater(ref Geo1 commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
		}
		
		/// <summary>
		/// Get Geo1 which is greater than or equal to the one with the specified key value.
		/// </summary>
		public BtrStatus GetGreaterOrEqual(ref Geo1 commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
		}
		
		/// <summary>
		/// Get last Geo1 from the DAT file.
		/// </summary>
		public BtrStatus GetLast(ref Geo1 commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
		}
		
		/// <summary>
		/// Get Geo1 which is less than the one with the specified key value.
		/// </summary>
		public BtrStatus GetLess(ref Geo1 commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
		}
		
		/// <summary>
		/// Get Geo1 which is less than or equal to the one with the specified key value.
		/// </summary>
		public BtrStatus GetLessOrEqual(ref Geo1 commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
		}
		
		/// <summary>
		/// Returns a run of records in key order, starting at the first key greater than or equal
		/// to the criteria. Blank criteria fields act as wildcards. Text compares ignore
		/// surrounding spaces and case.
		/// </summary>
		public List<Geo1> GetList(Geo1 commonObject, short keyNumber)
		{
			// RULE: keyNumbers less -1 are invalid.
			if (keyNumber < -1) 
				throw new ArgumentOutOfRangeException("keyNumber");

			List<Geo1> results = new List<Geo1>();

			// bail-out flag.
			bool myData = true;


			// Establish a "GE" for the specified criteria (or set the first record.
			if (keyNumber == -1)
			{
				// With key -1 no criteria are used, so commonObject may be null and every record
				// is added.
				_btrStatus = _datFile.GetFirst();
			}
			else
			{
				if (commonObject == null)
					throw new ArgumentNullException("commonObject");

				_datFile.Record.ValueRaw = commonObject.tRecBuffer;
				
				// If nothing is greater than or equal to the criteria, an empty list is returned.
				// An unsupported key above 4 then also gives an empty list instead of an
				// exception.
				_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
			}

			

			// Loop through records while the request does not end in error 
			while (_btrStatus == BtrStatus.Ok)
			{
			

				using (Geo1 temp = new Geo1())
				{
					temp.tRecBuffer = _datFile.Record.ValueRaw;

					switch (keyNumber)
					{
						case -1:
							/* Add each record.  A specific criteria was not set. */
							results.Add(GetRecordData());
							break;

						case 0:
							/* Compare values on the current record and the specifed criteria record.  
							   Add a new item to the list only if they match */
								if (temp.Jurisdiction.Trim().ToUpper() == commonObject.Jurisdiction.Trim().ToUpper())
								{
									if ((temp.StreetName.Trim().ToUpper() != commonObject.StreetName.Trim().ToUpper()) &&
										(string.IsNullOrEmpty(commonObject.StreetName.Trim()) == false))
									{
										// This break leaves only the switch; the loop ends after
										// the next read below.
										myData = false;
										break;
									}
									if ((temp.StreetSuf.Trim().ToUpper() != commonObject.StreetSuf.Trim().ToUpper()) &&
										(string.IsNullOrEmpty(commonObject.StreetSuf.Trim()) == false))
									{
										myData = false;
										break;
									}
									if ((temp.StreetPreDir.Trim().ToUpper() != commonObject.StreetPreDir.Trim().ToUpper()) &&
										(string.IsNullOrEmpty(commonObject.StreetPreDir.Trim()) == false))
									{
										myData = false;
										break;
									}
									if ((temp.StreetPostDir.Trim().ToUpper() != commonObject.StreetPostDir.Trim().ToUpper()) &&
										(string.IsNullOrEmpty(commonObject.StreetPostDir.Trim()) == false))
									{
										myData = false;
										break;
									}
									if ((temp.Service.Trim().ToUpper() != commonObject.Service.Trim().ToUpper()) &&
										(string.IsNullOrEmpty(commonObject.Service.Trim()) == false))
									{
										myData = false;
										break;
									}
									if ((temp.ZoneorDistrict.Trim().ToUpper() != commonObject.ZoneorDistrict.Trim().ToUpper()) &&
										(string.IsNullOrEmpty(commonObject.ZoneorDistrict.Trim()) == false))
									{
										myData = false;
										break;
									}

									results.Add(GetRecordData());
								}
								else
								{
									myData = false;
								}
							
								
							break;
						
						case 1:
							/* Compare values on the current record and the specifed criteria record.  
							   Add a new item to the list only if they match */
								if (temp.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper())
								{
									if ((temp.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper()) &&
										(string.IsNullOrEmpty(commonObject.ModifiedTime.Trim()) == false))
									{
										myData = false;
										break;
									}

									
									results.Add(GetRecordData());
								}
							  else
								{
									myData = false;
								}
							
								
							break;

						case 2:
								if (temp.Jurisdiction.Trim().ToUpper() == commonObject.Jurisdiction.Trim().ToUpper())
								{
									if ((temp.ParsedStreetName.Trim().ToUpper() !=
										 commonObject.ParsedStreetName.Trim().ToUpper()) &&
										(string.IsNullOrEmpty(commonObject.ParsedStreetName.Trim()) == false))
									{
										myData = false;
										break;
									}

									results.Add(GetRecordData());
								}
								else
								{
									myData = false;
								}

							break;

						case 3:
							/* Compare values on the current record and the specifed criteria record.  
							   Add a new item to the list only if they match */
							if (temp.StreetName.Trim().ToUpper() == commonObject.StreetName.Trim().ToUpper())
							{
								results.Add(GetRecordData());
								break;
							}
							else
							{
								myData = false;
							}
							break;

						case 4:
							/* Compare values on the current record and the specifed criteria record.  
							   Add a new item to the list only if they match */
							if (temp.ParsedStreetName.Trim().ToUpper() == commonObject.ParsedStreetName.Trim().ToUpper())
							{
								results.Add(GetRecordData());
								break;
							}
							else
							{
								myData = false;
							}
							break;

						default:
							throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
					}
				}


				// Retrieve the next data record in the file.
				if (keyNumber == -1)
				{
					// This read runs before the stop check, so after a stop the file position is
					// one record past the last record examined.
					_btrStatus = _datFile.GetNext();
				}
				else
				{
					_btrStatus = _datFile.GetNext(keyNumber);
				}

				if (myData == false) 
					break;
			}

			return results;
		}

		/// <summary>
		/// Get the next Geo1 from the DAT file.
		/// </summary>
		public BtrStatus GetNext(ref Geo1 commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Get previous Geo1 from the DAT file.
		/// </summary>
		public BtrStatus GetPrevious(ref Geo1 commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Get bookmarked Geo1.
		/// </summary>
		public BtrStatus GoToBookMark(ref Geo1 commonObject)
		{
			// Without a bookmark the result is PositionError and commonObject is left unchanged.
			if (_datFile.BookmarkIsSet)
			{
				_btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
				
				if (_btrStatus == BtrStatus.Ok)
				{
					commonObject.tRecBuffer = _datFile.Record.ValueRaw;	
				}
				else
				{
					commonObject.tClearRec ();
				}

				return _btrStatus;
			}
			else
			{
				_btrStatus = BtrStatus.PositionError;
				return _btrStatus;
			}
		}

		/// <summary>
		/// Get the first Geo1.
		/// </summary>
		public BtrStatus StepFirst(ref Geo1 commonObject)
		{
			// Step operations ignore keys, so 0 is passed.
			return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
		}

		/// <summary>
		/// Get the last Geo1.
		/// </summary>
		public BtrStatus StepLast(ref Geo1 commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
		}

		/// <summary>
		/// Get the next Geo1.
		/// </summary>
		public BtrStatus StepNext(ref Geo1 commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
		}

		/// <summary>
		/// Get the previous Geo1.
		/// </summary>
		public BtrStatus StepPrevious(ref Geo1 commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
		}

		private Geo1 GetRecordData()
		{
			Geo1 copy = new Geo1();
			copy.tRecBuffer = _datFile.Record.ValueRaw;
			return copy;
		}

		/// <summary>
		/// This is an internal function to route "read" requests.
		/// </summary>
		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Geo1 commonObject, short keyNumber = 0)
		{
			// The caller's buffer supplies the key value for keyed reads, so the key fields must
			// be filled in before the call.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			// Determine which BTR call the specific Get construct is calling.
			switch (operation)
			{
				case BtrOpCode.GetEqual:			_btrStatus = _datFile.GetEqual(keyNumber); 				break;
				case BtrOpCode.GetFirst:			_btrStatus = _datFile.GetFirst(keyNumber); 				break;
				case BtrOpCode.GetGreater: 			_btrStatus = _datFile.GetGreater(keyNumber); 			break;
				case BtrOpCode.GetGreaterOrEqual: 	_btrStatus = _datFile.GetGreaterOrEqual(keyNumber); 	break;
				case BtrOpCode.GetLast: 			_btrStatus = _datFile.GetLast(keyNumber); 				break;
				case BtrOpCode.GetLess: 			_btrStatus = _datFile.GetLess(keyNumber); 				break;
				case BtrOpCode.GetLessOrEqual: 		_btrStatus = _datFile.GetLessOrEqual(keyNumber); 		break;
				case BtrOpCode.GetNext: 			_btrStatus = _datFile.GetNext(keyNumber); 				break;
				case BtrOpCode.GetPrevious: 		_btrStatus = _datFile.GetPrevious(keyNumber); 			break;
				case BtrOpCode.StepFirst: 			_btrStatus = _datFile.StepFirst(); 						break;
				case BtrOpCode.StepLast: 			_btrStatus = _datFile.StepLast(); 						break;
				case BtrOpCode.StepNext: 			_btrStatus = _datFile.StepNext(); 						break;
				case BtrOpCode.StepPrevious: 		_btrStatus = _datFile.StepPrevious(); 					break;
			}

			// On failure the object is cleared, so the criteria the caller passed in are lost.
			if (_btrStatus == BtrStatus.Ok)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			else
			{
				commonObject.tClearRec ();
			}

			return _btrStatus;
		}

		#region Save, Lock, and Edit Logic

		public bool Delete(Geo1 commonObject, short keyNumber = 0)
		{	
			// DeleteLast only runs after a successful keyed read. A record that is not found
			// returns false without trying a delete.
			if (Exists(ref commonObject, keyNumber))
			{			
				_btrStatus = DeleteLast();				
				if (_btrStatus == BtrStatus.Ok)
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

		/// <summary>
		/// Insert a Geo1.
		/// </summary>
		public BtrStatus Insert(ref Geo1 commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			_btrStatus = _datFile.InsertRecord();

			if (_btrStatus == BtrStatus.Ok)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;	
			}

			return _btrStatus;
		}

		/// <summary>
		/// Insert a Geo1, or update it if it already exists.
		/// </summary>
		public bool InsertOrUpdate(Geo1 commonObject, short keyNumber= 0 )
		{
			// The copy keeps the caller's values, because Exists overwrites commonObject with the
			// stored record or clears it.
			Geo1 tempCommonObject = new Geo1();
			tempCommonObject.tRecBuffer = commonObject.tRecBuffer;

			if (Exists(ref commonObject, keyNumber))
			{
				// Exists has just read the record, which gives the update its current position.
				return (Update(ref tempCommonObject) == BtrStatus.Ok);
			}
			else
			{
				return (Insert(ref tempCommonObject) == BtrStatus.Ok);
			}
		}

		/// <summary>
		/// Save Geo1.  This function will lock for multiple record access.
		/// </summary>
		public BtrStatus SaveAndLockMulti(Geo1 commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.LockMulti);
		}

		public BtrStatus SaveAndLockSingle(Geo1 commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.LockSingle);
		}

		/// <summary>
		/// Update a Geo1.
		/// </summary>
		public BtrStatus Update(ref Geo1 commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			_btrStatus = _datFile.UpdateRecord();

			if (_btrStatus == BtrStatus.Ok)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}

			return _btrStatus;
		}

		/// <summary>
		/// Private function to perform saves (required for locking persists).
		/// </summary>
		private BtrStatus Save(Geo1 commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.KeyNotFound)
		{
			// Only KeyNotFound, LockSingle and LockMulti are accepted as lock types.
			if ((lockType != BtrOpCode.KeyNotFound) && 
				(lockType != BtrOpCode.LockSingle) &&
				(lockType != BtrOpCode.LockMulti))
			{
				// Programmer error was made (NOT the user).
				throw new ArgumentOutOfRangeException("lockType");
			}

			_datFile.Record.ValueRaw = commonObject.tRecBuffer;


			// Branches on the status left by the previous operation: Ok means the last read found
			// the record, so it is updated; any other status inserts it. Run a keyed read such as
			// Get just before saving, or an earlier unrelated status picks the wrong branch.
			if (_btrStatus == BtrStatus.Ok)
			{
				_btrStatus = _datFile.UpdateRecord();
			}
			else
			{
				_btrStatus = _datFile.InsertRecord();

				// A lock is taken only after a successful insert; the update path never locks.
				// KeyNotFound is the default meaning no lock.
				if (_btrStatus == BtrStatus.Ok)
				{
					switch (lockType)
					{
						case BtrOpCode.LockSingle:
							LockSingleRecord(ref commonObject, keyNumber);
							break;

						case BtrOpCode.LockMulti:
							LockMultiRecord(ref commonObject, keyNumber);
							break;

					}
				}

			}

			return _btrStatus;
		}

		#endregion

		/// <summary>
		/// Lock a Geo1 record for editing with a multiple-record lock.
		/// </summary>
		public bool LockMultiRecord(ref Geo1 commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockMultiRecord(keyNumber);

			// The buffer is copied back even when the lock fails.
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			// Check to see if the record was locked for editing.
			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}

			return (_btrStatus == BtrStatus.Ok);
		}

		/// <summary>
		/// Lock a single Geo1 record for editing.
		/// </summary>
		public bool LockSingleRecord(ref Geo1 commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockSingleRecord(keyNumber);

			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			// Check to see if the record was locked for editing.
			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}

			return (_btrStatus == BtrStatus.Ok);
		}

	}
}
