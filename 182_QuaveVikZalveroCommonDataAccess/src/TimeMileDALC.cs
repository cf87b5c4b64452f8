/*
 * Reads and writes TimeMile records in a Btrieve-style data file through the inherited _datFile
 * handle. Each call copies the object's tRecBuffer into _datFile.Record, runs one file operation,
 * and on success copies the resulting record back into the object. The result of the last
 * operation is kept in the shared _btrStatus field. Later calls, Save in particular, read that
 * field, so the order of calls matters.
 */
namespace QuaveVik.Zalvero.Common.DataAccess {
	using System;
	using System.Collections.Generic;
	using System.IO;
	using QuaveVik.Zalvero.Common.Enumerations;
	using QuaveVik.Zalvero.Common.Objects;

	public class TimeMileDALC : _BaseDALC {
		//-------------------------------------------------------------------------------
		#region Constructor

		public TimeMileDALC() { }

		/// <summary>
		/// Opens the file at once, so a constructed instance is ready to use. On failure it throws
		/// instead of returning a status: FileNotFoundException for a missing file, and IOException
		/// carrying the BtrStatus for any other failure.
		/// </summary>
		public TimeMileDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ") {
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
			switch (_btrStatus) {
				case BtrStatus.Success: {
						//no exception, leave alone
						break;
					}
				case BtrStatus.FileNotFound: {
						throw new FileNotFoundException("Could not find DAT file.", datFileName);
					}
				default: {
						throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
					}
			}

		}
		#endregion


		#region Open/Close

