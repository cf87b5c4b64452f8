using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;
using System.Linq;
using QuaveVik.Zalvero.Common;

namespace QuaveVik.Zalvero.Common.DataAccess
{
	/// <summary>
	/// Class to access Btrieve Data for a TruckBus object.
	/// </summary>
	public class TruckBusDALC : _BaseDALC
	{
		#region construction
		/// <summary>
		/// An empty constructor for structures that call Init() instead of instantiating this class with a filename.
		/// </summary>
		public TruckBusDALC()
		{
		}

		/// <summary>
		/// Open DAT file with associated data.  Create if it does not exist or reopen if it does.
		/// Data Change 30 Sep 2013:
		/// Allow blank userId to be passed in to support _commonServerCodeFile creation when too early for userName to be available
		/// </summary>
		/// <param name="datFileName">The name of the .DAT file containing the Truck data.</param>
		/// <param name="userId">UserID performing the save that will be persisted in the _commonServerCodeFile file.</param>
		/// <param name="enableTimestamp">System setting for persisting Timestamp to _commonServerCodeFile file.</param>
		public TruckBusDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
		{
			//Files are created if they do not exist
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
			// Only Success lets construction finish. FileNotFound becomes a FileNotFoundException,
			// and any other status becomes an IOException that carries the status name.
			switch (_btrStatus)
			{
				case BtrStatus.Success:
					//file opened OK
					break;
				case BtrStatus.FileNotFound:
					throw new FileNotFoundException("Could not find DAT file.", datFileName);
				default:
					throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
			}
		}

		/// <summary>
		/// Open the .DAT file containing the Truck information.
		/// </summary>
		/// <param name="datFileName">The file name, must include path.  Note: this path must be on the btrieve server.</param>
		/// <param name="accessMode">Set accessMode to one of the BtrOptions values.</param>
		/// <param name="cacheTimeout">The number of seconds the file is holding in cache before requesting a sync to disk.  Set to -1 to disable cache.</param>
		/// <param name="enableTimestamp">Set to true to track the second when the record is inserted, updated</param>
		/// <param name="userId">The userName requesting the insert/update/delete</param>
		/// <param name="systemId">The networkName of the machine requesting the insert/update/delete</param>
		/// <returns>Returns the functions return status.</returns>
		public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
		{
			// The eight integer arguments are fixed for this file and go to the base open
			// unchanged. The status is kept in _btrStatus so the constructor can choose which
			// exception to throw.
			_btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId,
				40, 59,
				48, -1,
				25, 55,
				33, -1);

			return _btrStatus;
		}
		#endregion construction

		#region Get Operations
		/// <summary>
		/// Check for key match without updating commonObject.
		/// </summary>
		/// <param name="commonObject">An Truck object containing the data to search for.</param>
		/// <param name="keyNumber">Set keyNumber to the available key that you want to use to search for this commonObject.</param>
		/// <returns>Returns TRUE if a match is found.  Returns FALSE if no match is found, or if another Btrieve error occurs.</returns>
		public bool Exists(ref TruckBus commonObject, short keyNumber = 0)
		{
			// This runs a full GetEqual, so commonObject is overwritten with the stored record on
			// a hit and cleared on a miss.
			return Get(ref commonObject, keyNumber);
		}

		/// <summary>
		/// Searches for a exact match (0 status flag) on the keyNumber index
		/// </summary>
		/// <param name="commonObject">An Truck object containing the data to search for.</param>
		/// <param name="keyNumber">Set keyNumber to the available key that you want to use to search for this commonObject.</param>
		/// <returns>Returns TRUE if a match is found.  Returns FALSE if no match is found, or if another Btrieve error occurs.</returns>
		public bool Get(ref TruckBus commonObject, short keyNumber = 0)
		{
			return GetEqual(ref commonObject, keyNumber) == BtrStatus.Success;
		}

		/// <summary>
		/// Searches for a exact match (0 status flag) on the keyNumber index.
		/// </summary>
		/// <param name="commonObject">An Truck object containing the data to search for.</param>
		/// <param name="keyNumber">Set keyNumber to the available key that you want to use to search for this commonObject.</param>
		/// <returns>Returns the Btrieve status flag.</returns>
		public BtrStatus GetEqual(ref TruckBus commonObject, short keyNumber = 0)
		{
			_btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
			return _btrStatus;
		}

