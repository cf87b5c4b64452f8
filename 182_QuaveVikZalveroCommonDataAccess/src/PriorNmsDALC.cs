/*
 * Reads and writes PriorNms records in a keyed record file through the inherited file handle
 * _datFile. Each read loads the caller's record buffer into _datFile.Record, runs one positioning
 * operation, and then either copies the resulting record back or clears the caller's object. Every
 * call stores its status in the shared _btrStatus, and Save later uses that value to choose
 * between update and insert. GetList walks one key from a start position and collects consecutive
 * matching records, while the lock methods turn a lock conflict into a RecordLockedException.
 */
using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
	public class PriorNmsDALC : _BaseDALC
	{
		/// <summary>
		/// AllRecords (-1) is a marker that only GetList uses; the real keys count up from 0:
		/// PriorNmsGuid 0, PriorSSN 1, PriorLastname 2, PriorAliasSSN 3.
		/// </summary>
		private static class _DATIndexes { internal enum IndexKeyType : short { AllRecords = -1, PriorNmsGuid, PriorSSN, PriorLastname, PriorAliasSSN } }
		/// <summary>
		/// Opens no file, so OpenFile must be called before any member that touches _datFile.
		/// </summary>
		public PriorNmsDALC()
		{
			// do nothing
		}

		public PriorNmsDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
		{
			// OpenFile leaves its status in _btrStatus; the constructor throws on any status other
			// than Success instead of returning an unopened object.
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
			switch (_btrStatus)
			{
				case BtrStatus.Success:
					break;
				case BtrStatus.FileNotFound:
					throw new FileNotFoundException("Could not find DAT file.", datFileName);
				default:
					const string errorMessage = "Unable to open file '{0}'.  LastStatus = '{1}'";
					throw new IOException(string.Format(errorMessage, datFileName, _btrStatus));
			}
		}

		public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
		{
			// Passes three fixed numeric arguments to the inherited overload and keeps the result
			// in _btrStatus.
			_btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 0x7C, 0x84, 0x88);

			return _btrStatus;
		}

		/// <summary>
		/// Alias for Get: on a hit commonObject is overwritten with the stored record, and on a
		/// miss it is cleared.
		/// </summary>
		public bool Exists(ref PriorNms commonObject, short keyNumber = (short)_DATIndexes.IndexKeyType.PriorNmsGuid)
		{
			return Get(ref commonObject, keyNumber);
		}

		public bool Get(ref PriorNms commonObject, short keyNumber = (short)_DATIndexes.IndexKeyType.PriorNmsGuid)
		{
			// Any status other than Success, whether not found or an I/O error, becomes false.
			return GetEqual(ref commonObject, keyNumber) == BtrStatus.Success;
		}

		public BtrStatus GetEqual(ref PriorNms commonObject, short keyNumber = (short)_DATIndexes.IndexKeyType.PriorNmsGuid)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
		}

		public BtrStatus GetFirst(ref PriorNms commonObject, short keyNumber = (short)_DATIndexes.IndexKeyType.PriorNmsGuid)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
		}

		public BtrStatus GetGreater(ref PriorNms commonObject, short keyNumber = (short)_DATIndexes.IndexKeyType.PriorNmsGuid)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
		}

		public BtrStatus GetGreaterOrEqual(ref PriorNms commonObject, short keyNumber = (short)_DATIndexes.IndexKeyType.PriorNmsGuid)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
		}

		public BtrStatus GetLast(ref PriorNms commonObject, short keyNumber = (short)_DATIndexes.IndexKeyType.PriorNmsGuid)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
		}

		public BtrStatus GetLess(ref PriorNms commonObject, short keyNumber = (short)_DATIndexes.IndexKeyType.PriorNmsGuid)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
		}

		public BtrStatus GetLessOrEqual(ref PriorNms commonObject, short keyNumber = (short)_DATIndexes.IndexKeyType.PriorNmsGuid)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
		}

		public List<PriorNms> GetList(PriorNms commonObject, short keyNumber)
		{
			// Only keys below -1 are rejected here; a key above 3 reaches the default case only if
			// the first read succeeds, otherwise an empty list comes back.
			if (keyNumber < (short)_DATIndexes.IndexKeyType.AllRecords)
			{
				throw new ArgumentOutOfRangeException("keyNumber");
			}

			var list = new List<PriorNms>();
			var copyNeeded = true;
			// AllRecords reads in key 0 order from the first record, so commonObject is never read
			// on this path and may be null.
			if (keyNumber == (short)_DATIndexes.IndexKeyType.AllRecords)
			{
				_btrStatus = _datFile.GetFirst(0);
			}
			else
			{
				if (commonObject == null)
				{
					throw new ArgumentNullException("commonObject");
				}
				// For a keyed search the caller's buffer supplies the key value, and the read
				// positions on the first record whose key is greater than or equal to it.
				_datFile.Record.ValueRaw = commonObject.tRecBuffer;
				_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
			}

			// Records come back in key order, so the loop ends at the first record whose key field
			// differs or when a read fails. Example: searching PriorLastname "SMITH" when the
			// first record at or after it is "SMYTHE" stops at once with an empty list.
			while (_btrStatus == BtrStatus.Success && copyNeeded)
			{
				// tmpObj is disposed each pass and only serves the comparison; the list receives a
				// separate copy from GetRecordData.
				using (var tmpObj = new PriorNms())
				{
					tmpObj.tRecBuffer = _datFile.Record.ValueRaw;
					switch (keyNumber)
					{
						case (short)_DATIndexes.IndexKeyType.AllRecords:
							{
								var recordData = GetRecordData();
								list.Add(recordData);
							}
							break;
						case (short)_DATIndexes.IndexKeyType.PriorNmsGuid:
							// The comparison ignores surrounding spaces and case, so " abc" and
							// "ABC " count as equal.
							if (tmpObj.PriorNmsGuid.Trim().ToUpper() == commonObject.PriorNmsGuid.Trim().ToUpper())
							{
								{
									var recordData = GetRecordData();
									list.Add(recordData);
								}
							}
							else
							{
								copyNeeded = false;
							}
							break;
						case (short)_DATIndexes.IndexKeyType.PriorSSN:
							if (tmpObj.PriorSSN.Trim().ToUpper() == commonObject.PriorSSN.Trim().ToUpper())
							{
								{
									var recordData = GetRecordData();
									list.Add(recordData);
								}
							}
							else
							{
								copyNeeded = false;
							}
							break;
						case (short)_DATIndexes.IndexKeyType.PriorLastname:
							if (tmpObj.PriorLastname.Trim().ToUpper() == commonObject.PriorLastname.Trim().ToUpper())
							{
								{
									var recordData = GetRecordData();
									list.Add(recordData);
								}
							}
							else
							{
								copyNeeded = false;
							}
							break;
						case (short)_DATIndexes.IndexKeyType.PriorAliasSSN:
							if (tmpObj.PriorAliasSSN.Trim().ToUpper() == commonObject.PriorAliasSSN.Trim().ToUpper())
							{
								{
									var recordData = GetRecordData();
									list.Add(recordData);
								}
							}
							else
							{
								copyNeeded = false;
							}
							break;
						default:
							throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
					}
				}

				// The loop advances on the same key it started with, which is key 0 for
				// AllRecords.
				if (keyNumber == (short)_DATIndexes.IndexKeyType.AllRecords)
				{
					_btrStatus = _datFile.GetNext(0);
				}
				else
				{
					_btrStatus = _datFile.GetNext(keyNumber);
				}
			} // while not at EOF

			return list;
		}

		public BtrStatus GetNext(ref PriorNms commonObject, short keyNumber = (short)_DATIndexes.IndexKeyType.PriorNmsGuid)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
		}

		public BtrStatus GetPrevious(ref PriorNms commonObject, short keyNumber = (short)_DATIndexes.IndexKeyType.PriorNmsGuid)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
		}

		/// <summary>
		/// With no bookmark set, the method returns InvalidPosition and leaves commonObject
		/// untouched.
		/// </summary>
		public BtrStatus GoToBookMark(ref PriorNms commonObject)
		{
			if (_datFile.BookmarkIsSet)
			{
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
			_btrStatus = BtrStatus.InvalidPosition;
			return _btrStatus;
		}

		/// <summary>
		/// Step operations take no key; the keyNumber default that ExecuteBtrieveGetOperation
		/// receives is not passed on to them.
		/// </summary>
		public BtrStatus StepFirst(ref PriorNms commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
		}

		public BtrStatus StepLast(ref PriorNms commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
		}

		public BtrStatus StepNext(ref PriorNms commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
		}

		public BtrStatus StepPrevious(ref PriorNms commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
		}

		/// <summary>
		/// Returns a new object built from the record currently in _datFile; the caller owns it.
		/// </summary>
		private PriorNms GetRecordData()
		{
			var tmpObj = new PriorNms();
			tmpObj.tRecBuffer = _datFile.Record.ValueRaw;
			return tmpObj;
		}

		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref PriorNms commonObject, short keyNumber = (short)_DATIndexes.IndexKeyType.PriorNmsGuid)
		{
			// The caller's buffer is loaded first so that the key-based reads can take their
			// search value from it.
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
				// Any other op code issues no call, so the copy-or-clear step below follows the
				// status left by the previous operation.
				default:
					break;
			}

			if (_btrStatus == BtrStatus.Success)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			else
			{
				// A failed read clears the caller's object, so the search key it held is lost.
				commonObject.tClearRec();
			}

			return _btrStatus;
		}

		/// <summary>
		/// DeleteLast runs only after the lookup succeeds. A missed lookup and a failed delete both
		/// return false, and in either case commonObject has been overwritten by Exists.
		/// </summary>
		public bool Delete(PriorNms commonObject, short keyNumber = (short)_DATIndexes.IndexKeyType.PriorNmsGuid)
		{
			if (Exists(ref commonObject, keyNumber))
			{
				_btrStatus = DeleteLast();
				if (_btrStatus == BtrStatus.Success)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			return false;
		}

		public BtrStatus Insert(ref PriorNms commonObject)
		{
			// On success the buffer is copied back, so the caller sees the record as it stands
			// after the insert.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.InsertRecord();
			if (_btrStatus == BtrStatus.Success)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			return _btrStatus;
		}

		public bool InsertOrUpdate(PriorNms commonObject, short keyNumber = (short)_DATIndexes.IndexKeyType.PriorNmsGuid)
		{
			// The buffer is copied first because Exists overwrites or clears commonObject, and the
			// copy keeps the caller's values to write. Update then writes at the position that
			// Exists just set.
			var tempCommonObject = new PriorNms
			{
				tRecBuffer = commonObject.tRecBuffer
			};

			if (Exists(ref commonObject, keyNumber))
			{
				return Update(ref tempCommonObject) == BtrStatus.Success;
			}
			return Insert(ref tempCommonObject) == BtrStatus.Success;
		}

		public BtrStatus SaveAndLockMulti(PriorNms commonObject, short keyNumber = (short)_DATIndexes.IndexKeyType.PriorNmsGuid)
		{
			return Save(commonObject, keyNumber, BtrOpCode.UpdateMultiKey);
		}

		public BtrStatus SaveAndLockSingle(PriorNms commonObject, short keyNumber = (short)_DATIndexes.IndexKeyType.PriorNmsGuid)
		{
			return Save(commonObject, keyNumber, BtrOpCode.UpdateSingleKey);
		}

		public BtrStatus Update(ref PriorNms commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			// Writes at the current file position, so a successful read of the target record must
			// come just before this call.
			_btrStatus = _datFile.UpdateRecord(-1);
			if (_btrStatus == BtrStatus.Success)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			return _btrStatus;
		}

		private BtrStatus Save(PriorNms commonObject, short keyNumber = (short)_DATIndexes.IndexKeyType.PriorNmsGuid, BtrOpCode lockType = BtrOpCode.None)
		{
			// Only None, UpdateSingleKey and UpdateMultiKey are accepted.
			if (lockType != BtrOpCode.None && lockType != BtrOpCode.UpdateSingleKey && lockType != BtrOpCode.UpdateMultiKey)
			{
				throw new ArgumentOutOfRangeException("lockType");
			}

			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// The choice depends on the status left by the previous call on this instance, not on
			// a fresh lookup. Example: if GetEqual just returned Success, the record is updated;
			// if it returned anything else, a new record is inserted. The update path takes no
			// lock.
			if (_btrStatus == BtrStatus.Success)
			{
				_btrStatus = _datFile.UpdateRecord(-1);
			}
			else
			{
				_btrStatus = _datFile.InsertRecord();
				if (_btrStatus == BtrStatus.Success)
				{
					// The lock methods overwrite _btrStatus, so after an insert this method
					// returns the lock status rather than the insert status.
					switch (lockType)
					{
						case BtrOpCode.UpdateSingleKey:
							LockSingleRecord(ref commonObject, keyNumber);
							break;
						case BtrOpCode.UpdateMultiKey:
							LockMultiRecord(ref commonObject, keyNumber);
							break;
						default:
							break;
					}
				}
			}
			return _btrStatus;
		}

		/// <summary>
		/// The caller's buffer is copied back whatever the outcome. A conflict reported by
		/// RecordWasLocked throws; otherwise the method returns true only on Success.
		/// </summary>
		public bool LockMultiRecord(ref PriorNms commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			_btrStatus = _datFile.LockMultiRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}
			return _btrStatus == BtrStatus.Success ? true : false;
		}

		/// <summary>
		/// Same steps as LockMultiRecord, but it calls the single-record lock on _datFile.
		/// </summary>
		public bool LockSingleRecord(ref PriorNms commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			_btrStatus = _datFile.LockSingleRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}

			return _btrStatus == BtrStatus.Success ? true : false;
		}
	}
}
