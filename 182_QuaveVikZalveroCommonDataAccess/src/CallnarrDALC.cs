using System;
using System.IO;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess {
	// ReSharper disable once InconsistentNaming
	/// <summary>Data Access Layer Component for class - Callnarr</summary>
	public class CallnarrDALC : _BaseDALC {
		#region Public Constructor Methods
		/// <summary>Initializes a new instance of the <see cref="CallnarrDALC"/> class.</summary>
		public CallnarrDALC() { }

		// One Step Constructor
		/// <summary>Initializes a new instance of the <see cref="CallnarrDALC"/> class and then open the DAT file.</summary>
		/// <param name="datFileName">Name of the DAT</param>
		/// <param name="userId"></param>
		/// <param name="enableTimestamp">if set to <c>true</c> [enable timestamp].</param>
		/// <param name="accessMode">The access mode.</param>
		/// <param name="cacheTimeout">The [re]cache timeout.</param>
		/// <param name="systemId"></param>
		/// <exception cref="BtrieveException">Is thrown on an error accessing file</exception>
		/// <exception cref="FileNotFoundException">Is thrown when unable to open the file specified</exception>
		/// <exception cref="IOException">Is thrown when unable to open the file specified - unknown failure.</exception>
		public CallnarrDALC(string datFileName,string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ") {
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
			// The status from opening is turned into exceptions so that a constructed instance
			// always has an open file. A missing file raises FileNotFoundException; any other
			// non-NoError status raises IOException carrying the status.
			switch (_btrStatus) {
				case BtrStatus.NoError:
					break;
				case BtrStatus.FileNotFound:
					throw new FileNotFoundException(@"Could not find DAT file.", datFileName);
				default:
		            throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
			}
		}
		#endregion

		// Open file to access data in the table
		/// <summary>Opens the file.</summary>
		/// <param name="datFileName">Name of the DAT</param>
		/// <param name="accessMode">The access mode.</param>
		/// <param name="cacheTimeout">The [re]cache timeout.</param>
		/// <param name="enableTimestamp"></param>
		/// <param name="userId"></param>
		/// <param name="systemId"></param>
		/// <returns>Status of the operation</returns>
		public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")  {
			// The status is kept in _btrStatus as well as returned, because later methods read it.
			_btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 16, 24, 30, -1, 37, 45, 49, -1);
			return _btrStatus;
		}

		// Does requested record exist
		/// <summary>Does requested record exist</summary>
		/// <param name="commonObject">Object</param>
		/// <param name="keyNumber">Key Number</param>
		/// <returns>True if record exists False otherwise</returns>
		public bool Exists(ref Callnarr commonObject, short keyNumber = 0) {
			// This is not read-only: it overwrites or clears commonObject and moves the current
			// position.
			return Get(ref commonObject, keyNumber);
		}

		#region Get Records
		/// <summary>Gets an existing record from the table</summary>
		/// <param name="commonObject">Object</param>
		/// <param name="keyNumber">Key Number</param>
		/// <returns>True if record found false otherwise</returns>
		public bool Get(ref Callnarr commonObject, short keyNumber = 0) {
			// Every non-NoError status becomes false, so "not found" and an I/O error look the
			// same. _btrStatus keeps the real status.
			return (GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError);
		}

		/// <summary>Gets an existing record from the table</summary>
		/// <param name="commonObject">Object</param>
		/// <param name="keyNumber">Key Number</param>
		/// <returns>Status of the operation</returns>
		public BtrStatus GetEqual(ref Callnarr commonObject, short keyNumber = 0) {
			return ExecuteBtrieveGetOperation(BtrOpCode.Eq, ref commonObject, keyNumber);
		}

		/// <summary>Gets first existing record from the table</summary>
		/// <param name="commonObject">Object</param>
		/// <param name="keyNumber">Key Number</param>
		/// <returns>Status of the operation</returns>
		public BtrStatus GetFirst(ref Callnarr commonObject, short keyNumber = 0) {
			return ExecuteBtrieveGetOperation(BtrOpCode.GetKeyFirst, ref commonObject, keyNumber);
		}

		/// <summary>Gets next existing record from the table</summary>
		/// <param name="commonObject">Object</param>
		/// <param name="keyNumber">Key Number</param>
		/// <returns>Status of the operation</returns>
		public BtrStatus GetGreater(ref Callnarr commonObject, short keyNumber = 0) {
			return ExecuteBtrieveGetOperation(BtrOpCode.Gt, ref commonObject, keyNumber);
		}

		/// <summary>Gets next existing record from the table</summary>
		/// <param name="commonObject">Object</param>
		/// <param name="keyNumber">Key Number</param>
		/// <returns>Status of the operation</returns>
		public BtrStatus GetGreaterOrEqual(ref Callnarr commonObject, short keyNumber = 0) {
			return ExecuteBtrieveGetOperation(BtrOpCode.Ge, ref commonObject, keyNumber);
		}

		/// <summary>Gets last existing record from the table</summary>
		/// <param name="commonObject">Object</param>
		/// <param name="keyNumber">Key Number</param>
		/// <returns>Status of the operation</returns>
		public BtrStatus GetLast(ref Callnarr commonObject, short keyNumber = 0) {
			return ExecuteBtrieveGetOperation(BtrOpCode.GetKeyLast, ref commonObject, keyNumber);
		}

		/// <summary>Gets previous existing record from the table</summary>
		/// <param name="commonObject">Object</param>
		/// <param name="keyNumber">Key Number</param>
		/// <returns>Status of the operation</returns>
		public BtrStatus GetLess(ref Callnarr commonObject, short keyNumber = 0) {
			return ExecuteBtrieveGetOperation(BtrOpCode.Lt, ref commonObject, keyNumber);
		}

		/// <summary>Gets previous existing record from the table</summary>
		/// <param name="commonObject">Object</param>
		/// <param name="keyNumber">Key Number</param>
		/// <returns>Status of the operation</returns>
		public BtrStatus GetLessOrEqual(ref Callnarr commonObject, short keyNumber = 0) {
			return ExecuteBtrieveGetOperation(BtrOpCode.Le, ref commonObject, keyNumber);
		}

		/// <summary>Get an array of existing records</summary>
		/// <param name="commonObject">commonObject</param>
		/// <param name="keyNumber">key Number</param>
		/// <exception cref="ArgumentNullException">Is thrown if the current [commonObject] is null and a key is specified.</exception>
		/// <exception cref="ArgumentException">Is thrown if [keyNumber] is not a supported key</exception>
		public List<Callnarr> GetList(Callnarr commonObject, short keyNumber) {
			// A key of -1 reads every record in the file with the keyless GetFirst and GetNext,
			// and commonObject is not used, so it may be null. Values below -1 are rejected here.
			// Keys above 1 pass this check but throw only once a record is found, so an empty
			// range returns an empty list instead.
			if (keyNumber < -1) { throw new ArgumentOutOfRangeException("keyNumber"); }

			// Build the outgoing tables
			var recordSet = new List<Callnarr>();

			var retVal = true;

			if (keyNumber == -1) { 
				// Retrieve all records
				_btrStatus = _datFile.GetFirst();
			} else {
				if (commonObject == null) { throw new ArgumentNullException("commonObject"); }

				// The caller's buffer supplies the starting key value for the greater-or-equal
				// positioning.
				_datFile.Record.ValueRaw = commonObject.tRecBuffer;
				_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
			}

			// The scan ends at the first non-NoError status, such as reaching the end of the file,
			// or at the first record outside the requested range. The list gathered so far is
			// returned either way, and the status stays in _btrStatus.
			while (_btrStatus == BtrStatus.NoError && retVal) {
				// Since Btrieve will return the Greater or Equal record, need to 
				// check that it has the parameters specified. Once it no longer 
				// has the parameters, we need to exit the loop
				using (var checkObject = new Callnarr()) {
					checkObject.tRecBuffer = _datFile.Record.ValueRaw;
					switch (keyNumber) {
						case -1:
							recordSet.Add(GetRecordData()); // add the record to the collection
							break;

						case 0:
							// Key 0 matches the call number trimmed and case-insensitively. A
							// blank CreatedDate, CreatedTime, CreatedSec or CreatedID in
							// commonObject acts as a wildcard. A non-blank one that differs ends
							// the whole scan rather than skipping the record. For example, passing
							// only a call number returns every note of that call in key order.
							if (checkObject.CallNum.Trim().ToUpper() == commonObject.CallNum.Trim().ToUpper()) {
								if (checkObject.CreatedDate.Trim().ToUpper() != commonObject.CreatedDate.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.CreatedDate.Trim())) {
									retVal = false;
									break;
								}

								if (checkObject.CreatedTime.Trim().ToUpper() != commonObject.CreatedTime.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.CreatedTime.Trim())) {
									retVal = false;
									break;
								}

								if (checkObject.CreatedSec.Trim().ToUpper() != commonObject.CreatedSec.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.CreatedSec.Trim())) {
									retVal = false;
									break;
								}

								if (checkObject.CreatedID.Trim().ToUpper() != commonObject.CreatedID.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.CreatedID.Trim())) {
									retVal = false;
									break;
								}

								recordSet.Add(GetRecordData()); // add the record to the collection
							} else {
								retVal = false;
							}
							break;

						case 1:
							// Key 1 collects records while the trimmed, case-insensitive created
							// date stays equal, and stops at the first different date.
							if (checkObject.CreatedDate.Trim().ToUpper() == commonObject.CreatedDate.Trim().ToUpper()) {
								recordSet.Add(GetRecordData()); // add the record to the collection
							} else {
								retVal = false;
							}
							break;

						default:
							throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
					}
				}
				//Get the next record (to not skip one)...
				if (keyNumber == -1) {
					_btrStatus = _datFile.GetNext();
				} else {
					_btrStatus = _datFile.GetNext(keyNumber);
				}
			}
			return recordSet;
		}

		/// <summary>Gets next existing record from the table</summary>
		/// <param name="commonObject">Object</param>
		/// <param name="keyNumber">Key Number</param>
		/// <returns>Status of the operation</returns>
		public BtrStatus GetNext(ref Callnarr commonObject, short keyNumber = 0) {
			return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
		}

		/// <summary>Gets previous existing record from the table</summary>
		/// <param name="commonObject">Object</param>
		/// <param name="keyNumber">Key Number</param>
		/// <returns>Status of the operation</returns>
		public BtrStatus GetPrevious(ref Callnarr commonObject, short keyNumber = 0) {
			return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
		}

		/// <summary>Retrieve last bookmarked (current) record.</summary>
		/// <param name="commonObject">Common object</param>
		/// <returns>Status of the operation</returns>
		public BtrStatus GoToBookMark(ref Callnarr commonObject) {
			// With no bookmark set, commonObject is left untouched and InvalidRecordAddress is
			// returned.
			if (_datFile.BookmarkIsSet) {
				_btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
				if (_btrStatus == BtrStatus.NoError) {
					commonObject.tRecBuffer = _datFile.Record.ValueRaw;
				} else {
					commonObject.tClearRec();
				}
				return _btrStatus;
			}

			_btrStatus = BtrStatus.InvalidRecordAddress;
			return _btrStatus;
		}

		/// <summary>Gets first step existing record from the table</summary>
		/// <param name="commonObject">Object</param>
		/// <returns>Status of the operation</returns>
		public BtrStatus StepFirst(ref Callnarr commonObject) {
			return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
		}

		/// <summary>Gets last step existing record from the table</summary>
		/// <param name="commonObject">Object</param>
		/// <returns>Status of the operation</returns>
		public BtrStatus StepLast(ref Callnarr commonObject) {
			return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
		}

		/// <summary>Gets next step existing record from the table</summary>
		/// <param name="commonObject">Object</param>
		/// <returns>Status of the operation</returns>
		public BtrStatus StepNext(ref Callnarr commonObject) {
			return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
		}

		/// <summary>Gets previous step existing record from the table</summary>
		/// <param name="commonObject">Object</param>
		/// <returns>Status of the operation</returns>
		public BtrStatus StepPrevious(ref Callnarr commonObject) {
			return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
		}

		#region Private get methods
		/// <summary>Gets the record data.</summary>
		/// <returns>Record object filled from the current record</returns>
		private Callnarr GetRecordData() {
			var returnObject = new Callnarr();
			returnObject.tRecBuffer = _datFile.Record.ValueRaw;
			return returnObject;
		}

		/// <summary> Internal function to execute all "Active" Btrieve get operations (one that modify the commonObject).</summary>
		/// <param name="operation">Operation</param>
		/// <param name="commonObject">Callnarr object</param>
		/// <param name="keyNumber">Key Number</param>
		/// <returns>Status of the operation</returns>
		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Callnarr commonObject, short keyNumber = 0) {
			// The caller's buffer goes in first because it carries the key values the lookup
			// searches on. The same method serves the Step operations, which ignore the key
			// number. Any op code not listed below makes no call, so the status left by the
			// previous operation decides the result.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer; // Supply a prepared record for Get[..] operations
			switch (operation) {
				case BtrOpCode.Eq:
					//Retrieves, in key order, the record equal to the position. First eq record.
					_btrStatus = _datFile.GetEqual(keyNumber);
					break;
				case BtrOpCode.GetKeyFirst:
					//Retrieves the first record for the specified key.
					_btrStatus = _datFile.GetFirst(keyNumber);
					break;
				case BtrOpCode.Gt:
					//Retrieves, in key order, the first record after the current position.
					_btrStatus = _datFile.GetGreater(keyNumber);
					break;
				case BtrOpCode.Ge:
					//Retrieves, in key order, the record equal to the position. If no equal record is found, retrieve the first record that is greater than the position.
					_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
					break;
				case BtrOpCode.GetKeyLast:
					//Retrieves the last record for the specified key.
					_btrStatus = _datFile.GetLast(keyNumber);
					break;
				case BtrOpCode.Lt:
					//Retrieves, in key order, the first record before the current position.
					_btrStatus = _datFile.GetLess(keyNumber);
					break;
				case BtrOpCode.Le:
					//Retrieves, in key order, the record equal to the position. If no equal record is found, retrieve the first record that is less than the position.
					_btrStatus = _datFile.GetLessOrEqual(keyNumber);
					break;
				case BtrOpCode.GetNext:
					//Retrieves the record following the current record as determined by the index you specify.
					_btrStatus = _datFile.GetNext(keyNumber);
					break;
				case BtrOpCode.GetPrevious:
					//Retrieves the record previous to the current record as determined by the index you specify.
					_btrStatus = _datFile.GetPrevious(keyNumber);
					break;
				case BtrOpCode.StepFirst:
					//Retrieves the first record in the data file.
					_btrStatus = _datFile.StepFirst();
					break;
				case BtrOpCode.StepLast:
					//Retrieves the last record in the file.
					_btrStatus = _datFile.StepLast();
					break;
				case BtrOpCode.StepNext:
					//Retrieves the record following the current record
					_btrStatus = _datFile.StepNext();
					break;
				case BtrOpCode.StepPrevious:
					//Retrieves the record previous to the current record.
					_btrStatus = _datFile.StepPrevious();
					break;
			}
			// On failure the object is cleared rather than left holding its old values, so a
			// caller cannot rely on the key fields it set surviving a failed lookup.
			if (_btrStatus == BtrStatus.NoError) {
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			} else {
				commonObject.tClearRec();
			}
			return _btrStatus;
		}
		#endregion
		#endregion

		#region Delete Records
		// Delete requested record from the table
		/// <summary>Delete requested record from the table</summary>
		/// <param name="commonObject">Object</param>
		/// <param name="keyNumber">Key Number</param>
		/// <returns>True if the record was deleted, false otherwise</returns>
		public bool Delete(Callnarr commonObject, short keyNumber = 0) {
			// Exists both finds and positions the record. DeleteLast is called with no key or
			// record, so no other data-file call may come between the two.
			if (Exists(ref commonObject, keyNumber)) { // Delete existing record
				_btrStatus = DeleteLast();
				if (_btrStatus == BtrStatus.NoError) {
					return true;
				}
				return false;
			}
			return false;
		}
		#endregion

		#region Insert Records
		// Insert new record into the table
		/// <summary>Insert new  record into the table</summary>
		/// <param name="commonObject">Object</param>
		/// <returns>Status of the operation</returns>
		public BtrStatus Insert(ref Callnarr commonObject) {
			// The buffer is copied back only on success, so after a failed insert the caller's
			// object keeps its own data.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer; // Supply record for Insert
			_btrStatus = _datFile.InsertRecord();
			if (_btrStatus == BtrStatus.NoError) {
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			return _btrStatus;
		}
		#endregion

		#region Insert or Update Records
		/// <summary>Insert or update new record based on whether the record already exists or not.</summary>
		/// <param name="commonObject">Common Object</param>
		/// <param name="keyNumber">Key number of record</param>
		/// <returns>True if successful otherwise false</returns>
		public bool InsertOrUpdate(Callnarr commonObject, short keyNumber = 0) {
			// The copy is needed because Exists takes the object by reference and overwrites it
			// with the stored record on a hit, or clears it on a miss. Without the copy, the
			// caller's new values would be lost before Update or Insert runs.
			var tempObject = new Callnarr { tRecBuffer = commonObject.tRecBuffer };
			// A hit also positions the file on the matching record, which Update needs because it
			// writes to the current position.
			if (Exists(ref tempObject, keyNumber)) {
				// Update existing record
				return (Update(ref commonObject) == BtrStatus.NoError);
			}
			// Insert new record
			return (Insert(ref commonObject) == BtrStatus.NoError);
		}
		#endregion

		#region Lock/Save Records
		// Save and Lock records
		/// <summary>Lock current position</summary>
		/// <param name="commonObject">Object</param>
		/// <param name="keyNumber">Key Number</param>
		/// <returns>Status of the operation</returns>
		public BtrStatus SaveAndLockMulti(Callnarr commonObject, short keyNumber = 0) {
			return Save(commonObject, keyNumber, BtrOpCode.LockMulti);
		}

		/// <summary>Lock current position</summary>
		/// <param name="commonObject">Object</param>
		/// <param name="keyNumber">Key Number</param>
		/// <returns>Status of the operation</returns>
		public BtrStatus SaveAndLockSingle(Callnarr commonObject, short keyNumber = 0) {
			return Save(commonObject, keyNumber, BtrOpCode.LockSingle);
		}

		// Update existing record in the table
		/// <summary>Update existing record in the table (table must be positioned on the record)</summary>
		/// <param name="commonObject">Object</param>
		/// <returns>Status of the operation</returns>
		public BtrStatus Update(ref Callnarr commonObject) {
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// The table must already be positioned on the record, for example by a preceding Get.
			_btrStatus = _datFile.UpdateRecord(-1);
			if (_btrStatus == BtrStatus.NoError) {
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			return _btrStatus;
		}

		/// <summary>Save requested record from the table by using either a lock single or lock multi.</summary>
		/// <param name="commonObject">Common Object</param>
		/// <param name="keyNumber">Key number of record</param>
		/// <param name="lockType">Lock Single or Lock Multi</param>
		/// <returns>Status of the operation</returns>
		private BtrStatus Save(Callnarr commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.NoOp) {
			// NoOp is accepted and means insert or update without taking a lock.
			if(lockType != BtrOpCode.NoOp && lockType != BtrOpCode.LockSingle && lockType != BtrOpCode.LockMulti) { throw new ArgumentOutOfRangeException("lockType"); }

			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			// It already exists (as verified by the retrieve attempt) - just update it
			if (_btrStatus == BtrStatus.NoError) {
				_btrStatus = _datFile.UpdateRecord(-1);
			} else {
				// The lock is taken only after an insert, not after an update. After an insert,
				// the status returned is the lock's status, and a held lock surfaces as
				// RecordLockedException.
				_btrStatus = _datFile.InsertRecord();
				if (_btrStatus == BtrStatus.NoError) {
					// Protect record
					switch (lockType) {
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

		/// <summary>Locks the multi record for editing.</summary>
		/// <param name="commonObject">Common Object</param>
		/// <param name="keyNumber">Key number of record</param>
		/// <exception cref="RecordLockedException">Is thrown when record cannot be locked because the record is already locked.</exception>
		public bool LockMultiRecord(ref Callnarr commonObject, short keyNumber) {
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockMultiRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			// The buffer is copied back before this check, even on failure, unlike the Get
			// methods, which clear the object. A record held elsewhere throws; false means some
			// other failure.
			if (RecordWasLocked) {
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}
			return (_btrStatus == BtrStatus.NoError);
		}

		/// <summary>Locks the single record for editing.</summary>
		/// <param name="commonObject">Common Object</param>
		/// <param name="keyNumber">Key number of record</param>
		/// <exception cref="RecordLockedException">Is thrown when record cannot be locked because the record is already locked.</exception>
		public bool LockSingleRecord(ref Callnarr commonObject, short keyNumber) {
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockSingleRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			// The same rule as the multi lock applies: a held record throws, and false means any
			// other failure.
			if (RecordWasLocked) {
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}
			return (_btrStatus == BtrStatus.NoError);
		}
		#endregion
	}
}