		/// <summary>
		/// Get the first Truck record in the file according to the keyNumber index order.
		/// </summary>
		/// <param name="commonObject">An Truck object containing the data to search for.</param>
		/// <param name="keyNumber">Set keyNumber to the available key that you want to use to search for this commonObject.</param>
		/// <returns>Returns the Btrieve status flag.</returns>
		public BtrStatus GetFirst(ref TruckBus commonObject, short keyNumber = 0)
		{
			_btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
			return _btrStatus;
		}

		/// <summary>
		/// Gets the record with the nearest greater value as contained within the set key ignoring duplicates.
		/// </summary>
		/// <param name="commonObject">An Truck object containing the data to search for.</param>
		/// <param name="keyNumber">Set keyNumber to the available key that you want to use to search for this TruckBus.</param>
		/// <returns>Returns the Btrieve status flag.</returns>
		public BtrStatus GetGreater(ref TruckBus commonObject, short keyNumber = 0)
		{
			_btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
			return _btrStatus;
		}

		/// <summary>
		/// Gets the record with the nearest greater or equal value as contained within the set key.
		/// </summary>
		/// <param name="commonObject">An Truck object containing the data to search for.</param>
		/// <param name="keyNumber">Set keyNumber to the available key that you want to use to search for this TruckBus.</param>
		/// <returns>Returns the Btrieve status flag.</returns>
		public BtrStatus GetGreaterOrEqual(ref TruckBus commonObject, short keyNumber = 0)
		{
			_btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
			return _btrStatus;
		}

		/// <summary>
		/// Get the last Truck record in the file according to the keyNumber index order.
		/// </summary>
		/// <param name="commonObject">An Truck object containing the data to search for.</param>
		/// <param name="keyNumber">Set keyNumber to the available key that you want to use to search for this commonObject.</param>
		/// <returns>Returns the Btrieve status flag.</returns>
		public BtrStatus GetLast(ref TruckBus commonObject, short keyNumber = 0)
		{
			_btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
			return _btrStatus;
		}

		/// <summary>
		/// Gets the record with the nearest lesser value as contained within the set key.
		/// </summary>
		/// <param name="commonObject">An Truck object containing the data to search for.</param>
		/// <param name="keyNumber">Set keyNumber to the available key that you want to use to search for this TruckBus.</param>
		/// <returns>Returns the Btrieve status flag.</returns>
		public BtrStatus GetLess(ref TruckBus commonObject, short keyNumber = 0)
		{
			_btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
			return _btrStatus;
		}

		/// <summary>
		/// Gets the record with the nearest lesser or equal value as contained within the set key.
		/// </summary>
		/// <param name="commonObject">An Truck object containing the data to search for.</param>
		/// <param name="keyNumber">Set keyNumber to the available key that you want to use to search for this TruckBus.</param>
		/// <returns>Returns the Btrieve status flag.</returns>
		public BtrStatus GetLessOrEqual(ref TruckBus commonObject, short keyNumber = 0)
		{
			_btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
			return _btrStatus;
		}

		/// <summary>
		/// Queries the TruckBus table using a filter criteria for one or more fields.
		/// </summary>
		/// <param name="commonObject">The Common Object used to create the query statement.</param>
		/// <param name="keyNumber">The key number defining the fields to search or a specific keyNumber, use -1 and no Common Object to get a list of all objects.</param>
		/// <returns>Returns a list of TruckBus objects matching the query.  If keyNumber 0 is used returns a list of Trucks matching accidentNum and, when given, vehNum.</returns>
		public List<TruckBus> GetList(TruckBus commonObject, short keyNumber)
		{
			// -1 is the only negative key allowed; it lists the whole file.
			if (keyNumber < -1)
				throw new ArgumentOutOfRangeException("keyNumber");

			List<TruckBus> utraResult = new List<TruckBus>();
			bool addResult = true;

			///do the Get First or GetGreaterOrEqual then GetNext pattern.
			if (keyNumber == -1)
			{
				// With -1, commonObject is not used, so it may be null here.
				_btrStatus = _datFile.GetFirst(0);
			}
			else
			{
				if (commonObject == null)
					throw new ArgumentNullException("commonObject");

				// The caller's key values seed the search buffer for the first positioned read.
				_datFile.Record.ValueRaw = commonObject.tRecBuffer;
				_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
			}

			// With key 0 the walk starts at the first record at or after the given key and ends at
			// the first mismatch. This assumes key 0 keeps the records of one accident, and then
			// of one vehicle, next to each other.
			while (_btrStatus == BtrStatus.Success && addResult)
			{
				// thisTruckBus is used only to compare against the caller's values.
				using (TruckBus thisTruckBus = new TruckBus())
				{
					thisTruckBus.tRecBuffer = _datFile.Record.ValueRaw;

					switch (keyNumber)
					{
						case -1:
							utraResult.Add(GetRecordData());
							break;
						case 0:
							//Check for conditions to exit loop
							if (thisTruckBus.AccidentNum.Trim().ToUpper() != commonObject.AccidentNum.Trim().ToUpper())
							{//no matching accidents remain so exit loop
								addResult = false;
								break;
							}
							// The vehicle filter applies only when the caller's VehNum is not
							// blank after trimming. A blank VehNum lists every vehicle of the
							// accident.
							if (thisTruckBus.VehNum.Trim().ToUpper() != commonObject.VehNum.Trim().ToUpper()
								&& !string.IsNullOrEmpty(commonObject.VehNum.Trim()))
							{//no matching vehicles for this accident so stop search
								addResult = false;
								break;
							}
							//add matching accidents and matching vehiclebust records
							utraResult.Add(GetRecordData());
							break;
						// Keys above 0 are rejected only inside the loop. If the first read fails,
						// an empty list comes back instead of an exception.
						default:
							throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
					}
				}


				// The walk keeps following the key used for the first read, and -1 maps to key 0.
				if (keyNumber == -1)
				{
					_btrStatus = _datFile.GetNext(0);
				}
				else
				{
					_btrStatus = _datFile.GetNext(keyNumber);
				}
			}

			return utraResult;
		}

