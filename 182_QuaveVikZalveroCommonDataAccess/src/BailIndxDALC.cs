using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess {
	/// <summary>
	/// Data access for BailIndx records. Every operation works on one shared record buffer and one
	/// file position, and stores its result in _btrStatus, so calls made on one instance depend on
	/// each other.
	/// </summary>
	public class BailIndxDALC : _BaseDALC {
		/// <summary>
		/// Constructor for BailIndxDALC
		/// </summary>
		public BailIndxDALC() {
		}

		/// <summary>
		/// Constructor that accepts DatFileName
		/// </summary>
		/// <param name="datFileName">DatFileName to initialize for instance</param>
		/// <param name="userId">Optional user id to use with btrieve</param>
		/// <param name="enableTimestamp">Optional enable timestamping on updates and added</param>
		/// <param name="accessMode">By default, this object will open the database file with NormalUnlocked operation</param>
		/// <param name="cacheTimeout">If the cache should be refreshed, provide the cache timeout here.</param>
		/// <param name="systemId">Optional can be used to specify the primary system id attributed to the users creation or updating of records</param>
		public BailIndxDALC(String datFileName, String userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, String systemId = " ") {
			// OpenFile sets _btrStatus, which the switch reads. Construction only completes when
			// the open status is Ok.
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
			switch (_btrStatus) {
				case BtrStatus.Ok:
					break;

				// Singled out so callers can catch FileNotFoundException apart from other open
				// failures.
				case BtrStatus.FileNotFound:
					throw new FileNotFoundException("Could not find DAT file.", datFileName);

				default:
					throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
			}
		}

		#region Utility Methods

		/// <summary>
		/// Opens the specified dat file
		/// </summary>
		/// <param name="datFileName">DatFileName to initialize for instance</param>
		/// <param name="accessMode">By default, this object will open the database file with NormalUnlocked operation</param>
		/// <param name="cacheTimeout">If the cache should be refreshed, provide the cache timeout here.</param>
		/// <param name="enableTimestamp">Optional enable timestamping on updates and added</param>
		/// <param name="userId">Optional user id to use with btrieve</param>
		/// <param name="systemId">Optional can be used to specify the primary system id attributed to the users creation or updating of records</param>
		/// <returns>BtrStatus result of operation</returns>
		public BtrStatus OpenFile(String datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, String userId = " ", String systemId = " ") {
			// The status is stored as well as returned so the constructor can test it.
			_btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, -1, -1, -1, -1);
			return _btrStatus;
		}

		/// <summary>
		/// Simply checks for record existence.  We will use a GetEqual operation by default and check
		/// the result of the operation to determine existence.
		/// </summary>
		/// <param name="commonObject">BailIndx instance used for reference</param>
		/// <param name="keyNumber">Key to use for search</param>
		/// <returns>True if found, otherwise False</returns>
		public bool Exists(ref BailIndx commonObject, short keyNumber = 0) {
			// This is the same lookup as Get. Even as a pure existence check, it repositions the
			// file and overwrites or clears commonObject.
			return Get(ref commonObject, keyNumber);
		}

		/// <summary>
		/// Uses GetEqual Method to find the specific record
		/// </summary>
		/// <param name="commonObject">BailIndx instance used for reference</param>
		/// <param name="keyNumber">Key to use for search</param>
		/// <returns>True if the GetEqual operation returns BtrStatus.Ok, otherwise False</returns>
		public bool Get(ref BailIndx commonObject, short keyNumber = 0) {
			return GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok;
		}

		/// <summary>
		/// Returns record with key equal to object.
		/// </summary>
		/// <param name="commonObject">BailIndx instance used for reference and holding the found information.</param>
		/// <param name="keyNumber">Key to use for search</param>
		/// <returns>BtrStatus result of the operation</returns>
		public BtrStatus GetEqual(ref BailIndx commonObject, short keyNumber = 0) {
			return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Returns first record in database, based on key specified.
		/// </summary>
		/// <param name="commonObject">BailIndx instance used for reference and holding the found information.</param>
		/// <param name="keyNumber">Key to use for search</param>
		/// <returns>BtrStatus result of the operation</returns>
		public BtrStatus GetFirst(ref BailIndx commonObject, short keyNumber = 0) {
			return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Returns record greater than the key specified in the object
		/// </summary>
		/// <param name="commonObject">BailIndx instance used for reference and holding the found information.</param>
		/// <param name="keyNumber">Key to use for search</param>
		/// <returns>BtrStatus result of the operation</returns>
		public BtrStatus GetGreater(ref BailIndx commonObject, short keyNumber = 0) {
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Returns records greater than or equal to the object (based on key specified).
		/// </summary>
		/// <param name="commonObject">BailIndx instance used for reference and holding the found information.</param>
		/// <param name="keyNumber">Key to use for search</param>
		/// <returns>BtrStatus result of the operation</returns>
		public BtrStatus GetGreaterOrEqual(ref BailIndx commonObject, short keyNumber = 0) {
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Returns last record (based on key specified)
		/// </summary>
		/// <param name="commonObject">BailIndx instance used for reference and holding the found information.</param>
		/// <param name="keyNumber">Key to use for search</param>
		/// <returns>BtrStatus result of the operation</returns>
		public BtrStatus GetLast(ref BailIndx commonObject, short keyNumber = 0) {
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Returns record less than the object (based on key specified)
		/// </summary>
		/// <param name="commonObject">BailIndx instance used for reference and holding the found information.</param>
		/// <param name="keyNumber">Key to use for search</param>
		/// <returns>BtrStatus result of the operation</returns>
		public BtrStatus GetLess(ref BailIndx commonObject, short keyNumber = 0) {
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Returns record less than or equal to the object (based on key specified)
		/// </summary>
		/// <param name="commonObject">BailIndx instance used for reference and holding the found information.</param>
		/// <param name="keyNumber">Key to use for search</param>
		/// <returns>BtrStatus result of the operation</returns>
		public BtrStatus GetLessOrEqual(ref BailIndx commonObject, short keyNumber = 0) {
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Returns all records that match the given key provided.
		/// Passing '-1' for KeyNumber will return All Records.
		/// </summary>
		/// <param name="commonObject">Object used for comparing and containing returned values</param>
		/// <param name="keyNumber">Key number to use for the search</param>
		/// <returns>List of objects of found records</returns>
		public List<BailIndx> GetList(BailIndx commonObject, Int16 keyNumber) {
			// -1 is the only negative value allowed, and it means every record.
			if (keyNumber < -1) {
				throw new ArgumentOutOfRangeException("keyNumber");
			}

			// Create a list of bail index objects for use when returning the list
			List<BailIndx> dataRowList = new List<BailIndx>();
			Boolean keysAreEqual = true;

			// We are requesting all records here
			if (keyNumber == -1) {
				// The all-records walk follows key 0 order and never reads commonObject, so
				// commonObject may be null here.
				_btrStatus = _datFile.GetFirst(0);
			}
			// Otherwise, we are requesting from the provided keyNumber and object
			else {
				if (commonObject == null) {
					throw new ArgumentNullException("commonObject");
				}

				// The buffer carries the search key value, so GetGreaterOrEqual lands on the first
				// record whose key is at or after it.
				_datFile.Record.ValueRaw = commonObject.tRecBuffer; // Set the record data to the buffer from the current object
				_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
			}

			// Keep looping while status is Success and the keys are equal
			while (_btrStatus == BtrStatus.Ok && keysAreEqual) {
				// Get an object to test against
				using (BailIndx testObject = new BailIndx()) {
					// Holds the current record so its key field can be compared with the search
					// object.
					testObject.tRecBuffer = _datFile.Record.ValueRaw; // Set the record data to the buffer

					// Key fields are compared trimmed and case-insensitive, and the walk stops at
					// the first record that differs. This relies on key order keeping equal values
					// together. For example, searching key 1 for "ab12" collects "AB12 " and
					// "ab12", then stops at "AB13".
					switch (keyNumber) {
						case -1:
							dataRowList.Add(GetRecordData());
							break;

						case 0:
							if (testObject.BailRecordIndexID.Trim().ToUpper() == commonObject.BailRecordIndexID.Trim().ToUpper()) {
								dataRowList.Add(GetRecordData());
							}
							else {
								keysAreEqual = false;
							}
							break;

						case 1:
							if (testObject.CaseNumberIndex.Trim().ToUpper() == commonObject.CaseNumberIndex.Trim().ToUpper()) {
								dataRowList.Add(GetRecordData());
							}
							else {
								keysAreEqual = false;
							}
							break;

						case 2:
							if (testObject.BailIndexID.Trim().ToUpper() == commonObject.BailIndexID.Trim().ToUpper()) {
								dataRowList.Add(GetRecordData());
							}
							else {
								keysAreEqual = false;
							}
							break;

						// Key numbers above 2 only throw once a record is found. If the first
						// positioning fails, an empty list is returned without error.
						default:
							throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
					}
				}

				// Get Next with applicable key passed in and record data
				if (keyNumber == -1) {
					// The walk continues on the same key that positioned it, which keeps matching
					// records contiguous.
					_btrStatus = _datFile.GetNext(0);
				}
				else {
					_btrStatus = _datFile.GetNext(keyNumber);
				}
			}

			// The list is empty when nothing matched, and _btrStatus holds the status that ended
			// the walk.
			return dataRowList;
		}

		/// <summary>
		/// Returns next record based on the object provided and key number
		/// </summary>
		/// <param name="commonObject">BailIndx instance used for reference and holding the found information.</param>
		/// <param name="keyNumber">Key to use for search</param>
		/// <returns>BtrStatus result of the operation</returns>
		public BtrStatus GetNext(ref BailIndx commonObject, short keyNumber = 0) {
			return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Returns previous record based on the object provided and key number
		/// </summary>
		/// <param name="commonObject">BailIndx instance used for reference and holding the found information.</param>
		/// <param name="keyNumber">Key to use for search</param>
		/// <returns>BtrStatus result of the operation</returns>
		public BtrStatus GetPrevious(ref BailIndx commonObject, short keyNumber = 0) {
			return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Go to the previously bookmarked record using the current object provided
		/// </summary>
		/// <param name="commonObject">BailIndx instance used for reference and holding the found information.</param>
		/// <returns>BtrStatus result of the operation</returns>
		public BtrStatus GoToBookMark(ref BailIndx commonObject) {
			// Reposition to the bookmarked record as long as a previous bookmark has been saved.
			if (_datFile.BookmarkIsSet) {
				// GetDirect with the saved key puts the position back on that key, so GetNext and
				// GetPrevious continue from the bookmark.
				_btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

				if (_btrStatus == BtrStatus.Ok) {
					commonObject.tRecBuffer = _datFile.Record.ValueRaw;
				}
				else {
					commonObject.tClearRec();
				}
			}
			else {
				// Without a saved bookmark, neither the file nor commonObject is touched, and this
				// status reports it.
				_btrStatus = BtrStatus.KeyOrPositionMismatch;
			}

			return _btrStatus;
		}

		/// <summary>
		/// Finds first record in physical order
		/// </summary>
		/// <param name="commonObject">BailIndx instance used for reference and holding the found information.</param>
		/// <returns>BtrStatus result of the operation</returns>
		public BtrStatus StepFirst(ref BailIndx commonObject) {
			// Step operations ignore keys and follow physical order, which need not match any key
			// order.
			return ExecuteBtrieveGetOperation(BtrOpCode.GetFirstRecordByPhysicalSequenceInDatFile, ref commonObject);
		}

		/// <summary>
		/// Finds last record in physical order
		/// </summary>
		/// <param name="commonObject">BailIndx instance used for reference and holding the found information.</param>
		/// <returns>BtrStatus result of the operation</returns>
		public BtrStatus StepLast(ref BailIndx commonObject) {
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLastRecordByPhysicalSequenceInDatFile, ref commonObject);
		}

		/// <summary>
		/// Finds next record in physical order
		/// </summary>
		/// <param name="commonObject">BailIndx instance used for reference and holding the found information.</param>
		/// <returns>BtrStatus result of the operation</returns>
		public BtrStatus StepNext(ref BailIndx commonObject) {
			return ExecuteBtrieveGetOperation(BtrOpCode.GetNextRecordByPhysicalSequenceInDatFile, ref commonObject);
		}

		/// <summary>
		/// Finds previous record in physical order
		/// </summary>
		/// <param name="commonObject">BailIndx instance used for reference and holding the found information.</param>
		/// <returns>BtrStatus result of the operation</returns>
		public BtrStatus StepPrevious(ref BailIndx commonObject) {
			return ExecuteBtrieveGetOperation(BtrOpCode.GetPreviousRecordByPhysicalSequenceInDatFile, ref commonObject);
		}

		/// <summary>
		/// Gets the data record out of the dat file.
		/// </summary>
		/// <returns>BailIndx instance</returns>
		private BailIndx GetRecordData() {
			BailIndx obj = new BailIndx();
			obj.tRecBuffer = _datFile.Record.ValueRaw;
			return obj;
		}

		/// <summary>
		/// Executes a Btrieve Get operation and parses returned data into given object (by reference)
		/// </summary>
		/// <param name="operation">operation to execute</param>
		/// <param name="commonObject">object to populate</param>
		/// <param name="keyNumber">key number to use</param>
		/// <returns>status from executed operation</returns>
		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref BailIndx commonObject, short keyNumber = 0) {
			// The object's buffer is loaded first because keyed lookups take their key value from
			// it.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			switch (operation) {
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

				case BtrOpCode.GetFirstRecordByPhysicalSequenceInDatFile:
					_btrStatus = _datFile.StepFirst();
					break;

				case BtrOpCode.GetLastRecordByPhysicalSequenceInDatFile:
					_btrStatus = _datFile.StepLast();
					break;

				case BtrOpCode.GetNextRecordByPhysicalSequenceInDatFile:
					_btrStatus = _datFile.StepNext();
					break;

				case BtrOpCode.GetPreviousRecordByPhysicalSequenceInDatFile:
					_btrStatus = _datFile.StepPrevious();
					break;
			}

			if (_btrStatus == BtrStatus.Ok) {
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			else {
				// Clearing on failure means a caller never sees a stale record after a miss.
				commonObject.tClearRec();
			}

			return _btrStatus;
		}

		/// <summary>
		/// Function will only delete records if they currently exist
		/// </summary>
		/// <param name="commonObject">BailIndx instance to check for existence and delete</param>
		/// <param name="keyNumber">Key to use for search</param>
		/// <returns>True == Successfully deleted record, otherwise False</returns>
		public bool Delete(BailIndx commonObject, short keyNumber = 0) {
			// Exists both confirms the record and positions the file on it, and DeleteLast removes
			// that current record. No call may move the position between them. The caller's object
			// is overwritten with the stored record, or cleared when none matches.
			if (Exists(ref commonObject, keyNumber)) {
				_btrStatus = DeleteLast();
				if (_btrStatus == BtrStatus.Ok) {
					return true;
				}

				return false;
			}

			return false;
		}

		/// <summary>
		/// Performs an update first.  If the BailIndx instance doesn't exist, it will be inserted in the database.
		/// </summary>
		/// <param name="commonObject">BailIndx instance to check for existence and update or add</param>
		/// <param name="keyNumber">Key to use for search</param>
		/// <returns>True == Successful update or add, otherwise False</returns>
		public bool InsertOrUpdate(BailIndx commonObject, short keyNumber = 0) {
			// Need a disconnected variable here to make sure we don't modify the instance used to locate existence
			BailIndx pInfo = new BailIndx();
			// Filled before Exists, which overwrites or clears commonObject, so the write uses the
			// values the caller supplied.
			pInfo.tRecBuffer = commonObject.tRecBuffer;

			if (Exists(ref commonObject, keyNumber)) {
				// Update rewrites the record Exists has just positioned on.
				return Update(ref pInfo) == BtrStatus.Ok ? true : false;
			}

			return Insert(ref pInfo) == BtrStatus.Ok ? true : false;
		}

		/// <summary>
		/// Inserts record in the database.
		/// </summary>
		/// <param name="commonObject">BailIndx instance to insert into the database</param>
		/// <returns>BtrStatus of the operation</returns>
		public BtrStatus Insert(ref BailIndx commonObject) {
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.InsertRecord();

			if (_btrStatus == BtrStatus.Ok) {
				// The object takes the buffer back so any change the insert made to it is visible
				// to the caller.
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			return _btrStatus;
		}

		/// <summary>
		/// Performs an update with automatic lock.  The SaveID and SaveTime will be updated for this record.
		/// </summary>
		/// <param name="commonObject">BailIndx instance used to find the existence of this record and to update if needed.</param>
		/// <param name="keyNumber">Key number to use when finding the record</param>
		/// <returns>BtrStatus of the operation</returns>
		public BtrStatus SaveAndLockMulti(BailIndx commonObject, short keyNumber = 0) {
			return Save(commonObject, keyNumber, BtrOpCode.LockMultiRecord);
		}

		/// <summary>
		/// Performs an update with automatic lock.  The SaveID and SaveTime will be updated for this record.
		/// </summary>
		/// <param name="commonObject">BailIndx instance used to find the existence of this record and to update if needed.</param>
		/// <param name="keyNumber">Key number to use when finding the record</param>
		/// <returns>BtrStatus of the operation</returns>
		public BtrStatus SaveAndLockSingle(BailIndx commonObject, short keyNumber = 0) {
			return Save(commonObject, keyNumber, BtrOpCode.LockSingleRecord);
		}

		/// <summary>
		/// Updates the previously read record (using record buffer)
		/// </summary>
		/// <param name="commonObject">Object to obtain previously read from using recordbuffer</param>
		/// <returns>BtrStatus of operation</returns>
		public BtrStatus Update(ref BailIndx commonObject) {
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// This works on the current record, so the record must have been read or locked on
			// this instance first.
			_btrStatus = _datFile.UpdateRecord(-1);

			if (_btrStatus == BtrStatus.Ok) {
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			return _btrStatus;
		}

		/// <summary>
		/// Performs the required, set or update function
		/// </summary>
		/// <param name="commonObject">BailIndx instance to use when updating the record</param>
		/// <param name="keyNumber">key number to use when finding the record</param>
		/// <param name="lockType">Type of lock to use (passed in)</param>
		private BtrStatus Save(BailIndx commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.Null) {
			// Only no lock, a single-record lock or a multi-record lock is accepted.
			if (lockType != BtrOpCode.Null && lockType != BtrOpCode.LockSingleRecord && lockType != BtrOpCode.LockMultiRecord) {
				throw new ArgumentOutOfRangeException("lockType");
			}

			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// Whether to update or insert is decided by the status of the previous operation on
			// this instance, not by a lookup here. Ok from an earlier read means update, and any
			// other status means insert.
			if (_btrStatus == BtrStatus.Ok) {
				_btrStatus = _datFile.UpdateRecord(-1);
			}
			else {
				_btrStatus = _datFile.InsertRecord();
				// A lock is only tried after an insert, and the update path takes none. The
				// returned status is then the lock's status, and a lock conflict throws
				// RecordLockedException.
				if (_btrStatus == BtrStatus.Ok) {
					// Try to lock it
					switch (lockType) {
						case BtrOpCode.LockSingleRecord:
							LockSingleRecord(ref commonObject, keyNumber);
							break;

						case BtrOpCode.LockMultiRecord:
							LockMultiRecord(ref commonObject, keyNumber);
							break;
					}
				}
			}

			return _btrStatus;
		}

		/// <summary>
		/// Finds the specific record and locks it with a multiple record lock.
		/// </summary>
		/// <param name="commonObject">BailIndx instance used for reference</param>
		/// <param name="keyNumber">Key to use for search</param>
		/// <returns>True == lock successfully acquired, else False</returns>
		public bool LockMultiRecord(ref BailIndx commonObject, short keyNumber) {
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockMultiRecord(keyNumber);
			// The buffer is copied back even when locking fails, unlike the Get methods, which
			// clear the object.
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			// When RecordWasLocked is set, an exception is thrown instead of returning false.
			// Other failures return false.
			if (RecordWasLocked) {
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}

			return _btrStatus == BtrStatus.Ok;
		}

		/// <summary>
		/// Finds the specific record and locks it with a single record lock.
		/// </summary>
		/// <param name="commonObject">BailIndx instance used for reference</param>
		/// <param name="keyNumber">Key to use for search</param>
		/// <returns>True == lock successfully acquired, else False</returns>
		public bool LockSingleRecord(ref BailIndx commonObject, short keyNumber) {
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockSingleRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			if (RecordWasLocked) {
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}

			return _btrStatus == BtrStatus.Ok;
		}

		#endregion
	}
}
