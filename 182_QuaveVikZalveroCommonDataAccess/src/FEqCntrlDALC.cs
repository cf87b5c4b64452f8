/*
 * Reads and writes FEqCntrl records in a DAT file through the inherited _datFile. It offers keyed
 * and positional reads, list queries, insert, update, delete, save and record locking. Most
 * operations copy the object's tRecBuffer into the shared _datFile.Record buffer, call the file
 * method, and store the result in the inherited _btrStatus; on success they copy the buffer back
 * into the object. Because _btrStatus and the file's current position carry over between calls,
 * the order of calls matters: Delete and InsertOrUpdate rely on the read made by Exists, and Save
 * chooses between update and insert from whatever status the previous call left.
 */
using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
	public class FEqCntrlDALC : _BaseDALC
	{

		public FEqCntrlDALC()
		{		
		}

		/// <summary>
		/// Opens the file immediately; a FileNotFound status becomes FileNotFoundException, and any
		/// other status that is not Okay becomes an IOException carrying the status name.
		/// </summary>
		public FEqCntrlDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
		{
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
			switch (_btrStatus)
			{
				case BtrStatus.Okay	:
					break;
				case BtrStatus.FileNotFound	:
					throw new FileNotFoundException("Could not find DAT file.", datFileName);
				default	:
					throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
			}
		}

		/// <summary>
		/// Hides the base OpenFile with new; the trailing integer arguments are fixed for this
		/// class and passed unchanged, and the resulting status is both kept in _btrStatus and
		/// returned.
		/// </summary>
		public new BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
		{
			_btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 491, 499, 503, -1, 510, 518, 522, -1);
			return _btrStatus;
		}

		/// <summary>
		/// Same as Get: on a match the object is overwritten with the stored record and the file is
		/// positioned on it; on a miss the object is cleared.
		/// </summary>
		public bool Exists(ref FEqCntrl commonObject, short keyNumber = 0)
		{
			return Get(ref commonObject, keyNumber);
		}

		public bool Get(ref FEqCntrl commonObject, short keyNumber = 0)
		{
			return GetEqual(ref commonObject, keyNumber) == BtrStatus.Okay;
		}

		public BtrStatus GetEqual(ref FEqCntrl commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
		}

		public BtrStatus GetFirst(ref FEqCntrl commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
		}

		public BtrStatus GetGreater(ref FEqCntrl commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
		}

		public BtrStatus GetGreaterOrEqual(ref FEqCntrl commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
		}

		public BtrStatus GetLast(ref FEqCntrl commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
		}

		public BtrStatus GetLess(ref FEqCntrl commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
		}

		public BtrStatus GetLessOrEqual(ref FEqCntrl commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Returns consecutive records that share the given key's value. Key -1 walks the whole
		/// file in key 0 order and ignores commonObject, which may then be null. Keys 0 to 6 start
		/// at the first record greater than or equal to commonObject's key and stop at the first
		/// mismatch. A key below -1 throws at once. A key above 6 throws only if the positioning
		/// read succeeded; otherwise an empty list is returned.
		/// </summary>
		public List<FEqCntrl> GetList(FEqCntrl commonObject, short keyNumber)
		{
			if (keyNumber < -1)
				throw new ArgumentOutOfRangeException("keyNumber");

			List<FEqCntrl> recordList = new List<FEqCntrl>();
			bool contMatch = true;
			switch (keyNumber)
			{
				case -1	:
					_btrStatus = _datFile.GetFirst(0);
					break;
				default:
					if (commonObject == null)
						throw new ArgumentNullException("commonObject");

					// The search value is taken from the caller's buffer, so the key fields must
					// be filled in before the call.
					_datFile.Record.ValueRaw = commonObject.tRecBuffer;
					_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
					break;
			}

			while (_btrStatus == BtrStatus.Okay && contMatch)
			{
				// tmpRecord is only used for comparing fields and is disposed; each list entry is
				// a separate object built by GetRecordData from the same buffer.
				using (FEqCntrl tmpRecord = new FEqCntrl() { tRecBuffer = _datFile.Record.ValueRaw })
				{
					switch (keyNumber)
					{
						case -1	:
							recordList.Add(GetRecordData());
							break;
						case 0 :
							// Key 0 compares trimmed, case-insensitive values. A blank EquipID
							// collects every record in the category; for example, category "PUMP"
							// with EquipID "" gathers all PUMP records. A non-blank EquipID
							// collects only records with that ID and stops at the first record
							// whose ID differs.
							if (tmpRecord.EquipCategory.Trim().ToUpper() == commonObject.EquipCategory.Trim().ToUpper())
							{
								if (tmpRecord.EquipID.Trim().ToUpper() != commonObject.EquipID.Trim().ToUpper()
									&& !string.IsNullOrEmpty(commonObject.EquipID.Trim()))
								{
									contMatch = false;
								}
								else
								{
									recordList.Add(GetRecordData());
								}
							}
							else
								contMatch = false;
							break;
						case 1 :
							if (tmpRecord.InServiceDate.Trim().ToUpper() == commonObject.InServiceDate.Trim().ToUpper())
							{
								recordList.Add(GetRecordData());
							}
							else
								contMatch = false;
							break;
						case 2 :
							if (tmpRecord.InspDateNext.Trim().ToUpper() == commonObject.InspDateNext.Trim().ToUpper())
							{
								recordList.Add(GetRecordData());
							}
							else
								contMatch = false;
							break;
						case 3	:
							if (tmpRecord.TestDateNext.Trim().ToUpper() == commonObject.TestDateNext.Trim().ToUpper())
							{
								recordList.Add(GetRecordData());
							}
							else
								contMatch = false;
							break;
						case 4	:
							if (tmpRecord.InvRepairDateNext.Trim().ToUpper() == commonObject.InvRepairDateNext.Trim().ToUpper())
							{
								recordList.Add(GetRecordData());
							}
							else
								contMatch = false;
							break;
						case 5	:
							if (tmpRecord.OOServiceDate.Trim().ToUpper() == commonObject.OOServiceDate.Trim().ToUpper())
							{
								recordList.Add(GetRecordData());
							}
							else
								contMatch = false;
							break;
						case 6	:
							if (tmpRecord.InvRepairDateLast.Trim().ToUpper() == commonObject.InvRepairDateLast.Trim().ToUpper())
							{
								recordList.Add(GetRecordData());
							}
							else
								contMatch = false;
							break;
						default :
							throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
					}
				}

				// Advances along the same key used for positioning, so the first record that fails
				// the comparison ends the scan.
				if (keyNumber == -1)
					_btrStatus = _datFile.GetNext(0);
				else
					_btrStatus = _datFile.GetNext(keyNumber);
			}
			return recordList;
		}

		public BtrStatus GetNext(ref FEqCntrl commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
		}

		public BtrStatus GetPrevious(ref FEqCntrl commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Re-reads the record saved by the bookmark, using the key stored with it; if no bookmark
		/// is set, returns BookmarkHasNotBeenSet and leaves commonObject untouched.
		/// </summary>
		public BtrStatus GoToBookMark(ref FEqCntrl commonObject)
		{
			if (_datFile.BookmarkIsSet)
			{
				_btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
				if (_btrStatus == BtrStatus.Okay)
					commonObject.tRecBuffer = _datFile.Record.ValueRaw;
				else
					commonObject.tClearRec();

				return _btrStatus;
			}
			else
			{
				_btrStatus = BtrStatus.BookmarkHasNotBeenSet;
				return _btrStatus;
			}
		}

		/// <summary>
		/// Step operations move through records without using a key, so no keyNumber is passed.
		/// </summary>
		public BtrStatus StepFirst(ref FEqCntrl commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
		}

		public BtrStatus StepLast(ref FEqCntrl commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
		}

		public BtrStatus StepNext(ref FEqCntrl commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
		}

		public BtrStatus StepPrevious(ref FEqCntrl commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
		}

		private FEqCntrl GetRecordData()
		{
			FEqCntrl commonObject = new FEqCntrl() { tRecBuffer = _datFile.Record.ValueRaw };
			return commonObject;
		}

		/// <summary>
		/// Shared body of every single-record read. The buffer is copied in first so that keyed
		/// reads such as GetEqual search on the object's current key values.
		/// </summary>
		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref FEqCntrl commonObject, short keyNumber = 0)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			switch (operation)
			{
				case BtrOpCode.GetEqual			:
					_btrStatus = _datFile.GetEqual(keyNumber);
					break;
				case BtrOpCode.GetFirst			:
					_btrStatus = _datFile.GetFirst(keyNumber);
					break;
				case BtrOpCode.GetGreater		:
					_btrStatus = _datFile.GetGreater(keyNumber);
					break;
				case BtrOpCode.GetGreaterOrEqual	:
					_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
					break;
				case BtrOpCode.GetLast		:
					_btrStatus = _datFile.GetLast(keyNumber);
					break;
				case BtrOpCode.GetLess		:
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
				case BtrOpCode.StepFirst		:
					_btrStatus = _datFile.StepFirst();
					break;
				case BtrOpCode.StepLast		:
					_btrStatus = _datFile.StepLast();
					break;
				case BtrOpCode.StepNext		:
					_btrStatus = _datFile.StepNext();
					break;
				case BtrOpCode.StepPrevious	:
					_btrStatus = _datFile.StepPrevious();
					break;
			}

			// Clearing on failure keeps the caller from seeing the previous record's data after a
			// miss.
			if (_btrStatus == BtrStatus.Okay)
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			else
				commonObject.tClearRec();

			return _btrStatus;
		}

		/// <summary>
		/// Exists reads and positions on the matching record, and DeleteLast then acts on that
		/// read. Returns false when no record matches or when the delete status is not Okay.
		/// </summary>
		public bool Delete(FEqCntrl commonObject, short keyNumber = 0)
		{
			if (Exists(ref commonObject, keyNumber))
			{
				_btrStatus = DeleteLast();
				if (_btrStatus == BtrStatus.Okay)
					return true;
				else
					return false;
			}			
			else
				return false;
		}

		/// <summary>
		/// On success the buffer is copied back so the object reflects the record as written; on
		/// failure the object keeps its values.
		/// </summary>
		public BtrStatus Insert(ref FEqCntrl commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.InsertRecord();
			if (_btrStatus == BtrStatus.Okay)
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			return _btrStatus;
		}

		/// <summary>
		/// The buffer is copied into tmpRecord before Exists runs, because Exists overwrites or
		/// clears commonObject. The write therefore uses the caller's original values, and Update
		/// applies to the record Exists positioned on.
		/// </summary>
		public bool InsertOrUpdate(FEqCntrl commonObject, short keyNumber = 0)
		{
			FEqCntrl tmpRecord = new FEqCntrl() { tRecBuffer = commonObject.tRecBuffer };
			if (Exists(ref commonObject, keyNumber))
				return Update(ref tmpRecord) == BtrStatus.Okay;
			else
				return Insert(ref tmpRecord) == BtrStatus.Okay;
		}

		public BtrStatus SaveAndLockMulti(FEqCntrl commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.Lock_Multiple);
		}

		public BtrStatus SaveAndLockSingle(FEqCntrl commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.Lock_Single);
		}

		/// <summary>
		/// Updates the record at the file's current position, so a successful read of the target
		/// record must come first.
		/// </summary>
		public BtrStatus Update(ref FEqCntrl commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.UpdateRecord(-1);
			if (_btrStatus == BtrStatus.Okay)
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;

			return _btrStatus;
		}

		/// <summary>
		/// An Okay status left by the previous call selects an update; any other status selects an
		/// insert. Callers should therefore read the record immediately before calling. Locking is
		/// applied only after a successful insert, not after an update, and any lock type other
		/// than None, Lock_Single or Lock_Multiple throws.
		/// </summary>
		private BtrStatus Save(FEqCntrl commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
		{
			if (lockType != BtrOpCode.None && lockType != BtrOpCode.Lock_Single && lockType != BtrOpCode.Lock_Multiple)
				throw new ArgumentOutOfRangeException("lockType");

			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			if (_btrStatus == BtrStatus.Okay)
				_btrStatus = _datFile.UpdateRecord(-1);
			else
			{
				_btrStatus = _datFile.InsertRecord();				
				if (_btrStatus == BtrStatus.Okay)
				{
					switch(lockType)
					{
						case BtrOpCode.Lock_Single:
							LockSingleRecord(ref commonObject, keyNumber);
							break;
						case BtrOpCode.Lock_Multiple:
							LockMultiRecord(ref commonObject, keyNumber);
							break;
					}
				}
			}
			return _btrStatus;
		}

		/// <summary>
		/// The buffer is copied back whatever the outcome. When RecordWasLocked reports a conflict,
		/// RecordLockedException is thrown; otherwise the method returns whether the status is
		/// Okay.
		/// </summary>
		public bool LockMultiRecord(ref FEqCntrl commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockMultiRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			if (RecordWasLocked)
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			else
				return _btrStatus == BtrStatus.Okay;
		}

		/// <summary>
		/// Same flow as LockMultiRecord, using a single-record lock.
		/// </summary>
		public bool LockSingleRecord(ref FEqCntrl commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockSingleRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			if (RecordWasLocked)
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			else
				return _btrStatus == BtrStatus.Okay;
		}

	}
}
