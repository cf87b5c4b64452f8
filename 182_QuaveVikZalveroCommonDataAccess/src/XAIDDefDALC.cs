using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
	/// <summary>
	/// Data access for XAIDDef records. Every operation copies the entity's buffer into the shared
	/// _datFile.Record buffer and stores its result in _btrStatus. Reads therefore move one shared
	/// file position, and later calls such as Update, Delete and Save rely on that position.
	/// </summary>
	public class XAIDDefDALC : _BaseDALC
	{
		public XAIDDefDALC()
		{
		}
		/// <summary>
		/// Initializes a new instance of the XAIDDefDALC class and opens the specified data file.
		/// </summary>
		/// <param name="datFileName">Specifies the fully qualified path to the data file.</param>
		/// <param name="userId">Specifies the userId that will be logged with any modified data.</param>
		/// <param name="enableTimestamp">Specifies whether modified data will be timestamped or not.</param>
		/// <param name="accessMode">Specifies the locking mode for database files.</param>
		/// <param name="cacheTimeout">Specifies the number of seconds between read only cache cleanup operations.</param>
		/// <param name="systemId">SQL Connection String: Data Source</param>
		/// <exception cref="BtrieveException" />
		public XAIDDefDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1,
						   string systemId = " ")
		{
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
			// OpenFile leaves its result in _btrStatus. A missing file becomes
			// FileNotFoundException, and any other non-Ok status becomes IOException with the
			// status text.
			switch (_btrStatus)
			{
				case BtrStatus.Ok:
					break;
				case BtrStatus.FileNotFound:
					throw new FileNotFoundException("Could not find DAT file.", datFileName);
				default:
					throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
			}
		}

		/// <summary>Opens a DAT file using this BTIDataType instance with the specified access mode.</summary>
		/// <param name="datFileName">Specifies the fully qualified path to the data file.</param>
		/// <param name="accessMode">Specifies the locking mode for database files.</param>
		/// <param name="cacheTimeout">Specifies the number of seconds between read only cache cleanup operations.</param>
		/// <param name="enableTimestamp">Specifies whether modified data will be timestamped or not.</param>
		/// <param name="userId">Specifies the userId that will be logged with any modified data.</param>
		/// <param name="systemId">SQL Connection HostName similar to UserCommIdTypes.SQL.UserId</param>
		/// <returns>Status of operation.</returns>
		public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ",
								  string systemId = " ")
		{
			// The result is kept in _btrStatus as well as returned, because the constructor reads
			// it from there.
			_btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, 117, 125, 129, -1);
			return _btrStatus;
		}

		#region GetRecordData (Private)

		/// <summary>
		/// Wraps the record currently in the shared buffer, which is the one the last successful
		/// read positioned on.
		/// </summary>
		private XAIDDef GetRecordData()
		{
			var tCommonObject = new XAIDDef();
			tCommonObject.tRecBuffer = _datFile.Record.ValueRaw;
			return tCommonObject;
		}

		#endregion

		#region Get Methods (Public)

		/// <summary>
		/// Attempts to determine if an existing record can be fetched from the database using the specified key number and key segments.
		/// </summary>
		/// <param name="commonObject">Reference to an XAIDDef object (DAL entity).</param>
		/// <param name="keyNumber">Specifies the key number.</param>
		/// <returns>True if the record can be fetched from the database it has been updated.</returns>
		public bool Exists(ref XAIDDef commonObject, short keyNumber = 0)
		{
			// Same as Get, so a true result also replaces commonObject with the stored record and
			// moves the file position.
			return Get(ref commonObject, keyNumber);
		}

		/// <summary>
		/// Attempts to get a XAIDDef object from the database using the specified key number and key segments.
		/// </summary>
		/// <param name="commonObject">Reference to an XAIDDef object (DAL entity).</param>
		/// <param name="keyNumber">Specifies the key number.</param>
		/// <returns>True if the operation was successful.</returns>
		public bool Get(ref XAIDDef commonObject, short keyNumber = 0)
		{
			// Any status other than Ok gives false, including end of file and not found. The exact
			// status stays in _btrStatus.
			return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok);
		}

		/// <summary>
		/// Gets the exact match for the key values specified by the key number and key segments.
		/// </summary>
		/// <param name="commonObject">Specifies the object which contains database values. Only the segments of the key are required to be populated.</param>
		/// <param name="keyNumber">Specifies the key number.</param>
		/// <returns>Status of operation.</returns>
		public BtrStatus GetEqual(ref XAIDDef commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Gets the first record in the DAT file, using the specified logical key number.
		/// </summary>
		/// <param name="commonObject">Reference to an XAIDDef object (DAL entity).</param>
		/// <param name="keyNumber">Specifies the key number.</param>
		/// <returns>Status of operation.</returns>
		public BtrStatus GetFirst(ref XAIDDef commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Gets the greater match for the key values specified by the key number and key segments.
		/// </summary>
		/// <param name="commonObject">Reference to an XAIDDef object (DAL entity).</param>
		/// <param name="keyNumber">Specifies the key number.</param>
		/// <returns>Status of operation.</returns>
		public BtrStatus GetGreater(ref XAIDDef commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Gets the greater or equal match for the key values specified by the key number and key segments.
		/// </summary>
		/// <param name="commonObject">Reference to an XAIDDef object (DAL entity).</param>
		/// <param name="keyNumber">Specifies the key number.</param>
		/// <returns>Status of operation.</returns>
		public BtrStatus GetGreaterOrEqual(ref XAIDDef commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Gets the last record in the DAT file, using the specified logical key number.
		/// </summary>
		/// <param name="commonObject">Reference to an XAIDDef object (DAL entity).</param>
		/// <param name="keyNumber">Specifies the key number.</param>
		/// <returns>Status of operation.</returns>
		public BtrStatus GetLast(ref XAIDDef commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Gets the less match for the key values specified by the key number and key segments.
		/// </summary>
		/// <param name="commonObject">Reference to an XAIDDef object (DAL entity).</param>
		/// <param name="keyNumber">Specifies the key number.</param>
		/// <returns>Status of operation.</returns>
		public BtrStatus GetLess(ref XAIDDef commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Gets the less or equal match for the key values specified by the key number and key segments.
		/// </summary>
		/// <param name="commonObject">Reference to an XAIDDef object (DAL entity).</param>
		/// <param name="keyNumber">Specifies the key number.</param>
		/// <returns>Status of operation.</returns>
		public BtrStatus GetLessOrEqual(ref XAIDDef commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Gets a List of all records in the DAT file that match the properties in the XAIDDef parameter.
		/// </summary>
		/// <param name="commonObject">Reference to an XAIDDef object (DAL entity). Make sure to nullify any properties that should not be used while scanning, such as timestamp.</param>
		/// <param name="keyNumber">Specifies the key number to start evaluating records.</param>
		/// <returns>List of XAIDDef objects (DAL entity). If the List is zero count, then there are no records that match the specified criteria.</returns>
		public List<XAIDDef> GetList(XAIDDef commonObject, short keyNumber)
		{
			// -1 means read every record in key 0 order without matching. Keys above 2 pass this
			// check but throw only once a record is found, so an empty file or a failed seek
			// returns an empty list instead.
			if (keyNumber < -1)
				throw new ArgumentOutOfRangeException("keyNumber");
			var commonObjectList = new List<XAIDDef>();
			var evaluate = true;
			if (keyNumber == -1)
				//If the key is -1 then there is no need to look for a beginning point. This could happen
				//if only timestamps are populated and you are scanning for changes like in replication.
				_btrStatus = _datFile.GetFirst(0);
			else
			{
				// commonObject is needed only for a real key. The -1 path never reads it.
				if (commonObject == null)
					throw new ArgumentNullException("commonObject");
				_datFile.Record.ValueRaw = commonObject.tRecBuffer;
				// The seek starts at the first record whose key is greater than or equal to the
				// search values. The loop stops at the first record that does not match, so only
				// the contiguous run of matches is returned.
				_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
			}
			// Any non-Ok status ends the scan, end of file included, and leaves that status in
			// _btrStatus.
			while (_btrStatus == BtrStatus.Ok && evaluate)
			{
				using (var commonObjectHolder = new XAIDDef())
				{
					// A separate copy of the current record, used only to compare fields against
					// the criteria.
					commonObjectHolder.tRecBuffer = _datFile.Record.ValueRaw;
					switch (keyNumber)
					{
						case -1:
							commonObjectList.Add(GetRecordData());
							break;
						case 0:
							// Both sides are trimmed and upper-cased, so padding and case do not
							// affect a match.
							if (commonObjectHolder.XAID.Trim().ToUpper() == commonObject.XAID.Trim().ToUpper())
							{
								commonObjectList.Add(GetRecordData());
							}
							else
								evaluate = false;
							break;
						case 1:
							// Key 1 is matched on date, then time. A blank ModifiedTime in the
							// criteria accepts every time on that date. A non-blank one must match
							// exactly, or the scan stops.
							if (commonObjectHolder.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper())
							{
								if (commonObjectHolder.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper() &&
									!string.IsNullOrEmpty(commonObject.ModifiedTime.Trim()))
								{
									evaluate = false;
									// This break leaves only the switch. The loop still calls
									// GetNext once before evaluate ends it, so _btrStatus reflects
									// that extra read.
									break;
								}
								commonObjectList.Add(GetRecordData());
							}
							else
								evaluate = false;
							break;
						case 2:
							if (commonObjectHolder.OrigSwitchID.Trim().ToUpper() == commonObject.OrigSwitchID.Trim().ToUpper())
							{
								commonObjectList.Add(GetRecordData());
							}
							else
								evaluate = false;
							break;
						default:
							throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
					}
				}
				// The -1 scan advances on key 0 to follow the GetFirst(0) order it started with.
				if (keyNumber == -1)
					_btrStatus = _datFile.GetNext(0);
				else
					_btrStatus = _datFile.GetNext(keyNumber);
			}
			return commonObjectList;
		}

		/// <summary>
		/// Gets the next record from the database file using the specified logical key number.
		/// </summary>
		/// <param name="commonObject">Reference to an XAIDDef object (DAL entity). The entire object must be populated before calling this method.</param>
		/// <param name="keyNumber">Specifies the key number.</param>
		/// <returns>Status of operation.</returns>
		public BtrStatus GetNext(ref XAIDDef commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Gets the previous record from the database file using the specified logical key number.
		/// </summary>
		/// <param name="commonObject">Reference to an XAIDDef object (DAL entity). The entire object must be populated before calling this method.</param>
		/// <param name="keyNumber">Specifies the key number.</param>
		/// <returns>Status of operation.</returns>
		public BtrStatus GetPrevious(ref XAIDDef commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Gets a previously bookmared record from the database file. The file must be open before calling this method.
		/// </summary>
		/// <param name="commonObject">Reference to an XAIDDef object (DAL entity).</param>
		/// <returns>Status of operation.</returns>
		public BtrStatus GoToBookMark(ref XAIDDef commonObject)
		{
			// With no bookmark set, NoDatabaseOrFileOpen is returned and commonObject is left
			// untouched.
			if (_datFile.BookmarkIsSet)
			{
				// The read uses the key saved with the bookmark, so a following GetNext continues
				// in that key's order.
				_btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
				if (_btrStatus == BtrStatus.Ok)
					commonObject.tRecBuffer = _datFile.Record.ValueRaw;
				else
					commonObject.tClearRec();
				return _btrStatus;
			}
			_btrStatus = BtrStatus.NoDatabaseOrFileOpen;
			return _btrStatus;
		}

		/// <summary>
		/// Gets the first record in the file. No key number is required.
		/// </summary>
		/// <param name="commonObject">Reference to an XAIDDef object (DAL entity).</param>
		/// <returns>Status of operation.</returns>
		public BtrStatus StepFirst(ref XAIDDef commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
		}

		/// <summary>
		/// Gets the last record in the file. No key number is required.
		/// </summary>
		/// <param name="commonObject">Reference to an XAIDDef object (DAL entity).</param>
		/// <returns>Status of operation.</returns>
		public BtrStatus StepLast(ref XAIDDef commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
		}

		/// <summary>
		/// Gets the next record in the file. No key number is required.
		/// </summary>
		/// <param name="commonObject">Reference to an XAIDDef object (DAL entity). The entire object must be populated before calling this method.</param>
		/// <returns>Status of operation.</returns>
		public BtrStatus StepNext(ref XAIDDef commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
		}

		/// <summary>
		/// Gets the previous record in the file. No key number is required.
		/// </summary>
		/// <param name="commonObject">Reference to an XAIDDef object (DAL entity). The entire object must be populated before calling this method.</param>
		/// <returns>Status of operation.</returns>
		public BtrStatus StepPrevious(ref XAIDDef commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
		}

		#endregion

		#region Execute Get Methods (Private)

		/// <summary>
		/// The caller's buffer is copied in first so its key segments drive the search. On success
		/// it is replaced by the record read. On any failure it is cleared, so the search values
		/// are lost.
		/// </summary>
		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref XAIDDef commonObject, short keyNumber = 0)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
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
			if (_btrStatus == BtrStatus.Ok)
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			else
				commonObject.tClearRec();
			return _btrStatus;
		}

		#endregion

		#region Delete Methods (Public)

		/// <summary>
		/// Deletes the specified record from the database.
		/// </summary>
		/// <param name="commonObject">Specifies the object to delete from the database.</param>
		/// <param name="keyNumber">Specifies the key number that the delete will use to verify existance.</param>
		/// <returns>True if the record was deleted.</returns>
		public bool Delete(XAIDDef commonObject, short keyNumber = 0)
		{
			// Exists positions the file on the matching record. It also overwrites the caller's
			// object with the stored record, or clears it if none is found.
			if (Exists(ref commonObject, keyNumber))
			{
				//Now that we know the object exists, we can just delete the current record. The position should not change.
				_btrStatus = DeleteLast();
				return (_btrStatus == BtrStatus.Ok) ? true : false;
			}
			return false;
		}

		#endregion

		#region Insert Methods (Public)

		/// <summary>
		/// Inserts a new record into the database.
		/// </summary>
		/// <param name="commonObject">Object that is to be inserted into the database.</param>
		/// <returns>Status of operation.</returns>
		public BtrStatus Insert(ref XAIDDef commonObject)
		{
			// On failure the caller's object keeps its own values. Unlike the reads, it is not
			// cleared.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.InsertRecord();
			// It is copied back on success so the caller holds the record as the file layer stored
			// it.
			if (_btrStatus == BtrStatus.Ok)
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			return _btrStatus;
		}

		/// <summary>
		/// Inserts a new record or updates an existing record using the given keyNumber.
		/// </summary>
		/// <param name="commonObject">Reference to an XAIDDef object (DAL entity).</param>
		/// <param name="keyNumber">Specifies the key number.</param>
		/// <returns>True if the operation was called successfully. False if the operation did not complete.</returns>
		public bool InsertOrUpdate(XAIDDef commonObject, short keyNumber = 0)
		{
			// Exists overwrites commonObject with the stored record, or clears it on a miss. This
			// copy keeps the caller's values so they are the ones written.
			var tCommonObject = new XAIDDef {tRecBuffer = commonObject.tRecBuffer};
			// Update writes at the position Exists just set. Do not put another read between the
			// two calls.
			if (Exists(ref commonObject, keyNumber))
				return (Update(ref tCommonObject) == BtrStatus.Ok) ? true : false;
			return (Insert(ref tCommonObject) == BtrStatus.Ok) ? true : false;
		}

		#endregion

		#region Protective Methods (Public)

		/// <summary>
		/// Saves changes made to the specified XAIDDef object.
		/// </summary>
		/// <param name="commonObject">Specifies the object to save.</param>
		/// <param name="keyNumber">Specifies the keyNumber that is needed to locate a previous record.</param>
		/// <returns>Entire record will be updated. A lock on the record will be in place until close or close dal.</returns>
		public BtrStatus SaveAndLockMulti(XAIDDef commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.binaryLockBias);
		}

		/// <summary>
		/// Saves changes made to the specified XAIDDef object.
		/// </summary>
		/// <param name="commonObject">Specifies the object to save.</param>
		/// <param name="keyNumber">
		/// Specifies the keyNumber that is needed to locate a previous record.
		/// If record is new, Entire record will be updated.
		/// If record is old, only the fields sent will be updated.
		/// </param>
		/// <returns>Record will be locked until close or close dal.</returns>
		public BtrStatus SaveAndLockSingle(XAIDDef commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.unaryLockBias);
		}

		#endregion

		#region Update Methods

		/// <summary>
		/// Updates the record using the specified key number.
		/// </summary>
		/// <param name="commonObject">Specifies the object containing the updated information. The keyNumber parameter is not required because you cannot
		/// update on a key number that has changed.
		/// </param>
		/// <returns>Status of operation.</returns>
		public BtrStatus Update(ref XAIDDef commonObject)
		{
			// Writes at the current position, so a read of the same record must come first. A key
			// number is not accepted because the key cannot change in an update.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.UpdateRecord();
			if (_btrStatus == BtrStatus.Ok)
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			return _btrStatus;
		}

		#endregion

		#region Save Methods (Private)

		private BtrStatus Save(XAIDDef commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
		{
			// -1 means save without locking. Any other value besides the two lock biases is
			// rejected before anything is written.
			if (lockType != BtrOpCode.None &&
				lockType != BtrOpCode.unaryLockBias &&
				lockType != BtrOpCode.binaryLockBias)
				throw new ArgumentOutOfRangeException("lockType");

			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			// This branches on the status left by the previous call; it does no fresh lookup. Ok
			// means the preceding read positioned on the record, so it is updated in place. Any
			// other status, including one from an unrelated failure, leads to an insert.
			switch (_btrStatus)
			{
				case BtrStatus.Ok:
					//try to update
					_btrStatus = _datFile.UpdateRecord();
					break;
				// Only a newly inserted record is locked. The update path takes no lock here, and
				// keyNumber is used only by the lock calls.
				default:
					//otherwise, insert new record
					_btrStatus = _datFile.InsertRecord();
					//if insert was OK, attempt to lock the record
					if (_btrStatus == BtrStatus.Ok)
					{
						switch (lockType)
						{
							case BtrOpCode.unaryLockBias:
								//lock the single record based on position
								LockSingleRecord(ref commonObject, keyNumber);
								break;
							case BtrOpCode.binaryLockBias:
								//lock entire data file
								LockMultiRecord(ref commonObject, keyNumber);
								break;
						}
					}
					break;
			}
			return _btrStatus;
		}

		#endregion

		#region Lock Methods (Public)

		/// <summary>Locks all records within the file using the specified logical key number and segments. You must call the GetFirst, GetEqual or similar 
		/// operation prior to calling this method if the record needs to be locked for write later.</summary>
		/// <param name="commonObject">Specifies the object in which to lock all matching records based on the commonObject's key. A lock on the file will be maintained
		/// until the file is closed or until CloseFile is called.</param>
		/// <param name="keyNumber">Specifies the key number.</param>
		/// <returns>True if the matching records were locked.</returns>
		/// <exception cref="RecordLockedException">May throw this exception if the record or file is already locked.</exception>
		public bool LockMultiRecord(ref XAIDDef commonObject, short keyNumber)
		{
			// The buffer is copied back whatever the outcome, unlike the reads, which clear on
			// failure.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockMultiRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			// A lock conflict throws instead of returning false. Other failures return false with
			// the status in _btrStatus.
			if (RecordWasLocked)
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
			return _btrStatus == BtrStatus.Ok;
		}

		/// <summary>Locks the record within the file using the specified logical key number and segments. You must call the GetFirst, GetEqual or similar 
		/// operation prior to calling this method if the record needs to be locked for write later. The lock will only allow a single record to be updated.</summary>
		/// <param name="commonObject">Specifies the object in which to lock the record. A lock on the record will be maintained until it is updated (Update) or until close.</param>
		/// <param name="keyNumber">Specifies the key number.</param>
		/// <returns>True if the record was locked.</returns>
		/// <exception cref="RecordLockedException">May throw this exception if the record or file is already locked.</exception>
		public bool LockSingleRecord(ref XAIDDef commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockSingleRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			// Same rule as the multi-record lock: a conflict throws, and other failures return
			// false.
			if (RecordWasLocked)
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
			return _btrStatus == BtrStatus.Ok;
		}

		#endregion
	}
}