		/// <summary>
		/// Open Dat File
		/// </summary>
		/// <param name="datFileName"></param>
		/// <param name="accessMode"></param>
		/// <param name="cacheTimeout"></param>
		/// <param name="enableTimestamp">Timestamp is on\off</param>
		/// <param name="userId"></param>
		/// <param name="systemId"></param>
		/// <returns></returns>
		public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ") {
			// Passes a fixed set of numbers to the base OpenFile overload along with the caller's
			// settings, then stores the result in _btrStatus as well as returning it.
			_btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 58, 66, 51, -1, 32, 40, 44, -1);
			return _btrStatus;
		}
		#endregion


		#region Get Logic

		/// <summary>
		/// Verifies if a record exists
		/// </summary>
		/// <param name="commonObject"></param>
		/// <param name="keyNumber"></param>
		/// <returns></returns>
		public bool Exists(ref TimeMile commonObject, short keyNumber = 0) {
			// Does the same work as Get, so on a hit it also loads the found record into
			// commonObject and makes it the file's current record.
			return Get(ref commonObject, keyNumber);
		}

		/// <summary>
		/// Verifies if a record exists
		/// </summary>
		/// <param name="commonObject"></param>
		/// <param name="keyNumber"></param>
		/// <returns></returns>
		public bool Get(ref TimeMile commonObject, short keyNumber = 0) {
			// True only for BtrStatus.Success. On a miss the shared helper clears commonObject.
			return GetEqual(ref commonObject, keyNumber) == BtrStatus.Success;
		}


		/// <summary>
		/// Gets specific record requested by keyNumber index
		/// </summary>
		/// <param name="commonObject"></param>
		/// <param name="keyNumber"></param>
		/// <returns></returns>
		public BtrStatus GetEqual(ref TimeMile commonObject, short keyNumber = 0) {
			return ExecuteBtrieveGetOperation(BtrOpCode.Get_Eq, ref commonObject, keyNumber);
		}

		public BtrStatus GetFirst(ref TimeMile commonObject, short keyNumber = 0) {
			return ExecuteBtrieveGetOperation(BtrOpCode.Get_First, ref commonObject, keyNumber);
		}

		public BtrStatus GetGreater(ref TimeMile commonObject, short keyNumber = 0) {
			return ExecuteBtrieveGetOperation(BtrOpCode.Get_Gt, ref commonObject, keyNumber);
		}

		public BtrStatus GetGreaterOrEqual(ref TimeMile commonObject, short keyNumber = 0) {
			return ExecuteBtrieveGetOperation(BtrOpCode.Get_Ge, ref commonObject, keyNumber);
		}

		public BtrStatus GetLast(ref TimeMile commonObject, short keyNumber = 0) {
			return ExecuteBtrieveGetOperation(BtrOpCode.Get_Last, ref commonObject, keyNumber);
		}

		public BtrStatus GetLess(ref TimeMile commonObject, short keyNumber = 0) {
			return ExecuteBtrieveGetOperation(BtrOpCode.Get_Lt, ref commonObject, keyNumber);
		}

		public BtrStatus GetLessOrEqual(ref TimeMile commonObject, short keyNumber = 0) {
			return ExecuteBtrieveGetOperation(BtrOpCode.Get_Le, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Get a record list from the datafile
		/// </summary>
		/// <param name="commonObject"></param>
		/// <param name="keyNumber">
		/// KeyNumber to use.  Can be specified values or any valid key number (less than BtrCOnstants.MAX_KEY_NUMBER);
		/// 
		/// -1	    - Table Scan
		/// 0	    - Composite Index [0]
		/// 1 - 21  - Defined Key Index [1] - [21]
		/// </param>
		/// <returns></returns>
		public List<TimeMile> GetList(TimeMile commonObject, short keyNumber) {
			// Check parameters

			if (keyNumber < BtrConstants.TABLE_SCAN_KEY_NUM) {
				throw new ArgumentOutOfRangeException("keyNumber");
			}
			// addRecord stops the loop at the first composite-key record that fails the filter.
			// Matching records are expected to be contiguous in key order, so later records are
			// not examined.
			List<TimeMile> returnList = new List<TimeMile>();
			bool addRecord = true;

			// A table scan ignores commonObject and starts at the first record of the composite
			// index. Any other key seeds the search from commonObject's buffer and positions on
			// the first record at or after it.
			if (keyNumber == BtrConstants.TABLE_SCAN_KEY_NUM) {
				_btrStatus = _datFile.GetFirst(BtrConstants.COMPOSITE_INDEX_NUM);
			} else {
				// Check parameters
				if (commonObject == null) {
					throw new ArgumentNullException("commonObject");
				}
				_datFile.Record.ValueRaw = commonObject.tRecBuffer;
				_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
			}

			while (_btrStatus == BtrStatus.Success && addRecord) {
				// adatObject is used only for comparison and is disposed each pass. The list
				// receives a separate object built by GetRecordData from the same current record.
				using (TimeMile adatObject = new TimeMile()) {
					adatObject.tRecBuffer = _datFile.Record.ValueRaw;
					// Only the table scan (-1) and the composite index are handled. Any other key
					// reaches the default case and throws, but only after the first get succeeds;
					// if nothing is found, an empty list comes back.
					switch (keyNumber) {
						case BtrConstants.TABLE_SCAN_KEY_NUM: {
								TimeMile fdatObject = GetRecordData();
								returnList.Add(fdatObject);
								break;
							}
						case BtrConstants.COMPOSITE_INDEX_NUM: {
								// compare any key that is specified in the common object.
								if (adatObject.ID.Trim().ToUpper() == commonObject.ID.Trim().ToUpper()) {
									string objValue = "";
									objValue = adatObject.TimeCode.Trim().ToUpper();
									// A blank TimeCode in commonObject acts as a wildcard. For
									// example, with TimeCode "" and TotalDate "X", records with ID
									// A1 are added while their TotalDate is "x", and the loop
									// stops at the first one that differs.
									if (objValue != commonObject.TimeCode.Trim().ToUpper() && string.IsNullOrEmpty(commonObject.TimeCode.Trim()) == false) {
										addRecord = false;
										// This break leaves only the switch. The loop still reads
										// the next record once, then exits because addRecord is
										// false.
										break;
									}
									objValue = adatObject.TotalDate.Trim().ToUpper();
									if (objValue != commonObject.TotalDate.Trim().ToUpper() && string.IsNullOrEmpty(commonObject.TotalDate.Trim()) == false) {
										addRecord = false;
										break;
									}

									TimeMile fdatObject = GetRecordData();
									returnList.Add(fdatObject);
								} else {
									addRecord = false;
								}
								break;
							}
						default: {
								throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
							}
					}
				}

				// The scan must advance on the same index it started on; otherwise the sequence of
				// records would not continue from the current position.
				if (keyNumber == BtrConstants.TABLE_SCAN_KEY_NUM) {
					_btrStatus = _datFile.GetNext(BtrConstants.COMPOSITE_INDEX_NUM);
				} else {
					_btrStatus = _datFile.GetNext(keyNumber);
				}
			}
			return returnList;
		}

		public BtrStatus GetNext(ref TimeMile commonObject, short keyNumber = 0) {
			return ExecuteBtrieveGetOperation(BtrOpCode.Get_Next, ref commonObject, keyNumber);
		}

		public BtrStatus GetPrevious(ref TimeMile commonObject, short keyNumber = 0) {
			return ExecuteBtrieveGetOperation(BtrOpCode.Get_Prev, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Gets the record that the file's BookmarkId is located at.
		/// </summary>
		/// <param name="commonObject"></param>
		/// <returns></returns>
		public BtrStatus GoToBookMark(ref TimeMile commonObject) {
			// Reads the bookmarked record directly by position on the bookmark's key. If no
			// bookmark is set, it reports NotSupported and leaves commonObject untouched.
			if (_datFile.BookmarkIsSet) {
				_btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
				if (_btrStatus == BtrStatus.Success) {
					commonObject.tRecBuffer = _datFile.Record.ValueRaw;
				} else {
					commonObject.tClearRec();
				}
				return _btrStatus;
			}
			_btrStatus = BtrStatus.NotSupported;
			return _btrStatus;
		}


		/// <summary>
		/// Step operations walk records in physical order and take no key, so keyNumber keeps its
		/// default and is not used.
		/// </summary>
		public BtrStatus StepFirst(ref TimeMile commonObject) {
			return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
		}

		public BtrStatus StepLast(ref TimeMile commonObject) {
			return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
		}

		public BtrStatus StepNext(ref TimeMile commonObject) {
			return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
		}

		public BtrStatus StepPrevious(ref TimeMile commonObject) {
			return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
		}

		/// <summary>
		/// Builds a fresh object from the current record buffer, so each list entry holds its own
		/// copy of the record state.
		/// </summary>
		private TimeMile GetRecordData() {
			TimeMile adatObject = new TimeMile();
			adatObject.tRecBuffer = _datFile.Record.ValueRaw;
			return adatObject;
		}

		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref TimeMile commonObject, short keyNumber = 0) {
			// The buffer is loaded first because keyed gets such as Get_Eq read their search key
			// from the current record.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			switch (operation) {
				case BtrOpCode.Get_Eq: {
						//equal key
						_btrStatus = _datFile.GetEqual(keyNumber);
						break;
					}
				case BtrOpCode.Get_First: {
						_btrStatus = _datFile.GetFirst(keyNumber);
						break;
					}
				case BtrOpCode.Get_Gt: {
						_btrStatus = _datFile.GetGreater(keyNumber);
						break;
					}
				case BtrOpCode.Get_Ge: {
						_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
						break;
					}
				case BtrOpCode.Get_Last: {
						_btrStatus = _datFile.GetLast(keyNumber);
						break;
					}
				case BtrOpCode.Get_Lt: {
						_btrStatus = _datFile.GetLess(keyNumber);
						break;
					}
				case BtrOpCode.Get_Le: {
						_btrStatus = _datFile.GetLessOrEqual(keyNumber);
						break;
					}
				case BtrOpCode.Get_Next: {
						_btrStatus = _datFile.GetNext(keyNumber);
						break;
					}
				case BtrOpCode.Get_Prev: {
						_btrStatus = _datFile.GetPrevious(keyNumber);
						break;
					}
				case BtrOpCode.StepFirst: {
						_btrStatus = _datFile.StepFirst();
						break;
					}
				case BtrOpCode.StepLast: {
						_btrStatus = _datFile.StepLast();
						break;
					}
				case BtrOpCode.StepNext: {
						_btrStatus = _datFile.StepNext();
						break;
					}
				case BtrOpCode.StepPrevious: {
						_btrStatus = _datFile.StepPrevious();
						break;
					}
				// An unlisted opcode runs nothing. The earlier _btrStatus then decides whether
				// commonObject is refilled or cleared.
				default: {
						break;
					}
			}

			//if OK - then update common object
			//else clear common object
			if (_btrStatus == BtrStatus.Success) {
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			} else {
				// On failure the caller's object is cleared, since TimeMile is a reference type.
				// Callers that need the original values must copy them first.
				commonObject.tClearRec();
			}

			return _btrStatus;
		}
		#endregion


		#region Insert Logic
		/// <summary>
		/// Deletes a record from the data file if it exists.
		/// </summary>
		/// <param name="commonObject"></param>
		/// <param name="keyNumber"></param>
		/// <returns></returns>
		public bool Delete(TimeMile commonObject, short keyNumber = 0) {
			// Exists positions the file on the matching record, which DeleteLast then removes. On
			// a miss, commonObject is cleared and nothing is deleted.
			if (Exists(ref commonObject, keyNumber)) {
				_btrStatus = DeleteLast();
				if (_btrStatus == BtrStatus.Success) return true;
				return false;
			}
			return false;
		}

		/// <summary>
		/// Inserts a record to the data file.
		/// </summary>
		/// <param name="commonObject"></param>
		/// <returns></returns>
		public BtrStatus Insert(ref TimeMile commonObject) {
			// On success the buffer is copied back, so any values the file sets on insert reach
			// the caller.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.InsertRecord();
			if (_btrStatus == BtrStatus.Success) {
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			return _btrStatus;
		}

		/// <summary>
		/// Inserts or updates a record to the data file.
		/// </summary>
		/// <param name="commonObject"></param>
		/// <param name="keyNumber"></param>
		/// <returns></returns>
		public bool InsertOrUpdate(TimeMile commonObject, short keyNumber = 0) {
			// The buffer is copied before Exists runs, because Exists overwrites commonObject with
			// the stored record or clears it. temp keeps the caller's values for the write.
			TimeMile temp = new TimeMile();
			temp.tRecBuffer = commonObject.tRecBuffer;
			if (Exists(ref commonObject, keyNumber)) {
				// Update works on the record that Exists has just made current.
				return Update(ref temp) == BtrStatus.Success;
			}
			return Insert(ref temp) == BtrStatus.Success;
		}

		/// <summary>
		/// Lock a record for multi edit and save it.
		/// </summary>
		/// <param name="commonObject"></param>
		/// <param name="keyNumber"></param>
		/// <returns></returns>
		public BtrStatus SaveAndLockMulti(TimeMile commonObject, short keyNumber = 0) {
			return Save(commonObject, keyNumber, BtrOpCode.NwLock_Multi_Wait);
		}

		/// <summary>
		/// Lock a record for edit and save it.
		/// </summary>
		/// <param name="commonObject"></param>
		/// <param name="keyNumber"></param>
		/// <returns></returns>
		public BtrStatus SaveAndLockSingle(TimeMile commonObject, short keyNumber = 0) {
			return Save(commonObject, keyNumber, BtrOpCode.NwLock_Single_Wait);
		}

		/// <summary>
		/// Updates a record to the data file.
		/// </summary>
		/// <param name="commonObject"></param>
		/// <returns></returns>
		public BtrStatus Update(ref TimeMile commonObject) {
			// Updates whichever record is current, so a successful get or lock on the same record
			// must come first.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.UpdateRecord();
			if (_btrStatus == BtrStatus.Success) {
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			return _btrStatus;
		}


		private BtrStatus Save(TimeMile commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.Undefined) {
			// Only Undefined and the two wait-lock opcodes are accepted; anything else throws
			// before any I/O.
			if (lockType != BtrOpCode.Undefined && lockType != BtrOpCode.NwLock_Single_Wait && lockType != BtrOpCode.NwLock_Multi_Wait) {
				throw new ArgumentOutOfRangeException("lockType");
			}

			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// The choice between update and insert comes from _btrStatus left by the previous
			// call. A successful get just before Save makes it an update; any failure makes it an
			// insert.
			if (_btrStatus == BtrStatus.Success) {
				_btrStatus = _datFile.UpdateRecord();
			} else {
				_btrStatus = _datFile.InsertRecord();
				// A lock is taken only after a successful insert, never on the update path. The
				// lock's bool result is discarded, but a RecordLockedException still propagates.
				if (_btrStatus == BtrStatus.Success) {
					switch (lockType) {
						case BtrOpCode.NwLock_Single_Wait: {
								LockSingleRecord(ref commonObject, keyNumber);
								break;
							}
						case BtrOpCode.NwLock_Multi_Wait: {
								LockMultiRecord(ref commonObject, keyNumber);
								break;
							}
					}
				}
			}
			return _btrStatus;
		}


		public bool LockMultiRecord(ref TimeMile commonObject, short keyNumber) {
			// The buffer is copied back whatever the status, so commonObject reflects what the
			// lock call left in the record. If RecordWasLocked reports contention, an exception is
			// thrown instead of returning false.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockMultiRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			if (RecordWasLocked) {
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
			}
			return _btrStatus == BtrStatus.Success;
		}
		/// <summary>
		/// Same sequence as LockMultiRecord, using the file's single-record lock instead.
		/// </summary>
		public bool LockSingleRecord(ref TimeMile commonObject, short keyNumber) {
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockSingleRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			if (RecordWasLocked) {
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
			}
			return _btrStatus == BtrStatus.Success;
		}
		#endregion
	}
}
