/*
 * Wraps a record file of DInPersn records, using the base class's _datFile and the shared
 * _btrStatus. Every read copies the caller's record buffer into _datFile.Record as the search key,
 * runs one file operation, then copies the found record back into the caller's object or clears
 * that object. Each call overwrites _btrStatus, and Save chooses between update and insert from
 * the status left by the call before it, so callers must run a lookup first. Writes and locks
 * follow the same pattern: load the buffer, run the operation, then read the buffer back.
 */
using System.Collections.Generic;
using System.IO;

using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
	/// <summary>
	/// Summary description for DInPersn.
	/// </summary>
	public class DInPersnDALC : _BaseDALC
	{
		//--------------------------------------------------
		// Constructors
		// Zalvero7.23
		//--------------------------------------------------
		public DInPersnDALC()
		{
		}

		//--------------------------------------------------
		// Parameterized constructor
		// Zalvero7.23
		//--------------------------------------------------
		public DInPersnDALC(string datFileName, string userId = " ", bool enableTimestamp = true,
		                     BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
		//--------------------------------------------------
		{
			// The base OpenFile sets _btrStatus, so the switch below sees the result of this open.
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
			// A missing file raises FileNotFoundException carrying the path, and any other
			// non-success status raises IOException with the status text, so a constructed
			// instance always has an open file.
			switch (_btrStatus)
			{
				case BtrStatus.Success:
					break;

				case BtrStatus.FileNotFound:
					throw new FileNotFoundException("Could not find DAT file.", datFileName);

				default:
					throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" +
					                       _btrStatus.ToString() + "'");
			}
		}

		//--------------------------------------------------
		// Function: OpenFile
		// Zalvero7.23
		//--------------------------------------------------
		public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal,
		                           int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ",
		                           string systemId = " ")
		{
			// The numeric arguments are passed through to the base OpenFile unchanged; the result
			// is kept in _btrStatus so that later calls such as Save can read it.
			_btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId,
			                            272, 280, 284, -1, 291, 299, 239, -1);
			return _btrStatus;
		}

		//--------------------------------------------------
		// Function: Exists
		// Zalvero7.20
		//--------------------------------------------------
		public bool Exists(ref DInPersn commonObject, short keyNumber = 0)
		{
			// Same as Get: a GetEqual lookup, so on a hit the object is filled and the file is
			// positioned on that record, and on a miss the object is cleared.
			return Get(ref commonObject, keyNumber);
		}

		//--------------------------------------------------
		// Function: Get
		// Zalvero7.20
		//--------------------------------------------------
		public bool Get(ref DInPersn commonObject, short keyNumber = 0)
		{
			// Turns the status from GetEqual into a bool; every non-success status, including
			// not-found, gives false.
			return GetEqual(ref commonObject, keyNumber) == BtrStatus.Success;
		}

		//--------------------------------------------------
		// Function: GetEqual
		// Zalvero7.20
		//--------------------------------------------------
		public BtrStatus GetEqual(ref DInPersn commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
		}

		//--------------------------------------------------
		// Function: GetFirst
		// Zalvero7.20
		//--------------------------------------------------
		public BtrStatus GetFirst(ref DInPersn commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
		}

		//--------------------------------------------------
		// Function: GetGreater
		// Zalvero7.20
		//--------------------------------------------------
		public BtrStatus GetGreater(ref DInPersn commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
		}

		//--------------------------------------------------
		// Function: GetGreaterOrEqual
		// Zalvero7.20
		//--------------------------------------------------
		public BtrStatus GetGreaterOrEqual(ref DInPersn commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
		}

		//--------------------------------------------------
		// Function: GetLast
		// Zalvero7.20
		//--------------------------------------------------
		public BtrStatus GetLast(ref DInPersn commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
		}

		//--------------------------------------------------
		// Function: GetLess
		// Zalvero7.20
		//--------------------------------------------------
		public BtrStatus GetLess(ref DInPersn commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
		}

		//--------------------------------------------------
		// Function: GetLessOrEqual
		// Zalvero7.20
		//--------------------------------------------------
		public BtrStatus GetLessOrEqual(ref DInPersn commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
		}

		//--------------------------------------------------
		// Function: GetList
		// Zalvero7.20
		//--------------------------------------------------
		public List<DInPersn> GetList(DInPersn commonObject, short keyNumber)
		{
			// -1 means "every record"; 0 to 3 select a key whose field is compared in the loop,
			// and any larger value is rejected with ArgumentException only once a first record has
			// been found.
			if (keyNumber < -1)
			{
				throw new System.ArgumentOutOfRangeException("keyNumber");
			}
			var list = new List<DInPersn>();

			bool bAddRecord = true;

			if (keyNumber == -1)
			{
				// In all-records mode the scan starts at the first record in key 0 order, and
				// commonObject is never read, so it may be null.
				_btrStatus = _datFile.GetFirst(0);
			}
			else
			{
				if (commonObject == null) { throw new System.ArgumentNullException("commonObject"); }
				// The caller's buffer becomes the search key, so GetGreaterOrEqual lands on the
				// first record whose key is equal to or after the caller's value.
				_datFile.Record.ValueRaw = commonObject.tRecBuffer;

				_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
			}

			// The loop ends when the file runs out of records or when a record's key field no
			// longer matches. If the first positioning fails, an empty list is returned.
			while (_btrStatus == BtrStatus.Success && bAddRecord)
			{
				using (var output = new DInPersn())
				{
					// output is only used to read the key fields of the current record; each item
					// added to the list is a separate object made by GetRecordData.
					output.tRecBuffer = _datFile.Record.ValueRaw;

					switch (keyNumber)
					{
						case -1:
							list.Add(GetRecordData());
							break;

						case 0:
							// The match ignores case and surrounding spaces, so "smith " matches
							// "SMITH". The scan stops at the first non-matching record, because
							// the records read in key order after the start have all passed the
							// caller's value.
							if (output.PersonNum.Trim().ToUpper() == commonObject.PersonNum.Trim().ToUpper())
							{
								list.Add(GetRecordData());
							}
							else { bAddRecord = false; }
							break;
						case 1:
							if (output.SSN.Trim().ToUpper() == commonObject.SSN.Trim().ToUpper())
							{
								list.Add(GetRecordData());
							}
							else { bAddRecord = false; }
							break;
						case 2:
							if (output.Casenum.Trim().ToUpper() == commonObject.Casenum.Trim().ToUpper())
							{
								list.Add(GetRecordData());
							}
							else { bAddRecord = false; }
							break;
						case 3:
							if (output.LastName.Trim().ToUpper() == commonObject.LastName.Trim().ToUpper())
							{
								list.Add(GetRecordData());
							}
							else { bAddRecord = false; }
							break;
						default:
							throw new System.ArgumentException(
								"Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
					}
				}

				// Reads the next record on the same key used for positioning, key 0 in all-records
				// mode, so the scan keeps one order throughout.
				if (keyNumber == -1)
				{
					_btrStatus = _datFile.GetNext(0);
				}
				else
				{
					_btrStatus = _datFile.GetNext(keyNumber);
				}
			}

			return list;
		}

		//--------------------------------------------------
		// Function: GetNext
		// Zalvero7.20
		//--------------------------------------------------
		public BtrStatus GetNext(ref DInPersn commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
		}

		//--------------------------------------------------
		// Function: GetPrevious
		// Zalvero7.20
		//--------------------------------------------------
		public BtrStatus GetPrevious(ref DInPersn commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
		}

		//--------------------------------------------------
		// Function: GoToBookMark
		// Zalvero7.20
		//--------------------------------------------------
		public BtrStatus GoToBookMark(ref DInPersn commonObject)
		{
			if (_datFile.BookmarkIsSet)
			{
				// Reads the record at the stored bookmark directly, using the key number stored
				// with it, and fills or clears commonObject as the other reads do.
				_btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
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
			// When no bookmark is set, commonObject is left unchanged and only the status reports
			// Bookmark_NotSet.
			_btrStatus = BtrStatus.Bookmark_NotSet;
			return _btrStatus;
		}

		//--------------------------------------------------
		// Function: StepFirst
		// Zalvero7.20
		//--------------------------------------------------
		public BtrStatus StepFirst(ref DInPersn commonObject)
		{
			// Step operations take no key number, so the default keyNumber of 0 is passed but not
			// used by the step calls in ExecuteBtrieveGetOperation.
			return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
		}

		//--------------------------------------------------
		// Function: StepLast
		// Zalvero7.20
		//--------------------------------------------------
		public BtrStatus StepLast(ref DInPersn commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
		}

		//--------------------------------------------------
		// Function: StepNext
		// Zalvero7.20
		//--------------------------------------------------
		public BtrStatus StepNext(ref DInPersn commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
		}

		//--------------------------------------------------
		// Function: StepPrevious
		// Zalvero7.20
		//--------------------------------------------------
		public BtrStatus StepPrevious(ref DInPersn commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
		}

		//--------------------------------------------------
		// Private section
		// Zalvero7.20
		//--------------------------------------------------
		//--------------------------------------------------
		// Function: GetRecordData
		// Zalvero7.20
		//--------------------------------------------------
		private DInPersn GetRecordData()
		{
			DInPersn bufferObject = new DInPersn();
			// Builds a new object from the record the file is positioned on, so list entries do
			// not share the one reused output object.
			bufferObject.tRecBuffer = _datFile.Record.ValueRaw;
			return bufferObject;
		}

		//--------------------------------------------------
		// Function: ExecuteBtrieveGetOperation
		// Zalvero7.20
		//--------------------------------------------------
		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref DInPersn commonObject,
		                                              short keyNumber = 0)
		{
			// The caller's current buffer is always loaded first, because the key-based Get
			// operations read their search value from _datFile.Record.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// Every public caller passes one of the op codes listed here.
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
			// On success the caller gets the full record that was found; on any failure the
			// caller's object is cleared with tClearRec instead of keeping its old values.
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

		//--------------------------------------------------
		// Function: Delete
		// Zalvero7.20
		//--------------------------------------------------
		public bool Delete(DInPersn commonObject, short keyNumber = 0)
		{
			// Exists positions the file with GetEqual, and DeleteLast runs only after that lookup
			// succeeds. A missing record and a failed delete both return false; the status is in
			// _btrStatus.
			if (Exists(ref commonObject, keyNumber))
			{
				_btrStatus = DeleteLast();
				if (_btrStatus == BtrStatus.Success)
				{
					return true;
				}
				return false;
			}
			return false;
		}

		//--------------------------------------------------
		// Function: Insert
		// Zalvero7.20
		//--------------------------------------------------
		public BtrStatus Insert(ref DInPersn commonObject)
		{
			// After a successful insert the buffer is copied back, so the caller sees the record
			// as it was stored.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.InsertRecord();

			if (_btrStatus == BtrStatus.Success)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			return _btrStatus;
		}

		//--------------------------------------------------
		// Function: InsertOrUpdate
		// Zalvero7.20
		//--------------------------------------------------
		public bool InsertOrUpdate(DInPersn commonObject, short keyNumber = 0)
		{
			// Exists below runs against the original object, which it either fills with the stored
			// record or clears. Update and Insert use this copy, loaded with the caller's buffer
			// before the lookup.
			var commonObject_Copy = new DInPersn();
			//--------------------------------------------------
			// Need to make a copy to make sure the original copy isn't updated with incremented autoIncrements.
			// Another option would be to require the passed in object to not be a reference.
			// Only needed for the autoIncrement object.
			//--------------------------------------------------
			commonObject_Copy.tRecBuffer = commonObject.tRecBuffer;

			if (Exists(ref commonObject, keyNumber))
			{
				// Update relies on the file position just set by the successful Exists lookup.
				return (Update(ref commonObject_Copy) == BtrStatus.Success);
			}
			return (Insert(ref commonObject_Copy) == BtrStatus.Success);
		}

		//--------------------------------------------------
		// Function: SaveAndLockMulti
		// Zalvero7.20
		//--------------------------------------------------
		public BtrStatus SaveAndLockMulti(DInPersn commonObject, short keyNumber = 0)
		{
			// Saves and, on the insert path only, takes a multi-record lock on the new record.
			return Save(commonObject, keyNumber, BtrOpCode.MultiLock);
		}

		//--------------------------------------------------
		// Function: SaveAndLockSingle
		// Zalvero7.20
		//--------------------------------------------------
		public BtrStatus SaveAndLockSingle(DInPersn commonObject, short keyNumber = 0)
		{
			// Saves and, on the insert path only, takes a single wait lock on the new record.
			return Save(commonObject, keyNumber, BtrOpCode.SingleWaitLock);
		}

		//--------------------------------------------------
		// Function: Update
		// Zalvero7.20
		//--------------------------------------------------
		public BtrStatus Update(ref DInPersn commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// The caller's buffer is written as the new contents of the record the file is
			// positioned on, so a lookup such as Get must come first.
			_btrStatus = _datFile.UpdateRecord(-1);
			if (_btrStatus == BtrStatus.Success)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			return _btrStatus;
		}

		//--------------------------------------------------
		// Function: Save
		// Zalvero7.20
		//--------------------------------------------------
		private BtrStatus Save(DInPersn commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.Invalid)
		{
			// Only Invalid (no lock), SingleWaitLock and MultiLock are accepted; any other op code
			// raises ArgumentOutOfRangeException before the file is touched.
			if ((lockType != BtrOpCode.Invalid) && (lockType != BtrOpCode.SingleWaitLock) &&
			    (lockType != BtrOpCode.MultiLock))
			{
				throw new System.ArgumentOutOfRangeException("lockType");
			}

			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// Save does no lookup of its own. A Success status left by the previous call means
			// that call positioned on an existing record, which is updated. Any other status,
			// including NotYetSet on a fresh instance, leads to an insert.
			if (_btrStatus == BtrStatus.Success)
			{
				_btrStatus = _datFile.UpdateRecord(-1);
			}
			else
			{
				_btrStatus = _datFile.InsertRecord();
				if (_btrStatus == BtrStatus.Success)
				{
					// A lock is taken only after a successful insert. The update path never locks,
					// and a lock failure can throw RecordLockedException out of Save.
					switch (lockType)
					{
						case BtrOpCode.SingleWaitLock:
							LockSingleRecord(ref commonObject, keyNumber);
							break;
						case BtrOpCode.MultiLock:
							LockMultiRecord(ref commonObject, keyNumber);
							break;
					}
				}
			}

			return _btrStatus;
		}

		//--------------------------------------------------
		// Function: LockMultiRecord
		// Zalvero7.20
		//--------------------------------------------------
		public bool LockMultiRecord(ref DInPersn commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// Locks the record found by keyNumber using the caller's buffer as the key.
			_btrStatus = _datFile.LockMultiRecord(keyNumber);

			// Unlike the Get operations, the buffer is copied back whatever the status is, so on
			// failure the caller holds whatever the file's record buffer contains.
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			if (RecordWasLocked)
			{
				// A record that is in use raises RecordLockedException instead of returning false;
				// other failures return false.
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}
			return (_btrStatus == BtrStatus.Success);
		}

		//--------------------------------------------------
		// Function: LockSingleRecord
		// Zalvero7.20
		//--------------------------------------------------
		public bool LockSingleRecord(ref DInPersn commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// Same steps as LockMultiRecord, but using the single-record lock.
			_btrStatus = _datFile.LockSingleRecord(keyNumber);

			// Copied back whatever the status is, as in LockMultiRecord.
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			if (RecordWasLocked)
			{
				// A record that is in use throws rather than returning false.
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}
			return (_btrStatus == BtrStatus.Success);
		}
		//--------------------------------------------------
		// End of private section
		//--------------------------------------------------
	}
}
