using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
namespace QuaveVik.Zalvero.Common.DataAccess
{
	/// <summary>
	/// Wraps one indexed record file. Most methods store their status in _btrStatus, and Save reads
	/// that status to choose between update and insert, so calls on one instance depend on the
	/// order they are made in.
	/// </summary>
	public class ApiTransDALC : _BaseDALC
	{
		public ApiTransDALC() :
			base()
		{
		}

		public ApiTransDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
		{
			// OpenFile sets _btrStatus. Only NoError lets construction finish: a missing file
			// becomes FileNotFoundException and any other status becomes IOException.
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
			switch (_btrStatus) {
				case BtrStatus.NoError:
					break;

				case BtrStatus.FileNotFound:
					throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);
				default:
					throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
			}
		}
		public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
		{
			// Passes -1 for every remaining argument of the base overload.
			_btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, -1, -1, -1, -1);
			return _btrStatus;
		}

		#region "Btrieve Get Methods"
		
		// Gets the common ApiTrans object from the table matching the specified keyNumber.
		public bool Exists(ref ApiTrans commonObject, short keyNumber = 0)
		{
			return Get(ref commonObject, keyNumber);
		}

		// Gets the common ApiTrans object from the table matching the specified keyNumber.
		public bool Get(ref ApiTrans commonObject, short keyNumber = 0)
		{
			return GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError;
		}

		/// <summary>
		/// This method retrieves a record with its key value equaling the value
		/// held in the record buffer of the commonObject parameter.
		/// </summary>
		/// <returns>
		/// BtrStatus for the transaction.
		/// </returns>
		public BtrStatus GetEqual(ref ApiTrans commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// This method retrieves the first record in the order of the
		/// specified key.
		/// </summary>
		/// <returns>
		/// BtrStatus for the transaction.
		/// </returns>
		public BtrStatus GetFirst(ref ApiTrans commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
		}

		/// <summary>
		/// This method retrieves the first record with its key value greater than
		/// the value held in the record buffer of the commonObject parameter.
		/// </summary>
		/// <returns>
		/// BtrStatus for the transaction.
		/// </returns>
		public BtrStatus GetGreater(ref ApiTrans commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
		}

		/// <summary>
		/// This method retrieves the first record with its key value equaling the
		/// value held in the record buffer of the commonObject parameter. If that record
		/// does not exist then the record with the next higher value is
		/// returned.
		/// </summary>
		/// <returns>
		/// BtrStatus for the transaction.
		/// </returns>
		public BtrStatus GetGreaterOrEqual(ref ApiTrans commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// This method retrieves the last record in the order of the
		/// specified key.
		/// </summary>
		/// <returns>
		/// BtrStatus for the transaction.
		/// </returns>
		public BtrStatus GetLast(ref ApiTrans commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
		}

		/// <summary>
		/// This method retrieves the first record with its key value less than the value
		/// held in the record buffer of the commonObject parameter.
		/// </summary>
		/// <returns>
		/// BtrStatus for the transaction.
		/// </returns>
		public BtrStatus GetLess(ref ApiTrans commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
		}

		/// <summary>
		/// This method retrieves the first record with its key value equaling the
		/// value held in the record buffer of the commonObject parameter. If that record
		/// does not exist then the record with the next lower value is
		/// returned.
		/// </summary>
		/// <returns>
		/// BtrStatus for the transaction.
		/// </returns>
		public BtrStatus GetLessOrEqual(ref ApiTrans commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// This method retrieves all records based upon the properties set in
		/// the commonObject parameter based on the specified index key.
		/// A keyNumber of -1 returns every record. Empty properties other than
		/// the leading key segment are not compared. If no records are found the
		/// function returns a zero count collection.
		/// </summary>
		/// <returns>
		/// List of ApiTrans objects
		/// </returns>
		public List<ApiTrans> GetList(ApiTrans commonObject, short keyNumber)
		{
			// Minus one means every record. Numbers above 3 are only rejected inside the loop, so
			// if no record is found at the start position they return an empty list instead of
			// throwing.
			if (keyNumber < -1) {
				throw new ArgumentOutOfRangeException("keyNumber");
			}
			List<ApiTrans> returnObjects = new List<ApiTrans>();
			bool match = true;
			// With minus one, commonObject is never read and may be null.
			if (keyNumber == -1) {
				_btrStatus = _datFile.GetFirst();
			} else {
				if (commonObject == null) {
					throw new ArgumentNullException("commonObject");
				} else {
					// The buffer of commonObject supplies the start key, so the scan begins at the
					// first record whose key is equal to or greater than it.
					_datFile.Record.ValueRaw = commonObject.tRecBuffer;
					_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
				}
			}
			// A record that does not match sets match to false, and that ends the whole scan. The
			// result is the run of matching records from the start position, not every matching
			// record in the file.
			while (_btrStatus == BtrStatus.NoError && match) {
				using (ApiTrans compareObject = new ApiTrans()) {
					compareObject.tRecBuffer = _datFile.Record.ValueRaw;
					// Fields are compared trimmed and upper-cased, so padding and letter case are
					// ignored. The leading field of each key is always compared, even when blank,
					// so a blank leading field only matches blank records.
					switch (keyNumber) {
						case -1:
							returnObjects.Add(GetRecordData());
							break;
						case 0:
							//check for key 0 matches here
							if (compareObject.ForApi.Trim().ToUpper() == commonObject.ForApi.Trim().ToUpper()) {
								// Each break here leaves the switch, not the loop; setting match
								// to false is what stops the loop.
								if (compareObject.TransDate.Trim().ToUpper() != commonObject.TransDate.Trim().ToUpper() & !string.IsNullOrEmpty(commonObject.TransDate.Trim())) {
									match = false;
									break;
								}
								if (compareObject.TransTime.Trim().ToUpper() != commonObject.TransTime.Trim().ToUpper() & !string.IsNullOrEmpty(commonObject.TransTime.Trim())) {
									match = false;
									break;
								}
								if (compareObject.CaseNum.Trim().ToUpper() != commonObject.CaseNum.Trim().ToUpper() & !string.IsNullOrEmpty(commonObject.CaseNum.Trim())) {
									match = false;
									break;
								}
								if (compareObject.CaseType.Trim().ToUpper() != commonObject.CaseType.Trim().ToUpper() & !string.IsNullOrEmpty(commonObject.CaseType.Trim())) {
									match = false;
									break;
								}
								if (compareObject.TransType.Trim().ToUpper() != commonObject.TransType.Trim().ToUpper() & !string.IsNullOrEmpty(commonObject.TransType.Trim())) {
									match = false;
									break;
								}
								returnObjects.Add(GetRecordData());
							} else {
								match = false;
							}
							break;
						case 1:
							//check for key 1 matches here
							if (compareObject.ForApi.Trim().ToUpper() == commonObject.ForApi.Trim().ToUpper()) {
								if (compareObject.CaseNum.Trim().ToUpper() != commonObject.CaseNum.Trim().ToUpper() & !string.IsNullOrEmpty(commonObject.CaseNum.Trim())) {
									match = false;
									break;
								}
								if (compareObject.CaseType.Trim().ToUpper() != commonObject.CaseType.Trim().ToUpper() & !string.IsNullOrEmpty(commonObject.CaseType.Trim())) {
									match = false;
									break;
								}
								if (compareObject.TransType.Trim().ToUpper() != commonObject.TransType.Trim().ToUpper() & !string.IsNullOrEmpty(commonObject.TransType.Trim())) {
									match = false;
									break;
								}
								returnObjects.Add(GetRecordData());
							} else {
								match = false;
							}
							break;
						case 2:
							//check for key 2 matches here
							if (compareObject.ForApi.Trim().ToUpper() == commonObject.ForApi.Trim().ToUpper()) {
								if (compareObject.RequestOpen.Trim().ToUpper() != commonObject.RequestOpen.Trim().ToUpper() & !string.IsNullOrEmpty(commonObject.RequestOpen.Trim())) {
									match = false;
									break;
								}
								returnObjects.Add(GetRecordData());
							} else {
								match = false;
							}
							break;
						case 3:
							//check for key 3 matches here
							if (compareObject.CaseNum.Trim().ToUpper() == commonObject.CaseNum.Trim().ToUpper()) {
								if (compareObject.CaseType.Trim().ToUpper() != commonObject.CaseType.Trim().ToUpper() & !string.IsNullOrEmpty(commonObject.CaseType.Trim())) {
									match = false;
									break;
								}
								returnObjects.Add(GetRecordData());
							} else {
								match = false;
							}
							break;
						default:
							throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
					}
				}
				// Moves in the same order the scan started in: by key for key numbers, and without
				// a key for minus one.
				if (keyNumber == -1) {
					_btrStatus = _datFile.GetNext();
				} else {
					_btrStatus = _datFile.GetNext(keyNumber);
				}
			}
			return returnObjects;
		}

		/// <summary>
		/// This method retrieves the record following the current position
		/// in the order of the specified key.
		/// </summary>
		/// <returns>
		/// BtrStatus for the transaction.
		/// </returns>
		public BtrStatus GetNext(ref ApiTrans commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
		}

		/// <summary>
		/// This method retrieves the record preceding the current position
		/// in the order of the specified key.
		/// </summary>
		/// <returns>
		/// BtrStatus for the transaction.
		/// </returns>
		public BtrStatus GetPrevious(ref ApiTrans commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
		}

		/// <summary>
		/// This method retrieves record using the btrieve bookmark if one is set
		/// </summary>
		/// <returns>
		/// BtrStatus for the transaction, BookmarkWasNotSet if no bookmark is set.
		/// </returns>
		public BtrStatus GoToBookMark(ref ApiTrans commonObject)
		{
			if (_datFile.BookmarkIsSet) {
				// Uses the bookmark and the key stored with it. If no bookmark is set,
				// commonObject is left unchanged.
				_btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
				if (_btrStatus == BtrStatus.NoError) {
					commonObject.tRecBuffer = _datFile.Record.ValueRaw;
				} else {
					commonObject.tClearRec();
				}
				return _btrStatus;
			} else {
				_btrStatus = BtrStatus.BookmarkWasNotSet;
				return _btrStatus;
			}
		}

		/// <summary>
		/// This method retrieves the first record in physical order.
		/// </summary>
		/// <returns>
		/// BtrStatus for the transaction.
		/// </returns>
		public BtrStatus StepFirst(ref ApiTrans commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
		}

		/// <summary>
		/// This method retrieves the last record in physical order.
		/// </summary>
		/// <returns>
		/// BtrStatus for the transaction.
		/// </returns>
		public BtrStatus StepLast(ref ApiTrans commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
		}

		/// <summary>
		/// This method returns the next sequential record starting at the current
		/// location within the dataset.
		/// </summary>
		/// <returns>
		/// BtrStatus for the transaction.
		/// </returns>
		public BtrStatus StepNext(ref ApiTrans commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
		}

		/// <summary>
		/// This method retrieves the previous sequential record starting at the current
		/// location within the dataset.
		/// </summary>
		/// <returns>
		/// BtrStatus for the transaction.
		/// </returns>
		public BtrStatus StepPrevious(ref ApiTrans commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
		}

		/// <summary>
		/// Copies the current record buffer of the file into a new ApiTrans.
		/// </summary>
		private ApiTrans GetRecordData()
		{
			ApiTrans returnObject = new ApiTrans();
			returnObject.tRecBuffer = _datFile.Record.ValueRaw;
			return returnObject;
		}

		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref ApiTrans commonObject, short keyNumber = 0)
		{
			// Loads the buffer first because the keyed gets read their search value from it. The
			// step and first/last operations do not use it.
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
			// On failure the object is cleared so it never keeps the previous record's data. An
			// operation not listed above leaves _btrStatus as the earlier call set it.
			if (_btrStatus == BtrStatus.NoError) {
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			} else {
				commonObject.tClearRec();
			}
			return _btrStatus;
		}
		#endregion
		#region "Btrieve Set Methods"

		/// <summary>
		/// This method deletes record in the table.  It first checks for the
		/// existance of such record in the table based upon the specified key, then
		/// deletes it if found.
		/// </summary>
		/// <returns>
		/// True if the record was successfully deleted, False if the record was not found.
		/// </returns>
		public bool Delete(ApiTrans commonObject, short keyNumber = 0)
		{
			// Exists positions the file on the matching record, and DeleteLast acts on that
			// position, so this order is required. Exists also overwrites the buffer of the
			// caller's object, or clears it when no record is found.
			if (Exists(ref commonObject, keyNumber)) {
				_btrStatus = DeleteLast();

				if (_btrStatus == BtrStatus.NoError) {
					return true;
				}

				return false;

			}

			return false;
		}

		/// <summary>
		/// This method inserts the object provided in the commonObject parameter.
		/// </summary>
		/// <returns>
		/// BtrStatus for the transaction.
		/// </returns>
		public BtrStatus Insert(ref ApiTrans commonObject)
		{
			// If the insert fails, the caller's object is left unchanged. On success it receives
			// the buffer as the file holds it after the insert.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.InsertRecord();
			if (_btrStatus == BtrStatus.NoError) {
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			return _btrStatus;
		}
		/// <summary>
		/// This method inserts or updates record based upon its existance in the
		/// table.
		/// </summary>
		/// <returns>
		/// True if the insert or update was successful, False if it failed.
		/// </returns>
		public bool InsertOrUpdate(ApiTrans commonObject, short keyNumber = 0)
		{
			ApiTrans dtoTemp = new ApiTrans();
			// The buffer is copied before Exists, because Exists overwrites commonObject's buffer
			// on a hit and clears it on a miss. Exists also positions the file on the record that
			// Update will change.
			dtoTemp.tRecBuffer = commonObject.tRecBuffer;
			//determine if record exists
			if (Exists(ref commonObject, keyNumber)) {
				return Update(ref dtoTemp) == BtrStatus.NoError;
			} else {
				return Insert(ref dtoTemp) == BtrStatus.NoError;
			}
		}

		/// <summary>
		/// Inserts and then takes a multi lock, or updates if the previous operation succeeded. See
		/// Save.
		/// </summary>
		public BtrStatus SaveAndLockMulti(ApiTrans commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.GetMultiRecord);
		}

		public BtrStatus SaveAndLockSingle(ApiTrans commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.GetSingleRecord);
		}

		/// <summary>
		/// This method updates the current record with the values held in the
		/// record buffer of the commonObject parameter.
		/// </summary>
		/// <returns>
		/// BtrStatus for the transaction.
		/// </returns>
		public BtrStatus Update(ref ApiTrans commonObject)
		{
			// Updates whichever record the last get or step positioned on, not the record the
			// buffer's key would find.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.UpdateRecord();
			if (_btrStatus == BtrStatus.NoError) {
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			return _btrStatus;
		}

		/// <summary>
		/// This method updates the current record if the last operation succeeded,
		/// otherwise it inserts a new one.  After an insert the record is locked
		/// with one of two BTRIEVE lock types, single or multi, if one is given.
		/// </summary>
		/// <returns>
		/// BtrStatus for the update or insert
		/// </returns>
		private BtrStatus Save(ApiTrans commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.Undefined)
		{
			// Only Undefined (no lock), single and multi are accepted.
			if (!((lockType == BtrOpCode.Undefined | lockType == BtrOpCode.GetSingleRecord | lockType == BtrOpCode.GetMultiRecord))) {
				throw new ArgumentOutOfRangeException("lockType");
			}
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// Relies on the status left by the previous call on this instance. For example, a
			// GetEqual that returned NoError leads to an update of that record, while any failure
			// status, including one left by an unrelated call, leads to an insert.
			if (_btrStatus == BtrStatus.NoError) {
				_btrStatus = _datFile.UpdateRecord();
			} else {
				_btrStatus = _datFile.InsertRecord();
				if (_btrStatus == BtrStatus.NoError) {
					// The lock is only taken after an insert. If the lock throws
					// RecordLockedException, the inserted record stays in the file and _btrStatus
					// keeps the lock's status.
					switch (lockType) {
						case BtrOpCode.GetSingleRecord:
							LockSingleRecord(ref commonObject, keyNumber);
							break;

						case BtrOpCode.GetMultiRecord:
							LockMultiRecord(ref commonObject, keyNumber);
							break;
					}
				}
			}
			return _btrStatus;
		}

		/// <summary>
		/// This method does a BTRIEVE lock Multi using the commonObject parameter.  If the
		/// record is already locked a RecordLockedException is thrown.
		/// </summary>
		/// <returns>
		/// True if the lock was successful, otherwise False.
		/// </returns>
		public bool LockMultiRecord(ref ApiTrans commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockMultiRecord(keyNumber);

			// Unlike the get operations, the buffer is copied back whatever the status, so the
			// caller's object may hold data from a failed lock.
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			if (RecordWasLocked) {
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}

			return _btrStatus == BtrStatus.NoError;
		}

		/// <summary>
		/// Same as LockMultiRecord, but takes a single-record lock. It throws RecordLockedException
		/// when the record or file is already in use.
		/// </summary>
		public bool LockSingleRecord(ref ApiTrans commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockSingleRecord(keyNumber);

			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			if (RecordWasLocked) {
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}

			return _btrStatus == BtrStatus.NoError;
		}
		#endregion
	}
}