		/// <summary>
		/// Get the next TruckBus record in the file according to the keyNumber.
		/// </summary>
		/// <param name="commonObject">An TruckBus object containing the data to search for.</param>
		/// <param name="keyNumber">Set keyNumber to the available key that you want to use to search for this TruckBus.</param>
		/// <returns>Returns the Btrieve status flag.</returns>
		public BtrStatus GetNext(ref TruckBus commonObject, short keyNumber = 0)
		{
			_btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
			return _btrStatus;
		}

		/// <summary>
		/// Get the previous TruckBus record in the file according to the keyNumber.
		/// </summary>
		/// <param name="commonObject">An TruckBus object containing the data to search for.</param>
		/// <param name="keyNumber">Set keyNumber to the available key that you want to use to search for this TruckBus.</param>
		/// <returns>Returns the Btrieve status flag.</returns>
		public BtrStatus GetPrevious(ref TruckBus commonObject, short keyNumber = 0)
		{
			_btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
			return _btrStatus;
		}

		/// <summary>
		/// Returns the data in the TruckBus object associated with the Bookmark field set when a successful btrieve GetRecord, InsertRecord, or UpdateRecord was performed.
		/// </summary>
		/// <param name="commonObject">The TruckBus object that will be updated with the data contained in the record retrieved.</param>
		/// <returns>Returns the Btrieve status flag.</returns>
		public BtrStatus GoToBookMark(ref TruckBus commonObject)
		{
			// With no bookmark set, commonObject is left untouched and InvalidPositionBlock is
			// returned.
			if (_datFile.BookmarkIsSet)
			{
				_btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
				if (_btrStatus == BtrStatus.Success)
				{
					commonObject.tRecBuffer = _datFile.Record.ValueRaw;
				}
				else
				{
					// A failed direct read clears commonObject, the same as the Get operations do.
					commonObject.tClearRec();
				}
			}
			else
			{
				_btrStatus = BtrStatus.InvalidPositionBlock;
			}
			return _btrStatus;
		}
		#endregion Get Operations

