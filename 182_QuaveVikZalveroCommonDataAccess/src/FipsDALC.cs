/*
 * Reads and writes Fips records in a Btrieve-style data file held by the base class as _datFile.
 * Each operation copies the record bytes from Fips.tRecBuffer into _datFile.Record.ValueRaw, calls
 * the file, and, for reads, copies the result back or clears the object. Every call stores its
 * outcome in the shared _btrStatus, and later calls depend on it. Save picks update or insert from
 * the status left by the previous call, and Update and Delete act on the record the last read
 * positioned on, so a read must come first.
 */
using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
	public class FipsDALC : _BaseDALC
	{
		#region Constructors and Destructors

		public FipsDALC()
		{
		}

		/// <summary>
		/// Opens the file at once, so the object is ready to use. A missing file raises
		/// FileNotFoundException, and any other non-success status raises IOException with that
		/// status in the message.
		/// </summary>
		public FipsDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
		{
			OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
			switch (_btrStatus)
			{
				case BtrStatus.Success:
					break;
				case BtrStatus.FileNotFound:
					throw new FileNotFoundException("Could not find DAT file.", datFileName);
				default:
					throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
			}
		}

		#endregion

		#region Data Access Methods

		public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
		{
			// Forwards to the base overload, passing the eight trailing -1 arguments as they are,
			// and keeps the result in _btrStatus for later calls.
			_btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, -1, -1, -1, -1);
			return _btrStatus;
		}

		/// <summary>
		/// The same as Get. A match leaves the file positioned on that record, which Delete and
		/// InsertOrUpdate rely on.
		/// </summary>
		public bool Exists(ref Fips commonObject, short keyNumber = 0)
		{
			return Get(ref commonObject, keyNumber);
		}

		public bool Get(ref Fips commonObject, short keyNumber = 0)
		{
			// The comparison with 0 tests the status against the enum's zero value.
			return GetEqual(ref commonObject, keyNumber) == 0;
		}

		public BtrStatus GetEqual(ref Fips commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
		}

		public BtrStatus GetFirst(ref Fips commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
		}

		public BtrStatus GetGreater(ref Fips commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
		}

		public BtrStatus GetGreaterOrEqual(ref Fips commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
		}

		public BtrStatus GetLast(ref Fips commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
		}

		public BtrStatus GetLess(ref Fips commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
		}

		public BtrStatus GetLessOrEqual(ref Fips commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Key -1 walks the whole file in key 0 order with no filter, and commonObject may then be
		/// null. Any other key starts at the first record whose key is greater than or equal to
		/// commonObject's key, then adds records while they match. The first mismatch ends the
		/// scan; it is not skipped. For example, with key 0, CodeType "st" and blank Within and
		/// Code, every following record whose CodeType trims and uppercases to "ST" is added until
		/// one differs.
		/// </summary>
		public List<Fips> GetList(Fips commonObject, short keyNumber)
		{
			if (keyNumber < -1)
				throw new ArgumentOutOfRangeException("keyNumber");

			var foundRecords = new List<Fips>();
			var goodRecordFound = true;

			if (keyNumber == -1)
			{
				_btrStatus = _datFile.GetFirst(0);
			}
			else
			{
				if (commonObject == null)
					throw new ArgumentNullException("commonObject");

				// The search key is taken from the record buffer, so commonObject's fields set the
				// start position.
				_datFile.Record.ValueRaw = commonObject.tRecBuffer;
				_btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
			}
			// If the first read fails, the list comes back empty. An unsupported key then throws
			// nothing, since the switch below is never reached.
			while (_btrStatus == BtrStatus.Success && goodRecordFound)
			{
				using (var fips = new Fips())
				{
					// This temporary object is used only for comparison. Each added entry comes
					// from GetRecordData as its own new Fips.
					fips.tRecBuffer = _datFile.Record.ValueRaw;

					switch (keyNumber)
					{
						case -1:
							foundRecords.Add(GetRecordData());
							break;
						case 0:
							// CodeType must always match. A blank Within or Code in the filter
							// acts as a wildcard, and a non-blank one must match ignoring case and
							// surrounding spaces.
							if (fips.CodeType.Trim().ToUpper() == commonObject.CodeType.Trim().ToUpper())
							{
								if ((fips.Within.Trim().ToUpper() != commonObject.Within.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.Within.Trim()))
								{
									goodRecordFound = false;
								}
								else if ((fips.Code.Trim().ToUpper() != commonObject.Code.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.Code.Trim()))
								{
									goodRecordFound = false;
								}
								else
								{
									foundRecords.Add(GetRecordData());
								}
							}
							else
							{
								goodRecordFound = false;
							}
							break;
						case 1:
							if (fips.CodeType.Trim().ToUpper() == commonObject.CodeType.Trim().ToUpper())
							{
								// Key 1 filters on AdditionalCode instead of Within and Code.
								if ((fips.AdditionalCode.Trim().ToUpper() != commonObject.AdditionalCode.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.AdditionalCode.Trim()))
								{
									goodRecordFound = false;
								}
								else
								{
									foundRecords.Add(GetRecordData());
								}
							}
							else
							{
								goodRecordFound = false;
							}
							break;
						case 2:
							if (fips.CodeType.Trim().ToUpper() == commonObject.CodeType.Trim().ToUpper())
							{
								// Key 2 filters on Within and Desc.
								if ((fips.Within.Trim().ToUpper() != commonObject.Within.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.Within.Trim()))
								{
									goodRecordFound = false;
								}
								else if ((fips.Desc.Trim().ToUpper() != commonObject.Desc.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.Desc.Trim()))
								{
									goodRecordFound = false;
								}
								else
								{
									foundRecords.Add(GetRecordData());
								}
							}
							else
							{
								goodRecordFound = false;
							}
							break;
						default:
							throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
					}
				}
				// Steps along the same key used to start the scan. The unfiltered walk uses key 0.
				if (keyNumber == -1)
				{
					_btrStatus = _datFile.GetNext(0);
				}
				else
				{
					_btrStatus = _datFile.GetNext(keyNumber);
				}
			}

			return foundRecords;
		}

		public BtrStatus GetNext(ref Fips commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
		}

		public BtrStatus GetPrevious(ref Fips commonObject, short keyNumber = 0)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
		}

		/// <summary>
		/// Returns to the position saved in the base file's bookmark. If none is set, the status
		/// becomes InvalidPosition and the object is left untouched.
		/// </summary>
		public BtrStatus GoToBookMark(ref Fips commonObject)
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

		public BtrStatus StepFirst(ref Fips commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
		}

		public BtrStatus StepLast(ref Fips commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
		}

		public BtrStatus StepNext(ref Fips commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
		}

		public BtrStatus StepPrevious(ref Fips commonObject)
		{
			return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
		}

		#endregion

		#region Private Methods

		private Fips GetRecordData()
		{
			var data = new Fips();
			data.tRecBuffer = _datFile.Record.ValueRaw;
			return data;
		}

		/// <summary>
		/// Shared body of every single-record read. The object's buffer is loaded first so that
		/// key-based operations search by its key values. The Step operations ignore keyNumber and
		/// move in physical order.
		/// </summary>
		private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Fips commonObject, short keyNumber = 0)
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
			// On failure the object is cleared, so callers do not mistake leftover search values
			// for a found record.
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

		#endregion

		#region Insert, Update and Delete Methods

		/// <summary>
		/// Exists positions the file on the matching record, and DeleteLast then removes it. The
		/// method returns false both when there is no match and when the delete fails.
		/// </summary>
		public bool Delete(Fips commonObject, short keyNumber = 0)
		{
			if (Exists(ref commonObject, keyNumber))
			{
				_btrStatus = DeleteLast();
				if (_btrStatus == BtrStatus.Success)
					return true;
			}
			return false;
		}

		public BtrStatus Insert(ref Fips commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.InsertRecord();
			if (_btrStatus == BtrStatus.Success)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			return _btrStatus;
		}

		public bool InsertOrUpdate(Fips commonObject, short keyNumber = 0)
		{
			// The new values are captured before Exists runs, because Exists replaces or clears
			// commonObject's buffer. The write then uses tempObject.
			var tempObject = new Fips { tRecBuffer = commonObject.tRecBuffer };
			if (Exists(ref commonObject, keyNumber))
			{
				// Update works here because Exists has just positioned the file on the existing
				// record.
				return Update(ref tempObject) == 0;
			}
			return Insert(ref tempObject) == 0;
		}

		public BtrStatus SaveAndLockMulti(Fips commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.MultiFirstOrNext);
		}

		public BtrStatus SaveAndLockSingle(Fips commonObject, short keyNumber = 0)
		{
			return Save(commonObject, keyNumber, BtrOpCode.SingleFirstRepeatable);
		}

		public BtrStatus Update(ref Fips commonObject)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			// Acts on the record the file is currently positioned on, so a successful read of that
			// record must come before it.
			_btrStatus = _datFile.UpdateRecord(-1);
			if (_btrStatus == BtrStatus.Success)
			{
				commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			}
			return _btrStatus;
		}

		/// <summary>
		/// No lookup is done here. The choice between update and insert rests on the _btrStatus
		/// left by the previous call. For example, after a GetEqual that succeeded Save updates,
		/// and after one that failed it inserts. Only an insert is followed by a lock, and BaseOp
		/// inserts without locking.
		/// </summary>
		private BtrStatus Save(Fips commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.BaseOp)
		{
			if ((lockType != BtrOpCode.BaseOp) && (lockType != BtrOpCode.SingleFirstRepeatable) && (lockType != BtrOpCode.MultiFirstOrNext))
				throw new ArgumentOutOfRangeException("lockType");

			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			if (_btrStatus == BtrStatus.Success)
			{
				_btrStatus = _datFile.UpdateRecord(-1);
			}
			else
			{
				_btrStatus = _datFile.InsertRecord();
				if (_btrStatus == BtrStatus.Success)
				{
					switch (lockType)
					{
						case BtrOpCode.SingleFirstRepeatable:
							LockSingleRecord(ref commonObject, keyNumber);
							break;
						case BtrOpCode.MultiFirstOrNext:
							LockMultiRecord(ref commonObject, keyNumber);
							break;
					}
				}
			}

			return _btrStatus;
		}

		public bool LockMultiRecord(ref Fips commonObject, short keyNumber)
		{
			// The buffer is copied back whatever the status, so the object reflects what the lock
			// call left in the record.
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockMultiRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			// A lock conflict reported by the base class is raised as RecordLockedException rather
			// than returned as false.
			if (RecordWasLocked)
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			return _btrStatus == BtrStatus.Success;
		}

		public bool LockSingleRecord(ref Fips commonObject, short keyNumber)
		{
			_datFile.Record.ValueRaw = commonObject.tRecBuffer;
			_btrStatus = _datFile.LockSingleRecord(keyNumber);
			commonObject.tRecBuffer = _datFile.Record.ValueRaw;
			if (RecordWasLocked)
				throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
			return _btrStatus == BtrStatus.Success;
		}

		#endregion
	}
}
