/*
 * Reads and writes CallProt records in a Btrieve-style DAT file through keyed lookups, physical
 * steps, list scans, insert, update, delete and record locks. Nearly every operation copies the
 * object's tRecBuffer into _datFile.Record, makes one file call, and stores the result in the
 * shared _btrStatus field. On success it copies the record buffer back into the object; failed
 * reads clear the object instead. Delete and InsertOrUpdate first read by key through Exists
 * before they write, and Save decides between update and insert from whatever _btrStatus the
 * previous call left.
 */
using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
	public class CallProtDALC : _BaseDALC
	{
		#region Constructors
		public CallProtDALC() {}

		/// <summary>
		/// Opens the file through OpenFile and turns any status other than Ok into an exception:
		/// FileNotFound becomes FileNotFoundException, and every other status becomes IOException
		/// quoting _btrStatus, which OpenFile has just set to the same value.
		/// </summary>
		public CallProtDALC(string datFileName,
						   string userId = " ",
						   bool enableTimestamp = true,
						   BtrFileMode accessMode = BtrFileMode.Normal,
						   int cacheTimeout = -1,
						   string systemId = " ")
		{
			BtrStatus status = OpenFile(datFileName,
									    accessMode,
									    cacheTimeout,
									    enableTimestamp,
									    userId,
									    systemId);

			switch (status)
			{
				case BtrStatus.Ok:
					// This is okay
					break;

				case BtrStatus.FileNotFound:
					throw new System.IO.FileNotFoundException("Could not find DAT file.",
															  datFileName);

				default:
					throw new System.IO.IOException("Unable to open file '" + datFileName + @"'.  LastStatus = '" + _btrStatus + "'");
			}
		}
		#endregion

		#region _BaseDALC Abstract Overrided Methods
		/// <summary>
		/// Passes the base OpenFile eight fixed integers, six numbers and two -1 entries, with a
		/// trailing comment naming each one's field, and keeps the status in _btrStatus so later
		/// calls can see it.
		/// </summary>
		public BtrStatus OpenFile(string datFileName,
								 BtrFileMode accessMode = BtrFileMode.Normal,
								 int cacheTimeout = -1,
								 bool enableTimestamp = true,
								 string userId = " ",
								 string systemId = " ")
		{
			_btrStatus = OpenFile(datFileName,
							      accessMode,
								  cacheTimeout,
								  enableTimestamp,
								  userId,
								  systemId,
							      17,                    //  (18/19) encroydo_14th_field
							      25,                    //  (26/27) CODE15_PRIORITY
							      29,                    //  (30/31) Code15_Addr
							      -1,                    //  (32/33)
							      36,                    //  (37/38) EncroydoAlarmLevel
							      44,                    //  (45/46) PRIORITY
							      48,                    //  (49/50) ADDRESS
							      -1);                   //  (51/52)
			return _btrStatus;
		}

		/// <summary>
		/// This is a full GetEqual read, not a passive check: on a hit it replaces the object's
		/// record and moves the file position, and on a miss it clears the object.
		/// </summary>
		public bool Exists(ref CallProt commonObject, short keyNumber = 0)
		{
			return Get(ref commonObject, keyNumber);
		}

		/// <summary>
		/// True only for BtrStatus.Ok; any other status, such as a missing key, gives false with no
		/// exception.
		/// </summary>
		public bool Get(ref CallProt commonObject, short keyNumber = 0)
		{
			// No Validation needed - C# Interface declares Types properly
			return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok);
		}

		public BtrStatus GetEqual(ref CallProt commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual,
											  ref commonObject,
											  keyNumber);
		}

		public BtrStatus GetFirst(ref CallProt commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst,
											  ref commonObject,
											  keyNumber);
		}

		public BtrStatus GetGreater(ref CallProt commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterThan,
											  ref commonObject,
											  keyNumber);
		}

		public BtrStatus GetGreaterOrEqual(ref CallProt commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterThanOrEqual,
											  ref commonObject,
											  keyNumber);
		}

		public BtrStatus GetLast(ref CallProt commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLast,
											  ref commonObject,
											  keyNumber);
		}

		public BtrStatus GetLess(ref CallProt commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLessThan,
											  ref commonObject,
											  keyNumber);
		}

		public BtrStatus GetLessOrEqual(ref CallProt commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLessThanOrEqual,
											  ref commonObject,
											  keyNumber);
		}

		/// <summary>
		/// keyNumber -1 lists the whole file in key 0 order and ignores commonObject; 0 lists
		/// records whose CallNumber matches; any value below -1 throws at once.
		/// </summary>
		public List<CallProt> GetList(CallProt commonObject, short keyNumber)
		{
			if (keyNumber < -1)
			{
				throw new ArgumentOutOfRangeException("keyNumber");
			}

			List<CallProt> result = new List<CallProt>();

			bool match = true;
			if (keyNumber == -1)
			{
				_btrStatus = _datFile.GetFirst(0);
			}
			else
			{
				if (commonObject == null)
				{
					throw new ArgumentNullException("commonObject");
				}

				// Seeds the record buffer with the search values so GetGreaterOrEqual positions on
				// the first key at or after them.
				_datFile.Record.ValueRaw = commonObject.tRecBuffer;
				_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
			}

			// The scan ends at the first non-Ok status, such as end of file, or once match turns
			// false.
			while ((_btrStatus == BtrStatus.Ok) &&
				   (match))
			{
				using (CallProt foundObject = new CallProt())
				{
					// foundObject is only used for the comparisons; entries added to result come
					// from GetRecordData.
					foundObject.tRecBuffer = _datFile.Record.ValueRaw;

					if (keyNumber == -1)
					{
						result.Add(GetRecordData());
					}
					else if (keyNumber == 0)
					{
						// Key 0: Call Number Alphabetically
						if (foundObject.CallNumber.Trim().ToUpper() == commonObject.CallNumber.Trim().ToUpper())
						{
							// An empty Service in commonObject accepts any Service, but a
							// differing one stops the whole scan rather than skipping. Example:
							// searching CallNumber "A1" with Service "X" over A1/X, A1/Y, A1/X
							// returns only the first record.
							if ((foundObject.Service.Trim().ToUpper() != commonObject.Service.Trim().ToUpper())
							 && (!String.IsNullOrEmpty(commonObject.Service.Trim())))
							{
								match = false;
							}
							else
							{
								result.Add(GetRecordData());
							}

						}
						else
						{
							match = false;
						}
					}
					else
					{
						// Thrown inside the loop, so a key above 0 only raises this after the
						// first read succeeds; if GetGreaterOrEqual fails, an empty list is
						// returned.
						throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
					}
				}

				//
				// Get Next/Previous...
				//
				if (keyNumber == -1)
				{
					_btrStatus = _datFile.GetNext(0);
				}
				else
				{
					// keyNumber is either -1 or 0 here, since any other value has already thrown
					// inside the loop.
					_btrStatus = _datFile.GetNext(keyNumber);
				}
			}

			return result;
		}

		public BtrStatus GetNext(ref CallProt commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetNext,
											  ref commonObject,
											  keyNumber);
		}

		public BtrStatus GetPrevious(ref CallProt commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious,
											  ref commonObject,
											  keyNumber);
		}

		/// <summary>
		/// Without a bookmark, it returns InvalidPositioning and leaves commonObject untouched;
		/// otherwise it reads directly at the bookmark and fills or clears the object like the
		/// other reads.
		/// </summary>
		public BtrStatus GoToBookMark(ref CallProt commonObject)
		{
			// No Validation needed - C# Interface declares Types properly
			if (_datFile.BookmarkIsSet)
			{
				_btrStatus = _datFile.GetDirect(_datFile.Bookmark,
												_datFile.BookmarkKey);

				if (_btrStatus == BtrStatus.Ok)
				{
					commonObject.tRecBuffer = _datFile.Record.ValueRaw;
				}
				else
				{
					commonObject.tClearRec();
				}

				return _btrStatus;
			}
			else
			{
				_btrStatus = BtrStatus.InvalidPositioning;
				return _btrStatus;
			}
		}

		public BtrStatus StepFirst(ref CallProt commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst,
											  ref commonObject);
		}

		public BtrStatus StepLast(ref CallProt commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepLast,
											  ref commonObject);
		}

		public BtrStatus StepNext(ref CallProt commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepNext,
											  ref commonObject);
		}

		public BtrStatus StepPrevious(ref CallProt commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious,
											  ref commonObject);
		}

		/// <summary>
		/// Builds a new CallProt from the current record buffer, used for each entry GetList
		/// returns.
		/// </summary>
		private CallProt GetRecordData()
		{
			CallProt result = new CallProt();
			result.tRecBuffer = _datFile.Record.ValueRaw;
			return result;
		}

		/// <summary>
		/// Shared by every Get and Step method. Step operations ignore keyNumber, and an opcode not
		/// listed in the switch leaves _btrStatus as the previous call set it.
		/// </summary>
		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref CallProt commonObject, short keyNumber = 0)
		{
			//
			// Validate incoming data...
			//
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			//
			// Perform Operation...
			//
			switch (operation)
			{
				case BtrOpCode.GetEqual:
					_btrStatus = _datFile.GetEqual(keyNumber);
					break;
				case BtrOpCode.GetFirst:
					_btrStatus = _datFile.GetFirst(keyNumber);
					break;
				case BtrOpCode.GetGreaterThan:
					_btrStatus = _datFile.GetGreater(keyNumber);
					break;
				case BtrOpCode.GetGreaterThanOrEqual:
					_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
					break;
				case BtrOpCode.GetLast:
					_btrStatus = _datFile.GetLast(keyNumber);
					break;
				case BtrOpCode.GetLessThan:
					_btrStatus = _datFile.GetLess(keyNumber);
					break;
				case BtrOpCode.GetLessThanOrEqual:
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

			if (_btrStatus == BtrStatus.Ok)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			else
			{
				// On failure, the object is cleared so callers never keep stale data from an
				// earlier record.
				commonObject.tClearRec();
			}

			return _btrStatus;
		}

		/// <summary>
		/// Exists positions the file on the matching record, so DeleteLast runs only after a
		/// successful keyed read. The caller's object is filled with the stored record or cleared
		/// as a side effect.
		/// </summary>
		public bool Delete(CallProt commonObject, short keyNumber = 0)
		{
			// No Validation needed - C# Interface declares Types properly
			if (Exists(ref commonObject, keyNumber))
			{
				_btrStatus = DeleteLast();
				return (_btrStatus == BtrStatus.Ok);
			}
			return false;
		}

		public BtrStatus Insert(ref CallProt commonObject)
		{
			//
			// Validate incoming data...
			//
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			//
			// Insert Record..
			//
			_btrStatus = _datFile.InsertRecord();
			if (_btrStatus == BtrStatus.Ok)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}

			return _btrStatus;
		}

		public bool InsertOrUpdate(CallProt commonObject, short keyNumber = 0)
		{
			// No Validation needed - C# Interface declares Types properly
			CallProt saveData = new CallProt();
			// saveData is set before Exists runs, because Exists replaces or clears commonObject's
			// record on both a hit and a miss. Update then works on the position Exists just set.
			saveData.tRecBuffer = commonObject.tRecBuffer;           // Raw Copy
			if (Exists(ref commonObject, keyNumber))
				return (Update(ref saveData) == BtrStatus.Ok);
			else
				return (Insert(ref saveData) == BtrStatus.Ok);
		}

		public BtrStatus SaveAndLockMulti(CallProt commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.StepMultiLock);
		}

		public BtrStatus SaveAndLockSingle(CallProt commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.StepSingleLock);
		}

		/// <summary>
		/// Writes over the current record, so a successful read or lock of that record should come
		/// first; on success the buffer is copied back into the object.
		/// </summary>
		public BtrStatus Update(ref CallProt commonObject)
		{
			//
			// Validate incoming data...
			//
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			//
			// Update Record..
			//
			_btrStatus = _datFile.UpdateRecord(-1);
			if (_btrStatus == BtrStatus.Ok)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}

			return _btrStatus;
		}

		/// <summary>
		/// No lookup happens here: the choice between update and insert comes from _btrStatus left
		/// by the previous call, so the caller should read the record just before saving.
		/// </summary>
		private BtrStatus Save(CallProt commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.Undefined)
		{
			if ((lockType != BtrOpCode.Undefined)
			 && (lockType != BtrOpCode.StepSingleLock)
			 && (lockType != BtrOpCode.StepMultiLock))
			{
				throw new ArgumentOutOfRangeException("lockType");
			}

			//
			// Validate incoming data...
			//
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;

			// Only the insert path locks; an update leaves the lock state as it was.
			if (_btrStatus == BtrStatus.Ok)
			{
				//
				// Data Exists - Update...
				//
				_btrStatus = _datFile.UpdateRecord(-1);
			}
			else
			{
				//
				// Data Does Not Exists - Insert...
				//
				_btrStatus = _datFile.InsertRecord();
				if (_btrStatus == BtrStatus.Ok)
				{
					// Undefined adds no lock. The lock methods' bool result is discarded, so the
					// returned _btrStatus is the lock's status, and they may throw
					// RecordLockedException.
					switch (lockType)
					{
						case (BtrOpCode.StepSingleLock):
							LockSingleRecord(ref commonObject, keyNumber);
							break;
						case (BtrOpCode.StepMultiLock):
							LockMultiRecord(ref commonObject, keyNumber);
							break;
					}
				}
			}

			return _btrStatus;
		}

		/// <summary>
		/// The buffer is copied back whatever the status. A record that RecordWasLocked reports as
		/// held by someone else raises RecordLockedException; otherwise the result is true only for
		/// Ok.
		/// </summary>
		public bool LockMultiRecord(ref CallProt commonObject, short keyNumber)
		{
			//
			// Validate incoming data...
			//
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockMultiRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}
			return (_btrStatus == BtrStatus.Ok);
		}

		/// <summary>
		/// Same flow as LockMultiRecord, but through the file's single-record lock call.
		/// </summary>
		public bool LockSingleRecord(ref CallProt commonObject, short keyNumber)
		{
			//
			// Validate incoming data...
			//
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockSingleRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			if (RecordWasLocked)
			{
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			}
			return (_btrStatus == BtrStatus.Ok);
		}
		#endregion
	}
}
