/*
 * Reads and writes CADTOINT records in a DAT file through the inherited _datFile handle, and keeps
 * the status of the latest operation in the shared _btrStatus field. Most methods follow one
 * pattern. They copy the caller's tRecBuffer into _datFile.Record.ValueRaw and run one file
 * operation. On Ok they copy the returned buffer back; otherwise they clear the caller's record.
 * Key, step and list reads move the file's current position, and later GetNext and GetPrevious
 * calls continue from there. Call OpenFile or the opening constructor before the other methods,
 * because the parameterless constructor opens nothing.
 */
namespace QuaveVik.Zalvero.Common.DataAccess
{
	using QuaveVik.Zalvero.Common.Enumerations;
	using QuaveVik.Zalvero.Common.Objects;
	using QuaveVik.Zalvero.Database;
	using System;
	using System.Collections.Generic;
	using System.IO;
	
	
	public class CADTOINTDALC : _BaseDALC
	{
		
		public CADTOINTDALC()
		{
		}
		
		/// <summary>
		/// Opens the file at once and turns a failed open into an exception: FileNotFound becomes
		/// FileNotFoundException, and any other non-Ok status becomes an IOException that carries
		/// the status name.
		/// </summary>
		public CADTOINTDALC(string datFileName, string userId  = " ", bool enableTimestamp  = true, BtrFileMode accessMode  = BtrFileMode.OpenAcceleratedNormal, int cacheTimeout  = -1, string systemId  = " ")
		{
			this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
			if (_btrStatus != BtrStatus.Ok)
			{
				if (_btrStatus == BtrStatus.FileNotFound)
				{
					throw new FileNotFoundException("Could not find DAT file.", datFileName);
				}
				throw new IOException(("Unable to open file \'" 
								+ (datFileName + ("\'.  LastStatus = \'" 
								+ (_btrStatus.ToString() + "\'")))));
			}
		}
		
