/*
 * Reads and writes MAMergeA records in one data file through the shared `_datFile` record buffer,
 * tracking the status of the latest call in `_btrStatus`. Each read copies the caller's
 * `tRecBuffer` into `_datFile.Record` so its key values drive the lookup. On success the buffer
 * read back is copied into the object; on failure the object is cleared. `GetList` starts at a key
 * position and collects records until the first one that fails its filter. `Save`, `Delete` and
 * `InsertOrUpdate` depend on a prior read, so call order matters: `Save` picks update or insert
 * from whatever status the last call left behind.
 */
using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;
namespace QuaveVik.Zalvero.Common.DataAccess
{
	public class MAMergeADALC : _BaseDALC
	{
		public MAMergeADALC() : base()
		{
		}
		/// <summary>
		/// Opens the file through `OpenFile` and turns its status into exceptions: `FileNotFound`
		/// throws `FileNotFoundException`, any other non-success status throws `IOException` with
		/// the status text, so a constructed instance always has the file open. The arguments are
		/// passed by position in a different order than this constructor declares them.
		/// </summary>
		public MAMergeADALC(System.String datFileName, System.String userId = " ", Boolean enableTimestamp = true, BtrFileMode accessMode = default(BtrFileMode), int cacheTimeout = -1, System.String systemId = " ") : base()
		{
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
			switch (_btrStatus)
			{
				case BtrStatus.Success:
					break;
				case BtrStatus.FileNotFound:
					throw new FileNotFoundException("Could not find DAT file.", datFileName);
				default:
					throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
			}
		}
		/// <summary>
		/// Passes fixed timeout and spin settings to the base overload, with the same `MaxSpins`
		/// and `MaxRetryTime` values for both the record and the file settings. The status is
		/// stored in `_btrStatus` as well as returned, which is what the constructor inspects.
		/// </summary>
		public BtrStatus OpenFile(System.String datFileName, BtrFileMode accessMode = default(BtrFileMode), int cacheTimeout = -1, Boolean enableTimestamp = true, System.String userId = " ", System.String systemId = " ")
		{
			const short RecordTimeoutMilliseconds = 501;
			const short RecordTimeoutSpinMilliseconds = 509;
			const short FileTimeoutMilliseconds = 513;
			const short FileTimeoutSpinMilliseconds = 521;
			const short MaxSpins = -1;
			const short MaxRetryTime = -1;
			_btrStatus = OpenFile	(
									 datFileName, 
									 accessMode,
									 cacheTimeout, 
									 enableTimestamp, 
									 userId,
									 systemId, 
									 RecordTimeoutMilliseconds, 
									 RecordTimeoutSpinMilliseconds, 
									 MaxSpins,
									 MaxRetryTime,
									 FileTimeoutMilliseconds,
									 FileTimeoutSpinMilliseconds, 
									 MaxSpins,
									 MaxRetryTime
									);
			return _btrStatus;
		}
		/// <summary>
		/// Has the side effect of a key-equal read: on true, `commonObject` now holds the stored
		/// record; on false, it has been cleared.
		/// </summary>
		public Boolean Exists(ref MAMergeA commonObject, short keyNumber = 0)
		{
			return Get(ref commonObject, keyNumber);
		}
		public Boolean Get(ref MAMergeA commonObject, short keyNumber = 0)
		{
			return GetEqual(ref commonObject, keyNumber) == BtrStatus.Success;
		}
		/// <summary>
		/// These positioned reads differ only in the opcode they hand to
		/// `ExecuteBtrieveGetOperation`, which loads the object's key values first and fills or
		/// clears the object afterwards.
		/// </summary>
		public BtrStatus GetEqual(ref MAMergeA commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetByKeyEqual, ref commonObject, keyNumber);
		}
		public BtrStatus GetFirst(ref MAMergeA commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
		}
		public BtrStatus GetGreater(ref MAMergeA commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetByKeyGreater, ref commonObject, keyNumber);
		}
		public BtrStatus GetGreaterOrEqual(ref MAMergeA commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetByKeyGreaterOrEqual, ref commonObject, keyNumber);
		}
		public BtrStatus GetLast(ref MAMergeA commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
		}
		public BtrStatus GetLess(ref MAMergeA commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetByKeyLess, ref commonObject, keyNumber);
		}
		public BtrStatus GetLessOrEqual(ref MAMergeA commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetByKeyLessOrEqual, ref commonObject, keyNumber);
		}
		/// <summary>
		/// A `keyNumber` of -1 walks the whole file in order with no filtering and ignores
		/// `commonObject`. Keys 0 to 3 seek to the first record greater than or equal to the search
		/// object and read forward while records match. Any other key only throws once the first
		/// read succeeds; if that read fails, an empty list is returned.
		/// </summary>
		public List<MAMergeA> GetList(MAMergeA commonObject, short keyNumber)
		{
			if(keyNumber < -1) throw new ArgumentOutOfRangeException("keyNumber");
			var list = new List<MAMergeA>();
			// Doubles as the loop's stop flag: the first record that fails the filter ends the
			// scan rather than being skipped.
			bool addToReturnList = true;
			if(keyNumber == -1)
				_btrStatus = _datFile.GetFirst();
			else
			{
				if(commonObject == null) throw new ArgumentNullException("commonObject");
				// The search object's values become the seek key for `GetGreaterOrEqual`.
				_datFile.Record.ValueRaw = commonObject.tRecBuffer;
				_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
			}
			while( _btrStatus == BtrStatus.Success && addToReturnList )
			{
				// `record` is only used for comparisons and is disposed each pass, so the list
				// receives separate objects built by `GetRecordData`.
				using(var record = new MAMergeA())
				{
					record.tRecBuffer = _datFile.Record.ValueRaw;
					switch(keyNumber )
					{
						case -1:	//	no key check
						{
							MAMergeA merged = GetRecordData();
							{
								list.Add(item: merged);
							}
							break;
						}

						// `GroupName` must match (trimmed, case-insensitive). `TableName`,
						// `SubTableName` and `Code` are only compared when non-blank in the search
						// object. For example, a search with group "A", blank table and code "X"
						// keeps group-A records with code "X" and stops at the first group-A
						// record with another code.
						case 0:		// search by primary key
						{
							if(string.Compare(record.GroupName.Trim(), commonObject.GroupName.Trim(), StringComparison.OrdinalIgnoreCase)==0)
							{
								if( !String.IsNullOrEmpty(commonObject.TableName.Trim()) && (string.Compare(record.TableName.Trim(), commonObject.TableName.Trim(), StringComparison.OrdinalIgnoreCase) != 0))
								{
									addToReturnList = false;
								}
								else if(!String.IsNullOrEmpty(commonObject.SubTableName.Trim()) && (string.Compare(record.SubTableName.Trim(), commonObject.SubTableName.Trim(), StringComparison.OrdinalIgnoreCase) != 0))
								{
									addToReturnList = false;
								}
								else if(!String.IsNullOrEmpty(commonObject.Code.Trim()) && (string.Compare(record.Code.Trim(), commonObject.Code.Trim(), StringComparison.OrdinalIgnoreCase) != 0))
								{
									addToReturnList = false;
								}
								else
								{
									MAMergeA merged = GetRecordData();
									{
										list.Add(item: merged);
									} 
								}
							}
							else
								addToReturnList = false;
							break;
						}
						// Same as key 0, but `Code` is not compared.
						case 1:		// search by GroupTableSubTable key
						{
							if(string.Compare(record.GroupName.Trim(), commonObject.GroupName.Trim(), StringComparison.OrdinalIgnoreCase)==0)
							{
								if( !String.IsNullOrEmpty(commonObject.TableName.Trim()) && (string.Compare(record.TableName.Trim(), commonObject.TableName.Trim(), StringComparison.OrdinalIgnoreCase) != 0))
								{
									addToReturnList = false;
								}
								else if(!String.IsNullOrEmpty(commonObject.SubTableName.Trim()) && (string.Compare(record.SubTableName.Trim(), commonObject.SubTableName.Trim(), StringComparison.OrdinalIgnoreCase) != 0))
								{
									addToReturnList = false;
								}
								else
								{
									MAMergeA merged = GetRecordData();
									{
										list.Add(item: merged);
									} 
								}
							}
							else
								addToReturnList = false;
							break;
						}
						// Only `GroupName` is compared, so every following record in the same
						// group is collected.
						case 2:		// search by GroupNameLookupField key
						{
							if(string.Compare(record.GroupName.Trim(), commonObject.GroupName.Trim(), StringComparison.OrdinalIgnoreCase)==0)
							{
								MAMergeA merged = GetRecordData();
								{
									list.Add(item: merged);
								} 
							}
							else
								addToReturnList = false;
							break;
						}
						// Same as key 0, but `CodeTranslated` is compared in place of `Code`.
						case 3:		// search by GroupTranslatedNameKey
						{
							if(string.Compare(record.GroupName.Trim(), commonObject.GroupName.Trim(), StringComparison.OrdinalIgnoreCase)==0)
							{
								if( !String.IsNullOrEmpty(commonObject.TableName.Trim()) && (string.Compare(record.TableName.Trim(), commonObject.TableName.Trim(), StringComparison.OrdinalIgnoreCase) != 0))
								{
									addToReturnList = false;
								}
								else if(!String.IsNullOrEmpty(commonObject.SubTableName.Trim()) && (string.Compare(record.SubTableName.Trim(), commonObject.SubTableName.Trim(), StringComparison.OrdinalIgnoreCase) != 0))
								{
									addToReturnList = false;
								}
								else if(!String.IsNullOrEmpty(commonObject.CodeTranslated.Trim()) && ((string.Compare(record.CodeTranslated.Trim(), commonObject.CodeTranslated.Trim(), StringComparison.OrdinalIgnoreCase)) != 0))
								{
									addToReturnList = false;
								}
								else
								{
									MAMergeA merged = GetRecordData();
									{
										list.Add(item: merged);
									} 
								}
							}
							else
								addToReturnList = false;
							break;
						}
						default:
							throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
					}
				}
					// Advances along the same path used to start: unkeyed for -1, otherwise along
					// `keyNumber` so matching records stay contiguous.
					if(keyNumber == -1)
						_btrStatus = _datFile.GetNext();
					else
						_btrStatus = _datFile.GetNext(keyNumber);
			} // END loop
			return list;
		}
		public BtrStatus GetNext(ref MAMergeA commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
		}
		public BtrStatus GetPrevious(ref MAMergeA commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
		}
		/// <summary>
		/// When no bookmark is set, returns `SetNotSet` and leaves `commonObject` untouched;
		/// otherwise it reads directly at the stored bookmark and key, then fills or clears the
		/// object like the other reads.
		/// </summary>
		public BtrStatus GoToBookMark(ref MAMergeA commonObject)
		{
			BtrStatus status;
			if(_datFile.BookmarkIsSet)
			{
				status = _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
				if(status == BtrStatus.Success)
					commonObject.tRecBuffer = _datFile.Record.ValueRaw;
				else
					commonObject.tClearRec();
			}
			else 
				status = _btrStatus = BtrStatus.SetNotSet;
			return status;
		}
		/// <summary>
		/// The step reads pass key 0, but the Step calls in `ExecuteBtrieveGetOperation` take no
		/// key.
		/// </summary>
		public BtrStatus StepFirst(ref MAMergeA commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
		}
		public BtrStatus StepLast(ref MAMergeA commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
		}
		public BtrStatus StepNext(ref MAMergeA commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
		}
		public BtrStatus StepPrevious(ref MAMergeA commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
		}
		/// <summary>
		/// Wraps a copy of the current shared buffer in a new object, so list entries do not share
		/// the loop's disposable `record`.
		/// </summary>
		MAMergeA GetRecordData()
		{
			var merge = new MAMergeA();
			{
				merge.tRecBuffer = _datFile.Record.ValueRaw;
				return merge;
			}
		}
		/// <summary>
		/// The object's buffer is loaded before the switch so key reads search on its values. An
		/// opcode with no case leaves `_btrStatus` as the previous call set it, and the
		/// copy-or-clear step then acts on that old status.
		/// </summary>
		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref MAMergeA commonObject, short keyNumber = 0)
		{
			this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
			switch(operation)
			{
				case BtrOpCode.GetByKeyEqual:
				{
					this._btrStatus = _datFile.GetEqual(keyNumber);
					break;
				}
				
				case BtrOpCode.GetFirst:
				{
					this._btrStatus = _datFile.GetFirst(keyNumber);
					break;
				}
				
				case BtrOpCode.GetByKeyGreater:
				{
					this._btrStatus = _datFile.GetGreater(keyNumber);
					break;
				}

				case BtrOpCode.GetByKeyGreaterOrEqual:
				{
					this._btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
					break;
				}
			
				case BtrOpCode.GetLast:
				{
					this._btrStatus = _datFile.GetLast(keyNumber);
					break;
				}
			
				case BtrOpCode.GetByKeyLess:
				{
					this._btrStatus = _datFile.GetLess(keyNumber);
					break;
				}
			
				case BtrOpCode.GetByKeyLessOrEqual:
				{
					this._btrStatus = _datFile.GetLessOrEqual(keyNumber);
					break;
				}
			
				case BtrOpCode.GetNext:
				{
					this._btrStatus = _datFile.GetNext(keyNumber);
					break;
				}
			
				case BtrOpCode.GetPrevious:
				{
					this._btrStatus = _datFile.GetPrevious(keyNumber);
					break;
				}

				case BtrOpCode.StepFirst:
				{
					this._btrStatus = _datFile.StepFirst();
					break;
				}
			
				case BtrOpCode.StepLast:
				{
					this._btrStatus = _datFile.StepLast();
					break;
				}

				case BtrOpCode.StepNext:
				{
					this._btrStatus = _datFile.StepNext();
					break;
				}
			
				case BtrOpCode.StepPrevious:
				{
					this._btrStatus = _datFile.StepPrevious();
					break;
				}
			}
			if(_btrStatus == BtrStatus.Success)
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			else commonObject.tClearRec();
			return _btrStatus;
		}
		/// <summary>
		/// `Exists` works on the same object the caller passed, so the caller's object ends up
		/// refreshed with the stored record or cleared. `DeleteLast` runs only after that key-equal
		/// read succeeds; a missing record returns false.
		/// </summary>
		public Boolean Delete(MAMergeA commonObject, short keyNumber = 0)
		{
			if(Exists(ref commonObject, keyNumber))
			{
				this._btrStatus = DeleteLast();
				return _btrStatus == BtrStatus.Success ? true : false;
			}
			return false;
		}

		/// <summary>
		/// On success the buffer is copied back, so the object reflects the record as it stands
		/// after the insert; on failure the object keeps its values.
		/// </summary>
		public BtrStatus Insert(ref MAMergeA commonObject)
		{
			this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
			this._btrStatus = _datFile.InsertRecord();
			if(_btrStatus == BtrStatus.Success) commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			return _btrStatus;
		}

		/// <summary>
		/// The copy is taken before `Exists` because `Exists` overwrites or clears `commonObject`.
		/// The caller's values therefore survive in `mergedCopy` to be updated or inserted.
		/// Afterwards `commonObject` holds the previously stored record, or is cleared, not the
		/// written values.
		/// </summary>
		public Boolean InsertOrUpdate(MAMergeA commonObject, short keyNumber = 0)
		{
			MAMergeA mergedCopy = new MAMergeA();
			mergedCopy.tRecBuffer = commonObject.tRecBuffer;
			return Exists(ref commonObject, keyNumber) ? Update(ref mergedCopy) == BtrStatus.Success : Insert(ref mergedCopy) == BtrStatus.Success;
		}
		/// <summary>
		/// Locks only when `Save` takes its insert branch; see `Save`.
		/// </summary>
		public BtrStatus SaveAndLockMulti(MAMergeA commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.MultiLock);
		}
		public BtrStatus SaveAndLockSingle(MAMergeA commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.SingleLock);
		}

		public BtrStatus Update(ref MAMergeA commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.UpdateRecord();
			if(this._btrStatus == BtrStatus.Success)
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			return this._btrStatus;
		}

		/// <summary>
		/// Only -1, 200 or 400 are accepted; other values throw before the buffer is touched.
		/// Update versus insert is chosen from `_btrStatus` left by the previous call, so a
		/// successful read of the record must come immediately before to get an update. A lock is
		/// applied only after a successful insert, never after an update.
		/// </summary>
		BtrStatus Save(MAMergeA commonObject, short keyNumber = 0, BtrOpCode lockType = (BtrOpCode)(- 1))
		{
			if((int)lockType != -1 && (int)lockType != 200 && (int)lockType != 400)
				throw new  ArgumentOutOfRangeException("lockType");

			this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
			if(_btrStatus == BtrStatus.Success)
				this._btrStatus = _datFile.UpdateRecord();
			else
			{
				this._btrStatus = _datFile.InsertRecord();
				if(_btrStatus == BtrStatus.Success)
				{
					switch(lockType)
					{
						case BtrOpCode.SingleLock:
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
		/// <summary>
		/// The buffer is copied back whatever the status. If `RecordWasLocked` reports the record
		/// or file in use, a `RecordLockedException` is thrown instead of returning false.
		/// </summary>
		public Boolean LockMultiRecord(ref MAMergeA commonObject, short keyNumber)
		{
			this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
			this._btrStatus = _datFile.LockMultiRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			if(RecordWasLocked)
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			return _btrStatus == BtrStatus.Success;
		}

		/// <summary>
		/// Same flow as `LockMultiRecord`, using the single-record lock on the shared buffer.
		/// </summary>
		public Boolean LockSingleRecord(ref MAMergeA commonObject, short keyNumber)
		{
			this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
			this._btrStatus = _datFile.LockSingleRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			if(RecordWasLocked)
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			return _btrStatus == BtrStatus.Success;
		}
	} //	end of class
} //	end of namespace