		#region Step Operations
		/// <summary>
		/// Set the Truck objects Traversal method to serial and then step to the first TruckBus record in the file.
		/// </summary>
		/// <param name="commonObject">A TruckBus object that will be populated with the data in the record located.</param>
		/// <returns></returns>
		public BtrStatus StepFirst(ref TruckBus commonObject)
		{
			_btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, keyNumber: 0);
			return _btrStatus;
		}

		/// <summary>
		/// Set the Truck objects Traversal method to serial and step to the last TruckBus record in the file.
		/// </summary>
		/// <param name="commonObject">A TruckBus object that will be populated with the data in the record located.</param>
		/// <returns></returns>
		public BtrStatus StepLast(ref TruckBus commonObject)
		{
			_btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, keyNumber: 0);
			return _btrStatus;
		}

		/// <summary>
		/// Set the Truck objects Traversal method to serial and step to the next TruckBus record in the file.
		/// </summary>
		/// <param name="commonObject">A TruckBus object that will be populated with the data in the record located.</param>
		/// <returns></returns>
		public BtrStatus StepNext(ref TruckBus commonObject)
		{
			_btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, keyNumber: 0);
			return _btrStatus;
		}

		/// <summary>
		/// Set the Truck objects Traversal method to serial and step to the previous TruckBus record in the file.
		/// </summary>
		/// <param name="commonObject">A TruckBus object that will be populated with the data in the record located.</param>
		/// <returns></returns>
		public BtrStatus StepPrevious(ref TruckBus commonObject)
		{
			_btrStatus = ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, keyNumber: 0);
			return _btrStatus;
		}
		#endregion Step Operations

		#region Private Functions
		private TruckBus GetRecordData()
		{
			TruckBus truckBusResult = new TruckBus();
			truckBusResult.tRecBuffer = _datFile.Record.ValueRaw;
			return truckBusResult;
		}

		/// <summary>
		/// Uses the Common Object's btrRecord buffer to execute the operation against the current _datFile object.
		/// <remarks>This function should only be that calls the _datFile.Get...() methods.</remarks>
		/// <remarks>This function intentionally returns the same value as the _datFile .Get...() operations, so that the
		/// calling method has access to the full Btrieve Status value.</remarks>
		/// <remarks>The Common Object is populated with data from the _datFile if the operation was successful.  The Common
		/// Object returned will be cleared of data if the operation was unsuccessful.</remarks>
		/// </summary>
		/// <param name="operation">The requested operation to execute.</param>
		/// <param name="commonObject">The TruckBus containing the data to use in the operation.</param>
		/// <param name="keyNumber">Set keyNumber to the available key that you want to use to search for this TruckBus.</param>
		/// <returns>Returns the Btrieve status.  Returns BtrStatus.Success if the operation was successful.  Note the Common Object will be cleared of data if the operation was unsuccessful.</returns>
		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref TruckBus commonObject, short keyNumber = 0)
		{
			// Keyed operations take their search values from the record buffer, so it is loaded
			// before the call. Step operations ignore keyNumber.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			//Execute the Get... operation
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
			// On failure the caller's object is cleared, so any search values it held are lost. An
			// opcode missing from the switch runs nothing, and the previous status then decides
			// whether the object is filled or cleared.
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
		#endregion Private Functions


		#region Delete and Update operations

		/// <summary>
		/// Searches for a exact match (0 status flag) on the keyNumber index.
		/// 
		/// When a match is found, the record is then deleted.
		/// </summary>
		/// <param name="commonObject">An Truck object containing the data to search for.</param>
		/// <param name="keyNumber">Set keyNumber to the available key that you want to use to search for this commonObject.</param>
		/// <returns>Returns TRUE if commonObject is found and successfully deleted.  Returns FALSE if commonObject is not found, or if another Btrieve error occurs.</returns>
		public bool Delete(TruckBus commonObject, short keyNumber = 0)
		{
			bool result = false;

			// Exists makes the matched record the current one, so DeleteLast removes exactly that
			// record. Any other file operation placed between the two would change which record is
			// deleted.
			if (this.Exists(ref commonObject, keyNumber))
			{
				_btrStatus = this.DeleteLast();
				if (_btrStatus == BtrStatus.Success)
				{
					result = true;
				}
			}

			return result;
		}

		/// <summary>
		/// Inserts a new record and updates the common object.
		/// </summary>
		/// <param name="commonObject">The object containing the new record data.</param>
		/// <returns>Returns the Btrieve status flag.</returns>
		public BtrStatus Insert(ref TruckBus commonObject)
		{
			// On failure commonObject keeps its data, unlike the Get operations, which clear it.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			_btrStatus = _datFile.InsertRecord();
			if (_btrStatus == BtrStatus.Success)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			return _btrStatus;
		}

		/// <summary>
		/// Inserts a new record when there is no existing record otherwise updates the record.
		/// </summary>
		/// <param name="commonObject">The Truck object to use for the database operation.</param>
		/// <returns>Returns true if the operation is successful.  Returns false otherwise.</returns>
		public bool InsertOrUpdate(TruckBus commonObject, short keyNumber = 0)
		{
			// tempObject is given the caller's buffer before the lookup, because Exists replaces
			// commonObject's data on a hit and clears it on a miss. The write then uses
			// tempObject, so commonObject ends up holding the stored record, or cleared data,
			// rather than the saved one.
			TruckBus tempObject = new TruckBus();
			tempObject.tRecBuffer = commonObject.tRecBuffer;
			// A hit also makes the found record current, which the Update call then rewrites.
			if (this.Exists(ref commonObject, keyNumber))
			{
				return this.Update(ref tempObject) == BtrStatus.Success;
			}
			else
			{
				return this.Insert(ref tempObject) == BtrStatus.Success;
			}
		}

		/// <summary>
		/// Inserts or updates the record in the Data File using a Locked Multi insert and no row protection.
		/// </summary>
		/// <param name="commonObject">The TrucxBus object containing the data.</param>
		/// <param name="keyNumber">Set keyNumber to the available key that you want to use to search for this commonObject.</param>
		/// <returns>Returns the Btrieve status flag.</returns>
		public BtrStatus SaveAndLockMulti(TruckBus commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.LockUpdateMulti);
		}

		/// <summary>
		/// Inserts or updates the record in the Data File using a Locked Single insert and no row protection.
		/// </summary>
		/// <param name="commonObject">The TrucxBus object containing the data.</param>
		/// <param name="keyNumber">Set keyNumber to the available key that you want to use to search for this commonObject.</param>
		/// <returns>Returns the Btrieve status flag.</returns>
		public BtrStatus SaveAndLockSingle(TruckBus commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.LockUpdateSingle);
		}

		/// <summary>
		/// Saves the data in the Truck object to the Btrieve Data File.  Then updates the Truck object to match the data persisted.
		/// </summary>
		/// <param name="commonObject">The Truck object containing the data to update.  Object is automatically updated upon successful completion of the Btrieve Update operation.</param>
		/// <returns>Returns the Btrieve status flag.</returns>
		public BtrStatus Update(ref TruckBus commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// This rewrites the record that is current in the file, so a Get or Insert must have
			// positioned it first.
			_btrStatus = _datFile.UpdateRecord(-1);
			if (_btrStatus == BtrStatus.Success)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			return _btrStatus;
		}

		/// <summary>
		/// Inserts or updates the record in the Data File. 
		/// </summary>
		/// <param name="commonObject">The TrucxBus object containing the data.</param>
		/// <param name="keyNumber">Set keyNumber to the available key that you want to use to search for this commonObject.</param>
		/// <param name="lockType">Set lockType to either Multi or Single.</param>
		/// <returns>Returns the Btrieve status flag.</returns>
		private BtrStatus Save(TruckBus commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.Undefined)
		{
			//Validate 2nd parameter set and valid.
			if (lockType != BtrOpCode.Undefined && lockType != BtrOpCode.LockUpdateMulti && lockType != BtrOpCode.LockUpdateSingle)
				throw new ArgumentOutOfRangeException("lockType");

			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// The choice between update and insert rests on the status left by the last operation
			// on this instance. A successful Get just before the call makes this an update of the
			// record it read; any failed or missing lookup makes it an insert.
			if (_btrStatus == BtrStatus.Success)
			{
				//Update the record
				_btrStatus = _datFile.UpdateRecord(-1);
			}
			else
			{
				_btrStatus = _datFile.InsertRecord();
				//If the record is inserted and the user has requested it, then lock the newly inserted record.
				if (_btrStatus == BtrStatus.Success)
				{
					// Locking happens only after a successful insert; the update branch never
					// locks. The lock result is not checked here, but _btrStatus now holds the
					// lock status and is what gets returned. Undefined skips locking.
					switch (lockType)
					{
						case BtrOpCode.LockUpdateMulti:
							LockMultiRecord(ref commonObject, keyNumber);
							break;
						case BtrOpCode.LockUpdateSingle:
							LockSingleRecord(ref commonObject, keyNumber);
							break;
					}
				}
			}
			return _btrStatus;
		}

		#endregion Delete and Update operations

		#region Locking
		/// <summary>
		/// Locks the Truck record.
		/// </summary>
		/// <param name="keyNumber">The int16 index number used when the record is loaded via Get operation.</param>
		/// <returns>True if the lock is successful, false if already locked or if another application has it locked.</returns>
		public bool LockMultiRecord(ref TruckBus commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockMultiRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;//need to get any updated fields (updated dates/times, etc.)
			// A lock conflict throws RecordLockedException rather than returning false. False is
			// returned only for other non-success statuses.
			if (RecordWasLocked)
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			else
				return this._btrStatus == BtrStatus.Success;
		}

		/// <summary>
		/// Locks the Truck record.
		/// </summary>
		/// <param name="keyNumber">The int16 index number used when the record is loaded via Get operation.</param>
		/// <returns>True if the lock is successful, false if already locked or if another application has it locked.</returns>
		public bool LockSingleRecord(ref TruckBus commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockSingleRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;//need to get any updated fields (updated dates/times, etc.)
			// A lock conflict throws RecordLockedException rather than returning false. False is
			// returned only for other non-success statuses.
			if (RecordWasLocked)
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			else
				return this._btrStatus == BtrStatus.Success;
		}

		#endregion Locking
	}
}