		/// <summary>
		/// Stores the open status in _btrStatus as well as returning it, so the constructor can
		/// test the field; the fixed numeric arguments go straight to the base open.
		/// </summary>
		public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode  = BtrFileMode.OpenAcceleratedNormal, int cacheTimeout  = -1, bool enableTimestamp  = true, string userId  = " ", string systemId  = " ")
		{
			_btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 105, 113, 117, -1, 86, 94, 98, -1);
			return _btrStatus;
		}
		
		/// <summary>
		/// Same lookup as Get, so the caller's object changes too: a hit overwrites it with the
		/// stored record and a miss clears it.
		/// </summary>
		public bool Exists(ref CADTOINT commonObject, short keyNumber  = 0)
		{
			return this.Get(ref commonObject, keyNumber);
		}
		
		public bool Get(ref CADTOINT commonObject, short keyNumber  = 0)
		{
			return (this.GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok);
		}
		
		public BtrStatus GetEqual(ref CADTOINT commonObject, short keyNumber  = 0)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
		}
		
		public BtrStatus GetFirst(ref CADTOINT commonObject, short keyNumber  = 0)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
		}
		
		public BtrStatus GetGreater(ref CADTOINT commonObject, short keyNumber  = 0)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
		}
		
		public BtrStatus GetGreaterOrEqual(ref CADTOINT commonObject, short keyNumber  = 0)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
		}
		
		public BtrStatus GetLast(ref CADTOINT commonObject, short keyNumber  = 0)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
		}
		
		public BtrStatus GetLess(ref CADTOINT commonObject, short keyNumber  = 0)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
		}
		
		public BtrStatus GetLessOrEqual(ref CADTOINT commonObject, short keyNumber  = 0)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
		}
		
		/// <summary>
		/// Collects records in key order, starting from the caller's key value, and stops at the
		/// first record whose key fields no longer match, so it relies on matching records being
		/// adjacent under that key. keyNumber -1 reads the whole file in key 0 order and ignores
		/// commonObject. Key 0 matches TypeData, plus ZalveroRefNumber if that is set, and key 1
		/// matches ExternalRefNumber. Comparisons trim and upper-case both sides.
		/// </summary>
		public List<CADTOINT> GetList(CADTOINT commonObject, short keyNumber)
		{
			// Values below -1 are rejected here. Values above 1 only throw once a record has been
			// read, so if the first read fails they return an empty list.
			if ((keyNumber < -1))
			{
				throw new ArgumentOutOfRangeException("keyNumber");
			}
			List<CADTOINT> list = new List<CADTOINT>();
			bool keepGoing = true;
			if ((keyNumber == -1))
			{
				_btrStatus = _datFile.GetFirst(0);
			}
			else
			{
				if ((commonObject == null))
				{
					throw new ArgumentNullException("commonObject");
				}
				// The caller's buffer supplies the key value that GetGreaterOrEqual positions on.
				_datFile.Record.ValueRaw = commonObject.tRecBuffer;
				_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
			}
			while (((_btrStatus == BtrStatus.Ok) && keepGoing))
			{
				using (CADTOINT objectToCheck = new CADTOINT())
				{
					// objectToCheck only supplies the key fields for comparison and is disposed on
					// each pass; GetRecordData builds the separate object that goes into the list.
					objectToCheck.tRecBuffer = _datFile.Record.ValueRaw;
					switch (keyNumber)
					{
						case -1:
							list.Add(this.GetRecordData());
							break;
						case 0:
							// Example: the caller has TypeData "ab " and a blank ZalveroRefNumber,
							// and the records in key order are AB/1, AB/2, AC/1. The first two are
							// added, and the scan stops at AC.
							if ((objectToCheck.TypeData.Trim().ToUpper() == commonObject.TypeData.Trim().ToUpper()))
							{
								// A blank ZalveroRefNumber on the caller's record lists every record
								// with the same TypeData. A non-blank one also has to match.
								if (((objectToCheck.ZalveroRefNumber.Trim().ToUpper() != commonObject.ZalveroRefNumber.Trim().ToUpper()) 
											&& !string.IsNullOrEmpty(commonObject.ZalveroRefNumber.Trim())))
								{
									keepGoing = false;
								}
								else
								{
									list.Add(this.GetRecordData());
									break;
								}
							}
							else
							{
								keepGoing = false;
							}
							break;
						case 1:
							if ((objectToCheck.ExternalRefNumber.Trim().ToUpper() == commonObject.ExternalRefNumber.Trim().ToUpper()))
							{
								list.Add(this.GetRecordData());
								break;
							}
							else
							{
								keepGoing = false;
							}
							break;
						default:
							throw new ArgumentException(("Invalid keyNumber parameter specified.  Key[" 
												+ (keyNumber.ToString() + "]")));
					}
				}
				// The full scan started on key 0, so it keeps advancing on key 0 rather than on
				// -1.
				if ((keyNumber == -1))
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
		
		public BtrStatus GetNext(ref CADTOINT commonObject, short keyNumber  = 0)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
		}
		
		public BtrStatus GetPrevious(ref CADTOINT commonObject, short keyNumber  = 0)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
		}
		
		/// <summary>
		/// Moves to the stored bookmark position. With no bookmark set, it reports INVALID_POSITION
		/// and leaves commonObject untouched.
		/// </summary>
		public BtrStatus GoToBookMark(ref CADTOINT commonObject)
		{
			if (_datFile.BookmarkIsSet)
			{
				_btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
				if ((_btrStatus == BtrStatus.Ok))
				{
					commonObject.tRecBuffer = _datFile.Record.ValueRaw;
				}
				else
				{
					commonObject.tClearRec();
				}
				return _btrStatus;
			}
			_btrStatus = BtrStatus.INVALID_POSITION;
			return _btrStatus;
		}
		
		/// <summary>
		/// Step reads do not use an index; the 0 passed here is ignored by the step branches of
		/// ExecuteBtrieveGetOperation.
		/// </summary>
		public BtrStatus StepFirst(ref CADTOINT commonObject)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
		}
		
		public BtrStatus StepLast(ref CADTOINT commonObject)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
		}
		
		public BtrStatus StepNext(ref CADTOINT commonObject)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
		}
		
		public BtrStatus StepPrevious(ref CADTOINT commonObject)
		{
			return this.ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
		}
		
		private CADTOINT GetRecordData()
		{
			CADTOINT cADTOINT = new CADTOINT();
			cADTOINT.tRecBuffer = _datFile.Record.ValueRaw;
			return cADTOINT;
		}
		
		/// <summary>
		/// Shared core of the single-record reads. The caller's buffer goes in first because key
		/// reads use it as the search value. The result is copied back only on Ok; otherwise the
		/// caller's record is cleared, so a failed read never leaves stale data in it.
		/// </summary>
		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref CADTOINT commonObject, short keyNumber  = 0)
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
			if ((_btrStatus == BtrStatus.Ok))
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			else
			{
				commonObject.tClearRec();
			}
			return _btrStatus;
		}
		
		/// <summary>
		/// Looks the record up by the given key and calls DeleteLast only after that lookup
		/// succeeds. Any failure returns false, and the status stays in _btrStatus.
		/// </summary>
		public bool Delete(CADTOINT commonObject, short keyNumber  = 0)
		{
			if (this.Exists(ref commonObject, keyNumber))
			{
				_btrStatus = this.DeleteLast();
				if ((_btrStatus == BtrStatus.Ok))
				{
					return true;
				}
				return false;
			}
			return false;
		}
		
		/// <summary>
		/// The buffer is copied back only on success, so on failure the caller keeps the values it
		/// tried to insert.
		/// </summary>
		public BtrStatus Insert(ref CADTOINT commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.InsertRecord();
			if ((_btrStatus == BtrStatus.Ok))
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			return _btrStatus;
		}
		
		public bool InsertOrUpdate(CADTOINT commonObject, short keyNumber  = 0)
		{
			// The copy keeps the caller's field values, because Exists overwrites commonObject
			// with the stored record on a hit and clears it on a miss; the update or insert then
			// uses the copy.
			CADTOINT cADTOINT = new CADTOINT();
			cADTOINT.tRecBuffer = commonObject.tRecBuffer;
			if (this.Exists(ref commonObject, keyNumber))
			{
				return (this.Update(ref cADTOINT) == BtrStatus.Ok);
			}
			return (this.Insert(ref cADTOINT) == BtrStatus.Ok);
		}
		
		/// <summary>
		/// Both SaveAndLock methods pass an UpdateAndRelease opcode only to tell Save which lock
		/// method to call after an insert.
		/// </summary>
		public BtrStatus SaveAndLockMulti(CADTOINT commonObject, short keyNumber  = 0)
		{
			return this.Save(commonObject, keyNumber, BtrOpCode.UpdateAndReleaseMultiLock);
		}
		
		public BtrStatus SaveAndLockSingle(CADTOINT commonObject, short keyNumber  = 0)
		{
			return this.Save(commonObject, keyNumber, BtrOpCode.UpdateAndReleaseSingleLock);
		}
		
		public BtrStatus Update(ref CADTOINT commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.UpdateRecord(-1);
			if ((_btrStatus == BtrStatus.Ok))
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			return _btrStatus;
		}
		
		/// <summary>
		/// Chooses between update and insert from the status left by whatever call last ran on this
		/// instance, not from a fresh lookup: Ok updates, anything else inserts. Only the insert
		/// path locks the record, using keyNumber, and then returns the lock's status.
		/// </summary>
		private BtrStatus Save(CADTOINT commonObject, short keyNumber  = 0, BtrOpCode lockType  = BtrOpCode.None)
		{
			// Only None and the two UpdateAndRelease opcodes are accepted.
			if ((((lockType != BtrOpCode.None) 
						&& (lockType != BtrOpCode.UpdateAndReleaseSingleLock)) 
						&& (lockType != BtrOpCode.UpdateAndReleaseMultiLock)))
			{
				throw new ArgumentOutOfRangeException("lockType");
			}
			// The buffer is loaded before the branch because both UpdateRecord and InsertRecord
			// write from it.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			if ((_btrStatus == BtrStatus.Ok))
			{
				_btrStatus = _datFile.UpdateRecord(-1);
			}
			else
			{
				_btrStatus = _datFile.InsertRecord();
				if ((_btrStatus == BtrStatus.Ok))
				{
					switch (lockType)
					{
						case BtrOpCode.UpdateAndReleaseSingleLock:
							this.LockSingleRecord(ref commonObject, keyNumber);
							return _btrStatus;
						case BtrOpCode.UpdateAndReleaseMultiLock:
							this.LockMultiRecord(ref commonObject, keyNumber);
							return _btrStatus;
						default:
							return _btrStatus;
					}
				}
			}
			return _btrStatus;
		}
		
		/// <summary>
		/// Copies the buffer back even when the lock fails. It then throws RecordLockedException if
		/// RecordWasLocked is set, so a plain false return means some other failure.
		/// </summary>
		public bool LockMultiRecord(ref CADTOINT commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockMultiRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			if (this.RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}
			return (_btrStatus == BtrStatus.Ok);
		}
		
		/// <summary>
		/// Same flow as LockMultiRecord, using the single-record lock.
		/// </summary>
		public bool LockSingleRecord(ref CADTOINT commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockSingleRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			if (this.RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}
			return (_btrStatus == BtrStatus.Ok);
		}
	}
}
