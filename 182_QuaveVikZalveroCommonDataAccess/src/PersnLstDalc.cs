namespace QuaveVik.Zalvero.Common.DataAccess
{
	using System.Collections.Generic;
	using System;
	using QuaveVik.Zalvero.Common.Enumerations;
	using QuaveVik.Zalvero.Common.Objects;

	/// <summary>
	/// Object class for PersnLst
	/// </summary>
	public class PersnLstDALC : _BaseDALC
	{

		#region public functions
		/// <summary>
		/// This constructor opens no file, so OpenFile has to succeed before any record call.
		/// </summary>
		public PersnLstDALC()
		{
		}

		/// <summary>
		/// Opens the file at once. FILE_NOT_FOUND becomes FileNotFoundException and any other
		/// status except OK becomes IOException carrying the status, so a constructed object always
		/// has an open file.
		/// </summary>
		public PersnLstDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.EXCLUSIVE, int cacheTimeout = -1, string systemId = " ")
		{
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
			switch (_btrStatus) {
				case BtrStatus.OK:
					break;
				case BtrStatus.FILE_NOT_FOUND:
					throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);
				default:
					throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
			}
		}

		public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.EXCLUSIVE, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
		{
			_btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, 279, 283, -1, 16, 290, 24, -1);
			return _btrStatus;
		}

		/// <summary>
		/// This method checks for the existance of the record.
		/// </summary>
		/// <param name="commonObject"></param>
		/// <param name="keyNumber"></param>
		public bool Exists(ref PersnLst commonObject, short keyNumber = 0)
		{
			return Get(ref commonObject, keyNumber);
		}

		/// <summary>
		/// This method returns record based on where the record currently resides
		/// </summary>
		/// <param name="commonObject"></param>
		/// <param name="keyNumber"></param>
		public bool Get(ref PersnLst commonObject, short keyNumber = 0)
		{
			// Any status other than OK, whether not found or an I/O error, comes back as false.
			return this.GetEqual(ref commonObject, keyNumber) == BtrStatus.OK;
		}

		/// <summary>
		/// This method gets the equal record based on the current keyed position.
		/// </summary>
		/// <param name="commonObject"></param>
		/// <param name="keyNumber"></param>
		public BtrStatus GetEqual(ref PersnLst commonObject, short keyNumber = 0)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GET_EQUAL, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Get's the first record from the file with the key path specified
		/// </summary>
		/// <param name="commonObject"></param>
		/// <param name="keyNumber"></param>
		/// <returns></returns>
		public BtrStatus GetFirst(ref PersnLst commonObject, short keyNumber = 0)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GET_FIRST, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Get's the greater record from the file with the key path specified
		/// </summary>
		/// <param name="commonObject"></param>
		/// <param name="keyNumber"></param>
		/// <returns></returns>
		public BtrStatus GetGreater(ref PersnLst commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GET_GREATER, ref commonObject, keyNumber);
		}

		/// <summary>
		///  Gets the greater than or equal record from the file with the key path specified
		/// </summary>
		/// <param name="commonObject"></param>
		/// <param name="keyNumber"></param>
		/// <returns></returns>
		public BtrStatus GetGreaterOrEqual(ref PersnLst commonObject, short keyNumber = 0)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GET_GREATER_OR_EQUAL, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Get's the Last record from the file with the key path specified
		/// </summary>
		/// <param name="commonObject"></param>
		/// <param name="keyNumber"></param>
		/// <returns></returns>
		public BtrStatus GetLast(ref PersnLst commonObject, short keyNumber = 0)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GET_LAST, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Get's the less record from the file with the key path specified
		/// </summary>
		/// <param name="commonObject"></param>
		/// <param name="keyNumber"></param>
		/// <returns></returns>
		public BtrStatus GetLess(ref PersnLst commonObject, short keyNumber = 0)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GET_LESS, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Gets the less than or equal record from the file with the key path specified
		/// </summary>
		/// <param name="commonObject"></param>
		/// <param name="keyNumber"></param>
		/// <returns></returns>
		public BtrStatus GetLessOrEqual(ref PersnLst commonObject, short keyNumber = 0)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GET_LESS_OR_EQUAL, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Returns a collection of objects containing the records that match the commonObject parameter.
		/// </summary>
		/// <param name="commonObject">If not null, contains the values of the record to retrieve. The key specified by the KeyNumber parameter must contain a non-empty value or an exception will be thrown. If null, all records are returned.</param>
		/// <param name="keyNumber">The key to use for the retrieval operation.</param>
		/// <returns>A collection of objects containing the records that match the criteria. If a record doesn't exist, the method will exit silently.</returns>
		public List<PersnLst> GetList(PersnLst commonObject, short keyNumber)
		{
			// -1 means every record in key 0 order. Below -1 throws, and non-negative keys need a
			// commonObject to match against.
			if (keyNumber < -1)
				throw new ArgumentOutOfRangeException("keyNumber");
			List<PersnLst> commonObjects = new System.Collections.Generic.List<PersnLst>();

			bool moveNextRecord = true;             // determines whether we get the next record after the data is processed.

			if (keyNumber == -1) {
				// Start at the first record of the file since they didn't specify a key number to work with.
				_btrStatus = _datFile.GetFirst(0);
			} else {
				if (commonObject == null)
					throw new ArgumentNullException("commonObject");
				// start at the key match for the specified object
				_datFile.Record.ValueRaw = commonObject.tRecBuffer;
				// Positions at the first record whose key is greater than or equal to the searched
				// value. Later records follow in key order, so the first one that fails to match
				// ends the list.
				_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
			}

			// If all records are requested or we have been able to position ourselves at a matching record ...
			while ((_btrStatus == BtrStatus.OK) && (moveNextRecord == true)) {
				using (PersnLst workingCommonObject = new PersnLst()) {
					// load up the object with the record data
					workingCommonObject.tRecBuffer = _datFile.Record.ValueRaw;
					switch (keyNumber) {
						// We're after 'all' the records, no extra key matching required.
						case -1:
							commonObjects.Add(GetRecordData());
							break;
						// We're checking the "PersonNumKey" key for value in commonObject.
						case 0:
							// The match ignores surrounding spaces and case. For example, a stored
							// PersonNum "AB  " matches a search value " ab".
							if (workingCommonObject.PersonNum.Trim().ToUpper() == commonObject.PersonNum.Trim().ToUpper()) {
								commonObjects.Add(GetRecordData());
							} else {
								// Stopping here leaves the search value out of the next read, so a
								// run of equal keys is returned as one list, and an empty list
								// means no match.
								moveNextRecord = false;
							}
							break;
						// We're checking the "ForSSNKey" key for value in commonObject.
						case 1:
							if (workingCommonObject.ForSSN.Trim().ToUpper() == commonObject.ForSSN.Trim().ToUpper()) {
								commonObjects.Add(GetRecordData());
							} else {
								moveNextRecord = false;
							}
							break;
						// We're checking the "SSNKey" key for value in commonObject.
						case 2:
							if (workingCommonObject.SSN.Trim().ToUpper() == commonObject.SSN.Trim().ToUpper()) {
								commonObjects.Add(GetRecordData());
							} else {
								moveNextRecord = false;
							}
							break;
						default:
							throw new System.ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
					}
				}

				// If all records are requested, then we want to move to the next record ...
				if (keyNumber == -1) {
					// Key 0 is used because the scan began with GetFirst(0), and stepping on
					// another key would change the order mid-scan.
					_btrStatus = _datFile.GetNext(0);
				} else {
					// ... otherwise, just continue checking the specified key.
					_btrStatus = _datFile.GetNext(keyNumber);
				}
			}
			return commonObjects;
		}

		/// <summary>
		/// Get's the next record from the file with the key path specified
		/// </summary>
		/// <param name="commonObject"></param>
		/// <param name="keyNumber"></param>
		/// <returns></returns>
		public BtrStatus GetNext(ref PersnLst commonObject, short keyNumber = 0)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GET_NEXT, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Get's the previous record from the file with the key path specified
		/// </summary>
		/// <param name="commonObject"></param>
		/// <param name="keyNumber"></param>
		/// <returns></returns>
		public BtrStatus GetPrevious(ref PersnLst commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GET_PREVIOUS, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Get's bookmarked (saved) record from the btrieve file
		/// </summary>
		/// <param name="commonObject"></param>
		/// <returns></returns>
		public BtrStatus GoToBookMark(ref PersnLst commonObject)
		{
			// Without a saved bookmark the object is left untouched and POSITION_NOT_SAVED is
			// returned.
			if (_datFile.BookmarkIsSet) {
				// The read uses the key path saved with the bookmark, so later GetNext and
				// GetPrevious calls continue along that key.
				_btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
				if (_btrStatus == BtrStatus.OK) {
					commonObject.tRecBuffer = _datFile.Record.ValueRaw;
				} else {
					commonObject.tClearRec();
				}
				return _btrStatus;
			}
			_btrStatus = BtrStatus.POSITION_NOT_SAVED;
			return _btrStatus;
		}

		/// <summary>
		/// Step First the the record from the btrieve file
		/// </summary>
		/// <param name="commonObject"></param>
		/// <returns></returns>
		public BtrStatus StepFirst(ref PersnLst commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.STEP_FIRST, ref commonObject);
		}

		/// <summary>
		/// Step Last the the record from the btrieve file
		/// </summary>
		/// <param name="commonObject"></param>
		/// <returns></returns>
		public BtrStatus StepLast(ref PersnLst commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.STEP_LAST, ref commonObject);
		}

		/// <summary>
		/// Step Next the the record from the btrieve file
		/// </summary>
		/// <param name="commonObject"></param>
		/// <returns></returns>
		public BtrStatus StepNext(ref PersnLst commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.STEP_NEXT, ref commonObject);
		}

		/// <summary>
		/// Step Previous the the record from the btrieve file
		/// </summary>
		/// <param name="commonObject"></param>
		/// <returns></returns>
		public BtrStatus StepPrevious(ref PersnLst commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.STEP_PREVIOUS, ref commonObject);
		}
		#endregion

		#region Private Functions
		/// <summary>
		/// Returns a CommonObject.PersnLst object filled with the values of the current record in _datFile.
		/// </summary>
		/// <returns></returns>
		private PersnLst GetRecordData()
		{
			PersnLst commonObject = new PersnLst();
			// load up the object with the record data
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			return commonObject;
		}

		/// <summary>
		/// This is the generic function used to make all of the above GetXXX calls.
		/// </summary>
		/// <param name="operation"></param>
		/// <param name="commonObject"></param>
		/// <param name="keyNumber"></param>
		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref PersnLst commonObject, short keyNumber = 0)
		{
			// The caller's buffer is loaded first because the keyed reads take their search value
			// from the current record buffer. The step operations read in file order and ignore
			// keyNumber.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			switch (operation) {
				case BtrOpCode.GET_EQUAL:
					_btrStatus = _datFile.GetEqual(keyNumber);
					break;
				case BtrOpCode.GET_FIRST:
					_btrStatus = _datFile.GetFirst(keyNumber);
					break;
				case BtrOpCode.GET_GREATER:
					_btrStatus = _datFile.GetGreater(keyNumber);
					break;
				case BtrOpCode.GET_GREATER_OR_EQUAL:
					_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
					break;
				case BtrOpCode.GET_LAST:
					_btrStatus = _datFile.GetLast(keyNumber);
					break;
				case BtrOpCode.GET_LESS:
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
			}
			// After a miss the caller's object is cleared, not left holding the search values, so
			// it cannot be reused as a search key without being filled again.
			if (_btrStatus == BtrStatus.OK) {
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			} else {
				commonObject.tClearRec();
			}
			return _btrStatus;
		}
		#endregion

		#region Insert Update Save Functions
		/// <summary>
		/// This method check to see if the item exists and if it does deletes it.
		/// </summary>
		/// <param name="commonObject"></param>
		/// <param name="keyNumber"></param>
		public bool Delete(PersnLst commonObject, short keyNumber = 0)
		{
			// Exists reads the record with GetEqual first, so the record deleted is the one
			// matched on keyNumber. On a miss commonObject is cleared and false is returned.
			if (this.Exists(ref commonObject, keyNumber)) {
				_btrStatus = this.DeleteLast();
				if (_btrStatus == BtrStatus.OK) {
					return true;
				} else {
					return false;
				}
			} else {
				return false;
			}
		}

		/// <summary>
		/// This method inserts a record into the table.
		/// </summary>
		/// <param name="commonObject"></param>
		public BtrStatus Insert(ref PersnLst commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// On success the buffer is copied back so the caller holds the record as the file now
			// stores it. On failure the caller's values stay as they were.
			_btrStatus = _datFile.InsertRecord();
			if (_btrStatus == BtrStatus.OK) {
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}

			return _btrStatus;
		}

		/// <summary>
		/// This method check to see if the item exists and if it does update it and if it doesn't insert it.
		/// </summary>
		/// <param name="commonObject"></param>
		/// <param name="keyNumber"></param>
		public bool InsertOrUpdate(PersnLst commonObject, short keyNumber = 0)
		{
			PersnLst workingCommonObject = new PersnLst();
			// The copy is taken before Exists runs. Exists overwrites commonObject with the stored
			// record, or clears it on a miss, and the caller's values are what must be written.
			workingCommonObject.tRecBuffer = commonObject.tRecBuffer;
			// On a hit, Exists has just read the matching record with GetEqual, and Update writes
			// over the record that was read.
			if (this.Exists(ref commonObject, keyNumber)) {
				return this.Update(ref workingCommonObject) == BtrStatus.OK;
			} else {
				return this.Insert(ref workingCommonObject) == BtrStatus.OK;
			}
		}

		/// <summary>
		/// This method saves the record with a multi lock attached
		/// </summary>
		/// <param name="commonObject"></param>
		public BtrStatus SaveAndLockMulti(PersnLst commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.MULTI_LOCK);
		}

		/// <summary>
		/// This method saves the record with a single lock attached
		/// </summary>
		/// <param name="commonObject"></param>
		public BtrStatus SaveAndLockSingle(PersnLst commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.SINGLE_LOCK);
		}

		/// <summary>
		/// This method updates a record.
		/// </summary>
		/// <param name="commonObject"></param>
		public BtrStatus Update(ref PersnLst commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// Update acts on the record last read, so a Get or Exists on the same record has to
			// come first.
			_btrStatus = _datFile.UpdateRecord(-1);
			if (_btrStatus == BtrStatus.OK) {
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			return _btrStatus;
		}

		/// <summary>
		/// This method looks at the save settings and saves the record according to the options set
		/// </summary>
		/// <param name="commonObject"></param>
		private BtrStatus Save(PersnLst commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.NONE)
		{
			// Only NONE, SINGLE_LOCK and MULTI_LOCK are accepted.
			if (lockType != BtrOpCode.NONE && lockType != BtrOpCode.SINGLE_LOCK && lockType != BtrOpCode.MULTI_LOCK)
				throw new ArgumentOutOfRangeException("lockType");
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// The choice between update and insert rests on the status left by the previous
			// operation on this instance. A preceding successful read leads to an update; a miss
			// or error leads to an insert.
			if (_btrStatus == BtrStatus.OK) {
				_btrStatus = _datFile.UpdateRecord(-1);
			} else {
				_btrStatus = _datFile.InsertRecord();
				// Locking happens only after a successful insert; the update path takes no lock. A
				// lock conflict throws RecordLockedException even though the insert has already
				// succeeded.
				if (_btrStatus == BtrStatus.OK) {
					switch (lockType) {
						case BtrOpCode.SINGLE_LOCK:
							this.LockSingleRecord(ref commonObject, keyNumber);
							break;
						case BtrOpCode.MULTI_LOCK:
							this.LockMultiRecord(ref commonObject, keyNumber);
							break;
						default:
							break;
					}
				}
			}
			return _btrStatus;
		}
		#endregion

		#region Locking Functions
		/// <summary>
		/// This method locks the current record
		/// </summary>
		/// <param name="commonObject"></param>
		public bool LockMultiRecord(ref PersnLst commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockMultiRecord(keyNumber);
			// The buffer is copied back whatever the status, unlike the Get methods, which clear
			// the object on failure.
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			// A lock conflict reported by the base class is raised as an exception, while other
			// failures come back only as false.
			if (base.RecordWasLocked)
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			return _btrStatus == BtrStatus.OK;
		}

		/// <summary>
		/// This method locks the current record
		/// </summary>
		/// <param name="commonObject"></param>
		public bool LockSingleRecord(ref PersnLst commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockSingleRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			if (base.RecordWasLocked)
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			return _btrStatus == BtrStatus.OK;
		}
		#endregion
	}

}
